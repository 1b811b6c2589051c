/*
 * Checks the main window at start-up. Both ellipsoid lists hold the same four entries, WGS84 and
 * 北京54 are preselected as source and target, and the flattening and semi-major axis boxes show
 * their values. The second test opens About from the Help menu as a modal window, reads its text
 * and closes it with its single button.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelroLin;
using Xunit;

namespace TelvaRio.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartFillsEllipsoidListsAndSelectsSavedOnes()
        {
            Ui.NewWorkDir();
            using (var frm = new FrmMain())
            {
                frm.Show();
                // Pending window messages are processed before the combo boxes are read.
                Application.DoEvents();
                var src = Ui.Get<ComboBox>(frm, "cboSrtEllips");
                var des = Ui.Get<ComboBox>(frm, "cboDesEllips");
                Assert.Equal(new[] { "WGS84", "北京54", "西安80", "CGCS2000" }, src.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(4, des.Items.Count);
                Assert.Equal("WGS84", src.Text);
                Assert.Equal("北京54", des.Text);
                Assert.Equal("298.257223563", Ui.Text(frm, "txtSrt1f"));
                Assert.Equal("6378245", Ui.Text(frm, "txtDesA"));
            }
        }

        [Fact]
        public void AboutOpensFromHelpAndCloses()
        {
            Ui.NewWorkDir();
            using (var frm = new FrmMain())
            {
                frm.Show();
                string text = null;
                string seen = Ui.WhileModal(() => Ui.Click(frm, "aboutToolStripMenuItem_Click"), about =>
                {
                    // All child controls' texts are joined, so the title is found whichever
                    // control holds it.
                    text = string.Join("|", about.Controls.Cast<Control>().Select(c => c.Text));
                    // Single() fails the test if the About window has other than one button.
                    about.Controls.OfType<Button>().Single().PerformClick();
                });
                Assert.Equal("Form_about", seen);
                Assert.Contains("Selvivan T-Converter V1.3", text);
                // Clicking that button must close the About window.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is Form_about);
            }
        }
    }
}
