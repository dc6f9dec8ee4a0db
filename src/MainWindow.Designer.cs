using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EMLConverterWizard
{
    public partial class MainWindow
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exportAttachmentsToolStripMenuItem;
        private ToolStripMenuItem helpMenuToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem;
        private ToolStripMenuItem orderToolStripMenuItem;
        private ToolStripMenuItem websiteToolStripMenuItem;
        private Label labelInputFolder;
        private TextBox c0c39a1133273be0c4c09c97862975745;
        private Button btnBrowseInputFiles;
        private Label labelOutputFolder;
        private TextBox c852eab7e40b3508d6be5ceb5cd55db97;
        private Button btnOutputFolder;
        private TreeView c4329466aa34e55505663b46e4e04a1a3;
        private Label c9da7481d59006cfc4c85138cf64aef25;
        private ProgressBar c3a40bf6c2e7a39cb1d8ba631e3633130;
        private Button cb5ebb6b206af9489396bda1d54a53dd0;
        private Button RunButton;
        private OpenFileDialog c8beb34db65d5f07af72c24d167b945c9;
        private FolderBrowserDialog folderBrowserDialog1;
        private BackgroundWorker backgroundWorker1;

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.exportAttachmentsToolStripMenuItem = new ToolStripMenuItem();
            this.helpMenuToolStripMenuItem = new ToolStripMenuItem();
            this.helpToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.registerToolStripMenuItem = new ToolStripMenuItem();
            this.orderToolStripMenuItem = new ToolStripMenuItem();
            this.websiteToolStripMenuItem = new ToolStripMenuItem();
            this.labelInputFolder = new Label();
            this.c0c39a1133273be0c4c09c97862975745 = new TextBox();
            this.btnBrowseInputFiles = new Button();
            this.labelOutputFolder = new Label();
            this.c852eab7e40b3508d6be5ceb5cd55db97 = new TextBox();
            this.btnOutputFolder = new Button();
            this.c4329466aa34e55505663b46e4e04a1a3 = new TreeView();
            this.c9da7481d59006cfc4c85138cf64aef25 = new Label();
            this.c3a40bf6c2e7a39cb1d8ba631e3633130 = new ProgressBar();
            this.cb5ebb6b206af9489396bda1d54a53dd0 = new Button();
            this.RunButton = new Button();
            this.c8beb34db65d5f07af72c24d167b945c9 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.backgroundWorker1 = new BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.helpMenuToolStripMenuItem });
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownItems.Add(this.exportAttachmentsToolStripMenuItem);
            this.exportAttachmentsToolStripMenuItem.Text = "&Export attachments";
            this.exportAttachmentsToolStripMenuItem.Click += new System.EventHandler(this.exportAttachmentsToolStripMenuItem_Click);
            this.helpMenuToolStripMenuItem.Text = "&Help";
            this.helpMenuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.helpToolStripMenuItem, this.aboutToolStripMenuItem, this.registerToolStripMenuItem,
                this.orderToolStripMenuItem, this.websiteToolStripMenuItem });
            this.helpToolStripMenuItem.Text = "&Help topics";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.registerToolStripMenuItem.Text = "&Register";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            this.orderToolStripMenuItem.Text = "&Order";
            this.orderToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            this.websiteToolStripMenuItem.Text = "&Website";
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            //
            // input and output folders
            //
            this.labelInputFolder.Text = "Input folder:";
            this.labelInputFolder.Location = new Point(12, 36);
            this.labelInputFolder.AutoSize = true;
            this.c0c39a1133273be0c4c09c97862975745.Location = new Point(110, 33);
            this.c0c39a1133273be0c4c09c97862975745.Size = new Size(355, 20);
            this.c0c39a1133273be0c4c09c97862975745.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnBrowseInputFiles.Text = "Input files...";
            this.btnBrowseInputFiles.Location = new Point(475, 31);
            this.btnBrowseInputFiles.Size = new Size(110, 24);
            this.btnBrowseInputFiles.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowseInputFiles.Click += new System.EventHandler(this.btnBrowseInputFiles_Click);
            this.labelOutputFolder.Text = "Output folder:";
            this.labelOutputFolder.Location = new Point(12, 66);
            this.labelOutputFolder.AutoSize = true;
            this.c852eab7e40b3508d6be5ceb5cd55db97.Location = new Point(110, 63);
            this.c852eab7e40b3508d6be5ceb5cd55db97.Size = new Size(355, 20);
            this.c852eab7e40b3508d6be5ceb5cd55db97.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnOutputFolder.Text = "Output folder...";
            this.btnOutputFolder.Location = new Point(475, 61);
            this.btnOutputFolder.Size = new Size(110, 24);
            this.btnOutputFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOutputFolder.Click += new System.EventHandler(this.btnOutputFolder_Click);
            //
            // tree, status line, busy mark, Stop and Run
            //
            this.c4329466aa34e55505663b46e4e04a1a3.Location = new Point(12, 95);
            this.c4329466aa34e55505663b46e4e04a1a3.Size = new Size(573, 280);
            this.c4329466aa34e55505663b46e4e04a1a3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.c9da7481d59006cfc4c85138cf64aef25.Location = new Point(12, 385);
            this.c9da7481d59006cfc4c85138cf64aef25.Size = new Size(573, 18);
            this.c9da7481d59006cfc4c85138cf64aef25.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.c3a40bf6c2e7a39cb1d8ba631e3633130.Location = new Point(12, 411);
            this.c3a40bf6c2e7a39cb1d8ba631e3633130.Size = new Size(300, 22);
            this.c3a40bf6c2e7a39cb1d8ba631e3633130.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.c3a40bf6c2e7a39cb1d8ba631e3633130.Style = ProgressBarStyle.Marquee;
            this.c3a40bf6c2e7a39cb1d8ba631e3633130.Visible = false;
            this.cb5ebb6b206af9489396bda1d54a53dd0.Text = "Stop";
            this.cb5ebb6b206af9489396bda1d54a53dd0.Location = new Point(395, 410);
            this.cb5ebb6b206af9489396bda1d54a53dd0.Size = new Size(90, 24);
            this.cb5ebb6b206af9489396bda1d54a53dd0.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cb5ebb6b206af9489396bda1d54a53dd0.Visible = false;
            this.cb5ebb6b206af9489396bda1d54a53dd0.Click += new System.EventHandler(this.StopButton_Click);
            this.RunButton.Text = "Run";
            this.RunButton.Location = new Point(495, 410);
            this.RunButton.Size = new Size(90, 24);
            this.RunButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.RunButton.Click += new System.EventHandler(this.RunButton_Click);
            //
            // dialogs and the scan's worker
            //
            this.c8beb34db65d5f07af72c24d167b945c9.Multiselect = true;
            this.c8beb34db65d5f07af72c24d167b945c9.Filter = "PDF files (*.pdf)|*.pdf";
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            //
            // MainWindow
            //
            this.ClientSize = new Size(597, 445);
            this.Controls.AddRange(new Control[] {
                this.c4329466aa34e55505663b46e4e04a1a3, this.labelInputFolder, this.c0c39a1133273be0c4c09c97862975745,
                this.btnBrowseInputFiles, this.labelOutputFolder, this.c852eab7e40b3508d6be5ceb5cd55db97, this.btnOutputFolder,
                this.c9da7481d59006cfc4c85138cf64aef25, this.c3a40bf6c2e7a39cb1d8ba631e3633130,
                this.cb5ebb6b206af9489396bda1d54a53dd0, this.RunButton, this.menuStrip1 });
            this.MainMenuStrip = this.menuStrip1;
            this.FormClosing += new FormClosingEventHandler(this.MainWindow_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
