/*
 * Drives the coordinate-settings window FrmCoord through reflection. It checks three things:
 * values loaded from ParaCoord.txt appear in its controls, edits are written back by btnSet_Click,
 * and the saved file reads back into a new window. Each test first calls Ui.NewWorkDir, so the
 * window reads and writes a fresh copy of the data files in a temporary current directory. The
 * last test opens the settings window modally from FrmMain and answers it from a timer while the
 * click is still running.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelroLin;
using Xunit;

namespace TelvaRio.Tests
{
    public class SettingsWindowTests
    {
        [Fact]
        public void LoadsEditsAndSavesParaCoord()
        {
            Ui.NewWorkDir();
            using (var frm = new FrmCoord())
            {
                frm.Show();
                // DoEvents pumps pending window messages before any control text is read.
                Application.DoEvents();
                Assert.Equal("WGS84", Ui.Text(frm, "cboEllipsSrt"));
                Assert.Equal("113:00:00.0000", Ui.Text(frm, "txtLonCenter"));
                Assert.Equal("500000.0000", Ui.Text(frm, "txtEastFalse"));

                // Index 3 is the entry whose flattening shows as 298.257222101 and which later
                // saves as CGCS2000.
                Ui.Get<ComboBox>(frm, "cboEllipsDes").SelectedIndex = 3;
                Assert.Equal("298.257222101", Ui.Text(frm, "txtDes1f"));

                var tabs = Ui.Get<TabControl>(frm, "tabcCoord");
                // The height tab is selected first because a control on a hidden tab page reports
                // Visible as false, which would make the visibility checks below meaningless.
                tabs.SelectedTab = Ui.Get<TabPage>(frm, "tabPfixH");
                Ui.Get<ComboBox>(frm, "cboFixHType").SelectedIndex = 1;
                var mode = Ui.Get<ComboBox>(frm, "cboFixHconstPlaneCurve");
                // Mode 1 shows txtFixHc and hides txtFixHd, mode 2 shows txtFixHf, and mode 0
                // hides txtFixHb; the last selection, 0, is what gets saved as HeiMode.
                mode.SelectedIndex = 1;
                Assert.True(Ui.Get<TextBox>(frm, "txtFixHc").Visible);
                Assert.False(Ui.Get<TextBox>(frm, "txtFixHd").Visible);
                mode.SelectedIndex = 2;
                Assert.True(Ui.Get<TextBox>(frm, "txtFixHf").Visible);
                mode.SelectedIndex = 0;
                Assert.False(Ui.Get<TextBox>(frm, "txtFixHb").Visible);

                Ui.Get<TextBox>(frm, "txtLonCenter").Text = "114:00:00.0000";
                Ui.Get<TextBox>(frm, "txtXrotate7para").Text = "75.5";
                Ui.Get<TextBox>(frm, "txtFixHa").Text = "3";
                // The handler is invoked by name, with the form as sender and empty event args.
                Ui.Click(frm, "btnSet_Click");
            }
            ParaCoord p = Ui.Saved();
            Assert.Equal("CGCS2000", p.EllipDesName);
            Assert.Equal(298.257222101, p.ElliDesF);
            // The text 114:00:00.0000 comes back as Geo.Rad(114), and the rotation text 75.5 is
            // stored multiplied by Geo.Sec.
            Assert.Equal(Geo.Rad(114), p.L0, 12);
            Assert.Equal(75.5 * Geo.Sec, p.rx7, 15);
            Assert.True(p.IsUsingHeiFix);
            Assert.Equal(0, p.HeiMode);
            Assert.Equal(3, p.abcdefWhenHeight[0]);

            // A new window that reads the saved file must show the edited values again.
            using (var again = new FrmCoord())
            {
                again.Show();
                Application.DoEvents();
                Assert.Equal("CGCS2000", Ui.Text(again, "cboEllipsDes"));
                Assert.Equal("114:00:00.0000", Ui.Text(again, "txtLonCenter"));
                Assert.Equal(75.5, double.Parse(Ui.Text(again, "txtXrotate7para")), 9);
            }
        }

        [Fact]
        public void SaveKeepsTheCurvedSurfaceOriginItHasNoControlFor()
        {
            Ui.NewWorkDir();
            ParaCoord p = Ui.Saved();
            // These two fields have no control on the form, so saving must carry over what the
            // file already held.
            p.SouthWhenFixH = 2500000; p.WestWhenFixH = 470000;
            CTools.SaveParaSettingTxt(p, "ParaCoord.txt");
            using (var frm = new FrmCoord())
            {
                frm.Show();
                Ui.Click(frm, "btnSet_Click");
            }
            Assert.Equal(2500000, Ui.Saved().SouthWhenFixH);
            Assert.Equal(470000, Ui.Saved().WestWhenFixH);
        }

        [Fact]
        public void MainWindowReloadsEllipsoidsAfterOk()
        {
            Ui.NewWorkDir();
            using (var frm = new FrmMain())
            {
                frm.Show();
                Application.DoEvents();
                // Clicking the main window's button opens FrmCoord modally, so the answer runs
                // from the timer: it picks ellipsoid index 2 and presses btnSaveToTxt, which
                // closes the window and lets the click return.
                string seen = Ui.WhileModal(() => Ui.Click(frm, "btnSet_Click"), settings =>
                {
                    Ui.Get<ComboBox>(settings, "cboEllipsSrt").SelectedIndex = 2;
                    Ui.Get<Button>(settings, "btnSaveToTxt").PerformClick();
                });
                Assert.Equal("FrmCoord", seen);
                // After the window closes, the main window's ellipsoid list and semi-major axis
                // text reflect the saved choice.
                Assert.Equal("西安80", Ui.Text(frm, "cboSrtEllips"));
                Assert.Equal("6378140", Ui.Text(frm, "txtSrtA"));
            }
        }
    }
}
