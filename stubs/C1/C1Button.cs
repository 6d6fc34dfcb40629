// Stands in for ComponentOne's C1Input (C1.Win.C1Input): C1Button, a Button with a visual style.
// Own code, written from the library's calls; only the members the library needs.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VisualStyle { Office2007Blue }

    public class C1Button : Button
    {
        private VisualStyle m_visualStyle;
        private VisualStyle m_baseStyle;

        public VisualStyle VisualStyle
        {
            get { return m_visualStyle; }
            set { m_visualStyle = value; ApplyStyle(); }
        }

        /// <summary>The style the button's look is built from.</summary>
        public VisualStyle VisualStyleBaseStyle
        {
            get { return m_baseStyle; }
            set { m_baseStyle = value; ApplyStyle(); }
        }

        /// <summary>Office 2007 blue: a flat light-blue face with a mid-blue border.</summary>
        private void ApplyStyle()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = Color.FromArgb(101, 147, 207);
            FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 231, 162);
            BackColor = Color.FromArgb(221, 236, 254);
        }
    }
}
