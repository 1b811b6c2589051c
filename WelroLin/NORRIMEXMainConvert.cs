/*
 * Turns source geodetic B, L, H into local grid north, east and height for one ParaCoord setup.
 * BLH2xyh picks one of four transform chains from the flags IsUsing7para, IsUsing4para and
 * IsUsingHeiFix. Each chain uses the NORRIMEXMultiNEH_BLH_XYZ helpers for the geocentric and plane
 * steps. It then calls the projection dispatchers, which choose Gauss, Lambert or Mercator by
 * ProjectionMethod on either the source or the target ellipsoid. Height corrections come from
 * NORRIMEXHeiFix, using the coefficients in ParaCoord.abcdefWhenHeight. ParaCoord holds all the
 * state, and this class only reads it.
 */
using System;
using System.Collections.Generic;

namespace WelroLin
{
    public class NORRIMEXMainConvert
    {
        /// <summary>
        /// Returns false when the flags match none of the four handled combinations, for example
        /// all three flags on; north and east are then zero and height equals H. B, L and H are
        /// value parameters, so the 7-parameter branches overwrite these local copies with
        /// target-ellipsoid values before projecting.
        /// </summary>
        public static bool BLH2xyh(ParaCoord para,
            double B, double L, double H, ref double norOut, ref double easOut, ref double hOut)
        {
            norOut = easOut = hOut = 0;
            double Xsrt = 0, Ysrt = 0, Zsrt = 0;

            hOut = H;
            double North1 = 0;
            double East1 = 0;

            // 7-parameter only: source BLH to geocentric XYZ, a small-angle shift, back to BLH on
            // the target ellipsoid, then projection. The stored rotations are multiplied by
            // 3600·180/π, which turns a value in radians into arc-seconds.
            if (para.IsUsing7para && !para.IsUsing4para && !para.IsUsingHeiFix)
            {
                NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(para.ElliSrtA, para.ElliSrtF, B, L, H, ref Xsrt, ref Ysrt, ref Zsrt);
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(para.dx7, para.dy7, para.dz7,
                    para.rx7 * 3600 * 180 / Math.PI, para.ry7 * 3600 * 180 / Math.PI, para.rz7 * 3600 * 180 / Math.PI, para.sc7, 
                    ref Xsrt, ref Ysrt, ref Zsrt);
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(para.ElliDesA, para.ElliDesF, Xsrt, Ysrt, Zsrt, ref B, ref L, ref H);

                BLtoNE_desEllip(para, B * Math.PI / 180, L * Math.PI / 180, ref norOut, ref easOut);            
                hOut = H;
                return true;
            }
            else if (!para.IsUsing7para && para.IsUsing4para && para.IsUsingHeiFix)//4para
            {
                BLtoNE_srtEllip(para, B, L, ref North1, ref East1);

                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(North1, East1, para.dx4, para.dy4, para.r4, para.sc4, ref norOut, ref easOut);
                double getHpart = getLocalHcorrectionByWgs84H(para, norOut, easOut);

                hOut = hOut - getHpart;
                return true;
            }
            else if (para.IsUsing7para && para.IsUsing4para && !para.IsUsingHeiFix)
            {
                // 7 + 4
                // 1. 7 para
                NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(para.ElliSrtA, para.ElliSrtF, B, L, H, ref Xsrt, ref Ysrt, ref Zsrt);

                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(para.dx7, para.dy7, para.dz7,
                    para.rx7 , para.ry7 , para.rz7 , para.sc7,
                    ref Xsrt, ref Ysrt, ref Zsrt);

                NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(para.ElliDesA, para.ElliDesF, Xsrt, Ysrt, Zsrt, ref B, ref L, ref H);
                hOut = H;

                BLtoNE_desEllip(para, B * Math.PI / 180, L * Math.PI / 180, ref norOut, ref easOut);

                // 2. 4 para
                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(norOut,easOut, para.dx4, para.dy4, para.r4, para.sc4, ref norOut, ref easOut);

                return true;
            }
            else if (!para.IsUsing7para && para.IsUsing4para && !para.IsUsingHeiFix)
            {
                BLtoNE_srtEllip(para, B, L, ref North1, ref East1);

                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(North1, East1, para.dx4, para.dy4, para.r4, para.sc4, ref norOut, ref easOut);

                hOut = H;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Projects B and L on the target ellipsoid using the origin, false offsets and scale from
        /// para. ProjectionMethod 0 selects ProjectionGaussUserDefined, 1 ProjectionLambertCC1SP, 2
        /// ProjectionLambertCC2SP (the only one given B1 and B2), and 3 ProjectionMercator. Any
        /// other value falls back to the Gauss case. The Lambert cases receive no H0.
        /// </summary>
        public static void BLtoNE_desEllip(ParaCoord para, double B, double L, ref double norOut, ref double easOut)
        {        
            switch (para.ProjectionMethod)
            {
                case 0:
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0, 
                        para.NConst, para.EConst, para.Kprojection, 
                        B, L, ref norOut, ref easOut);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionLattoNor(
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0, 
                        para.NConst, para.EConst, para.Kprojection, 
                        B, L, ref norOut, ref easOut);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionLattoNor(
                        para.ElliDesA, para.ElliDesF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection, 
                        B, L, ref norOut, ref easOut);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionLattoNor( 
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0, 
                        para.NConst, para.EConst, para.Kprojection, 
                        B, L, ref norOut, ref easOut);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0, 
                        para.NConst, para.EConst, para.Kprojection, 
                        B, L, ref norOut, ref easOut);
                    break;
            }
        }

