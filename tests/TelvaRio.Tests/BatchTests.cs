/*
 * Drives the main window's batch conversion from start to finish. Each run saves a settings file
 * with no parameters, a four-parameter set with a constant height fix, or a seven-parameter set.
 * It then writes a four-line CSV, runs the convert handler and closes the progress window. The
 * .dat file it produces is compared with the sample point carried through the same library
 * transforms. A second test checks that a missing input file raises a message and leaves neither a
 * progress window nor a .dat file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelroLin;
using Xunit;

namespace TelvaRio.Tests
{
    public class BatchConversionTests
    {
        // FrmMain's sample point (B 23.135505323°, L 112.802128066°, H 8.097) in two layouts
        // getLocalNorEas reads: four fields with DD:MM:SS, and packed DDD.MMSSsss in fields 4-5;
        // a record in neither layout between them is skipped.
        static readonly string[] Lines = {
            "0,header,line,dropped",
            "1,23:08:07.8191628,112:48:07.6610376,8.097",
            "9,unknown,layout,a,b,c",
            "2,0,0,0,112.48076610376,23.08078191628,8.097,0" };

        /// <summary>
        /// The value picks which flags are switched on; with 0 both stay false and the expected
        /// point is the sample itself.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(4)]
        [InlineData(7)]
        public void EveryRecordIsConvertedIntoADatFileBesideIt(int parameters)
        {
            string dir = Ui.NewWorkDir();
            ParaCoord p = Ui.Saved();
            // Both flags are set from the case on every run, so the other mode's numbers are
            // written to the file but stay disabled.
            p.IsUsing4para = parameters == 4; p.dx4 = -250.5; p.dy4 = 130.25; p.r4 = 0.0015; p.sc4 = 1.00002;
            // HeiMode 0 with coefficient 3 is a constant height fix, so the expected height
            // becomes 8.097 - 3 = 5.097.
            p.IsUsingHeiFix = parameters == 4; p.HeiMode = 0; p.abcdefWhenHeight[0] = 3;
            p.IsUsing7para = parameters == 7; p.dx7 = -120.5; p.dy7 = 80.25; p.dz7 = 60.75;
            // Rotations are stored in radians through Geo.Sec, while the expectation below passes
            // the same angles to XYZtoXYZ_Small as plain seconds.
            p.rx7 = 1.5 * Geo.Sec; p.ry7 = -2 * Geo.Sec; p.rz7 = 3.25 * Geo.Sec; p.sc7 = 4.5;
            // The settings file is written before the window is created, so the conversion sees
            // these parameters.
            CTools.SaveParaSettingTxt(p, "ParaCoord.txt");
            string input = Path.Combine(dir, "line1.csv");
            File.WriteAllLines(input, Lines);
            using (var frm = new FrmMain())
            {
                frm.Show();
                frm.txtPathFileCsv.Text = input;
                Ui.Click(frm, "btnConvert_Click");
                // Single() fails the test if the click opened no progress window or more than one.
                Form_success progress = Application.OpenForms.OfType<Form_success>().Single();
                Assert.True(progress.button_ok.Enabled);
                // A full bar and an enabled OK button show the batch had finished when the click
                // returned.
                Assert.Equal(progress.progressBar.Maximum, progress.progressBar.Value);
                progress.button_ok.PerformClick();
                Assert.Empty(Application.OpenForms.OfType<Form_success>());
            }
            // These are the sample's N/E/h; they stay unchanged for the no-parameter case.
            double n = 2559557.860, e = 479733.946, h = 8.097;
            if (parameters == 4)
            {
                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(2559557.860, 479733.946, -250.5, 130.25, 0.0015, 1.00002, ref n, ref e);
                h -= 3;
            }
            else if (parameters == 7)
            {
                // The expectation is rebuilt from the geocentric sample: shifted, turned back into
                // B/L/H on the 北京54 ellipsoid (in degrees, hence Geo.Rad), then projected with the
                // saved target settings.
                double x = -2274233.919, y = 5409626.258, z = 2490529.150, b = 0, l = 0;
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(-120.5, 80.25, 60.75, 1.5, -2, 3.25, 4.5, ref x, ref y, ref z);
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(Geo.BjA, Geo.BjF, x, y, z, ref b, ref l, ref h);
                NORRIMEXMainConvert.BLtoNE_desEllip(p, Geo.Rad(b), Geo.Rad(l), ref n, ref e);
            }
            string[] output = File.ReadAllLines(Path.Combine(dir, "line1.dat"));
            // The header line and the line in the unknown layout produce no output, so only two
            // records remain.
            Assert.Equal(2, output.Length);
            for (int i = 0; i < 2; i++)
            {
                string[] f = output[i].Split(',');
                // Each output line holds the record number, an empty second field, E before N,
                // then h, checked to 0.01 m for plane values and 1 mm for height.
                Assert.Equal((i + 1).ToString(), f[0]);
                Assert.Equal("", f[1]);
                Assert.Equal(e, double.Parse(f[2]), 2);
                Assert.Equal(n, double.Parse(f[3]), 2);
                Assert.Equal(h, double.Parse(f[4]), 3);
            }
        }

        [Fact]
        public void AMissingFileIsRefusedWithAMessage()
        {
            string dir = Ui.NewWorkDir();
            using (var frm = new FrmMain())
            {
                frm.Show();
                frm.txtPathFileCsv.Text = Path.Combine(dir, "none.csv");
                Assert.NotNull(Ui.ExpectMessage(() => Ui.Click(frm, "btnConvert_Click")));
                Assert.Empty(Application.OpenForms.OfType<Form_success>());
                // A refused file must not leave a .dat file behind in the work directory.
                Assert.Empty(Directory.GetFiles(dir, "*.dat"));
            }
        }
    }
}
