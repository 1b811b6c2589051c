/*
 * Turns matched source and destination control points into seven transformation parameters, and
 * checks a parameter set against those points. NORRIMEXCal7BigAndSmall is the entry point: it first
 * converts each side's lists to geocentric X, Y, Z. By the IsBigAngle7 flag it then either calls
 * WLSsmall7ParaCaculator for a one-pass linear least-squares solve by Householder QR, or creates a
 * NORRIMEXBig7ParaCaculator. That instance keeps the points and current parameters in fields shared
 * by its design-matrix, forward-model and line-search helpers across repeated linearized solves.
 * GetCanChaWhen7para runs the source points through a given parameter set and compares them with
 * the destination points in plane north, east and height.
 */
using System;
using System.Collections.Generic;

namespace WelroLin
{
    /// <summary>
    /// Holds one solve's state in instance fields, so an instance must not run two
    /// CalcBig7ParaByXYZandXYZ calls at once. Each call reallocates every array and restarts from
    /// fixed initial values.
    /// </summary>
    public class NORRIMEXBig7ParaCaculator   // 万能大七参数解算类
    {
        /// <summary>
        /// Three times the point count. This is the number of observation equations and the length
        /// of every interleaved x, y, z array below.
        /// </summary>
        private int m_LenMul3;	//	点数（无论几何参数几个都有X Y Z三个方向）
        //	7参数七种初值
        private double[] m_7paraInit0;
        // 源点地心坐标组
        //	目标点地心坐标组
        private WLSXYZ[] m_arrPointsSource, m_arrPointsTarget;

