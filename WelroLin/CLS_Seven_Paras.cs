/*
 * Parameter containers for seven- and four-parameter transforms, a spatial XYZ point and a
 * linear-equation solver. LEquations copies a coefficient matrix and a constant vector in Init.
 * GetRootsetGinv then forms the generalized inverse of the coefficients and multiplies it by the
 * constants. Init or the two-argument constructor must run before solving.
 */
using System;

namespace WelroLin
{
    /// <summary>
    /// 一个点的七参数转换参数
    /// </summary>
    public struct NORRIMEX7Para
    {
        public double DX { get; set; }      //【DX】位移量 公共属性
        public double DY { get; set; }      //【DY】位移量 公共属性
        public double DZ { get; set; }      //【DZ】位移量 公共属性
        public double K { get; set; }       //【K 】转换比率 公共属性
        public double sWX2 { get; set; }    //【sWX2】弧秒 公共属性
        public double sWY { get; set; }     //【sWY 】弧秒 公共属性
        public double sWZ { get; set; }     //【sWZ】弧秒 公共属性
        public double WX { get; set; }
        public double WY { get; set; }
        public double WZ { get; set; }

        public double EncryptionPWD;//【2016.8.31 加密变量】
        public Int32 IsEncrypted;//【2016.8.31 加密变量】

    };
    public class FourPara
    {
        public double Xdelta;
        public double Ydelta;
        public double Rotate;
        public double Scale;

        public FourPara() { }
    };
    /// <summary>
    /// 结构智能
    /// 空间直角坐标系的点
    /// </summary>
    public struct WLSXYZ
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    };
    public class LEquations
    {
        /// <summary>
        /// Copies made by Init; both stay null when the parameterless constructor is used.
        /// </summary>
        Matrix mtxLECoef;
        Matrix mtxLEConst;
        public LEquations(Matrix mtxCoef, Matrix mtxConst) { Init(mtxCoef, mtxConst); }

        public LEquations() { }

        /// <summary>
        /// Produces nParaCount unknowns as AP·b, where AP is the generalized inverse of the
        /// coefficient matrix and b the constants. mtxResult is resized before the inversion, so on
        /// a false return it has been reset but not filled.
        /// </summary>
        public Boolean GetRootsetGinv(Matrix mtxResult, Matrix mtxAP, Matrix mtxU, Matrix mtxV, Double eps)
        {  //mtxResult行数需和系数矩阵mtxLECoef列数数相同
            int nCount = mtxLECoef.GetNumRows();//得到系矩阵的行数，及常数项矩阵的行数
            int nParaCount = mtxLECoef.GetNumColumns();//得到系矩阵的列数，及结果矩阵的行数
            mtxResult.Init(nParaCount, 1);
            Double[] arrLEConst = mtxLEConst.GetData();
            Double[] arrLEResult = mtxResult.GetData();

            // The inversion runs on a copy, so whatever it does to its matrix leaves mtxLECoef as
            // Init set it and the solver can be called again.
            Matrix mtxCoef_bak = new Matrix(mtxLECoef);//复制一份系数矩阵，一会无需用它

            if (!mtxCoef_bak.InvertUV(mtxAP, mtxU, mtxV, eps))//广义逆
            {
                return false;
            }

            Double[] arrAP = mtxAP.GetData();//此矩阵是系数矩阵mtxLECoef的广义逆矩阵
            for (int i = 0; i <= nParaCount - 1; i++)//结果矩阵的行数
            {
                arrLEResult[i] = 0.0;
                for (int j = 0; j <= nCount - 1; j++)//系矩阵的行数，及常数项矩阵的行数
                {
                    // AP is read row-major as nParaCount rows by nCount columns. Entry i is row i
                    // of AP dotted with the constant vector.
                    arrLEResult[i] += arrAP[i * nCount + j] * arrLEConst[j];
                }
            }
            return true;
        }

        public bool Init(Matrix mtxCoef, Matrix mtxConst)
        {
            // Mismatched row counts are rejected, and any matrices from an earlier Init are kept.
            if (mtxCoef.GetNumRows() != mtxConst.GetNumRows())
            {
                return false;
            }
            mtxLECoef = new Matrix(mtxCoef);
            mtxLEConst = new Matrix(mtxConst);
            return true;
        }
    }
}
