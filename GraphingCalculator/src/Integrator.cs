/*
 * Computes definite integrals of an Expression over one variable with adaptive Simpson's rule.
 * Integrate puts the bounds in order, resets the static state (sample cache, variable name,
 * expression), and calls CalculateIntegral. CalculateIntegral forms the Simpson estimate for the
 * whole interval and hands it to CalculateIntegralAux, which refines it by halving. Because this
 * state is static and shared, one integration must finish before the next one starts.
 */
using System;
using System.Collections.Generic;

namespace GraphingCalculator
{
    public static class Integrator
    {
        /// <summary>
        /// The maximum depth of recursion.
        /// </summary>
        public static int MaximumRecursionDepth
        {
            get
            {
                return maximumRecursionDepth;
            }
            set
            {
                maximumRecursionDepth = value;
            }
        }
        private static int maximumRecursionDepth = 16;

        /// <summary>
        /// Determines the initial precision of the integrator.
        /// </summary>
        public static double InitialEpsilon
        {
            get
            {
                return initialEpsilon;
            }
            set
            {
                initialEpsilon = value;
            }
        }

        /// <summary>
        /// Error target for the whole interval; each split gives both halves half of their parent's
        /// target.
        /// </summary>
        private static double initialEpsilon = 1e-10;

        private static string variable = "x";
        /// <summary>
        /// Maps x to the expression's value, so points shared by neighbouring subintervals are
        /// evaluated only once. It is cleared at the start of every Integrate.
        /// </summary>
        private static Dictionary<double, double> results = 
            new Dictionary<double,double>();
        private static Expression expression;

        private static void Swap(ref double a, ref double b)
        {
            double t = a;
            a = b;
            b = t;
        }

        private static double EvaluateCache(double x)
        {
            if (!results.ContainsKey(x))
            {
                // Writes into the caller's Expression, which keeps the last sampled x once
                // integration ends.
                expression.Variables[variable] = x;
                results[x] = expression.Evaluate();
            }            
            return results[x];
        }

        /// <summary>
        /// Takes the parent estimate S and the parent's end and middle values, evaluates only the
        /// two quarter points D and E, and forms Simpson estimates S0 and S1 for the two halves.
        /// For x^2 on [0,1], S = 1/3, S0 = 1/24 and S1 = 7/24, so S2 equals S and the result is
        /// exactly 1/3.
        /// </summary>
        private static double CalculateIntegralAux(double xA, double xB, double epsilon, double S, double yA, double yB, double yC, int depth)
        {
            double xC = (xA + xB) / 2.0;
            double h = xB - xA;
            double a = (xA + xC) / 2.0, b = (xC + xB) / 2.0;
            double D = EvaluateCache(a);
            double E = EvaluateCache(b);

            double S0 = (h / 12) * (yA + (4 * D) + yC);
            double S1 = (h / 12) * (yC + (4 * E) + yB);
            double S2 = S0 + S1;

            // Accepts the estimate when the two halves differ from S by at most 15 times epsilon,
            // or when the depth is used up. Adding (S2 - S)/15 is the Richardson correction for
            // Simpson's rule.
            if (depth <= 0 || Math.Abs(S2 - S) <= (15 * epsilon)) 
            {
                return S2 + ((S2 - S) / 15);
            }
            else
            {
                // Each half gets half the tolerance and one less depth, so the default depth of 16
                // allows at most 2^16 leaf intervals.
                return CalculateIntegralAux(xA, xC, epsilon / 2, S0, yA, yC, D, depth - 1) + CalculateIntegralAux(xC, xB, epsilon / 2, S1, yC, yB, E, depth - 1);
            }
        }

        private static double CalculateIntegral(double xA, double xB, double epsilon, int maxDepth)
        {
            double xC = (xA + xB) / 2.0;
            double h = xB - xA;
            double yA = EvaluateCache(xA);
            double yC = EvaluateCache(xC);
            double yB = EvaluateCache(xB);
            // h/6 is Simpson's weight for the full interval; Aux uses h/12 because each half spans
            // h/2.
            double S = h / 6 * (yA + 4 * yC + yB);

            return CalculateIntegralAux(xA, xB, epsilon, S, yA, yB, yC, maxDepth);
        }

        public static double Integrate(Expression expr, double beg, double end, string var = "x")
        {
            double result = 0.0;
            bool swap = false;

            // Integration always runs from the smaller bound to the larger one.
            if (beg > end)
            {
                Swap(ref beg, ref end);
                swap = true;
            }

            results.Clear();
            variable = var;
            expression = expr;
            result = CalculateIntegral(beg, end, initialEpsilon, maximumRecursionDepth);
            // reversed interval bounds negate the result
            if (swap)
            {
                return -result;
            }
            return result;
        }
    }
}
