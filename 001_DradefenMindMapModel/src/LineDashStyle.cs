namespace Dradefen.MindMap.Model
{
    /// <summary> Specifies all possible subtopic line dash style. </summary>
    public enum LineDashStyle
    {
        /// <summary> A solid line. </summary>
        Solid, // Draws a solid line.

        /// <summary> A dashed line. </summary>
        Dash, // Draws a dashed line.

        /// <summary> A line that alternates between dashes and dots. </summary>
        DashDot, // Draws a line that alternates between dashes and dots.

        /// <summary> A line that alternates between long dashes and short dashes. </summary>
        LongDash, // Draws a line that alternates between long dashes and short dashes.

        /// <summary> A line that alternates between long dashes and dots. </summary>
        LongDashDot, // Draws a line that alternates between long dashes and dots.

        /// <summary> A line of dots. </summary>
        RoundDot, // Draws a line of dots.

        /// <summary> A line that alternates between long dashes, dots and dots. </summary>
        LongDashDotDot // Draws a line that alternates between long dashes, dots and dots.
    }
}
