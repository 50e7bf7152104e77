/*
 * Solves the square system X * B = Y in place by Gaussian elimination without row swaps. The
 * solution replaces Y, and X is left holding the reduced upper coefficients.
 */
namespace lab4
{
    internal class GaussianElimination
    {
        /// <summary>
        ///     X * B = Y
        /// </summary>
        /// <param name="X">macierz dwuwymiarowa kwadratowa (X.GetLength(0) == X.GetLength(1)) </param>
        /// <param name="Y">macierz Y o y wierszach i jednej kolumnie</param>
        public static void ComputeCoefficents(double[,] X, double[] Y)
        {
            int i, k, l;
            var n = Y.Length;

            for (i = 0; i < n; i++)
            {
                var l1 = i + 1;
                for (k = i; k < n; k++)
                {
                    if (X[k, i] != 0)
                    {
                        // The loop starts after column i, so X[k, i] keeps its value and still
                        // serves as the divisor for Y[k].
                        for (l = l1; l < n; l++)
                            X[k, l] /= X[k, i];
                        Y[k] /= X[k, i];
                    }
                }
                // Column i below the pivot is never zeroed. Later steps read only columns after i,
                // so it acts as zero.
                for (k = l1; k < n; k++)
                {
                    if (X[k, i] != 0)
                    {
                        for (l = l1; l < n; l++)
                            X[k, l] -= X[i, l];
                        Y[k] -= Y[i];
                    }
                }
            }

            // Back substitution relies on an implied unit diagonal. Y[n - 1] is already final, and
            // each earlier Y[k] subtracts the solved later terms.
            for (k = n - 2; k >= 0; k--)
                for (l = n - 1; l >= k + 1; l--)
                    Y[k] -= X[k, l] * Y[l];
        }
    }
}
