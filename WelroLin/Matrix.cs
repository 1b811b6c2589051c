/*
 * Dense matrix in one row-major array, with the operations the least-squares solvers call:
 * transpose, product, Gauss-Jordan inversion in place and a generalized inverse from a singular
 * value decomposition.
 */
using System;

namespace WelroLin
{
    public class Matrix
    {
        private int numRows;
        private int numColumns;
        /// <summary>
        /// Row-major storage: entry (row, col) is elements[row * numColumns + col].
        /// </summary>
        private double[] elements;

        public Matrix()
        {
            Init(1, 1);
        }

        public Matrix(double[,] value)
        {
            Init(value.GetLength(0), value.GetLength(1));
            for (int i = 0; i < numRows; i++)
                for (int j = 0; j < numColumns; j++)
                    elements[i * numColumns + j] = value[i, j];
        }

        public Matrix(Matrix other)
        {
            Init(other.numRows, other.numColumns);
            Array.Copy(other.elements, elements, elements.Length);
        }

        public Matrix(int nRows, int nCols, double[] value)
        {
            Init(nRows, nCols);
            Array.Copy(value, elements, elements.Length);
        }

        public double this[int row, int col]
        {
            get { return elements[row * numColumns + col]; }
        }

        /// <summary>
        /// Resizes to nRows by nCols, all zero.
        /// </summary>
        public bool Init(int nRows, int nCols)
        {
            numRows = nRows;
            numColumns = nCols;
            elements = new double[nRows * nCols];
            return true;
        }

        public int GetNumRows()
        {
            return numRows;
        }

        public int GetNumColumns()
        {
            return numColumns;
        }

        /// <summary>
        /// The storage itself, not a copy, so writes through it change the matrix.
        /// </summary>
        public double[] GetData()
        {
            return elements;
        }

        public Matrix Transpose()
        {
            Matrix trans = new Matrix();
            trans.Init(numColumns, numRows);
            for (int i = 0; i < numRows; i++)
                for (int j = 0; j < numColumns; j++)
                    trans.elements[j * numRows + i] = elements[i * numColumns + j];
            return trans;
        }

        public Matrix Multiply(Matrix other)
        {
            Matrix result = new Matrix();
            result.Init(numRows, other.numColumns);
            for (int i = 0; i < numRows; i++)
                for (int j = 0; j < other.numColumns; j++)
                {
                    double sum = 0;
                    for (int k = 0; k < numColumns; k++)
                        sum += elements[i * numColumns + k] * other.elements[k * other.numColumns + j];
                    result.elements[i * other.numColumns + j] = sum;
                }
            return result;
        }

        /// <summary>
        /// Inverts this square matrix in place by Gauss-Jordan elimination with partial pivoting;
        /// false, with the matrix left part-way, when it is singular.
        /// </summary>
        public bool InvertGaussJordan()
        {
            int n = numRows;
            double[] inv = new double[n * n];
            for (int i = 0; i < n; i++)
                inv[i * n + i] = 1;
            for (int k = 0; k < n; k++)
            {
                int pivot = k;
                for (int i = k + 1; i < n; i++)
                    if (Math.Abs(elements[i * n + k]) > Math.Abs(elements[pivot * n + k]))
                        pivot = i;
                if (elements[pivot * n + k] == 0)
                    return false;
                for (int j = 0; j < n; j++)
                {
                    double t = elements[k * n + j]; elements[k * n + j] = elements[pivot * n + j]; elements[pivot * n + j] = t;
                    t = inv[k * n + j]; inv[k * n + j] = inv[pivot * n + j]; inv[pivot * n + j] = t;
                }
                double d = elements[k * n + k];
                for (int j = 0; j < n; j++)
                {
                    elements[k * n + j] /= d;
                    inv[k * n + j] /= d;
                }
                for (int i = 0; i < n; i++)
                {
                    if (i == k) continue;
                    double factor = elements[i * n + k];
                    if (factor == 0) continue;
                    for (int j = 0; j < n; j++)
                    {
                        elements[i * n + j] -= factor * elements[k * n + j];
                        inv[i * n + j] -= factor * inv[k * n + j];
                    }
                }
            }
            elements = inv;
            return true;
        }

