/*
 * Loads saved coordinate-conversion settings from ParaCoord.txt into the dialog's controls, lets
 * the user edit them, and writes them back to the same file when the save button is clicked.
 * FrmCoord_Load fills every control from the settings file first. It then fills both ellipsoid
 * combo boxes from Ellipse.txt and selects the entries whose names match the saved ones. The
 * ellipsoid handlers re-read Ellipse.txt by index to refresh a and 1/f. Angles are stored in the
 * file as radians and shown as degree-minute-second text through Dms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelroLin;

namespace TelvaRio
{
    public partial class FrmCoord : Form
    {
        /// <summary>
        /// Set to true only by FrmCoord_FormClosed and never reset here, so the owner can check it
        /// to learn that this dialog has closed.
        /// </summary>
        public bool m_SubFormClosed;

        /// <summary>
        /// Shows all six tabs and centres the dialog on the screen.
        /// </summary>
        public FrmCoord()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        public FrmCoord(bool isSetProjAndEllip)
        {
            InitializeComponent();
            // Tabs are removed from the highest index down so earlier removals don't shift the
            // later ones: removing 4, 3 and 2 drops the height-fitting, plane-transform and
            // seven-parameter tabs and leaves ellipsoid, projection and options. The removed tabs'
            // controls still exist and still receive the loaded values, so saving writes those
            // values back unchanged.
            this.tabcCoord.TabPages.RemoveAt(4);
            this.tabcCoord.TabPages.RemoveAt(3);
            this.tabcCoord.TabPages.RemoveAt(2);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FrmCoord_Load(object sender, EventArgs e)
        {
            // Values are read from the same file that saveUIparaToTxt writes, so a save followed
            // by reopening the dialog round-trips the settings.
            ParaCoord parainfo = new ParaCoord();
            CTools.ReadParaSetting("ParaCoord.txt", ref parainfo);
            // The combo boxes have no items yet, so only their text is set here; if the saved name
            // is later found in Ellipse.txt, these a and 1/f values are replaced by the file's.
            this.cboEllipsSrt.Text = parainfo.EllipSrtName;
            this.txtSrtA.Text = parainfo.ElliSrtA.ToString();
            this.txtSrt1f.Text = parainfo.ElliSrtF.ToString();
            this.cboEllipsDes.Text = parainfo.EllipDesName;
            this.txtDesA.Text = parainfo.ElliDesA.ToString();
            this.txtDes1f.Text = parainfo.ElliDesF.ToString();
            // The projection list has four items, so a saved method must lie in 0..3 to be
            // selectable.
            this.lstProjection.SelectedIndex = parainfo.ProjectionMethod;
            // One Dms instance is reused; each Radian assignment is followed at once by the
            // ToString call that reads it.
            Dms dms = new Dms();
            dms.Radian = parainfo.L0;
            this.txtLonCenter.Text = (dms.ToString(Dms.StringType.DD_MM_SS));
            this.txtScaleProjection.Text=parainfo.Kprojection.ToString("F14");
            this.txtNorthFalse.Text=parainfo.NConst.ToString("F4");
            this.txtEastFalse.Text=parainfo.EConst.ToString("F4");
            dms.Radian = parainfo.B0;
            this.txtBaseLat.Text=(dms.ToString(Dms.StringType.DD_MM_SS));
            this.txtHprojection.Text=parainfo.H0.ToString("F4");
            dms.Radian=parainfo.B1;
            this.txtLatAvg.Text=(dms.ToString(Dms.StringType.DD_MM_SS));
            dms.Radian=parainfo.B2;
            this.txtLat2Lambert.Text=(dms.ToString(Dms.StringType.DD_MM_SS));
            this.chk7para.Checked=parainfo.IsUsing7para;
            this.txtXpan7para.Text=parainfo.dx7.ToString("F12");
            this.txtYpan7para.Text=parainfo.dy7.ToString("F12");
            this.txtZpan7para.Text=parainfo.dz7.ToString("F12");
            // Save treats this box as total seconds of arc and converts it with π/180/3600, so
            // the displayed value must come back in the same unit, degrees and minutes included.
            this.txtXrotate7para.Text=((parainfo.rx7 * 180.0 / Math.PI * 3600.0).ToString("F14"));
            this.txtYrotate7para.Text=((parainfo.ry7 * 180.0 / Math.PI * 3600.0).ToString("F14"));
            this.txtZrotate7para.Text=((parainfo.rz7 * 180.0 / Math.PI * 3600.0).ToString("F14"));
            this.txtScale7para.Text=parainfo.sc7.ToString("F14");
            this.chk4para.Checked=parainfo.IsUsing4para;
            this.txtXpan4para.Text=parainfo.dx4.ToString("F14");
            this.txtYpan4para.Text=parainfo.dy4.ToString("F14");
            dms.Radian=parainfo.r4;
            this.txtRotate4para.Text=(dms.ToString(Dms.StringType.DD_MM_SS));
            this.txtScale4para.Text=parainfo.sc4.ToString("F14");
            // The height model is stored as a flag but shown as combo index 0 (none) or 1
            // (parameter fitting).
            if (!parainfo.IsUsingHeiFix)
            {
                this.cboFixHType.SelectedIndex=(0);
            }
            else
            {
                this.cboFixHType.SelectedIndex=(1);
            }
            // Must come after cboFixHType is set, because this assignment can fire the visibility
            // handler, which reads cboFixHType first.
            this.cboFixHconstPlaneCurve.SelectedIndex=(parainfo.HeiMode);
            // The coefficient list must hold at least six entries, read in order A to F.
            this.txtFixHa.Text=parainfo.abcdefWhenHeight[0].ToString("F14");
            this.txtFixHb.Text=parainfo.abcdefWhenHeight[1].ToString("F14");
            this.txtFixHc.Text=parainfo.abcdefWhenHeight[2].ToString("F14");
            this.txtFixHd.Text=parainfo.abcdefWhenHeight[3].ToString("F14");
            this.txtFixHe.Text=parainfo.abcdefWhenHeight[4].ToString("F14");
            this.txtFixHf.Text=parainfo.abcdefWhenHeight[5].ToString("F14");
            if (parainfo.IsBigAngle7)
                this.radBigAngle7para.Checked=true;
            else
                this.radSmallAngle7para.Checked=true;

            // Ellipsoid names are added in file order, so combo index i matches entry i of
            // Ellipse.txt; the selection handlers depend on this.
            List<EllipAandF> ellipses = new List<EllipAandF>();
            CTools.ReadEllips("Ellipse.txt", ellipses);
            for (int i = 0; i < ellipses.Count; i++)
            {
                cboEllipsSrt.Items.Add(ellipses[i].NameEllip);
                cboEllipsDes.Items.Add(ellipses[i].NameEllip);
            }

            bool[] isFound = new bool[2];
            // Setting SelectedIndex also fires the selection handler, which fills a and 1/f
            // itself; the direct assignments below give the same values. The loop stops once both
            // names are found; a name not found leaves the text and values loaded from
            // ParaCoord.txt.
            for (int i = 0; i < ellipses.Count; i++)//找到匹配的对应椭球
            {
                if (parainfo.EllipSrtName == ellipses[i].NameEllip)
                {
                    cboEllipsSrt.SelectedIndex = i;
                    this.txtSrtA.Text =ellipses[i].A.ToString();
                    this.txtSrt1f.Text=ellipses[i].F.ToString();
                    isFound[0] = true;
                }

                if (parainfo.EllipDesName == ellipses[i].NameEllip)
                {
                    this.cboEllipsDes.SelectedIndex = i;
                    this.txtDesA.Text=ellipses[i].A.ToString();
                    this.txtDes1f.Text=ellipses[i].F.ToString();
                    isFound[1] = true;
                }
                if (isFound[0] && isFound[1])
                    break;
            }
        }

        /// <summary>
        /// 保存参数值到txt，以备下次使用
        /// </summary>
        public void saveUIparaToTxt()
        {
            // The object starts from the file, so values with no control (the curved-surface fit
            // origin) are kept; every control then overwrites its own value, so values shown only
            // on removed or hidden tabs are still written.
            ParaCoord paraFile = new ParaCoord();
            CTools.ReadParaSetting("ParaCoord.txt", ref paraFile);
            paraFile.EllipSrtName = this.cboEllipsSrt.Text;
            paraFile.ElliSrtA = CTools.parseDouble(this.txtSrtA.Text);
            paraFile.ElliSrtF = CTools.parseDouble(this.txtSrt1f.Text);
            paraFile.EllipDesName = this.cboEllipsDes.Text;
            paraFile.ElliDesA = CTools.parseDouble(this.txtDesA.Text);
            paraFile.ElliDesF = CTools.parseDouble(this.txtDes1f.Text);
            paraFile.ProjectionMethod = this.lstProjection.SelectedIndex;
            Dms dms = new Dms();
            // FromString parses degree-minute-second text, and Radian is read right after it,
            // before the next parse overwrites the shared instance.
            dms.FromString(this.txtLonCenter.Text,Dms.StringType.DD_MM_SS);
            paraFile.L0 = dms.Radian;
            paraFile.Kprojection = CTools.parseDouble(this.txtScaleProjection.Text);
            paraFile.NConst = CTools.parseDouble(this.txtNorthFalse.Text);
            paraFile.EConst = CTools.parseDouble(this.txtEastFalse.Text);
            dms.FromString(this.txtBaseLat.Text, Dms.StringType.DD_MM_SS);
            paraFile.B0 = dms.Radian;
            paraFile.H0 = CTools.parseDouble(this.txtHprojection.Text);
            dms.FromString(this.txtLatAvg.Text, Dms.StringType.DD_MM_SS);
            paraFile.B1 = dms.Radian;
            dms.FromString(this.txtLat2Lambert.Text, Dms.StringType.DD_MM_SS);
            paraFile.B2 = dms.Radian;
            paraFile.IsUsing7para=(this.chk7para.Checked);
            paraFile.dx7 = CTools.parseDouble(this.txtXpan7para.Text);
            paraFile.dy7 = CTools.parseDouble(this.txtYpan7para.Text);
            paraFile.dz7 = CTools.parseDouble(this.txtZpan7para.Text);
            // Rotation text is in seconds of arc: for example 1.5 becomes 1.5·π/180/3600 ≈ 7.27e-6
            // radians.
            paraFile.rx7 = CTools.parseDouble(this.txtXrotate7para.Text) * Math.PI / 180.0 / 3600.0;
            paraFile.ry7 = CTools.parseDouble(this.txtYrotate7para.Text) * Math.PI / 180.0 / 3600.0;
            paraFile.rz7 = CTools.parseDouble(this.txtZrotate7para.Text) * Math.PI / 180.0 / 3600.0;
            paraFile.sc7 = CTools.parseDouble(this.txtScale7para.Text);
            paraFile.IsUsing4para=(this.chk4para.Checked);
            paraFile.dx4 = CTools.parseDouble(this.txtXpan4para.Text);
            paraFile.dy4 = CTools.parseDouble(this.txtYpan4para.Text);
            dms.FromString(this.txtRotate4para.Text, Dms.StringType.DD_MM_SS);
            paraFile.r4 = dms.Radian;
            paraFile.sc4 = CTools.parseDouble(this.txtScale4para.Text);
            // Only index 0 turns height fitting off; any other index, including no selection,
            // turns it on.
            if (this.cboFixHType.SelectedIndex == 0)
                paraFile.IsUsingHeiFix = false;
            else
                paraFile.IsUsingHeiFix = true;
            paraFile.HeiMode = this.cboFixHconstPlaneCurve.SelectedIndex;
            // Cleared so the list ends up holding exactly the six coefficients A to F in order,
            // whatever the new object starts with.
            paraFile.abcdefWhenHeight.Clear();
            paraFile.abcdefWhenHeight.Add(CTools.parseDouble(this.txtFixHa.Text));
            paraFile.abcdefWhenHeight.Add(CTools.parseDouble(this.txtFixHb.Text));
            paraFile.abcdefWhenHeight.Add(CTools.parseDouble(this.txtFixHc.Text));
            paraFile.abcdefWhenHeight.Add(CTools.parseDouble(this.txtFixHd.Text));
            paraFile.abcdefWhenHeight.Add(CTools.parseDouble(this.txtFixHe.Text));
            paraFile.abcdefWhenHeight.Add(CTools.parseDouble(this.txtFixHf.Text));
            paraFile.IsBigAngle7=(this.radBigAngle7para.Checked);

            // This overwrites the file that FrmCoord_Load reads on the next opening.
            CTools.SaveParaSettingTxt(paraFile, "ParaCoord.txt");
        }


        private void btnSet_Click(object sender, EventArgs e)
        {
            // Saving runs before Close; if it throws, the dialog stays open.
            saveUIparaToTxt();
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cboFixHconstPlaneCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no height model, all six coefficient rows are hidden whatever mode is selected.
            // Hidden boxes keep their text and are still saved.
            if (this.cboFixHType.SelectedIndex == 0)
            {
                lbltxtFixHa.Visible = false;
                txtFixHa.Visible = false;
                lbltxtFixHb.Visible = false;
                txtFixHb.Visible = false;
                lbltxtFixHc.Visible = false;
                txtFixHc.Visible = false;
                lbltxtFixHd.Visible = false;
                txtFixHd.Visible = false;
                lbltxtFixHe.Visible = false;
                txtFixHe.Visible = false;
                lbltxtFixHf.Visible = false;
                txtFixHf.Visible = false;
                return;
            }
            // Mode 0 shows only A, mode 1 shows A to C, and mode 2 shows A to F. If no mode is
            // selected, visibility is left unchanged.
            if (this.cboFixHconstPlaneCurve.SelectedIndex == 0)
            {
                lbltxtFixHa.Visible = true;
                txtFixHa.Visible = true;
                lbltxtFixHb.Visible = false;
                txtFixHb.Visible = false;
                lbltxtFixHc.Visible = false;
                txtFixHc.Visible = false;
                lbltxtFixHd.Visible = false;
                txtFixHd.Visible = false;
                lbltxtFixHe.Visible = false;
                txtFixHe.Visible = false;
                lbltxtFixHf.Visible = false;
                txtFixHf.Visible = false;
            }
            if (this.cboFixHconstPlaneCurve.SelectedIndex == 1)
            {
                lbltxtFixHa.Visible = true;
                txtFixHa.Visible = true;
                lbltxtFixHb.Visible = true;
                txtFixHb.Visible = true;
                lbltxtFixHc.Visible = true;
                txtFixHc.Visible = true;
                lbltxtFixHd.Visible = false;
                txtFixHd.Visible = false;
                lbltxtFixHe.Visible = false;
                txtFixHe.Visible = false;
                lbltxtFixHf.Visible = false;
                txtFixHf.Visible = false;
            }
            if (this.cboFixHconstPlaneCurve.SelectedIndex == 2)
            {
                lbltxtFixHa.Visible = true;
                txtFixHa.Visible = true;
                lbltxtFixHb.Visible = true;
                txtFixHb.Visible = true;
                lbltxtFixHc.Visible = true;
                txtFixHc.Visible = true;
                lbltxtFixHd.Visible = true;
                txtFixHd.Visible = true;
                lbltxtFixHe.Visible = true;
                txtFixHe.Visible = true;
                lbltxtFixHf.Visible = true;
                txtFixHf.Visible = true;
            }
        }

        private void cboEllipsSrt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ellipse.txt is read again on every change, and the selected index is used directly
            // as a position in that list. This relies on the combo items having been added in the
            // file's order, as FrmCoord_Load does.
            List<EllipAandF> ellipses = new List<EllipAandF>();
            CTools.ReadEllips("Ellipse.txt", ellipses);
            int index = cboEllipsSrt.SelectedIndex;
            this.txtSrtA.Text=ellipses[index].A.ToString();
            this.txtSrt1f.Text=ellipses[index].F.ToString();
        }

        private void cboEllipsDes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the source-ellipsoid handler for the target fields, and it has the same
            // order dependency on Ellipse.txt.
            List<EllipAandF> ellipses = new List<EllipAandF>();
            CTools.ReadEllips("Ellipse.txt", ellipses);
            int index = cboEllipsDes.SelectedIndex;
            this.txtDesA.Text = ellipses[index].A.ToString();
            this.txtDes1f.Text = ellipses[index].F.ToString();
        }

        private void FrmCoord_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs whether the dialog closed through save, the close button or the window frame.
            this.m_SubFormClosed = true;
        }
    }
}
