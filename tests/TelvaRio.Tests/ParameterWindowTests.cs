/*
 * Exercises the parameter-solving window. PointLines builds six common points whose targets come
 * from a known seven-parameter set, or from a known four-parameter set with a curved height
 * surface. OpenWithPoints writes them to pts.txt and imports them through the open-file dialog.
 * The tests solve, check the solved values and grid residuals, enforce the minimum point counts,
 * save to the settings, and send one common point through a fresh main window expecting its
 * target. Another test sets the projection and ellipsoid through the settings dialog, and the last
 * opens this window from the main one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelroLin;
using Xunit;
using static TelvaRio.Tests.Geo;

namespace TelvaRio.Tests
{
    public class ParameterWindowTests
    {
        /// <summary>
        /// The coefficients are, in order, the constant, dn, de, dn², de² and dn·de, as PointLines
        /// applies them.
        /// </summary>
        static readonly double[] HeightSurface = { 1.2, 3e-4, -2e-4, 1e-8, -2e-8, 3e-9 };

        /// <summary>
        /// Common points: WGS84 B/L (degrees) and H, and their 北京54 Gauss N/E/h, made with a
        /// known small-angle seven-parameter set or a known four-parameter set and curved height
        /// surface.
        /// </summary>
        static string[] PointLines(bool sevenParameters)
        {
            // A first pass projects every source point on the source ellipsoid, so the height
            // surface's origin can be found.
            ParaCoord para = Para();
            var lines = new List<string>();
            var srtN = new List<double>(); var srtE = new List<double>();
            for (int i = 0; i < BLH.GetLength(0); i++)
            {
                double n = 0, e = 0, h = BLH[i, 2];
                NORRIMEXMainConvert.BLtoNE_srtEllip(para, Rad(BLH[i, 0]), Rad(BLH[i, 1]), ref n, ref e);
                srtN.Add(n); srtE.Add(e);
            }
            // The origin lies 1 m below the smallest northing and at the smallest easting, so dn ≥
            // 1 and de ≥ 0 at every point.
            double fN = srtN.Min() - 1, fE = srtE.Min();
            for (int i = 0; i < BLH.GetLength(0); i++)
            {
                double x, y, z, b = 0, l = 0, h = 0, n = 0, e = 0;
                if (sevenParameters)
                {
                    // For the seven-parameter set: geocentric on WGS84, small-angle shift in
                    // seconds, B/L/H on 北京54, then projection on the target ellipsoid.
                    Xyz(WgsA, WgsF, i, out x, out y, out z);
                    NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(-120.5, 80.25, 60.75, 1.5, -2.0, 3.25, 4.5, ref x, ref y, ref z);
                    NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(BjA, BjF, x, y, z, ref b, ref l, ref h);
                    NORRIMEXMainConvert.BLtoNE_desEllip(para, Rad(b), Rad(l), ref n, ref e);
                }
                else
                {
                    // For the four-parameter set: the plane coordinates are shifted, and the
                    // height is reduced by the surface at the point's offsets.
                    NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(srtN[i], srtE[i], -250.5, 130.25, 0.0015, 1.00002, ref n, ref e);
                    double dn = srtN[i] - fN, de = srtE[i] - fE;
                    double[] c = HeightSurface;
                    h = BLH[i, 2] - (c[0] + c[1] * dn + c[2] * de + c[3] * dn * dn + c[4] * de * de + c[5] * dn * de);
                }
                // Angles are written with 14 decimals and metric values with 4; the export must
                // reproduce this exact text.
                lines.Add(string.Format(CultureInfo.InvariantCulture, "P{0},{1:F14},{2:F14},{3:F4},{4:F4},{5:F4},{6:F4}",
                    i + 1, BLH[i, 0], BLH[i, 1], BLH[i, 2], n, e, h));
            }
            return lines.ToArray();
        }

        static FrmCalc7or4Para OpenWithPoints(string[] lines, int count)
        {
            string path = Path.Combine(Environment.CurrentDirectory, "pts.txt");
            File.WriteAllLines(path, lines.Take(count));
            var frm = new FrmCalc7or4Para();
            frm.Show();
            Application.DoEvents();
            // A non-null result shows the click opened a modal dialog.
            Assert.NotNull(Ui.WhileModal(() => Ui.Click(frm, "btnOpenFromTxt_Click"), Ui.ChooseFile(path)));
            return frm;
        }

        /// <summary>
        /// Parses the number after the first colon, so "label: -120.5000" gives -120.5.
        /// </summary>
        static double Value(string resultLine)
        {
            return double.Parse(resultLine.Substring(resultLine.IndexOf(':') + 1));
        }

        /// <summary>
        /// Rows whose first cell is empty are skipped; the tests read the N, E and h residuals from
        /// columns 7 to 9.
        /// </summary>
        static IEnumerable<double> Residuals(FrmCalc7or4Para frm, int column)
        {
            var grid = Ui.Get<DataGridView>(frm, "dgrdCoordOfPts");
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value != null)
                .Select(r => double.Parse((string)r.Cells[column].Value, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void ImportFillsTheGridAndExportWritesTheSameLayout()
        {
            string dir = Ui.NewWorkDir();
            string[] lines = PointLines(true);
            using (var frm = OpenWithPoints(lines, 6))
            {
                var grid = Ui.Get<DataGridView>(frm, "dgrdCoordOfPts");
                Assert.Equal("P3", grid[0, 2].Value);
                // Column 2 holds L, shown with 14 decimals in the current culture.
                Assert.Equal(BLH[2, 1].ToString("F14"), grid[2, 2].Value);
                string outPath = Path.Combine(dir, "out.txt");
                Assert.NotNull(Ui.WhileModal(() => Ui.Click(frm, "btnSaveToTxt_Click"), Ui.ChooseFile(outPath)));
                // Exporting the imported points must reproduce the input lines exactly.
                Assert.Equal(lines, File.ReadAllLines(outPath));
            }
        }

        [Fact]
        public void SevenParametersAreSolvedShownSavedAndUsedByTheMainWindow()
        {
            Ui.NewWorkDir();
            string[] lines = PointLines(true);
            using (var frm = OpenWithPoints(lines, 6))
            {
                Ui.Click(frm, "btnCalc7para_Click");
                string[] para7 = File.ReadAllLines("para7.txt");
                // Targets rounded to 0.1 mm move the shifts, taken at the Earth's centre, by mm.
                Assert.Equal(-120.5, Value(para7[0]), 1);
                // Index 5 is the Z rotation in seconds and index 6 the scale in PPM.
                Assert.Equal(3.25, Value(para7[5]), 3);
                Assert.Equal(4.5, Value(para7[6]), 3);
                for (int col = 7; col <= 9; col++)
                    Assert.All(Residuals(frm, col), v => Assert.True(Math.Abs(v) <= 0.0011, v.ToString()));
                Assert.NotNull(Ui.ExpectMessage(() => Ui.Click(frm, "btnSaveParaToTxt_Click")));
            }
            // Saving must switch on only seven parameters and keep the target ellipsoid and
            // central meridian.
            ParaCoord p = Ui.Saved();
            Assert.True(p.IsUsing7para);
            Assert.False(p.IsUsing4para);
            Assert.Equal("北京54", p.EllipDesName);
            Assert.Equal(Rad(113), p.L0, 12);
            Assert.Equal(4.5, p.sc7, 3);
            MainWindowGivesTheTarget(lines[3]);
        }

        [Fact]
        public void SevenParametersNeedThreePoints()
        {
            Ui.NewWorkDir();
            using (var frm = OpenWithPoints(PointLines(true), 2))
            {
                // Two points are too few for seven parameters: a message appears and no para7.txt
                // is written.
                Assert.NotNull(Ui.ExpectMessage(() => Ui.Click(frm, "btnCalc7para_Click")));
                Assert.False(File.Exists("para7.txt"));
            }
        }

        /// <summary>
        /// Each case gives the height mode, the smallest point count the window accepts and one
        /// fewer. The counts are 2 for a constant, 3 for a plane and 6 for the curved surface.
        /// </summary>
        [Theory]
        [InlineData(0, 2, 1)]
        [InlineData(1, 3, 2)]
        [InlineData(2, 6, 5)]
        public void FourParametersAndHeightFitNeedEnoughPoints(int mode, int enough, int tooFew)
        {
            Ui.NewWorkDir();
            string[] lines = PointLines(false);
            using (var frm = OpenWithPoints(lines, tooFew))
            {
                Ui.Get<ComboBox>(frm, "cboFixHwhenCalc").SelectedIndex = mode;
                Assert.NotNull(Ui.ExpectMessage(() => Ui.Click(frm, "btnCalc4paraFixH_Click")));
                Assert.False(File.Exists("para4.txt"));
            }
            using (var frm = OpenWithPoints(lines, enough))
            {
                Ui.Get<ComboBox>(frm, "cboFixHwhenCalc").SelectedIndex = mode;
                Ui.Click(frm, "btnCalc4paraFixH_Click");
                // The first solved value must return the -250.5 shift to within 0.05.
                Assert.Equal(-250.5, Value(File.ReadAllLines("para4.txt")[0]), 1);
                Assert.All(Residuals(frm, 7).Concat(Residuals(frm, 8)), v => Assert.True(Math.Abs(v) <= 0.0011, v.ToString()));
                var h = Residuals(frm, 9).ToList();
                // There is one height residual per common point.
                Assert.Equal(enough, h.Count);
                // The constant and the plane only approach the curved surface; it is fitted exactly.
                if (mode == 2) Assert.All(h, v => Assert.True(Math.Abs(v) <= 0.0011, v.ToString()));
                else Assert.Equal(0, h.Sum(), 3);
            }
        }

        [Fact]
        public void FourParametersWithCurvedHeightAreSavedAndUsedByTheMainWindow()
        {
            Ui.NewWorkDir();
            string[] lines = PointLines(false);
            using (var frm = OpenWithPoints(lines, 6))
            {
                // The height mode is left at the window's default, which the saved HeiMode of 2
                // shows is the curved surface.
                Ui.Click(frm, "btnCalc4paraFixH_Click");
                Assert.NotNull(Ui.ExpectMessage(() => Ui.Click(frm, "btnSaveParaToTxt_Click")));
            }
            ParaCoord p = Ui.Saved();
            Assert.True(p.IsUsing4para && p.IsUsingHeiFix && !p.IsUsing7para);
            Assert.Equal(2, p.HeiMode);
            Assert.Equal(0.0015, p.r4, 7);
            Assert.Equal(HeightSurface[0], p.abcdefWhenHeight[0], 3);
            // A nonzero south origin shows the surface origin was saved with the coefficients.
            Assert.NotEqual(0, p.SouthWhenFixH);
            MainWindowGivesTheTarget(lines[4]);
        }

        /// <summary>
        /// Converts a common point's source B/L/H in the main window and expects its target N/E/h.
        /// </summary>
        static void MainWindowGivesTheTarget(string line)
        {
            // Skip(1) drops the point name, leaving B, L, H, N, E, h.
            double[] v = line.Split(',').Skip(1).Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
            using (var main = new FrmMain())
            {
                main.Show();
                Ui.Get<RadioButton>(main, "radOnePointConvert").Checked = true;
                Ui.Get<TextBox>(main, "txtSrtNorBorX").Text = v[0].ToString("R");
                Ui.Get<TextBox>(main, "txtSrtEorLorY").Text = v[1].ToString("R");
                Ui.Get<TextBox>(main, "txtSrthorHorZ").Text = v[2].ToString("R");
                Ui.Click(main, "btnConvert_Click");
                // Target N/E/h must match the common point to 0.01 m.
                Assert.Equal(v[3], double.Parse(Ui.Text(main, "txtDesNorBorX")), 2);
                Assert.Equal(v[4], double.Parse(Ui.Text(main, "txtDesEorLorY")), 2);
                Assert.Equal(v[5], double.Parse(Ui.Text(main, "txtDeshorHorZ")), 2);
            }
        }

        [Fact]
        public void ProjectionAndEllipsoidsAreSetFromTheParameterWindow()
        {
            Ui.NewWorkDir();
            using (var frm = new FrmCalc7or4Para())
            {
                frm.Show();
                Application.DoEvents();
                // The parameter window starts with 北京54 as the target.
                Assert.Equal("北京54", Ui.Text(frm, "cboEllipsDes"));
                int tabs = 0;
                string seen = Ui.WhileModal(() => Ui.Click(frm, "btnSetProjectonAndEllips_Click"), settings =>
                {
                    // The settings dialog has three tabs; index 3 is chosen in both the ellipsoid
                    // and projection lists.
                    tabs = Ui.Get<TabControl>(settings, "tabcCoord").TabPages.Count;
                    Ui.Get<ComboBox>(settings, "cboEllipsDes").SelectedIndex = 3;
                    Ui.Get<ListBox>(settings, "lstProjection").SelectedIndex = 3;
                    Ui.Get<TextBox>(settings, "txtLonCenter").Text = "117:00:00";
                    Ui.Get<Button>(settings, "btnSaveToTxt").PerformClick();
                });
                Assert.Equal("FrmCoord", seen);
                Assert.Equal(3, tabs);
                Assert.Equal("CGCS2000", Ui.Text(frm, "cboEllipsDes"));
                Assert.Equal(3, Ui.Get<ComboBox>(frm, "cboProj").SelectedIndex);
                // The central meridian comes back reformatted with four decimals on the seconds.
                Assert.Equal("117:00:00.0000", Ui.Text(frm, "txtLonCenter"));
            }
        }

        [Fact]
        public void MainWindowOpensTheParameterWindow()
        {
            Ui.NewWorkDir();
            using (var main = new FrmMain())
            {
                main.Show();
                // The parameter window is closed as soon as it appears; only its type name is
                // checked.
                Assert.Equal("FrmCalc7or4Para", Ui.WhileModal(() => Ui.Click(main, "btnCalcPara_Click"), f => f.Close()));
            }
        }
    }
}
