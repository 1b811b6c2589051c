/*
 * Reads and writes the plain-text files that hold ellipsoids, control-point pairs, transform
 * results and the full conversion settings, parsing each line either by comma position or by the
 * text after its first colon. Dms keeps an angle both as degree, minute and second parts and as
 * radians, and converts between the two and to and from several string layouts. The settings
 * reader uses Dms to turn DD:MM:SS text into radians, and the settings writer uses it to turn
 * radians back into that text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace WelroLin
{
    /// <summary>
    /// Static helpers only; nothing is kept between calls, so every reader fills or replaces what
    /// the caller passes in.
    /// </summary>
    public class CTools
    {
        /// <summary>
        /// Appends each line of the file to liLineOut, so lines from earlier calls stay in front of
        /// the new ones.
        /// </summary>
        public static bool getAllLineFromTxt(string path, List<string> liLineOut)
        {
            // Encoding.Default is the system ANSI code page, so the Chinese labels written by the
            // save methods read back correctly only on a machine with the same code page.
            StreamReader sr = new StreamReader(path, Encoding.Default);

            string tmpString;
            //读取源文件的内容

            tmpString = sr.ReadLine();
            // Reading stops at the first empty line as well as at end of file, so anything after a
            // blank line is never seen by the callers.
            while (tmpString != null && tmpString != "")
            {
                liLineOut.Add(tmpString);
                tmpString = sr.ReadLine();
            }
            sr.Close();
            // Always returns true; a missing or locked file surfaces as an exception from the
            // StreamReader constructor, not as false.
            return true;
        }

        /// <summary>
        /// The false argument makes StreamWriter overwrite pathOut rather than append, and each
        /// string becomes one line.
        /// </summary>
        public static void saveLiStringToTxt(List<string> liStringIn, string pathOut)
        {
            StreamWriter sw = new StreamWriter(pathOut, false, Encoding.Default);
            for (int i = 0; i < liStringIn.Count; i++)
            {
                sw.WriteLine(liStringIn[i]);
            }
            sw.Close();
        }

        /// <summary>
        /// Each line is "name,srcX,srcY,srcZ,desX,desY,desZ"; the source triple and the target
        /// triple form one control-point pair for solving a seven-parameter set.
        /// </summary>
        public static bool ReadPtsDataFor7para(string pathTxt, ref TwoEllipFor7para teOut)
        {
            if (!File.Exists(pathTxt))
            {
                return false;
            }
            List<string> Allline = new List<string>();
            getAllLineFromTxt(pathTxt, Allline);
            // Cleared before parsing, so the result holds only this file's points.
            teOut.ManyPts.Clear();
            PtsFor7para onePair = new PtsFor7para();
            for (int i = 0; i < Allline.Count; i++)
            {
                onePair = new PtsFor7para();
                string[] fields = Allline[i].Split(',');
                // A line needs at least seven comma fields; fields past the seventh are ignored.
                // On a short line the method returns false, but pairs from earlier lines remain in
                // ManyPts.
                if (fields.Length <= 6)
                {
                    return false;
                }
                onePair.Name = fields[0];
                onePair.srtNorBorX = parseDouble(fields[1]);
                onePair.srtEorLorY = parseDouble(fields[2]);
                onePair.srthOrHorZ = parseDouble(fields[3]);
                onePair.desNorBorX = parseDouble(fields[4]);
                onePair.desEorLorY = parseDouble(fields[5]);
                onePair.deshOrHorZ = parseDouble(fields[6]);
                teOut.ManyPts.Add(onePair);
            }
            return true;
        }


        /// <summary>
        /// Writes the seven parameters as labelled text: shifts in metres, rotations turned from
        /// radians into arcseconds, and the scale as stored.
        /// </summary>
        public static void Save7paraToLiString(NORRIMEX7Para pa7, string pathToSave)
        {
            List<string> liOut = new List<string>();
            liOut.Add("X平移(m): " + pa7.DX.ToString("F4"));
            liOut.Add("Y平移(m): " + pa7.DY.ToString("F4"));
            liOut.Add("Z平移(m): " + pa7.DZ.ToString("F4"));
            // Radians to arcseconds multiplies by 180·3600/π ≈ 206264.806, so 1e-5 rad is written
            // as about 2.0626 seconds.
            liOut.Add("X旋转(秒): " + (pa7.WX * 180.0 * 3600.0 / Math.PI).ToString("F14"));
            liOut.Add("Y旋转(秒): " + (pa7.WY * 180.0 * 3600.0 / Math.PI).ToString("F14"));
            liOut.Add("Z旋转(秒): " + (pa7.WZ * 180.0 * 3600.0 / Math.PI).ToString("F14"));
            // K is written unconverted under a ppm label.
            liOut.Add("尺度(PPM): " + pa7.K.ToString("F14"));
            saveLiStringToTxt(liOut, pathToSave);
        }

        /// <summary>
        /// Writes the plane four-parameter result: the two shifts, the rotation turned from radians
        /// into degrees, and the scale factor, which is near 1 rather than in ppm.
        /// </summary>
        public static void Save4paraToLiString(FourPara pa4, string pathToSave)
        {
            List<string> liOut = new List<string>();
            liOut.Add("X平移(m): " + pa4.Xdelta.ToString("F4"));
            liOut.Add("Y平移(m): " + pa4.Ydelta.ToString("F4"));
            liOut.Add("坐标系旋转(度): " + (pa4.Rotate * 180.0 / Math.PI).ToString("F14"));
            liOut.Add("尺度(接近1): " + pa4.Scale.ToString("F14"));
            saveLiStringToTxt(liOut, pathToSave);
        }




        /// <summary>
        /// Fields are taken by line position, not by the key before the colon, so the line order
        /// must match the one SaveParaSettingTxt writes.
        /// </summary>
        public static bool ReadParaSetting(string pathTxt, ref ParaCoord paraOut)
        {
            if (!File.Exists(pathTxt))
            {
                return false;
            }
            List<string> Allline = new List<string>();
            getAllLineFromTxt(pathTxt, Allline);
            // At least 40 lines (indices 0 to 39) are needed; the last two, for the fixed south
            // and west values, are optional.
            if (Allline.Count <= 39)
            {
                return false;
            }
            // The key before the first colon is dropped and the rest is parsed; a number that does
            // not parse becomes 0 rather than failing the read.
            paraOut.EllipSrtName = getRightStringWhenColon(Allline[0]);
            paraOut.ElliSrtA =parseDouble( getRightStringWhenColon(Allline[1]));
            paraOut.ElliSrtF =parseDouble( getRightStringWhenColon(Allline[2]));
            paraOut.EllipDesName =getRightStringWhenColon(Allline[3]);
            paraOut.ElliDesA =parseDouble(getRightStringWhenColon(Allline[4]));
            paraOut.ElliDesF = parseDouble(getRightStringWhenColon( Allline[5]));

            paraOut.ProjectionMethod = ParseInt(getRightStringWhenColon(Allline[6]));
            Dms tmpDms = new Dms();
            // Angles are stored as DD:MM:SS text, for example "L0:120:30:00.0000"; only the first
            // colon is cut, so "120:30:00.0000" reaches Dms, which gives 120.5° as about 2.10312
            // rad.
            tmpDms.FromString(getRightStringWhenColon(Allline[7]), Dms.StringType.DD_MM_SS);
            paraOut.L0 = tmpDms.Radian;
            tmpDms.FromString(getRightStringWhenColon(Allline[8]), Dms.StringType.DD_MM_SS);
            paraOut.B0 = tmpDms.Radian;
            tmpDms.FromString(getRightStringWhenColon(Allline[9]), Dms.StringType.DD_MM_SS);
            paraOut.B1 = tmpDms.Radian;
            tmpDms.FromString(getRightStringWhenColon(Allline[10]), Dms.StringType.DD_MM_SS);
            paraOut.B2 = tmpDms.Radian;
            paraOut.Kprojection = parseDouble(getRightStringWhenColon(Allline[11]));
            paraOut.NConst = parseDouble(getRightStringWhenColon(Allline[12]));
            paraOut.EConst = parseDouble(getRightStringWhenColon(Allline[13]));
            paraOut.H0 = parseDouble(getRightStringWhenColon(Allline[14]));
            paraOut.IsSouthSemiSphere = getBoolTrueOrFalse(getRightStringWhenColon(Allline[15]));
            paraOut.IsNorthPostive = getBoolTrueOrFalse(getRightStringWhenColon(Allline[16]));
            paraOut.IsEastPostive = getBoolTrueOrFalse(getRightStringWhenColon(Allline[17]));

            paraOut.IsUsing7para = getBoolTrueOrFalse(getRightStringWhenColon(Allline[18]));
            paraOut.IsBigAngle7 = getBoolTrueOrFalse(getRightStringWhenColon(Allline[19]));
            paraOut.dx7 = parseDouble(getRightStringWhenColon(Allline[20]));
            paraOut.dy7 = parseDouble(getRightStringWhenColon(Allline[21]));
            paraOut.dz7 = parseDouble(getRightStringWhenColon(Allline[22]));

            // The file gives the rotation in arcseconds and it is kept in radians: 1.5″ × π / 3600
            // / 180 ≈ 7.272e-6 rad.
            paraOut.rx7 = parseDouble(getRightStringWhenColon(Allline[23])) * Math.PI/ 3600.0 / 180.0;
            paraOut.ry7 = parseDouble(getRightStringWhenColon(Allline[24])) * Math.PI/ 3600.0 / 180.0;
            paraOut.rz7 = parseDouble(getRightStringWhenColon(Allline[25])) * Math.PI/ 3600.0 / 180.0;
            paraOut.sc7 = parseDouble(getRightStringWhenColon(Allline[26]));

            paraOut.IsUsing4para = getBoolTrueOrFalse(getRightStringWhenColon(Allline[27]));
            paraOut.dx4 = parseDouble(getRightStringWhenColon(Allline[28]));
            paraOut.dy4 = parseDouble(getRightStringWhenColon(Allline[29]));
            // The four-parameter rotation is read in degrees and kept in radians; 0.5° becomes
            // about 0.0087266 rad.
            paraOut.r4 = parseDouble(getRightStringWhenColon(Allline[30]))*Math.PI/ 180.0;
            paraOut.sc4 = parseDouble(getRightStringWhenColon(Allline[31]));

            paraOut.IsUsingHeiFix = getBoolTrueOrFalse(getRightStringWhenColon(Allline[32]));
            paraOut.HeiMode = ParseInt(getRightStringWhenColon(Allline[33]));
            // The six height coefficients replace any already in abcdefWhenHeight, so entries 0 to
            // 5, which SaveParaSettingTxt writes back, are the file's.
            paraOut.abcdefWhenHeight.Clear();
            paraOut.abcdefWhenHeight.Add(parseDouble(getRightStringWhenColon(Allline[34])));
            paraOut.abcdefWhenHeight.Add(parseDouble(getRightStringWhenColon(Allline[35])));
            paraOut.abcdefWhenHeight.Add(parseDouble(getRightStringWhenColon(Allline[36])));
            paraOut.abcdefWhenHeight.Add(parseDouble(getRightStringWhenColon(Allline[37])));
            paraOut.abcdefWhenHeight.Add(parseDouble(getRightStringWhenColon(Allline[38])));
            paraOut.abcdefWhenHeight.Add(parseDouble(getRightStringWhenColon(Allline[39])));
            // Files with only 40 lines leave SouthWhenFixH and WestWhenFixH as they were in
            // paraOut.
            if (Allline.Count >= 42)
            {
                paraOut.SouthWhenFixH = parseDouble(getRightStringWhenColon(Allline[40]));
                paraOut.WestWhenFixH = parseDouble(getRightStringWhenColon(Allline[41]));
            }


            return true;

        }

        /// <summary>
        /// Writes 42 "key:value" lines in the same order ReadParaSetting reads them. Radians become
        /// DD:MM:SS text or arcseconds or degrees, the inverse of the conversions applied when
        /// reading.
        /// </summary>
        public static void SaveParaSettingTxt(ParaCoord paraIn, string pathTxt)
        {
            List<string> liOut = new List<string>();
            string htmpTitle = "";

            htmpTitle = "ElliSrtName:" + paraIn.EllipSrtName;
            liOut.Add(htmpTitle);

            htmpTitle = "ElliSrtA:" + paraIn.ElliSrtA.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "ElliSrtF:" + paraIn.ElliSrtF.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "ElliDesName:" + paraIn.EllipDesName;
            liOut.Add(htmpTitle);

            htmpTitle = "ElliDesA:" + paraIn.ElliDesA.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "ElliDesF:" + paraIn.ElliDesF.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "ProjectionMethod:" + paraIn.ProjectionMethod.ToString();
            liOut.Add(htmpTitle);

            Dms tmpDms = new Dms();
            tmpDms.Radian = paraIn.L0;
            htmpTitle = "L0:" + tmpDms.ToString(Dms.StringType.DD_MM_SS);
            liOut.Add(htmpTitle);

            tmpDms.Radian = paraIn.B0;
            htmpTitle = "B0:" + tmpDms.ToString(Dms.StringType.DD_MM_SS);
            liOut.Add(htmpTitle);

            tmpDms.Radian = paraIn.B1;
            htmpTitle = "B1:" + tmpDms.ToString(Dms.StringType.DD_MM_SS);
            liOut.Add(htmpTitle);

            tmpDms.Radian = paraIn.B2;
            htmpTitle = "B2:" + tmpDms.ToString(Dms.StringType.DD_MM_SS);
            liOut.Add(htmpTitle);

            htmpTitle = "Kproj:" + paraIn.Kprojection.ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "NConst:" + paraIn.NConst.ToString("F4");
            liOut.Add(htmpTitle);

            htmpTitle = "EConst:" + paraIn.EConst.ToString("F4");
            liOut.Add(htmpTitle);

            htmpTitle = "H0proj:" + paraIn.H0.ToString("F4");
            liOut.Add(htmpTitle);

            // bool.ToString gives "True" or "False", which getBoolTrueOrFalse accepts because it
            // lower-cases its input.
            htmpTitle = "IsSouthSemiSphere:" + paraIn.IsSouthSemiSphere.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "IsNorPositive:" + paraIn.IsNorthPostive.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "IsEasPositive:" + paraIn.IsEastPostive.ToString();
            liOut.Add(htmpTitle);



            htmpTitle = "IsUsing7para:" + paraIn.IsUsing7para.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "IsBigAngleWhen7:" + paraIn.IsBigAngle7.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "dx7:" + paraIn.dx7.ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "dy7:" + paraIn.dy7.ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "dz7:" + paraIn.dz7.ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "rx7(秒):" + (paraIn.rx7 * 180.0 * 3600.0 / Math.PI).ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "ry7:" + (paraIn.ry7 * 180.0 * 3600.0 / Math.PI).ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "rz7:" + (paraIn.rz7 * 180.0 * 3600.0 / Math.PI).ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "sc7(ppm):" + paraIn.sc7.ToString("F14");
            liOut.Add(htmpTitle);




            htmpTitle = "IsUsing4para:" + paraIn.IsUsing4para.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "dx4:" + paraIn.dx4.ToString("F4");
            liOut.Add(htmpTitle);

            htmpTitle = "dy4:" + paraIn.dy4.ToString("F4");
            liOut.Add(htmpTitle);

            htmpTitle = "r4(度):" + (paraIn.r4 * 180.0 / Math.PI).ToString("F14");
            liOut.Add(htmpTitle);

            htmpTitle = "sc4(接近1):" + paraIn.sc4.ToString("F14");
            liOut.Add(htmpTitle);



            htmpTitle = "IsUingHeiFix:" + paraIn.IsUsingHeiFix.ToString();
            liOut.Add(htmpTitle);

            htmpTitle = "heiMode:" + paraIn.HeiMode.ToString();
            liOut.Add(htmpTitle);



            // abcdefWhenHeight needs at least six entries here, or the indexer throws; F19 keeps
            // the small coefficients from being rounded away.
            htmpTitle = "Ha:" + paraIn.abcdefWhenHeight[0].ToString("F19");
            liOut.Add(htmpTitle);

            htmpTitle = "Hb:" + paraIn.abcdefWhenHeight[1].ToString("F19");
            liOut.Add(htmpTitle);

            htmpTitle = "Hc:" + paraIn.abcdefWhenHeight[2].ToString("F19");
            liOut.Add(htmpTitle);

            htmpTitle = "Hd:" + paraIn.abcdefWhenHeight[3].ToString("F19");
            liOut.Add(htmpTitle);

            htmpTitle = "He:" + paraIn.abcdefWhenHeight[4].ToString("F19");
            liOut.Add(htmpTitle);

            htmpTitle = "Hf:" + paraIn.abcdefWhenHeight[5].ToString("F19");
            liOut.Add(htmpTitle);

            htmpTitle = "SouthWhenFixH:" + paraIn.SouthWhenFixH.ToString("F4");
            liOut.Add(htmpTitle);

            htmpTitle = "WestWhenFixH:" + paraIn.WestWhenFixH.ToString("F4");
            liOut.Add(htmpTitle);

            saveLiStringToTxt(liOut, pathTxt);
        }

        /// <summary>
        /// Each usable line is "name,a,f"; ellipsoids are appended to ellipsOut without clearing it
        /// first.
        /// </summary>
        public static bool ReadEllips(string pathTxt, List<EllipAandF> ellipsOut)
        {
            if (!File.Exists(pathTxt))
            {
                return false;
            }
            List<string> Allline = new List<string>();
            getAllLineFromTxt(pathTxt, Allline);
            // A file with fewer than two lines is rejected, even though a single valid line would
            // parse.
            if (Allline.Count <= 1)
            {
                return false;
            }
            EllipAandF oneEllip = new EllipAandF();
            for (int i = 0; i < Allline.Count; i++)
            {
                string[] fields = Allline[i].Split(',');
                // Lines with any other number of comma fields are skipped silently instead of
                // ending the read.
                if (fields.Length == 3)
                {
                    oneEllip = new EllipAandF();
                    oneEllip.NameEllip = fields[0];
                    oneEllip.A = parseDouble(fields[1]);
                    oneEllip.F = parseDouble(fields[2]);
                    ellipsOut.Add(oneEllip);
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the current culture, the same one double.ToString used when the files were written;
        /// text that does not parse gives 0.
        /// </summary>
        public static double parseDouble(string str)
        {
            double d;
            if (double.TryParse(str, out d))
            {
                return d;
            }
            else
            {
                return 0;
            }
        }

        public static int ParseInt(string str)
        {
            int i;
            if (int.TryParse(str, out i))
            {
                return i;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Only "true" in any letter case gives true; every other string, including empty, gives
        /// false.
        /// </summary>
        public static bool getBoolTrueOrFalse(string str)
        {
            if (str.ToLower() == "true")
            {
                return true;
            }
            else if (str.ToLower() == "false")
            {
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns everything after the first colon without trimming, so values that contain
        /// colons, such as DD:MM:SS angles, come through whole; a line with no colon gives an empty
        /// string.
        /// </summary>
        private static string getRightStringWhenColon(string oneLine)
        {
            int colon = oneLine.IndexOf(':');
            if (colon >= 0)
            {
                return oneLine.Substring(colon + 1);
            }
            else
            {
                return "";
            }

        }
    }

    /// <summary>
    /// Holds one angle as degrees, minutes and seconds (d, m, s) and as radians (rad); the Radian
    /// setter and FromString keep the two forms in step.
    /// </summary>
    public class Dms
    {
        public enum StringType { DDMM_MM, DD_MM_SS, Radian, DD_DDDDD, NoSection }; // 度分秒字符串类型：DDDMM.mmmm; DDD:MM:SS.SSSS;弧度;度;DDD.MMSSsss(无分隔)
        public double d; // 度
        public double m; // 分
        public double s; // 秒
        /// <summary>
        /// Set through Radian or FromString, which then fill or rebuild the d, m and s parts.
        /// </summary>
        private double rad; // 保存弧度值
        /// <summary>
        /// 弧度值
        /// </summary>
        public double Radian
        {

            // Splits the angle by truncation toward zero, so a negative angle has negative d, m
            // and s together.
            set
            {
                rad = value;
                double dd = rad * 180.0 / Math.PI;
                d = (int)dd;
                // Keeps a value just below a whole degree from showing as 59′59.9999″: for dd =
                // 29.99999999, d is 29, d + 1 − dd ≈ 1e-8 ≤ 1e-7, so d and dd become 30 and m and
                // s become 0.
                if (dd > 0 && Math.Abs(d + 1 - dd) <= 1e-7)
                {
                    d += 1;
                    dd = d;
                }
                // For dd = 30.5: m = (int)(0.5 × 60) = 30, s = (0.5 − 0.5) × 3600 = 0.
                m = (int)((dd - d) * 60);
                s = ((dd - d) - m / 60.0) * 3600;
            }
            get { return rad; }
        }

        /// <summary>
        /// Returns false when parsing throws; d, m and s then keep whatever was parsed before the
        /// failure, and rad is still rebuilt from them.
        /// </summary>
        public bool FromString(string strSource, StringType strStringType)
        {
            bool bResult = true;
            strSource = strSource.Trim();
            try
            {
                switch (strStringType)
                {
                    case StringType.DD_MM_SS:
                        string[] strTmp = strSource.Split(':');
                        d = double.Parse(strTmp[0]);
                        m = double.Parse(strTmp[1]);
                        s = double.Parse(strTmp[2]);
                        break;
                    case StringType.DDMM_MM:
                        // A '.' at index 5 means three degree digits: "12030.5000" gives d = 120,
                        // m = 30, s = 30; otherwise two digits: "3015.25" gives d = 30, m = 15, s
                        // = 15.
                        if (strSource.IndexOf('.') == 5)
                        {
                            d = double.Parse(strSource.Substring(0, 3));
                            m = double.Parse(strSource.Substring(3));
                            s = (m - (int)m) * 60;
                            m = (int)m;

                        }
                        else
                        {
                            d = double.Parse(strSource.Substring(0, 2));
                            m = double.Parse(strSource.Substring(2));
                            s = (m - (int)m) * 60;
                            m = (int)m;
                        }
                        break;
                    case StringType.Radian:
                        // Here rad is set straight from the text, and the finally block skips the
                        // rebuild, so the given radians are kept exactly.
                        this.rad = double.Parse(strSource);
                        double dd = rad * 180.0 / Math.PI;
                        d = (int)dd;
                        m = (int)((dd - d) * 60);
                        s = ((dd - d) - m / 60.0) * 3600;
                        break;
                    case StringType.DD_DDDDD:
                        double tmpdd = double.Parse(strSource);
                        d = (int)tmpdd;
                        m = (int)((tmpdd - d) * 60);
                        s = ((tmpdd - d) - m / 60.0) * 3600;
                        break;
                    case StringType.NoSection:
                        // Packed DDD.MMSSsss: "22.3030123" gives d = 22, m = 30, s = 30.123.
                        string[] parts = strSource.Split('.');
                        string mmss = (parts.Length > 1 ? parts[1] : "").PadRight(4, '0');
                        d = double.Parse(parts[0]);
                        m = double.Parse(mmss.Substring(0, 2));
                        s = double.Parse(mmss.Substring(2, 2) + "." + mmss.Substring(4) + "0");
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                bResult = false;
            }
            finally
            {
                // Rebuilds radians from the parts for every layout except Radian: 120:30:00 gives
                // 120.5° ≈ 2.10312 rad.
                if (strStringType != StringType.Radian)
                    rad = (d + m / 60.0 + s / 3600.0) * Math.PI / 180.0;
            }
            return bResult;
        }
        /// <summary>
        /// 以制定的格式返回度分秒字符串
        /// </summary>
        public string ToString(StringType strType)
        {
            // Layouts with no case here, such as DD_DDDDD, give an empty string.
            string strResult = string.Empty;
            switch (strType)
            {
                case StringType.DD_MM_SS:
                    // d = 5, m = 3, s = 7.25 gives "05:03:07.2500"; d and m are truncated to
                    // integers.
                    strResult = string.Format("{0:d02}:{1:d02}:{2:00.0000}", (int)d, (int)m, s);
                    break;
                case StringType.DDMM_MM:
                    // Minutes and seconds merge into decimal minutes: d = 30, m = 15, s = 15 gives
                    // "3015.2500000".
                    strResult = string.Format("{0:d02}{1:00.0000000}", (int)d, m + s / 60.0);
                    break;
                case StringType.Radian:
                    return this.rad.ToString();
                default:
                    break;
            }
            return strResult;
        }
    }
}
