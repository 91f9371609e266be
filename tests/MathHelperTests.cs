/*
 * Checks the factorial, combination and arrangement helpers against hand-worked values, and
 * expects NaN rather than an exception for arguments outside their domain.
 */
using Calculator;
using Xunit;

namespace Tests
{
    public class MathHelperTests
    {
        [Fact]
        public void Factorial()
        {
            Assert.Equal(1, MathHelper.Factorial(0));
            Assert.Equal(120, MathHelper.Factorial(5));
            // 200! is far above the largest double, so the result is expected to overflow to
            // positive infinity instead of throwing.
            Assert.Equal(double.PositiveInfinity, MathHelper.Factorial(200));
        }

        [Fact]
        public void Combinations()
        {
            // 5! / (2! * 3!) = 120 / 12 = 10.
            Assert.Equal(10, MathHelper.Combinations(5, 2));
            Assert.Equal(1, MathHelper.Combinations(5, 5));
            Assert.Equal(1, MathHelper.Combinations(0, 0));
        }

        [Fact]
        public void Arrangements()
        {
            // 5 * 4 = 20 ordered picks of two from five; picking none counts as one arrangement.
            Assert.Equal(20, MathHelper.Arrangements(5, 2));
            Assert.Equal(1, MathHelper.Arrangements(5, 0));
        }

        [Fact]
        public void UndefinedArgumentsGiveNaN()
        {
            // Assert.Equal can match NaN because double.Equals treats NaN as equal to itself;
            // negative or fractional inputs and k above n are all expected to give NaN.
            Assert.Equal(double.NaN, MathHelper.Factorial(-1));
            Assert.Equal(double.NaN, MathHelper.Factorial(2.5));
            Assert.Equal(double.NaN, MathHelper.Combinations(2, 5));
            Assert.Equal(double.NaN, MathHelper.Combinations(5, -1));
            Assert.Equal(double.NaN, MathHelper.Arrangements(5.5, 2));
            Assert.Equal(double.NaN, MathHelper.Arrangements(2, 3));
        }
    }
}
