/*
 * Estimates the seven Bursa-model parameters (three translations, three rotation angles in
 * radians, one scale) that map source XYZ points onto matching target points, by repeated
 * linearized least squares. CalcBig7ParaByXYZandXYZ stores the points in fields and loops. On each
 * pass calcDesignMatrix builds the Jacobian at the current estimate, calTargetPointsXYZ predicts
 * the targets, and the residuals are solved for seven corrections. threeKindsOf7ParaQuan then
 * picks how much of each correction to apply, using residual sums from calcCanChaPingFangHe. These
 * helpers read fields that CalcBig7ParaByXYZandXYZ fills; calcNewPointBy7BigPara and
 * getStringOf7para read no fields.
 */
using System;
using System.Collections.Generic;

namespace WelroLin
{
    public class NORRIMEXBig7ParaCaculator
    {
        /// <summary>
        /// Number of observation equations, three per point (X, Y and Z rows); for example, 4
        /// points give 12.
        /// </summary>
        private int m_LenMul3;
        /// <summary>
        /// Current parameter estimate, updated in place on each pass. Indices 0–2 hold the
        /// translations, 3–5 the rotations about X, Y and Z in radians, and 6 the scale factor
        /// itself (1.0 means no change), not ppm.
        /// </summary>
        private double[] m_7paraInit0;
        private WLSXYZ[] m_arrPointsSource;
        private WLSXYZ[] m_arrPointsTarget;
        /// <summary>
        /// Seven corrections from the latest solve. Both the loop's stop test and
        /// threeKindsOf7ParaQuan read them.
        /// </summary>
        private double[] m_arr1mul7WuCha;
        /// <summary>
        /// Predicted target coordinates under the current estimate, flattened as X0, Y0, Z0, X1 and
        /// so on, so they line up with the designMatrix rows.
        /// </summary>
        private double[] m_XYZingTargetBy7paraing;
        /// <summary>
        /// Observed minus predicted target coordinates, in the same flattened order; this is the
        /// right-hand side of each solve.
        /// </summary>
        private double[] m_subValueXsX_YsY_ZsZ;
        /// <summary>
        /// Jacobian of the transform at the current estimate, with one row per coordinate and one
        /// column per parameter. calcDesignMatrix rebuilds it on every pass.
        /// </summary>
        private double[,] designMatrix;

