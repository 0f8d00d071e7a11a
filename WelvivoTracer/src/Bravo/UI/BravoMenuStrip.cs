using System.Drawing;
using System.Windows.Forms;

namespace Bravo.UI
{
    /// <summary>
    /// The client's menu strip, drawn with a pattern colour that tells running instances apart.
    /// </summary>
    public class BravoMenuStrip : MenuStrip
    {
        /// <summary>
        /// The fixed pattern colours. The first one is used while a single instance runs.
        /// </summary>
        public static readonly Color[] colorPattern = new Color[] { Color.SteelBlue };

        /// <summary>
        /// The pattern colour that new menu strips take.
        /// </summary>
        public static Color defaultPatternColor = colorPattern[0];
    }
}
