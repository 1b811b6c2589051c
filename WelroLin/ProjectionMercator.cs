/*
 * Normal Mercator projection (EPSG method 9805) on the ellipsoid raised by H0: true to scale K on
 * the parallel B0, northing counted from the equator. Angles in radians, f the inverse flattening.
 * Also holds the conformal-latitude steps the other conformal projections share.
 */
using System;

namespace WelroLin
{
    public class ProjectionMercator
    {
        public static void CalcProjectionLattoNor(double a, double f, double B0, double L0, double H0,
            double NConst, double EConst, double K, double B, double L, ref double norOut, ref double easOut)
        {
            double e;
            double r = EquatorScale(a + H0, f, B0, K, out e);
            norOut = NConst - r * Math.Log(IsometricT(e, B));
            easOut = EConst + r * (L - L0);
        }

        public static void CalcProjectionNorToLat(double a, double f, double B0, double L0, double H0,
            double NConst, double EConst, double K, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            double e;
            double r = EquatorScale(a + H0, f, B0, K, out e);
            Bat = LatitudeFromT(e, Math.Exp(-(Nor - NConst) / r));
            Lgt = L0 + (Eas - EConst) / r;
        }

        /// <summary>
        /// Radius of the equator after scaling, so that the parallel B0 keeps the scale K.
        /// </summary>
        private static double EquatorScale(double a, double f, double B0, double K, out double e)
        {
            e = Eccentricity(f);
            return a * K * Math.Cos(B0) / Math.Sqrt(1 - e * e * Math.Sin(B0) * Math.Sin(B0));
        }

        internal static double Eccentricity(double f)
        {
            double fl = 1 / f;
            return Math.Sqrt(fl * (2 - fl));
        }

        /// <summary>
        /// t = tan(π/4 − B/2) / ((1 − e sinB)/(1 + e sinB))^(e/2), the conformal projections' term.
        /// </summary>
        internal static double IsometricT(double e, double B)
        {
            double es = e * Math.Sin(B);
            return Math.Tan(Math.PI / 4 - B / 2) / Math.Pow((1 - es) / (1 + es), e / 2);
        }

        internal static double ConformalLatitude(double e, double B)
        {
            return Math.PI / 2 - 2 * Math.Atan(IsometricT(e, B));
        }

        internal static double LatitudeFromConformal(double e, double chi)
        {
            return LatitudeFromT(e, Math.Tan(Math.PI / 4 - chi / 2));
        }

        /// <summary>
        /// Inverse of IsometricT by fixed-point iteration.
        /// </summary>
        internal static double LatitudeFromT(double e, double t)
        {
            double B = Math.PI / 2 - 2 * Math.Atan(t);
            for (int i = 0; i < 20; i++)
            {
                double es = e * Math.Sin(B);
                double next = Math.PI / 2 - 2 * Math.Atan(t * Math.Pow((1 - es) / (1 + es), e / 2));
                if (Math.Abs(next - B) < 1e-15)
                    return next;
                B = next;
            }
            return B;
        }
    }
}