        //输入的 源坐标是GRS80XYZ，目标是54XYZ
        public NORRIMEX7Para CalcBig7ParaByXYZandXYZ(List<double> xSrt, List<double> ySrt, List<double> zSrt, List<double> xDes, List<double> yDes, List<double> zDes)
        {
            // 源的坐标
            WLSXYZ[] arrPointsSource1 = new WLSXYZ[xSrt.Count];
            
            // 目标的坐标
            WLSXYZ[] arrPointsTarget1 = new WLSXYZ[xDes.Count];

            //各点组成的数组
            for (int i = 0; i < arrPointsSource1.Length; i++)
            {
                // The loop runs over the source count and indexes all six lists, so every list
                // needs at least xSrt.Count entries; the target array itself is sized from
                // xDes.Count.
                arrPointsSource1[i].X = xSrt[i];
                arrPointsSource1[i].Y = ySrt[i];
                arrPointsSource1[i].Z = zSrt[i];
                arrPointsTarget1[i].X = xDes[i];
                arrPointsTarget1[i].Y = yDes[i];
                arrPointsTarget1[i].Z = zDes[i];
            }

            // calcDesignMatrix, calTargetPointsXYZ and calcCanChaPingFangHe read these fields, so
            // they are set before the first pass. With n points there are 3n equations for the 7
            // unknowns.
            m_arrPointsSource = arrPointsSource1;
            m_arrPointsTarget = arrPointsTarget1;
            m_LenMul3 = arrPointsSource1.Length * 3;
            m_7paraInit0 = new double[7];
            m_arr1mul7WuCha = new double[7];
            designMatrix = new double[m_LenMul3, 7];
            m_subValueXsX_YsY_ZsZ = new double[m_LenMul3];
            m_XYZingTargetBy7paraing = new double[m_LenMul3];
            //设置初始值
            m_7paraInit0[0] = 10.0;
            // Translations start at 10 in the points' own units, each rotation at 0.1 rad (about
            // 5.7 degrees), and the scale at exactly 1.0.
            m_7paraInit0[1] = 10.0;
            m_7paraInit0[2] = 10.0;
            m_7paraInit0[3] = 0.1;
            m_7paraInit0[4] = 0.1;
            m_7paraInit0[5] = 0.1;
            m_7paraInit0[6] = 1.0;
            //
            Matrix matB = new Matrix();           //矩阵B
            Matrix matY = new Matrix();           //观测值列向量Y
            //待求参数列向量X 
            Matrix matX = new Matrix();
            Matrix matE_N12 = new Matrix();
            Matrix matE_PHI = new Matrix();
            Matrix matV = new Matrix();

            int iCount = 0; //迭代次数
            // Holds the scale value from the previous pass. It is 0.0 before the first update, so
            // the early-exit test cannot succeed on a pass before this has been set.
            double d_k_7paraInit = 0.0;

            // 开始计算
            do
            {
                // Hard cap of 100 passes. After that the current estimate is returned even if the
                // stop test has not been met.
                if (iCount >= 100)
                {
                    break;
                }

                iCount++;

                //计算误差方程的系数 为了得到矩阵A
                calcDesignMatrix();

                //为了得到目标坐标，XYZ的新的值
                m_XYZingTargetBy7paraing = calTargetPointsXYZ(m_7paraInit0);

                //算L 偏差值
                WLSXYZ ptGRS80 = new WLSXYZ();
                // Each residual is the observed target minus the predicted one; for example, a
                // target X of 100.0 against a predicted 99.7 gives 0.3.
                for (int i = 0; i < m_LenMul3 / 3; i++)
                {
                    ptGRS80 = m_arrPointsTarget[i];
                    m_subValueXsX_YsY_ZsZ[3 * i + 0] = ptGRS80.X - m_XYZingTargetBy7paraing[3 * i];
                    m_subValueXsX_YsY_ZsZ[3 * i + 1] = ptGRS80.Y - m_XYZingTargetBy7paraing[3 * i + 1];
                    m_subValueXsX_YsY_ZsZ[3 * i + 2] = ptGRS80.Z - m_XYZingTargetBy7paraing[3 * i + 2];
                }

                // 构造动态矩阵的过程中，实际上构成了7个等式 公式可查看文档word 。

                matB = new Matrix(designMatrix);
                // The residuals form a 3n-by-1 column that pairs with the 3n-by-7 matrix B.
                matY = new Matrix(m_LenMul3, 1, m_subValueXsX_YsY_ZsZ);

                // The solver call below fills matX, which is then read as the seven corrections
                // fitting B·x = Y; 1E-13 is the tolerance handed to it.
                LEquations leq = new LEquations(matB, matY);

                //计算广义方阵，即最小二乘的平差结果，用来改正传入的某点的坐标
                leq.GetRootsetGinv(matX, matE_N12, matE_PHI, matV, 1E-13);

                //先取得7个未知参数的改正
                m_arr1mul7WuCha = matX.GetData(); //取改正

                //三种改正数的计算方法，从里面取中间值，减少计算次数，
                //这个是经验值
                double d_k = this.threeKindsOf7ParaQuan();
                // Only the fraction d_k of each correction is applied; for example, d_k 0.8 with a
                // correction of 0.5 moves that parameter by 0.4. d_k is computed before this loop
                // because threeKindsOf7ParaQuan reads the parameters as they were before the
                // update.
                for (int j = 0; j < 7; j++)
                {
                    //一个一个参数往下加
                    m_7paraInit0[j] += d_k * (m_arr1mul7WuCha[j]);
                }

                //判断条件
                // 执行10次后，第7个参数对应的改正不大了，还是第7个参数没有到位，证明可能是发散了，还存在偏差，找不到他的收敛值。
                // 在10次时先判断，第7个参数的2次方是不是1了，不接近1，应该直接下一个循环，他要继续逼近。  
                if ((iCount >= 10) && Math.Abs(Math.Abs(d_k_7paraInit) - 1) <= 0.001 &&
                    Math.Abs(d_k_7paraInit - m_7paraInit0[6]) <= 1e-6)
                {
                    // Reached only from pass 10 onward, and only when the previous scale is within
                    // 0.001 of ±1 and the scale moved by no more than 1e-6 on this pass; for
                    // example, 1.0000021 followed by 1.0000023 exits here.
                    iCount++;
                    //退出
                    break;
                }

                // 对第7个参数的值继续保存
                d_k_7paraInit = m_7paraInit0[6];
            } while (Math.Abs(m_arr1mul7WuCha[0]) > 1e-8 || Math.Abs(m_arr1mul7WuCha[1]) > 1e-8 || Math.Abs(m_arr1mul7WuCha[2]) > 1e-8
            || Math.Abs(m_arr1mul7WuCha[3]) > 1e-8 || Math.Abs(m_arr1mul7WuCha[4]) > 1e-8 || Math.Abs(m_arr1mul7WuCha[5]) > 1e-8
            || Math.Abs(m_arr1mul7WuCha[6]) > 1e-8 || Math.Abs(Math.Abs(m_7paraInit0[6]) - 1.0) >= 1e-5);
            //任一改正数大于阈值(1e-8)，表示差距大，所以会继续迭代

            //赋值结果
            NORRIMEX7Para sevenPara = new NORRIMEX7Para();
            // The do-while ends normally only when every correction is at most 1e-8 in size and
            // |scale| lies within 1e-5 of 1. A scale that settles at 1.00002 can therefore stop
            // only through the early exit or the 100-pass cap.
            sevenPara.DX = m_7paraInit0[0];
            sevenPara.DY = m_7paraInit0[1];
            sevenPara.DZ = m_7paraInit0[2];
            sevenPara.WX = m_7paraInit0[3];
            sevenPara.WY = m_7paraInit0[4];
            sevenPara.WZ = m_7paraInit0[5];
            // The scale factor is reported in parts per million: 1.0000025 gives K = 2.5.
            sevenPara.K = ((m_7paraInit0[6]) - 1.0) * 1000000.0;


            //======旋转角 限定在(-2PI,2PI)之间，旋转角是弧度制=======
            sevenPara.WX = this.GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(sevenPara.WX);
            // Each angle is wrapped separately; angles whose magnitude is already at most 2π pass
            // through unchanged.
            sevenPara.WY = this.GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(sevenPara.WY);
            sevenPara.WZ = this.GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(sevenPara.WZ);

            return sevenPara;
        }
        /*
         解7参数的方法, 此方法只能适用于旋转角不是特别小的情况
         （1）七参数的微分解法：将七参数a (i=1, ; , 7)取其近似值 x：0，按泰勒级数展开，取一阶近似.（公式套用）
         （2）得到B值
         （3）再求解残差矩阵Y=综合残差，
         （4）广义逆方阵（最小二乘）算得目标X值
         （5）将X的内容过渡到a
         （6）将a带入历史残差计算，得历史残差。循环判断。直到平方和小于一定条件
         (7) 结果7参数返回
         */