        /// <summary>
        /// Correction to the seven parameters from the latest least-squares solve; the loop
        /// continues while any of them exceeds 1e-8 in magnitude.
        /// </summary>
        private double[] m_arr1mul7WuCha;					//	最小二乘解算的一个乘以7参数的改正数
        /// <summary>
        /// Source points mapped by the current parameters, interleaved as x0, y0, z0, x1, and so
        /// on.
        /// </summary>
        private double[] m_XYZingTargetBy7paraing; //	当前7参数下的目标点空间坐标
        /// <summary>
        /// Observed minus computed target coordinates in the same interleaved order; this is the
        /// right-hand side of each solve.
        /// </summary>
        private double[] m_subValueXsX_YsY_ZsZ;		//	目标点坐标 和 当前7参数下的目标点空间坐标之差
        /// <summary>
        /// Design matrix of m_LenMul3 rows by 7 columns. It holds the partial derivatives of each
        /// computed coordinate with respect to the shifts (columns 0-2), the rotations (3-5) and
        /// the scale factor (6).
        /// </summary>
        private double[,] designMatrix; //	7个参数改正数的系数矩阵
        /// <summary>
        /// 通过两组三维坐标点位计算大七参数
        /// </summary>
        /// <param name="xSrt">源系的X坐标</param>
        /// <param name="ySrt">源系的Y坐标</param>
        /// <param name="zSrt">源系的Z坐标</param>
        /// <param name="xDes">目标的X坐标</param>
        /// <param name="yDes">目标的Y坐标</param>
        /// <param name="zDes">目标的Z坐标</param>
        /// <returns></returns>
        public NORRIMEX7Para CalcBig7ParaByXYZandXYZ(
            List<double> xSrt, List<double> ySrt, List<double> zSrt
            , List<double> xDes, List<double> yDes, List<double> zDes)
        {
            // Both arrays are sized from their own lists but filled up to the source count, so the
            // destination lists must hold at least as many points as xSrt. Points are paired by
            // index.
            WLSXYZ[] spXYZ = new WLSXYZ[xSrt.Count];
            WLSXYZ[] ppXYZ = new WLSXYZ[xDes.Count];

            for (int i = 0; i < spXYZ.Length; i++)
            {
                spXYZ[i].X = xSrt[i];
                spXYZ[i].Y = ySrt[i];
                spXYZ[i].Z = zSrt[i];

                ppXYZ[i].X = xDes[i];
                ppXYZ[i].Y = yDes[i];
                ppXYZ[i].Z = zDes[i];
            }


            // The helper methods below read the points and the current parameters from these
            // fields rather than taking them as arguments.
            m_arrPointsSource = spXYZ;
            m_arrPointsTarget = ppXYZ;

            m_LenMul3 = spXYZ.Length * 3;

            m_7paraInit0 = new double[7];

            m_arr1mul7WuCha = new double[7];
            designMatrix = new double[m_LenMul3, 7];
            m_subValueXsX_YsY_ZsZ = new double[m_LenMul3];
            m_XYZingTargetBy7paraing = new double[m_LenMul3];
            // Starting guess: shifts of 10, rotations of 0.1 rad and a scale factor of 1 (a
            // factor, not ppm). The iteration refines all seven from here.
            m_7paraInit0[0] = 10;
            m_7paraInit0[1] = 10;
            m_7paraInit0[2] = 10;
            m_7paraInit0[3] = 0.1;
            m_7paraInit0[4] = 0.1;
            m_7paraInit0[5] = 0.1;
            m_7paraInit0[6] = 1;

            Matrix svdU = new Matrix();
            Matrix svdV = new Matrix();
            Matrix V = new Matrix();
            Matrix pseudoInverse = new Matrix();



            // pass counts passes. previousScale keeps the previous pass's scale factor for the stall
            // test and starts at 0.
            int pass = 0;
            double previousScale = 0;
            do
            {
                // Caps the loop at 100 passes; the parameters from the last pass are returned
                // whether or not the corrections fell below the threshold.
                if (pass >= 100) break;
                pass++;
                //	计算根据每个源点计算的新向目标点的系数矩阵 注 共和目标点同数
                calcDesignMatrix();
                //	计算目标点地心坐标系统			
                m_XYZingTargetBy7paraing = calTargetPointsXYZ(m_7paraInit0);

                //	求差
                WLSXYZ p;
                // Residual per point is the observed target minus the target computed from the
                // current parameters; an observed X of 100.50 against a computed 100.20 gives
                // 0.30.
                for (int i = 0; i < m_LenMul3 / 3; i++)
                {
                    p = m_arrPointsTarget[i];
                    m_subValueXsX_YsY_ZsZ[3 * i] = p.X - m_XYZingTargetBy7paraing[3 * i];
                    m_subValueXsX_YsY_ZsZ[3 * i + 1] = p.Y - m_XYZingTargetBy7paraing[3 * i + 1];
                    m_subValueXsX_YsY_ZsZ[3 * i + 2] = p.Z - m_XYZingTargetBy7paraing[3 * i + 2];
                }

                // Gauss-Newton step: solve A·v ≈ L in the least-squares sense for a correction v
                // to the seven parameters.
                Matrix A = new Matrix(designMatrix);
                Matrix L = new Matrix(m_LenMul3, 1, m_subValueXsX_YsY_ZsZ);

                LEquations equations = new LEquations(A, L);
                // The solver writes the correction into V, which is read back next; 1e-13 is the
                // tolerance handed to it.
                equations.GetRootsetGinv(V, pseudoInverse, svdU, svdV, 1e-13);

                m_arr1mul7WuCha = V.GetData();
                // The full correction is not applied directly. It is scaled by the step length
                // that minimizes a parabola fitted to the squared residual sums, which limits
                // overshoot when the starting rotations are far from the answer.
                double step = threeKindsOf7ParaQuan();
                for (int j = 0; j < 7; j++)
                {
                    m_7paraInit0[j] = m_7paraInit0[j] + step * m_arr1mul7WuCha[j];
                }

                //	加个安全带  无限轮回的缓兵之计
                if (pass >= 10)
                {
                    // After ten passes the loop stops early once the scale factor has settled: the
                    // previous factor is within 0.001 of ±1 and this pass moved it by no more than
                    // 1e-6. This ends runs whose other corrections keep hovering just above 1e-8.
                    if (Math.Abs(Math.Abs(previousScale) - 1) <= 0.001)
                    {
                        if (Math.Abs(previousScale - m_7paraInit0[6]) <= 0.000001)			//	百万分之一
                        {
                            pass++;
                            break;
                        }
                    }
                }
                // Stored after the test so that the next pass compares against this pass's scale
                // factor.
                previousScale = m_7paraInit0[6];
                //	安全带到此
            } while (Math.Abs(m_arr1mul7WuCha[0]) > 1e-08 || Math.Abs(m_arr1mul7WuCha[1]) > 1e-08
                || Math.Abs(m_arr1mul7WuCha[2]) > 1e-08 || Math.Abs(m_arr1mul7WuCha[3]) > 1e-08
                || Math.Abs(m_arr1mul7WuCha[4]) > 1e-08 || Math.Abs(m_arr1mul7WuCha[5]) > 1e-08
                || Math.Abs(m_arr1mul7WuCha[6]) > 1e-08 || Math.Abs(Math.Abs(m_7paraInit0[6]) - 1) >= 1e-05);

            NORRIMEX7Para result = new NORRIMEX7Para();


            result.DX = m_7paraInit0[0];
            result.DY = m_7paraInit0[1];
            result.DZ = m_7paraInit0[2];
            result.WX = m_7paraInit0[3];
            result.WY = m_7paraInit0[4];
            result.WZ = m_7paraInit0[5];
            // Stored as (factor − 1)·1e6, so a factor of 1.0000025 gives K = 2.5.
            result.K = (m_7paraInit0[6] - 1.0) * 1000000.0;
            // Rotations are solved without bounds and can drift past a full turn, so they are
            // folded back inside ±2π before returning.
            result.WX = GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(result.WX);
            result.WY = GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(result.WY);
            result.WZ = GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(result.WZ);


            return result;
        }
        //	计算七参数解算中的矩阵
        private void calcDesignMatrix()
        {
            // fA11 to fA33 are the rotation matrix built in calcNewPointBy7BigPara, at the current
            // rotations. The derivatives below are built from them so that they match that forward
            // model.
            double[] par0 = m_7paraInit0;
            double fA11 = Math.Cos(par0[4]) * Math.Cos(par0[5]);
            double fA12 = Math.Cos(par0[4]) * Math.Sin(par0[5]);
            double fA13 = -Math.Sin(par0[4]);
            double fA21 = Math.Sin(par0[3]) * Math.Sin(par0[4]) * Math.Cos(par0[5]) - Math.Cos(par0[3]) * Math.Sin(par0[5]);
            double fA22 = Math.Sin(par0[3]) * Math.Sin(par0[4]) * Math.Sin(par0[5]) + Math.Cos(par0[3]) * Math.Cos(par0[5]);
            double fA23 = Math.Sin(par0[3]) * Math.Cos(par0[4]);
            double fA31 = Math.Cos(par0[3]) * Math.Sin(par0[4]) * Math.Cos(par0[5]) + Math.Sin(par0[3]) * Math.Sin(par0[5]);
            double fA32 = Math.Cos(par0[3]) * Math.Sin(par0[4]) * Math.Sin(par0[5]) - Math.Sin(par0[3]) * Math.Cos(par0[5]);
            double fA33 = Math.Cos(par0[3]) * Math.Cos(par0[4]);

            // For each point, the *ByWY, *ByWZ and *Rotated values are derivatives of the x, y and z
            // rows with respect to the second rotation, the third rotation and the scale factor. The
            // rotation derivatives carry the scale factor because the forward model scales after
            // rotating.
            for (int i = 0; i < m_LenMul3 / 3; i++)
            {
                double xByWY = par0[6] * (-Math.Sin(par0[4]) * Math.Cos(par0[5]) * m_arrPointsSource[i].X - Math.Sin(par0[4]) * Math.Sin(par0[5]) * m_arrPointsSource[i].Y - Math.Cos(par0[4]) * m_arrPointsSource[i].Z);
                double xByWZ = par0[6] * (-fA12 * m_arrPointsSource[i].X + fA11 * m_arrPointsSource[i].Y);
                double xRotated = fA11 * m_arrPointsSource[i].X + fA12 * m_arrPointsSource[i].Y + fA13 * m_arrPointsSource[i].Z;

                double yByWY = par0[6] * (fA11 * Math.Sin(par0[3]) * m_arrPointsSource[i].X + fA12 * Math.Sin(par0[3]) * m_arrPointsSource[i].Y - Math.Sin(par0[3]) * Math.Sin(par0[4]) * m_arrPointsSource[i].Z);
                double yByWZ = par0[6] * (-fA22 * m_arrPointsSource[i].X + fA21 * m_arrPointsSource[i].Y);
                double yRotated = fA21 * m_arrPointsSource[i].X + fA22 * m_arrPointsSource[i].Y + fA23 * m_arrPointsSource[i].Z;

                double zByWY = par0[6] * (fA11 * Math.Cos(par0[3]) * m_arrPointsSource[i].X + fA12 * Math.Cos(par0[3]) * m_arrPointsSource[i].Y - Math.Cos(par0[3]) * Math.Sin(par0[4]) * m_arrPointsSource[i].Z);
                double zByWZ = par0[6] * (-fA32 * m_arrPointsSource[i].X + fA31 * m_arrPointsSource[i].Y);
                double zRotated = fA31 * m_arrPointsSource[i].X + fA32 * m_arrPointsSource[i].Y + fA33 * m_arrPointsSource[i].Z;

                // X row: the first rotation does not appear in row one of the matrix, so its
                // derivative is 0, and the scale derivative is the unscaled rotated X.
                designMatrix[3 * i, 0] = 1;
                designMatrix[3 * i, 1] = 0;
                designMatrix[3 * i, 2] = 0;
                designMatrix[3 * i, 3] = 0;
                designMatrix[3 * i, 4] = xByWY;
                designMatrix[3 * i, 5] = xByWZ;
                designMatrix[3 * i, 6] = xRotated;

                // Y row: differentiating row two by the first rotation yields row three of the
                // matrix, hence the scale factor times the unscaled rotated Z.
                designMatrix[3 * i + 1, 0] = 0;
                designMatrix[3 * i + 1, 1] = 1;
                designMatrix[3 * i + 1, 2] = 0;
                designMatrix[3 * i + 1, 3] = m_7paraInit0[6] * zRotated;
                designMatrix[3 * i + 1, 4] = yByWY;
                designMatrix[3 * i + 1, 5] = yByWZ;
                designMatrix[3 * i + 1, 6] = yRotated;

                // Z row: differentiating row three by the first rotation yields minus row two,
                // hence minus the scale factor times the unscaled rotated Y.
                designMatrix[3 * i + 2, 0] = 0;
                designMatrix[3 * i + 2, 1] = 0;
                designMatrix[3 * i + 2, 2] = 1;
                designMatrix[3 * i + 2, 3] = -m_7paraInit0[6] * yRotated;
                designMatrix[3 * i + 2, 4] = zByWY;
                designMatrix[3 * i + 2, 5] = zByWZ;
                designMatrix[3 * i + 2, 6] = zRotated;
            }
        }
        //	计算一组 位置坐标系统的 目标点坐标系里的坐标
        private double[] calTargetPointsXYZ(double[] parameters)
        {
            // Maps every source point with a trial parameter vector (indices 0-6 as in
            // m_7paraInit0) and returns the results interleaved as x, y, z.
            double[] resTarPoints = new double[m_LenMul3];

            NORRIMEX7Para trial = new NORRIMEX7Para();

            trial.DX = parameters[0];
            trial.DY = parameters[1];
            trial.DZ = parameters[2];
            trial.WX = parameters[3];
            trial.WY = parameters[4];
            trial.WZ = parameters[5];
            // The factor goes to ppm here only because calcNewPointBy7BigPara converts it back
            // with K·1e-6 + 1; for example, 1.000003 becomes 3 and returns to 1.000003.
            trial.K = (parameters[6] - 1) * 1000000;

            for (int i = 0; i < m_LenMul3 / 3; i++)
            {
                WLSXYZ mapped = calcNewPointBy7BigPara(m_arrPointsSource[i], trial);
                resTarPoints[3 * i + 0] = mapped.X;
                resTarPoints[3 * i + 1] = mapped.Y;
                resTarPoints[3 * i + 2] = mapped.Z;
            }

            return resTarPoints;
        }
        //	由三组七参数的残差平方和求改正数步长
        private double threeKindsOf7ParaQuan()
        {
            // Line search along the correction: squared residual sums are taken at steps 0, 0.5
            // and 1, that is at the current parameters, halfway, and with the full correction.
            double[] atZero = new double[7];
            double[] atHalf = new double[7];
            double[] atFull = new double[7];
            for (int i = 0; i < 7; ++i)
            {
                atZero[i] = m_7paraInit0[i];
                atHalf[i] = m_7paraInit0[i] + 0.5 * m_arr1mul7WuCha[i];
                atFull[i] = m_7paraInit0[i] + m_arr1mul7WuCha[i];
            }
            double sumAtZero = calcCanChaPingFangHe(atZero);
            double sumAtFull = calcCanChaPingFangHe(atFull);
            double sumAtHalf = calcCanChaPingFangHe(atHalf);
            // This is the vertex of the parabola through (0, a), (0.5, b), (1, c): 0.5 + 0.25(a −
            // c)/(a − 2b + c). With a = 100, b = 30 and c = 20 the denominator is 60 and the step
            // is 0.5 + 0.25·80/60 ≈ 0.833. A result of 1 means the full Gauss-Newton step, which
            // is also taken when the sums have no minimum to find (equal sums at convergence give a
            // zero denominator).
            double curvature = sumAtZero - 2 * sumAtHalf + sumAtFull;
            return curvature > 0 ? 0.5 + 0.25 * (sumAtZero - sumAtFull) / curvature : 1.0;
        }
        //	残差平方和
        private double calcCanChaPingFangHe(double[] parameters)
        {
            // Sum over all points and all three axes of (computed − observed)², the quantity the
            // line search minimizes.
            double[] computed = calTargetPointsXYZ(parameters);
            //	残差阵
            double sum = 0;
            double[] observed = new double[m_LenMul3];
            for (int i = 0; i < m_LenMul3 / 3; ++i)
            {
                observed[3 * i] = m_arrPointsTarget[i].X;
                observed[3 * i + 1] = m_arrPointsTarget[i].Y;
                observed[3 * i + 2] = m_arrPointsTarget[i].Z;
            }
            for (int i = 0; i < m_LenMul3; ++i)
            {
                sum += (computed[i] - observed[i]) * (computed[i] - observed[i]);
            }
            return sum;
        }

