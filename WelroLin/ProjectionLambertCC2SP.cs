/*
 * Lambert conformal conic projection, secant cone on the standard parallels B1 and B2, false
 * origin at latitude B0 on L0 (EPSG method 9802); K multiplies the projected distances. Angles in
 * radians, f the inverse flattening.
 */
using System;

namespace WelroLin
{
    public class ProjectionLambertCC2SP
    {
        public static void CalcProjectionLattoNor(double a, double f, double B0, double B1, double B2, double L0,
            double NConst, double EConst, double K, double B, double L, ref double norOut, ref double easOut)
        {
            double e, n;
            double aF = Secant(a, f, B1, B2, K, out e, out n);
            ProjectionLambertCC1SP.Cone(aF, n, e, B0, L0, NConst, EConst, B, L, ref norOut, ref easOut);
        }

        public static void CalcProjectionNorToLat(double a, double f, double B0, double B1, double B2, double L0,
            double NConst, double EConst, double K, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            double e, n;
            double aF = Secant(a, f, B1, B2, K, out e, out n);
            ProjectionLambertCC1SP.ConeInverse(aF, n, e, B0, L0, NConst, EConst, Nor, Eas, ref Bat, ref Lgt);
        }

        /// <summary>
        /// The cone through the parallels B1 and B2: its constant n and radius factor a·K·F.
        /// </summary>
        private static double Secant(double a, double f, double B1, double B2, double K, out double e, out double n)
        {
            e = ProjectionMercator.Eccentricity(f);
            double m1 = M(e, B1), t1 = ProjectionMercator.IsometricT(e, B1);
            n = (Math.Log(m1) - Math.Log(M(e, B2))) / (Math.Log(t1) - Math.Log(ProjectionMercator.IsometricT(e, B2)));
            return a * K * m1 / (n * Math.Pow(t1, n));
        }

        /// <summary>
        /// cosB / √(1 − e²sin²B).
        /// </summary>
        internal static double M(double e, double B)
        {
            return Math.Cos(B) / Math.Sqrt(1 - e * e * Math.Sin(B) * Math.Sin(B));
        }
    }
}
