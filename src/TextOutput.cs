using System.Drawing;
using System.Windows.Forms;

namespace VelroVel
{
    /// <summary>
    /// An overlay window of the given size and location; Options keeps four of them.
    /// </summary>
    public partial class TextOutput : Form
    {
        public TextOutput(int width, int height, int x, int y, string name)
        {
            InitializeComponent();
            Size = new Size(width, height);
            Location = new Point(x, y);
            Name = name;
        }
    }
}
