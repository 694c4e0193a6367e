// The own helpers of the C++/CLI Module1 (src/Module1.cs, out of the build) that the vectorisers need, moved here.
unsafe internal partial class Module1
{
    /// <summary>
    /// Finds the parameter angles t and the coordinates where the ellipse x(t) = centreX + a·cos
    /// t·ax − b·sin t·ay, y(t) = centreY + a·cos t·ay + b·sin t·ax reaches its x and y extremes,
    /// with a and b the radii and (ax, ay) the major axis. All eight results are written through
    /// the pointers. Each pair of angles is t and t + π, so which value of a pair is the smaller
    /// depends on the signs of the axis components.
    /// </summary>
    internal static void ComputeEllipseExtrema(
                double majorRadius,
                double minorRadius,
                double majorAxisX,
                double majorAxisY,
                double centreX,
                double centreY,
                double* xExtremumAngle1,
                double* xExtremumAngle2,
                double* yExtremumAngle1,
                double* yExtremumAngle2,
                double* xExtremum1,
                double* xExtremum2,
                double* yExtremum1,
                double* yExtremum2)
    {
        // A zero x component would make the gradient below divide by zero, so fixed values are
        // used. They equal the general formulas for a unit axis along +y: radii 2 and 1 about (10,
        // 20) give x 9 and 11, y 22 and 18.
        if (majorAxisX == 0.0)
        {
            *xExtremumAngle1 = 1.5707963267948966;
            *xExtremumAngle2 = 4.71238898038469;

            *yExtremumAngle1 = 0;
            *yExtremumAngle2 = 3.141592653589793;

            *xExtremum1 = centreX - minorRadius;
            *xExtremum2 = centreX + minorRadius;

            *yExtremum1 = centreY + majorRadius;
            *yExtremum2 = centreY - majorRadius;
        }
        else
        {
            var tanGradient = majorAxisY / majorAxisX;
            // Setting dx/dt = −a·ax·sin t − b·ay·cos t to zero gives tan t = −(b/a)·(ay/ax). For
            // example, axis (1, 0) with a = 2 gives t = 0 and π, so x = centreX + 2 and centreX −
            // 2.
            var tempXExtremumAngle1 = System.Math.Atan(-(minorRadius / majorRadius) * tanGradient);
            * xExtremumAngle1 = tempXExtremumAngle1;
            * xExtremumAngle2 = tempXExtremumAngle1 + 3.141592653589793;

            // From dy/dt = 0, tan t = b·ax/(a·ay). When ay is zero the division yields an infinity
            // and Atan returns ±π/2, the ends of the minor axis.
            var tempYExtremumAngle1 = System.Math.Atan(((minorRadius) / (tanGradient * majorRadius)));
            * yExtremumAngle1 = tempYExtremumAngle1;
            var tempYExtremumAngle2 = tempYExtremumAngle1 + 3.141592653589793;
            * yExtremumAngle2 = tempYExtremumAngle2;

            var tempXValue1 = *xExtremumAngle2;
            var cosXExtremumAngle2 = System.Math.Cos(tempXValue1);
            var sinXExtremumAngle2 = System.Math.Sin(tempXValue1);

            var tempYValue1 = *yExtremumAngle1;
            var cosYExtremumAngle1 = System.Math.Cos(tempYValue1);
            var sinYExtremumAngle1 = System.Math.Sin(tempYValue1);

            var cosYExtremumAngle2 = System.Math.Cos(tempYExtremumAngle2);
            var sinYExtremumAngle2 = System.Math.Sin(tempYExtremumAngle2);

            var tempXValue = *xExtremumAngle1;
            var major = majorRadius * majorAxisX;
            var minor = minorRadius * majorAxisY;
            *xExtremum1 = (System.Math.Cos(tempXValue) * major) + centreX - (System.Math.Sin(tempXValue) * minor);
            *xExtremum2 = (major * cosXExtremumAngle2) + centreX - (minor * sinXExtremumAngle2);

            var major2 = majorRadius * majorAxisY;
            var minor2 = minorRadius * majorAxisX;
            *yExtremum1 = (major2 * cosYExtremumAngle1) + centreY + (minor2 * sinYExtremumAngle1);
            *yExtremum2 = (major2 * cosYExtremumAngle2) + centreY + (minor2 * sinYExtremumAngle2);
        }
    }

    /// <summary>
    /// Brings the angle into [0, 2π) by adding or subtracting whole turns one at a time, so −π/2
    /// becomes 3π/2 and 7π becomes π. NaN fails both tests and comes back unchanged.
    /// </summary>
    internal static double NormaliseAngle(double angle)
    {
        var normalAngle = angle;
        var twoPi = 6.283185307179586;

        if (angle < 0)
        {
            do
            {
                normalAngle += twoPi;
            }
            while (normalAngle < 0);
        }

        // This runs after the adding loop as well, because a tiny negative angle can round up to
        // exactly 2π there, and this loop then takes it to 0.
        if (normalAngle >= twoPi)
        {
            do
            {
                normalAngle -= twoPi;
            }
            while (normalAngle >= twoPi);
        }

        return normalAngle;
    }

    /// <summary>
    /// The return is marshalled as a one-byte boolean. Bounds are inclusive and expected in [0,
    /// 2π). An end below the start means the range wraps through zero: start 5.5 and end 0.5 accept
    /// 6.0 and 0.2 but not 3.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsAngleInRange(double angle, double normalisedStartAngle, double normalisedEndAngle)
    {
        if (normalisedEndAngle < normalisedStartAngle)
        {
            return angle >= normalisedStartAngle || angle <= normalisedEndAngle;
        }
        else
        {
            return angle >= normalisedStartAngle && angle <= normalisedEndAngle;
        }

    }
}
