/*
 * Checks single-point conversion in the main window for all nine pairings of NEh, BLH and XYZ
 * input and output. It runs first with no parameters, then with a seven-parameter set in its
 * small-angle and full-angle forms, then with a four-parameter set and a height fix. Each test
 * rewrites the settings file, fills the source boxes with the sample point, runs the convert
 * handler and reads the three target boxes. The results are compared with values built directly
 * from library transforms. Convert first puts "-" in the target boxes, so a handler that leaves
 * them alone makes double.Parse throw instead of passing on stale numbers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using WelroLin;
using Xunit;
using static TelvaRio.Tests.Geo;

namespace TelvaRio.Tests
{
    public class SinglePointConversionTests
    {
        // FrmMain's sample point in its three forms (WGS84, Gauss on 113°).
        static readonly Dictionary<string, double[]> Sample = new Dictionary<string, double[]>
        {
            { "NEh", new[] { 2559557.860, 479733.946, 8.097 } },
            { "BLH", new[] { 23.135505323, 112.802128066, 8.097 } },
            { "XYZ", new[] { -2274233.919, 5409626.258, 2490529.150 } },
        };

        /// <summary>
        /// The radio button names are built from src and des, so the keys of Sample must match
        /// their suffixes, for example "radSrtBLH" and "radDesNEh".
        /// </summary>
        static double[] Convert(string src, string des)
        {
            using (var frm = new FrmMain())
            {
                frm.Show();
                Ui.Get<RadioButton>(frm, "radSrt" + src).Checked = true;
                Ui.Get<RadioButton>(frm, "radDes" + des).Checked = true;
                Ui.Get<RadioButton>(frm, "radOnePointConvert").Checked = true;
                string[] boxes = { "txtSrtNorBorX", "txtSrtEorLorY", "txtSrthorHorZ" };
                // The same three boxes take N/E/h, B/L/H or X/Y/Z; round-trip "R" formatting in
                // the invariant culture keeps every digit of the sample.
                for (int i = 0; i < 3; i++)
                    Ui.Get<TextBox>(frm, boxes[i]).Text = Sample[src][i].ToString("R", CultureInfo.InvariantCulture);
                foreach (string box in new[] { "txtDesNorBorX", "txtDesEorLorY", "txtDeshorHorZ" })
                    Ui.Get<TextBox>(frm, box).Text = "-";
                Ui.Click(frm, "btnConvert_Click");
                return new[] { "txtDesNorBorX", "txtDesEorLorY", "txtDeshorHorZ" }.Select(b => double.Parse(Ui.Text(frm, b))).ToArray();
            }
        }

        /// <summary>
        /// B and L are compared in degrees within 1e-7; every metric value is compared within 2 mm.
        /// </summary>
        static void Near(double[] expected, double[] actual, string des)
        {
            double[] tol = des == "BLH" ? new[] { 1e-7, 1e-7, 0.002 } : new[] { 0.002, 0.002, 0.002 };
            for (int i = 0; i < 3; i++)
                Assert.True(Math.Abs(expected[i] - actual[i]) <= tol[i], des + "[" + i + "]: " + expected[i] + " vs " + actual[i]);
        }

        /// <summary>
        /// The current settings are read, changed and written back, so fields the lambda leaves
        /// alone keep their values from the file.
        /// </summary>
        static void Save(Action<ParaCoord> change)
        {
            ParaCoord p = new ParaCoord();
            CTools.ReadParaSetting("ParaCoord.txt", ref p);
            change(p);
            CTools.SaveParaSettingTxt(p, "ParaCoord.txt");
        }

        /// <summary>
        /// Yields 3 × 3 = 9 pairs, including the same form on both sides.
        /// </summary>
        public static IEnumerable<object[]> Pairs()
        {
            foreach (string s in Sample.Keys)
                foreach (string d in Sample.Keys)
                    yield return new object[] { s, d };
        }

        /// <summary>
        /// With no parameters, all three forms describe one point, so the expected value depends
        /// only on des.
        /// </summary>
        [Theory]
        [MemberData(nameof(Pairs))]
        public void WithoutParametersTheSamplePointKeepsItsPlace(string src, string des)
        {
            Ui.NewWorkDir();
            Near(Sample[des], Convert(src, des), des);
        }

        /// <summary>
        /// Pairs each of the nine pairs with both angle forms, giving 18 cases.
        /// </summary>
        public static IEnumerable<object[]> SevenPairs()
        {
            foreach (object[] pair in Pairs())
                foreach (bool big in new[] { false, true })
                    yield return new object[] { pair[0], pair[1], big };
        }

        [Theory]
        [MemberData(nameof(SevenPairs))]
        public void SevenParametersShiftTheSamplePointOntoTheTargetEllipsoid(string src, string des, bool big)
        {
            Ui.NewWorkDir();
            Save(p =>
            {
                p.IsUsing7para = true; p.IsBigAngle7 = big;
                p.dx7 = -120.5; p.dy7 = 80.25; p.dz7 = 60.75; p.rx7 = 1.5 * Sec; p.ry7 = -2 * Sec; p.rz7 = 3.25 * Sec; p.sc7 = 4.5;
            });
            // The expectation always starts from the XYZ form, whatever src is, because all three
            // forms describe one point.
            double[] xyz = Sample["XYZ"];
            double x = xyz[0], y = xyz[1], z = xyz[2], b = 0, l = 0, h = 0, n = 0, e = 0;
            // The full-angle Bursa form takes rotations in radians; the small-angle form takes the
            // same angles in seconds.
            if (big)
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(-120.5, 80.25, 60.75, 1.5 * Sec, -2 * Sec, 3.25 * Sec, 4.5, ref x, ref y, ref z);
            else
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(-120.5, 80.25, 60.75, 1.5, -2, 3.25, 4.5, ref x, ref y, ref z);
            NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(BjA, BjF, x, y, z, ref b, ref l, ref h);
            // Projects on the 北京54 ellipsoid with central meridian 113°, false easting 500000 and
            // scale 1.
            ProjectionGaussUserDefined.CalcProjectionLattoNor(BjA, BjF, 0, Rad(113), 0, 0, 500000, 1, Rad(b), Rad(l), ref n, ref e);
            // The height from XYZtoBLH serves as the expected height for both the BLH and the NEh
            // outputs.
            var expected = new Dictionary<string, double[]> { { "XYZ", new[] { x, y, z } }, { "BLH", new[] { b, l, h } }, { "NEh", new[] { n, e, h } } };
            Near(expected[des], Convert(src, des), des);
        }

        [Theory]
        [MemberData(nameof(Pairs))]
        public void FourParametersWithAConstantHeightFixFillAllThreeBoxes(string src, string des)
        {
            Ui.NewWorkDir();
            Save(p =>
            {
                p.IsUsing4para = true; p.dx4 = -250.5; p.dy4 = 130.25; p.r4 = 0.0015; p.sc4 = 1.00002;
                p.IsUsingHeiFix = true; p.HeiMode = 0; p.abcdefWhenHeight[0] = 3;
            });
            double n = 0, e = 0, b = 0, l = 0, x = 0, y = 0, z = 0;
            // The four-parameter shift is applied to the sample's plane coordinates.
            NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(2559557.860, 479733.946, -250.5, 130.25, 0.0015, 1.00002, ref n, ref e);
            // The inverse Gauss projection uses the WGS84 ellipsoid and returns radians, which are
            // converted to degrees for the BLH expectation. BLHtoXYZ then uses the 北京54 ellipsoid
            // with the fixed height 5.097.
            ProjectionGaussUserDefined.CalcProjectionNorToLat(WgsA, WgsF, 0, Rad(113), 0, 0, 500000, 1, n, e, ref b, ref l);
            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(BjA, BjF, b, l, 5.097, ref x, ref y, ref z);
            var expected = new Dictionary<string, double[]> { { "XYZ", new[] { x, y, z } }, { "BLH", new[] { b * 180 / Math.PI, l * 180 / Math.PI, 5.097 } }, { "NEh", new[] { n, e, 5.097 } } };
            Near(expected[des], Convert(src, des), des);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void FourParametersUseThePlaneAndCurvedHeightFits(int mode)
        {
            Ui.NewWorkDir();
            // In mode 1 the coefficients form a plane, c0·N + c1·E + c2. In mode 2 they form a
            // curved surface, c0 + c1·dn + c2·de + c3·dn² + c4·de² + c5·dn·de.
            double[] c = mode == 1 ? new[] { 2e-5, -3e-5, 1.5, 0, 0, 0 } : new[] { 1.2, 3e-4, -2e-4, 1e-8, -2e-8, 3e-9 };
            Save(p =>
            {
                p.IsUsing4para = true; p.dx4 = 0; p.dy4 = 0; p.r4 = 0; p.sc4 = 1;
                p.IsUsingHeiFix = true; p.HeiMode = mode; p.abcdefWhenHeight = c.ToList();
                // These are the origin of the curved surface: dn = 2559557.860 - 2559000 = 557.860
                // and de = 479733.946 - 479000 = 733.946.
                p.SouthWhenFixH = 2559000; p.WestWhenFixH = 479000;
            });
            double nd = 557.860, ed = 733.946;
            // For mode 1 the fix is 1.5 + 51.1912 - 14.3920 ≈ 38.299, so the expected height is
            // about 8.097 - 38.299 = -30.202.
            double fix = mode == 1 ? c[2] + c[0] * 2559557.860 + c[1] * 479733.946
                : c[0] + c[1] * nd + c[2] * ed + c[3] * nd * nd + c[4] * ed * ed + c[5] * nd * ed;
            // Zero shift and rotation with scale 1 leave the plane coordinates at the sample N/E;
            // only the height changes.
            Near(new[] { 2559557.860, 479733.946, 8.097 - fix }, Convert("BLH", "NEh"), "NEh");
        }
    }
}
