/*
 * Gauss-Krueger (transverse Mercator) projection by Krueger's series in the third flattening, on
 * the ellipsoid raised to the projection surface height H0. Northing is counted from latitude B0 on
 * the central meridian L0. Angles in radians, f the inverse flattening.
 */
using System;

namespace WelroLin
{
    /// <summary>
    /// Static forward and inverse Gauss-Krueger routines sharing one coefficient set; the
    /// dispatchers use them for codes 0 and 5 and as their default.
    /// </summary>
    public class ProjectionGaussUserDefined
    {
        public static void CalcProjectionLattoNor(double a, double f, double B0, double L0, double H0,
            double NConst, double EConst, double K, double B, double L, ref double norOut, ref double easOut)
        {
            double A, e;
            double[] alpha, beta;
            // Only the semi-major axis is raised by H0 and the flattening is kept, so the surface
            // has the same shape, scaled outward.
            Coefficients(a + H0, f, out A, out e, out alpha, out beta);
            double xi, eta;
            ToXiEta(e, alpha, B, L - L0, out xi, out eta);
            double xi0, eta0;
            // With a zero longitude offset, eta0 is zero and xi0 is the scaled meridian arc to B0;
            // subtracting it puts B = B0 on L0 at NConst. For B0 = 0, xi0 is 0.
            ToXiEta(e, alpha, B0, 0, out xi0, out eta0);
            norOut = NConst + K * A * (xi - xi0);
            easOut = EConst + K * A * eta;
        }

        public static void CalcProjectionNorToLat(double a, double f, double B0, double L0, double H0,
            double NConst, double EConst, double K, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            double A, e;
            double[] alpha, beta;
            Coefficients(a + H0, f, out A, out e, out alpha, out beta);
            double xi0, eta0;
            ToXiEta(e, alpha, B0, 0, out xi0, out eta0);
            // Removes the false northing and scale, then restores the origin offset before the
            // series is taken off.
            double xi = (Nor - NConst) / (K * A) + xi0;
            double eta = (Eas - EConst) / (K * A);
            double xiP = xi, etaP = eta;
            // The beta series inverts the alpha series directly, so no iteration is needed until
            // the latitude step.
            for (int j = 1; j <= 4; j++)
            {
                xiP -= beta[j] * Math.Sin(2 * j * xi) * Math.Cosh(2 * j * eta);
                etaP -= beta[j] * Math.Cos(2 * j * xi) * Math.Sinh(2 * j * eta);
            }
            double chi = Math.Asin(Math.Sin(xiP) / Math.Cosh(etaP));
            Bat = ProjectionMercator.LatitudeFromConformal(e, chi);
            // Atan2 keeps the longitude offset correct beyond 90 degrees from the central
            // meridian.
            Lgt = L0 + Math.Atan2(Math.Sinh(etaP), Math.Cos(xiP));
        }

        private static void Coefficients(double a, double f, out double A, out double e, out double[] alpha, out double[] beta)
        {
            // f is the inverse flattening, so fl is the flattening and n the third flattening; an
            // inverse flattening of 298.257 gives n ≈ 0.001679.
            double fl = 1 / f;
            double n = fl / (2 - fl);
            double n2 = n * n, n3 = n2 * n, n4 = n3 * n;
            e = Math.Sqrt(fl * (2 - fl));
            // A is the rectifying radius, truncated at n⁴ like the alpha and beta terms.
            A = a / (1 + n) * (1 + n2 / 4 + n4 / 64);
            alpha = new double[] { 0,
                n / 2 - 2 * n2 / 3 + 5 * n3 / 16 + 41 * n4 / 180,
                13 * n2 / 48 - 3 * n3 / 5 + 557 * n4 / 1440,
                61 * n3 / 240 - 103 * n4 / 140,
                49561 * n4 / 161280 };
            beta = new double[] { 0,
                n / 2 - 2 * n2 / 3 + 37 * n3 / 96 - n4 / 360,
                n2 / 48 + n3 / 15 - 437 * n4 / 1440,
                17 * n3 / 480 - 37 * n4 / 840,
                4397 * n4 / 161280 };
        }

        private static void ToXiEta(double e, double[] alpha, double B, double dL, out double xi, out double eta)
        {
            double chi = ProjectionMercator.ConformalLatitude(e, B);
            double xiP = Math.Atan2(Math.Tan(chi), Math.Cos(dL));
            double etaP = Atanh(Math.Cos(chi) * Math.Sin(dL));
            xi = xiP;
            eta = etaP;
            for (int j = 1; j <= 4; j++)
            {
                xi += alpha[j] * Math.Sin(2 * j * xiP) * Math.Cosh(2 * j * etaP);
                eta += alpha[j] * Math.Cos(2 * j * xiP) * Math.Sinh(2 * j * etaP);
            }
        }

        private static double Atanh(double x)
        {
            // Tends to infinity as x approaches 1, which ToXiEta reaches on the equator 90 degrees
            // from the central meridian.
            return 0.5 * Math.Log((1 + x) / (1 - x));
        }
    }
}
