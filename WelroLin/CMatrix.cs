/*
 * Static helpers on plain two-dimensional arrays: transpose, product and inversion in place.
 */
using System;

namespace WelroLin
{
    public class CMatrix
    {
        /// <summary>
        /// Writes the transpose of a into aT, which must already be sized columns x rows.
        /// </summary>
        public static void AT(double[,] a, ref double[,] aT)
        {
            for (int i = 0; i < a.GetLength(0); i++)
                for (int j = 0; j < a.GetLength(1); j++)
                    aT[j, i] = a[i, j];
        }

        /// <summary>
        /// Writes a·b into c, which must already be sized rows of a x columns of b.
        /// </summary>
        public static void Multi(double[,] a, double[,] b, ref double[,] c)
        {
            for (int i = 0; i < a.GetLength(0); i++)
                for (int j = 0; j < b.GetLength(1); j++)
                {
                    double sum = 0;
                    for (int k = 0; k < a.GetLength(1); k++)
                        sum += a[i, k] * b[k, j];
                    c[i, j] = sum;
                }
        }

        /// <summary>
        /// Inverts the square array a in place; false when it is singular.
        /// </summary>
        public static bool Inv(double[,] a)
        {
            int n = a.GetLength(0);
            Matrix mtx = new Matrix(a);
            if (!mtx.InvertGaussJordan())
                return false;
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    a[i, j] = mtx[i, j];
            return true;
        }
    }
}
