/*
 * xUnit tests for the graphing calculator's expression evaluator, its integrator and the Bounds
 * rectangle. Each test pins a behaviour by exact values or exact exception messages.
 */
using System;
using GraphingCalculator;
using Xunit;

namespace Tests
{
    public class ExpressionTests
    {
        static double Eval(string text)
        {
            return new Expression(text).Evaluate();
        }

        [Fact]
        public void OperatorsFollowPrecedenceAndAssociativity()
        {
            Assert.Equal(14, Eval("2+3*4"));
            Assert.Equal(20, Eval("(2+3)*4"));
            // Left association: (10-4)-3 = 3, whereas 10-(4-3) would give 9.
            Assert.Equal(3, Eval("10-4-3"));
            // Right association for powers: 2^(3^2) = 2^9 = 512, not (2^3)^2 = 64.
            Assert.Equal(512, Eval("2^3^2"));
        }

        [Fact]
        public void MinusWithoutLeftOperandIsUnary()
        {
            Assert.Equal(-6, Eval("2*-3"));
            Assert.Equal(-3, Eval("-(1+2)"));
            Assert.Equal(4, Eval("max(-4, 4)"));
            // Power binds tighter than unary minus: -(2^2) = -4, not (-2)^2 = 4.
            Assert.Equal(-4, Eval("-2^2"));
            // A minus right after an operator starts a negative exponent: 2^-2 = 0.25.
            Assert.Equal(0.25, Eval("2^-2"));
        }

        [Fact]
        public void LiteralsIgnoreTheCulture()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // German culture uses ',' as the decimal separator, so a culture-bound parser would
            // read "1.5" wrongly. The finally block restores the culture for later tests.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(3, Eval("1.5*2"));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TwoArgumentFunctionsTakeArgumentsInOrder()
        {
            // The first argument is the degree: the cube root of 8 is 2. The check uses 12 decimal
            // places.
            Assert.Equal(2, Eval("root(3, 8)"), 12);
            // The first argument is the base: log base 2 of 8 is 3.
            Assert.Equal(3, Eval("log(2, 8)"), 12);
            Assert.Equal(1.5, Eval("round(1.46, 1)"));
        }

        [Fact]
        public void VariablesAreLookedUp()
        {
            var expression = new Expression("x^2 + x2 + pi");
            expression.Variables["x"] = 3;
            expression.AddVariable("x2", 1);

            // x^2 is 9 and x2 is 1, read as its own name and not as x followed by 2. pi needs no
            // setup, giving 10 + pi.
            Assert.Equal(10 + Math.PI, expression.Evaluate());
        }

        [Fact]
        public void ErrorsAreReported()
        {
            Assert.Equal("Undefined variable 'y'.", Assert.Throws<Exception>(() => Eval("y+1")).Message);
            Assert.Equal("Undefined function 'foo'.", Assert.Throws<Exception>(() => Eval("foo(1)")).Message);
            Assert.Equal("Mismatched parantheses!", Assert.Throws<Exception>(() => Eval("(1+2")).Message);
            // A closing parenthesis with no opener gives the same message as an unclosed one.
            Assert.Equal("Mismatched parantheses!", Assert.Throws<Exception>(() => Eval("1+2)")).Message);
        }
    }

    public class IntegratorTests
    {
        [Fact]
        public void IntegratesOverInterval()
        {
            // The integral of x^2 from 0 to 2 is 2^3/3 = 8/3, checked to 10 decimal places.
            Assert.Equal(8.0 / 3.0, Integrator.Integrate(new Expression("x^2"), 0, 2), 10);
        }

        [Fact]
        public void ReversedBoundsNegate()
        {
            Assert.Equal(-8.0 / 3.0, Integrator.Integrate(new Expression("x^2"), 2, 0), 10);
        }
    }

    public class BoundsTests
    {
        [Fact]
        public void EdgesAreInBounds()
        {
            // Arguments are left, top, right, bottom, as the Width and Height test shows. Edge
            // points count as inside.
            var bounds = new Bounds(-5, 5, 5, -5);

            Assert.True(bounds.IsInBounds(-5, 5));
            Assert.True(bounds.IsInBounds(5, -5));
            Assert.False(bounds.IsInBounds(5.001, 0));
            Assert.False(bounds.IsInBounds(0, -5.001));
        }

        [Fact]
        public void WidthAndHeightMoveRightAndTop()
        {
            var bounds = new Bounds(2, 4, 3, 1);
            bounds.Width = 5;
            bounds.Height = 10;

            Assert.Equal(2, bounds.Left);
            // Width keeps Left and moves Right: 2 + 5 = 7.
            Assert.Equal(7, bounds.Right);
            Assert.Equal(1, bounds.Bottom);
            // Height keeps Bottom and moves Top: 1 + 10 = 11.
            Assert.Equal(11, bounds.Top);
        }

        [Fact]
        public void EverySetterRaisesBoundsChanged()
        {
            var bounds = new Bounds();
            int raised = 0;
            bounds.BoundsChanged += (sender, e) => raised++;

            // Setting Left to the value it already has still raises the event, so three
            // assignments give three events.
            bounds.Left = bounds.Left;
            bounds.Top = 1;
            bounds.Width = 3;

            Assert.Equal(3, raised);
        }
    }
}