        /// <summary>
        /// Folds an angle in radians whose magnitude exceeds 2π back to the same sign with a
        /// magnitude below 2π. Values already within ±2π are returned unchanged, and the detour
        /// through degrees gives the same result as dividing by 2π.
        /// </summary>
        private double GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(double radiusInOut)
        {
            double radius = radiusInOut;
            if (Math.Abs(radius) > Math.PI * 2)
            {
                bool fuHaoFlag = false;
                if (radius < 0)
                {
                    fuHaoFlag = true;
                    radius *= -1;
                }
                double jiaodu = radius * 180 / Math.PI;
                int num = (int)(jiaodu / 360);
                // Keeps only the fractional part of the turn count. For example, 7 rad is about
                // 401.07°, or 1.114 turns, and becomes 0.114·2π ≈ 0.717 rad, which equals 7 − 2π.
                radius = (jiaodu / 360 - num) * Math.PI * 2;
                if (fuHaoFlag)
                {
                    radius *= -1;
                }
            }
            return radius;
        }
        //	计算一个点在目标点坐标系里的坐标
        public WLSXYZ calcNewPointBy7BigPara(WLSXYZ norrimexXyz, NORRIMEX7Para par1)
        {
            WLSXYZ res = new WLSXYZ();
            // Rotation matrix from the three angles. Row one depends only on the second and third
            // angles, which the design matrix relies on.
            double fA11 = Math.Cos(par1.WY) * Math.Cos(par1.WZ);
            double fA12 = Math.Cos(par1.WY) * Math.Sin(par1.WZ);
            double fA13 = -Math.Sin(par1.WY);
            double fA21 = Math.Sin(par1.WX) * Math.Sin(par1.WY) * Math.Cos(par1.WZ) - Math.Cos(par1.WX) * Math.Sin(par1.WZ);
            double fA22 = Math.Sin(par1.WX) * Math.Sin(par1.WY) * Math.Sin(par1.WZ) + Math.Cos(par1.WX) * Math.Cos(par1.WZ);
            double fA23 = Math.Sin(par1.WX) * Math.Cos(par1.WY);
            double fA31 = Math.Cos(par1.WX) * Math.Sin(par1.WY) * Math.Cos(par1.WZ) + Math.Sin(par1.WX) * Math.Sin(par1.WZ);
            double fA32 = Math.Cos(par1.WX) * Math.Sin(par1.WY) * Math.Sin(par1.WZ) - Math.Sin(par1.WX) * Math.Cos(par1.WZ);
            double fA33 = Math.Cos(par1.WX) * Math.Cos(par1.WY);


            res.X = fA11 * norrimexXyz.X + fA12 * norrimexXyz.Y + fA13 * norrimexXyz.Z;
            res.Y = fA21 * norrimexXyz.X + fA22 * norrimexXyz.Y + fA23 * norrimexXyz.Z;
            res.Z = fA31 * norrimexXyz.X + fA32 * norrimexXyz.Y + fA33 * norrimexXyz.Z;
            // The forward model first rotates, then multiplies by the factor K·1e-6 + 1 (K = 2
            // gives 1.000002), then adds the shifts, so the shifts are not scaled.
            res.X *= par1.K * 0.000001 + 1;
            res.Y *= par1.K * 0.000001 + 1;
            res.Z *= par1.K * 0.000001 + 1;
            res.X += par1.DX;
            res.Y += par1.DY;
            res.Z += par1.DZ;

            return res;
        }