        /// <summary>
        /// Same dispatch, but on the source ellipsoid's A and F; the 4-parameter branches and the
        /// height-fit overloads use it to put source latitude and longitude on a grid.
        /// </summary>
        public static void BLtoNE_srtEllip(ParaCoord para, double B, double L, ref double norOut, ref double easOut)
        {
            switch (para.ProjectionMethod)
            {
                case 0:
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        B, L, ref norOut, ref easOut);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionLattoNor(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0,
                        para.NConst, para.EConst, para.Kprojection,
                        B, L, ref norOut, ref easOut);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionLattoNor(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection,
                        B, L, ref norOut, ref easOut);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionLattoNor(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        B, L, ref norOut, ref easOut);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        B, L, ref norOut, ref easOut);
                    break;
            }
        }

        /// <summary>
        /// Reverse direction on the source ellipsoid: grid north and east back to latitude and
        /// longitude, with the same method choice and Gauss fallback.
        /// </summary>
        public static void NEtoBL_srtEllip(ParaCoord para, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            switch (para.ProjectionMethod)
            {
                case 0:
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionNorToLat(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionNorToLat(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionNorToLat(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(
                        para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
            }

        }

        /// <summary>
        /// Same reverse dispatch on the target ellipsoid.
        /// </summary>
        public static void NEtoBL_desEllip(ParaCoord para, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            switch (para.ProjectionMethod)
            {
                case 0:
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionNorToLat(
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionNorToLat(
                        para.ElliDesA, para.ElliDesF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionNorToLat(
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(
                        para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
            }

        }

        /// <summary>
        /// Returns only the correction at a grid point. HeiMode 0 gives the single stored constant.
        /// HeiMode 1 gives the plane in the order the plane fit writes it, abc[2] + abc[0]·N +
        /// abc[1]·E. HeiMode 2 gives the curved surface about the stored SouthWhenFixH and
        /// WestWhenFixH origin, or 0 if fewer than six coefficients are stored. Any other mode
        /// gives 0. Modes 0 and 1 index the list directly, so an empty list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static double getLocalHcorrectionByWgs84H(ParaCoord para, double nor, double eas)
        {
            double heightPart = 0;

            switch (para.HeiMode)
            {
                case 0:
                    heightPart = para.abcdefWhenHeight[0];
                    break;
                case 1:
                    heightPart = NORRIMEXHeiFix.
                        GetHeightCorrectionByPlaneABC_diffWithHGOs012(para.abcdefWhenHeight, nor, eas);
                    break;
                case 2:
                    heightPart = NORRIMEXHeiFix.
                        GetOnePtsHeiWhenOnCurvedSurface(nor, eas, para.SouthWhenFixH, para.WestWhenFixH, para.abcdefWhenHeight);
                    break;
            }
            return heightPart;
        }

        /// <summary>
        /// Returns the local height itself: heiSrt minus the modelled difference. Mode 1 reads the
        /// list in the order the plane fit writes it, and mode 2 subtracts the stored SouthWhenFixH
        /// and WestWhenFixH as false origin. For mode 0, heiSrt 52.300 with constant 2.100 gives
        /// 50.200. Any other mode returns 0, not heiSrt.
        /// </summary>
        public static double getLocalHcorrectionByWgs84H_final(ParaCoord para,
            double norSrt, double easSrt, double heiSrt)
        {
            double heightPart = 0;

            switch (para.HeiMode)
            {
                case 0:
                    heightPart = heiSrt - para.abcdefWhenHeight[0];
                    break;
                case 1:
                    heightPart = NORRIMEXHeiFix.
                       GetHeightCorrectionByPlaneABC_diffWithHGOs012(para.abcdefWhenHeight, norSrt, easSrt);
                    heightPart = heiSrt - heightPart;
                    break;
                case 2:
                    heightPart = NORRIMEXHeiFix.GetOnePtsHeiWhenOnCurvedSurface(
                        norSrt, easSrt,
                        para.SouthWhenFixH, para.WestWhenFixH, 
                        para.abcdefWhenHeight);
                    heightPart = heiSrt - heightPart;
                    break; ;
            }
            return heightPart;
        }
    }

    /// <summary>
    /// Mutable setup read by every conversion: ellipsoids, projection choice and constants,
    /// transform flags and parameters, and height-model settings. All fields are public and read
    /// directly, so callers fill them in before converting.
    /// </summary>
    public class ParaCoord
    {
        /// <summary>
        /// 0 constant, 1 plane, 2 curved surface; selects the branch in both height-correction
        /// methods.
        /// </summary>
        public int HeiMode = 0;
        /// <summary>
        /// Subtracted from north and east before the curved surface is evaluated in mode 2 of the
        /// final correction.
        /// </summary>
        public double SouthWhenFixH = 0;
        public double WestWhenFixH = 0;

        public double ElliSrtA = 0;
        public double ElliSrtF = 0;
        public string EllipSrtName = "";

        public double ElliDesA = 0;
        public double ElliDesF = 0;
        public string EllipDesName = "";

        /// <summary>
        /// Selects the projection in all four dispatchers; values outside 0 to 3 behave as 0.
        /// </summary>
        public int ProjectionMethod = 0;


        public double B0 = 0 * Math.PI / 180;
        public double B1 = 0;
        public double B2 = 0;
        public double L0 = 1.9896753472735356;

        public double NConst = 0;

        public double EConst = 500000; 

        public double H0 = 0; 

        public double Kprojection = 1;

        public bool IsNorthPostive = true;

        public bool IsEastPostive = true;

        public double sc7=1;

        public bool IsSouthSemiSphere = false;


        /// <summary>
        /// USE IS 7 PARA
        /// </summary>
        public bool IsUsing7para = false;
        public bool IsBigAngle7 = false;
        public double dx7 = 0;

        public double dy7 = 0;

        public double dz7 = 0;

        public double rx7 = 0;
        public double ry7 = 0;
        public double rz7 = 0;

        /// <summary>
        /// USE 4 para
        /// </summary>
        public bool IsUsing4para = false;
        public double dx4 = 0;
        public double dy4 = 0;
        public double r4 = 0;
        public double sc4 = 0;

        public bool IsUsingHeiFix = false;
        /// <summary>
        /// One constant for mode 0, at least three plane terms for mode 1, and six surface terms
        /// for mode 2; with fewer than six, the surface evaluates to 0.
        /// </summary>
        public List<double> abcdefWhenHeight = new List<double>();


    }
}
