/*
 * Finds PDF files whose names contain "mbx", shows them with their attachment counts in a tree
 * view, and writes their embedded attachments into an output folder tree that mirrors the source
 * folders. A background worker runs FillTree. FillTree either walks the input folder through the
 * recursive LoadFolders or lists the files picked in the open-file dialog. Nodes are added on the
 * UI thread through Invoke of AddNode, which leaves the new node in field
 * cae9e60a6c72374e3e09672fb1349bac5 for the caller to tag. SearchFiles walks srcMboxFiles, builds
 * each destination folder and calls SaveAttachments per file. Fields
 * c9440d8156aada2751abd81d0039a9c90 and c5efd389666d16f9ee925852b6ffaade5 stop the loops early or
 * cap the number of files and attachments.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

namespace EMLConverterWizard
{
    public partial class MainWindow
    {
        /// <summary>
        /// Writes the embedded attachments of one PDF, or of every matching PDF at the top of a
        /// folder, into folderPath\PDF_Attachments. num is the running file count used against the
        /// five-file cap. iSavingType and strCurrentFolder are not read here.
        /// </summary>
        public void SaveAttachments(int num, int iSavingType, string folderPath, string strTreePath, string strCurrentFolder)
        {
            try
            {
                string strSource = strTreePath;

                // Any error from this call, such as a path that does not exist, is swallowed by
                // the outer catch, so nothing is saved and no message is shown.
                FileAttributes attr = File.GetAttributes(strSource);
                // The enum's text contains "Directory" when that flag is set, so bfile is true
                // only for a path that is not a folder.
                bool bfile = attr.ToString().IndexOf("Directory") == -1;
                string[] files;
                if (!bfile)
                {
                    // In folder mode, only top-level files whose names contain "mbx" are taken,
                    // and of those only names ending in ".pdf" are processed below. The count
                    // restarts at 0, so at most five PDFs (num 0 to 4) pass the cap here.
                    files = Directory.GetFiles(strSource, "*mbx*", SearchOption.TopDirectoryOnly);
                    num = 0;
                }
                else
                {
                    files = new string[1];
                    files[0] = strTreePath;
                }
                
                for (int i = 0; i < files.Length; i++)
                {
                    // Any failure on one document (unreadable PDF, locked output file) is
                    // shown in a box, and the loop moves on to the next document.
                    try
                    {
                        // The parameter is reused to hold the current file's path.
                        strTreePath = files[i];

                        // The lowercase comparison also accepts ".PDF" and ".Pdf". Any other file
                        // in the list is silently passed over.
                        if (strTreePath.ToLower().EndsWith(".pdf"))
                        {
                            // When this field is set, no further files are processed, but earlier
                            // output stays on disk.
                            if (this.c9440d8156aada2751abd81d0039a9c90)
                                break;

                            // Example: SearchFiles passes counts 1, 2, 3, 4, 5 for files in one
                            // folder. With the field set, the fifth file gives num 5 and is
                            // skipped, so four files per folder get through.
                            if (this.c5efd389666d16f9ee925852b6ffaade5 && num >= 5)
                                break;
                            
                            // update the label control
                            OnShowStatusMessage(num);
                            // The status label is given the count before it is raised.
                            num++;
                            
                            // extracting attachments from PDF
                            Aspose.Pdf.Facades.PdfExtractor extractor = new Aspose.Pdf.Facades.PdfExtractor();
                            extractor.BindPdf(strTreePath);
                            // ExtractAttachment must run after BindPdf and before GetAttachNames
                            // and GetAttachment, which read its result.
                            extractor.ExtractAttachment();

                            if (extractor.GetAttachNames().Count > 0)
                            {
                                // Names and streams are paired by index j, so attachName[j] is
                                // taken as the name of streams[j].
                                IList attachName = extractor.GetAttachNames();
                                // Creates a filefolder
                                string strDirectory = folderPath + Path.DirectorySeparatorChar + "PDF_Attachments";

                                // Check to see if Directory exists, if not create it
                                if (!Directory.Exists(strDirectory))
                                {
                                    // A single shared folder collects the attachments of every
                                    // PDF, which is why name clashes are handled below.
                                    Directory.CreateDirectory(strDirectory);
                                }

                                // get all the attachment streams
                                MemoryStream[] streams = extractor.GetAttachment();

                                for (int j = 0; j < streams.Length; j++)
                                {
                                    // Save the attachments as files.
                                    try
                                    {
                                        // With the field set, only the first attachment (j == 0)
                                        // of each PDF is saved.
                                        if (this.c5efd389666d16f9ee925852b6ffaade5 && j > 0)
                                            break;

                                        string strTemp = (string)attachName[j];

                                        // Drops any folder part written into the attachment name,
                                        // with either slash. For example, "docs/report.txt"
                                        // becomes "report.txt".
                                        int dir = strTemp.LastIndexOfAny(new char[] { '\\', '/' });
                                        if (dir != -1)
                                        {
                                            strTemp = strTemp.Substring(dir + 1);
                                        }

                                        string strFileName = strTemp;

                                        // Check if file already exists, if yes change name
                                        if (File.Exists(strDirectory + Path.DirectorySeparatorChar + strFileName))
                                        {
                                            // Tries "1.report.txt", "2.report.txt" and so on, up
                                            // to 999, and stops at the first free name. If all 999
                                            // exist, the loop ends on "999.report.txt" and
                                            // FileMode.Create below overwrites that file.
                                            for (int k = 1; k < 1000; k++)// intentionally loop
                                            {
                                                // Starting again from the bare name on each pass
                                                // keeps the prefixes from piling up into names like
                                                // "2.1.report.txt".
                                                strFileName = strTemp;
                                                strFileName = k.ToString() + "." + strFileName;
                                                if (File.Exists(strDirectory + Path.DirectorySeparatorChar + strFileName))
                                                    continue;
                                                break;
                                            }
                                        }

                                        // create new file; the using block closes it even when the
                                        // copy fails
                                        using (FileStream outFile = new FileStream(strDirectory + Path.DirectorySeparatorChar + strFileName,
                                                                                   FileMode.Create))
                                        {
                                            // copy bytes from attachment stream to file stream
                                            byte[] data = new byte[4096];
                                            // Rewinds the stream so the copy starts at its first
                                            // byte, whatever position the stream was left at.
                                            streams[j].Position = 0;
                                            while (true)
                                            {
                                                int bytesRead = streams[j].Read(data, 0, data.Length);

                                                // Read returns 0 only at the end of the stream,
                                                // which ends the copy.
                                                if (bytesRead < 1)
                                                    break;

                                                outFile.Write(data, 0, bytesRead);
                                            }
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // One failed attachment shows a box and the loop goes on
                                        // to the next attachment of the same PDF.
                                        TopMostMessageBox.Show(ex.Message, this.c1c898c8ddf19ee024e1797c90c93a3c5);
                                    }

                                }
                            }

                            // Close is not reached if an exception is thrown earlier in this
                            // block.
                            extractor.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on this file does not stop the loop over the remaining files.
                        TopMostMessageBox.Show(ex.Message, this.c1c898c8ddf19ee024e1797c90c93a3c5);
                    }
                }
            }
            catch
            {
            }
        }

        #region search files

        /// <summary>
        /// Runs every selected file through SaveAttachments, writing output under the chosen
        /// output folder in a layout that mirrors each file's folder below the source directory.
        /// Afterwards it shows the result messages and opens the output folder.
        /// </summary>
        private void SearchFiles()
        {
            try
            {
                // nLength is the length of the source folder prefix and is used below to cut each
                // file's path down to its part below that folder.
                int nLength = this.strSourceDirectory.Length;
                string strPreviousPath = string.Empty;
                int iFileNumberInFolder = 0;
                
                for (int i = 0; i < this.srcMboxFiles.Count; i++)
                {
                    try
                    {
                        if (this.c9440d8156aada2751abd81d0039a9c90)
                            break;

                        try
                        {
                            // When this field has length 0, the source folder is taken from each
                            // file's own path. It is the part before the first separator at index
                            // 3 or later; for example, "C:\mail\box\a.pdf" gives "C:\mail". If no
                            // separator follows index 3, the first three characters, such as
                            // "C:\", are used.
                            if (this.c0b31d1773dc79d316a440c53006f6a76.Length == 0)
                            {
                                int iSeparator = this.srcMboxFiles[i].ToString().IndexOf(Path.DirectorySeparatorChar, 3);
                                if (iSeparator != -1)
                                {
                                    this.strSourceDirectory = this.srcMboxFiles[i].ToString().Substring(0, iSeparator);
                                    nLength = this.strSourceDirectory.Length;
                                }
                                else
                                {
                                    this.strSourceDirectory = this.srcMboxFiles[i].ToString().Substring(0, 3);
                                    nLength = this.strSourceDirectory.Length;
                                }
                            }
                        }
                        catch
                        {
                        }

                        // Field ce722e0cc8df86e6bc6a038bcd61ec1fb receives the file's folder,
                        // shortened for display.
                        int iLastIndex = this.srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (iLastIndex != -1)
                        {
                            this.ce722e0cc8df86e6bc6a038bcd61ec1fb = this.srcMboxFiles[i].ToString().Substring(0, iLastIndex);

                            string strPath = this.ce722e0cc8df86e6bc6a038bcd61ec1fb;
                            // A folder path longer than 40 characters keeps only its last 40
                            // characters behind "...". For example, a 50-character path becomes a
                            // 43-character string.
                            if (strPath.Length > 40)
                            {
                                strPath = strPath.Remove(0, strPath.Length - 40);
                                strPath = "..." + strPath;
                            }

                            this.ce722e0cc8df86e6bc6a038bcd61ec1fb = strPath;
                        }

                        string strDestination = string.Empty;
                        string strTemp = string.Empty;
                        // The destination starts as the output folder plus the last part of the
                        // source folder. For example, source "C:\mail" gives "<output>\mail".
                        // Errors while creating it are ignored.
                        iLastIndex = this.strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                        if (iLastIndex != -1)
                        {
                            strTemp = this.strSourceDirectory.Substring(iLastIndex + 1);
                            strDestination = strTemp;

                            try
                            {
                                strDestination = this.c852eab7e40b3508d6be5ceb5cd55db97.Text + Path.DirectorySeparatorChar + strDestination;
                                if (!Directory.Exists(strDestination))
                                    Directory.CreateDirectory(strDestination);
                            }
                            catch
                            { }
                        }
                        else
                        {
                            // A source folder with no separator sends the output straight into the
                            // chosen output folder.
                            strDestination = this.c852eab7e40b3508d6be5ceb5cd55db97.Text;
                        }

                        // Rebuilds the file's subfolders under the destination. For example,
                        // "C:\mail\2020\box\a.pdf" with source "C:\mail" leaves "2020\box\a.pdf".
                        // The loop peels off "2020" and then "box", creating
                        // "<output>\mail\2020\box", and stops when only the file name is left.
                        if (this.strSourceDirectory != this.srcMboxFiles[i].ToString())
                        {
                            string strNewfolders = this.srcMboxFiles[i].ToString().Substring(nLength + 1);
                            // The loop is entered only when the source folder contains a
                            // separator. Inside the loop, iLastIndex is reused for positions in
                            // strNewfolders.
                            iLastIndex = this.strSourceDirectory.LastIndexOf(Path.DirectorySeparatorChar);
                            while (iLastIndex != -1)
                            {
                                // Existing folders are reused, and missing ones are created one
                                // level at a time.
                                iLastIndex = strNewfolders.IndexOf(Path.DirectorySeparatorChar);

                                if (iLastIndex != -1)
                                {
                                    string strNewFolderName = strNewfolders.Substring(0, iLastIndex);
                                    if (!(Directory.Exists(strDestination + Path.DirectorySeparatorChar + strNewFolderName)))
                                    {
                                        strDestination = strDestination + Path.DirectorySeparatorChar + strNewFolderName;
                                        Directory.CreateDirectory(strDestination);
                                    }
                                    else
                                    {
                                        strDestination = strDestination + Path.DirectorySeparatorChar + strNewFolderName;
                                    }

                                    strNewfolders = strNewfolders.Remove(0, iLastIndex + 1);
                                }
                                else
                                    break;

                            }
                        }

                        // use current Sub folder that the files exist in
                        string strLastPath = string.Empty;
                        // Counts files per folder. The first file gives 1 because strPreviousPath
                        // is still empty, each further file in the same folder adds one, and a
                        // change of folder resets the count to 1.
                        iLastIndex = this.srcMboxFiles[i].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                        if (iLastIndex != -1)
                        {
                            strLastPath = this.srcMboxFiles[i].ToString().Substring(0, iLastIndex);
                            if (strLastPath != strPreviousPath && strPreviousPath.Length != 0)
                                iFileNumberInFolder = 1;
                            else
                                iFileNumberInFolder++;
                            strPreviousPath = strLastPath;
                        }
                        else
                            iFileNumberInFolder = i;

                        // The folder's running count is passed in, so the limit on the number of
                        // files inside SaveAttachments applies per folder when files are
                        // passed one at a time.
                        SaveAttachments(iFileNumberInFolder, 6, strDestination, this.srcMboxFiles[i].ToString(), "");
                    }
                    catch
                    {
                    }
                }

                // The closing message depends on whether c9440d8156aada2751abd81d0039a9c90 was
                // set, and it ends with the trimmed output folder.
                string strMessage;
                if (this.c9440d8156aada2751abd81d0039a9c90)
                    strMessage = "[string 10305]";
                else
                    strMessage = "[string 10344]";
                strMessage += "[string 10413]" + this.c852eab7e40b3508d6be5ceb5cd55db97.Text.Trim();
                string strOutputFolder = this.c852eab7e40b3508d6be5ceb5cd55db97.Text;

                // The controls are reset before the message box is shown, so the form is back in
                // its idle state while the box is open.
                ResetControls();
                TopMostMessageBox.Show(strMessage, this.c1c898c8ddf19ee024e1797c90c93a3c5);

                // With this field set, a second message follows the first.
                if (this.c5efd389666d16f9ee925852b6ffaade5)
                {
                    strMessage = "[string 10480]";
                    TopMostMessageBox.Show(strMessage, this.c1c898c8ddf19ee024e1797c90c93a3c5);
                }

                // The output folder is opened with an external program only if it exists.
                if (Directory.Exists(strOutputFolder))
                {
                    Process.Start("[string 10832]", strOutputFolder);
                }

            }
            catch (Exception ex)
            {
                // Errors from inside the per-file loop are swallowed there. Only failures in the
                // setup or in the final messages reach this box.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// While the thread in field cd9cf86df03d32482aa7361b88d816a02 is alive, closing is always
        /// refused. Otherwise a Yes answer ends the whole process and a No answer keeps the form
        /// open.
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                try
                {
                    // The thread is suspended while the warning is shown and resumed afterwards.
                    // The box has only an OK button, so the answer is not read and e.Cancel is set
                    // in every case.
                    if (this.cd9cf86df03d32482aa7361b88d816a02 != null && this.cd9cf86df03d32482aa7361b88d816a02.IsAlive)
                    {
                        if (this.cd9cf86df03d32482aa7361b88d816a02 != null)
                            this.cd9cf86df03d32482aa7361b88d816a02.Suspend();

                        string str = "A deposit is in progress.\nYou are sure you want to cancel it ?";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(str, this.c1c898c8ddf19ee024e1797c90c93a3c5, buttons, MessageBoxIcon.Warning);

                        if (this.cd9cf86df03d32482aa7361b88d816a02 != null)
                            this.cd9cf86df03d32482aa7361b88d816a02.Resume();

                        e.Cancel = true;
                        return;
                    }
                }
                catch
                {
                }

                // This prompt is reached only when no such thread is running, or when the check
                // above threw an exception.
                string sMsg2 = "Sure to close the app?";
                DialogResult iExit;

                // Displays the MessageBox.
                MessageBoxButtons buttons1 = MessageBoxButtons.YesNo;
                iExit = MessageBox.Show(sMsg2, this.c1c898c8ddf19ee024e1797c90c93a3c5, buttons1, MessageBoxIcon.Question);
                if (iExit == System.Windows.Forms.DialogResult.Yes)
                {
                    // Killing the process ends it at once, so no further closing code runs after
                    // this point.
                    Process.GetCurrentProcess().Kill();
                }
                else
                {
                    // Cancelling keeps the form open.
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the text before the last backslash; for example, "C:\a\b.pdf" gives "C:\a". A
        /// string with no backslash comes back unchanged. Only "\" is searched for, not
        /// Path.DirectorySeparatorChar.
        /// </summary>
        private string GetDirectoryPart(string str)
        {

            int dir = str.LastIndexOf(@"\");
            return dir != -1 ? str.Substring(0, dir) : str;
        }

        #region help menu

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file name is relative, so help.chm is looked up from the process's current
            // directory and opened by the shell.
            System.Diagnostics.Process.Start (new ProcessStartInfo("help.chm"));
        }

        #endregion

        #region About menu

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the product name and version from the assembly's attributes.
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, this.c1c898c8ddf19ee024e1797c90c93a3c5);
        }

        #endregion

        private void exportAttachmentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item starts exactly the same run as the Run button.
            RunButton_Click(sender, e);
        }

        #region btnOutputFolder_Click

        private void btnOutputFolder_Click(object sender, EventArgs e)
        {
            // The output folder text is changed only when the dialog returns OK.
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                this.c852eab7e40b3508d6be5ceb5cd55db97.Text = this.folderBrowserDialog1.SelectedPath;
        }

        #endregion

        /// <summary>
        /// Runs a helper program, if present, with field c1e9b21d61cf21d930eab3afb37883c99 as its
        /// arguments. WaitForExit blocks the UI thread until the program ends, and only then is the
        /// license state re-read and applied.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists("[string 11074]"))
                {
                    Process process = Process.Start("[string 11074]", this.c1e9b21d61cf21d930eab3afb37883c99);
                    process.WaitForExit();
                    bool bRegistered = CheckLicense();
                    ApplyLicenseState();
                }
            }
            catch
            {
            }
        }

        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo("[string 11099]"));
        }

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo("[string 11218]"));
        }

        /// <summary>
        /// Any result other than Cancel switches FillTree to listing the picked files instead of
        /// walking a folder, through field cb7ba01cc586ea452c0eab5e12aadc7e0.
        /// </summary>
        private void btnBrowseInputFiles_Click(object sender, EventArgs e)
        {
            try
            {
                 DialogResult result = this.c8beb34db65d5f07af72c24d167b945c9.ShowDialog();
                 if (result != DialogResult.Cancel)
                {
                   
                    this.cb7ba01cc586ea452c0eab5e12aadc7e0 = true;

                    String[] str = this.c8beb34db65d5f07af72c24d167b945c9.FileNames;
                    int TotalFileCount = str.Length;
                    // The input folder text is set to the folder of the first selected file only.
                    if (TotalFileCount > 0)
                    {
                        int j = str[0].LastIndexOf(Path.DirectorySeparatorChar);
                        if (j != -1)
                        {
                            string InputFolder = str[0].Substring(0, j);
                            this.c0c39a1133273be0c4c09c97862975745.Text = InputFolder;
                        }
                    }
                }
            }
            catch
            {
                // On error, control c3a40bf6c2e7a39cb1d8ba631e3633130 is hidden.
                this.c3a40bf6c2e7a39cb1d8ba631e3633130.Visible = false;
            }
        }

        #region add

        /// <summary>
        /// Matches AddNode so that worker-thread code can run it on the UI thread through Invoke.
        /// </summary>
        public delegate void Add(TreeNode treeNodes, string strSource, int iImage, int yImage);

        /// <summary>
        /// When the tree is empty, the node goes to the root whatever treeNodes is, so null is
        /// accepted on the first call; otherwise it goes under treeNodes. The new node is stored in
        /// field cae9e60a6c72374e3e09672fb1349bac5. Invoke waits for AddNode to return, so callers
        /// can read that field right after Invoke to set the Tag.
        /// </summary>
        public void AddNode(TreeNode treeNodes, string strSource, int iImage, int yImage)
        {
            this.c9da7481d59006cfc4c85138cf64aef25.Text = strSource + "[string 11337]";

            if (this.c4329466aa34e55505663b46e4e04a1a3.Nodes.Count == 0)
            {
                this.cae9e60a6c72374e3e09672fb1349bac5 = this.c4329466aa34e55505663b46e4e04a1a3.Nodes.Add(strSource, strSource, iImage, yImage);
                this.c4329466aa34e55505663b46e4e04a1a3.SelectedNode = this.c4329466aa34e55505663b46e4e04a1a3.Nodes[0];
                this.c4329466aa34e55505663b46e4e04a1a3.Focus();
            }
            else
            {
                this.cae9e60a6c72374e3e09672fb1349bac5 = treeNodes.Nodes.Add(strSource, strSource, iImage, yImage);
            }

			// The whole tree is expanded again after every single addition.
			this.c4329466aa34e55505663b46e4e04a1a3.ExpandAll();
        }

        #endregion

        /// <summary>
        /// Adds a node for each PDF at the top of FolderName whose name contains "mbx", labelled
        /// with its attachment count, such as "a.mbx.pdf  (2 Attachments)". It then recurses into
        /// each subfolder that holds such a PDF at any depth. Every stop check reads field
        /// c973f6a69cb99b8566162711ff8416f30, and a set field ends the current loop.
        /// </summary>
        private void LoadFolders(string FolderName, TreeNode rootNode)
        {
            try
            {
                string strSource = string.Empty;
                string[] files = Directory.GetFiles(FolderName, "*mbx*", SearchOption.TopDirectoryOnly);
                for (int i = 0; i < files.Length; i++)
                {
                    if (this.c973f6a69cb99b8566162711ff8416f30)
                        break;

                    strSource = files[i];
                    if (strSource.ToLower().EndsWith(".pdf"))
                    {
                        string fName = string.Empty;
                        int idxf = strSource.LastIndexOf(Path.DirectorySeparatorChar);
                        if (idxf != -1)
                        {
                            fName = strSource.Substring(idxf + 1);
                        }
                        string strText = fName;


                        try
                        {
                           
                            // extracting attachments from PDF
                            Aspose.Pdf.Facades.PdfExtractor extractor = new Aspose.Pdf.Facades.PdfExtractor();
                            extractor.BindPdf(strSource);
                            extractor.ExtractAttachment();

                            // If the PDF cannot be opened, the catch below leaves the label as the
                            // bare file name, and the node is still added.
                            if (extractor.GetAttachNames().Count > 0)
                            {
                                // One attachment gives the singular "Attachment"; two or more give
                                // "Attachments".
                                if (extractor.GetAttachNames().Count == 1)
                                    strText = fName + "  (" + extractor.GetAttachNames().Count + " Attachment)";
                                else
                                    strText = fName + "  (" + extractor.GetAttachNames().Count + " Attachments)";
                            }
                            extractor.Close();
                        }
                        catch
                        {
                        }

                        // This code runs on the worker thread, so the node is added through
                        // Invoke. Image index 23 marks file nodes.
                        this.Invoke(new Add(AddNode), rootNode, strText, 23, 23);

                        TreeNode newFile = this.cae9e60a6c72374e3e09672fb1349bac5;
                        // The file node's Tag holds the full path of the PDF.
                        newFile.Tag = strSource;
                    }

                }
                strSource = string.Empty;

                string[] Subfolders = System.IO.Directory.GetDirectories(FolderName, "*", SearchOption.TopDirectoryOnly);

                for (int i = 0; i < Subfolders.Length; i++)
                {
                    if (this.c973f6a69cb99b8566162711ff8416f30)
                        break;

                    strSource = Subfolders[i];
                    string foldername = string.Empty;
                    int idxf = strSource.LastIndexOf(Path.DirectorySeparatorChar);
                    if (idxf != -1)
                    {
                        foldername = strSource.Substring(idxf + 1);
                    }

                    try
                    {
                        // Searches the whole subtree, so a folder is shown even when its matching
                        // PDFs are several levels down. Folders without one get no node and are
                        // not entered.
                        string[] files1 = Directory.GetFiles(strSource, "*mbx*", SearchOption.AllDirectories);
                        if (files1.Length > 0)
                        {
                            bool b = false;
                            for (int j = 0; j < files1.Length; j++)
                            {
                                if (this.c973f6a69cb99b8566162711ff8416f30)
                                    break;

                                string strh = files1[j];

                                if (strh.ToLower().EndsWith(".pdf"))
                                {
                                    b = true;
                                    break;
                                }
                            }

                            if (b)
                            {
                                string strText = foldername;
                                this.Invoke(new Add(AddNode), rootNode, strText, 2, 2);
                                TreeNode newFolder = this.cae9e60a6c72374e3e09672fb1349bac5;
                                // Folder nodes use image 2, and their Tag is the folder path with
                                // a trailing backslash.
                                newFolder.Tag = strSource + @"\";

                                // The recursion takes the same stop field, so setting it ends
                                // every level.
                                LoadFolders(strSource, newFolder);
                            }
                        }
                    }
                    catch
                    {
                    }
                }


            }
            catch
            {
            }
        }

        #region fill tree

        /// <summary>
        /// Builds the tree under a root node named after the machine, with a second node for
        /// strSourceDirectory. Without a file pick, the folder named in
        /// c0c39a1133273be0c4c09c97862975745 is walked. After a pick, the chosen files are listed
        /// directly.
        /// </summary>
        public void FillTree()
        {
            try
            {
                TreeNode firstExpNode;

                if (!this.cb7ba01cc586ea452c0eab5e12aadc7e0)
                {
                    // Passing null depends on the tree being empty, so that AddNode puts the
                    // machine node at the root.
                    this.Invoke(new Add(AddNode), null, System.Environment.MachineName, 0, 0);
                    firstExpNode = this.cae9e60a6c72374e3e09672fb1349bac5;

                    this.Invoke(new Add(AddNode), firstExpNode, strSourceDirectory, 2, 2);

                    firstExpNode = this.cae9e60a6c72374e3e09672fb1349bac5;
                    firstExpNode.Tag = strSourceDirectory;

                    // The tree is filled from the input folder text box, while the second node's
                    // label and Tag use strSourceDirectory.
                    LoadFolders(this.c0c39a1133273be0c4c09c97862975745.Text, firstExpNode);

                    EnableButton();
                  
                    return;
                }
                else
                {
                    string strsingleMbx = string.Empty;
                    String[] str = this.c8beb34db65d5f07af72c24d167b945c9.FileNames;
                    int TotalFileCount = str.Length;
                    if (str.Length > 0)
                    {
                        int j = str[0].LastIndexOf(Path.DirectorySeparatorChar);
                        if (j != -1)
                        {
                            // In file mode, the source folder is reset to the folder of the first
                            // picked file.
                            strSourceDirectory = str[0].Substring(0, j);

                            this.Invoke(new Add(AddNode), null, System.Environment.MachineName, 0, 0);
                            firstExpNode = this.cae9e60a6c72374e3e09672fb1349bac5;

                            this.Invoke(new Add(AddNode), firstExpNode, strSourceDirectory, 2, 2);
                            firstExpNode = this.cae9e60a6c72374e3e09672fb1349bac5;
                            firstExpNode.Tag = strSourceDirectory;

                            // With this field set, at most the first five picked files are listed.
                            if (this.c5efd389666d16f9ee925852b6ffaade5 && TotalFileCount >= 5)
                                TotalFileCount = 5;

                            for (int i = 0; i < TotalFileCount; i++)
                            {
                                strsingleMbx = str[i];
                                string strText = string.Empty;
                                int iLastIndex = strsingleMbx.LastIndexOf(Path.DirectorySeparatorChar);
                                if (iLastIndex != -1)
                                {
                                    strText = strsingleMbx.Substring(iLastIndex + 1);
                                }

                                // A name ending in ".mbox" loses that text; for example,
                                // "inbox.mbox" becomes "inbox". Names of five characters or fewer
                                // are left as they are, which keeps Substring in range.
                                if (strText.Length > 5)
                                {
                                    string strLast5 = strText.Substring(strText.Length - 5, 5);
                                    if (strLast5 == ".mbox")
                                        strText = strText.Replace(".mbox", "");
                                }

                                string strMbx = strText;

                                try
                                {
                                    
                                    // extracting attachments from PDF
                                    Aspose.Pdf.Facades.PdfExtractor extractor = new Aspose.Pdf.Facades.PdfExtractor();
                                    // Picked files are not filtered by extension. A file that is
                                    // not a PDF fails here, and its node is still added with the
                                    // bare name.
                                    extractor.BindPdf(strsingleMbx);
                                    extractor.ExtractAttachment();

                                    if (extractor.GetAttachNames().Count > 0)
                                    {
                                        if (extractor.GetAttachNames().Count == 1)
                                            strMbx = strMbx + "  (" + extractor.GetAttachNames().Count + " Attachment)";
                                        else
                                            strMbx = strMbx + "  (" + extractor.GetAttachNames().Count + " Attachments)";
                                    }
                                    extractor.Close();
                                }
                                catch
                                {
                                }

                                this.Invoke(new Add(AddNode), firstExpNode, strMbx, 23, 23);
                               
                                TreeNode newFile = this.cae9e60a6c72374e3e09672fb1349bac5;
                                newFile.Tag = strsingleMbx;
                            }
                        }
                        // The dialog's FileName and field c200bbbb89ea8529efb0f1636b244a9ef are
                        // set to the first picked file, but EnableButton then replaces the field
                        // with the first root node's FullPath.
                        this.c8beb34db65d5f07af72c24d167b945c9.FileName = str[0];
                        this.c200bbbb89ea8529efb0f1636b244a9ef = this.c8beb34db65d5f07af72c24d167b945c9.FileName;
                        EnableButton();
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-invokes itself on the UI thread when called from the worker. It then hides the
        /// progress controls, clears the stop field used by LoadFolders, and sorts and expands the
        /// tree.
        /// </summary>
        private void EnableButton()
        {
            try
            {
                if (this.c4329466aa34e55505663b46e4e04a1a3.InvokeRequired)
                {
                    this.Invoke(new CrossThreadAppStart(EnableButton));
                }
                else
                {
                    this.cb5ebb6b206af9489396bda1d54a53dd0.Visible = false;

                    // Clearing the field lets the next LoadFolders run go ahead instead of
                    // stopping at once.
                    this.c973f6a69cb99b8566162711ff8416f30 = false;
                    this.c3a40bf6c2e7a39cb1d8ba631e3633130.Visible = false;
                    this.c4329466aa34e55505663b46e4e04a1a3.Sort();

                    if (this.c4329466aa34e55505663b46e4e04a1a3.Nodes.Count > 0)
                    {
                        // With any root node present, field c200bbbb89ea8529efb0f1636b244a9ef
                        // holds its FullPath; otherwise it falls back to strSourceDirectory.
                        this.c200bbbb89ea8529efb0f1636b244a9ef = this.c4329466aa34e55505663b46e4e04a1a3.Nodes[0].FullPath;
                        this.c4329466aa34e55505663b46e4e04a1a3.ExpandAll();
                        this.c4329466aa34e55505663b46e4e04a1a3.SelectedNode = this.c4329466aa34e55505663b46e4e04a1a3.Nodes[0];
                        this.c4329466aa34e55505663b46e4e04a1a3.Focus();
                    }
                    else
                    {
                        this.c200bbbb89ea8529efb0f1636b244a9ef = this.strSourceDirectory;
                        this.c4329466aa34e55505663b46e4e04a1a3.ExpandAll();
                        this.c4329466aa34e55505663b46e4e04a1a3.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        #region background worker thread

        /// <summary>
        /// Runs on a thread-pool thread, which is why FillTree and LoadFolders add nodes only
        /// through Invoke.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                FillTree();
            }
            catch
            {
            }
        }

        #endregion


    }
}