        //	得到一个字符串
        public string getStringOf7para(NORRIMEX7Para sevenPar)
        {

            // Formats the shifts to 4 decimals and the rotations, converted from radians to
            // degrees, to 6 decimals. The scale is printed as the factor K·1e-6 + 1 with 7
            // decimals rather than in ppm.
            double scaleFactor = sevenPar.K * 0.000001 + 1;
            return "DX(m)=" + sevenPar.DX.ToString("F4") + " DY=" + sevenPar.DY.ToString("F4") + " DZ=" + sevenPar.DZ.ToString("F4") +
                " WX(degree) = " + (sevenPar.WX * 180 / Math.PI).ToString("F6") + " WY = " + (sevenPar.WY * 180 / Math.PI).ToString("F6")
                + " WZ = " + (sevenPar.WZ * 180 / Math.PI).ToString("F6") + " SC(非PPM) = " + scaleFactor.ToString("F7");
        }

    }

    /// <summary>
    /// Solves the linearized model in one step with no iteration: target − source = shift +
    /// R·source + k·source. Here R holds the rotations as small angles and k is the scale's
    /// deviation from 1.
    /// </summary>
    public class WLSsmall7ParaCaculator  //  小七参数参数解算类
    {
        //	输入 至少三个公共点的源、目标地心坐标
        //	输出 七参数
        public static bool GetSevenPar_Bursa_SmallAngle(
            WLSXYZ[] pXYZSArray, WLSXYZ[] pXYZDArray, ref NORRIMEX7Para fPar)
        {
            // Three points give nine equations for seven unknowns. With fewer points the method
            // returns false and leaves fPar untouched.
            int pointCount = pXYZSArray.Length;
            if (pointCount < 3)
                return false;
            // design is the row-major design matrix, with three rows of seven per point (21 values),
            // so a point's rows start at i·21. q receives the m-by-m orthogonal factor.
            double[] design = new double[pointCount * 3 * 7];
            double[] observations = new double[pointCount * 3];
            double[] q = new double[pointCount * 3 * pointCount * 3];
            for (int i = 0; i < pointCount; i++)
            {
                // 3个误差方程列，1~3为x,y,z平移，4~6为旋转，第7列为尺度
                // 1 平移x
                int j = 0;
                // These rows are the first-order form of the rotation used by
                // calcNewPointBy7BigPara (sin w ≈ w, cos w ≈ 1), with the product of scale and
                // rotation dropped. Column 6 is the source coordinate itself because the scale
                // term is k times it.
                design[i * 21 + j * 7] = 1;
                design[i * 21 + 1 + j * 7] = 0;
                design[i * 21 + 2 + j * 7] = 0;
                design[i * 21 + 3 + j * 7] = 0;
                design[i * 21 + 4 + j * 7] = -pXYZSArray[i].Z;
                design[i * 21 + 5 + j * 7] = pXYZSArray[i].Y;
                design[i * 21 + 6 + j * 7] = pXYZSArray[i].X;
                j++;
                design[i * 21 + j * 7] = 0;
                design[i * 21 + 1 + j * 7] = 1;
                design[i * 21 + 2 + j * 7] = 0;
                design[i * 21 + 3 + j * 7] = pXYZSArray[i].Z;
                design[i * 21 + 4 + j * 7] = 0;
                design[i * 21 + 5 + j * 7] = -pXYZSArray[i].X;
                design[i * 21 + 6 + j * 7] = pXYZSArray[i].Y;
                j++;
                design[i * 21 + j * 7] = 0;
                design[i * 21 + 1 + j * 7] = 0;
                design[i * 21 + 2 + j * 7] = 1;
                design[i * 21 + 3 + j * 7] = -pXYZSArray[i].Y;
                design[i * 21 + 4 + j * 7] = pXYZSArray[i].X;
                design[i * 21 + 5 + j * 7] = 0;
                design[i * 21 + 6 + j * 7] = pXYZSArray[i].Z;
                // The observations are coordinate differences, so the solved scale term is the
                // deviation from 1 rather than the factor itself.
                observations[i * 3] = pXYZDArray[i].X - pXYZSArray[i].X;
                observations[i * 3 + 1] = pXYZDArray[i].Y - pXYZSArray[i].Y;
                observations[i * 3 + 2] = pXYZDArray[i].Z - pXYZSArray[i].Z;
            }
            // m（行数），n（列数）
            int m = pointCount * 3;
            int n = 7;
            // Agmqr overwrites observations with the solution, whose first seven entries are the
            // parameters in column order; design is overwritten as well.
            if (Agmqr(design, m, n, observations, q) != 0)
            {
                fPar.DX = observations[0];
                fPar.DY = observations[1];
                fPar.DZ = observations[2];
                fPar.WX = observations[3];
                fPar.WY = observations[4];
                fPar.WZ = observations[5];
                // The scale deviation is converted to ppm; for example, 2.5e-6 becomes 2.5.
                fPar.K = observations[6] * 1000000;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 用QR分解求线性方程组的最小二乘解，解存入b
        /// </summary>
        private static int Agmqr(double[] a, int m, int n, double[] b, double[] q)
        {
            // Least-squares solve of a·x ≈ b by A = QR. It computes d = Qᵀb from the first n
            // columns of q, then back-substitutes through the upper triangle of a. It returns 0
            // when the decomposition fails; otherwise the solution is in b[0..n−1].
            int i, j;
            double sum;
            double[] d = new double[n];
            if (Bmaqr(a, m, n, q) == 0)
            {
                return (0);
            }
            // q is stored row-major with m columns, so q[j·m + i] walks column i of Q and d[i]
            // is that column's dot product with b.
            for (i = 0; i <= n - 1; i++)
            {
                sum = 0;
                for (j = 0; j <= m - 1; j++)
                {
                    sum = sum + q[j * m + i] * b[j];
                }
                d[i] = sum;
            }
            // Back substitution starts from the last unknown and works upward, dividing by the
            // diagonal entries a[i·n + i].
            b[n - 1] = d[n - 1] / a[n * n - 1];
            for (i = n - 2; i >= 0; i--)
            {
                sum = 0;
                for (j = i + 1; j <= n - 1; j++)
                {
                    sum = sum + a[i * n + j] * b[j];
                }
                b[i] = (d[i] - sum) / a[i * n + i];
            }
            return (1);
        }

        /// <summary>
        /// Householder变换做QR分解，a中存R，q中存Q
        /// </summary>
        private static int Bmaqr(double[] a, int m, int n, double[] q)
        {
            // Householder QR of an m-by-n row-major matrix, which needs at least as many rows as
            // columns; it returns 0 on failure.
            if (m < n)
            {
                return (0);
            }
            int i, j, k;
            double t, s;
            int reflections = n;
            // A square matrix needs only n − 1 reflections, since its last column has nothing
            // below the diagonal to eliminate.
            if (m == n)
            {
                reflections = m - 1;
            }
            // init Q
            for (i = 0; i <= m - 1; i++)
            {
                for (j = 0; j <= m - 1; j++)
                {
                    k = i * m + j;
                    q[k] = 0;
                    if (i == j)
                    {
                        q[k] = 1;
                    }
                }
            }
            for (k = 0; k <= reflections - 1; k++)//中间的基准层
            {
                // Each entry is divided by the column's largest magnitude from the diagonal down
                // before squaring, which keeps the sum of squares from overflowing or
                // underflowing.
                t = 0;
                i = k * n + k;
                for (j = k; j <= m - 1; j++)
                {
                    s = Math.Abs(a[j * n + k]);
                    if (s > t)
                    {
                        t = s;
                    }
                }
                s = 0;
                for (j = k; j <= m - 1; j++)
                {
                    double scaled = a[j * n + k] / t;
                    s = s + scaled * scaled;
                }
                // The reflection target takes the sign opposite to the diagonal entry, so the
                // subtraction below adds magnitudes instead of cancelling them.
                if (a[i] > 0)
                {
                    t = -t;
                }
                s = t * Math.Sqrt(s);
                // A column that is negligible from the diagonal down (adding its norm to 1.0
                // leaves 1.0) cannot be reduced, so the decomposition reports failure.
                if ((Math.Abs(s) + 1.0) == 1.0)
                {
                    return (0);
                }
                // For v = x − alpha·e, |v|² = 2·alpha·(alpha − x_k). Dividing the column by this
                // value therefore turns it, in place, into the unit Householder vector u.
                t = Math.Sqrt(2 * s * (s - a[i]));
                if ((t + 1.0) != 1.0)
                {
                    a[i] = (a[i] - s) / t;
                    // alpha goes on R's diagonal; s is reused as the loops' accumulator.
                    double alpha = s;
                    for (j = k + 1; j <= m - 1; j++)
                    {
                        a[j * n + k] /= t;
                    }
                    // Applies H = I − 2uuᵀ to every column of q, so q collects the product of the
                    // reflections.
                    for (j = 0; j <= m - 1; j++)//每行
                    {
                        s = 0;
                        for (int l = k; l <= m - 1; l++)//每行中每列
                        {
                            s = s + a[l * n + k] * q[l * m + j];
                        }
                        for (int l = k; l <= m - 1; l++)
                        {
                            int idx = l * m + j;
                            q[idx] = q[idx] - 2 * s * a[l * n + k];
                        }
                    }
                    // Applies the same reflection to the columns right of k, touching only rows k
                    // and below.
                    for (j = k + 1; j <= n - 1; j++)
                    {
                        s = 0;
                        for (int l = k; l <= m - 1; l++)
                        {
                            s = s + a[l * n + k] * a[l * n + j];
                        }
                        for (int l = k; l <= m - 1; l++)
                        {
                            int idx = l * n + j;
                            a[idx] = a[idx] - 2 * s * a[l * n + k];
                        }
                    }
                    a[i] = alpha;
                    for (int l = k + 1; l <= m - 1; l++)
                    {
                        a[l * n + k] = 0;
                    }
                }

            }
            //Q*a=R 进行Q的转置
            double swap;
            // The accumulated product is Qᵀ; transposing it in place makes q hold Q, which is how
            // Agmqr reads it.
            for (i = 0; i <= m - 2; i++)
            {
                for (j = i + 1; j <= m - 1; j++)
                {
                    k = i * m + j;
                    int ji = j * m + i;
                    //q[ji]替换q[k]
                    swap = q[k];
                    q[k] = q[ji];
                    q[ji] = swap;
                }
            }
            return (1);
        }
    }
    /// <summary>
    /// Converts each side's input lists to geocentric coordinates according to its index, then
    /// either solves for parameters or checks a given parameter set against the points.
    /// </summary>
    public class NORRIMEXCal7BigAndSmall   //  七参数计算类
    {
        //	外部调用-计算得到七参数
        public static NORRIMEX7Para Cal7BigAndSmall(ParaCoord paraCo, int idxSRT012NE_BL_XYZ, int idxDES
            , List<double> norBXsrt, List<double> easLYsrt, List<double> heiHZsrt
            , List<double> norBXdes, List<double> easLYdes, List<double> heiHZdes)
        {
            // All lists are paired by index. Index 0 means plane north/east, projected back to B,
            // L on the ellipsoid and then to X, Y, Z. Index 1 means B, L, H given directly, and
            // index 2 means X, Y, Z given directly. Any other index leaves that side's lists
            // empty.
            List<double> xValArrSrt = new List<double>();
            List<double> yValArrSrt = new List<double>();
            List<double> zValArrSrt = new List<double>();
            List<double> xValArrDes = new List<double>();
            List<double> yValArrDes = new List<double>();
            List<double> zValArrDes = new List<double>();
            double Brad = 0;
            double Lrad = 0;
            double Xrslt = 0;
            double Yrslt = 0;
            double Zrslt = 0;
            if (idxSRT012NE_BL_XYZ == 0)
            {
                for (int i = 0; i < norBXsrt.Count; i++)
                {
                    NORRIMEXMainConvert.NEtoBL_srtEllip(paraCo, norBXsrt[i], easLYsrt[i], ref Brad, ref Lrad);
                    NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(paraCo.ElliSrtA, paraCo.ElliSrtF, Brad, Lrad, heiHZsrt[i], ref Xrslt, ref Yrslt, ref Zrslt);
                    xValArrSrt.Add(Xrslt);
                    yValArrSrt.Add(Yrslt);
                    zValArrSrt.Add(Zrslt);
                }
            }
            else if (idxSRT012NE_BL_XYZ == 1)
            {
                for (int i = 0; i < norBXsrt.Count; i++)
                {
                    NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(paraCo.ElliSrtA, paraCo.ElliSrtF, norBXsrt[i], easLYsrt[i], heiHZsrt[i], ref Xrslt, ref Yrslt, ref Zrslt);
                    xValArrSrt.Add(Xrslt);
                    yValArrSrt.Add(Yrslt);
                    zValArrSrt.Add(Zrslt);
                }
            }
            else if (idxSRT012NE_BL_XYZ == 2)
            {
                for (int i = 0; i < norBXsrt.Count; i++)
                {
                    xValArrSrt.Add(norBXsrt[i]);
                    yValArrSrt.Add(easLYsrt[i]);
                    zValArrSrt.Add(heiHZsrt[i]);
                }
            }

            // The destination side is handled the same way with the destination ellipsoid and its
            // own projection.
            if (idxDES == 0)
            {
                for (int i = 0; i < norBXdes.Count; i++)
                {
                    NORRIMEXMainConvert.NEtoBL_desEllip(paraCo, norBXdes[i], easLYdes[i], ref Brad, ref Lrad);
                    NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(paraCo.ElliDesA, paraCo.ElliDesF, Brad, Lrad, heiHZdes[i], ref Xrslt, ref Yrslt, ref Zrslt);
                    xValArrDes.Add(Xrslt);
                    yValArrDes.Add(Yrslt);
                    zValArrDes.Add(Zrslt);
                }
            }
            else if (idxDES == 1)
            {
                for (int i = 0; i < norBXdes.Count; i++)
                {
                    NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(paraCo.ElliDesA, paraCo.ElliDesF, norBXdes[i], easLYdes[i], heiHZdes[i], ref Xrslt, ref Yrslt, ref Zrslt);
                    xValArrDes.Add(Xrslt);
                    yValArrDes.Add(Yrslt);
                    zValArrDes.Add(Zrslt);
                }
            }
            else if (idxDES == 2)
            {
                for (int i = 0; i < norBXdes.Count; i++)
                {
                    xValArrDes.Add(norBXdes[i]);
                    yValArrDes.Add(easLYdes[i]);
                    zValArrDes.Add(heiHZdes[i]);
                }
            }
            NORRIMEX7Para res7Para = new NORRIMEX7Para();

            // The point count comes from the destination lists, so the source side must yield at
            // least that many points.
            int numPts = norBXdes.Count;
            // The IsBigAngle7 flag chooses the solver: the one-pass linear solve, or the iterative
            // one that keeps full trigonometric rotations.
            if (!paraCo.IsBigAngle7)
            {
                WLSXYZ[] pXYZSArray = new WLSXYZ[numPts];
                WLSXYZ[] pXYZDArray = new WLSXYZ[numPts];
                for (int i = 0; i < pXYZSArray.Length; i++)
                {
                    pXYZSArray[i].X = xValArrSrt[i];
                    pXYZSArray[i].Y = yValArrSrt[i];
                    pXYZSArray[i].Z = zValArrSrt[i];

                    pXYZDArray[i].X = xValArrDes[i];
                    pXYZDArray[i].Y = yValArrDes[i];
                    pXYZDArray[i].Z = zValArrDes[i];
                }
                // If the small-angle solve returns false (fewer than three points or a failed
                // decomposition), res7Para is returned as constructed.
                WLSsmall7ParaCaculator.GetSevenPar_Bursa_SmallAngle(pXYZSArray, pXYZDArray, ref res7Para);
            }
            else
            {
                NORRIMEXBig7ParaCaculator bigP = new NORRIMEXBig7ParaCaculator();
                res7Para = bigP.CalcBig7ParaByXYZandXYZ(xValArrSrt, yValArrSrt, zValArrSrt, xValArrDes, yValArrDes, zValArrDes);
            }

            return res7Para;
        }

        //	错点探测源地心，目标地心坐标
        public static void GetCanChaWhen7para(ParaCoord paraCo
            , NORRIMEX7Para sevenIn
            , int idxSRT012NE_BL_XYZ, int idxDES
            , List<double> norBXsrt, List<double> easLYsrt, List<double> heiHZsrt
            , List<double> norBXdes, List<double> easLYdes, List<double> heiHZdes
            , List<double> errNout, List<double> errEout, List<double> errhOut)
        {
            // Source points are converted to X, Y, Z exactly as in Cal7BigAndSmall. Destination
            // points go the other way, to plane north, east and height, because the residuals are
            // compared in the destination plane.
            List<double> xValArrSrt = new List<double>();
            List<double> yValArrSrt = new List<double>();
            List<double> zValArrSrt = new List<double>();
            List<double> xValArrDes = new List<double>();
            List<double> yValArrDes = new List<double>();
            List<double> zValArrDes = new List<double>();
            double Brad = 0;
            double Lrad = 0;
            double Xrslt = 0;
            double Yrslt = 0;
            double Zrslt = 0;
            if (idxSRT012NE_BL_XYZ == 0)
            {
                for (int i = 0; i < norBXsrt.Count; i++)
                {
                    NORRIMEXMainConvert.NEtoBL_srtEllip(paraCo, norBXsrt[i], easLYsrt[i], ref Brad, ref Lrad);
                    NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(paraCo.ElliSrtA, paraCo.ElliSrtF, Brad, Lrad, heiHZsrt[i], ref Xrslt, ref Yrslt, ref Zrslt);
                    xValArrSrt.Add(Xrslt);
                    yValArrSrt.Add(Yrslt);
                    zValArrSrt.Add(Zrslt);
                }
            }
            else if (idxSRT012NE_BL_XYZ == 1)
            {
                for (int i = 0; i < norBXsrt.Count; i++)
                {
                    NORRIMEXMultiNEH_BLH_XYZ.BLHtoXYZ(paraCo.ElliSrtA, paraCo.ElliSrtF, norBXsrt[i], easLYsrt[i], heiHZsrt[i], ref Xrslt, ref Yrslt, ref Zrslt);
                    xValArrSrt.Add(Xrslt);
                    yValArrSrt.Add(Yrslt);
                    zValArrSrt.Add(Zrslt);
                }
            }
            else if (idxSRT012NE_BL_XYZ == 2)
            {
                for (int i = 0; i < norBXsrt.Count; i++)
                {
                    xValArrSrt.Add(norBXsrt[i]);
                    yValArrSrt.Add(easLYsrt[i]);
                    zValArrSrt.Add(heiHZsrt[i]);
                }
            }

            // Index 2 converts X, Y, Z to B, L, H (degrees, turned into radians) and then projects
            // B, L; index 1 projects B, L and keeps H; index 0 is already plane coordinates.
            if (idxDES == 2)
            {
                for (int i = 0; i < norBXdes.Count; i++)
                {
                    NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(paraCo.ElliDesA, paraCo.ElliDesF, norBXdes[i], easLYdes[i], heiHZdes[i], ref Brad, ref Lrad, ref Zrslt);
                    NORRIMEXMainConvert.BLtoNE_desEllip(paraCo, Brad * Math.PI / 180.0, Lrad * Math.PI / 180.0, ref Xrslt, ref Yrslt);
                    xValArrDes.Add(Xrslt);
                    yValArrDes.Add(Yrslt);
                    zValArrDes.Add(Zrslt);
                }
            }
            else if (idxDES == 1)
            {
                for (int i = 0; i < norBXdes.Count; i++)
                {
                    NORRIMEXMainConvert.BLtoNE_desEllip(paraCo, norBXdes[i], easLYdes[i], ref Xrslt, ref Yrslt);
                    xValArrDes.Add(Xrslt);
                    yValArrDes.Add(Yrslt);
                    zValArrDes.Add(heiHZdes[i]);
                }
            }
            else if (idxDES == 0)
            {
                for (int i = 0; i < norBXdes.Count; i++)
                {
                    xValArrDes.Add(norBXdes[i]);
                    yValArrDes.Add(easLYdes[i]);
                    zValArrDes.Add(heiHZdes[i]);
                }
            }

            double rslX = 0;
            double rslY = 0;
            double tempX = 0;
            double tempY = 0;
            double tempZ = 0;

            // Each source point is transformed with sevenIn by the model the flag selects, so the
            // parameters must come from the same solver setting to give meaningful residuals.
            for (int i = 0; i < xValArrSrt.Count; i++)
            {
                tempX = xValArrSrt[i];
                tempY = yValArrSrt[i];
                tempZ = zValArrSrt[i];
                if (!paraCo.IsBigAngle7)
                {
                    // The solver's rotations are radians; XYZtoXYZ_Small takes arc-seconds.
                    NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_Small(sevenIn.DX, sevenIn.DY, sevenIn.DZ,
                        sevenIn.WX * 3600 * 180 / Math.PI, sevenIn.WY * 3600 * 180 / Math.PI, sevenIn.WZ * 3600 * 180 / Math.PI, sevenIn.K,
                        ref tempX, ref tempY, ref tempZ);
                }
                else
                {
                    NORRIMEXMultiNEH_BLH_XYZ.XYZtoXYZ_By7BigPara_Bursa(sevenIn.DX, sevenIn.DY, sevenIn.DZ, sevenIn.WX, sevenIn.WY, sevenIn.WZ, sevenIn.K,
                        ref tempX, ref tempY, ref tempZ);
                }

                // The transformed point is converted in place to B, L, H on the destination
                // ellipsoid; B and L are multiplied by π/180 before projection.
                NORRIMEXMultiNEH_BLH_XYZ.XYZtoBLH(paraCo.ElliDesA, paraCo.ElliDesF, tempX, tempY, tempZ, ref tempX, ref tempY, ref tempZ);
                NORRIMEXMainConvert.BLtoNE_desEllip(paraCo, tempX * Math.PI / 180.0, tempY * Math.PI / 180.0, ref rslX, ref rslY);
                // Each residual is observed minus transformed; an observed north of 3500000.120
                // against 3500000.100 gives +0.020. Results are appended, so the caller's lists
                // keep any earlier contents.
                errNout.Add(xValArrDes[i] - rslX);
                errEout.Add(yValArrDes[i] - rslY);
                errhOut.Add(zValArrDes[i] - tempZ);
            }
        }
    }
}
