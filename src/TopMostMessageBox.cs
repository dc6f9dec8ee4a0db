using System.Drawing;
using System.Windows.Forms;

namespace EMLConverterWizard
{
    /// <summary>
    /// A message box above every window, for any thread: its owner is a hidden topmost form.
    /// </summary>
    internal static class TopMostMessageBox
    {
        public static void Show(string text, string caption)
        {
            using (Form owner = new Form())
            {
                owner.ShowInTaskbar = false;
                owner.TopMost = true;
                owner.StartPosition = FormStartPosition.Manual;
                owner.Location = new Point(-32000, -32000);
                owner.Size = new Size(1, 1);
                owner.Show();
                MessageBox.Show(owner, text, caption);
            }
        }
    }
}
