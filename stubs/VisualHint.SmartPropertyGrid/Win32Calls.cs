// Stand-in for VisualHint's SmartPropertyGrid, a commercial WinForms control that can't be had.
namespace VisualHint.SmartPropertyGrid
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Text drawing with Win32 DrawText format flags.
    /// </summary>
    public static class Win32Calls
    {
        /// <summary>
        /// Writes text in a rectangle; the DT_ flags have the values of the matching TextFormatFlags.
        /// </summary>
        public static void DrawText(Graphics graphics, string text, ref Rectangle rect, Font font, Color color, int flags)
        {
            TextRenderer.DrawText(graphics, text, font, rect, color, (TextFormatFlags)flags);
        }
    }
}