        /// <summary>
        /// Puts the Moore-Penrose generalized inverse of this m x n matrix into mtxAP (n x m). It
        /// comes from the decomposition this = U S Vᵀ, whose U (m x n) and V (n x n) are left in
        /// mtxU and mtxV; singular values under eps count as zero. False when the decomposition
        /// does not converge.
        /// </summary>
        public bool InvertUV(Matrix mtxAP, Matrix mtxU, Matrix mtxV, double eps)
        {
            int m = numRows, n = numColumns;
            double[] s;
            if (m >= n)
            {
                if (!Svd(this, mtxU, mtxV, out s))
                    return false;
            }
            else if (!Svd(Transpose(), mtxV, mtxU, out s))
            {
                return false;
            }
            int r = s.Length;
            int uCols = mtxU.numColumns, vCols = mtxV.numColumns;
            mtxAP.Init(n, m);
            for (int k = 0; k < r; k++)
            {
                if (s[k] < eps) continue;
                for (int j = 0; j < n; j++)
                {
                    double vs = mtxV.elements[j * vCols + k] / s[k];
                    for (int i = 0; i < m; i++)
                        mtxAP.elements[j * m + i] += vs * mtxU.elements[i * uCols + k];
                }
            }
            return true;
        }

        /// <summary>
        /// One-sided Jacobi decomposition of a (rows >= columns): a = U diag(s) Vᵀ with U rows x
        /// columns and V columns x columns.
        /// </summary>
        private static bool Svd(Matrix a, Matrix mtxU, Matrix mtxV, out double[] s)
        {
            int m = a.numRows, n = a.numColumns;
            mtxU.Init(m, n);
            Array.Copy(a.elements, mtxU.elements, m * n);
            mtxV.Init(n, n);
            for (int i = 0; i < n; i++)
                mtxV.elements[i * n + i] = 1;
            double[] u = mtxU.elements, v = mtxV.elements;
            s = new double[n];
            bool converged = false;
            for (int sweep = 0; sweep < 100 && !converged; sweep++)
            {
                converged = true;
                for (int p = 0; p < n - 1; p++)
                    for (int q = p + 1; q < n; q++)
                    {
                        double alpha = 0, beta = 0, gamma = 0;
                        for (int i = 0; i < m; i++)
                        {
                            alpha += u[i * n + p] * u[i * n + p];
                            beta += u[i * n + q] * u[i * n + q];
                            gamma += u[i * n + p] * u[i * n + q];
                        }
                        if (gamma == 0 || Math.Abs(gamma) <= 1e-14 * Math.Sqrt(alpha * beta))
                            continue;
                        converged = false;
                        double zeta = (beta - alpha) / (2 * gamma);
                        double t = Math.Sign(zeta) / (Math.Abs(zeta) + Math.Sqrt(1 + zeta * zeta));
                        if (zeta == 0) t = 1;
                        double c = 1 / Math.Sqrt(1 + t * t), sn = c * t;
                        Rotate(u, m, n, p, q, c, sn);
                        Rotate(v, n, n, p, q, c, sn);
                    }
            }
            if (!converged)
                return false;
            for (int k = 0; k < n; k++)
            {
                double norm = 0;
                for (int i = 0; i < m; i++)
                    norm += u[i * n + k] * u[i * n + k];
                s[k] = Math.Sqrt(norm);
                if (s[k] != 0)
                    for (int i = 0; i < m; i++)
                        u[i * n + k] /= s[k];
            }
            return true;
        }

        private static void Rotate(double[] x, int rows, int cols, int p, int q, double c, double s)
        {
            for (int i = 0; i < rows; i++)
            {
                double xp = x[i * cols + p], xq = x[i * cols + q];
                x[i * cols + p] = c * xp - s * xq;
                x[i * cols + q] = s * xp + c * xq;
            }
        }
    }
}
