namespace MatrixCalculator
{
    static class MyDouble
    {
        /// <summary>
        /// The text a matrix cell shows: 15 significant digits, so 0.1 + 0.2 shows as 0.3, and
        /// double.TryParse reads it back.
        /// </summary>
        public static string String(double value)
        {
            return value.ToString("G15");
        }
    }
}
