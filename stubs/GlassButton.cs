// Stand-in for the EnhancedGlassButton control library, which no registry serves: a plain Button
// with the colour properties the program sets.
using System.Drawing;
using System.Windows.Forms;

namespace EnhancedGlassButton
{
    public class GlassButton : Button
    {
        public Color AlternativeFocusBorderColor { get; set; }
        public Color GlowColor { get; set; }
        public Color InnerBorderColor { get; set; }
    }
}
