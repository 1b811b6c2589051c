namespace TelvaRio
{
    partial class FrmCalc7or4Para
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalc7or4Para));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtDes1f = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDesA = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboEllipsDes = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.radDesNE = new System.Windows.Forms.RadioButton();
            this.radDesBL = new System.Windows.Forms.RadioButton();
            this.radDesXYZ = new System.Windows.Forms.RadioButton();
            this.grpSRT = new System.Windows.Forms.GroupBox();
            this.txtSrt1f = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSrtA = new System.Windows.Forms.TextBox();
            this.lblNorBorX = new System.Windows.Forms.Label();
            this.cboEllipsSrt = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radSrtNE = new System.Windows.Forms.RadioButton();
            this.radSrtBL = new System.Windows.Forms.RadioButton();
            this.radSrtXYZ = new System.Windows.Forms.RadioButton();
            this.dgrdCoordOfPts = new System.Windows.Forms.DataGridView();
            this.ColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSrtNorBorX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSrtEorLorY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColsrthOrHorZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDesNorBorX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDesEorLorY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDeshOrHorZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErr1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErr2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colErr3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCalc7para = new System.Windows.Forms.Button();
            this.btnCalc4paraFixH = new System.Windows.Forms.Button();
            this.cboFixHwhenCalc = new System.Windows.Forms.ComboBox();
            this.btnOpenFromTxt = new System.Windows.Forms.Button();
            this.btnSaveToTxt = new System.Windows.Forms.Button();
            this.btnSaveParaToTxt = new System.Windows.Forms.Button();
            this.cboProj = new System.Windows.Forms.ComboBox();
            this.txtEastFalse = new System.Windows.Forms.TextBox();
            this.lblEastFalse = new System.Windows.Forms.Label();
            this.txtLonCenter = new System.Windows.Forms.TextBox();
            this.lblLonCenter = new System.Windows.Forms.Label();
            this.btnSetProjectonAndEllips = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.grpSRT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdCoordOfPts)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtDes1f);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtDesA);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cboEllipsDes);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.radDesNE);
            this.groupBox2.Controls.Add(this.radDesBL);
            this.groupBox2.Controls.Add(this.radDesXYZ);
            this.groupBox2.Location = new System.Drawing.Point(670, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(409, 105);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "目标椭球坐标类型";
            // 
            // txtDes1f
            // 
            this.txtDes1f.Enabled = false;
            this.txtDes1f.Location = new System.Drawing.Point(286, 40);
            this.txtDes1f.Name = "txtDes1f";
            this.txtDes1f.Size = new System.Drawing.Size(117, 21);
            this.txtDes1f.TabIndex = 45;
            this.txtDes1f.Text = "298.3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(251, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 44;
            this.label3.Text = "1/f=";
            // 
            // txtDesA
            // 
            this.txtDesA.Enabled = false;
            this.txtDesA.Location = new System.Drawing.Point(177, 40);
            this.txtDesA.Name = "txtDesA";
            this.txtDesA.Size = new System.Drawing.Size(68, 21);
            this.txtDesA.TabIndex = 43;
            this.txtDesA.Text = "6378245";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(130, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "a(米)=";
            // 
            // cboEllipsDes
            // 
            this.cboEllipsDes.Enabled = false;
            this.cboEllipsDes.FormattingEnabled = true;
            this.cboEllipsDes.Location = new System.Drawing.Point(177, 15);
            this.cboEllipsDes.Name = "cboEllipsDes";
            this.cboEllipsDes.Size = new System.Drawing.Size(226, 20);
            this.cboEllipsDes.TabIndex = 41;
            this.cboEllipsDes.Text = "北京54";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(125, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 40;
            this.label5.Text = "目标椭球";
            // 
            // radDesNE
            // 
            this.radDesNE.AutoSize = true;
            this.radDesNE.Checked = true;
            this.radDesNE.Location = new System.Drawing.Point(15, 20);
            this.radDesNE.Name = "radDesNE";
            this.radDesNE.Size = new System.Drawing.Size(89, 16);
            this.radDesNE.TabIndex = 8;
            this.radDesNE.TabStop = true;
            this.radDesNE.Text = "平面坐标(m)";
            this.radDesNE.UseVisualStyleBackColor = true;
            this.radDesNE.CheckedChanged += new System.EventHandler(this.radDesNE_CheckedChanged);
            // 
            // radDesBL
            // 
            this.radDesBL.AutoSize = true;
            this.radDesBL.Location = new System.Drawing.Point(15, 42);
            this.radDesBL.Name = "radDesBL";
            this.radDesBL.Size = new System.Drawing.Size(95, 16);
            this.radDesBL.TabIndex = 7;
            this.radDesBL.Text = "大地坐标(度)";
            this.radDesBL.UseVisualStyleBackColor = true;
            this.radDesBL.CheckedChanged += new System.EventHandler(this.radDesBL_CheckedChanged);
            // 
            // radDesXYZ
            // 
            this.radDesXYZ.AutoSize = true;
            this.radDesXYZ.Location = new System.Drawing.Point(15, 64);
            this.radDesXYZ.Name = "radDesXYZ";
            this.radDesXYZ.Size = new System.Drawing.Size(125, 16);
            this.radDesXYZ.TabIndex = 6;
            this.radDesXYZ.Text = "空间直角坐标系(m)";
            this.radDesXYZ.UseVisualStyleBackColor = true;
            this.radDesXYZ.CheckedChanged += new System.EventHandler(this.radDesXYZ_CheckedChanged);
            // 
            // grpSRT
            // 
            this.grpSRT.Controls.Add(this.txtSrt1f);
            this.grpSRT.Controls.Add(this.label2);
            this.grpSRT.Controls.Add(this.txtSrtA);
            this.grpSRT.Controls.Add(this.lblNorBorX);
            this.grpSRT.Controls.Add(this.cboEllipsSrt);
            this.grpSRT.Controls.Add(this.label1);
            this.grpSRT.Controls.Add(this.radSrtNE);
            this.grpSRT.Controls.Add(this.radSrtBL);
            this.grpSRT.Controls.Add(this.radSrtXYZ);
            this.grpSRT.Location = new System.Drawing.Point(12, 12);
            this.grpSRT.Name = "grpSRT";
            this.grpSRT.Size = new System.Drawing.Size(385, 105);
            this.grpSRT.TabIndex = 18;
            this.grpSRT.TabStop = false;
            this.grpSRT.Text = "源椭球坐标类型";
            // 
            // txtSrt1f
            // 
            this.txtSrt1f.Enabled = false;
            this.txtSrt1f.Location = new System.Drawing.Point(298, 41);
            this.txtSrt1f.Name = "txtSrt1f";
            this.txtSrt1f.Size = new System.Drawing.Size(81, 21);
            this.txtSrt1f.TabIndex = 41;
            this.txtSrt1f.Text = "298.2572236";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(263, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 40;
            this.label2.Text = "1/f=";
            // 
            // txtSrtA
            // 
            this.txtSrtA.Enabled = false;
            this.txtSrtA.Location = new System.Drawing.Point(195, 41);
            this.txtSrtA.Name = "txtSrtA";
            this.txtSrtA.Size = new System.Drawing.Size(62, 21);
            this.txtSrtA.TabIndex = 39;
            this.txtSrtA.Text = "6378137";
            // 
            // lblNorBorX
            // 
            this.lblNorBorX.AutoSize = true;
            this.lblNorBorX.Location = new System.Drawing.Point(148, 44);
            this.lblNorBorX.Name = "lblNorBorX";
            this.lblNorBorX.Size = new System.Drawing.Size(41, 12);
            this.lblNorBorX.TabIndex = 38;
            this.lblNorBorX.Text = "a(米)=";
            // 
            // cboEllipsSrt
            // 
            this.cboEllipsSrt.Enabled = false;
            this.cboEllipsSrt.FormattingEnabled = true;
            this.cboEllipsSrt.Location = new System.Drawing.Point(195, 15);
            this.cboEllipsSrt.Name = "cboEllipsSrt";
            this.cboEllipsSrt.Size = new System.Drawing.Size(184, 20);
            this.cboEllipsSrt.TabIndex = 37;
            this.cboEllipsSrt.Text = "WGS84";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(143, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 36;
            this.label1.Text = "源椭球";
            // 
            // radSrtNE
            // 
            this.radSrtNE.AutoSize = true;
            this.radSrtNE.Location = new System.Drawing.Point(15, 20);
            this.radSrtNE.Name = "radSrtNE";
            this.radSrtNE.Size = new System.Drawing.Size(89, 16);
            this.radSrtNE.TabIndex = 8;
            this.radSrtNE.Text = "平面坐标(m)";
            this.radSrtNE.UseVisualStyleBackColor = true;
            this.radSrtNE.CheckedChanged += new System.EventHandler(this.radSrtNE_CheckedChanged);
            // 
            // radSrtBL
            // 
            this.radSrtBL.AutoSize = true;
            this.radSrtBL.Checked = true;
            this.radSrtBL.Location = new System.Drawing.Point(15, 42);
            this.radSrtBL.Name = "radSrtBL";
            this.radSrtBL.Size = new System.Drawing.Size(95, 16);
            this.radSrtBL.TabIndex = 7;
            this.radSrtBL.TabStop = true;
            this.radSrtBL.Text = "大地坐标(度)";
            this.radSrtBL.UseVisualStyleBackColor = true;
            this.radSrtBL.CheckedChanged += new System.EventHandler(this.radSrtBL_CheckedChanged);
            // 
            // radSrtXYZ
            // 
            this.radSrtXYZ.AutoSize = true;
            this.radSrtXYZ.Location = new System.Drawing.Point(15, 64);
            this.radSrtXYZ.Name = "radSrtXYZ";
            this.radSrtXYZ.Size = new System.Drawing.Size(125, 16);
            this.radSrtXYZ.TabIndex = 6;
            this.radSrtXYZ.Text = "空间直角坐标系(m)";
            this.radSrtXYZ.UseVisualStyleBackColor = true;
            this.radSrtXYZ.CheckedChanged += new System.EventHandler(this.radSrtXYZ_CheckedChanged);
            // 
            // dgrdCoordOfPts
            // 
            this.dgrdCoordOfPts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgrdCoordOfPts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColName,
            this.ColSrtNorBorX,
            this.ColSrtEorLorY,
            this.ColsrthOrHorZ,
            this.ColDesNorBorX,
            this.ColDesEorLorY,
            this.ColDeshOrHorZ,
            this.colErr1,
            this.colErr2,
            this.colErr3});
            this.dgrdCoordOfPts.Location = new System.Drawing.Point(12, 123);
            this.dgrdCoordOfPts.Name = "dgrdCoordOfPts";
            this.dgrdCoordOfPts.RowTemplate.Height = 23;
            this.dgrdCoordOfPts.Size = new System.Drawing.Size(1067, 256);
            this.dgrdCoordOfPts.TabIndex = 21;
            // 
            // ColName
            // 
            this.ColName.HeaderText = "点号";
            this.ColName.Name = "ColName";
            this.ColName.Width = 60;
            // 
            // ColSrtNorBorX
            // 
            this.ColSrtNorBorX.HeaderText = "坐标B(源椭球)";
            this.ColSrtNorBorX.Name = "ColSrtNorBorX";
            this.ColSrtNorBorX.Width = 120;
            // 
            // ColSrtEorLorY
            // 
            this.ColSrtEorLorY.HeaderText = "坐标L(源椭球)";
            this.ColSrtEorLorY.Name = "ColSrtEorLorY";
            this.ColSrtEorLorY.Width = 120;
            // 
            // ColsrthOrHorZ
            // 
            this.ColsrthOrHorZ.HeaderText = "大地高H(源)";
            this.ColsrthOrHorZ.Name = "ColsrthOrHorZ";
            this.ColsrthOrHorZ.Width = 120;
            // 
            // ColDesNorBorX
            // 
            this.ColDesNorBorX.HeaderText = "坐标N(当地)";
            this.ColDesNorBorX.Name = "ColDesNorBorX";
            this.ColDesNorBorX.Width = 120;
            // 
            // ColDesEorLorY
            // 
            this.ColDesEorLorY.HeaderText = "坐标E(当地)";
            this.ColDesEorLorY.Name = "ColDesEorLorY";
            this.ColDesEorLorY.Width = 120;
            // 
            // ColDeshOrHorZ
            // 
            this.ColDeshOrHorZ.HeaderText = "高程h(当地)";
            this.ColDeshOrHorZ.Name = "ColDeshOrHorZ";
            this.ColDeshOrHorZ.Width = 120;
            // 
            // colErr1
            // 
            this.colErr1.HeaderText = "残差N";
            this.colErr1.Name = "colErr1";
            this.colErr1.Width = 80;
            // 
            // colErr2
            // 
            this.colErr2.HeaderText = "残差E";
            this.colErr2.Name = "colErr2";
            this.colErr2.Width = 80;
            // 
            // colErr3
            // 
            this.colErr3.HeaderText = "残差h";
            this.colErr3.Name = "colErr3";
            this.colErr3.Width = 80;
            // 
            // btnCalc7para
            // 
            this.btnCalc7para.Location = new System.Drawing.Point(564, 385);
            this.btnCalc7para.Name = "btnCalc7para";
            this.btnCalc7para.Size = new System.Drawing.Size(134, 23);
            this.btnCalc7para.TabIndex = 22;
            this.btnCalc7para.Text = "计算七参数";
            this.btnCalc7para.UseVisualStyleBackColor = true;
            this.btnCalc7para.Click += new System.EventHandler(this.btnCalc7para_Click);
            // 
            // btnCalc4paraFixH
            // 
            this.btnCalc4paraFixH.Location = new System.Drawing.Point(704, 385);
            this.btnCalc4paraFixH.Name = "btnCalc4paraFixH";
            this.btnCalc4paraFixH.Size = new System.Drawing.Size(134, 23);
            this.btnCalc4paraFixH.TabIndex = 23;
            this.btnCalc4paraFixH.Text = "计算四参数+高程拟合";
            this.btnCalc4paraFixH.UseVisualStyleBackColor = true;
            this.btnCalc4paraFixH.Click += new System.EventHandler(this.btnCalc4paraFixH_Click);
            // 
            // cboFixHwhenCalc
            // 
            this.cboFixHwhenCalc.FormattingEnabled = true;
            this.cboFixHwhenCalc.Items.AddRange(new object[] {
            "固定差改正",
            "平面拟合",
            "曲面拟合"});
            this.cboFixHwhenCalc.Location = new System.Drawing.Point(704, 414);
            this.cboFixHwhenCalc.Name = "cboFixHwhenCalc";
            this.cboFixHwhenCalc.Size = new System.Drawing.Size(134, 20);
            this.cboFixHwhenCalc.TabIndex = 30;
            this.cboFixHwhenCalc.Text = "平面拟合";
            // 
            // btnOpenFromTxt
            // 
            this.btnOpenFromTxt.Location = new System.Drawing.Point(14, 385);
            this.btnOpenFromTxt.Name = "btnOpenFromTxt";
            this.btnOpenFromTxt.Size = new System.Drawing.Size(134, 23);
            this.btnOpenFromTxt.TabIndex = 31;
            this.btnOpenFromTxt.Text = "从文本导入";
            this.btnOpenFromTxt.UseVisualStyleBackColor = true;
            this.btnOpenFromTxt.Click += new System.EventHandler(this.btnOpenFromTxt_Click);
            // 
            // btnSaveToTxt
            // 
            this.btnSaveToTxt.Location = new System.Drawing.Point(154, 385);
            this.btnSaveToTxt.Name = "btnSaveToTxt";
            this.btnSaveToTxt.Size = new System.Drawing.Size(134, 23);
            this.btnSaveToTxt.TabIndex = 32;
            this.btnSaveToTxt.Text = "导出到文本";
            this.btnSaveToTxt.UseVisualStyleBackColor = true;
            this.btnSaveToTxt.Click += new System.EventHandler(this.btnSaveToTxt_Click);
            // 
            // btnSaveParaToTxt
            // 
            this.btnSaveParaToTxt.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSaveParaToTxt.Location = new System.Drawing.Point(868, 385);
            this.btnSaveParaToTxt.Name = "btnSaveParaToTxt";
            this.btnSaveParaToTxt.Size = new System.Drawing.Size(134, 23);
            this.btnSaveParaToTxt.TabIndex = 33;
            this.btnSaveParaToTxt.Text = "保存到ParaCoord.txt";
            this.btnSaveParaToTxt.UseVisualStyleBackColor = true;
            this.btnSaveParaToTxt.Click += new System.EventHandler(this.btnSaveParaToTxt_Click);
            // 
            // cboProj
            // 
            this.cboProj.Enabled = false;
            this.cboProj.FormattingEnabled = true;
            this.cboProj.Items.AddRange(new object[] {
            "高斯自定义投影",
            "兰伯特切圆锥投影",
            "兰伯特割圆锥投影",
            "墨卡托投影"});
            this.cboProj.Location = new System.Drawing.Point(447, 17);
            this.cboProj.Name = "cboProj";
            this.cboProj.Size = new System.Drawing.Size(162, 20);
            this.cboProj.TabIndex = 42;
            this.cboProj.Text = "高斯自定义";
            // 
            // txtEastFalse
            // 
            this.txtEastFalse.Enabled = false;
            this.txtEastFalse.Location = new System.Drawing.Point(509, 66);
            this.txtEastFalse.Name = "txtEastFalse";
            this.txtEastFalse.Size = new System.Drawing.Size(100, 21);
            this.txtEastFalse.TabIndex = 46;
            this.txtEastFalse.Text = "500000";
            // 
            // lblEastFalse
            // 
            this.lblEastFalse.AutoSize = true;
            this.lblEastFalse.Location = new System.Drawing.Point(459, 69);
            this.lblEastFalse.Name = "lblEastFalse";
            this.lblEastFalse.Size = new System.Drawing.Size(41, 12);
            this.lblEastFalse.TabIndex = 45;
            this.lblEastFalse.Text = "东常数";
            // 
            // txtLonCenter
            // 
            this.txtLonCenter.Enabled = false;
            this.txtLonCenter.Location = new System.Drawing.Point(509, 42);
            this.txtLonCenter.Name = "txtLonCenter";
            this.txtLonCenter.Size = new System.Drawing.Size(100, 21);
            this.txtLonCenter.TabIndex = 44;
            this.txtLonCenter.Text = "000:00:00.0000";
            // 
            // lblLonCenter
            // 
            this.lblLonCenter.AutoSize = true;
            this.lblLonCenter.Location = new System.Drawing.Point(445, 47);
            this.lblLonCenter.Name = "lblLonCenter";
            this.lblLonCenter.Size = new System.Drawing.Size(65, 12);
            this.lblLonCenter.TabIndex = 43;
            this.lblLonCenter.Text = "中央子午线";
            // 
            // btnSetProjectonAndEllips
            // 
            this.btnSetProjectonAndEllips.Location = new System.Drawing.Point(447, 93);
            this.btnSetProjectonAndEllips.Name = "btnSetProjectonAndEllips";
            this.btnSetProjectonAndEllips.Size = new System.Drawing.Size(162, 23);
            this.btnSetProjectonAndEllips.TabIndex = 47;
            this.btnSetProjectonAndEllips.Text = "设置投影参数和两椭球";
            this.btnSetProjectonAndEllips.UseVisualStyleBackColor = true;
            this.btnSetProjectonAndEllips.Click += new System.EventHandler(this.btnSetProjectonAndEllips_Click);
            // 
            // FrmCalc7or4Para
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1081, 435);
            this.Controls.Add(this.btnSetProjectonAndEllips);
            this.Controls.Add(this.txtEastFalse);
            this.Controls.Add(this.lblEastFalse);
            this.Controls.Add(this.txtLonCenter);
            this.Controls.Add(this.lblLonCenter);
            this.Controls.Add(this.cboProj);
            this.Controls.Add(this.btnSaveParaToTxt);
            this.Controls.Add(this.btnSaveToTxt);
            this.Controls.Add(this.btnOpenFromTxt);
            this.Controls.Add(this.cboFixHwhenCalc);
            this.Controls.Add(this.btnCalc4paraFixH);
            this.Controls.Add(this.btnCalc7para);
            this.Controls.Add(this.dgrdCoordOfPts);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpSRT);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmCalc7or4Para";
            this.Text = "计算测量参数";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCalc7or4Para_FormClosed);
            this.Load += new System.EventHandler(this.FrmCalc7or4Para_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpSRT.ResumeLayout(false);
            this.grpSRT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgrdCoordOfPts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radDesNE;
        private System.Windows.Forms.RadioButton radDesBL;
        private System.Windows.Forms.GroupBox grpSRT;
        private System.Windows.Forms.RadioButton radSrtNE;
        private System.Windows.Forms.RadioButton radSrtBL;
        private System.Windows.Forms.RadioButton radSrtXYZ;
        private System.Windows.Forms.RadioButton radDesXYZ;
        private System.Windows.Forms.DataGridView dgrdCoordOfPts;
        private System.Windows.Forms.Button btnCalc7para;
        private System.Windows.Forms.Button btnCalc4paraFixH;
        private System.Windows.Forms.ComboBox cboFixHwhenCalc;
        private System.Windows.Forms.Button btnOpenFromTxt;
        private System.Windows.Forms.Button btnSaveToTxt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSrtNorBorX;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSrtEorLorY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColsrthOrHorZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDesNorBorX;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDesEorLorY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDeshOrHorZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErr1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErr2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colErr3;
        private System.Windows.Forms.Button btnSaveParaToTxt;
        private System.Windows.Forms.TextBox txtSrt1f;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSrtA;
        private System.Windows.Forms.Label lblNorBorX;
        private System.Windows.Forms.ComboBox cboEllipsSrt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDes1f;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDesA;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboEllipsDes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboProj;
        private System.Windows.Forms.TextBox txtEastFalse;
        private System.Windows.Forms.Label lblEastFalse;
        private System.Windows.Forms.TextBox txtLonCenter;
        private System.Windows.Forms.Label lblLonCenter;
        private System.Windows.Forms.Button btnSetProjectonAndEllips;
    }
}