        private void calcDesignMatrix()
        {
            // The partials are taken at the current estimate, so this runs after each parameter
            // update and before the next solve.
            double wx = m_7paraInit0[3];
            double wy = m_7paraInit0[4];
            double wz = m_7paraInit0[5];
            double scale = m_7paraInit0[6];

            //旋转矩阵的9个元素
            double r11 = Math.Cos(wy) * Math.Cos(wz);
            double r12 = Math.Cos(wy) * Math.Sin(wz);
            double r13 = -Math.Sin(wy);
            double r21 = Math.Sin(wx) * Math.Sin(wy) * Math.Cos(wz) - Math.Cos(wx) * Math.Sin(wz);
            double r22 = Math.Sin(wx) * Math.Sin(wy) * Math.Sin(wz) + Math.Cos(wx) * Math.Cos(wz);
            double r23 = Math.Sin(wx) * Math.Cos(wy);
            double r31 = Math.Cos(wx) * Math.Sin(wy) * Math.Cos(wz) + Math.Sin(wx) * Math.Sin(wz);
            double r32 = Math.Cos(wx) * Math.Sin(wy) * Math.Sin(wz) - Math.Sin(wx) * Math.Cos(wz);
            double r33 = Math.Cos(wx) * Math.Cos(wy);

            //每个点对应误差方程的3行（X、Y、Z）
            for (int i = 0; i < m_LenMul3 / 3; i++)
            {
                // Each point fills rows 3i, 3i+1 and 3i+2. Columns 0–2 are the translation
                // partials (the identity), 3–5 the partials of scale·R·p with respect to WX, WY
                // and WZ, and column 6 the partial with respect to scale, which is R·p itself.
                WLSXYZ pt = m_arrPointsSource[i];

                //X方向：对WY、WZ的偏导，以及旋转后的X
                double xByWY = scale * (-Math.Sin(wy) * Math.Cos(wz) * pt.X - Math.Sin(wy) * Math.Sin(wz) * pt.Y - Math.Cos(wy) * pt.Z);
                // The X row has no WX entry because the first row of R depends only on WY and WZ.
                // The derivatives of r11 and r12 with respect to WZ are -r12 and r11, which gives
                // xByWZ.
                double xByWZ = scale * (-r12 * pt.X + r11 * pt.Y);
                double xRotated = r11 * pt.X + r12 * pt.Y + r13 * pt.Z;

                //Y方向：对WY、WZ的偏导，以及旋转后的Y
                double yByWY = scale * (r11 * Math.Sin(wx) * pt.X + r12 * Math.Sin(wx) * pt.Y - Math.Sin(wx) * Math.Sin(wy) * pt.Z);
                // The derivatives of r21 and r22 with respect to WZ are -r22 and r21, the same
                // pattern as in the X row.
                double yByWZ = scale * (-r22 * pt.X + r21 * pt.Y);
                double yRotated = r21 * pt.X + r22 * pt.Y + r23 * pt.Z;

                //Z方向：对WY、WZ的偏导，以及旋转后的Z
                double zByWY = scale * (r11 * Math.Cos(wx) * pt.X + r12 * Math.Cos(wx) * pt.Y - Math.Cos(wx) * Math.Sin(wy) * pt.Z);
                double zByWZ = scale * (-r32 * pt.X + r31 * pt.Y);
                double zRotated = r31 * pt.X + r32 * pt.Y + r33 * pt.Z;

                designMatrix[3 * i, 0] = 1.0;
                designMatrix[3 * i, 1] = 0.0;
                designMatrix[3 * i, 2] = 0.0;
                designMatrix[3 * i, 3] = 0.0;
                designMatrix[3 * i, 4] = xByWY;
                designMatrix[3 * i, 5] = xByWZ;
                designMatrix[3 * i, 6] = xRotated;

                designMatrix[3 * i + 1, 0] = 0.0;
                designMatrix[3 * i + 1, 1] = 1.0;
                designMatrix[3 * i + 1, 2] = 0.0;
                // The derivative of R's second row with respect to WX equals R's third row, so the
                // WX partial here is scale times the rotated Z.
                designMatrix[3 * i + 1, 3] = scale * zRotated;
                designMatrix[3 * i + 1, 4] = yByWY;
                designMatrix[3 * i + 1, 5] = yByWZ;
                designMatrix[3 * i + 1, 6] = yRotated;

                designMatrix[3 * i + 2, 0] = 0.0;
                designMatrix[3 * i + 2, 1] = 0.0;
                designMatrix[3 * i + 2, 2] = 1.0;
                // The derivative of R's third row with respect to WX is minus R's second row, so
                // the WX partial here is minus scale times the rotated Y.
                designMatrix[3 * i + 2, 3] = -scale * yRotated;
                designMatrix[3 * i + 2, 4] = zByWY;
                designMatrix[3 * i + 2, 5] = zByWZ;
                designMatrix[3 * i + 2, 6] = zRotated;
            }
        }


