// Test points made from known parameters through the library's own forward transforms.
using System;
using System.Collections.Generic;
using WelroLin;

namespace TelvaRio.Tests
{
    static class Geo
    {
        public const double WgsA = 6378137, WgsF = 298.257223563, BjA = 6378245, BjF = 298.3;
        public const double Sec = Math.PI / 180 / 3600;

        public static double Rad(double deg) { return deg * Math.PI / 180; }

        /// <summary>
        /// WGS84 to 北京54, Gauss projection on 113°, as the shipped ParaCoord.txt.
        /// </summary>
        public static ParaCoord Para()
        {
            var p = new ParaCoord();
            CTools.ReadParaSetting(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParaCoord.txt"), ref p);
            return p;
        }

        /// <summary>
        /// Six points around 23°N 113°E (degrees), heights 10 to 60 m.
        /// </summary>
        public static readonly double[,] BLH = {
            { 23.10, 112.80, 10 }, { 23.25, 113.05, 20 }, { 22.95, 113.20, 30 },
            { 23.40, 112.70, 40 }, { 23.05, 112.95, 55 }, { 23.30, 113.30, 60 } };

        public static void Xyz(double a, double f, int i, out double x, out double y, out double z)
        {
            x = y = z = 0;
            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(a, f, Rad(BLH[i, 0]), Rad(BLH[i, 1]), BLH[i, 2], ref x, ref y, ref z);
        }

        public static List<double>[] Lists(int count)
        {
            var l = new List<double>[count];
            for (int i = 0; i < count; i++) l[i] = new List<double>();
            return l;
        }
    }
}
