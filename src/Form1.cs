// RALSAVEL START

using System;
using System.Windows.Forms;
using launcher_SyvafenRALSAVEL.Properties;

namespace launcher_SyvafenRALSAVEL
{
    /// <summary>
    /// The launcher's main window: a borderless form with its own close and minimize buttons.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void zamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void minimalizuj_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void minimalizuj_MouseEnter(object sender, EventArgs e)
        {
            minimalizuj.Image = Resources.minimalizuj_hover;
        }

        private void minimalizuj_MouseLeave(object sender, EventArgs e)
        {
            minimalizuj.Image = Resources.minimalizuj1;
        }
    } /* END_OF_Form1 */
}  /* END_OF_Namespace */