        /// <summary>
        /// 通过XYZ2000坐标 和平差后的7参数，得到目标坐标
        /// </summary>
        /// <param name="parameters">平差后的7参数</param>
        /// <returns>返回目标坐标，根据XYZ2000计算得出的</returns>
        private double[] calTargetPointsXYZ(double[] parameters)
        {
            // Holds one entry per coordinate, flattened point by point. The scale is turned into
            // ppm here and back into a factor inside calcNewPointBy7BigPara, so parameters[6] =
            // 1.000003 becomes K = 3 and then a factor of 1.000003 again.
            double[] arrRe = new double[m_LenMul3];
            NORRIMEX7Para sevenPar = new NORRIMEX7Para();

            sevenPar.DX = parameters[0];
            sevenPar.DY = parameters[1];
            sevenPar.DZ = parameters[2];
            sevenPar.WX = parameters[3];
            sevenPar.WY = parameters[4];
            sevenPar.WZ = parameters[5];
            sevenPar.K = ((parameters[6]) - 1.0) * 1000000.0;
            for (int i = 0; i < m_LenMul3 / 3; i++)
            {
                // Transforms the source points stored by the current fit, whatever parameter
                // vector is passed in.
                WLSXYZ xyz = this.calcNewPointBy7BigPara(m_arrPointsSource[i], sevenPar);
                arrRe[3 * i] = xyz.X; //dx
                arrRe[3 * i + 1] = xyz.Y; //dy
                arrRe[3 * i + 2] = xyz.Z; //dz
            }
            return arrRe;
        }

