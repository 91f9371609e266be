// Stands in for the non-generic dense Matrix of the linear algebra library that the matrix
// calculator was written against, which no registry here serves. It holds only the members the
// calculator calls, and hands storage, the inverse and the product on to MathNet.Numerics' Matrix<double>.
namespace MathNet.Numerics.LinearAlgebra
{
    public class Matrix
    {
        private readonly Matrix<double> values;

        private Matrix(Matrix<double> values)
        {
            this.values = values;
        }

        public Matrix(int rows, int columns) : this(Matrix<double>.Build.Dense(rows, columns))
        {
        }

        public int RowCount { get { return values.RowCount; } }
        public int ColumnCount { get { return values.ColumnCount; } }

        public double this[int row, int column]
        {
            get { return values[row, column]; }
            set { values[row, column] = value; }
        }

        public static Matrix Identity(int rows, int columns)
        {
            return new Matrix(Matrix<double>.Build.DenseIdentity(rows, columns));
        }

        /// <summary>
        /// A matrix that is not square, or is singular, throws.
        /// </summary>
        public Matrix Inverse()
        {
            // MathNet's inverse of a singular matrix is made of infinities rather than an error.
            var lu = values.LU();
            if (lu.Determinant == 0)
                throw new System.InvalidOperationException("Matrix is singular.");
            return new Matrix(lu.Inverse());
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            return new Matrix(a.values * b.values);
        }
    }
}
