/*
 * Small numeric helpers over matrices: exact element-wise equality, integer powers by repeated
 * squaring, and the largest and smallest element.
 */
using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;

namespace MatrixCalculator
{
    static class MatrixHelper
    {
        public static bool Equal(Matrix a, Matrix b)
        {
            // Matrices of different shapes are never equal; elements are then compared with exact
            // double equality, so values that differ only by rounding count as unequal.
            if (a.RowCount != b.RowCount || a.ColumnCount != b.ColumnCount)
            {
                return false;
            }
            for (int i = 0; i < a.RowCount; i++)
            {
                for (int j = 0; j < a.ColumnCount; j++)
                {
                    if (a[i, j] != b[i, j])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public static Matrix Power(Matrix mat, int power)
        {
            // Starting from the identity makes power 0 return the identity without any
            // multiplication.
            var result = Matrix.Identity(mat.RowCount, mat.ColumnCount);
            if (power < 0)
            {
                mat = mat.Inverse();
                power *= -1;
            }
            // Square-and-multiply: on each pass mat holds the original raised to 2^k. For power 5
            // (binary 101), k=0 multiplies result by mat, k=1 skips, and k=2 multiplies by mat^4,
            // giving mat^5.
            for (int k = 0; (1 << k) <= power; k++) {
                if ((power & (1 << k)) != 0)
                {
                    result *= mat;
                }
                mat *= mat;
            }
            return result;
        }

        public static double Max(Matrix mat)
        {
            // With no elements the start value comes back unchanged, so an empty matrix yields
            // double.MinValue here and double.MaxValue from Min.
            double result = double.MinValue;
            for (int i = 0; i < mat.RowCount; i++)
            {
                for (int j = 0; j < mat.ColumnCount; j++)
                {
                    result = Math.Max(mat[i, j], result);
                }
            }
            return result;
        }

        public static double Min(Matrix mat)
        {
            double result = double.MaxValue;
            for (int i = 0; i < mat.RowCount; i++)
            {
                for (int j = 0; j < mat.ColumnCount; j++)
                {
                    result = Math.Min(mat[i, j], result);
                }
            }
            return result;
        }
    }
}