        /// <summary>
        /// 三种改正数的计算方法，从里面取中间值，减少计算次数，这个是经验值
        /// </summary>
        /// <returns></returns>
        private double threeKindsOf7ParaQuan()
        {
            // B0 改正数是经计算后的值
            double[] numArray12 = new double[7]; //B0  

            double[] numArray22 = new double[7]; //B1 0.5*改正数

            double[] numArray32 = new double[7]; //B2 1.0* 改正数

            //B的计算  B0 = b0 +a*改正数
            for (int i = 0; i < 7; i++)
            {
                numArray12[i] = m_7paraInit0[i];//初始值
                numArray22[i] = m_7paraInit0[i] + 0.5 * m_arr1mul7WuCha[i]; // 0.5倍的值
                numArray32[i] = m_7paraInit0[i] + 1.0 * m_arr1mul7WuCha[i]; // 1.0倍的值
            }


            // Each call transforms every source point again, so a single pass of the main loop
            // transforms the whole set four times: once for the residuals and three times here.
            double d1 = calcCanChaPingFangHe(numArray12);
            double d2 = calcCanChaPingFangHe(numArray22);
            double d3 = calcCanChaPingFangHe(numArray32);

            //对3种旋转量方法的参数,进行3旋转参数的平方和的差值
            //dk = 0.5 + (1/4)*[R(0) - R(1)]/{ R(0) -2 * R(0.5) + R(1) }
            double numOfdk;
            // Example: R(0)=4, R(0.5)=1, R(1)=0 gives 0.5 + 0.25·4/2 = 1.0. If the three sums have
            // no minimum (equal or on a line, so the denominator is not positive), the full step 1
            // is taken.
            double curvature = d1 - 2 * d2 + d3;
            // The step is the minimiser of the parabola through the points (0, d1), (0.5, d2) and
            // (1, d3). It is not clamped; for example, R(0)=0, R(0.5)=1, R(1)=3 gives curvature 1
            // and a step of 0.5 + 0.25·(−3) = −0.25.
            numOfdk = curvature > 0 ? 0.5 + ((1.0 / 4.0) * ((d1 - d3) / curvature)) : 1.0;

            //返回1个改正数，主要是对设置的初值的改正数进行收敛运算，目的是减少运算次数
            //返回值 表示改正数
            return numOfdk;
        }

