/*
 * The constructor builds the controls and titles the window from the registration check.
 * CheckInput validates the folder boxes and starts the scan on backgroundWorker1. Its completion
 * handler gathers file-node tags from the tree into srcMboxFiles and starts SearchFiles on a new
 * thread. ShowRunning switches the window between idle and running, and Stop only raises two
 * flags. OnShowStatusMessage and ResetControls can be called from any thread and move onto the UI
 * thread with Invoke.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace EMLConverterWizard
{
    public delegate void CrossThreadAppStart();

    public partial class MainWindow
    {
        /// <summary>
        /// Stop sets these two together, and CheckInput and ResetControls clear them together, so
        /// one Stop never carries into the next run.
        /// </summary>
        private bool c9440d8156aada2751abd81d0039a9c90;
        private bool c973f6a69cb99b8566162711ff8416f30;
        private bool c5efd389666d16f9ee925852b6ffaade5;
        /// <summary>
        /// When true, CheckInput keeps the previous strSourceDirectory and empties
        /// c0b31d1773dc79d316a440c53006f6a76 instead of setting both from the input box.
        /// </summary>
        private bool cb7ba01cc586ea452c0eab5e12aadc7e0;
        private string strSourceDirectory = string.Empty;
        private string c0b31d1773dc79d316a440c53006f6a76 = string.Empty;
        private string ce722e0cc8df86e6bc6a038bcd61ec1fb = string.Empty;
        /// <summary>
        /// Rebuilt from the tree after each scan, so entries never pile up across runs.
        /// </summary>
        private ArrayList srcMboxFiles = new ArrayList();
        private TreeNode cae9e60a6c72374e3e09672fb1349bac5;
        private string c200bbbb89ea8529efb0f1636b244a9ef;
        private Thread cd9cf86df03d32482aa7361b88d816a02;
        private string c1c898c8ddf19ee024e1797c90c93a3c5 = Application.ProductName;
        private string c1e9b21d61cf21d930eab3afb37883c99 = Application.ProductName;

        public MainWindow()
        {
            InitializeComponent();
            CheckLicense();
            // CheckLicense must run first because it sets the flag that ApplyLicenseState reads.
            ApplyLicenseState();
        }

        private bool CheckLicense()
        {
            bool bRegistered = LicenseStandIn.IsRegistered();
            this.c5efd389666d16f9ee925852b6ffaade5 = !bRegistered;
            return bRegistered;
        }

        private void ApplyLicenseState()
        {
            // With product name X and no registration, this gives "X - Trial version".
            this.Text = this.c5efd389666d16f9ee925852b6ffaade5
                ? this.c1c898c8ddf19ee024e1797c90c93a3c5 + " - Trial version"
                : this.c1c898c8ddf19ee024e1797c90c93a3c5;
        }

        /// <summary>
        /// Checks the input and output boxes, then starts the scan of the input on the worker.
        /// </summary>
        private bool CheckInput()
        {
            string strInput = this.c0c39a1133273be0c4c09c97862975745.Text;
            if (!Directory.Exists(strInput))
            {
                MessageBox.Show("Please enter an existing input folder.", this.c1c898c8ddf19ee024e1797c90c93a3c5);
                return false;
            }
            if (this.c852eab7e40b3508d6be5ceb5cd55db97.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter an output folder.", this.c1c898c8ddf19ee024e1797c90c93a3c5);
                return false;
            }

            // Cleared before the scan so that AddFileTags later sees only this scan's nodes.
            this.c4329466aa34e55505663b46e4e04a1a3.Nodes.Clear();
            if (!this.cb7ba01cc586ea452c0eab5e12aadc7e0)
            {
                this.strSourceDirectory = strInput.TrimEnd(Path.DirectorySeparatorChar);
                this.c0b31d1773dc79d316a440c53006f6a76 = this.strSourceDirectory;
            }
            else
            {
                this.c0b31d1773dc79d316a440c53006f6a76 = string.Empty;
            }
            this.c9440d8156aada2751abd81d0039a9c90 = false;
            this.c973f6a69cb99b8566162711ff8416f30 = false;
            this.backgroundWorker1.RunWorkerAsync();
            return true;
        }

        /// <summary>
        /// The scan is done: every file node of the tree goes to the export thread.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker already counts as not busy, so the running
            // state UpdateControls shows depends on the new thread being alive; the list is
            // complete before that thread starts.
            this.srcMboxFiles.Clear();
            AddFileTags(this.c4329466aa34e55505663b46e4e04a1a3.Nodes);
            this.cd9cf86df03d32482aa7361b88d816a02 = new Thread(SearchFiles);
            this.cd9cf86df03d32482aa7361b88d816a02.Start();
            UpdateControls();
        }

        private void AddFileTags(TreeNodeCollection nodes)
        {
            // Walks depth first, parent before children, and adds the Tag of every node whose
            // ImageIndex is 23, at any depth.
            foreach (TreeNode node in nodes)
            {
                if (node.ImageIndex == 23)
                    this.srcMboxFiles.Add(node.Tag);
                AddFileTags(node.Nodes);
            }
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            // Neither aborts the thread nor cancels the worker; the controls stay in the running
            // state until ResetControls or UpdateControls runs.
            this.c973f6a69cb99b8566162711ff8416f30 = true;
            this.c9440d8156aada2751abd81d0039a9c90 = true;
        }

        private void OnShowStatusMessage(int num)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the label is set; for 3 the text reads
                // "Document 3 in " followed by ce722e0cc8df86e6bc6a038bcd61ec1fb.
                this.Invoke(new Action<int>(OnShowStatusMessage), num);
                return;
            }
            this.c9da7481d59006cfc4c85138cf64aef25.Text = "Document " + num + " in " + this.ce722e0cc8df86e6bc6a038bcd61ec1fb;
        }

        private void ResetControls()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new CrossThreadAppStart(ResetControls));
                return;
            }
            this.c9440d8156aada2751abd81d0039a9c90 = false;
            this.c973f6a69cb99b8566162711ff8416f30 = false;
            ShowRunning(false);
        }

        private void UpdateControls()
        {
            // Shows running while the worker is busy, or while the export thread exists and is
            // alive.
            ShowRunning(this.backgroundWorker1.IsBusy
                || (this.cd9cf86df03d32482aa7361b88d816a02 != null && this.cd9cf86df03d32482aa7361b88d816a02.IsAlive));
        }

        private void ShowRunning(bool bRunning)
        {
            this.RunButton.Enabled = !bRunning;
            this.exportAttachmentsToolStripMenuItem.Enabled = !bRunning;
            this.c3a40bf6c2e7a39cb1d8ba631e3633130.Visible = bRunning;
            this.cb5ebb6b206af9489396bda1d54a53dd0.Visible = bRunning;
        }
    }
}
