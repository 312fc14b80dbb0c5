namespace TeachMotion
{
    /// <summary>
    /// Represents a 2D point with a time component (X, Y, T).
    /// </summary>
    internal class CPoint
    {
        /// <summary>X coordinate.</summary>
        public double x;

        /// <summary>Y coordinate.</summary>
        public double y;

        /// <summary>Time component.</summary>
        public double t;

        /// <summary>
        /// Stores the three values as given, with no range or NaN check; fields stay public and
        /// writable afterwards.
        /// </summary>
        public CPoint(double X, double Y, double T)
        {
            x = X;
            y = Y;
            t = T;
        }
    }
}
