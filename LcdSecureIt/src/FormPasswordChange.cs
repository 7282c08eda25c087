using System.Windows.Forms;

namespace LcdSecureIt
{
    /// <summary>
    /// Asks for the current and the new configuration password. The caller reads both text boxes
    /// after ShowDialog returns OK.
    /// </summary>
    public partial class FormPasswordChange : Form
    {
        public FormPasswordChange()
        {
            InitializeComponent();
        }
    }
}
