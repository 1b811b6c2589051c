namespace TelvaRio
{
    partial class FrmCoord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCoord));
            this.tabcCoord = new System.Windows.Forms.TabControl();
            this.tabPEllip = new System.Windows.Forms.TabPage();
            this.txtDes1f = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDesA = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSrt1f = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSrtA = new System.Windows.Forms.TextBox();
            this.lblNorBorX = new System.Windows.Forms.Label();
            this.cboEllipsDes = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboEllipsSrt = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPprojection = new System.Windows.Forms.TabPage();
            this.lblProjectionTip = new System.Windows.Forms.Label();
            this.grpProjection = new System.Windows.Forms.GroupBox();
            this.txtLat2Lambert = new System.Windows.Forms.TextBox();
            this.lblLat2Lambert = new System.Windows.Forms.Label();
            this.txtBaseLat = new System.Windows.Forms.TextBox();
            this.lblBaseLat = new System.Windows.Forms.Label();
            this.txtEastFalse = new System.Windows.Forms.TextBox();
            this.lblEastFalse = new System.Windows.Forms.Label();
            this.txtNorthFalse = new System.Windows.Forms.TextBox();
            this.lblNorthFalse = new System.Windows.Forms.Label();
            this.txtHprojection = new System.Windows.Forms.TextBox();
            this.lblHprojection = new System.Windows.Forms.Label();
            this.txtLatAvg = new System.Windows.Forms.TextBox();
            this.lblLatAvg = new System.Windows.Forms.Label();
            this.txtScaleProjection = new System.Windows.Forms.TextBox();
            this.lblScaleProjection = new System.Windows.Forms.Label();
            this.txtLonCenter = new System.Windows.Forms.TextBox();
            this.lblLonCenter = new System.Windows.Forms.Label();
            this.lstProjection = new System.Windows.Forms.ListBox();
            this.lblProjectionName = new System.Windows.Forms.Label();
            this.tabP7para = new System.Windows.Forms.TabPage();
            this.txtScale7para = new System.Windows.Forms.TextBox();
            this.lblScale7para = new System.Windows.Forms.Label();
            this.txtZrotate7para = new System.Windows.Forms.TextBox();
            this.lblZrotate7para = new System.Windows.Forms.Label();
            this.txtYrotate7para = new System.Windows.Forms.TextBox();
            this.lblYrotate7para = new System.Windows.Forms.Label();
            this.txtXrotate7para = new System.Windows.Forms.TextBox();
            this.lblXrotate7para = new System.Windows.Forms.Label();
            this.txtZpan7para = new System.Windows.Forms.TextBox();
            this.lblZpan7para = new System.Windows.Forms.Label();
            this.txtYpan7para = new System.Windows.Forms.TextBox();
            this.lblYpan7para = new System.Windows.Forms.Label();
            this.txtXpan7para = new System.Windows.Forms.TextBox();
            this.lblXpan7para = new System.Windows.Forms.Label();
            this.chk7para = new System.Windows.Forms.CheckBox();
            this.tabP4para = new System.Windows.Forms.TabPage();
            this.chk4para = new System.Windows.Forms.CheckBox();
            this.txtScale4para = new System.Windows.Forms.TextBox();
            this.lblScale4para = new System.Windows.Forms.Label();
            this.txtRotate4para = new System.Windows.Forms.TextBox();
            this.lblRotate4para = new System.Windows.Forms.Label();
            this.txtYpan4para = new System.Windows.Forms.TextBox();
            this.lblYpan4para = new System.Windows.Forms.Label();
            this.txtXpan4para = new System.Windows.Forms.TextBox();
            this.lblXpan4para = new System.Windows.Forms.Label();
            this.tabPfixH = new System.Windows.Forms.TabPage();
            this.txtFixHf = new System.Windows.Forms.TextBox();
            this.lbltxtFixHf = new System.Windows.Forms.Label();
            this.txtFixHe = new System.Windows.Forms.TextBox();
            this.lbltxtFixHe = new System.Windows.Forms.Label();
            this.txtFixHd = new System.Windows.Forms.TextBox();
            this.lbltxtFixHd = new System.Windows.Forms.Label();
            this.txtFixHc = new System.Windows.Forms.TextBox();
            this.lbltxtFixHc = new System.Windows.Forms.Label();
            this.txtFixHb = new System.Windows.Forms.TextBox();
            this.lbltxtFixHb = new System.Windows.Forms.Label();
            this.txtFixHa = new System.Windows.Forms.TextBox();
            this.lbltxtFixHa = new System.Windows.Forms.Label();
            this.cboFixHconstPlaneCurve = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboFixHType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPsetDetails = new System.Windows.Forms.TabPage();
            this.radSmallAngle7para = new System.Windows.Forms.RadioButton();
            this.radBigAngle7para = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSaveToTxt = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabcCoord.SuspendLayout();
            this.tabPEllip.SuspendLayout();
            this.tabPprojection.SuspendLayout();
            this.grpProjection.SuspendLayout();
            this.tabP7para.SuspendLayout();
            this.tabP4para.SuspendLayout();
            this.tabPfixH.SuspendLayout();
            this.tabPsetDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabcCoord
            // 
            this.tabcCoord.Controls.Add(this.tabPEllip);
            this.tabcCoord.Controls.Add(this.tabPprojection);
            this.tabcCoord.Controls.Add(this.tabP7para);
            this.tabcCoord.Controls.Add(this.tabP4para);
            this.tabcCoord.Controls.Add(this.tabPfixH);
            this.tabcCoord.Controls.Add(this.tabPsetDetails);
            this.tabcCoord.Location = new System.Drawing.Point(12, 12);
            this.tabcCoord.Name = "tabcCoord";
            this.tabcCoord.SelectedIndex = 0;
            this.tabcCoord.Size = new System.Drawing.Size(418, 348);
            this.tabcCoord.TabIndex = 28;
            // 
            // tabPEllip
            // 
            this.tabPEllip.Controls.Add(this.txtDes1f);
            this.tabPEllip.Controls.Add(this.label3);
            this.tabPEllip.Controls.Add(this.txtDesA);
            this.tabPEllip.Controls.Add(this.label4);
            this.tabPEllip.Controls.Add(this.txtSrt1f);
            this.tabPEllip.Controls.Add(this.label2);
            this.tabPEllip.Controls.Add(this.txtSrtA);
            this.tabPEllip.Controls.Add(this.lblNorBorX);
            this.tabPEllip.Controls.Add(this.cboEllipsDes);
            this.tabPEllip.Controls.Add(this.label5);
            this.tabPEllip.Controls.Add(this.cboEllipsSrt);
            this.tabPEllip.Controls.Add(this.label1);
            this.tabPEllip.Location = new System.Drawing.Point(4, 22);
            this.tabPEllip.Name = "tabPEllip";
            this.tabPEllip.Padding = new System.Windows.Forms.Padding(3);
            this.tabPEllip.Size = new System.Drawing.Size(410, 322);
            this.tabPEllip.TabIndex = 0;
            this.tabPEllip.Text = "椭球";
            this.tabPEllip.UseVisualStyleBackColor = true;
            // 
            // txtDes1f
            // 
            this.txtDes1f.Enabled = false;
            this.txtDes1f.Location = new System.Drawing.Point(72, 220);
            this.txtDes1f.Name = "txtDes1f";
            this.txtDes1f.Size = new System.Drawing.Size(117, 21);
            this.txtDes1f.TabIndex = 39;
            this.txtDes1f.Text = "298.3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 223);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "1/f=";
            // 
            // txtDesA
            // 
            this.txtDesA.Enabled = false;
            this.txtDesA.Location = new System.Drawing.Point(72, 193);
            this.txtDesA.Name = "txtDesA";
            this.txtDesA.Size = new System.Drawing.Size(117, 21);
            this.txtDesA.TabIndex = 37;
            this.txtDesA.Text = "6378245";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 196);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 36;
            this.label4.Text = "a(米)=";
            // 
            // txtSrt1f
            // 
            this.txtSrt1f.Enabled = false;
            this.txtSrt1f.Location = new System.Drawing.Point(72, 114);
            this.txtSrt1f.Name = "txtSrt1f";
            this.txtSrt1f.Size = new System.Drawing.Size(117, 21);
            this.txtSrt1f.TabIndex = 35;
            this.txtSrt1f.Text = "298.2572236";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 34;
            this.label2.Text = "1/f=";
            // 
            // txtSrtA
            // 
            this.txtSrtA.Enabled = false;
            this.txtSrtA.Location = new System.Drawing.Point(72, 87);
            this.txtSrtA.Name = "txtSrtA";
            this.txtSrtA.Size = new System.Drawing.Size(117, 21);
            this.txtSrtA.TabIndex = 33;
            this.txtSrtA.Text = "6378137";
            // 
            // lblNorBorX
            // 
            this.lblNorBorX.AutoSize = true;
            this.lblNorBorX.Location = new System.Drawing.Point(25, 90);
            this.lblNorBorX.Name = "lblNorBorX";
            this.lblNorBorX.Size = new System.Drawing.Size(41, 12);
            this.lblNorBorX.TabIndex = 32;
            this.lblNorBorX.Text = "a(米)=";
            // 
            // cboEllipsDes
            // 
            this.cboEllipsDes.FormattingEnabled = true;
            this.cboEllipsDes.Location = new System.Drawing.Point(72, 167);
            this.cboEllipsDes.Name = "cboEllipsDes";
            this.cboEllipsDes.Size = new System.Drawing.Size(117, 20);
            this.cboEllipsDes.TabIndex = 31;
            this.cboEllipsDes.Text = "北京54";
            this.cboEllipsDes.SelectedIndexChanged += new System.EventHandler(this.cboEllipsDes_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 30;
            this.label5.Text = "目标椭球";
            // 
            // cboEllipsSrt
            // 
            this.cboEllipsSrt.FormattingEnabled = true;
            this.cboEllipsSrt.Location = new System.Drawing.Point(72, 61);
            this.cboEllipsSrt.Name = "cboEllipsSrt";
            this.cboEllipsSrt.Size = new System.Drawing.Size(117, 20);
            this.cboEllipsSrt.TabIndex = 29;
            this.cboEllipsSrt.Text = "WGS84";
            this.cboEllipsSrt.SelectedIndexChanged += new System.EventHandler(this.cboEllipsSrt_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "源椭球";
            // 
            // tabPprojection
            // 
            this.tabPprojection.Controls.Add(this.lblProjectionTip);
            this.tabPprojection.Controls.Add(this.grpProjection);
            this.tabPprojection.Controls.Add(this.lstProjection);
            this.tabPprojection.Controls.Add(this.lblProjectionName);
            this.tabPprojection.Location = new System.Drawing.Point(4, 22);
            this.tabPprojection.Name = "tabPprojection";
            this.tabPprojection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPprojection.Size = new System.Drawing.Size(410, 322);
            this.tabPprojection.TabIndex = 1;
            this.tabPprojection.Text = "投影";
            this.tabPprojection.UseVisualStyleBackColor = true;
            // 
            // lblProjectionTip
            // 
            this.lblProjectionTip.AutoSize = true;
            this.lblProjectionTip.Location = new System.Drawing.Point(22, 302);
            this.lblProjectionTip.Name = "lblProjectionTip";
            this.lblProjectionTip.Size = new System.Drawing.Size(35, 12);
            this.lblProjectionTip.TabIndex = 7;
            this.lblProjectionTip.Text = "说明:";
            // 
            // grpProjection
            // 
            this.grpProjection.Controls.Add(this.txtLat2Lambert);
            this.grpProjection.Controls.Add(this.lblLat2Lambert);
            this.grpProjection.Controls.Add(this.txtBaseLat);
            this.grpProjection.Controls.Add(this.lblBaseLat);
            this.grpProjection.Controls.Add(this.txtEastFalse);
            this.grpProjection.Controls.Add(this.lblEastFalse);
            this.grpProjection.Controls.Add(this.txtNorthFalse);
            this.grpProjection.Controls.Add(this.lblNorthFalse);
            this.grpProjection.Controls.Add(this.txtHprojection);
            this.grpProjection.Controls.Add(this.lblHprojection);
            this.grpProjection.Controls.Add(this.txtLatAvg);
            this.grpProjection.Controls.Add(this.lblLatAvg);
            this.grpProjection.Controls.Add(this.txtScaleProjection);
            this.grpProjection.Controls.Add(this.lblScaleProjection);
            this.grpProjection.Controls.Add(this.txtLonCenter);
            this.grpProjection.Controls.Add(this.lblLonCenter);
            this.grpProjection.Location = new System.Drawing.Point(133, 22);
            this.grpProjection.Name = "grpProjection";
            this.grpProjection.Size = new System.Drawing.Size(206, 255);
            this.grpProjection.TabIndex = 6;
            this.grpProjection.TabStop = false;
            this.grpProjection.Text = "投影参数";
            // 
            // txtLat2Lambert
            // 
            this.txtLat2Lambert.Location = new System.Drawing.Point(92, 225);
            this.txtLat2Lambert.Name = "txtLat2Lambert";
            this.txtLat2Lambert.Size = new System.Drawing.Size(100, 21);
            this.txtLat2Lambert.TabIndex = 15;
            this.txtLat2Lambert.Text = "00:00:00.0000";
            // 
            // lblLat2Lambert
            // 
            this.lblLat2Lambert.AutoSize = true;
            this.lblLat2Lambert.Location = new System.Drawing.Point(39, 227);
            this.lblLat2Lambert.Name = "lblLat2Lambert";
            this.lblLat2Lambert.Size = new System.Drawing.Size(41, 12);
            this.lblLat2Lambert.TabIndex = 14;
            this.lblLat2Lambert.Text = "纬线2:";
            // 
            // txtBaseLat
            // 
            this.txtBaseLat.Location = new System.Drawing.Point(93, 141);
            this.txtBaseLat.Name = "txtBaseLat";
            this.txtBaseLat.Size = new System.Drawing.Size(100, 21);
            this.txtBaseLat.TabIndex = 13;
            this.txtBaseLat.Text = "00:00:00.0000";
            // 
            // lblBaseLat
            // 
            this.lblBaseLat.AutoSize = true;
            this.lblBaseLat.Location = new System.Drawing.Point(24, 143);
            this.lblBaseLat.Name = "lblBaseLat";
            this.lblBaseLat.Size = new System.Drawing.Size(53, 12);
            this.lblBaseLat.TabIndex = 12;
            this.lblBaseLat.Text = "基准纬度";
            // 
            // txtEastFalse
            // 
            this.txtEastFalse.Location = new System.Drawing.Point(93, 111);
            this.txtEastFalse.Name = "txtEastFalse";
            this.txtEastFalse.Size = new System.Drawing.Size(100, 21);
            this.txtEastFalse.TabIndex = 11;
            this.txtEastFalse.Text = "500000";
            // 
            // lblEastFalse
            // 
            this.lblEastFalse.AutoSize = true;
            this.lblEastFalse.Location = new System.Drawing.Point(35, 117);
            this.lblEastFalse.Name = "lblEastFalse";
            this.lblEastFalse.Size = new System.Drawing.Size(41, 12);
            this.lblEastFalse.TabIndex = 10;
            this.lblEastFalse.Text = "东常数";
            // 
            // txtNorthFalse
            // 
            this.txtNorthFalse.Location = new System.Drawing.Point(93, 82);
            this.txtNorthFalse.Name = "txtNorthFalse";
            this.txtNorthFalse.Size = new System.Drawing.Size(100, 21);
            this.txtNorthFalse.TabIndex = 9;
            this.txtNorthFalse.Text = "0";
            // 
            // lblNorthFalse
            // 
            this.lblNorthFalse.AutoSize = true;
            this.lblNorthFalse.Location = new System.Drawing.Point(36, 87);
            this.lblNorthFalse.Name = "lblNorthFalse";
            this.lblNorthFalse.Size = new System.Drawing.Size(41, 12);
            this.lblNorthFalse.TabIndex = 8;
            this.lblNorthFalse.Text = "北常数";
            // 
            // txtHprojection
            // 
            this.txtHprojection.Location = new System.Drawing.Point(93, 168);
            this.txtHprojection.Name = "txtHprojection";
            this.txtHprojection.Size = new System.Drawing.Size(100, 21);
            this.txtHprojection.TabIndex = 7;
            this.txtHprojection.Text = "0";
            // 
            // lblHprojection
            // 
            this.lblHprojection.AutoSize = true;
            this.lblHprojection.Location = new System.Drawing.Point(37, 175);
            this.lblHprojection.Name = "lblHprojection";
            this.lblHprojection.Size = new System.Drawing.Size(41, 12);
            this.lblHprojection.TabIndex = 6;
            this.lblHprojection.Text = "投影高";
            // 
            // txtLatAvg
            // 
            this.txtLatAvg.Location = new System.Drawing.Point(93, 198);
            this.txtLatAvg.Name = "txtLatAvg";
            this.txtLatAvg.Size = new System.Drawing.Size(100, 21);
            this.txtLatAvg.TabIndex = 5;
            this.txtLatAvg.Text = "00:00:00.0000";
            // 
            // lblLatAvg
            // 
            this.lblLatAvg.AutoSize = true;
            this.lblLatAvg.Location = new System.Drawing.Point(4, 203);
            this.lblLatAvg.Name = "lblLatAvg";
            this.lblLatAvg.Size = new System.Drawing.Size(77, 12);
            this.lblLatAvg.TabIndex = 4;
            this.lblLatAvg.Text = "投影平均纬度";
            // 
            // txtScaleProjection
            // 
            this.txtScaleProjection.Location = new System.Drawing.Point(93, 56);
            this.txtScaleProjection.Name = "txtScaleProjection";
            this.txtScaleProjection.Size = new System.Drawing.Size(100, 21);
            this.txtScaleProjection.TabIndex = 3;
            this.txtScaleProjection.Text = "1.000000000";
            // 
            // lblScaleProjection
            // 
            this.lblScaleProjection.AutoSize = true;
            this.lblScaleProjection.Location = new System.Drawing.Point(50, 62);
            this.lblScaleProjection.Name = "lblScaleProjection";
            this.lblScaleProjection.Size = new System.Drawing.Size(29, 12);
            this.lblScaleProjection.TabIndex = 2;
            this.lblScaleProjection.Text = "尺度";
            // 
            // txtLonCenter
            // 
            this.txtLonCenter.Location = new System.Drawing.Point(93, 29);
            this.txtLonCenter.Name = "txtLonCenter";
            this.txtLonCenter.Size = new System.Drawing.Size(100, 21);
            this.txtLonCenter.TabIndex = 1;
            this.txtLonCenter.Text = "000:00:00.0000";
            // 
            // lblLonCenter
            // 
            this.lblLonCenter.AutoSize = true;
            this.lblLonCenter.Location = new System.Drawing.Point(18, 33);
            this.lblLonCenter.Name = "lblLonCenter";
            this.lblLonCenter.Size = new System.Drawing.Size(65, 12);
            this.lblLonCenter.TabIndex = 0;
            this.lblLonCenter.Text = "中央子午线";
            // 
            // lstProjection
            // 
            this.lstProjection.FormattingEnabled = true;
            this.lstProjection.ItemHeight = 12;
            this.lstProjection.Items.AddRange(new object[] {
            "高斯自定义投影",
            "兰伯特切圆锥投影",
            "兰伯特割圆锥投影",
            "墨卡托投影"});
            this.lstProjection.Location = new System.Drawing.Point(19, 54);
            this.lstProjection.Name = "lstProjection";
            this.lstProjection.Size = new System.Drawing.Size(108, 112);
            this.lstProjection.TabIndex = 5;
            // 
            // lblProjectionName
            // 
            this.lblProjectionName.AutoSize = true;
            this.lblProjectionName.Location = new System.Drawing.Point(22, 21);
            this.lblProjectionName.Name = "lblProjectionName";
            this.lblProjectionName.Size = new System.Drawing.Size(53, 12);
            this.lblProjectionName.TabIndex = 4;
            this.lblProjectionName.Text = "投影名称";
            // 
            // tabP7para
            // 
            this.tabP7para.Controls.Add(this.txtScale7para);
            this.tabP7para.Controls.Add(this.lblScale7para);
            this.tabP7para.Controls.Add(this.txtZrotate7para);
            this.tabP7para.Controls.Add(this.lblZrotate7para);
            this.tabP7para.Controls.Add(this.txtYrotate7para);
            this.tabP7para.Controls.Add(this.lblYrotate7para);
            this.tabP7para.Controls.Add(this.txtXrotate7para);
            this.tabP7para.Controls.Add(this.lblXrotate7para);
            this.tabP7para.Controls.Add(this.txtZpan7para);
            this.tabP7para.Controls.Add(this.lblZpan7para);
            this.tabP7para.Controls.Add(this.txtYpan7para);
            this.tabP7para.Controls.Add(this.lblYpan7para);
            this.tabP7para.Controls.Add(this.txtXpan7para);
            this.tabP7para.Controls.Add(this.lblXpan7para);
            this.tabP7para.Controls.Add(this.chk7para);
            this.tabP7para.Location = new System.Drawing.Point(4, 22);
            this.tabP7para.Name = "tabP7para";
            this.tabP7para.Size = new System.Drawing.Size(410, 322);
            this.tabP7para.TabIndex = 2;
            this.tabP7para.Text = "椭球转换";
            this.tabP7para.UseVisualStyleBackColor = true;
            // 
            // txtScale7para
            // 
            this.txtScale7para.Location = new System.Drawing.Point(107, 224);
            this.txtScale7para.Name = "txtScale7para";
            this.txtScale7para.Size = new System.Drawing.Size(145, 21);
            this.txtScale7para.TabIndex = 29;
            // 
            // lblScale7para
            // 
            this.lblScale7para.AutoSize = true;
            this.lblScale7para.Location = new System.Drawing.Point(40, 227);
            this.lblScale7para.Name = "lblScale7para";
            this.lblScale7para.Size = new System.Drawing.Size(59, 12);
            this.lblScale7para.TabIndex = 28;
            this.lblScale7para.Text = "尺度(PPM)";
            // 
            // txtZrotate7para
            // 
            this.txtZrotate7para.Location = new System.Drawing.Point(107, 197);
            this.txtZrotate7para.Name = "txtZrotate7para";
            this.txtZrotate7para.Size = new System.Drawing.Size(145, 21);
            this.txtZrotate7para.TabIndex = 27;
            // 
            // lblZrotate7para
            // 
            this.lblZrotate7para.AutoSize = true;
            this.lblZrotate7para.Location = new System.Drawing.Point(30, 202);
            this.lblZrotate7para.Name = "lblZrotate7para";
            this.lblZrotate7para.Size = new System.Drawing.Size(71, 12);
            this.lblZrotate7para.TabIndex = 26;
            this.lblZrotate7para.Text = "Z轴旋转(秒)";
            // 
            // txtYrotate7para
            // 
            this.txtYrotate7para.Location = new System.Drawing.Point(107, 170);
            this.txtYrotate7para.Name = "txtYrotate7para";
            this.txtYrotate7para.Size = new System.Drawing.Size(145, 21);
            this.txtYrotate7para.TabIndex = 25;
            // 
            // lblYrotate7para
            // 
            this.lblYrotate7para.AutoSize = true;
            this.lblYrotate7para.Location = new System.Drawing.Point(28, 175);
            this.lblYrotate7para.Name = "lblYrotate7para";
            this.lblYrotate7para.Size = new System.Drawing.Size(71, 12);
            this.lblYrotate7para.TabIndex = 24;
            this.lblYrotate7para.Text = "Y轴旋转(秒)";
            // 
            // txtXrotate7para
            // 
            this.txtXrotate7para.Location = new System.Drawing.Point(107, 143);
            this.txtXrotate7para.Name = "txtXrotate7para";
            this.txtXrotate7para.Size = new System.Drawing.Size(145, 21);
            this.txtXrotate7para.TabIndex = 23;
            // 
            // lblXrotate7para
            // 
            this.lblXrotate7para.AutoSize = true;
            this.lblXrotate7para.Location = new System.Drawing.Point(28, 149);
            this.lblXrotate7para.Name = "lblXrotate7para";
            this.lblXrotate7para.Size = new System.Drawing.Size(71, 12);
            this.lblXrotate7para.TabIndex = 22;
            this.lblXrotate7para.Text = "X轴旋转(秒)";
            // 
            // txtZpan7para
            // 
            this.txtZpan7para.Location = new System.Drawing.Point(107, 116);
            this.txtZpan7para.Name = "txtZpan7para";
            this.txtZpan7para.Size = new System.Drawing.Size(145, 21);
            this.txtZpan7para.TabIndex = 21;
            // 
            // lblZpan7para
            // 
            this.lblZpan7para.AutoSize = true;
            this.lblZpan7para.Location = new System.Drawing.Point(46, 121);
            this.lblZpan7para.Name = "lblZpan7para";
            this.lblZpan7para.Size = new System.Drawing.Size(53, 12);
            this.lblZpan7para.TabIndex = 20;
            this.lblZpan7para.Text = "Z平移(m)";
            // 
            // txtYpan7para
            // 
            this.txtYpan7para.Location = new System.Drawing.Point(107, 89);
            this.txtYpan7para.Name = "txtYpan7para";
            this.txtYpan7para.Size = new System.Drawing.Size(145, 21);
            this.txtYpan7para.TabIndex = 19;
            // 
            // lblYpan7para
            // 
            this.lblYpan7para.AutoSize = true;
            this.lblYpan7para.Location = new System.Drawing.Point(46, 95);
            this.lblYpan7para.Name = "lblYpan7para";
            this.lblYpan7para.Size = new System.Drawing.Size(53, 12);
            this.lblYpan7para.TabIndex = 18;
            this.lblYpan7para.Text = "Y平移(m)";
            // 
            // txtXpan7para
            // 
            this.txtXpan7para.Location = new System.Drawing.Point(107, 62);
            this.txtXpan7para.Name = "txtXpan7para";
            this.txtXpan7para.Size = new System.Drawing.Size(145, 21);
            this.txtXpan7para.TabIndex = 17;
            // 
            // lblXpan7para
            // 
            this.lblXpan7para.AutoSize = true;
            this.lblXpan7para.Location = new System.Drawing.Point(46, 68);
            this.lblXpan7para.Name = "lblXpan7para";
            this.lblXpan7para.Size = new System.Drawing.Size(53, 12);
            this.lblXpan7para.TabIndex = 16;
            this.lblXpan7para.Text = "X平移(m)";
            // 
            // chk7para
            // 
            this.chk7para.AutoSize = true;
            this.chk7para.Location = new System.Drawing.Point(17, 29);
            this.chk7para.Name = "chk7para";
            this.chk7para.Size = new System.Drawing.Size(84, 16);
            this.chk7para.TabIndex = 15;
            this.chk7para.Text = "打开七参数";
            this.chk7para.UseVisualStyleBackColor = true;
            // 
            // tabP4para
            // 
            this.tabP4para.Controls.Add(this.chk4para);
            this.tabP4para.Controls.Add(this.txtScale4para);
            this.tabP4para.Controls.Add(this.lblScale4para);
            this.tabP4para.Controls.Add(this.txtRotate4para);
            this.tabP4para.Controls.Add(this.lblRotate4para);
            this.tabP4para.Controls.Add(this.txtYpan4para);
            this.tabP4para.Controls.Add(this.lblYpan4para);
            this.tabP4para.Controls.Add(this.txtXpan4para);
            this.tabP4para.Controls.Add(this.lblXpan4para);
            this.tabP4para.Location = new System.Drawing.Point(4, 22);
            this.tabP4para.Name = "tabP4para";
            this.tabP4para.Size = new System.Drawing.Size(410, 322);
            this.tabP4para.TabIndex = 3;
            this.tabP4para.Text = "平面转换";
            this.tabP4para.UseVisualStyleBackColor = true;
            // 
            // chk4para
            // 
            this.chk4para.AutoSize = true;
            this.chk4para.Location = new System.Drawing.Point(40, 25);
            this.chk4para.Name = "chk4para";
            this.chk4para.Size = new System.Drawing.Size(84, 16);
            this.chk4para.TabIndex = 17;
            this.chk4para.Text = "打开四参数";
            this.chk4para.UseVisualStyleBackColor = true;
            // 
            // txtScale4para
            // 
            this.txtScale4para.Location = new System.Drawing.Point(147, 139);
            this.txtScale4para.Name = "txtScale4para";
            this.txtScale4para.Size = new System.Drawing.Size(126, 21);
            this.txtScale4para.TabIndex = 16;
            // 
            // lblScale4para
            // 
            this.lblScale4para.AutoSize = true;
            this.lblScale4para.Location = new System.Drawing.Point(59, 143);
            this.lblScale4para.Name = "lblScale4para";
            this.lblScale4para.Size = new System.Drawing.Size(71, 12);
            this.lblScale4para.TabIndex = 15;
            this.lblScale4para.Text = "尺度(接近1)";
            // 
            // txtRotate4para
            // 
            this.txtRotate4para.Location = new System.Drawing.Point(147, 112);
            this.txtRotate4para.Name = "txtRotate4para";
            this.txtRotate4para.Size = new System.Drawing.Size(126, 21);
            this.txtRotate4para.TabIndex = 14;
            // 
            // lblRotate4para
            // 
            this.lblRotate4para.AutoSize = true;
            this.lblRotate4para.Location = new System.Drawing.Point(18, 118);
            this.lblRotate4para.Name = "lblRotate4para";
            this.lblRotate4para.Size = new System.Drawing.Size(125, 12);
            this.lblRotate4para.TabIndex = 13;
            this.lblRotate4para.Text = "顺时针旋转角(度分秒)";
            // 
            // txtYpan4para
            // 
            this.txtYpan4para.Location = new System.Drawing.Point(147, 85);
            this.txtYpan4para.Name = "txtYpan4para";
            this.txtYpan4para.Size = new System.Drawing.Size(126, 21);
            this.txtYpan4para.TabIndex = 12;
            // 
            // lblYpan4para
            // 
            this.lblYpan4para.AutoSize = true;
            this.lblYpan4para.Location = new System.Drawing.Point(49, 91);
            this.lblYpan4para.Name = "lblYpan4para";
            this.lblYpan4para.Size = new System.Drawing.Size(83, 12);
            this.lblYpan4para.TabIndex = 11;
            this.lblYpan4para.Text = "Y平移(单位:m)";
            // 
            // txtXpan4para
            // 
            this.txtXpan4para.Location = new System.Drawing.Point(147, 58);
            this.txtXpan4para.Name = "txtXpan4para";
            this.txtXpan4para.Size = new System.Drawing.Size(126, 21);
            this.txtXpan4para.TabIndex = 10;
            // 
            // lblXpan4para
            // 
            this.lblXpan4para.AutoSize = true;
            this.lblXpan4para.Location = new System.Drawing.Point(50, 62);
            this.lblXpan4para.Name = "lblXpan4para";
            this.lblXpan4para.Size = new System.Drawing.Size(83, 12);
            this.lblXpan4para.TabIndex = 9;
            this.lblXpan4para.Text = "X平移(单位:m)";
            // 
            // tabPfixH
            // 
            this.tabPfixH.Controls.Add(this.txtFixHf);
            this.tabPfixH.Controls.Add(this.lbltxtFixHf);
            this.tabPfixH.Controls.Add(this.txtFixHe);
            this.tabPfixH.Controls.Add(this.lbltxtFixHe);
            this.tabPfixH.Controls.Add(this.txtFixHd);
            this.tabPfixH.Controls.Add(this.lbltxtFixHd);
            this.tabPfixH.Controls.Add(this.txtFixHc);
            this.tabPfixH.Controls.Add(this.lbltxtFixHc);
            this.tabPfixH.Controls.Add(this.txtFixHb);
            this.tabPfixH.Controls.Add(this.lbltxtFixHb);
            this.tabPfixH.Controls.Add(this.txtFixHa);
            this.tabPfixH.Controls.Add(this.lbltxtFixHa);
            this.tabPfixH.Controls.Add(this.cboFixHconstPlaneCurve);
            this.tabPfixH.Controls.Add(this.label7);
            this.tabPfixH.Controls.Add(this.cboFixHType);
            this.tabPfixH.Controls.Add(this.label8);
            this.tabPfixH.Location = new System.Drawing.Point(4, 22);
            this.tabPfixH.Name = "tabPfixH";
            this.tabPfixH.Size = new System.Drawing.Size(410, 322);
            this.tabPfixH.TabIndex = 4;
            this.tabPfixH.Text = "高程拟合";
            this.tabPfixH.UseVisualStyleBackColor = true;
            // 
            // txtFixHf
            // 
            this.txtFixHf.Location = new System.Drawing.Point(65, 205);
            this.txtFixHf.Name = "txtFixHf";
            this.txtFixHf.Size = new System.Drawing.Size(145, 21);
            this.txtFixHf.TabIndex = 51;
            // 
            // lbltxtFixHf
            // 
            this.lbltxtFixHf.AutoSize = true;
            this.lbltxtFixHf.Location = new System.Drawing.Point(48, 209);
            this.lbltxtFixHf.Name = "lbltxtFixHf";
            this.lbltxtFixHf.Size = new System.Drawing.Size(11, 12);
            this.lbltxtFixHf.TabIndex = 50;
            this.lbltxtFixHf.Text = "F";
            // 
            // txtFixHe
            // 
            this.txtFixHe.Location = new System.Drawing.Point(65, 178);
            this.txtFixHe.Name = "txtFixHe";
            this.txtFixHe.Size = new System.Drawing.Size(145, 21);
            this.txtFixHe.TabIndex = 49;
            // 
            // lbltxtFixHe
            // 
            this.lbltxtFixHe.AutoSize = true;
            this.lbltxtFixHe.Location = new System.Drawing.Point(48, 182);
            this.lbltxtFixHe.Name = "lbltxtFixHe";
            this.lbltxtFixHe.Size = new System.Drawing.Size(11, 12);
            this.lbltxtFixHe.TabIndex = 48;
            this.lbltxtFixHe.Text = "E";
            // 
            // txtFixHd
            // 
            this.txtFixHd.Location = new System.Drawing.Point(65, 151);
            this.txtFixHd.Name = "txtFixHd";
            this.txtFixHd.Size = new System.Drawing.Size(145, 21);
            this.txtFixHd.TabIndex = 47;
            // 
            // lbltxtFixHd
            // 
            this.lbltxtFixHd.AutoSize = true;
            this.lbltxtFixHd.Location = new System.Drawing.Point(48, 156);
            this.lbltxtFixHd.Name = "lbltxtFixHd";
            this.lbltxtFixHd.Size = new System.Drawing.Size(11, 12);
            this.lbltxtFixHd.TabIndex = 46;
            this.lbltxtFixHd.Text = "D";
            // 
            // txtFixHc
            // 
            this.txtFixHc.Location = new System.Drawing.Point(65, 124);
            this.txtFixHc.Name = "txtFixHc";
            this.txtFixHc.Size = new System.Drawing.Size(145, 21);
            this.txtFixHc.TabIndex = 45;
            // 
            // lbltxtFixHc
            // 
            this.lbltxtFixHc.AutoSize = true;
            this.lbltxtFixHc.Location = new System.Drawing.Point(48, 128);
            this.lbltxtFixHc.Name = "lbltxtFixHc";
            this.lbltxtFixHc.Size = new System.Drawing.Size(11, 12);
            this.lbltxtFixHc.TabIndex = 44;
            this.lbltxtFixHc.Text = "C";
            // 
            // txtFixHb
            // 
            this.txtFixHb.Location = new System.Drawing.Point(65, 97);
            this.txtFixHb.Name = "txtFixHb";
            this.txtFixHb.Size = new System.Drawing.Size(145, 21);
            this.txtFixHb.TabIndex = 43;
            // 
            // lbltxtFixHb
            // 
            this.lbltxtFixHb.AutoSize = true;
            this.lbltxtFixHb.Location = new System.Drawing.Point(48, 102);
            this.lbltxtFixHb.Name = "lbltxtFixHb";
            this.lbltxtFixHb.Size = new System.Drawing.Size(11, 12);
            this.lbltxtFixHb.TabIndex = 42;
            this.lbltxtFixHb.Text = "B";
            // 
            // txtFixHa
            // 
            this.txtFixHa.Location = new System.Drawing.Point(65, 70);
            this.txtFixHa.Name = "txtFixHa";
            this.txtFixHa.Size = new System.Drawing.Size(145, 21);
            this.txtFixHa.TabIndex = 41;
            // 
            // lbltxtFixHa
            // 
            this.lbltxtFixHa.AutoSize = true;
            this.lbltxtFixHa.Location = new System.Drawing.Point(48, 75);
            this.lbltxtFixHa.Name = "lbltxtFixHa";
            this.lbltxtFixHa.Size = new System.Drawing.Size(11, 12);
            this.lbltxtFixHa.TabIndex = 40;
            this.lbltxtFixHa.Text = "A";
            // 
            // cboFixHconstPlaneCurve
            // 
            this.cboFixHconstPlaneCurve.FormattingEnabled = true;
            this.cboFixHconstPlaneCurve.Items.AddRange(new object[] {
            "固定差",
            "平面拟合",
            "曲面拟合"});
            this.cboFixHconstPlaneCurve.Location = new System.Drawing.Point(65, 44);
            this.cboFixHconstPlaneCurve.Name = "cboFixHconstPlaneCurve";
            this.cboFixHconstPlaneCurve.Size = new System.Drawing.Size(117, 20);
            this.cboFixHconstPlaneCurve.TabIndex = 39;
            this.cboFixHconstPlaneCurve.Text = "平面拟合";
            this.cboFixHconstPlaneCurve.SelectedIndexChanged += new System.EventHandler(this.cboFixHconstPlaneCurve_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 38;
            this.label7.Text = "文件类型";
            // 
            // cboFixHType
            // 
            this.cboFixHType.FormattingEnabled = true;
            this.cboFixHType.Items.AddRange(new object[] {
            "无",
            "参数拟合"});
            this.cboFixHType.Location = new System.Drawing.Point(65, 15);
            this.cboFixHType.Name = "cboFixHType";
            this.cboFixHType.Size = new System.Drawing.Size(117, 20);
            this.cboFixHType.TabIndex = 37;
            this.cboFixHType.Text = "参数拟合";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 36;
            this.label8.Text = "转换模型";
            // 
            // tabPsetDetails
            // 
            this.tabPsetDetails.Controls.Add(this.radSmallAngle7para);
            this.tabPsetDetails.Controls.Add(this.radBigAngle7para);
            this.tabPsetDetails.Controls.Add(this.label6);
            this.tabPsetDetails.Location = new System.Drawing.Point(4, 22);
            this.tabPsetDetails.Name = "tabPsetDetails";
            this.tabPsetDetails.Size = new System.Drawing.Size(410, 322);
            this.tabPsetDetails.TabIndex = 5;
            this.tabPsetDetails.Text = "选项";
            this.tabPsetDetails.UseVisualStyleBackColor = true;
            // 
            // radSmallAngle7para
            // 
            this.radSmallAngle7para.AutoSize = true;
            this.radSmallAngle7para.Location = new System.Drawing.Point(91, 23);
            this.radSmallAngle7para.Name = "radSmallAngle7para";
            this.radSmallAngle7para.Size = new System.Drawing.Size(47, 16);
            this.radSmallAngle7para.TabIndex = 12;
            this.radSmallAngle7para.TabStop = true;
            this.radSmallAngle7para.Text = "简化";
            this.radSmallAngle7para.UseVisualStyleBackColor = true;
            // 
            // radBigAngle7para
            // 
            this.radBigAngle7para.AutoSize = true;
            this.radBigAngle7para.Location = new System.Drawing.Point(142, 23);
            this.radBigAngle7para.Name = "radBigAngle7para";
            this.radBigAngle7para.Size = new System.Drawing.Size(47, 16);
            this.radBigAngle7para.TabIndex = 11;
            this.radBigAngle7para.TabStop = true;
            this.radBigAngle7para.Text = "完整";
            this.radBigAngle7para.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "七参数公式";
            // 
            // btnSaveToTxt
            // 
            this.btnSaveToTxt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSaveToTxt.Location = new System.Drawing.Point(66, 378);
            this.btnSaveToTxt.Name = "btnSaveToTxt";
            this.btnSaveToTxt.Size = new System.Drawing.Size(104, 23);
            this.btnSaveToTxt.TabIndex = 29;
            this.btnSaveToTxt.Text = "保存参数到文件";
            this.btnSaveToTxt.UseVisualStyleBackColor = true;
            this.btnSaveToTxt.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(227, 378);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 23);
            this.btnClose.TabIndex = 30;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmCoord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 413);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSaveToTxt);
            this.Controls.Add(this.tabcCoord);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCoord";
            this.Text = "设置坐标转换参数";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCoord_FormClosed);
            this.Load += new System.EventHandler(this.FrmCoord_Load);
            this.tabcCoord.ResumeLayout(false);
            this.tabPEllip.ResumeLayout(false);
            this.tabPEllip.PerformLayout();
            this.tabPprojection.ResumeLayout(false);
            this.tabPprojection.PerformLayout();
            this.grpProjection.ResumeLayout(false);
            this.grpProjection.PerformLayout();
            this.tabP7para.ResumeLayout(false);
            this.tabP7para.PerformLayout();
            this.tabP4para.ResumeLayout(false);
            this.tabP4para.PerformLayout();
            this.tabPfixH.ResumeLayout(false);
            this.tabPfixH.PerformLayout();
            this.tabPsetDetails.ResumeLayout(false);
            this.tabPsetDetails.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 

        private System.Windows.Forms.TabControl tabcCoord;
        private System.Windows.Forms.TabPage tabPEllip;
        private System.Windows.Forms.TextBox txtDes1f;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDesA;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSrt1f;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSrtA;
        private System.Windows.Forms.Label lblNorBorX;
        private System.Windows.Forms.ComboBox cboEllipsDes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboEllipsSrt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPprojection;
        private System.Windows.Forms.Label lblProjectionTip;
        private System.Windows.Forms.GroupBox grpProjection;
        private System.Windows.Forms.TextBox txtLat2Lambert;
        private System.Windows.Forms.Label lblLat2Lambert;
        private System.Windows.Forms.TextBox txtBaseLat;
        private System.Windows.Forms.Label lblBaseLat;
        private System.Windows.Forms.TextBox txtEastFalse;
        private System.Windows.Forms.Label lblEastFalse;
        private System.Windows.Forms.TextBox txtNorthFalse;
        private System.Windows.Forms.Label lblNorthFalse;
        private System.Windows.Forms.TextBox txtHprojection;
        private System.Windows.Forms.Label lblHprojection;
        private System.Windows.Forms.TextBox txtLatAvg;
        private System.Windows.Forms.Label lblLatAvg;
        private System.Windows.Forms.TextBox txtScaleProjection;
        private System.Windows.Forms.Label lblScaleProjection;
        private System.Windows.Forms.TextBox txtLonCenter;
        private System.Windows.Forms.Label lblLonCenter;
        private System.Windows.Forms.ListBox lstProjection;
        private System.Windows.Forms.Label lblProjectionName;
        private System.Windows.Forms.TabPage tabP7para;
        private System.Windows.Forms.TextBox txtScale7para;
        private System.Windows.Forms.Label lblScale7para;
        private System.Windows.Forms.TextBox txtZrotate7para;
        private System.Windows.Forms.Label lblZrotate7para;
        private System.Windows.Forms.TextBox txtYrotate7para;
        private System.Windows.Forms.Label lblYrotate7para;
        private System.Windows.Forms.TextBox txtXrotate7para;
        private System.Windows.Forms.Label lblXrotate7para;
        private System.Windows.Forms.TextBox txtZpan7para;
        private System.Windows.Forms.Label lblZpan7para;
        private System.Windows.Forms.TextBox txtYpan7para;
        private System.Windows.Forms.Label lblYpan7para;
        private System.Windows.Forms.TextBox txtXpan7para;
        private System.Windows.Forms.Label lblXpan7para;
        private System.Windows.Forms.CheckBox chk7para;
        private System.Windows.Forms.TabPage tabP4para;
        private System.Windows.Forms.CheckBox chk4para;
        private System.Windows.Forms.TextBox txtScale4para;
        private System.Windows.Forms.Label lblScale4para;
        private System.Windows.Forms.TextBox txtRotate4para;
        private System.Windows.Forms.Label lblRotate4para;
        private System.Windows.Forms.TextBox txtYpan4para;
        private System.Windows.Forms.Label lblYpan4para;
        private System.Windows.Forms.TextBox txtXpan4para;
        private System.Windows.Forms.Label lblXpan4para;
        private System.Windows.Forms.TabPage tabPfixH;
        private System.Windows.Forms.ComboBox cboFixHconstPlaneCurve;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboFixHType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPsetDetails;
        private System.Windows.Forms.RadioButton radSmallAngle7para;
        private System.Windows.Forms.RadioButton radBigAngle7para;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSaveToTxt;
        private System.Windows.Forms.TextBox txtFixHf;
        private System.Windows.Forms.Label lbltxtFixHf;
        private System.Windows.Forms.TextBox txtFixHe;
        private System.Windows.Forms.Label lbltxtFixHe;
        private System.Windows.Forms.TextBox txtFixHd;
        private System.Windows.Forms.Label lbltxtFixHd;
        private System.Windows.Forms.TextBox txtFixHc;
        private System.Windows.Forms.Label lbltxtFixHc;
        private System.Windows.Forms.TextBox txtFixHb;
        private System.Windows.Forms.Label lbltxtFixHb;
        private System.Windows.Forms.TextBox txtFixHa;
        private System.Windows.Forms.Label lbltxtFixHa;
        private System.Windows.Forms.Button btnClose;

    }
}
