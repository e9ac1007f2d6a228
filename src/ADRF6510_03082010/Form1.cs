using System.Windows.Forms;

namespace ADRF6510_03082010
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // Corner codes 1 to 31, so that SelectedIndex + 1 is the code shown.
            for (int corner = 1; corner <= 31; corner++)
            {
                comboBox1.Items.Add(corner + " MHz");
            }
        }
    }
}
