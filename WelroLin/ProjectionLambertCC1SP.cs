/*
 * Lambert conformal conic projection, one standard parallel (tangent cone) at B0 with scale K
 * there, natural origin at B0 on L0 (EPSG method 9801). Angles in radians, f the inverse
 * flattening.
 */
using System;

namespace WelroLin
{
    public class ProjectionLambertCC1SP
    {
        public static void CalcProjectionLattoNor(double a, double f, double B0, double L0,
            double NConst, double EConst, double K, double B, double L, ref double norOut, ref double easOut)
        {
            double e = ProjectionMercator.Eccentricity(f), n = Math.Sin(B0);
            double aF = Tangent(a, e, B0, K);
            Cone(aF, n, e, B0, L0, NConst, EConst, B, L, ref norOut, ref easOut);
        }

        public static void CalcProjectionNorToLat(double a, double f, double B0, double L0,
            double NConst, double EConst, double K, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            double e = ProjectionMercator.Eccentricity(f), n = Math.Sin(B0);
            double aF = Tangent(a, e, B0, K);
            ConeInverse(aF, n, e, B0, L0, NConst, EConst, Nor, Eas, ref Bat, ref Lgt);
        }

        /// <summary>
        /// Radius factor a·K·F of the cone touching the parallel B0 (constant n = sin B0).
        /// </summary>
        private static double Tangent(double a, double e, double B0, double K)
        {
            double n = Math.Sin(B0);
            return a * K * ProjectionLambertCC2SP.M(e, B0) / (n * Math.Pow(ProjectionMercator.IsometricT(e, B0), n));
        }

        /// <summary>
        /// Cone with constant n and radius factor aF (a·K·F): r = aF·tⁿ, origin at latitude B0.
        /// </summary>
        internal static void Cone(double aF, double n, double e, double B0, double L0,
            double NConst, double EConst, double B, double L, ref double norOut, ref double easOut)
        {
            double r0 = aF * Math.Pow(ProjectionMercator.IsometricT(e, B0), n);
            double r = aF * Math.Pow(ProjectionMercator.IsometricT(e, B), n);
            double theta = n * (L - L0);
            easOut = EConst + r * Math.Sin(theta);
            norOut = NConst + r0 - r * Math.Cos(theta);
        }

        internal static void ConeInverse(double aF, double n, double e, double B0, double L0,
            double NConst, double EConst, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            double r0 = aF * Math.Pow(ProjectionMercator.IsometricT(e, B0), n);
            double dE = Eas - EConst, dN = r0 - (Nor - NConst);
            double r = Math.Sign(n) * Math.Sqrt(dE * dE + dN * dN);
            double theta = Math.Atan2(Math.Sign(n) * dE, Math.Sign(n) * dN);
            Bat = ProjectionMercator.LatitudeFromT(e, Math.Pow(r / aF, 1 / n));
            Lgt = L0 + theta / n;
        }
    }
}
