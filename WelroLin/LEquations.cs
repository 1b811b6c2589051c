/*
 * Solves a linear system A·x = b. Init copies the coefficient and constant matrices.
 * GetRootsetGinv then has Matrix.InvertUV build an inverse of a copy of the coefficients in mtxAP,
 * and multiplies that inverse by the constants. Both stored matrices start as null, so Init must
 * succeed before solving.
 */
namespace WelroLin
{
    public class LEquations
    {
        private Matrix mtxLECoef = null;
        private Matrix mtxLEConst = null;


        public LEquations()
        {
        }

        public LEquations(Matrix mtxCoef, Matrix mtxConst)
        {
            Init(mtxCoef, mtxConst);
        }

        /// <summary>
        /// Reads mtxAP's data as n rows of m entries, so x[j] is row j dotted with the constants;
        /// with m = 3 and n = 2, x[1] sums entries 3, 4 and 5 times b[0], b[1] and b[2]. Returns
        /// false with mtxResult zero-sized to n by 1 when the inversion fails.
        /// </summary>
        public bool GetRootsetGinv(Matrix mtxResult, Matrix mtxAP, Matrix mtxU, Matrix mtxV, double eps)
        {
            int m = mtxLECoef.GetNumRows();
            int n = mtxLECoef.GetNumColumns();
            mtxResult.Init(n, 1);
            double[] BTEMP = mtxLEConst.GetData();
            double[] XTEMP = mtxResult.GetData();

            Matrix mtxTemp = new Matrix(mtxLECoef);

            if (!mtxTemp.InvertUV(mtxAP, mtxU, mtxV, eps))
            {
                return false;
            }

            double[] pDataInvert = mtxAP.GetData();
            for (int j = 0; j <= n - 1; j++)
            {
                XTEMP[j] = 0.0;
                for (int i = 0; i <= m - 1; i++)
                {
                    XTEMP[j] = XTEMP[j] + pDataInvert[j * m + i] * BTEMP[i];
                }
            }
            return true;
        }


        public bool Init(Matrix mtxCoef, Matrix mtxConst)
        {
            // Each equation needs one constant, so mismatched row counts are refused and any
            // earlier matrices stay in place.
            if (mtxCoef.GetNumRows() != mtxConst.GetNumRows())
                return false;
            mtxLECoef = new Matrix(mtxCoef);
            mtxLEConst = new Matrix(mtxConst);
            return true;
        }
    }
}
