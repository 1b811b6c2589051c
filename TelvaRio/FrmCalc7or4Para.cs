/*
 * Collects common points in a grid and turns them into datum-transformation parameters. Grid
 * columns are fixed: 0 is the point name, 1 to 3 the source coordinates, 4 to 6 the destination
 * coordinates, and 7 to 9 the residuals. Both calculate handlers read rows from the top down to
 * the first row with an empty column 1. They split the points into parallel lists and pass these,
 * with settings read from ParaCoord.txt, to the NORRIMEX solvers, then write signed residuals back
 * to the grid. The results stay in fields until the save handler merges them into ParaCoord.txt,
 * so a calculation must run before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelroLin;

namespace TelvaRio
{
    public partial class FrmCalc7or4Para : Form
    {
        /// <summary>
        /// Result of the last seven-parameter solve. The save handler treats a nonzero DX as proof
        /// that a seven-parameter result exists and prefers it over the four-parameter result.
        /// </summary>
        private NORRIMEX7Para m_para7;
        /// <summary>
        /// Replaced by each four-parameter solve. Saving uses it only when m_para7.DX is zero and
        /// Xdelta is nonzero.
        /// </summary>
        private FourPara m_4para = new FourPara();

        /// <summary>
        /// Height-fit coefficients that the NORRIMEXHeiFix calls fill for the chosen mode. The save
        /// handler copies them into ParaCoord and pads them to six values.
        /// </summary>
        private List<double> m_FixHeiAbcdefOut = new List<double>();

        /// <summary>
        /// Fit origin returned by the curved-surface height fit. It is written only in that branch
        /// and is saved for height modes 1 and 2.
        /// </summary>
        private double m_southWhenFixH;
        private double m_westWhenFixH;

        /// <summary>
        /// Set when the form closes, so code holding this form can poll whether it is gone.
        /// </summary>
        public bool m_SubFormClosed;

        /// <summary>
        /// 计算七参数和四参数
        /// </summary>
        public FrmCalc7or4Para()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 导入txt文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFromTxt_Click(object sender, EventArgs e)
        {
            string filePath = "";
            openDialog("打开txt点坐标文件", "多点坐标文件(*.txt)|*.txt", ref filePath);
            // openDialog leaves the path empty on cancel, and File.Exists returns false for an
            // empty path, so a cancel exits here with the grid untouched.
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }
            // The grid is cleared only after a real file is chosen, so old rows and residuals do
            // not mix with the imported points.
            dgrdCoordOfPts.Rows.Clear();
            TwoEllipFor7para twoEllips = new TwoEllipFor7para();
            CTools.ReadPtsDataFor7para(filePath, ref twoEllips);
            string srtNBX ="";
            string srtELY="";
            string desNBX = "";
            string desELY = "";
            for (int i = 0; i < twoEllips.ManyPts.Count; i++)//遍历每个行的数据
            {
                // Geodetic input is in degrees. One degree of latitude is about 111 km, so 4
                // decimals would only resolve about 11 m; 14 decimals keep sub-millimetre detail.
                // Metric values keep 4 decimals, which is 0.1 mm.
                if (radSrtBL.Checked)
                {
                    srtNBX = twoEllips.ManyPts[i].srtNorBorX.ToString("F14");
                    srtELY = twoEllips.ManyPts[i].srtEorLorY.ToString("F14");
                }
                else
                {
                    srtNBX = twoEllips.ManyPts[i].srtNorBorX.ToString("F4");
                    srtELY = twoEllips.ManyPts[i].srtEorLorY.ToString("F4");
                }
                // Destination columns follow the same rule: more decimals for degrees and 4 for
                // metres. Heights are always written with 4 decimals below.
                if (radDesBL.Checked)
                {
                    desNBX = twoEllips.ManyPts[i].desNorBorX.ToString("F14");
                    desELY = twoEllips.ManyPts[i].desEorLorY.ToString("F14");
                }
                else
                {
                    desNBX = twoEllips.ManyPts[i].desNorBorX.ToString("F4");
                    desELY = twoEllips.ManyPts[i].desEorLorY.ToString("F4");
                }
                // Values are added in column order 0 to 6, which matches the column indices the
                // calculate and export handlers read.
                dgrdCoordOfPts.Rows.Add(new object[] { twoEllips.ManyPts[i].Name,
                                                    srtNBX,
                                                    srtELY , 
                                                    twoEllips.ManyPts[i].srthOrHorZ.ToString("F4"), 
                                                    desNBX,  
                                                    desELY,
                                                    twoEllips.ManyPts[i].deshOrHorZ.ToString("F4") });
            }
        }

        /// <summary>
        /// 导出txt文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveToTxt_Click(object sender, EventArgs e)
        {
            string filePath = saveFileToTxt("保存到txt文件","txt文件(*.txt)|*.txt");
            // saveFileToTxt returns an empty string when the dialog is cancelled.
            if (filePath == "")
            {
                return;
            }
            List<string> liPts = new List<string>();
            string oneLine = "";
            // The grid's trailing new-row placeholder has a null name cell, so the loop stops
            // there and writes only filled rows.
            for (int i = 0; i < dgrdCoordOfPts.Rows.Count; i++)
            {
                if (dgrdCoordOfPts[0, i].Value == null)
                {
                    break;
                }
                oneLine = dgrdCoordOfPts[0, i].Value.ToString();
                // Writes only columns 1 to 6, so residuals are not exported. A line looks like
                // "P1,30.5,114.2,50.1,3380000.0,500000.0,45.2", which is the same layout the
                // import reads back.
                for (int j = 1; j <= 6; j++)
                {
                    oneLine = oneLine + "," + dgrdCoordOfPts[j, i].Value.ToString() ;
                }
                liPts.Add(oneLine);
            }
            CTools.saveLiStringToTxt(liPts, filePath);
        }


        /// <summary>
        /// 计算七参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalc7para_Click(object sender, EventArgs e)
        {
            int numbofPts = 0;
            // Counts the leading rows that have a column 1 value. The first blank row ends the
            // point set, even if filled rows follow it.
            for (int i = 0; i < dgrdCoordOfPts.Rows.Count; i++)
            {
                if (dgrdCoordOfPts[1, i].Value == null || dgrdCoordOfPts[1, i].Value.ToString() == "")
                {
                    break;
                }
                numbofPts++;
            }
            // A seven-parameter solve needs at least three common points. Fewer points are
            // rejected before any parsing.
            if (numbofPts <= 2)
            {
                MessageBox.Show("计算7参数至少需要3个公共点!");
                return;
            }
            TwoEllipFor7para twoEllips = new TwoEllipFor7para();
            double srBorX = 0, srELoY = 0, desBorX = 0, desELoY = 0;

            twoEllips.ManyPts.Clear();
            PtsFor7para onePt = new PtsFor7para();
            // Uses the same stop rule as the counting loop, so the point list holds exactly
            // numbofPts entries in grid order.
            for (int i = 0; i < dgrdCoordOfPts.Rows.Count; i++)
            {
                if (dgrdCoordOfPts[1, i].Value == null || dgrdCoordOfPts[1, i].Value.ToString() == "")
                {
                    break;
                }
                onePt = new PtsFor7para();
                // Geodetic degrees are converted to radians for the solver. For example, 30
                // degrees times pi over 180 gives 0.5236 rad. Metric values pass through
                // unchanged.
                if (radSrtBL.Checked)
                {
                    srBorX = CTools.parseDouble(dgrdCoordOfPts[1, i].Value.ToString()) * Math.PI / 180;
                    srELoY = CTools.parseDouble(dgrdCoordOfPts[2, i].Value.ToString()) * Math.PI / 180;
                }
                else
                {
                    srBorX = CTools.parseDouble(dgrdCoordOfPts[1, i].Value.ToString());
                    srELoY = CTools.parseDouble(dgrdCoordOfPts[2, i].Value.ToString());
                }

                if (radDesBL.Checked)
                {
                    desBorX = CTools.parseDouble(dgrdCoordOfPts[4, i].Value.ToString()) * Math.PI / 180;
                    desELoY = CTools.parseDouble(dgrdCoordOfPts[5, i].Value.ToString()) * Math.PI / 180;
                }
                else
                {
                    desBorX = CTools.parseDouble(dgrdCoordOfPts[4, i].Value.ToString());
                    desELoY = CTools.parseDouble(dgrdCoordOfPts[5, i].Value.ToString());
                }

                onePt.Name = dgrdCoordOfPts[0, i].Value.ToString();
                onePt.srtNorBorX = srBorX;
                onePt.srtEorLorY = srELoY;
                onePt.srthOrHorZ = CTools.parseDouble(dgrdCoordOfPts[3, i].Value.ToString());
                onePt.desNorBorX = desBorX;
                onePt.desEorLorY = desELoY;
                onePt.deshOrHorZ = CTools.parseDouble(dgrdCoordOfPts[6, i].Value.ToString());
                twoEllips.ManyPts.Add(onePt);

            }
            // Coordinate type codes passed to the solver are 0 for plane N/E, 1 for geodetic B/L
            // and 2 for spatial XYZ. The radio buttons of each group make exactly one choice.
            if (radSrtNE.Checked)
            {
                twoEllips.SrtTypeOfNEorBLorXYZ = 0;
            }
            else if (radSrtBL.Checked)
            {
                twoEllips.SrtTypeOfNEorBLorXYZ = 1;
            }
            else if (radSrtXYZ.Checked)
            {
                twoEllips.SrtTypeOfNEorBLorXYZ = 2;
            }
            if (radDesNE.Checked)
            {
                twoEllips.DesTypeOfNEorBLorXYZ = 0;
            }
            else if (radDesBL.Checked)
            {
                twoEllips.DesTypeOfNEorBLorXYZ = 1;
            }
            else if (radDesXYZ.Checked)
            {
                twoEllips.DesTypeOfNEorBLorXYZ = 2;
            }
            // Settings are re-read from ParaCoord.txt on every solve, so changes made through the
            // settings dialog apply without reopening the form.
            ParaCoord paraSetting = new ParaCoord() ;
            CTools.ReadParaSetting("ParaCoord.txt", ref paraSetting);
            twoEllips.SrtEllipA = paraSetting.ElliSrtA;
            twoEllips.SrtEllipF = paraSetting.ElliSrtF;
            twoEllips.DesEllipA = paraSetting.ElliDesA;
            twoEllips.DesEllipF = paraSetting.ElliDesF;

            // Only this local copy is changed and it is never saved here. The solver runs with
            // projection method 0 and all use flags cleared.
            paraSetting.ProjectionMethod = 0;
            paraSetting.L0 = paraSetting.L0 + 0;

            paraSetting.IsUsing7para = false;
            paraSetting.IsBigAngle7 = false;
            paraSetting.IsUsing4para = false;
            paraSetting.IsUsingHeiFix = false;

            // Six parallel lists with the same index for the same point. Index i therefore also
            // addresses grid row i when residuals are written back.
            List<double> srtNBoXli = new List<double>();
            List<double> srtELoYli = new List<double>();
            List<double> srthorZli = new List<double>();
            List<double> desNBoXli = new List<double>();
            List<double> desELoYli = new List<double>();
            List<double> deshorZli = new List<double>();
            for (int i = 0; i < twoEllips.ManyPts.Count; i++)
            {
                srtNBoXli.Add(twoEllips.ManyPts[i].srtNorBorX);
                srtELoYli.Add(twoEllips.ManyPts[i].srtEorLorY);
                srthorZli.Add(twoEllips.ManyPts[i].srthOrHorZ);
                desNBoXli.Add(twoEllips.ManyPts[i].desNorBorX);
                desELoYli.Add(twoEllips.ManyPts[i].desEorLorY);
                deshorZli.Add(twoEllips.ManyPts[i].deshOrHorZ);
            }

            m_para7 = NORRIMEXCal7BigAndSmall.Cal7BigAndSmall(paraSetting,
                    twoEllips.SrtTypeOfNEorBLorXYZ, twoEllips.DesTypeOfNEorBLorXYZ,
                    srtNBoXli, srtELoYli, srthorZli, desNBoXli, desELoYli, deshorZli);
            // Writes para7.txt relative to the working directory and opens it in Notepad for
            // inspection. Notepad runs as a separate process and does not block the form.
            CTools.Save7paraToLiString(m_para7, "para7.txt");
            System.Diagnostics.Process.Start("NOTEPAD.exe", "para7.txt");

            List<double> canchaNEli = new List<double>();
            List<double> canchaELi = new List<double>();
            List<double> canchahli = new List<double>();
            // Uses the same settings and lists as the solve, so each residual lines up with its
            // input point.
            NORRIMEXCal7BigAndSmall.GetCanChaWhen7para(paraSetting,m_para7,
                    twoEllips.SrtTypeOfNEorBLorXYZ, twoEllips.DesTypeOfNEorBLorXYZ,
                    srtNBoXli, srtELoYli, srthorZli, desNBoXli, desELoYli, deshorZli, 
                    canchaNEli, canchaELi, canchahli);
            Console.WriteLine(canchaNEli[0]);
            // Residuals go into columns 7 to 9 with an explicit sign, for example 0.0123 shows as
            // "+0.0123".
            for (int i = 0; i < canchaNEli.Count; i++)
            {
                //残差N(当地)和大地纬度X，一样
                dgrdCoordOfPts[7, i].Value = getDoubleToStringPositiveSign(canchaNEli[i],4);
                dgrdCoordOfPts[8, i].Value = getDoubleToStringPositiveSign(canchaELi[i], 4);
                dgrdCoordOfPts[9, i].Value = getDoubleToStringPositiveSign(canchahli[i], 4);
            }


        }


        /// <summary>
        /// 计算四参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalc4paraFixH_Click(object sender, EventArgs e)
        {
            int numbofPts = 0;
            for (int i = 0; i < dgrdCoordOfPts.Rows.Count; i++)
            {
                if (dgrdCoordOfPts[1, i].Value == null || dgrdCoordOfPts[1, i].Value.ToString() == "")
                {
                    break;
                }
                numbofPts++;
            }
            // A four-parameter plane fit needs at least two points. The height modes below raise
            // that minimum.
            if (numbofPts <= 1)
            {
                MessageBox.Show("计算4参数至少需要2个公共点!");
                return;
            }
            // Index 1 is the plane height fit, which needs three points. Index 0, the constant
            // correction, adds no extra minimum.
            if (cboFixHwhenCalc.SelectedIndex == 1 && numbofPts<=2)
            {
                MessageBox.Show("高程采用平面拟合的话至少需要3个公共点!如果点数不足可采用高程固定差改正!");
                return;
            }
            // Index 2 is the curved-surface fit, which needs six points. For example, five points
            // with the curved mode are rejected here before anything is computed.
            if (cboFixHwhenCalc.SelectedIndex == 2 && numbofPts <= 5)
            {
                MessageBox.Show("高程采用曲面拟合的话至少需要6个公共点!如果点数不足可采用高程固定差改正或者平面拟合!");
                return;
            }

            TwoEllipFor7para twoEllips = new TwoEllipFor7para();
            double srBorX = 0, srELoY = 0, desBorX = 0, desELoY = 0;

            twoEllips.ManyPts.Clear();
            PtsFor7para onePt = new PtsFor7para();
            for (int i = 0; i < dgrdCoordOfPts.Rows.Count; i++)
            {
                if (dgrdCoordOfPts[1, i].Value == null || dgrdCoordOfPts[1, i].Value.ToString() == "")
                {
                    break;
                }
                onePt = new PtsFor7para();
                if (radSrtBL.Checked)
                {
                    srBorX = CTools.parseDouble(dgrdCoordOfPts[1, i].Value.ToString()) * Math.PI / 180;
                    srELoY = CTools.parseDouble(dgrdCoordOfPts[2, i].Value.ToString()) * Math.PI / 180;
                }
                else
                {
                    srBorX = CTools.parseDouble(dgrdCoordOfPts[1, i].Value.ToString());
                    srELoY = CTools.parseDouble(dgrdCoordOfPts[2, i].Value.ToString());
                }

                if (radDesBL.Checked)
                {
                    desBorX = CTools.parseDouble(dgrdCoordOfPts[4, i].Value.ToString()) * Math.PI / 180;
                    desELoY = CTools.parseDouble(dgrdCoordOfPts[5, i].Value.ToString()) * Math.PI / 180;
                }
                else
                {
                    desBorX = CTools.parseDouble(dgrdCoordOfPts[4, i].Value.ToString());
                    desELoY = CTools.parseDouble(dgrdCoordOfPts[5, i].Value.ToString());
                }

                onePt.Name = dgrdCoordOfPts[0, i].Value.ToString();
                onePt.srtNorBorX = srBorX;
                onePt.srtEorLorY = srELoY;
                onePt.srthOrHorZ = CTools.parseDouble(dgrdCoordOfPts[3, i].Value.ToString());
                onePt.desNorBorX = desBorX;
                onePt.desEorLorY = desELoY;
                onePt.deshOrHorZ = CTools.parseDouble(dgrdCoordOfPts[6, i].Value.ToString());
                twoEllips.ManyPts.Add(onePt);

            }
            if (radSrtNE.Checked)
            {
                twoEllips.SrtTypeOfNEorBLorXYZ = 0;
            }
            else if (radSrtBL.Checked)
            {
                twoEllips.SrtTypeOfNEorBLorXYZ = 1;
            }
            else if (radSrtXYZ.Checked)
            {
                twoEllips.SrtTypeOfNEorBLorXYZ = 2;
            }
            if (radDesNE.Checked)
            {
                twoEllips.DesTypeOfNEorBLorXYZ = 0;
            }
            else if (radDesBL.Checked)
            {
                twoEllips.DesTypeOfNEorBLorXYZ = 1;
            }
            else if (radDesXYZ.Checked)
            {
                twoEllips.DesTypeOfNEorBLorXYZ = 2;
            }
            ParaCoord paraSetting = new ParaCoord();
            CTools.ReadParaSetting("ParaCoord.txt", ref paraSetting);
            twoEllips.SrtEllipA = paraSetting.ElliSrtA;
            twoEllips.SrtEllipF = paraSetting.ElliSrtF;
            twoEllips.DesEllipA = paraSetting.ElliDesA;
            twoEllips.DesEllipF = paraSetting.ElliDesF;

            paraSetting.IsUsing7para = false;
            paraSetting.IsBigAngle7 = false;
            paraSetting.IsUsing4para = false;
            paraSetting.IsUsingHeiFix = false;

            List<double> srtNBoXli = new List<double>();
            List<double> srtELoYli = new List<double>();
            List<double> srthorZli = new List<double>();
            List<double> desNBoXli = new List<double>();
            List<double> desELoYli = new List<double>();
            List<double> deshorZli = new List<double>();
            for (int i = 0; i < twoEllips.ManyPts.Count; i++)
            {
                srtNBoXli.Add(twoEllips.ManyPts[i].srtNorBorX);
                srtELoYli.Add(twoEllips.ManyPts[i].srtEorLorY);
                srthorZli.Add(twoEllips.ManyPts[i].srthOrHorZ);
                desNBoXli.Add(twoEllips.ManyPts[i].desNorBorX);
                desELoYli.Add(twoEllips.ManyPts[i].desEorLorY);
                deshorZli.Add(twoEllips.ManyPts[i].deshOrHorZ);
            }
            //计算4参数 m_4para
            m_4para = NORRIMEXCal4para.Cal4Para(paraSetting,
                twoEllips.SrtTypeOfNEorBLorXYZ, twoEllips.DesTypeOfNEorBLorXYZ,
                srtNBoXli, srtELoYli, srthorZli, desNBoXli, desELoYli, deshorZli);
            // Writes para4.txt relative to the working directory and shows it in Notepad, as the
            // seven-parameter path does.
            CTools.Save4paraToLiString(m_4para, "para4.txt");
            System.Diagnostics.Process.Start("NOTEPAD.exe", "para4.txt");

            //计算4参数残差
            List<double> canchaNEli = new List<double>();
            List<double> canchaELi = new List<double>();
            // Only N and E residuals come back here. Column 9 is filled afterwards by the height
            // branch matching the combo selection.
            NORRIMEXCal4para.GetCanChaWhen4para(paraSetting,m_4para, 
                twoEllips.SrtTypeOfNEorBLorXYZ, twoEllips.DesTypeOfNEorBLorXYZ,
                srtNBoXli, srtELoYli, srthorZli, desNBoXli, desELoYli, deshorZli, 
                canchaNEli, canchaELi);
             
            for (int i = 0; i < canchaNEli.Count; i++)
            {
                //残差N(当地)和大地纬度X，一样
                dgrdCoordOfPts[7, i].Value = getDoubleToStringPositiveSign(canchaNEli[i],4);
                dgrdCoordOfPts[8, i].Value = getDoubleToStringPositiveSign(canchaELi[i], 4);
            }

            // Constant correction: first fit the coefficients from source and destination heights,
            // then apply them to the source heights. The residual is destination minus fitted
            // height; for example, 52.30 minus 52.27 shows as "+0.0300".
            if (cboFixHwhenCalc.SelectedIndex == 0)
            {
                NORRIMEXHeiFix.CalcHeightConstCorrection(srthorZli, deshorZli, m_FixHeiAbcdefOut);

                List<double> liNewH = new List<double>();
                NORRIMEXHeiFix.GetLocalHeightByConstCorrection(srthorZli, m_FixHeiAbcdefOut, liNewH);
                for (int i = 0; i < liNewH.Count; i++)
                {
                    dgrdCoordOfPts[9, i].Value = getDoubleToStringPositiveSign(deshorZli[i] - liNewH[i],4);
                }
            }
            else if (cboFixHwhenCalc.SelectedIndex == 1)
            {
                // Plane fit of height against the source horizontal coordinates and heights. The
                // coefficients go into m_FixHeiAbcdefOut and are then evaluated at the same points
                // to get the residuals.
                NORRIMEXHeiFix.PlaneHeightFitSrtNorEasAndSubH(paraSetting,
                    twoEllips.SrtTypeOfNEorBLorXYZ, 
                    srtNBoXli, srtELoYli, srthorZli, deshorZli, m_FixHeiAbcdefOut);
                List<double> desNewhorZli = new List<double>();
                NORRIMEXHeiFix.GetLocalHeightBySrtAndSubHeiPlaneAbc(paraSetting,
                    twoEllips.SrtTypeOfNEorBLorXYZ,
                    m_FixHeiAbcdefOut,
                    srtNBoXli, srtELoYli, srthorZli,desNewhorZli);
                for (int i = 0; i < desNewhorZli.Count; i++)
                {
                    dgrdCoordOfPts[9, i].Value = getDoubleToStringPositiveSign(deshorZli[i] - desNewhorZli[i],4);
                }
            }
            else if (cboFixHwhenCalc.SelectedIndex == 2)
            {
                double westDeg = 0, southDeg = 0;
                // The curved-surface fit also returns an origin through southDeg and westDeg. The
                // evaluation must get the same origin, and the fields keep it for saving.
                NORRIMEXHeiFix.GetABCDEFwhenCurvedSurface(paraSetting, 
                    twoEllips.SrtTypeOfNEorBLorXYZ, 
                    srtNBoXli, srtELoYli, srthorZli, deshorZli, 
                    m_FixHeiAbcdefOut, ref southDeg, ref westDeg);
                m_southWhenFixH = southDeg;
                m_westWhenFixH = westDeg;
                List<double> desNewhorZli = new List<double>();
                NORRIMEXHeiFix.GetOnePtsHeiWhenOnCurvedSurface( paraSetting, 
                    twoEllips.SrtTypeOfNEorBLorXYZ, 
                    srtNBoXli, srtELoYli, srthorZli,
                    southDeg, westDeg, m_FixHeiAbcdefOut, desNewhorZli);
                for (int i = 0; i < desNewhorZli.Count; i++)
                {
                    dgrdCoordOfPts[9, i].Value = getDoubleToStringPositiveSign(deshorZli[i] - desNewhorZli[i],4);
                }
            }
        }


        private void openDialog(string title, string filter, ref string filePath)
        {
            // Reset first so the caller sees an empty path whenever the dialog is cancelled or
            // returns no name.
            filePath = "";
            OpenFileDialog dialog = new OpenFileDialog();
            // The dialog starts in the executable's folder, where the tool keeps its own text
            // files.
            dialog.InitialDirectory = Application.StartupPath;
            dialog.Title = title;
            dialog.Filter = filter;
            dialog.FileName = "";
            if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName != "")
            {
                filePath = dialog.FileName;
            }
        }
        /// <summary>
        /// Returns the chosen path, or an empty string on cancel, which btnSaveToTxt checks for.
        /// </summary>
        private string saveFileToTxt(string title, string filter)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Title = title;
            saveDlg.Filter = filter;
            saveDlg.FileName = "";
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                return saveDlg.FileName;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Adds "+" to zero and positive values so residual signs are always visible. For example,
        /// 0 with 4 digits becomes "+0.0000" and -0.0123 becomes "-0.0123".
        /// </summary>
        private string getDoubleToStringPositiveSign(double dblInput, int numbOfPoint)
        {
            if (dblInput >= 0)
            {
                return "+" + dblInput.ToString("F" + numbOfPoint.ToString());
            }
            else
            {
                return dblInput.ToString("F" + numbOfPoint.ToString()); ;
            }
        }
        /// <summary>
        /// CheckedChanged fires on both the button being unchecked and the one being checked. The
        /// Checked guard lets only the newly selected type relabel the source headers. Columns are
        /// found by their Name.
        /// </summary>
        private void radSrtNE_CheckedChanged(object sender, EventArgs e)
        {
            if (radSrtNE.Checked)
            {
                dgrdCoordOfPts.Columns["ColSrtNorBorX"].HeaderText = "坐标N(m)";
                dgrdCoordOfPts.Columns["ColSrtEorLorY"].HeaderText = "坐标E";
                dgrdCoordOfPts.Columns["ColsrthOrHorZ"].HeaderText = "坐标h";
            }
        }

        /// <summary>
        /// Relabels the source columns for geodetic input in degrees, which matches the
        /// degree-to-radian conversion in the calculate handlers.
        /// </summary>
        private void radSrtBL_CheckedChanged(object sender, EventArgs e)
        {
            if (radSrtBL.Checked)
            {
                dgrdCoordOfPts.Columns["ColSrtNorBorX"].HeaderText = "纬度B(度)";
                dgrdCoordOfPts.Columns["ColSrtEorLorY"].HeaderText = "经度L";
                dgrdCoordOfPts.Columns["ColsrthOrHorZ"].HeaderText = "大地高H";
            }
        }

        /// <summary>
        /// Relabels the source columns for spatial XYZ input in metres.
        /// </summary>
        private void radSrtXYZ_CheckedChanged(object sender, EventArgs e)
        {
            if (radSrtXYZ.Checked)
            {
                dgrdCoordOfPts.Columns["ColSrtNorBorX"].HeaderText = "坐标X(m)";
                dgrdCoordOfPts.Columns["ColSrtEorLorY"].HeaderText = "坐标Y";
                dgrdCoordOfPts.Columns["ColsrthOrHorZ"].HeaderText = "坐标Z";
            }
        }

        /// <summary>
        /// Relabels the destination headers for plane N/E. The same Checked guard keeps only the
        /// selected button acting.
        /// </summary>
        private void radDesNE_CheckedChanged(object sender, EventArgs e)
        {
            if (radDesNE.Checked)
            {
                dgrdCoordOfPts.Columns["ColDesNorBorX"].HeaderText = "坐标N(m)";
                dgrdCoordOfPts.Columns["ColDesEorLorY"].HeaderText = "坐标E";
                dgrdCoordOfPts.Columns["ColDeshOrHorZ"].HeaderText = "坐标h";
            }
        }

        /// <summary>
        /// Relabels the destination columns for geodetic degrees.
        /// </summary>
        private void radDesBL_CheckedChanged(object sender, EventArgs e)
        {
            if (radDesBL.Checked)
            {
                dgrdCoordOfPts.Columns["ColDesNorBorX"].HeaderText = "纬度B(度)";
                dgrdCoordOfPts.Columns["ColDesEorLorY"].HeaderText = "经度L";
                dgrdCoordOfPts.Columns["ColDeshOrHorZ"].HeaderText = "大地高H";
            }
        }

        /// <summary>
        /// Relabels the destination columns for spatial XYZ in metres.
        /// </summary>
        private void radDesXYZ_CheckedChanged(object sender, EventArgs e)
        {
            if (radDesXYZ.Checked)
            {
                dgrdCoordOfPts.Columns["ColDesNorBorX"].HeaderText = "坐标X(m)";
                dgrdCoordOfPts.Columns["ColDesEorLorY"].HeaderText = "坐标Y(m)";
                dgrdCoordOfPts.Columns["ColDeshOrHorZ"].HeaderText = "坐标Z(m)";
            }
        }

        /// <summary>
        /// 保存参数到ParaCoord.txt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveParaToTxt_Click(object sender, EventArgs e)
        {
            // Reads the existing file first, so ellipsoid and projection settings survive. Only
            // the transformation and height-fit fields are overwritten.
            ParaCoord paraCoord = new ParaCoord() ;
            CTools.ReadParaSetting("ParaCoord.txt", ref paraCoord);
            // The seven-parameter result wins whenever its DX is nonzero, even if a four-parameter
            // solve ran later. Only one of the two use flags ends up true.
            if (m_para7.DX != 0)
            {
                paraCoord.IsUsing7para = true;
                paraCoord.IsUsing4para = false;
                // Maps the solver fields onto the settings names: DX, DY, DZ to dx7, dy7, dz7; WX,
                // WY, WZ to rx7, ry7, rz7; and K to sc7.
                paraCoord.dx7 = m_para7.DX;
                paraCoord.dy7 = m_para7.DY;
                paraCoord.dz7 = m_para7.DZ;
                paraCoord.rx7 = m_para7.WX;
                paraCoord.ry7 = m_para7.WY;
                paraCoord.rz7 = m_para7.WZ;
                paraCoord.sc7 = m_para7.K;
            }
            else if (m_4para.Xdelta != 0)
            {
                // The four-parameter branch also switches height fitting on, because these
                // parameters are saved together with the height model.
                paraCoord.IsUsing4para = true;
                paraCoord.IsUsing7para = false;
                paraCoord.dx4 = m_4para.Xdelta;
                paraCoord.dy4 = m_4para.Ydelta;
                paraCoord.r4 = m_4para.Rotate;
                paraCoord.sc4 = m_4para.Scale;

                paraCoord.IsUsingHeiFix = true;
                // The height mode is taken from the combo box as it stands at save time.
                paraCoord.HeiMode = cboFixHwhenCalc.SelectedIndex;
                // The fit origin is stored only for modes 1 and 2. Mode 0 leaves the values
                // already in the file.
                if (paraCoord.HeiMode >= 1)
                {
                    paraCoord.WestWhenFixH = m_westWhenFixH;
                    paraCoord.SouthWhenFixH = m_southWhenFixH;
                }
                // Replaces any earlier coefficients instead of appending to them.
                paraCoord.abcdefWhenHeight.Clear();
                for (int i = 0; i < m_FixHeiAbcdefOut.Count; i++)
                {
                    paraCoord.abcdefWhenHeight.Add(m_FixHeiAbcdefOut[i]);
                }
                // Pads the list to at least six entries. For example, three plane coefficients a,
                // b, c become a, b, c, 0, 0, 0, so the file always holds a full set.
                while (paraCoord.abcdefWhenHeight.Count <= 5)
                {
                    paraCoord.abcdefWhenHeight.Add(0);
                }

            }
            // The button's DialogResult is OK, so when this form is shown as a dialog it closes
            // after the message.
            CTools.SaveParaSettingTxt(paraCoord, "ParaCoord.txt");
            MessageBox.Show("保存成功!地址exe所在目录下的[ParaCoord.txt]");
        }


        private void FrmCalc7or4Para_Load(object sender, EventArgs e)
        {
            //默认曲面模型
            cboFixHwhenCalc.SelectedIndex = 2;
            readParaFromTxtToUI();
        }
        /// <summary>
        /// Fills both ellipsoid combos from Ellipse.txt, then selects the names stored in
        /// ParaCoord.txt and shows their a and 1/f. These controls are disabled and only display
        /// the settings.
        /// </summary>
        private void readParaFromTxtToUI()
        {
            //加载椭球
            List<EllipAandF> liEllip = new List<EllipAandF>();
            CTools.ReadEllips("Ellipse.txt", liEllip);
            cboEllipsSrt.Items.Clear();
            cboEllipsDes.Items.Clear();
            for (int i = 0; i < liEllip.Count; i++)
            {
                cboEllipsSrt.Items.Add(liEllip[i].NameEllip);
                cboEllipsDes.Items.Add(liEllip[i].NameEllip);
            }
            //加载投影信息
            ParaCoord paraCoord = new ParaCoord();
            CTools.ReadParaSetting("ParaCoord.txt", ref paraCoord);
            bool[] bolsrtDes = new bool[2] { false, false };
            // Stops early once both names are found. One entry may match both the source and the
            // destination.
            for (int i = 0; i < liEllip.Count; i++)
            {
                if (paraCoord.EllipSrtName == liEllip[i].NameEllip)
                {
                    cboEllipsSrt.SelectedIndex = i;
                    txtSrtA.Text = liEllip[i].A.ToString();
                    txtSrt1f.Text = liEllip[i].F.ToString();
                    bolsrtDes[0] = true;
                }
                if (paraCoord.EllipDesName == liEllip[i].NameEllip)
                {
                    cboEllipsDes.SelectedIndex = i;
                    txtDesA.Text = liEllip[i].A.ToString();
                    txtDes1f.Text = liEllip[i].F.ToString();
                    bolsrtDes[1] = true;
                }
                if (bolsrtDes[0] && bolsrtDes[1])
                {
                    break;
                }
            }
            // If either stored name is missing from the list, both combos fall back to fixed
            // indices 2 and 1, and the a and 1/f boxes keep their previous text.
            if (!bolsrtDes[0] || !bolsrtDes[1])
            {
                cboEllipsSrt.SelectedIndex = 2;
                cboEllipsDes.SelectedIndex = 1;
            }
            cboProj.SelectedIndex = paraCoord.ProjectionMethod;
            // L0 is stored in radians. Dms converts it for display as degrees, minutes and
            // seconds.
            Dms aDms = new Dms();
            aDms.Radian = paraCoord.L0;
            txtLonCenter.Text = aDms.ToString(Dms.StringType.DD_MM_SS);
            txtEastFalse.Text = paraCoord.EConst.ToString("F4");

        }
        /// <summary>
        /// 设置投影参数和两个椭球
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetProjectonAndEllips_Click(object sender, EventArgs e)
        {
            FrmCoord aFrm = new FrmCoord(true);
            // Modal settings dialog. The display is reloaded only on OK, so a cancel leaves it
            // unchanged.
            if (aFrm.ShowDialog(this) == DialogResult.OK)
            {
                readParaFromTxtToUI();
            }
        }

        private void FrmCalc7or4Para_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets code holding this form see that it has closed.
            m_SubFormClosed = true;
        }
    }
}
