/*
 * Converts geodetic coordinates to projected north/east and a height. It chooses among a
 * seven-parameter datum shift, a four-parameter plane transform and a fitted height correction
 * according to ParaCoord flags. With seven parameters on, BLH2xyh routes a point through BLHtoXYZ,
 * the shift and XYZtoBLH, then projects with BLtoNE_desEllip; otherwise it projects with
 * BLtoNE_srtEllip. The four projection helpers share one switch on ProjectionMethod and differ in
 * direction and in which ellipsoid they pass. getLocalHcorrectionByWgs84H_final returns
 * corrections with the sign already flipped, so they are added to an ellipsoidal height.
 */
using System;

namespace WelroLin
{
    public class NORRIMEXMainConvert
    {
        public static bool BLH2xyh(ParaCoord para, double B, double L, double H, ref double norOut, ref double easOut, ref double hOut)
        {
            // Five flag combinations are handled. The two others, both transforms on or both off
            // with iTypeHeiFix 0, reach the final false with north and east left at zero.
            norOut = easOut = hOut = 0;
            double xSrt = 0;
            double ySrt = 0;
            double zSrt = 0;
            // Height is left unchanged by every branch except the ones that apply a correction,
            // so an unmatched flag combination still returns false with hOut holding the input
            // height.
            hOut = H;
            double nsrt = 0;
            double esrt = 0;
            // In the seven-parameter-only branch no height correction is applied, whatever
            // iTypeHeiFix holds. Rotations in radians become arc seconds for the small-angle
            // model; for example, 1e-5 rad is about 2.06 seconds.
            if (para.IsUsing7para == true && para.IsUsing4para == false)
            {
                NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(para.ElliSrtA, para.ElliSrtF, B, L, H, ref xSrt, ref ySrt, ref zSrt);
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(para.dx7, para.dy7, para.dz7,
                    para.rx7 * 3600 * 180 / Math.PI, para.ry7 * 3600 * 180 / Math.PI, para.rz7 * 3600 * 180 / Math.PI, para.sc7, ref xSrt, ref ySrt, ref zSrt);
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(para.ElliDesA, para.ElliDesF, xSrt, ySrt, zSrt, ref B, ref L, ref H);
                // B and L from XYZtoBLH are multiplied by π/180, so the projection helpers take
                // radians. The destination ellipsoid is used because the point now lies on it.
                BLtoNE_desEllip(para, B * Math.PI / 180.0, L * Math.PI / 180.0, ref norOut, ref easOut);
                hOut = H;
                return true;
            }
            else if (para.IsUsing7para == false && para.IsUsing4para == true && para.iTypeHeiFix != 0)
            {
                // Projects on the source ellipsoid and applies the plane transform. The correction
                // is then evaluated at the transformed coordinates.
                BLtoNE_srtEllip(para, B, L, ref nsrt, ref esrt);
                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(nsrt, esrt, para.dx4, para.dy4, para.r4, para.sc4, ref norOut, ref easOut);
                double hgoAP = 0;
                hgoAP = getLocalHcorrectionByWgs84H_final(para, norOut, easOut);
                // hgoAP is already negated, so adding it subtracts the fitted
                // source-minus-destination difference.
                hOut = hOut + hgoAP;
                return true;
            }
            else if (para.IsUsing7para == true && para.IsUsing4para == true && para.iTypeHeiFix != 0)
            {
                NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(para.ElliSrtA, para.ElliSrtF, B, L, H, ref xSrt, ref ySrt, ref zSrt);
                // Rotations go to the Bursa model as stored, without the arc-second conversion of
                // the first branch.
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(para.dx7, para.dy7, para.dz7,
                    para.rx7, para.ry7, para.rz7, para.sc7, ref xSrt, ref ySrt, ref zSrt);
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(para.ElliDesA, para.ElliDesF, xSrt, ySrt, zSrt, ref B, ref L, ref H);
                // hOut is the destination ellipsoidal height; no fitted correction is added in
                // this branch.
                hOut = H;
                BLtoNE_desEllip(para, B * Math.PI / 180.0, L * Math.PI / 180.0, ref norOut, ref easOut);
                // norOut and easOut serve as both the input and the output of the four-parameter
                // transform.
                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(norOut, easOut, para.dx4, para.dy4, para.r4, para.sc4, ref norOut, ref easOut);
                return true;
            }
            else if (para.IsUsing7para == false && para.IsUsing4para == true && para.iTypeHeiFix == 0)
            {
                BLtoNE_srtEllip(para, B, L, ref nsrt, ref esrt);
                NORRIMEXMultiNEH_BLH_XYZ.ConvertXyToXyByFourPara(nsrt, esrt, para.dx4, para.dy4, para.r4, para.sc4, ref norOut, ref easOut);
                // With no datum shift and no correction, the height passes through unchanged.
                hOut = H;
                return true;
            }
            else if (para.IsUsing7para == false && para.IsUsing4para == false && para.iTypeHeiFix != 0)
            {
                double hgoAP = 0;
                // This is a plain projection on the source ellipsoid, with the correction
                // evaluated at the projected point.
                BLtoNE_srtEllip(para, B, L, ref nsrt, ref esrt);
                norOut = nsrt;
                easOut = esrt;
                hgoAP = getLocalHcorrectionByWgs84H_final(para, nsrt, esrt);
                hOut = hOut + hgoAP;
                return true;
            }
            return false;
        }
        public static void BLtoNE_desEllip(ParaCoord para, double B, double L, ref double norOut, ref double easOut)
        {
            // B and L are in radians. Case 4 converts them and B0, L0 to degrees and passes 1/F to
            // the transverse Mercator routine. Case 5 fixes the origin latitude at 0, and cases 1
            // and 2 omit H0, with only case 2 using B1 and B2. An unlisted method falls back to
            // the same call as case 0.
            switch (para.ProjectionMethod)
            {
                case 0:
                    //原本的话，应该是para.ElliSrtA, para.ElliSrtF但是错了. 因为4参数关系时，经过双边转换后，应该3个坐标是同一个椭球
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionLattoNor(para.ElliDesA, para.ElliDesF, para.B0, para.L0,
                       para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionLattoNor(para.ElliDesA, para.ElliDesF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionLattoNor(para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        B, L, ref norOut, ref easOut);
                    break;
                case 4:
                    ProjectionTransverseMercator.BtoN(B * 180.0 / Math.PI, L * 180.0 / Math.PI, para.ElliDesA, 1.0 / para.ElliDesF,
                        para.B0 * 180 / Math.PI, para.L0 * 180.0 / Math.PI, para.Kprojection, para.NConst,
                        para.EConst, ref norOut, ref easOut);
                    break;
                case 5://独立高斯
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(para.ElliDesA, para.ElliDesF, 0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
            }
        }
        public static void BLtoNE_srtEllip(ParaCoord para, double B, double L, ref double norOut, ref double easOut)
        {
            // Same switch as BLtoNE_desEllip but with the source ellipsoid constants. The
            // height-fit code uses it to put latitude/longitude points on the plane.
            switch (para.ProjectionMethod)
            {
                case 0:
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionLattoNor(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0,
                       para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionLattoNor(para.ElliSrtA, para.ElliSrtF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionLattoNor(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        B, L, ref norOut, ref easOut);
                    break;
                case 4:
                    ProjectionTransverseMercator.BtoN(B * 180.0 / Math.PI, L * 180.0 / Math.PI, para.ElliSrtA, 1.0 / para.ElliSrtF,
                        para.B0 * 180 / Math.PI, para.L0 * 180.0 / Math.PI, para.Kprojection, para.NConst,
                        para.EConst, ref norOut, ref easOut);
                    break;
                case 5://独立高斯
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(para.ElliSrtA, para.ElliSrtF, 0, para.L0, para.H0,
                           para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionLattoNor(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, B, L, ref norOut, ref easOut);
                    break;
            }
        }
        public static void NEtoBL_srtEllip(ParaCoord para, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            // Inverse of BLtoNE_srtEllip on the source ellipsoid. Method 4 has no case here, so it
            // takes the default Gauss call.
            switch (para.ProjectionMethod)
            {
                case 0:
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionNorToLat(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0,
                       para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionNorToLat(para.ElliSrtA, para.ElliSrtF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionNorToLat(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 5://独立高斯
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(para.ElliSrtA, para.ElliSrtF, 0, para.L0, para.H0,
                           para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(para.ElliSrtA, para.ElliSrtF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
            }
        }
        public static void NEtoBL_desEllip(ParaCoord para, double Nor, double Eas, ref double Bat, ref double Lgt)
        {
            // Inverse on the destination ellipsoid; as in NEtoBL_srtEllip, method 4 takes the
            // default Gauss call.
            switch (para.ProjectionMethod)
            {
                case 0:
                       //原本的话，应该是para.ElliSrtA, para.ElliSrtF但是错了. 因为4参数关系时，经过双边转换后，应该3个坐标是同一个椭球
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 1:
                    ProjectionLambertCC1SP.CalcProjectionNorToLat(para.ElliDesA, para.ElliDesF, para.B0, para.L0,
                       para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 2:
                    ProjectionLambertCC2SP.CalcProjectionNorToLat(para.ElliDesA, para.ElliDesF, para.B0, para.B1, para.B2, para.L0,
                        para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 3:
                    ProjectionMercator.CalcProjectionNorToLat(para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection,
                        Nor, Eas, ref Bat, ref Lgt);
                    break;
                case 5://独立高斯
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(para.ElliDesA, para.ElliDesF, 0, para.L0, para.H0,
                           para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
                default:
                    ProjectionGaussUserDefined.CalcProjectionNorToLat(para.ElliDesA, para.ElliDesF, para.B0, para.L0, para.H0,
                        para.NConst, para.EConst, para.Kprojection, Nor, Eas, ref Bat, ref Lgt);
                    break;
            }
        }

        private static double getLocalHcorrectionByWgs84H_zentarel(ParaCoord para, double nor, double eas)
        {
            double rt = 0;
            // Returns the correction with its fitted sign, not negated. Mode "1" reads the plane
            // as [constant, north slope, east slope], and mode "2" uses a zero false origin. An
            // unrecognized string returns 0.
            switch (para.HeiModeOrGgfName)
            {
                case "0":
                    rt = para.abcdefWhenHeight[0];
                    break;
                case "1":
                    rt = NORRIMEXHeiFix.GetHeightCorrectionByPlaneABC(para.abcdefWhenHeight, nor, eas);
                    break;
                case "2":
                    rt = NORRIMEXHeiFix.GetOnePtsHeiWhenOnCurvedSurface(nor, eas, 0, 0, para.abcdefWhenHeight);
                    break;
                case "3":
                    rt = 0;
                    break;
            }
            return rt;
        }
        /// <summary>
        /// Returns the negated correction, to add to an ellipsoidal height; zero when no fix is
        /// set. Type 2 reads a geoid grid file under GeoH named by HeiModeOrGgfName; any other
        /// nonzero type treats that same string as a mode code from 0 to 3.
        /// </summary>
        public static double getLocalHcorrectionByWgs84H_final(ParaCoord para, double norOrLatSrt, double easOrLonSrt)
        {
            double rt = 0;

            // This check comes before the string is read, so with type 0 HeiModeOrGgfName is
            // ignored.
            if (para.iTypeHeiFix == 0)
                return 0;
            else if (para.iTypeHeiFix == 2)
            {
                // The path is relative, so it resolves against the process's current directory.
                // The grid value is negated like the fitted modes.
                ReadGgfFile rgf = new ReadGgfFile();
                rt = rgf.getDirectHeiFromGgfFile(@"GeoH\" + para.HeiModeOrGgfName,
                       norOrLatSrt, easOrLonSrt);
                return -rt;
            }
            // Any string other than "0" to "3" leaves the correction at zero.
            switch (para.HeiModeOrGgfName)
            {
                case "0":
                    // abcdefWhenHeight[0] is the mean source-minus-destination difference, e.g.
                    // 2.5. The returned −2.5 added to H gives the same local height as
                    // GetLocalHeightByConstCorrection.
                    rt = -para.abcdefWhenHeight[0];
                    break;
                case "1":
                    // This uses the [north slope, east slope, constant] order that
                    // PlaneHeightFitSrtNorEasAndSubH writes.
                    rt = NORRIMEXHeiFix.GetHeightCorrectionByPlaneABC_diffWithHGOs012(para.abcdefWhenHeight, norOrLatSrt, easOrLonSrt);
                    rt = -rt;
                    break;
                case "2":
                    // SouthWhenFixH and WestWhenFixH must hold the false origin returned by the
                    // surface fit, since the coefficients were solved about it.
                    rt = NORRIMEXHeiFix.GetOnePtsHeiWhenOnCurvedSurface(norOrLatSrt, easOrLonSrt, para.SouthWhenFixH, para.WestWhenFixH, para.abcdefWhenHeight);
                    rt = -rt;
                    break;
                case "3":
                    rt = 0;
                    break;
            }
            return rt;
        }

    }
}