        /// <summary>
        /// 计算残差平方和
        /// </summary>
        /// <param name="parameters">参数的值，7个参数</param>
        /// <returns>返回残差平方和</returns>
        private double calcCanChaPingFangHe(double[] parameters)
        {
            double rs = 0.0;
            //要进行7参数转换为目标坐标
            double[] numArray = this.calTargetPointsXYZ(parameters);
            // The observed targets are flattened in the same order as the prediction, so the
            // entries pair up by index.
            double[] numArray2 = new double[m_LenMul3]; //由测量点存入
            for (int i = 0; i < m_LenMul3 / 3; i++)
            {
                numArray2[3 * i + 0] = m_arrPointsTarget[i].X;
                numArray2[3 * i + 1] = m_arrPointsTarget[i].Y;
                numArray2[3 * i + 2] = m_arrPointsTarget[i].Z;
            }

            for (int j = 0; j < m_LenMul3; j++)
            {
                // Sum of squared differences over all 3n coordinates; for example, a predicted
                // point (1,2,3) against an observed (1,2,5) contributes 4.
                rs += (numArray[j] - numArray2[j]) * (numArray[j] - numArray2[j]);
            }
            return rs;
        }

        /// <summary>
        /// 给旋转角找一小段角，使其符合(-2*PI,2*PI)之间
        /// 公式参考《大地测量学》 P128
        /// 输入的弧度是一个任意的弧度值
        /// </summary>
        /// <param name="radiusInOut">在这里可以代入正整数弧度的角，也可以是负整数角弧度来求这一小段旋转角</param>
        /// <returns></returns>
        private double GetRadianWhenMoreThan2PiOrLessThanNegative2Pi(double radiusInOut)
        {
            bool isCanShuKindOf = false;
            int zhengshu;
            double rdousNum = radiusInOut;

            // Only angles beyond ±2π are reduced. Any magnitude up to 2π, including exactly 2π, is
            // returned unchanged.
            if (Math.Abs(rdousNum) > 2 * Math.PI)
            {
                if (rdousNum < 0)//小于0的负角度
                {
                    isCanShuKindOf = true;
                    rdousNum *= -1;  //转为正角
                }
                double dusNum = rdousNum * 180.0 / Math.PI;

                // Whole turns are dropped by truncating degrees/360 and keeping the fraction. For
                // example, 7 rad is about 401.07°, or 1.114 turns, leaving 0.114 turn ≈ 0.717 rad
                // (7 − 2π). A negative input is reduced by its magnitude and then gets its sign
                // back, so −7 gives about −0.717.
                zhengshu = (int)(dusNum / 360.0);
                dusNum = dusNum / 360.0;
                rdousNum = ((dusNum - zhengshu) * Math.PI * 2.0);
                if (isCanShuKindOf)
                {
                    rdousNum *= -1;//再用负角来代替,原先是负角
                }
            }
            return rdousNum;
        }

