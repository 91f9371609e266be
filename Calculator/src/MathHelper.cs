using System;

namespace Calculator
{
    /// <summary>
    /// Counting functions for the calculator's n!, nCr and nPr keys. Arguments must be whole
    /// numbers of at least 0 (and r at most n), otherwise the result is NaN; a result too large
    /// for a double is Infinity.
    /// </summary>
    static class MathHelper
    {
        private static bool IsWhole(double x)
        {
            return x >= 0 && x == Math.Floor(x);
        }

        public static double Factorial(double n)
        {
            if (!IsWhole(n))
                return double.NaN;
            // n! = n nPr n; 0! is the empty product 1.
            return Arrangements(n, n);
        }

        public static double Combinations(double n, double r)
        {
            if (!IsWhole(n) || !IsWhole(r) || r > n)
                return double.NaN;
            // nCr = nCk with k = min(r, n - r). After step i the result is C(n - k + i, i), a whole
            // number, so each division is exact: 5C2 = 4/1 * 5/2 = 10.
            double k = Math.Min(r, n - r);
            double result = 1;
            for (double i = 1; i <= k && !double.IsInfinity(result); i++)
                result = result * (n - k + i) / i;
            return result;
        }

        public static double Arrangements(double n, double r)
        {
            if (!IsWhole(n) || !IsWhole(r) || r > n)
                return double.NaN;
            // nPr = n * (n - 1) * ... * (n - r + 1): 5P2 = 5 * 4 = 20.
            double result = 1;
            for (double i = 0; i < r && !double.IsInfinity(result); i++)
                result *= n - i;
            return result;
        }
    }
}
