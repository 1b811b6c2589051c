/*
 * Solves the small-angle seven-parameter transform between two XYZ point sets in a single linear
 * least-squares step, with no iteration. GetSevenPar_Bursa_SmallAngle builds a 3n-by-7 system from
 * the point pairs and hands it to Agmqr. Agmqr calls Bmaqr for a Householder QR factorization and
 * then back-substitutes. All matrices are flat row-major double arrays, and the solution comes
 * back in the first seven entries of the right-hand-side array.
 */
using System;

namespace WelroLin
{
    public class WLSsmall7ParaCaculator
    {
        /// <summary>
        /// The unknowns are ordered DX, DY, DZ, WX, WY, WZ, k. The columns use raw coordinates, so
        /// the rotations come out in radians and k as a plain offset, which is later turned into
        /// ppm. Fewer than three point pairs, or a failed factorization, returns false and leaves
        /// fPar untouched. pXYZDArray needs at least as many points as pXYZSArray.
        /// </summary>
        public static bool GetSevenPar_Bursa_SmallAngle(WelroLin.WLSXYZ[] pXYZSArray, WelroLin.WLSXYZ[] pXYZDArray, ref NORRIMEX7Para fPar)
        {
            //算七参数
            int num = pXYZSArray.Length;
            if (num < 3)
            {
                return false;
            }
            // b is row-major with 7 columns, and each point takes 21 entries (three rows). l holds
            // target minus source per coordinate, and q receives the 3n-by-3n orthogonal factor.
            double[] b = new double[num * 3 * 7];
            double[] l = new double[num * 3];
            double[] q = new double[num * 3 * num * 3];
            for (int i = 0; i < num; i++)
            {
                int ii = 0;
                // X row: target X − source X = DX − WY·Z + WZ·Y + k·X, the same linearization that
                // XYZtoXYZ_Small applies.
                b[i * 21 + ii * 7 + 0] = 1.0;
                b[i * 21 + ii * 7 + 1] = 0;
                b[i * 21 + ii * 7 + 2] = 0;
                b[i * 21 + ii * 7 + 3] = 0;
                b[i * 21 + ii * 7 + 4] = -1.0 * pXYZSArray[i].Z;
                b[i * 21 + ii * 7 + 5] = 1.0 * pXYZSArray[i].Y;
                b[i * 21 + ii * 7 + 6] = 1.0 * pXYZSArray[i].X;
                ii = ii + 1;
                // Y row: DY + WX·Z − WZ·X + k·Y.
                b[i * 21 + ii * 7 + 0] = 0;
                b[i * 21 + ii * 7 + 1] = 1.0;
                b[i * 21 + ii * 7 + 2] = 0.0;
                b[i * 21 + ii * 7 + 3] = 1.0 * pXYZSArray[i].Z;
                b[i * 21 + ii * 7 + 4] = 0;
                b[i * 21 + ii * 7 + 5] = -1.0 * pXYZSArray[i].X;
                b[i * 21 + ii * 7 + 6] = 1.0 * pXYZSArray[i].Y;
                ii = ii + 1;
                // Z row: DZ − WX·Y + WY·X + k·Z.
                b[i * 21 + ii * 7 + 0] = 0;
                b[i * 21 + ii * 7 + 1] = 0;
                b[i * 21 + ii * 7 + 2] = 1.0;
                b[i * 21 + ii * 7 + 3] = -1.0 * pXYZSArray[i].Y;
                b[i * 21 + ii * 7 + 4] = 1.0 * pXYZSArray[i].X;
                b[i * 21 + ii * 7 + 5] = 0;
                b[i * 21 + ii * 7 + 6] = 1.0 * pXYZSArray[i].Z;

                l[i * 3 + 0] = pXYZDArray[i].X - pXYZSArray[i].X;
                l[i * 3 + 1] = pXYZDArray[i].Y - pXYZSArray[i].Y;
                l[i * 3 + 2] = pXYZDArray[i].Z - pXYZSArray[i].Z;
            }
            int m = num * 3, n = 7;
            // On success Agmqr overwrites l[0..6] with the solution, which is read back below.
            if (Agmqr(b, m, n, l, q) != 0)
            {
                fPar.DX = l[0];
                fPar.DY = l[1];
                fPar.DZ = l[2];
                fPar.WX = l[3];
                fPar.WY = l[4];
                fPar.WZ = l[5];
                // Converts k to ppm: 2.5e-6 becomes 2.5.
                fPar.K = l[6] * 1000000.0;
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 求计算广义方阵的最小二乘解函数
        /// </summary>
        /// <param name="a">传入时存放数组,返回改正数数组</param>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="b"></param>
        /// <param name="q">返回正交化数组</param>
        /// <returns></returns>
        private static int Agmqr(double[] a, int m, int n, double[] b, double[] q)
        {
            // With R in the upper triangle of a and Q in q after Bmaqr, this forms Qᵀb in x, then
            // solves R·sol = x by back substitution from the last unknown upward. Returns 0 if the
            // factorization failed and 1 otherwise.
            int j, l, k;
            double dLTmp;
            double[] x = new double[n];
            if (Bmaqr(a, m, n, q) == 0)
                return 0;
            j = 0;
            while (j <= n - 1)
            {
                dLTmp = 0.0;
                l = 0;
                while (l <= m - 1)
                {
                    // q[l·m + j] is Q's entry at row l, column j, so summing over l gives the j-th
                    // entry of Qᵀb.
                    dLTmp = dLTmp + q[l * m + j] * b[l];
                    l = l + 1;
                }
                x[j] = dLTmp;
                j = j + 1;
            }
            // a[n·n − 1] is R's last diagonal entry, at row n−1, column n−1 in row-major order.
            b[n - 1] = x[n - 1] / a[n * n - 1];
            j = n - 2;
            while (j >= 0)
            {
                dLTmp = 0.0;
                k = j + 1;
                while (k <= n - 1)
                {
                    dLTmp = dLTmp + a[j * n + k] * b[k];
                    k = k + 1;
                }
                // Each earlier unknown subtracts the contributions of the later ones already
                // solved, then divides by its diagonal entry R_jj.
                b[j] = (x[j] - dLTmp) / a[j * n + j];
                j = j - 1;
            }
            return 1;
        }
        /// <summary>
        /// 数组化一般矩阵为Householder正交阵
        /// </summary>
        /// <param name="a">传入0，返回原矩阵正交化数组</param>
        /// <param name="m"></param>
        /// <param name="n"></param>
        /// <param name="q">传入0，返回正交化数组</param>
        /// <returns></returns>
        private static int Bmaqr(double[] a, int m, int n, double[] q)
        {
            // The factorization needs at least as many rows as columns; otherwise it reports
            // failure.
            if (m < n) return 0;
                int i, j, k, l, ia, ja;
            double t, y, b, s;
            // q starts as the m-by-m identity. Every reflection is applied to it, so it
            // accumulates Qᵀ until the final transpose.
            for (i = 0; i <= m - 1; i = i + 1)
            {
                j = 0;
                while (j <= m - 1)
                {
                    ia = i * m + j;
                    q[ia] = 0.0;
                    if (i == j) q[ia] = 1.0;
                    j = j + 1;
                }
            }
            l = n;
            // For a square matrix the last column needs no reflection, so only m−1 reflections are
            // done.
            if (m == n) l = m - 1;
            k = 0;
            while (k <= l - 1)
            {
                // Column entries are divided by their largest magnitude y before squaring, which
                // keeps the sum of squares from overflowing or underflowing.
                y = 0.0;
                ia = k * n + k;
                i = k;
                while (i <= m - 1)
                {
                    b = Math.Abs(a[i * n + k]);
                    if (y < b) y = b;
                    i = i + 1;
                }
                t = 0.0;
                i = k;
                double q1;
                while (i <= m - 1)
                {
                    q1 = a[i * n + k] / y;
                    t = t + q1 * q1;
                    i = i + 1;
                }
                // t takes the sign opposite to the diagonal entry, so t − a[ia] adds magnitudes
                // instead of cancelling. For example, for column (3, 4): y = 4 and t = 1.5625,
                // then t = −4·1.25 = −5 and y = √80; the stored reflector is (8, 4)/√80, and −5
                // ends up on the diagonal.
                if (a[ia] > 0.0)
                    y = -y;
                t = y * Math.Sqrt(t);
                // The test is absolute against 1, so a column whose norm is negligible next to 1
                // ends the factorization with 0.
                if (Math.Abs(t) + 1.0 == 1.0) return (0);
                y = Math.Sqrt(2.0 * t * (t - a[ia]));
                if (y + 1.0 != 1.0)
                {
                    // The reflector v = (column − t·e_k)/y has unit length and is stored in column
                    // k from the diagonal down.
                    a[ia] = (a[ia] - t) / y;
                    i = k + 1;
                    while (i <= m - 1)
                    {
                        ja = i * n + k;
                        a[ja] = a[ja] / y;
                        i = i + 1;
                    }
                    // Applies I − 2vvᵀ to every column of q.
                    j = 0;
                    while (j <= m - 1)
                    {
                        s = 0.0;
                        i = k;
                        while (i <= m - 1)
                        {
                            s = s + a[i * n + k] * q[i * m + j];
                            i = i + 1;
                        }
                        i = k;
                        while (i <= m - 1)
                        {
                            ja = i * m + j;
                            q[ja] = q[ja] - 2.0 * s * a[i * n + k];
                            i = i + 1;
                        }
                        j = j + 1;
                    }
                    // Applies the same reflection to the columns of a to the right of k.
                    j = k + 1;
                    while (j <= n - 1)
                    {
                        s = 0.0;
                        i = k;
                        while (i <= m - 1)
                        {
                            s = s + a[i * n + k] * a[i * n + j];
                            i = i + 1;
                        }
                        i = k;
                        while (i <= m - 1)
                        {
                            ja = i * n + j;
                            a[ja] = a[ja] - 2.0 * s * a[i * n + k];
                            i = i + 1;
                        }
                        j = j + 1;
                    }
                    // Column k now reads t on the diagonal and zeros below it, replacing the
                    // stored reflector.
                    a[ia] = t;
                    i = k + 1;
                    while (i <= m - 1)
                    {
                        a[i * n + k] = 0.0;
                        i = i + 1;
                    }
                }
                k = k + 1;
            }
            // Transposes q in place by swapping each pair across the diagonal, turning the
            // accumulated Qᵀ into Q as Agmqr expects.
            i = 0;
            while (i <= m - 2)
            {
                j = i + 1;
                while (j <= m - 1)
                {
                    ia = i * m + j;
                    ja = j * m + i;
                    t = q[ia];
                    q[ia] = q[ja];
                    q[ja] = t;
                    j = j + 1;
                }
                i = i + 1;
            }
            return 1;
        }
    }
}