        /// <summary>
        /// 通过7参数计算新点(参考Bursa模型)   
        /// P65(3-27)  90到115的旋转矩阵。对应3-28对应的矩阵
        /// </summary>
        public WLSXYZ calcNewPointBy7BigPara(WLSXYZ norrimexXyz, NORRIMEX7Para par1)
        {
            // Computes target = (1 + K·1e-6)·R·source + (DX, DY, DZ), with angles in radians and K
            // in ppm. R is the same matrix that calcDesignMatrix differentiates, so the Jacobian
            // matches this model.
            WLSXYZ ptRe = new WLSXYZ();

            //旋转矩阵
            double d1 = Math.Cos(par1.WY) * Math.Cos(par1.WZ);
            double d2 = Math.Cos(par1.WY) * Math.Sin(par1.WZ);
            double d3 = -Math.Sin(par1.WY);
            double d4 = Math.Sin(par1.WX) * Math.Sin(par1.WY) * Math.Cos(par1.WZ) - Math.Cos(par1.WX) * Math.Sin(par1.WZ);
            double d5 = Math.Sin(par1.WX) * Math.Sin(par1.WY) * Math.Sin(par1.WZ) + Math.Cos(par1.WX) * Math.Cos(par1.WZ);
            double d6 = Math.Sin(par1.WX) * Math.Cos(par1.WY);
            double d7 = Math.Cos(par1.WX) * Math.Sin(par1.WY) * Math.Cos(par1.WZ) + Math.Sin(par1.WX) * Math.Sin(par1.WZ);
            double d8 = Math.Cos(par1.WX) * Math.Sin(par1.WY) * Math.Sin(par1.WZ) - Math.Sin(par1.WX) * Math.Cos(par1.WZ);
            double d9 = Math.Cos(par1.WX) * Math.Cos(par1.WY);

            // P65（3-26）      坐标转换 公式的右边部分＝ R*X0  
            ptRe.X = d1 * norrimexXyz.X + d2 * norrimexXyz.Y + d3 * norrimexXyz.Z;
            ptRe.Y = d4 * norrimexXyz.X + d5 * norrimexXyz.Y + d6 * norrimexXyz.Z;
            ptRe.Z = d7 * norrimexXyz.X + d8 * norrimexXyz.Y + d9 * norrimexXyz.Z;

            //3-26公式， 需要比例变换R*X0*(1+m）
            ptRe.X = ptRe.X * (1.0 + (par1.K / 1000000.0));
            ptRe.Y = ptRe.Y * (1.0 + (par1.K / 1000000.0));
            ptRe.Z = ptRe.Z * (1.0 + (par1.K / 1000000.0));

            //3-26公式  加上平移量XYZ
            ptRe.X = ptRe.X + par1.DX;
            // The translation is added after scaling, so it is never itself scaled.
            ptRe.Y = ptRe.Y + par1.DY;
            ptRe.Z = ptRe.Z + par1.DZ;

            return ptRe;
        }


        /// <summary>
        /// 7参数结果转换为显示用的字符串
        /// </summary>
        /// <param name="sevenPar">七参数</param>
        public string getStringOf7para(NORRIMEX7Para sevenPar)
        {
            // Translations print with 4 decimals and rotations are converted from radians to
            // degrees with 6 decimals. K in ppm is shown as a scale factor with 7 decimals; for
            // example, K = 2 prints 1.0000020.
            string infoStr = ""; //弧度传换为角度
            infoStr = "DX(m)=" + sevenPar.DX.ToString("F4") + " DY=" + sevenPar.DY.ToString("F4") + " DZ=" + sevenPar.DZ.ToString("F4") +
                " WX(degree) = " + (sevenPar.WX / Math.PI * 180.0).ToString("F6") + " WY = " + (sevenPar.WY / Math.PI * 180.0).ToString("F6") + " WZ = " + (sevenPar.WZ / Math.PI * 180.0).ToString("F6") +
                " SC(非PPM) = " + ((sevenPar.K / 1000000.0) + 1).ToString("F7");
            return infoStr;
        }

    }
}
