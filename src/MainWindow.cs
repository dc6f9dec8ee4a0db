/*
 * Responds to a click by calling CheckInput and then UpdateControls, in that order.
 */
using System;
using System.Windows.Forms;
namespace EMLConverterWizard
{
    public partial class MainWindow : Form
    {
        private void RunButton_Click(object sender, EventArgs e)
        {
            CheckInput();
            UpdateControls();
        }
    }
}
