/*
 * Checks the datum and height fitting routines by building target coordinates from chosen
 * parameters and asserting that each solver gives those parameters back with near-zero residuals.
 * Sample points come from the shared BLH table through Xyz. They are then moved with a forward
 * transform (XYZtoXYZ_Small, XYZtoXYZ_By7BigPara_Bursa or ConvertXyToXyByFourPara). The result is
 * handed to Cal7BigAndSmall or Cal4Para as six parallel lists, source columns first and target
 * columns after. Across these calls, the two integers after ParaCoord give the source and target
 * kind: 0 for north/east, 1 for B/L plus height, 2 for X/Y/Z. The height tests do the same for the
 * constant, plane and curved-surface corrections in NORRIMEXHeiFix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroLin;
using Xunit;
using static TelvaRio.Tests.Geo;

namespace TelvaRio.Tests
{
    public class SevenParameterSolveTests
    {
        /// <summary>
        /// These are known small-angle parameters. The rotations go into XYZtoXYZ_Small unchanged
        /// and are compared with the solved WX to WZ divided by Sec; K is compared directly.
        /// </summary>
        const double DX = -120.5, DY = 80.25, DZ = 60.75, RX = 1.5, RY = -2.0, RZ = 3.25, K = 4.5;

        /// <summary>
        /// Source B/L (radians) and H on WGS84; target X/Y/Z after the small-angle shift.
        /// </summary>
        static List<double>[] SmallAnglePoints()
        {
            var l = Lists(6);
            for (int i = 0; i < BLH.GetLength(0); i++)
            {
                double x, y, z;
                Xyz(WgsA, WgsF, i, out x, out y, out z);
                l[0].Add(Rad(BLH[i, 0])); l[1].Add(Rad(BLH[i, 1])); l[2].Add(BLH[i, 2]);
                // x, y and z start as the WGS84 Cartesian point and are overwritten in place by
                // the shift, so the target columns are the exact image of the source.
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(DX, DY, DZ, RX, RY, RZ, K, ref x, ref y, ref z);
                l[3].Add(x); l[4].Add(y); l[5].Add(z);
            }
            return l;
        }

        [Fact]
        public void SmallAngleSolveGivesBackItsParameters()
        {
            var l = SmallAnglePoints();
            // Source kind 1 (B/L/H) and target kind 2 (X/Y/Z) match how SmallAnglePoints filled
            // the lists. Because the same model made the targets, the shifts are expected to three
            // decimal places.
            NORRIMEX7Para p = NORRIMEXCal7BigAndSmall.Cal7BigAndSmall(Para(), 1, 2, l[0], l[1], l[2], l[3], l[4], l[5]);
            Assert.Equal(DX, p.DX, 3); Assert.Equal(DY, p.DY, 3); Assert.Equal(DZ, p.DZ, 3);
            Assert.Equal(RX, p.WX / Sec, 4); Assert.Equal(RY, p.WY / Sec, 4); Assert.Equal(RZ, p.WZ / Sec, 4);
            Assert.Equal(K, p.K, 4);
        }

        [Fact]
        public void FullAngleSolveGivesBackLargeRotations()
        {
            ParaCoord para = Para();
            // IsBigAngle7 makes the solve use the full rotation model that produced the targets.
            // Rotations of 0.5, -0.3 and 1.2 pass through Rad and are compared in that unit to
            // eight places.
            para.IsBigAngle7 = true;
            var l = Lists(6);
            for (int i = 0; i < BLH.GetLength(0); i++)
            {
                double x, y, z;
                Xyz(WgsA, WgsF, i, out x, out y, out z);
                l[0].Add(x); l[1].Add(y); l[2].Add(z);
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(100, -50, 30, Rad(0.5), Rad(-0.3), Rad(1.2), 3, ref x, ref y, ref z);
                l[3].Add(x); l[4].Add(y); l[5].Add(z);
            }
            NORRIMEX7Para p = NORRIMEXCal7BigAndSmall.Cal7BigAndSmall(para, 2, 2, l[0], l[1], l[2], l[3], l[4], l[5]);
            Assert.Equal(100, p.DX, 2); Assert.Equal(-50, p.DY, 2); Assert.Equal(30, p.DZ, 2);
            Assert.Equal(Rad(0.5), p.WX, 8); Assert.Equal(Rad(-0.3), p.WY, 8); Assert.Equal(Rad(1.2), p.WZ, 8);
            Assert.Equal(3, p.K, 3);

            // Points that need no shift at all: the sums agree at convergence.
            NORRIMEX7Para none = NORRIMEXCal7BigAndSmall.Cal7BigAndSmall(para, 2, 2, l[0], l[1], l[2], l[0], l[1], l[2]);
            // Identical source and target lists must give zero shift, rotation and scale term.
            Assert.Equal(0, none.DX, 6); Assert.Equal(0, none.WZ, 12); Assert.Equal(0, none.K, 6);

            var err = Lists(3);
            // Residuals for the solved p on the same points must all stay below a millimetre in
            // every one of the three lists.
            NORRIMEXCal7BigAndSmall.GetCanChaWhen7para(para, p, 2, 2, l[0], l[1], l[2], l[3], l[4], l[5], err[0], err[1], err[2]);
            Assert.All(err.SelectMany(e => e), v => Assert.True(Math.Abs(v) < 0.001, v.ToString()));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void ResidualsOfAPerfectFitAreZeroForEachTargetType(int desType)
        {
            ParaCoord para = Para();
            var l = SmallAnglePoints();
            NORRIMEX7Para p = NORRIMEXCal7BigAndSmall.Cal7BigAndSmall(para, 1, 2, l[0], l[1], l[2], l[3], l[4], l[5]);
            // With desType 2 the loop body never runs, so the targets stay as X/Y/Z. For 0 and 1,
            // each X/Y/Z is turned into B/L/H on the Bj ellipsoid and then into the requested
            // kind.
            for (int i = 0; i < l[3].Count && desType != 2; i++)
            {
                double b = 0, lon = 0, h = 0, n = 0, e = 0;
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(BjA, BjF, l[3][i], l[4][i], l[5][i], ref b, ref lon, ref h);
                // B/L go through Rad as the source columns do; for kind 0 they are instead
                // projected with the target-ellipsoid projection.
                if (desType == 1) { l[3][i] = Rad(b); l[4][i] = Rad(lon); }
                else
                {
                    NORRIMEXMainConvert.BLtoNE_desEllip(para, Rad(b), Rad(lon), ref n, ref e);
                    l[3][i] = n; l[4][i] = e;
                }
                // In both converted cases the height column becomes the ellipsoidal height from
                // XYZtoBLH.
                l[5][i] = h;
            }
            var err = Lists(3);
            // p was solved against X/Y/Z targets, yet residuals are asked for against the
            // rewritten targets. A zero result shows that GetCanChaWhen7para converts its
            // prediction into the requested target kind before subtracting.
            NORRIMEXCal7BigAndSmall.GetCanChaWhen7para(para, p, 1, desType, l[0], l[1], l[2], l[3], l[4], l[5], err[0], err[1], err[2]);
            // There is one residual per point, six here.
            Assert.Equal(6, err[0].Count);
            Assert.All(err.SelectMany(e => e), v => Assert.True(Math.Abs(v) < 0.001, v.ToString()));
        }

        [Fact]
        public void FewerThanThreePointsAreNotSolved()
        {
            var p = new NORRIMEX7Para();
            // Two point pairs are below the three this solver needs, so it returns false.
            Assert.False(WLSsmall7ParaCaculator.GetSevenPar_Bursa_SmallAngle(new WLSXYZ[2], new WLSXYZ[2], ref p));
        }
    }

    public class FourParameterSolveTests
    {
        [Fact]
        public void FourParameterFitGivesBackItsParametersAndZeroResiduals()
        {
            ParaCoord para = Para();
            var l = Lists(6);
            for (int i = 0; i < BLH.GetLength(0); i++)
            {
                double x, y, z, n = 0, e = 0, n1 = 0, e1 = 0;
                Xyz(WgsA, WgsF, i, out x, out y, out z);
                l[0].Add(x); l[1].Add(y); l[2].Add(z);
                NORRIMEXMainConvert.BLtoNE_srtEllip(para, Rad(BLH[i, 0]), Rad(BLH[i, 1]), ref n, ref e);
                // Each target is the source point projected with the source-ellipsoid projection,
                // then moved by shift (-250.5, 130.25), rotation 0.0015 and scale 1.00002. Heights
                // are offset by 2, but only north/east enter the four-parameter model.
                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(n, e, -250.5, 130.25, 0.0015, 1.00002, ref n1, ref e1);
                l[3].Add(n1); l[4].Add(e1); l[5].Add(BLH[i, 2] - 2);
            }
            // Source kind 2 (X/Y/Z), target kind 0 (north/east).
            FourPara p = NORRIMEXCal4para.Cal4Para(para, 2, 0, l[0], l[1], l[2], l[3], l[4], l[5]);
            Assert.Equal(-250.5, p.Xdelta, 3); Assert.Equal(130.25, p.Ydelta, 3);
            Assert.Equal(0.0015, p.Rotate, 10); Assert.Equal(1.00002, p.Scale, 10);

            // errE starts with a sentinel 99. Afterwards errN holds six values and errE[0] is
            // still 99, so the method appends to the lists it is given rather than clearing them.
            var errN = new List<double>(); var errE = new List<double> { 99 };
            NORRIMEXCal4para.GetCanChaWhen4para(para, p, 2, 0, l[0], l[1], l[2], l[3], l[4], l[5], errN, errE);
            Assert.Equal(6, errN.Count); Assert.Equal(99, errE[0]);
            Assert.All(errN.Concat(errE.Skip(1)), v => Assert.True(Math.Abs(v) < 0.001, v.ToString()));
            errN.Clear(); errE.Clear();
            // Moving the first target north by 0.05 without solving again shows up as +0.05 in
            // errN[0], that is, observed minus computed.
            l[3][0] += 0.05;
            NORRIMEXCal4para.GetCanChaWhen4para(para, p, 2, 0, l[0], l[1], l[2], l[3], l[4], l[5], errN, errE);
            Assert.Equal(0.05, errN[0], 3);
        }

        [Fact]
        public void TargetSidesAreProjectedOnTheTargetEllipsoid()
        {
            ParaCoord para = Para();
            var l = Lists(6);
            // Two points give four equations, exactly enough for the four unknowns.
            for (int i = 0; i < 2; i++)
            {
                double x, y, z;
                Xyz(BjA, BjF, i, out x, out y, out z);
                // The source is kind 1, B/L in radians with zero height; the targets are X/Y/Z of
                // the same B/L on the Bj ellipsoid.
                l[0].Add(Rad(BLH[i, 0])); l[1].Add(Rad(BLH[i, 1])); l[2].Add(0);
                l[3].Add(x); l[4].Add(y); l[5].Add(z);
            }
            // The same B/L on both sides differ only by the two ellipsoids' projections.
            FourPara p = NORRIMEXCal4para.Cal4Para(para, 1, 2, l[0], l[1], l[2], l[3], l[4], l[5]);
            double nS = 0, eS = 0, nD = 0, eD = 0, n = 0, e = 0;
            NORRIMEXMainConvert.BLtoNE_srtEllip(para, l[0][1], l[1][1], ref nS, ref eS);
            NORRIMEXMainConvert.BLtoNE_desEllip(para, l[0][1], l[1][1], ref nD, ref eD);
            NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(nS, eS, p.Xdelta, p.Ydelta, p.Rotate, p.Scale, ref n, ref e);
            // Projecting the source B/L on the source ellipsoid and applying the solved parameters
            // must land within a millimetre of the target-ellipsoid projection.
            Assert.Equal(nD, n, 3); Assert.Equal(eD, e, 3);
            // The two projections differ by more than a metre, so the match above is not just the
            // identity.
            Assert.True(Math.Abs(nD - nS) > 1);
        }
    }

    public class HeightFitTests
    {
        /// <summary>
        /// Seven north/east positions shared by the height fits.
        /// </summary>
        static readonly double[] N = { 2559000, 2561000, 2563500, 2558200, 2566000, 2562100, 2560400 };
        static readonly double[] E = { 479000, 481500, 478200, 484000, 480300, 486100, 483300 };

        [Fact]
        public void ConstantFitIsTheMeanDifference()
        {
            // abc starts with two placeholder sevens. Afterwards it holds only the mean of the
            // differences (2.1, 2.3 and 2.2 give 2.2), so the method replaces the list's contents.
            var abc = new List<double> { 7, 7 };
            NORRIMEXHeiFix.CalcHeightConstCorrection(new List<double> { 52.3, 40.0, 10.0 }, new List<double> { 50.2, 37.7, 7.8 }, abc);
            Assert.Equal(new[] { 2.2 }, abc.Select(v => Math.Round(v, 9)));
            var local = new List<double> { 1 };
            // local also loses its placeholder and gets 52.3 - 2.2 = 50.1, so the correction is
            // subtracted from the source height.
            NORRIMEXHeiFix.GetLocalHeightByConstCorrection(new List<double> { 52.3 }, abc, local);
            Assert.Equal(50.1, local.Single(), 9);
        }

        [Fact]
        public void PlaneFitGivesBackSlopesAndConstant()
        {
            var hs = new List<double>(); var hd = new List<double>();
            for (int i = 0; i < 3; i++)
            {
                hs.Add(20 + i);
                // Target height is source height minus (1.5 + 2e-5·N − 3e-5·E). Three points fix
                // the plane exactly.
                hd.Add(20 + i - (1.5 + 2e-5 * N[i] - 3e-5 * E[i]));
            }
            var abc = new List<double>();
            NORRIMEXHeiFix.PlaneHeightFitSrtNorEasAndSubH(N.Take(3).ToList(), E.Take(3).ToList(), hs, hd, abc);
            // abc holds the north slope, east slope and constant, in that order. The constant gets
            // a looser tolerance because the slopes multiply coordinates near 2.5 million.
            Assert.Equal(2e-5, abc[0], 9); Assert.Equal(-3e-5, abc[1], 9); Assert.Equal(1.5, abc[2], 3);
            var local = new List<double>();
            NORRIMEXHeiFix.GetLocalHeightBySrtAndSubHeiPlaneAbc(abc, N.Take(3).ToList(), E.Take(3).ToList(), hs, local);
            for (int i = 0; i < 3; i++) Assert.Equal(hd[i], local[i], 4);
            // The single-point overload must agree with the list overload.
            Assert.Equal(hd[0], NORRIMEXHeiFix.GetLocalHeightBySrtAndSubHeiPlaneAbc(abc, N[0], E[0], hs[0]), 4);
        }

        [Fact]
        public void CurvedSurfaceFitGivesBackItsCoefficients()
        {
            double[] c = { 1.2, 3e-4, -2e-4, 1e-8, -2e-8, 3e-9 };
            // This is the expected origin of the fit: the smallest N minus 1 (2558199) and the
            // smallest E (478200). The polynomial works on offsets from it, with terms 1, x, y,
            // x², y² and xy.
            double fN0 = N.Min() - 1, fE0 = E.Min();
            var n = N.ToList(); var e = E.ToList(); var hs = new List<double>(); var hd = new List<double>();
            for (int i = 0; i < N.Length; i++)
            {
                double x = N[i] - fN0, y = E[i] - fE0;
                hs.Add(30 + i);
                hd.Add(30 + i - (c[0] + c[1] * x + c[2] * y + c[3] * x * x + c[4] * y * y + c[5] * x * y));
            }
            var abc = new List<double>();
            double fN = 0, fE = 0;
            // The fit returns the origin it chose through fN and fE, and these must be passed back
            // when evaluating.
            NORRIMEXHeiFix.GetABCDEFwhenCurvedSurface(Geo.Para(), 0, n, e, hs, hd, abc, ref fN, ref fE);
            Assert.Equal(fN0, fN); Assert.Equal(fE0, fE);
            // k/3 is integer division, so terms 0 to 2 allow 1e-6 and terms 3 to 5 allow 1e-6·1e-4
            // = 1e-10, plus 1e-12.
            for (int k = 0; k < 6; k++) Assert.True(Math.Abs(c[k] - abc[k]) < 1e-6 * Math.Pow(1e-2, k / 3 + (k > 2 ? 1 : 0)) + 1e-12, k + ": " + abc[k]);
            var local = new List<double>();
            NORRIMEXHeiFix.GetOnePtsHeiWhenOnCurvedSurface(Geo.Para(), 0, n, e, hs, fN, fE, abc, local);
            for (int i = 0; i < N.Length; i++) Assert.Equal(hd[i], local[i], 4);

            var few = new List<double> { 5 };
            // With five points, fewer than the six coefficients, this overload leaves the list it
            // was given unchanged.
            NORRIMEXHeiFix.GetABCDEFwhenCurvedSurface(n.Take(5).ToList(), e.Take(5).ToList(), hs.Take(5).ToList(), few, ref fN, ref fE);
            Assert.Equal(new double[] { 5 }, few);
        }
    }
}
