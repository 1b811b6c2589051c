/*
 * Tests library routines directly, without opening any window. Covered are geodetic and Cartesian
 * conversion both ways, the two seven-parameter forms and the four-parameter plane transform.
 * Gauss, Lambert and Mercator projections are checked against reference values, and the projection
 * dispatchers for each method on the source and target ellipsoids. BLH2xyh is run for each
 * combination of the seven-parameter, four-parameter and height-fix flags. Expected values are
 * fixed numbers or are composed from the same library steps, in the order BLH2xyh must apply them.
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
    public class GeodeticTests
    {
        [Fact]
        public void CartesianAndGeodeticRoundTrip()
        {
            // XYZtoBLH returns degrees, as the asserts show, while BLHtoXYZ takes radians, hence
            // Rad on the way back.
            double b = 0, l = 0, h = 0, x = 0, y = 0, z = 0;
            // FrmMain's own sample point.
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(WgsA, WgsF, -2274233.919, 5409626.258, 2490529.150, ref b, ref l, ref h);
            Assert.Equal(23.135505323, b, 7);
            Assert.Equal(112.802128066, l, 7);
            Assert.Equal(8.097, h, 3);
            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(WgsA, WgsF, Rad(b), Rad(l), h, ref x, ref y, ref z);
            // The round trip must return X, Y and Z to five decimals.
            Assert.Equal(-2274233.919, x, 5);
            Assert.Equal(5409626.258, y, 5);
            Assert.Equal(2490529.150, z, 5);

            // The closed-form routine, east of Greenwich where X is positive.
            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(WgsA, WgsF, Rad(23), Rad(30), 100, ref x, ref y, ref z);
            NORRIMEXMultiNEH_BLH_XYZ.deling_XYZtoBLH(WgsA, WgsF, x, y, z, ref b, ref l, ref h);
            // The closed-form routine also returns degrees; longitude must match to nine decimals.
            Assert.Equal(23, b, 7); Assert.Equal(30, l, 9); Assert.Equal(100, h, 3);
        }

        [Fact]
        public void SevenParameterTransformsAgreeForSmallAnglesAndFourParameterRotates()
        {
            double x1 = 0, y1 = 0, z1 = 0;
            double x = -2274233.919, y = 5409626.258, z = 2490529.150;
            // This overload takes the input by value and writes x1..z1, with rotations in seconds;
            // the Bursa call takes radians and overwrites x, y and z.
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(10, -20, 30, 1.5, -2.0, 3.25, 4.5, x, y, z, ref x1, ref y1, ref z1);
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(10, -20, 30, 1.5 * Sec, -2.0 * Sec, 3.25 * Sec, 4.5, ref x, ref y, ref z);
            // For rotations of a few seconds the two forms agree to 0.01 m.
            Assert.Equal(x1, x, 2);
            Assert.Equal(y1, y, 2);
            Assert.Equal(z1, z, 2);
            // Worked X for the small form: the scale term adds about -10.234 m, dx adds 10, rz·Y
            // adds about +85.236 and -ry·Z about +24.149.
            Assert.Equal(-2274233.919 * (1 + 4.5e-6) + 10 + 3.25 * Sec * 5409626.258 + 2.0 * Sec * 2490529.150, x1, 6);

            double n = 0, e = 0;
            // The point (1, 0) is rotated 90° and scaled by 2 to (0, 2), then shifted by (100,
            // 200) to N 100, E 202.
            NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(1, 0, 100, 200, Math.PI / 2, 2, ref n, ref e);
            Assert.Equal(100, n, 9);
            Assert.Equal(202, e, 9);
        }
    }

    public class ProjectionTests
    {
        [Fact]
        public void GaussGivesTheMainWindowsSamplePair()
        {
            double n = 0, e = 0;
            // The arguments are a, f, origin latitude, central meridian, height, false northing,
            // false easting and scale. With the WGS84 ellipsoid on 113° the sample B/L must give
            // the window's sample N/E to 0.01 m.
            ProjectionGaussUserDefined.CalcProjectionLattoNor(WgsA, WgsF, 0, Rad(113), 0, 0, 500000, 1, Rad(23.135505323), Rad(112.802128066), ref n, ref e);
            Assert.Equal(2559557.860, n, 2);
            Assert.Equal(479733.946, e, 2);
        }

        // Published worked examples of each method (EPSG guidance note 7-2).
        [Fact]
        public void LambertAndMercatorGiveReferenceValues()
        {
            double n = 0, e = 0;
            // The results near 150000 and 250000 show the fifth and sixth arguments are the false
            // northing and false easting.
            ProjectionLambertCC1SP.CalcProjectionLattoNor(6378206.4, 294.9786982, Rad(18), Rad(-77), 150000, 250000, 1,
                Rad(17 + 55 / 60.0 + 55.8 / 3600), Rad(-(76 + 56 / 60.0 + 37.26 / 3600)), ref n, ref e);
            Assert.Equal(142493.51, n, 1);
            Assert.Equal(255966.58, e, 1);
            ProjectionLambertCC2SP.CalcProjectionLattoNor(6378206.4, 294.9786982, Rad(27 + 50 / 60.0), Rad(28 + 23 / 60.0), Rad(30 + 17 / 60.0), Rad(-99),
                0, 609601.2192, 1, Rad(28.5), Rad(-96), ref n, ref e);
            Assert.Equal(77650.94, n, 1);
            Assert.Equal(903277.80, e, 1);
            ProjectionMercator.CalcProjectionLattoNor(6378245, 298.3, Rad(42), Rad(51), 0, 0, 0, 1, Rad(53), Rad(53), ref n, ref e);
            Assert.Equal(5171848.07, n, 1);
            Assert.Equal(165704.29, e, 1);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void DispatchersRoundTripEachMethod(int method)
        {
            // Each method from 0 to 3 must project and invert to the same B/L within 1e-10 rad, on
            // both the source and target ellipsoids.
            ParaCoord p = Para();
            p.ProjectionMethod = method;
            // Origin latitude, standard parallels, height, scale and false northing are all set,
            // so every method has its inputs.
            p.B0 = Rad(20); p.B1 = Rad(21); p.B2 = Rad(25); p.H0 = 50; p.Kprojection = 0.9996; p.NConst = 1000;
            double n = 0, e = 0, b = 0, l = 0, n2 = 0, e2 = 0;
            NORRIMEXMainConvert.BLtoNE_srtEllip(p, Rad(23.1), Rad(112.5), ref n, ref e);
            NORRIMEXMainConvert.NEtoBL_srtEllip(p, n, e, ref b, ref l);
            Assert.Equal(Rad(23.1), b, 10);
            Assert.Equal(Rad(112.5), l, 10);
            NORRIMEXMainConvert.BLtoNE_desEllip(p, Rad(23.1), Rad(112.5), ref n2, ref e2);
            // The two ellipsoids differ, so the target northing must differ from the source one at
            // three decimals.
            Assert.NotEqual(n, n2, 3);
            NORRIMEXMainConvert.NEtoBL_desEllip(p, n2, e2, ref b, ref l);
            Assert.Equal(Rad(23.1), b, 10);
            Assert.Equal(Rad(112.5), l, 10);
        }

        [Fact]
        public void GaussScaleHeightAndOriginAreApplied()
        {
            double n0 = 0, e0 = 0, n = 0, e = 0;
            ProjectionGaussUserDefined.CalcProjectionLattoNor(WgsA, WgsF, 0, Rad(113), 0, 0, 500000, 1, Rad(23), Rad(112), ref n0, ref e0);
            // The second call uses a 23° origin latitude, a false northing of 100 and scale
            // 0.9996; the third projects the origin point itself to give the northing that is
            // subtracted.
            ProjectionGaussUserDefined.CalcProjectionLattoNor(WgsA, WgsF, Rad(23), Rad(113), 0, 100, 500000, 0.9996, Rad(23), Rad(112), ref n, ref e);
            double nOrigin = 0, eOrigin = 0;
            ProjectionGaussUserDefined.CalcProjectionLattoNor(WgsA, WgsF, 0, Rad(113), 0, 0, 500000, 1, Rad(23), Rad(113), ref nOrigin, ref eOrigin);
            // Northing is the false northing plus the scaled distance from the origin latitude;
            // easting is scaled about the 500000 false easting.
            Assert.Equal(100 + 0.9996 * (n0 - nOrigin), n, 4);
            Assert.Equal(500000 + 0.9996 * (e0 - 500000), e, 4);
            ProjectionGaussUserDefined.CalcProjectionLattoNor(WgsA, WgsF, 0, Rad(113), 1000, 0, 500000, 1, Rad(23), Rad(112), ref n, ref e);
            // A height of 1000 m stretches the offset from the central meridian by (a + 1000) / a.
            Assert.Equal(500000 - (500000 - e0) * (WgsA + 1000) / WgsA, e, 4);
        }

        [Fact]
        public void BLH2xyhFollowsEachFlagCombination()
        {
            ParaCoord p = Para();
            double b = Rad(23.135505323), l = Rad(112.802128066), n = 0, e = 0, h = 0;
            double nPlain = 0, ePlain = 0;
            // The plain source-ellipsoid projection is the starting point the four-parameter step
            // is applied to.
            NORRIMEXMainConvert.BLtoNE_srtEllip(p, b, l, ref nPlain, ref ePlain);

            p.IsUsing4para = true; p.dx4 = 100; p.dy4 = -50; p.r4 = 0.001; p.sc4 = 1.00001;
            double n4 = 0, e4 = 0;
            NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(nPlain, ePlain, 100, -50, 0.001, 1.00001, ref n4, ref e4);
            // With only four parameters on, the result is the shifted plain projection and the
            // height passes through unchanged.
            Assert.True(NORRIMEXMainConvert.BLH2xyh(p, b, l, 8.097, ref n, ref e, ref h));
            Assert.Equal(n4, n, 6); Assert.Equal(e4, e, 6); Assert.Equal(8.097, h, 9);

            // Mode 0 subtracts the constant: 8.097 - 3 = 5.097.
            p.IsUsingHeiFix = true; p.HeiMode = 0; p.abcdefWhenHeight = new List<double> { 3, 0, 0, 0, 0, 0 };
            Assert.True(NORRIMEXMainConvert.BLH2xyh(p, b, l, 8.097, ref n, ref e, ref h));
            Assert.Equal(n4, n, 6); Assert.Equal(5.097, h, 9);
            // The plane and the curved surface as the parameter window saves them.
            p.HeiMode = 1; p.abcdefWhenHeight = new List<double> { 2e-5, -3e-5, 1.5, 0, 0, 0 };
            // The plane is evaluated at the shifted N/E (n4, e4), not at the plain projection.
            Assert.True(NORRIMEXMainConvert.BLH2xyh(p, b, l, 8.097, ref n, ref e, ref h));
            Assert.Equal(8.097 - (1.5 + 2e-5 * n4 - 3e-5 * e4), h, 6);
            p.HeiMode = 2; p.abcdefWhenHeight = new List<double> { 1.2, 3e-4, -2e-4, 0, 0, 0 };
            // The surface origin sits 100 m south and 200 m west of the shifted point, so dn =
            // 100, de = 200. The fix is 1.2 + 0.03 - 0.04 = 1.19, giving h = 6.907.
            p.SouthWhenFixH = n4 - 100; p.WestWhenFixH = e4 - 200;
            Assert.True(NORRIMEXMainConvert.BLH2xyh(p, b, l, 8.097, ref n, ref e, ref h));
            Assert.Equal(8.097 - (1.2 + 0.03 - 0.04), h, 6);

            // Seven parameters: the result is the target-ellipsoid projection of the shifted point.
            p.IsUsing4para = false; p.IsUsingHeiFix = false; p.IsUsing7para = true;
            p.dx7 = -120.5; p.dy7 = 80.25; p.dz7 = 60.75; p.rx7 = 1.5 * Sec; p.ry7 = -2 * Sec; p.rz7 = 3.25 * Sec; p.sc7 = 4.5;
            double x = 0, y = 0, z = 0, b2 = 0, l2 = 0, h2 = 0, n7 = 0, e7 = 0;
            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(WgsA, WgsF, b, l, 8.097, ref x, ref y, ref z);
            // The expectation for seven parameters alone uses the small-angle form with rotations
            // in seconds.
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(p.dx7, p.dy7, p.dz7, 1.5, -2, 3.25, 4.5, ref x, ref y, ref z);
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(BjA, BjF, x, y, z, ref b2, ref l2, ref h2);
            NORRIMEXMainConvert.BLtoNE_desEllip(p, Rad(b2), Rad(l2), ref n7, ref e7);
            Assert.True(NORRIMEXMainConvert.BLH2xyh(p, b, l, 8.097, ref n, ref e, ref h));
            // The height is the ellipsoidal height after the shift; no height fix applies.
            Assert.Equal(n7, n, 4); Assert.Equal(e7, e, 4); Assert.Equal(h2, h, 4);

            // Seven plus four: the full-angle shift, projected, then the plane shift.
            p.IsUsing4para = true;
            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(WgsA, WgsF, b, l, 8.097, ref x, ref y, ref z);
            // With four parameters also on, the expectation uses the full-angle form with radian
            // rotations.
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(p.dx7, p.dy7, p.dz7, p.rx7, p.ry7, p.rz7, p.sc7, ref x, ref y, ref z);
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(BjA, BjF, x, y, z, ref b2, ref l2, ref h2);
            NORRIMEXMainConvert.BLtoNE_desEllip(p, Rad(b2), Rad(l2), ref n7, ref e7);
            NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(n7, e7, 100, -50, 0.001, 1.00001, ref n4, ref e4);
            Assert.True(NORRIMEXMainConvert.BLH2xyh(p, b, l, 8.097, ref n, ref e, ref h));
            Assert.Equal(n4, n, 4); Assert.Equal(e4, e, 4); Assert.Equal(h2, h, 4);

            p.IsUsingHeiFix = true;
            // Turning on all three flags makes the call return false and reset the outputs: n to
            // zero and h to the input height, not the previous call's values.
            Assert.False(NORRIMEXMainConvert.BLH2xyh(p, b, l, 8.097, ref n, ref e, ref h));
            Assert.Equal(0, n); Assert.Equal(8.097, h);
        }
    }
}
