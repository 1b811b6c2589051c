/*
 * Converts coordinates for either a single point typed into the form or a whole file of
 * positioning records. Each conversion first reloads ParaCoord.txt into a ParaCoord. It then picks
 * a seven-parameter, four-parameter or parameter-free route from that object's flags, and chains
 * calls on NORRIMEXMultiNEH_BLH_XYZ and NORRIMEXMainConvert to move between plane, geodetic and
 * Cartesian forms. The single-point route reads the source text boxes and writes the target text
 * boxes. The file route parses every record into parallel radian latitude, longitude and height
 * lists, converts them point by point and writes a .dat file beside the input. Ellipsoid names and
 * constants come from Ellipse.txt, which is read again on load, on every combo box change and
 * after the settings or parameter windows close with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using WelroLin;


namespace TelvaRio
{
	/// <summary>
	/// Keeps no conversion state between clicks: every handler reads its inputs from the controls
	/// and from the two text files, so those files are the only state shared with the other
	/// windows.
	/// </summary>
	public class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Disposed in Dispose only when not null; InitializeComponent never assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled with ellipsoid names in Ellipse.txt order. Its SelectedIndex is used directly as
        /// an index into a freshly read list, so the two orders must agree.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSrtEllips;
        private System.Windows.Forms.GroupBox grpSRT;
        private System.Windows.Forms.RadioButton radSrtNEh;
        private System.Windows.Forms.RadioButton radSrtBLH;
        private System.Windows.Forms.RadioButton radSrtXYZ;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radDesNEh;
        private System.Windows.Forms.RadioButton radDesBLH;
        private System.Windows.Forms.RadioButton radDesXYZ;
        /// <summary>
        /// Same rule as cboSrtEllips: its index must line up with the order of Ellipse.txt.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDesEllips;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCalcPara;
        /// <summary>
        /// The a and 1/f boxes are disabled and only display values. The conversions take ellipsoid
        /// constants from ParaCoord (ElliSrtA, ElliDesF and so on), not from these boxes.
        /// </summary>
        private System.Windows.Forms.TextBox txtSrt1f;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSrtA;
        private System.Windows.Forms.Label lblNorBorX;
        private System.Windows.Forms.TextBox txtDes1f;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDesA;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpConvert;
        private System.Windows.Forms.Button btnViewFileConvert;
        private System.Windows.Forms.RadioButton radFileConvert;
        private System.Windows.Forms.RadioButton radOnePointConvert;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtDeshorHorZ;
        private System.Windows.Forms.Label lblDeshorHorZ;
        private System.Windows.Forms.TextBox txtDesEorLorY;
        private System.Windows.Forms.Label lblDesEorLorY;
        private System.Windows.Forms.TextBox txtDesNorBorX;
        private System.Windows.Forms.Label lblDesNorBorX;
        private System.Windows.Forms.GroupBox grpSRTdata;
        /// <summary>
        /// The three txtSrt boxes are read as N/E/h, B/L/H in degrees, or X/Y/Z, depending on which
        /// source radio button is checked. The txtDes boxes receive the result in the form chosen
        /// by the target radio buttons.
        /// </summary>
        private System.Windows.Forms.TextBox txtSrthorHorZ;
        private System.Windows.Forms.Label lblSrthorHorZ;
        private System.Windows.Forms.TextBox txtSrtEorLorY;
        private System.Windows.Forms.Label lblSrtEorLorY;
        private System.Windows.Forms.TextBox txtSrtNorBorX;
        private System.Windows.Forms.Label lblSrtNorBorX;
        /// <summary>
        /// Holds the batch file path; btnConvert_Click checks it with File.Exists before starting a
        /// batch, so the placeholder text is rejected.
        /// </summary>
        public System.Windows.Forms.TextBox txtPathFileCsv;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;

        /// <summary>
        /// 设计器所需的构造函数。
        /// </summary>
        public FrmMain()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

		/*****读取Pos或NPD或Readon_xtf格式的定位数据并批量转换********/
        private void getLocalNorEas(ParaCoord pcIn,string pathTxtSrt)
        {

            #region 初始化

            // The output goes beside the input with the same base name and a .dat extension; for
            // example a\b\line1.csv gives a\b\line1.dat.
            string pathIn = pathTxtSrt;
            string fileName =Path.GetFileNameWithoutExtension(pathIn);
            string extendName="dat";

            string directoryName1 = Path.GetDirectoryName(pathIn);
            string pathOut = directoryName1 + "\\" + fileName + "." + extendName;

            //输入数据缓存
            List<string> listStrIn=new List<string>();
            // Every line of the input file is buffered before any parsing starts.
            CTools.getAllLineFromTxt(pathTxtSrt, listStrIn);

            // Drops leading lines whose first comma field gives 0 from CTools.parseDouble, and
            // stops at the first nonzero one. The i-- after RemoveAt keeps the index on the line
            // that slid into the freed slot. Lines with 0 that come after the first nonzero line
            // are kept.
            for (int i = 0; i < listStrIn.Count; i++)
            {
                string[] data1 = listStrIn[i].Split(',');
                if (CTools.parseDouble(data1[0]) != 0)  //剔除起始线编号为0的数据
                {
                    break;
                }
                else
                {
                    listStrIn.RemoveAt(i);
                    i--;
                }
            }
            //定义列表
            List<string> listLinepointNo = new List<string>();
            // The lists are parallel: index i in each refers to the same record, so every branch
            // below must add exactly one value to each source list.
            List<double> listSrtnor = new List<double>();
            List<double> listSrteas = new List<double>();
            List<double> listSrthor = new List<double>();
            List<double> listDeseas = new List<double>();
            List<double> listDeshor = new List<double>();
            List<double> listDesnor = new List<double>();
            // A single Dms is reused for every value; each FromString overwrites it, so Radian has
            // to be read right after each call and before the next parse.
            Dms dmstemp = new Dms();

            #endregion
            #region 按转换类型预处理

            for (int i = 0; i <listStrIn.Count ; i++)
            {
                string[] fields=listStrIn[i].Split(',');
                // The first field is kept as the point label before the format is chosen; the
                // final else takes it back when no format matches.
                listLinepointNo.Add(fields[0]);
                // The formats are told apart in a fixed order: field count first, then the shape
                // of fields 2, 4 and 5. With four fields, latitude comes from field 2, longitude
                // from field 1 and height from field 3.
                if (fields.Length == 4)  //110318两次修改后文件格式
                {
                    dmstemp.FromString(fields[2], Dms.StringType.DD_MM_SS);
                    listSrtnor.Add(dmstemp.Radian);
                    dmstemp.FromString(fields[1], Dms.StringType.DD_MM_SS);
                    listSrteas.Add(dmstemp.Radian);
                    listSrthor.Add(CTools.parseDouble(fields[3]));
                }
                else if (fields[2].Contains(":") && fields[2].Contains(".")) //110318一次修改后文件格式
                {
                    dmstemp.FromString(fields[2], Dms.StringType.DD_MM_SS);
                    listSrtnor.Add(dmstemp.Radian);
                    dmstemp.FromString(fields[3], Dms.StringType.DD_MM_SS);
                    listSrteas.Add(dmstemp.Radian);
                    listSrthor.Add(CTools.parseDouble(fields[4]));
                }
                else if (fields[4].Contains("."))   //DMS_单点文件格式
                {
                    if (fields[4].IndexOf('.') > 3)//度(>3位),小数
                    {
                        dmstemp.FromString(fields[4], Dms.StringType.DD_DDDDD); //字符型B转成Radian
                        listSrtnor.Add(dmstemp.Radian);
                        dmstemp.FromString(fields[5], Dms.StringType.DD_DDDDD); //字符型L转成Radian
                        listSrteas.Add(dmstemp.Radian);
                        listSrthor.Add(CTools.parseDouble(fields[fields.Length - 2]));
                    }
                    else//度(<=3位),小数
                    {
                        dmstemp.FromString(fields[4], Dms.StringType.NoSection);//字符型B转成Radian,无分隔
                        listSrtnor.Add(dmstemp.Radian);
                        dmstemp.FromString(fields[5], Dms.StringType.NoSection); //字符型L转成Radian，无分隔
                        listSrteas.Add(dmstemp.Radian);
                        listSrthor.Add(CTools.parseDouble(fields[fields.Length - 2]));
                    }
                }
                else if (fields[5].Contains(":"))  //Readon_xtf文件格式
                {
                    dmstemp.FromString(fields[5], Dms.StringType.DD_MM_SS); //字符型B转成Radian
                    listSrtnor.Add(dmstemp.Radian);
                    dmstemp.FromString(fields[7], Dms.StringType.DD_MM_SS); //字符型L转成Radian
                    listSrteas.Add(dmstemp.Radian);
                    listSrthor.Add(CTools.parseDouble(fields[fields.Length - 2]));
                }
                else if (fields[5].Contains(".")) //NPD文件格式
                {
                    // Rewrites a packed degrees.mmssfff value into d:m:s form before parsing. For
                    // example "22.3030123" becomes "22:3030123", then a colon is inserted three
                    // places after the first colon to give "22:30:30123", then a point six places
                    // after it to give "22:30:30.123". Three-digit degrees work the same way
                    // because the offsets count from the first colon.
                    string latText = fields[5].Replace('.', ':');
                    latText = latText.Insert(latText.IndexOf(':') + 3, ":");
                    latText = latText.Insert(latText.IndexOf(':') + 6, ".");

                    dmstemp.FromString(latText, Dms.StringType.DD_MM_SS); //字符型B转成Radian
                    listSrtnor.Add(dmstemp.Radian);

                    // Longitude from field 7 goes through the same three rewriting steps as
                    // latitude.
                    string lonText = fields[7].Replace('.', ':');
                    lonText = lonText.Insert(lonText.IndexOf(':') + 3, ":");
                    lonText = lonText.Insert(lonText.IndexOf(':') + 6, ".");

                    dmstemp.FromString(lonText, Dms.StringType.DD_MM_SS); //字符型L转成Radian
                    listSrteas.Add(dmstemp.Radian);
                    listSrthor.Add(CTools.parseDouble(fields[fields.Length - 2]));
                }
                else
                {
                    listLinepointNo.RemoveAt(listLinepointNo.Count - 1);
                }
            }
            
                 
            #endregion
            #region 逐点转换计算

            // Scratch values are shared by all points. Each branch writes the ones it reads before
            // reading them, so nothing leaks from one point to the next.
            double srtNor=0,srtEas=0,desNor=0,desEas=0;
            double srtX = 0, srtY = 0, srtZ = 0, desX=0,desY=0,desZ=0;
            double desHor = 0;
            

            // The progress window is shown modeless while this loop runs on the UI thread. The
            // DoEvents calls are what let it paint, and its OK button stays disabled until the
            // file is written.
            Form_success frmProgress = new Form_success();
			//进度条初始化
            frmProgress.progressBar.Value = 0;  //起始值
            frmProgress.progressBar.Minimum = 0;  //最小值为0
            // The bar's range is two shares per point, one for converting and one for writing. An
            // empty list uses 10 instead, so the bar still has a range.
            if (listSrtnor.Count == 0)  //一定要求有内容
            {
                frmProgress.progressBar.Maximum = 10;  //总共的步数(最大值)
            }
            else
            {
                frmProgress.progressBar.Maximum = listSrtnor.Count * 2;  //总共的步数(最大值)
            }
			
            frmProgress.button_ok.Enabled = false;
            frmProgress.StartPosition = FormStartPosition.CenterScreen;
            frmProgress.Show(this);
            frmProgress.label.Text = "坐标转换中...";
            frmProgress.label1.Text = " ";
            Application.DoEvents();

            for (int i = 0; i < listSrtnor.Count; i++)
            {
                #region 7参数
                // The seven-parameter flag wins over the four-parameter flag; if neither is set,
                // the point is only projected.
                if (pcIn.IsUsing7para)
                {
                    #region ***************使用7参数法***************
                    
                    // Source geodetic values go to Cartesian X/Y/Z on the source ellipsoid, then
                    // are transformed in place.
                    NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(pcIn.ElliSrtA, pcIn.ElliSrtF, listSrteas[i], listSrtnor[i], listSrthor[i], ref srtX, ref srtY, ref srtZ);
                    // IsBigAngle7 selects the Bursa routine, which takes rx7..rz7 as stored; the
                    // small-angle routine is given them rescaled.
                    if (pcIn.IsBigAngle7) //大角度
                    {
                        NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(pcIn.dx7, pcIn.dy7, pcIn.dz7, pcIn.rx7, pcIn.ry7, pcIn.rz7, pcIn.sc7, ref srtX, ref srtY, ref srtZ);
                    }
                    else  //小角度
                    {
                        // Multiplying by 3600*180/π turns radians into arc-seconds; for example
                        // 1e-5 rad gives about 2.06 arc-seconds.
                        NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(pcIn.dx7, pcIn.dy7, pcIn.dz7, pcIn.rx7*3600*180/Math.PI, pcIn.ry7 * 3600 * 180 / Math.PI, pcIn.rz7 * 3600 * 180 / Math.PI, pcIn.sc7,ref srtX, ref srtY, ref srtZ);
                    }
                    // XYZtoBLH works on the target ellipsoid. Its latitude and longitude are
                    // multiplied by π/180 on the next line, so they are passed on to the
                    // projection in radians.
                    NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(pcIn.ElliDesA, pcIn.ElliDesF, srtX, srtY, srtZ, ref desNor, ref desEas, ref desHor);
                    NORRIMEXMainConvert.BLtoNE_desEllip(pcIn, desNor * Math.PI / 180, desEas * Math.PI / 180, ref desX, ref desY);

                    //组织数据
                    listDesnor.Add(desX);
                    listDeseas.Add(desY);
                    listDeshor.Add(desHor);

                    #endregion
                }
                #endregion
                #region 4参数
                else if (pcIn.IsUsing4para)
                {
                    #region ***************使用4参数法***************
                    // Four-parameter route: project onto the source ellipsoid's plane, apply the
                    // plane transform, then derive the height from the source plane position and
                    // the source height.
                    NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, listSrteas[i], listSrtnor[i], ref srtNor, ref srtEas);
                    NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(srtNor, srtEas, pcIn.dx4, pcIn.dy4, pcIn.r4, pcIn.sc4, ref desX, ref desY);
                    desHor = NORRIMEXMainConvert.getLocalHcorrectionByWgs84H_final(pcIn, srtNor, srtEas, listSrthor[i]);

                    //组织数据
                    listDesnor.Add(desX);
                    listDeseas.Add(desY);
                    listDeshor.Add(desHor);

                    #endregion
                }
                #endregion
                #region 无参数
                else
                {
                    #region ***************使用无参坐标***************
                    // Parameter-free route: only the source-ellipsoid projection is applied, and
                    // the height is carried over unchanged.
                    NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, listSrteas[i], listSrtnor[i], ref srtNor, ref srtEas);
                    
                    //组织数据
                    listDesnor.Add(srtNor);
                    listDeseas.Add(srtEas);
                    listDeshor.Add(listSrthor[i]);

                    #endregion
                }
                #endregion


                // Steps happen only at i = 0, 1000, 2000 and so on, so the bar is forced to full
                // after saving rather than reaching it here.
                if (i % 1000 == 0)
                {
                    frmProgress.progressBar.PerformStep();  //进度条步数+1
                }
            }
            #endregion
            #region 批量输出
            
            frmProgress.label.Text = "文件保存中...";
            Application.DoEvents();
            // Each record is written as label, an empty field, then three values with four
            // decimals. For example, label 12 with values 2559557.86, 479733.9461 and 8.1 gives
            // "12,,2559557.8600,479733.9461,8.1000". ToString uses the current culture, so the
            // decimal mark follows system settings.
            List<string> listDataOut = new List<string>();
            for (int i = 0; i < listDesnor.Count; i++)
            {
                string strOut = listLinepointNo[i] + ",,"
                    + listDeseas[i].ToString("F4") + ","
                    + listDesnor[i].ToString("F4") + ","
                    + listDeshor[i].ToString("F4");

                listDataOut.Add(strOut);
                if (i % 1000 == 0)
                {
                    frmProgress.progressBar.PerformStep();  //进度条步数+1
                }
            
            }
			// All lines are written in one call only after every point is converted, so a failure
			// while converting leaves no partial file.
			CTools.saveLiStringToTxt(listDataOut, pathOut);
            // Setting Value to Maximum completes the bar regardless of how many steps were taken,
            // and OK is enabled only here.
            frmProgress.progressBar.Value = frmProgress.progressBar.Maximum;  //转换完成，令进度条满步数
            frmProgress.label.Text = "全部坐标转换完成，";
            frmProgress.label1.Text = "请在源文件目录下找到同名dat文件。";
            frmProgress.button_ok.Enabled = true;
            #endregion
        }

        private void btnConvert_Click(object sender, System.EventArgs e)
        {
            #region 左侧界面下活动

            // The settings are reread on every click, so changes saved by the other windows apply
            // without a restart.
            ParaCoord pcIn = new ParaCoord();

            CTools.ReadParaSetting("ParaCoord.txt",ref pcIn);   //读入参数

            if (radFileConvert.Checked) //转换到文件
            {
                // File.Exists is false for an empty or placeholder path, and the batch does not
                // start.
                if (!File.Exists(txtPathFileCsv.Text))
                {
                    MessageBox.Show("需要转换的文件不存在!", "提示", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                getLocalNorEas(pcIn, txtPathFileCsv.Text);
            }
            else //单点转换
            {
                //临时变量
                double outSrtBLHN_mid = 0; //输出的源数据B弧度值，用于WGS84H        
                double outSrtBLHE_mid = 0; //输出的源数据L弧度值，用于WGS84H        
                double outSrtBLHH_mid = 0; //输出的源数据H值，用于WGS84H    

                double outMidBLHN=0, outMidBLHE=0, outMidBLHH=0; //公共坐标系下的BLH
                double outDesNorX = 0, outDesEasY = 0;//输出的结果目标平面坐标N/X、E/Y
                double outDesHorIn7para = 0; //7参数坐标转换后的H输出
                double outDesNorBurserX = 0, outDesEasBurserY = 0, outDesHorBurserZ = 0;//输出的Bursa差分坐标的N/X、E/Y、H/Z
                #region 7参数法
                // Seven-parameter route: every source form is brought to Cartesian X/Y/Z on the
                // source ellipsoid, transformed, then turned into the chosen target form on the
                // target ellipsoid.
                if (pcIn.IsUsing7para)  //使用7参数
                {
                    #region 转换到公共坐标系XYZ系--空间直角坐标系
                    // NEtoBL_srtEllip returns B and L that go straight into BLHtoXYZ, which the
                    // BLH branch feeds in radians.
                    if (radSrtNEh.Checked) //平面坐标，转弧度B弧度L
                    {
                        NORRIMEXMainConvert.NEtoBL_srtEllip(pcIn,
                            CTools.parseDouble(txtSrtNorBorX.Text), CTools.parseDouble(txtSrtEorLorY.Text),
                         ref outSrtBLHN_mid, ref outSrtBLHE_mid);
                        NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(pcIn.ElliSrtA, pcIn.ElliSrtF, outSrtBLHN_mid, outSrtBLHE_mid, CTools.parseDouble(txtSrthorHorZ.Text), ref outMidBLHN, ref outMidBLHE, ref outMidBLHH);
                    }
                    else if (radSrtBLH.Checked) //大地坐标BL(度)
                    {
                        // Typed degrees are turned into radians before the Cartesian conversion.
                        NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(pcIn.ElliSrtA, pcIn.ElliSrtF, CTools.parseDouble(txtSrtNorBorX.Text) * Math.PI / 180, CTools.parseDouble(txtSrtEorLorY.Text) * Math.PI / 180, CTools.parseDouble(txtSrthorHorZ.Text), ref outMidBLHN, ref outMidBLHE, ref outMidBLHH);
                    }
                    else if (radSrtXYZ.Checked) //空间直角坐标
                    {
                        outMidBLHN = CTools.parseDouble(txtSrtNorBorX.Text);
                        outMidBLHE = CTools.parseDouble(txtSrtEorLorY.Text);
                        outMidBLHH = CTools.parseDouble(txtSrthorHorZ.Text);
                    }
                    #endregion

                    #region 输入空间直角坐标XYZ，计算目标大地坐标BLH弧度
                    // The transform works in place on outMidBLHN/E/H, which at this point hold X,
                    // Y and Z despite their names.
                    if (pcIn.IsBigAngle7) //大角度适用
                    {
                        NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(pcIn.dx7, pcIn.dy7, pcIn.dz7, pcIn.rx7, pcIn.ry7, pcIn.rz7, pcIn.sc7, ref outMidBLHN, ref outMidBLHE, ref outMidBLHH);
                    }
                    else  //小角度适用
                    {
                        NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(pcIn.dx7, pcIn.dy7, pcIn.dz7, pcIn.rx7 * 3600 * 180 / Math.PI, pcIn.ry7 * 3600 * 180 / Math.PI, pcIn.rz7 * 3600 * 180 / Math.PI, pcIn.sc7, ref outMidBLHN, ref outMidBLHE, ref outMidBLHH);
                    }
                    #endregion
                    #region 目标坐标格式
                    if (radDesXYZ.Checked) //输出XYZ
                    {
                        // Cartesian output is shown with four decimals.
                        txtDesNorBorX.Text = outMidBLHN.ToString("F4");
                        txtDesEorLorY.Text = outMidBLHE.ToString("F4");
                        txtDeshorHorZ.Text = outMidBLHH.ToString("F4");
                       
                       
                    }
                    else if (radDesBLH.Checked) //输出BLH
                    {
                        // XYZtoBLH on the target ellipsoid returns latitude and longitude in
                        // degrees, shown with fourteen decimals.
                        NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(pcIn.ElliDesA, pcIn.ElliDesF, outMidBLHN, outMidBLHE, outMidBLHH,
                            ref outDesNorX, ref outDesEasY, ref outDesHorIn7para);
                        txtDesNorBorX.Text = outDesNorX.ToString("F14");
                        txtDesEorLorY.Text = outDesEasY.ToString("F14");
                        txtDeshorHorZ.Text = outDesHorIn7para.ToString("F14");
                       
                    }
                    else if (radDesNEh.Checked)//输出NEH
                    {
                        NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(pcIn.ElliDesA, pcIn.ElliDesF, outMidBLHN, outMidBLHE, outMidBLHH,
                            ref outDesNorX, ref outDesEasY, ref outDesHorIn7para);
                        // Degrees are turned back into radians for the target-ellipsoid
                        // projection; the height shown is the one from XYZtoBLH.
                        NORRIMEXMainConvert.BLtoNE_desEllip(pcIn, outDesNorX * Math.PI / 180, outDesEasY * Math.PI / 180,
                            ref outDesNorBurserX, ref outDesEasBurserY);//转成平面坐标系
                        txtDesNorBorX.Text = outDesNorBurserX.ToString("F4");
                        txtDesEorLorY.Text = outDesEasBurserY.ToString("F4");
                        txtDeshorHorZ.Text = outDesHorIn7para.ToString("F4");
                       
                    }
                    #endregion
                }
                #endregion
                #region 4参数法
                else if (pcIn.IsUsing4para)  //使用4参数
                {

                    #region 输入源大地坐标，计算坐标系下的平面坐标
                    // Four-parameter route: every source form is first brought to plane N/E on the
                    // source ellipsoid.
                    if (radSrtXYZ.Checked) //空间直角坐标XYZ
                    {
                        // XYZtoBLH yields degrees, which the next call scales to radians. The
                        // input values are copied when the call is made, so writing the plane
                        // result into the same variables does not disturb them.
                        NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(pcIn.ElliSrtA, pcIn.ElliSrtF,
                            CTools.parseDouble(txtSrtNorBorX.Text), CTools.parseDouble(txtSrtEorLorY.Text), CTools.parseDouble(txtSrthorHorZ.Text),
                            ref outSrtBLHN_mid, ref outSrtBLHE_mid, ref outSrtBLHH_mid); 
                        NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, outSrtBLHN_mid * Math.PI / 180, outSrtBLHE_mid * Math.PI / 180,
                             ref outSrtBLHN_mid, ref outSrtBLHE_mid);
                    }
                    else if (radSrtBLH.Checked) //大地坐标BL(度)
                    {
                        NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, CTools.parseDouble(txtSrtNorBorX.Text) * Math.PI / 180, CTools.parseDouble(txtSrtEorLorY.Text) * Math.PI / 180, ref outSrtBLHN_mid, ref outSrtBLHE_mid);
                        outSrtBLHH_mid = CTools.parseDouble(txtSrthorHorZ.Text);
                    }
                    else if (radSrtNEh.Checked)  //平面坐标NE
                    {
                        outSrtBLHN_mid = CTools.parseDouble(txtSrtNorBorX.Text);
                        outSrtBLHE_mid = CTools.parseDouble(txtSrtEorLorY.Text);
                        outSrtBLHH_mid = CTools.parseDouble(txtSrthorHorZ.Text);
                    }

                    //20140513为了加速计算，放到这里提取，不要放到每个点循环之内去生计算
                    double dx4 = pcIn.dx4;
                    double dy4 = pcIn.dy4;
                    double r4 = pcIn.r4;
                    double sc4 = pcIn.sc4;

                    //4参数计算
                    NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(outSrtBLHN_mid, outSrtBLHE_mid,
                        dx4, dy4, r4, sc4, ref outMidBLHN, ref outMidBLHE);
                    // The height is derived from the source plane position and the source height,
                    // not from the transformed position.
                    outMidBLHH = NORRIMEXMainConvert.getLocalHcorrectionByWgs84H_final(pcIn, outSrtBLHN_mid, outSrtBLHE_mid, outSrtBLHH_mid);

                    #endregion

                    #region 目标坐标格式

                    // Plane output is the transform result as it stands.
                    if (radDesNEh.Checked)//输出NEH
                    {
                        txtDesNorBorX.Text = outMidBLHN.ToString("F4");
                        txtDesEorLorY.Text = outMidBLHE.ToString("F4");
                        txtDeshorHorZ.Text = outMidBLHH.ToString("F4");
                       
                    }
                    else if (radDesBLH.Checked) //输出BLH
                    {
                        // Target plane N/E goes back to radians through NEtoBL_srtEllip and is
                        // shown in degrees, with the corrected height.
                        NORRIMEXMainConvert.NEtoBL_srtEllip(pcIn, outMidBLHN, outMidBLHE, ref outDesNorBurserX, ref outDesEasBurserY);
                        txtDesNorBorX.Text = (outDesNorBurserX*180/Math.PI).ToString("F14");
                        txtDesEorLorY.Text = (outDesEasBurserY * 180 / Math.PI).ToString("F14");
                        txtDeshorHorZ.Text = outMidBLHH.ToString("F14");

                       
                    }
                    else if (radDesXYZ.Checked)//输出XYZ
                    {
                        // Target plane N/E goes to radians, then with the corrected height to
                        // Cartesian on the target ellipsoid.
                        NORRIMEXMainConvert.NEtoBL_srtEllip(pcIn, outMidBLHN, outMidBLHE, ref outDesNorBurserX, ref outDesEasBurserY);

                        //大地转XYZ
                        NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(pcIn.ElliDesA, pcIn.ElliDesF, outDesNorBurserX, outDesEasBurserY, 
                            outMidBLHH, ref outDesNorX, ref outDesEasY, ref outDesHorBurserZ);
                        txtDesNorBorX.Text = outDesNorX.ToString("F4");
                        txtDesEorLorY.Text = outDesEasY.ToString("F4");
                        txtDeshorHorZ.Text = outDesHorBurserZ.ToString("F4");
                       
                    }
                    #endregion
                }
                #endregion
                #region 无参数
                else
                {
                    #region 参数0
                    // Parameter-free route: everything stays on the source ellipsoid. When source
                    // and target forms match, the text is copied exactly as typed, with no parsing
                    // or rounding.
                    if (radSrtXYZ.Checked) //空间直角坐标XYZ
                    {
                        if (radDesXYZ.Checked)
                        {
                            txtDesNorBorX.Text = txtSrtNorBorX.Text;
                            txtDesEorLorY.Text = txtSrtEorLorY.Text;
                            txtDeshorHorZ.Text = txtSrthorHorZ.Text;
                        }
                        else if (radDesBLH.Checked)
                        {
                            NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(pcIn.ElliSrtA, pcIn.ElliSrtF, CTools.parseDouble(txtSrtNorBorX.Text), CTools.parseDouble(txtSrtEorLorY.Text), CTools.parseDouble(txtSrthorHorZ.Text),
                                ref outDesNorX, ref outDesEasY, ref outDesHorBurserZ);
                            txtDesNorBorX.Text = outDesNorX.ToString("F14");
                            txtDesEorLorY.Text = outDesEasY.ToString("F14");
                            txtDeshorHorZ.Text = outDesHorBurserZ.ToString("F14");
                        }
                        else if (radDesNEh.Checked)
                        {
                            // XYZtoBLH gives degrees, which are scaled to radians for the
                            // projection; its height is shown as h.
                            NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(pcIn.ElliSrtA, pcIn.ElliSrtF, CTools.parseDouble(txtSrtNorBorX.Text), CTools.parseDouble(txtSrtEorLorY.Text), CTools.parseDouble(txtSrthorHorZ.Text),
                                ref outSrtBLHN_mid, ref outSrtBLHE_mid, ref outSrtBLHH_mid);
                            NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, outSrtBLHN_mid * Math.PI / 180, outSrtBLHE_mid * Math.PI / 180,
                             ref outSrtBLHN_mid, ref outSrtBLHE_mid);
                            txtDesNorBorX.Text = outSrtBLHN_mid.ToString("F4");
                            txtDesEorLorY.Text = outSrtBLHE_mid.ToString("F4");
                            txtDeshorHorZ.Text = outSrtBLHH_mid.ToString("F4");
                        }

                    }
                    #endregion
                    #region 参数1
                    else if (radSrtBLH.Checked) //大地坐标BL(度)
                    {
                        if (radDesXYZ.Checked)
                        {
                            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(pcIn.ElliSrtA, pcIn.ElliSrtF, CTools.parseDouble(txtSrtNorBorX.Text) * Math.PI / 180, CTools.parseDouble(txtSrtEorLorY.Text) * Math.PI / 180, CTools.parseDouble(txtSrthorHorZ.Text), ref outDesNorX, ref outDesEasY, ref outDesHorBurserZ);
                            txtDesNorBorX.Text = outDesNorX.ToString("F4");
                            txtDesEorLorY.Text = outDesEasY.ToString("F4");
                            txtDeshorHorZ.Text = outDesHorBurserZ.ToString("F4");
                        }
                        else if (radDesBLH.Checked)
                        {
                            txtDesNorBorX.Text = txtSrtNorBorX.Text;
                            txtDesEorLorY.Text = txtSrtEorLorY.Text;
                            txtDeshorHorZ.Text = txtSrthorHorZ.Text;
                        }
                        else if (radDesNEh.Checked)
                        {
                            // Typed degrees are projected after conversion to radians, and the
                            // typed height is copied through unchanged.
                            NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, CTools.parseDouble(txtSrtNorBorX.Text) * Math.PI / 180, CTools.parseDouble(txtSrtEorLorY.Text) * Math.PI / 180,
                                ref outSrtBLHN_mid, ref outSrtBLHE_mid);
                            txtDesNorBorX.Text = outSrtBLHN_mid.ToString("F4");
                            txtDesEorLorY.Text = outSrtBLHE_mid.ToString("F4");
                            txtDeshorHorZ.Text = txtSrthorHorZ.Text;
                        }
                    }
                    #endregion
                    #region 参数2
                    else if (radSrtNEh.Checked)  //平面坐标NE
                    {
                        if (radDesXYZ.Checked)
                        {
                            // NEtoBL_srtEllip's radians go straight into BLHtoXYZ on the source
                            // ellipsoid.
                            NORRIMEXMainConvert.NEtoBL_srtEllip(pcIn, CTools.parseDouble(txtSrtNorBorX.Text), CTools.parseDouble(txtSrtEorLorY.Text),
                                ref outSrtBLHN_mid, ref outSrtBLHE_mid);
                            NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(pcIn.ElliSrtA, pcIn.ElliSrtF, outSrtBLHN_mid, outSrtBLHE_mid, CTools.parseDouble(txtSrthorHorZ.Text), ref outDesNorX, ref outDesEasY, ref outDesHorBurserZ);
                            txtDesNorBorX.Text = outDesNorX.ToString("F4");
                            txtDesEorLorY.Text = outDesEasY.ToString("F4");
                            txtDeshorHorZ.Text = outDesHorBurserZ.ToString("F4");
                        }
                        else if (radDesBLH.Checked)
                        {
                            NORRIMEXMainConvert.NEtoBL_srtEllip(pcIn, CTools.parseDouble(txtSrtNorBorX.Text), CTools.parseDouble(txtSrtEorLorY.Text),
                                ref outSrtBLHN_mid, ref outSrtBLHE_mid);

                            // Radians are shown as degrees with fourteen decimals, and the typed
                            // height is copied.
                            txtDesNorBorX.Text = (outSrtBLHN_mid * 180 / Math.PI).ToString("F14");
                            txtDesEorLorY.Text = (outSrtBLHE_mid * 180 / Math.PI).ToString("F14");
                            txtDeshorHorZ.Text = txtSrthorHorZ.Text;
                        }
                        else if (radDesNEh.Checked)
                        {
                            txtDesNorBorX.Text = txtSrtNorBorX.Text;
                            txtDesEorLorY.Text = txtSrtEorLorY.Text;
                            txtDeshorHorZ.Text = txtSrthorHorZ.Text;
                        }
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Opens FrmCoord modeless and polls its DialogResult. DoEvents pumps messages so the child
        /// window can respond; without it the loop would spin with both windows frozen. OK reloads
        /// the ellipsoid settings, while Cancel or m_SubFormClosed just leave the loop.
        /// </summary>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            FrmCoord frmCoord = new FrmCoord();
           
            frmCoord.Show(this);
            while (frmCoord.DialogResult == DialogResult.None)
            {
                Application.DoEvents();  //不得少
                if (frmCoord.DialogResult == DialogResult.OK)
                {
                    readCoordFileAndSetEllipsNameAandF();//每次使用后重读一遍，防止数据错误
                    break;
                }
                else if (frmCoord.DialogResult == DialogResult.Cancel || frmCoord.m_SubFormClosed)
                {
                    break;
                }
            }
            
        }

        /// <summary>
        /// Same polling pattern as btnSet_Click, but only OK or m_SubFormClosed end the loop; OK
        /// reloads the ellipsoid settings.
        /// </summary>
        private void btnCalcPara_Click(object sender, System.EventArgs e)
        {
            FrmCalc7or4Para frmCalcPara = new FrmCalc7or4Para();
            frmCalcPara.Show(this);
            while (frmCalcPara.DialogResult == DialogResult.None)//2018-06-12修正对话框返回值错误
            {
                Application.DoEvents();//不得少
                if (frmCalcPara.DialogResult == DialogResult.OK)
                {
                    readCoordFileAndSetEllipsNameAandF();//每次使用后重读一遍，防止数据错误
                    break;
                }
                else if (frmCalcPara.m_SubFormClosed)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// CheckedChanged also fires on the button being unchecked, hence the Checked test.
        /// Selecting a form relabels the inputs and fills in sample values of that form.
        /// </summary>
        private void radSrtNEh_CheckedChanged(object sender, EventArgs e)
        {
            if (radSrtNEh.Checked)
            {
                lblSrtNorBorX.Text = "N(m)=";
                lblSrtEorLorY.Text = "E(m)=";
                lblSrthorHorZ.Text = "h(m)=";
                txtSrtNorBorX.Text = "2559557.860";
                txtSrtEorLorY.Text = "479733.946";
                txtSrthorHorZ.Text = "8.097";
            }
        }

        private void radSrtBLH_CheckedChanged(object sender, EventArgs e)
        {
            if (radSrtBLH.Checked)
            {
                lblSrtNorBorX.Text = "B(度)=";
                lblSrtEorLorY.Text = "L(度)=";
                lblSrthorHorZ.Text = "H(m)=";
                txtSrtNorBorX.Text = "23.135505323";
                txtSrtEorLorY.Text = "112.802128066";
                txtSrthorHorZ.Text = "8.097";
            }
        }

        private void radSrtXYZ_CheckedChanged(object sender, EventArgs e)
        {
            if (radSrtXYZ.Checked)
            {
                lblSrtNorBorX.Text = "X(m)=";
                lblSrtEorLorY.Text = "Y(m)=";
                lblSrthorHorZ.Text = "Z(m)=";
                txtSrtNorBorX.Text = "-2274233.919";
                txtSrtEorLorY.Text = "5409626.258";
                txtSrthorHorZ.Text = "2490529.150";
            }
        }

        /// <summary>
        /// The target handlers only relabel; values from an earlier conversion stay in the boxes
        /// until the next one.
        /// </summary>
        private void radDesNEh_CheckedChanged(object sender, EventArgs e)
        {
            if (radDesNEh.Checked)
            {
                lblDesNorBorX.Text = "N(m)=";
                lblDesEorLorY.Text = "E(m)=";
                lblDeshorHorZ.Text = "h(m)=";
            }
        }

        private void radDesBLH_CheckedChanged(object sender, EventArgs e)
        {
            if (radDesBLH.Checked)
            {
                lblDesNorBorX.Text = "B(度)=";
                lblDesEorLorY.Text = "L(度)=";
                lblDeshorHorZ.Text = "H(m)=";
            }
        }

        private void radDesXYZ_CheckedChanged(object sender, EventArgs e)
        {
            if (radDesXYZ.Checked)
            {
                lblDesNorBorX.Text = "X(m)=";
                lblDesEorLorY.Text = "Y(m)=";
                lblDeshorHorZ.Text = "Z(m)=";
            }
        }

        /// <summary>
        /// Fills both ellipsoid combo boxes and selects the ellipsoids stored in the settings file.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            readCoordFileAndSetEllipsNameAandF();
        }

        /// <summary>
        /// Refills both combo boxes with every ellipsoid name, then selects the entries whose names
        /// match EllipSrtName and EllipDesName in ParaCoord.txt. Setting SelectedIndex also fires
        /// the SelectedIndexChanged handlers, which fill the a and 1/f boxes from Ellipse.txt.
        /// </summary>
        private void readCoordFileAndSetEllipsNameAandF()
        {
            List<EllipAandF> listEllips = new List<EllipAandF>();
            CTools.ReadEllips("Ellipse.txt", listEllips);
            cboSrtEllips.Items.Clear();
            cboDesEllips.Items.Clear();
            for (int i = 0; i < listEllips.Count; i++)
            {
                cboSrtEllips.Items.Add(listEllips[i].NameEllip);
                cboDesEllips.Items.Add(listEllips[i].NameEllip);
            }

            ParaCoord pcIn = new ParaCoord();
            CTools.ReadParaSetting("ParaCoord.txt", ref pcIn);

            // Slot 0 marks the source name as found and slot 1 the target name; the loop stops
            // once both are found.
            bool[] readFinishSrtDes = new bool[2]{false,false};

            for (int i = 0; i < listEllips.Count; i++)
            {
                if (pcIn.EllipSrtName == listEllips[i].NameEllip)
                {
                    cboSrtEllips.SelectedIndex = i;
                    txtSrtA.Text = listEllips[i].A.ToString();
                    txtSrt1f.Text = listEllips[i].F.ToString();
                    readFinishSrtDes[0] = true;
                }
                if (pcIn.EllipDesName == listEllips[i].NameEllip)
                {
                    cboDesEllips.SelectedIndex = i;
                    txtDesA.Text = listEllips[i].A.ToString();
                    txtDes1f.Text = listEllips[i].F.ToString();
                    readFinishSrtDes[1] = true;
                }
                if (readFinishSrtDes[0] && readFinishSrtDes[1])
                {
                    break;
                }
            }

            // If either name is missing, both selections fall back to indices 2 and 1, even if one
            // name was found. The list needs at least three entries, otherwise setting
            // SelectedIndex throws ArgumentOutOfRangeException.
            if (readFinishSrtDes[0] == false || readFinishSrtDes[1] == false)
            {
                cboSrtEllips.SelectedIndex = 2;
                cboDesEllips.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Rereads Ellipse.txt on every change and indexes it with the combo's position, so the
        /// display always reflects the current file.
        /// </summary>
        private void cboSrtEllips_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<EllipAandF> listEllips = new List<EllipAandF>();
            CTools.ReadEllips("Ellipse.txt", listEllips);

            int selected = cboSrtEllips.SelectedIndex;
            txtSrtA.Text = listEllips[selected].A.ToString();
            txtSrt1f.Text = listEllips[selected].F.ToString();

                
        }

        private void cboDesEllips_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<EllipAandF> listEllips = new List<EllipAandF>();
            CTools.ReadEllips("Ellipse.txt", listEllips);

            int selected = cboDesEllips.SelectedIndex;
            txtDesA.Text = listEllips[selected].A.ToString();
            txtDes1f.Text = listEllips[selected].F.ToString();
        }

        /// <summary>
        /// openDialog returns an empty path on cancel, which fails File.Exists, so the box keeps
        /// its previous path.
        /// </summary>
        private void btnViewFileConvert_Click(object sender, EventArgs e)
        {
            string filePath = "";
            openDialog("打开Toslon导出格式文件","水深和定位文件(*.csv;*.txt)|*.csv;*.txt",ref filePath);
            if (!File.Exists(filePath))
            {
                return;
            }
            else
            {
                txtPathFileCsv.Text = filePath;
            }
        }

        /// <summary>
        /// filePath is cleared first, so any outcome but OK with a chosen file yields an empty
        /// string.
        /// </summary>
        private void openDialog(string title,string filter,ref string filePath)
        {
            filePath = "";
            OpenFileDialog openDialog1 = new OpenFileDialog();
            openDialog1.InitialDirectory = Application.StartupPath;//设置文件打开目录
            openDialog1.Title = title;//对话框标题
            openDialog1.Filter = filter;
            openDialog1.FileName = "";
            if (openDialog1.ShowDialog() == DialogResult.OK && openDialog1.FileName != "")
            {
                filePath = openDialog1.FileName;
            }
        }

        private void btnAskFor_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Shown modally, so the main window is blocked until the About window closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_about frmAbout = new Form_about();
            frmAbout.StartPosition = FormStartPosition.CenterScreen;
            frmAbout.ShowDialog(this);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Drawn as a 500-by-2 Fixed3D label just under the menu strip, serving as a separator
        /// line.
        /// </summary>
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
          // Designer components are released only on an explicit Dispose, not when called from a
          // finalizer.
          if( disposing )
          {
                if (components != null) 
				{
					components.Dispose();
				}
          }
          base.Dispose( disposing );
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.label1 = new System.Windows.Forms.Label();
            this.cboSrtEllips = new System.Windows.Forms.ComboBox();
            this.grpSRT = new System.Windows.Forms.GroupBox();
            this.radSrtNEh = new System.Windows.Forms.RadioButton();
            this.radSrtBLH = new System.Windows.Forms.RadioButton();
            this.radSrtXYZ = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radDesNEh = new System.Windows.Forms.RadioButton();
            this.radDesBLH = new System.Windows.Forms.RadioButton();
            this.radDesXYZ = new System.Windows.Forms.RadioButton();
            this.cboDesEllips = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCalcPara = new System.Windows.Forms.Button();
            this.txtSrt1f = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSrtA = new System.Windows.Forms.TextBox();
            this.lblNorBorX = new System.Windows.Forms.Label();
            this.txtDes1f = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDesA = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpConvert = new System.Windows.Forms.GroupBox();
            this.btnViewFileConvert = new System.Windows.Forms.Button();
            this.txtPathFileCsv = new System.Windows.Forms.TextBox();
            this.radFileConvert = new System.Windows.Forms.RadioButton();
            this.radOnePointConvert = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDeshorHorZ = new System.Windows.Forms.TextBox();
            this.lblDeshorHorZ = new System.Windows.Forms.Label();
            this.txtDesEorLorY = new System.Windows.Forms.TextBox();
            this.lblDesEorLorY = new System.Windows.Forms.Label();
            this.txtDesNorBorX = new System.Windows.Forms.TextBox();
            this.lblDesNorBorX = new System.Windows.Forms.Label();
            this.grpSRTdata = new System.Windows.Forms.GroupBox();
            this.txtSrthorHorZ = new System.Windows.Forms.TextBox();
            this.lblSrthorHorZ = new System.Windows.Forms.Label();
            this.txtSrtEorLorY = new System.Windows.Forms.TextBox();
            this.lblSrtEorLorY = new System.Windows.Forms.Label();
            this.txtSrtNorBorX = new System.Windows.Forms.TextBox();
            this.lblSrtNorBorX = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label6 = new System.Windows.Forms.Label();
            this.btnConvert = new System.Windows.Forms.Button();
            this.grpSRT.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpConvert.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpSRTdata.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "源椭球";
            // 
            // cboSrtEllips
            // 
            this.cboSrtEllips.Enabled = false;
            this.cboSrtEllips.FormattingEnabled = true;
            this.cboSrtEllips.Location = new System.Drawing.Point(84, 145);
            this.cboSrtEllips.Name = "cboSrtEllips";
            this.cboSrtEllips.Size = new System.Drawing.Size(89, 20);
            this.cboSrtEllips.TabIndex = 11;
            this.cboSrtEllips.SelectedIndexChanged += new System.EventHandler(this.cboSrtEllips_SelectedIndexChanged);
            // 
            // grpSRT
            // 
            this.grpSRT.Controls.Add(this.radSrtNEh);
            this.grpSRT.Controls.Add(this.radSrtBLH);
            this.grpSRT.Controls.Add(this.radSrtXYZ);
            this.grpSRT.Location = new System.Drawing.Point(25, 40);
            this.grpSRT.Name = "grpSRT";
            this.grpSRT.Size = new System.Drawing.Size(151, 92);
            this.grpSRT.TabIndex = 12;
            this.grpSRT.TabStop = false;
            this.grpSRT.Text = "源椭球坐标类型";
            // 
            // radSrtNEh
            // 
            this.radSrtNEh.AutoSize = true;
            this.radSrtNEh.Location = new System.Drawing.Point(15, 20);
            this.radSrtNEh.Name = "radSrtNEh";
            this.radSrtNEh.Size = new System.Drawing.Size(89, 16);
            this.radSrtNEh.TabIndex = 8;
            this.radSrtNEh.Text = "平面坐标(m)";
            this.radSrtNEh.UseVisualStyleBackColor = true;
            this.radSrtNEh.CheckedChanged += new System.EventHandler(this.radSrtNEh_CheckedChanged);
            // 
            // radSrtBLH
            // 
            this.radSrtBLH.AutoSize = true;
            this.radSrtBLH.Checked = true;
            this.radSrtBLH.Location = new System.Drawing.Point(15, 42);
            this.radSrtBLH.Name = "radSrtBLH";
            this.radSrtBLH.Size = new System.Drawing.Size(95, 16);
            this.radSrtBLH.TabIndex = 7;
            this.radSrtBLH.TabStop = true;
            this.radSrtBLH.Text = "大地坐标(度)";
            this.radSrtBLH.UseVisualStyleBackColor = true;
            this.radSrtBLH.CheckedChanged += new System.EventHandler(this.radSrtBLH_CheckedChanged);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radDesNEh);
            this.groupBox2.Controls.Add(this.radDesBLH);
            this.groupBox2.Controls.Add(this.radDesXYZ);
            this.groupBox2.Location = new System.Drawing.Point(303, 44);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(151, 92);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "目标椭球坐标类型";
            // 
            // radDesNEh
            // 
            this.radDesNEh.AutoSize = true;
            this.radDesNEh.Checked = true;
            this.radDesNEh.Location = new System.Drawing.Point(15, 20);
            this.radDesNEh.Name = "radDesNEh";
            this.radDesNEh.Size = new System.Drawing.Size(89, 16);
            this.radDesNEh.TabIndex = 8;
            this.radDesNEh.TabStop = true;
            this.radDesNEh.Text = "平面坐标(m)";
            this.radDesNEh.UseVisualStyleBackColor = true;
            this.radDesNEh.CheckedChanged += new System.EventHandler(this.radDesNEh_CheckedChanged);
            // 
            // radDesBLH
            // 
            this.radDesBLH.AutoSize = true;
            this.radDesBLH.Location = new System.Drawing.Point(15, 42);
            this.radDesBLH.Name = "radDesBLH";
            this.radDesBLH.Size = new System.Drawing.Size(95, 16);
            this.radDesBLH.TabIndex = 7;
            this.radDesBLH.Text = "大地坐标(度)";
            this.radDesBLH.UseVisualStyleBackColor = true;
            this.radDesBLH.CheckedChanged += new System.EventHandler(this.radDesBLH_CheckedChanged);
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
            // cboDesEllips
            // 
            this.cboDesEllips.Enabled = false;
            this.cboDesEllips.FormattingEnabled = true;
            this.cboDesEllips.Location = new System.Drawing.Point(363, 149);
            this.cboDesEllips.Name = "cboDesEllips";
            this.cboDesEllips.Size = new System.Drawing.Size(89, 20);
            this.cboDesEllips.TabIndex = 15;
            this.cboDesEllips.SelectedIndexChanged += new System.EventHandler(this.cboDesEllips_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(311, 152);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "目标椭球";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(19, 454);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(105, 38);
            this.btnSet.TabIndex = 18;
            this.btnSet.Text = "设置参数";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCalcPara
            // 
            this.btnCalcPara.Location = new System.Drawing.Point(376, 454);
            this.btnCalcPara.Name = "btnCalcPara";
            this.btnCalcPara.Size = new System.Drawing.Size(91, 38);
            this.btnCalcPara.TabIndex = 19;
            this.btnCalcPara.Text = "反求参数";
            this.btnCalcPara.UseVisualStyleBackColor = true;
            this.btnCalcPara.Click += new System.EventHandler(this.btnCalcPara_Click);
            // 
            // txtSrt1f
            // 
            this.txtSrt1f.Enabled = false;
            this.txtSrt1f.Location = new System.Drawing.Point(83, 189);
            this.txtSrt1f.Name = "txtSrt1f";
            this.txtSrt1f.Size = new System.Drawing.Size(90, 21);
            this.txtSrt1f.TabIndex = 45;
            this.txtSrt1f.Text = "298.2572236";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 192);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 44;
            this.label2.Text = "1/f=";
            // 
            // txtSrtA
            // 
            this.txtSrtA.Enabled = false;
            this.txtSrtA.Location = new System.Drawing.Point(84, 171);
            this.txtSrtA.Name = "txtSrtA";
            this.txtSrtA.Size = new System.Drawing.Size(89, 21);
            this.txtSrtA.TabIndex = 43;
            this.txtSrtA.Text = "6378137";
            // 
            // lblNorBorX
            // 
            this.lblNorBorX.AutoSize = true;
            this.lblNorBorX.Location = new System.Drawing.Point(37, 174);
            this.lblNorBorX.Name = "lblNorBorX";
            this.lblNorBorX.Size = new System.Drawing.Size(41, 12);
            this.lblNorBorX.TabIndex = 42;
            this.lblNorBorX.Text = "a(米)=";
            // 
            // txtDes1f
            // 
            this.txtDes1f.Enabled = false;
            this.txtDes1f.Location = new System.Drawing.Point(363, 193);
            this.txtDes1f.Name = "txtDes1f";
            this.txtDes1f.Size = new System.Drawing.Size(89, 21);
            this.txtDes1f.TabIndex = 49;
            this.txtDes1f.Text = "298.3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(328, 197);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "1/f=";
            // 
            // txtDesA
            // 
            this.txtDesA.Enabled = false;
            this.txtDesA.Location = new System.Drawing.Point(363, 175);
            this.txtDesA.Name = "txtDesA";
            this.txtDesA.Size = new System.Drawing.Size(89, 21);
            this.txtDesA.TabIndex = 47;
            this.txtDesA.Text = "6378245";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(316, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "a(米)=";
            // 
            // grpConvert
            // 
            this.grpConvert.Controls.Add(this.btnViewFileConvert);
            this.grpConvert.Controls.Add(this.txtPathFileCsv);
            this.grpConvert.Controls.Add(this.radFileConvert);
            this.grpConvert.Controls.Add(this.radOnePointConvert);
            this.grpConvert.Controls.Add(this.groupBox1);
            this.grpConvert.Controls.Add(this.grpSRTdata);
            this.grpConvert.Location = new System.Drawing.Point(9, 231);
            this.grpConvert.Name = "grpConvert";
            this.grpConvert.Size = new System.Drawing.Size(463, 203);
            this.grpConvert.TabIndex = 54;
            this.grpConvert.TabStop = false;
            // 
            // btnViewFileConvert
            // 
            this.btnViewFileConvert.Location = new System.Drawing.Point(389, 40);
            this.btnViewFileConvert.Name = "btnViewFileConvert";
            this.btnViewFileConvert.Size = new System.Drawing.Size(68, 23);
            this.btnViewFileConvert.TabIndex = 59;
            this.btnViewFileConvert.Text = "浏览(&V)";
            this.btnViewFileConvert.UseVisualStyleBackColor = true;
            this.btnViewFileConvert.Click += new System.EventHandler(this.btnViewFileConvert_Click);
            // 
            // txtPathFileCsv
            // 
            this.txtPathFileCsv.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPathFileCsv.Location = new System.Drawing.Point(32, 42);
            this.txtPathFileCsv.Name = "txtPathFileCsv";
            this.txtPathFileCsv.Size = new System.Drawing.Size(351, 21);
            this.txtPathFileCsv.TabIndex = 58;
            this.txtPathFileCsv.Text = "【请选择要转换的文件】";
            // 
            // radFileConvert
            // 
            this.radFileConvert.AutoSize = true;
            this.radFileConvert.Checked = true;
            this.radFileConvert.Location = new System.Drawing.Point(15, 20);
            this.radFileConvert.Name = "radFileConvert";
            this.radFileConvert.Size = new System.Drawing.Size(347, 16);
            this.radFileConvert.TabIndex = 57;
            this.radFileConvert.TabStop = true;
            this.radFileConvert.Text = "批量转换（仅支持Toslon SonarViewer导出的三种文件格式）";
            this.radFileConvert.UseVisualStyleBackColor = true;
            // 
            // radOnePointConvert
            // 
            this.radOnePointConvert.AutoSize = true;
            this.radOnePointConvert.Location = new System.Drawing.Point(15, 69);
            this.radOnePointConvert.Name = "radOnePointConvert";
            this.radOnePointConvert.Size = new System.Drawing.Size(71, 16);
            this.radOnePointConvert.TabIndex = 56;
            this.radOnePointConvert.Text = "单点转换";
            this.radOnePointConvert.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDeshorHorZ);
            this.groupBox1.Controls.Add(this.lblDeshorHorZ);
            this.groupBox1.Controls.Add(this.txtDesEorLorY);
            this.groupBox1.Controls.Add(this.lblDesEorLorY);
            this.groupBox1.Controls.Add(this.txtDesNorBorX);
            this.groupBox1.Controls.Add(this.lblDesNorBorX);
            this.groupBox1.Location = new System.Drawing.Point(277, 97);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 100);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "目标坐标";
            // 
            // txtDeshorHorZ
            // 
            this.txtDeshorHorZ.Location = new System.Drawing.Point(52, 74);
            this.txtDeshorHorZ.Name = "txtDeshorHorZ";
            this.txtDeshorHorZ.Size = new System.Drawing.Size(117, 21);
            this.txtDeshorHorZ.TabIndex = 15;
            // 
            // lblDeshorHorZ
            // 
            this.lblDeshorHorZ.AutoSize = true;
            this.lblDeshorHorZ.Location = new System.Drawing.Point(9, 77);
            this.lblDeshorHorZ.Name = "lblDeshorHorZ";
            this.lblDeshorHorZ.Size = new System.Drawing.Size(35, 12);
            this.lblDeshorHorZ.TabIndex = 14;
            this.lblDeshorHorZ.Text = "h(m)=";
            // 
            // txtDesEorLorY
            // 
            this.txtDesEorLorY.Location = new System.Drawing.Point(52, 47);
            this.txtDesEorLorY.Name = "txtDesEorLorY";
            this.txtDesEorLorY.Size = new System.Drawing.Size(117, 21);
            this.txtDesEorLorY.TabIndex = 13;
            // 
            // lblDesEorLorY
            // 
            this.lblDesEorLorY.AutoSize = true;
            this.lblDesEorLorY.Location = new System.Drawing.Point(9, 50);
            this.lblDesEorLorY.Name = "lblDesEorLorY";
            this.lblDesEorLorY.Size = new System.Drawing.Size(35, 12);
            this.lblDesEorLorY.TabIndex = 12;
            this.lblDesEorLorY.Text = "E(m)=";
            // 
            // txtDesNorBorX
            // 
            this.txtDesNorBorX.Location = new System.Drawing.Point(52, 20);
            this.txtDesNorBorX.Name = "txtDesNorBorX";
            this.txtDesNorBorX.Size = new System.Drawing.Size(117, 21);
            this.txtDesNorBorX.TabIndex = 11;
            // 
            // lblDesNorBorX
            // 
            this.lblDesNorBorX.AutoSize = true;
            this.lblDesNorBorX.Location = new System.Drawing.Point(9, 23);
            this.lblDesNorBorX.Name = "lblDesNorBorX";
            this.lblDesNorBorX.Size = new System.Drawing.Size(35, 12);
            this.lblDesNorBorX.TabIndex = 10;
            this.lblDesNorBorX.Text = "N(m)=";
            // 
            // grpSRTdata
            // 
            this.grpSRTdata.Controls.Add(this.txtSrthorHorZ);
            this.grpSRTdata.Controls.Add(this.lblSrthorHorZ);
            this.grpSRTdata.Controls.Add(this.txtSrtEorLorY);
            this.grpSRTdata.Controls.Add(this.lblSrtEorLorY);
            this.grpSRTdata.Controls.Add(this.txtSrtNorBorX);
            this.grpSRTdata.Controls.Add(this.lblSrtNorBorX);
            this.grpSRTdata.Location = new System.Drawing.Point(32, 97);
            this.grpSRTdata.Name = "grpSRTdata";
            this.grpSRTdata.Size = new System.Drawing.Size(168, 100);
            this.grpSRTdata.TabIndex = 54;
            this.grpSRTdata.TabStop = false;
            this.grpSRTdata.Text = "源坐标";
            // 
            // txtSrthorHorZ
            // 
            this.txtSrthorHorZ.Location = new System.Drawing.Point(47, 74);
            this.txtSrthorHorZ.Name = "txtSrthorHorZ";
            this.txtSrthorHorZ.Size = new System.Drawing.Size(117, 21);
            this.txtSrthorHorZ.TabIndex = 15;
            this.txtSrthorHorZ.Text = "8.379";
            // 
            // lblSrthorHorZ
            // 
            this.lblSrthorHorZ.AutoSize = true;
            this.lblSrthorHorZ.Location = new System.Drawing.Point(4, 77);
            this.lblSrthorHorZ.Name = "lblSrthorHorZ";
            this.lblSrthorHorZ.Size = new System.Drawing.Size(35, 12);
            this.lblSrthorHorZ.TabIndex = 14;
            this.lblSrthorHorZ.Text = "H(m)=";
            // 
            // txtSrtEorLorY
            // 
            this.txtSrtEorLorY.Location = new System.Drawing.Point(47, 47);
            this.txtSrtEorLorY.Name = "txtSrtEorLorY";
            this.txtSrtEorLorY.Size = new System.Drawing.Size(117, 21);
            this.txtSrtEorLorY.TabIndex = 13;
            this.txtSrtEorLorY.Text = "121.1421839541";
            // 
            // lblSrtEorLorY
            // 
            this.lblSrtEorLorY.AutoSize = true;
            this.lblSrtEorLorY.Location = new System.Drawing.Point(4, 50);
            this.lblSrtEorLorY.Name = "lblSrtEorLorY";
            this.lblSrtEorLorY.Size = new System.Drawing.Size(41, 12);
            this.lblSrtEorLorY.TabIndex = 12;
            this.lblSrtEorLorY.Text = "L(度)=";
            // 
            // txtSrtNorBorX
            // 
            this.txtSrtNorBorX.Location = new System.Drawing.Point(47, 20);
            this.txtSrtNorBorX.Name = "txtSrtNorBorX";
            this.txtSrtNorBorX.Size = new System.Drawing.Size(117, 21);
            this.txtSrtNorBorX.TabIndex = 11;
            this.txtSrtNorBorX.Text = "36.6634467717";
            // 
            // lblSrtNorBorX
            // 
            this.lblSrtNorBorX.AutoSize = true;
            this.lblSrtNorBorX.Location = new System.Drawing.Point(4, 23);
            this.lblSrtNorBorX.Name = "lblSrtNorBorX";
            this.lblSrtNorBorX.Size = new System.Drawing.Size(41, 12);
            this.lblSrtNorBorX.TabIndex = 10;
            this.lblSrtNorBorX.Text = "B(度)=";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(484, 25);
            this.menuStrip1.TabIndex = 56;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt)));
            this.helpToolStripMenuItem.ShowShortcutKeys = false;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.helpToolStripMenuItem.Text = "帮助(H)";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
            this.aboutToolStripMenuItem.ShowShortcutKeys = false;
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.aboutToolStripMenuItem.Text = "关于 Selvivan T-Converter";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(0, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(500, 2);
            this.label6.TabIndex = 57;
            // 
            // btnConvert
            // 
            this.btnConvert.BackgroundImage = global::TelvaRio.Properties.Resources.icon_convert___副本___副本;
            this.btnConvert.Location = new System.Drawing.Point(159, 454);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(180, 38);
            this.btnConvert.TabIndex = 0;
            this.btnConvert.Text = " 坐标转换";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 516);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.grpConvert);
            this.Controls.Add(this.txtDes1f);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDesA);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSrt1f);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSrtA);
            this.Controls.Add(this.lblNorBorX);
            this.Controls.Add(this.btnCalcPara);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cboDesEllips);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.grpSRT);
            this.Controls.Add(this.cboSrtEllips);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnConvert);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.Text = "Selvivan T-Converter V1.3";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.grpSRT.ResumeLayout(false);
            this.grpSRT.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpConvert.ResumeLayout(false);
            this.grpConvert.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpSRTdata.ResumeLayout(false);
            this.grpSRTdata.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

    }
}
