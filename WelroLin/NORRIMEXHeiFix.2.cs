/*
 * Fits and applies height corrections from common points that carry both a source and a
 * destination height. Every fit works on the difference source minus destination, using one of
 * three models: a mean (one value), a plane (three coefficients), or a quadratic surface (six
 * coefficients solved about a false south-west origin that the caller must keep). The apply
 * methods evaluate the chosen model at a point and subtract it from the source height. Overloads
 * taking a ParaCoord and a type dispatch on it: 0 uses the coordinates as plane north/east, 2 does
 * nothing, and any other value first projects latitude/longitude with BLtoNE_srtEllip.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelroLin
{
    public class NORRIMEXHeiFix
    {
        /// <summary>
        /// 输入N，E和高程值，应该是对应的，按时求取A,B,C,D,E,F矩阵
        /// </summary>
        /// <param name="north"></param>
        /// <param name="east"></param>
        /// <param name="height"></param>
        /// <param name="abcdefOut"></param>
		public static void GetABCDEFwhenCurvedSurface(List<double> north, List<double> east, List<double> height, List<double> abcdefOut,
            ref double falseNorth, ref double falseEast)
        {
            // Six unknowns need at least six points. With fewer, abcdefOut and both false-origin
            // values are left as they were.
            int ptsNum = north.Count;
            if (ptsNum <= 5)
                return;
            double[,] arrA = new double[ptsNum, 6];
            double[,] arrB = new double[ptsNum, 1];
            double falseN = 0, falseE = 0;
            // SetKnownValue also chooses the false origin. It is passed back so
            // GetOnePtsHeiWhenOnCurvedSurface can shift points the same way.
            SetKnownValue(north, east, height, arrA, arrB, ref falseN, ref falseE);
            falseNorth = falseN;
            falseEast = falseE;

            Matrix mtx_A = new Matrix(arrA);
            Matrix mtx_A_trans = mtx_A.Transpose();
            Matrix mtx_B = new Matrix(arrB);
            // Normal equations: coefficients = (AᵀA)⁻¹Aᵀb, where each row of A is [1, n, e, n²,
            // e², n·e] and b is the height difference.
            Matrix mtx_ATA = mtx_A_trans.Multiply(mtx_A);
            mtx_ATA.InvertGaussJordan();
            Matrix mtxAT_B = mtx_A_trans.Multiply(mtx_B);
            Matrix mtx_method3Out = mtx_ATA.Multiply(mtxAT_B);

            // The output is cleared first, so earlier coefficients are replaced rather than
            // appended to.
            abcdefOut.Clear();
            abcdefOut.Add(mtx_method3Out[0, 0]);
            abcdefOut.Add(mtx_method3Out[0, 1]);
            abcdefOut.Add(mtx_method3Out[0, 2]);
            abcdefOut.Add(mtx_method3Out[0, 3]);
            abcdefOut.Add(mtx_method3Out[0, 4]);
            abcdefOut.Add(mtx_method3Out[0, 5]);
        }
        public static void GetABCDEFwhenCurvedSurface(ParaCoord pcIn, int typeSrt012NeBlXY,
            List<double> northSrt, List<double> eastSrt, List<double> heiSrt, List<double> heiDes,
            List<double> abcdefOut, ref double falseNorth, ref double falseEast)
        {
            // heiDes must be at least as long as heiSrt. The fit sees only the differences heiSrt
            // − heiDes.
            if (northSrt.Count <= 5)
                return;
            List<double> heiAva = new List<double>();
            for (int j = 0; j < heiSrt.Count; j++)
            {
                double dh = heiSrt[j] - heiDes[j];
                heiAva.Add(dh);
            }

            if (typeSrt012NeBlXY == 0)
            {
                GetABCDEFwhenCurvedSurface(northSrt, eastSrt, heiAva, abcdefOut, ref falseNorth, ref falseEast);
                return;
            }
            else if (typeSrt012NeBlXY == 2)
            {
                // Type 2 leaves abcdefOut and the false origin untouched.
                return;
            }
            //如果是BL系统，先转换成高斯平面ne系统,再传入进行拟合边界校正
            List<double> northConv = new List<double>();
            List<double> eastConv = new List<double>();
            // Any type other than 0 and 2 reaches here. Each latitude/longitude pair is projected
            // on the source ellipsoid before fitting.
            for (int i = 0; i < northSrt.Count; i++)
            {
                double norTemp = 0;
                double easTemp = 0;
                NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northSrt[i], eastSrt[i], ref norTemp, ref easTemp);
                northConv.Add(norTemp);
                eastConv.Add(easTemp);
            }
            GetABCDEFwhenCurvedSurface(northConv, eastConv, heiAva, abcdefOut, ref falseNorth, ref falseEast);
            return;
        }
        /// <summary>
        /// 设置A和B矩阵的值（力的矩阵）
        /// </summary>
        /// <param name="north"></param>
        /// <param name="east"></param>
        /// <param name="height"></param>
        /// <param name="arrA"></param>
        /// <param name="arrB"></param>
		private static void SetKnownValue(List<double> north, List<double> east, List<double> height,
            double[,] arrA, double[,] arrB, ref double falseNorth, ref double falseEast)
        {
            int numCount = north.Count;
            falseNorth = 0;
            falseEast = 0;
            // Subtracting the minimum coordinates keeps n and e small. A north of 3,000,000 would
            // otherwise put n² = 9e12 in the same matrix as the column of ones.
            getWestSouthFalseNandFalseE(north, east, ref falseNorth, ref falseEast);
            //方法一
            double N_p = 0;         //north point
            double E_p = 0;         //east point
            for (int iRow = 0; iRow < numCount; iRow++)
            {
                N_p = north[iRow] - falseNorth;
                E_p = east[iRow] - falseEast;
                arrA[iRow, 0] = 1.0;
                arrA[iRow, 1] = N_p;
                arrA[iRow, 2] = E_p;
                arrA[iRow, 3] = N_p * N_p;
                arrA[iRow, 4] = E_p * E_p;
                arrA[iRow, 5] = N_p * E_p;
                arrB[iRow, 0] = height[iRow];
            }
        }
        /// <summary>
        /// 求取西南角，坐标系统内的最小x，y坐标（进行高程拟合时使用）
        /// </summary>
        /// <param name="north"></param>
        /// <param name="east"></param>
        /// <param name="falseNorth"></param>
        /// <param name="falseEast"></param>
		private static void getWestSouthFalseNandFalseE(List<double> north, List<double> east, ref double falseNorth, ref double falseEast)
        {
            List<double> tempData = new List<double>();
            for (int i = 0; i < north.Count; i++)
                tempData.Add(north[i]);
            tempData.Sort();
            // falseNorth is one below the smallest north, while falseEast is exactly the smallest
            // east. For example, norths 3000100 and 3000050 give falseNorth 3000049. Element 0 is
            // read, which is only reached with six or more points.
            falseNorth = tempData[0] - 1;
            tempData.Clear();
            for (int i = 0; i < east.Count; i++)
                tempData.Add(east[i]);
            tempData.Sort();
            falseEast = tempData[0];

        }

		/// <summary>
		/// 给出一个点的校正值的输出
		/// </summary>
		/// <param name="northIn"></param>
		/// <param name="eastIn"></param>
		/// <param name="fNorth"></param>
		/// <param name="fEast"></param>
		/// <param name="abcdefIn"></param>
		/// <returns></returns>
		public static double GetOnePtsHeiWhenOnCurvedSurface(double northIn, double eastIn, double fNorth, double fEast, List<double> abcdefIn)
        {

            // Fewer than six coefficients give a zero correction; entries beyond the sixth are
            // ignored.
            if (abcdefIn.Count <= 5)
            {
                return 0;
            }
            int num = abcdefIn.Count;
            double[,] abcdef = new double[num, 1];
            abcdef[0, 0] = abcdefIn[0];
            abcdef[1, 0] = abcdefIn[1];
            abcdef[2, 0] = abcdefIn[2];
            abcdef[3, 0] = abcdefIn[3];
            abcdef[4, 0] = abcdefIn[4];
            abcdef[5, 0] = abcdefIn[5];
            Matrix mtx_abcdef = new Matrix(abcdef);
            double heiOut = 0;
            double north = northIn - fNorth;
            double east = eastIn - fEast;
            // Example: coefficients [1, 0.001, 0, 0, 0, 0] and a point 1000 north of fNorth give 1
            // + 0.001·1000 = 2.
            heiOut = mtx_abcdef[0, 0]
                + mtx_abcdef[1, 0] * north
                + mtx_abcdef[2, 0] * east
                + mtx_abcdef[3, 0] * north * north
                + mtx_abcdef[4, 0] * east * east
                + mtx_abcdef[5, 0] * north * east;

            return heiOut;
        }
        /// <summary>
        /// Types 0 and 1 subtract the surface correction from the source height, type 1 after
        /// projecting; type 2 gives zero.
        /// </summary>
        public static double GetOnePtsHeiWhenOnCurvedSurface2(ParaCoord pcIn, int typeSrt012NeBlXY,
            double northIn, double easIn, double heiSrt, double fNorth, double fEast, List<double> abcdefIn)
        {
            double heiOut = 0;
            // fNorth and fEast must be the false origin returned by the fit, and the coordinates
            // must be in the system the fit used.
            if (typeSrt012NeBlXY == 0)
            {
                double correctHei = GetOnePtsHeiWhenOnCurvedSurface(northIn, easIn, fNorth, fEast, abcdefIn);
                return heiSrt - correctHei;
            }
            else if (typeSrt012NeBlXY == 2)
            {
                return 0;
            }
            // Any type other than 0 and 2 is taken as latitude/longitude and projected before
            // evaluation, matching the fitting overload.
            double norOut = 0;
            double easOut = 0;
            NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northIn, easIn, ref norOut, ref easOut);
            heiOut = GetOnePtsHeiWhenOnCurvedSurface(norOut, easOut, fNorth, fEast, abcdefIn);
            heiOut = heiSrt - heiOut;
            return heiOut;
        }
        /// <summary>
        /// 求取地区的校正值
        /// </summary>
        /// <param name="northIn"></param>
        /// <param name="easIn"></param>
        /// <param name="fNorth"></param>
        /// <param name="fEast"></param>
        /// <param name="abcdefIn"></param>
        /// <param name="localHeiOut"></param>
        public static void GetOnePtsHeiWhenOnCurvedSurface(ParaCoord pcIn, int typeSrt012NeBlXY,
            List<double> northIn, List<double> easIn, List<double> heiSrt,
            double fNorth, double fEast, List<double> abcdefIn, List<double> localHeiOut)
        {
            // Results are appended without clearing, one per entry of northIn; easIn and heiSrt
            // must be at least as long.
            for (int i = 0; i < northIn.Count; i++)
            {
                double localHeiTemp = GetOnePtsHeiWhenOnCurvedSurface2(pcIn, typeSrt012NeBlXY, northIn[i], easIn[i], heiSrt[i], fNorth, fEast, abcdefIn);
                localHeiOut.Add(localHeiTemp);
            }
        }


        public static void PlaneHeightFitSrtNorEasAndSubH(List<double> northSrt, List<double> eastSrt, 
            List<double> heiSrt, List<double> heiDes, List<double> abcOut)
        {
            // No minimum point count is checked here, although the plane has three unknowns.
            List<double> heiAva = new List<double>();
            for (int j = 0; j < heiSrt.Count; j++)
            {
                double dh = heiSrt[j] - heiDes[j];
                heiAva.Add(dh);
            }

            int num = northSrt.Count;
            //建立B矩阵用于计算GeoHei
            double[,] arrB = new double[num, 3];
            double[,] arrBh = new double[num, 1];
            double[,] abcTemp = new double[3, 1];
            for (int i = 0; i < num; i++)
            {
                arrB[i, 0] = northSrt[i];
                arrB[i, 1] = eastSrt[i];
                arrB[i, 2] = 1;
                arrBh[i, 0] = heiAva[i];
            }

            double[,] arrBT = new double[3, num];
            double[,] arrBTB = new double[3, 3];
            double[,] arrBpinv = new double[3, num];
            CMatrix.AT(arrB, ref arrBT);
            CMatrix.Multi(arrBT, arrB, ref arrBTB);
            // arrBTB is used as (BᵀB)⁻¹ in the next product, which forms the pseudo-inverse
            // (BᵀB)⁻¹Bᵀ.
            CMatrix.Inv(arrBTB);
            CMatrix.Multi(arrBTB, arrBT, ref arrBpinv);
            CMatrix.Multi(arrBpinv, arrBh, ref abcTemp);
            // Coefficients are appended without clearing abcOut, in the order
            // GetHeightCorrectionByPlaneABC_diffWithHGOs012 reads.
            abcOut.Add(abcTemp[0, 0]);
            abcOut.Add(abcTemp[1, 0]);
            abcOut.Add(abcTemp[2, 0]);
        }
        public static void PlaneHeightFitSrtNorEasAndSubH(ParaCoord pcIn, int typeSRT012norBatX,
            List<double> northSrt, List<double> eastSrt, List<double> heiSrt, List<double> heiDes, List<double> abcOut)
        {
            if (typeSRT012norBatX == 0)
            {
                PlaneHeightFitSrtNorEasAndSubH(northSrt, eastSrt, heiSrt, heiDes, abcOut);
                return;
            }
            else if (typeSRT012norBatX == 2)
            {
                // Type 2 leaves abcOut unchanged.
                return;
            }

            //如果是BL系统，先转换成高斯平面ne系统,再传入进行拟合边界校正
            List<double> northConv = new List<double>();
            List<double> eastConv = new List<double>();
            for (int i = 0; i < northSrt.Count; i++)
            {
                double norTemp = 0;
                double easTemp = 0;
                NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northSrt[i], eastSrt[i], ref norTemp, ref easTemp);
                northConv.Add(norTemp);
                eastConv.Add(easTemp);
            }
            PlaneHeightFitSrtNorEasAndSubH(northConv, eastConv, heiSrt, heiDes, abcOut);
        }
        /// <summary>
        /// 求取高程拟合输入地区某个N，E对应的高程校正值
        /// </summary>
        /// <param name="abcIn"></param>
        /// <param name="north"></param>
        /// <param name="east"></param>
        /// <returns></returns>
        public static double GetHeightCorrectionByPlaneABC(List<double> abcIn, double north, double east)
        {
            // Reads abcIn as [constant, north slope, east slope, north offset, east offset]. When
            // the plain result is 500 or more in magnitude and an offset pair is present, it
            // recomputes with coordinates reduced by that offset. Example: [5, 0.001, 0.002,
            // 3000000, 500000] at north 3000100, east 500200 first gives 4005.5, then 5 + 0.1 +
            // 0.4 = 5.5.
            double heiOut1 = 0;
            heiOut1 = abcIn[0] + abcIn[1] * north + abcIn[2] * east;
            if (Math.Abs(heiOut1) >= 500 && abcIn.Count >= 5 && abcIn[3] != 0)
            {
                double nor = north - abcIn[3];
                double eas = east - abcIn[4];
                heiOut1 = abcIn[0] + abcIn[1] * nor + abcIn[2] * eas;
            }
            return heiOut1;
        }
        /// <summary>
        /// Same offset rule as GetHeightCorrectionByPlaneABC, but the constant sits at index 2 and
        /// the slopes at 0 and 1.
        /// </summary>
        public static double GetHeightCorrectionByPlaneABC_diffWithHGOs012(List<double> abcIn, double north, double east)
        {
            double heiOut1 = 0;
            heiOut1 = abcIn[2] + abcIn[0] * north + abcIn[1] * east;
            if (Math.Abs(heiOut1) >= 500 && abcIn.Count >= 5 && abcIn[3] != 0)
            {
                double nor = north - abcIn[3];
                double eas = east - abcIn[4];
                heiOut1 = abcIn[2] + abcIn[0] * nor + abcIn[1] * eas;
            }
            return heiOut1;
        }
        public static double GetLocalHeightBySrtAndSubHeiPlaneAbc(List<double> abcIn,
            double northSrt, double eastSrt, double heiSrt)
        {
            // Local height is the source height minus the plane correction at that point.
            double locHeiTmp = GetHeightCorrectionByPlaneABC_diffWithHGOs012(abcIn, northSrt, eastSrt);
            locHeiTmp = heiSrt - locHeiTmp;
            return locHeiTmp;
        }
        public static void GetLocalHeightBySrtAndSubHeiPlaneAbc(List<double> abcIn,
            List<double> northSrt, List<double> eastSrt, List<double> heiSrt,
            List<double> heiLocalOut)
        {
            // The output is cleared first and then gets one entry per north value.
            heiLocalOut.Clear();
            for (int i = 0; i < northSrt.Count; i++)
            {
                double cor = GetHeightCorrectionByPlaneABC_diffWithHGOs012(abcIn, northSrt[i], eastSrt[i]);
                double locTmp = heiSrt[i] - cor;
                heiLocalOut.Add(locTmp);
            }
        }
        public static void GetLocalHeightBySrtAndSubHeiPlaneAbc(ParaCoord pcIn, int typeSrtNEorBLorX,
            List<double> abcIn, List<double> northSrt, List<double> eastSrt, List<double> heiSrt,
            List<double> heiLocalOut)
        {
            // Type 2 returns without touching heiLocalOut. Any type other than 0 and 2 projects
            // latitude/longitude on the source ellipsoid first.
            if (typeSrtNEorBLorX == 0)
            {
                GetLocalHeightBySrtAndSubHeiPlaneAbc(abcIn, northSrt, eastSrt, heiSrt, heiLocalOut);
                return;
            }
            else if (typeSrtNEorBLorX == 2)
            {
                return;
            }
            //如果是BL系统，先转换成高斯平面ne系统,再传入进行拟合边界校正
            List<double> northConv = new List<double>();
            List<double> eastConv = new List<double>();
            for (int i = 0; i < northSrt.Count; i++)
            {
                double norTemp = 0;
                double easTemp = 0;
                NORRIMEXMainConvert.BLtoNE_srtEllip(pcIn, northSrt[i], eastSrt[i], ref norTemp, ref easTemp);
                northConv.Add(norTemp);
                eastConv.Add(easTemp);
            }
            GetLocalHeightBySrtAndSubHeiPlaneAbc(abcIn, northConv, eastConv, heiSrt, heiLocalOut);
        }


        /// <summary>
        /// 求取高程常数校正值（源高程与目标高程之差的平均值）
        /// </summary>
        /// <param name="heiSrt"></param>
        /// <param name="heiDes"></param>
        /// <param name="abcsAout"></param>
        public static void CalcHeightConstCorrection(List<double> heiSrt, List<double> heiDes, List<double> abcsAout)
        {
            double dz = 0;
            for (int i = 0; i < heiSrt.Count; i++)
            {
                dz += (heiSrt[i] - heiDes[i]);
            }
            // Example: sources [10, 12] and destinations [8, 9] give (2 + 3) / 2 = 2.5. An empty
            // list gives 0/0, which is NaN in double arithmetic.
            dz = dz / heiSrt.Count;
            abcsAout.Clear();
            abcsAout.Add(dz);
        }
        public static void GetLocalHeightByConstCorrection(List<double> heiSrt, List<double> abcsAinput, List<double> heiLocalOut)
        {
            heiLocalOut.Clear();
            for (int i = 0; i < heiSrt.Count; i++)
            {
                // Only the first entry of abcsAinput is used; a mean of 2.5 turns a source height
                // of 10 into 7.5.
                double locZ = heiSrt[i] - abcsAinput[0];
                heiLocalOut.Add(locZ);
            }
        }
    }

}
