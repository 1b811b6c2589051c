/*
 * Plain settings and point records for the coordinate conversions. ParaCoord carries the source
 * and destination ellipsoid constants, the projection choice and its parameters, optional seven-
 * and four-parameter transforms, and the height-fit mode with its coefficients;
 * NORRIMEXMainConvert and NORRIMEXHeiFix read its fields directly. The other classes hold named
 * ellipsoids, paired common points and a UI language code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;//【反序列化】序列化



namespace WelroLin
{
    public class ParaCoord
    {
        public double ElliSrtA = 0;
        public double ElliSrtF = 0;
        public double ElliDesA = 0;
        public double ElliDesF = 0;

        public String EllipSrtName = "";
        public String EllipDesName = "";
        public int ProjectionMethod = 0;
        public double B0 = 0;
        /// <summary>
        /// Origin angles are held in radians: the default central meridian is 114 degrees converted
        /// here, and projection method 4 converts B0 and L0 back to degrees before use.
        /// </summary>
        public double L0 = Math.PI * 114.0 / 180.0;
        public double B1 = 0;
        public double B2 = 0;
        public double Kprojection = 1.0;
        public double NConst = 0;
        public double EConst = 500000.0;
        public double H0 = 0;//这个是三面拟合时的期望高
        public bool IsNorthPostive = true;
        public bool IsEastPostive = true;
        public bool IsSouthSemiSphere = false;

        public bool IsUsing7para = false;
        public bool IsBigAngle7 = false;//是否一对多面时的秒换弧度
        public double dx7 = 0;
        public double dy7 = 0;
        public double dz7 = 0;
        /// <summary>
        /// The seven-parameter-only path reads these rotations as radians and turns them into arc
        /// seconds. The combined seven- and four-parameter path passes them on unchanged.
        /// </summary>
        public double rx7 = 0;
        public double ry7 = 0;
        public double rz7 = 0;
        public double sc7 = 1.0;

        public bool IsUsing4para = false;
        public double dx4;
        public double dy4;
        public double r4;
        public double sc4;

        /// <summary>
        /// Holds a mode code "0" to "3", or a grid file name when iTypeHeiFix is 2. The default "3"
        /// gives a zero correction.
        /// </summary>
        public String HeiModeOrGgfName = "3";
        public List<double> abcdefWhenHeight = new List<double>();
        /// <summary>
        /// Zero switches the height correction off before HeiModeOrGgfName is read; 2 selects the
        /// grid file.
        /// </summary>
        public int iTypeHeiFix = 0;
        /// <summary>
        /// False origin subtracted from a point before the quadratic surface of mode "2" is
        /// evaluated.
        /// </summary>
        public double SouthWhenFixH = 0.0;
        public double WestWhenFixH = 0.0;

    };



    public class EllipAandF
    {
        public String NameEllip = "";
        public double A = 0;
        public double F = 0;
    };
    public class TwoEllipFor7para
    {
        public List<PtsFor7para> ManyPts = new List<PtsFor7para>();
        public Double SrtEllipA = 0.0;
        public Double SrtEllipF = 0.0;
        public Double DesEllipA = 0.0;
        public Double DesEllipF = 0.0;
        public int SrtTypeOfNEorBLorXYZ = -1;
        public int DesTypeOfNEorBLorXYZ = -1;
    };
    public class PtsFor7para
    {
        public String Name = "";
        public Double srtNorBorX = 0.0;
        public Double srtEorLorY = 0.0;
        public Double srthOrHorZ = 0.0;
        public Double desNorBorX = 0.0;
        public Double desEorLorY = 0.0;
        public Double deshOrHorZ = 0.0;
    };

    public class ParaUI
    {
        public int Language = 0;
    };
}
