/*
 * Exercises MainWindow by calling SaveAttachments and FillTree directly and by clicking its Run
 * and output-folder buttons. Each test copies sample PDFs from the data folder beside the test
 * assembly into its own temporary root, reads private fields by reflection, and lets a BoxAnswerer
 * press the default button of boxes that would otherwise block. Tests run one at a time because
 * Application.OpenForms and the synchronization context set in NewWindow are shared across the
 * process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EMLConverterWizard.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test has its own root, which Dispose
    /// removes.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            // Tests that copy nothing never create root, and Directory.Delete throws for a missing
            // folder.
            if (Directory.Exists(root))
                Directory.Delete(root, true);
        }

        [Fact]
        public void Export_WritesOnlyTheFirstAttachmentWhileUnregistered()
        {
            // two.pdf holds two attachments; with the window unregistered, only the first one,
            // a1.txt, is written.
            string pdf = Copy("two.pdf", "a_mbx.pdf");
            using (MainWindow window = NewWindow())
                window.SaveAttachments(1, 6, Path.Combine(root, "out"), pdf, "");

            Assert.Equal(new[] { "PDF_Attachments/a1.txt" }, FilesUnder("out"));
            Assert.Equal("first attachment\n", File.ReadAllText(Path.Combine(root, "out", "PDF_Attachments", "a1.txt")));
        }

        [Fact]
        public void Export_DropsTheFolderPartOfAStoredNameAndNumbersAClash()
        {
            string pdf = Copy("one.pdf", "b_mbx.pdf");
            using (MainWindow window = NewWindow())
            {
                // Writing the same PDF twice into one folder gives the second b.txt the name
                // 1.b.txt instead of overwriting the first; ordinal order lists it first.
                window.SaveAttachments(1, 6, Path.Combine(root, "out"), pdf, "");
                window.SaveAttachments(1, 6, Path.Combine(root, "out"), pdf, "");
            }

            Assert.Equal(new[] { "PDF_Attachments/1.b.txt", "PDF_Attachments/b.txt" }, FilesUnder("out"));
        }

        [Fact]
        public void Export_WritesNothingOnAStopRequestOrForTheFifthDocumentOfAFolder()
        {
            string pdf = Copy("one.pdf", "b_mbx.pdf");
            using (MainWindow window = NewWindow())
            {
                // A first argument of 5 writes nothing, and once the stop flag is raised a first
                // argument of 1 writes nothing either.
                window.SaveAttachments(5, 6, Path.Combine(root, "fifth"), pdf, "");
                SetField(window, "c9440d8156aada2751abd81d0039a9c90", true);
                window.SaveAttachments(1, 6, Path.Combine(root, "stopped"), pdf, "");
            }

            Assert.Empty(FilesUnder(""));
        }

        [Fact]
        public void Export_ShowsAFailedWriteInABox()
        {
            string pdf = Copy("one.pdf", "b_mbx.pdf");
            // Two ways to make the write fail: a folder already has the target name b.txt, and a
            // plain file sits where the PDF_Attachments folder would go.
            Directory.CreateDirectory(Path.Combine(root, "folder", "PDF_Attachments", "b.txt"));
            Directory.CreateDirectory(Path.Combine(root, "file"));
            File.WriteAllText(Path.Combine(root, "file", "PDF_Attachments"), "");
            using (MainWindow window = NewWindow())
            using (BoxAnswerer answerer = new BoxAnswerer(window))
            {
                window.SaveAttachments(1, 6, Path.Combine(root, "folder"), pdf, "");
                window.SaveAttachments(1, 6, Path.Combine(root, "file"), pdf, "");

                // Each failing call must bring up exactly one box for the answerer to press.
                Assert.Equal(2, answerer.Answered);
            }
        }

        [Fact]
        public void FolderScan_ListsMbxPdfsWithTheirCountsAndLeavesOutFoldersWithoutOne()
        {
            // Only a_mbx.pdf and sub/b_mbx.pdf qualify: plain.pdf lacks _mbx, notes_mbx.txt has no
            // .pdf extension, and the other folder, which holds no such file, gets no node.
            Copy("two.pdf", "in/a_mbx.pdf");
            Copy("one.pdf", "in/plain.pdf");
            Copy("one.pdf", "in/notes_mbx.txt");
            string sub = Copy("one.pdf", "in/sub/b_mbx.pdf");
            Copy("one.pdf", "in/other/c.pdf");
            using (MainWindow window = NewWindow())
            {
                Field<TextBox>(window, "c0c39a1133273be0c4c09c97862975745").Text = Path.Combine(root, "in");
                // FillTree is called without CheckInput, so strSourceDirectory, which CheckInput
                // would set, is set by hand.
                SetField(window, "strSourceDirectory", Path.Combine(root, "in"));
                window.FillTree();

                TreeNode source = Field<TreeView>(window, "c4329466aa34e55505663b46e4e04a1a3").Nodes[0].Nodes[0];
                // The listing is in preorder; the count reads "Attachments" for 2 and "Attachment"
                // for 1, and the sub folder node comes before its file.
                Assert.Equal(new[] { "a_mbx.pdf  (2 Attachments)", "sub", "b_mbx.pdf  (1 Attachment)" },
                             Flatten(source.Nodes).Select(node => node.Text));
                Assert.Equal(sub, Flatten(source.Nodes).Last().Tag);
            }
        }

        [Fact]
        public void Run_WritesTheAttachmentsUnderTheOutputFolderMirroringTheInput()
        {
            Copy("two.pdf", "in/a_mbx.pdf");
            Copy("one.pdf", "in/sub/b_mbx.pdf");
            using (MainWindow window = NewWindow())
            using (new BoxAnswerer(window))
            {
                Field<TextBox>(window, "c0c39a1133273be0c4c09c97862975745").Text = Path.Combine(root, "in");
                Field<TextBox>(window, "c852eab7e40b3508d6be5ceb5cd55db97").Text = Path.Combine(root, "out");
                // PerformClick runs the Run handler on this thread, and the scan's completion is
                // posted back through the synchronization context. The loop therefore pumps
                // messages until the export thread exists and has ended, waiting at most 60
                // seconds.
                Field<Button>(window, "RunButton").PerformClick();

                DateTime limit = DateTime.Now.AddSeconds(60);
                Thread export = null;
                while ((export == null || export.IsAlive) && DateTime.Now < limit)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                    export = Field<Thread>(window, "cd9cf86df03d32482aa7361b88d816a02");
                }
                Assert.False(export == null || export.IsAlive, "the export did not end");
            }

            // The input folder's own name, in, reappears under out, and each PDF's attachments go
            // to a PDF_Attachments folder beside it; two.pdf again yields only a1.txt.
            Assert.Equal(new[] { "in/PDF_Attachments/a1.txt", "in/sub/PDF_Attachments/b.txt" }, FilesUnder("out"));
        }

        [Fact]
        public void Run_WithAnEmptyOutputBoxStartsNothing()
        {
            Directory.CreateDirectory(Path.Combine(root, "in"));
            using (MainWindow window = NewWindow())
            using (BoxAnswerer answerer = new BoxAnswerer(window))
            {
                Field<TextBox>(window, "c0c39a1133273be0c4c09c97862975745").Text = Path.Combine(root, "in");
                Field<Button>(window, "RunButton").PerformClick();

                // A missing output folder gives one box and starts neither the worker nor the
                // export thread, so Run stays enabled.
                Assert.Equal(1, answerer.Answered);

                Assert.False(Field<BackgroundWorker>(window, "backgroundWorker1").IsBusy);
                Assert.Null(Field<Thread>(window, "cd9cf86df03d32482aa7361b88d816a02"));
                Assert.True(Field<Button>(window, "RunButton").Enabled);
            }
        }

        [Fact]
        public void OutputFolderButton_PutsTheChosenFolderIntoTheOutputBox()
        {
            Directory.CreateDirectory(Path.Combine(root, "out"));
            using (MainWindow window = NewWindow())
            using (new BoxAnswerer(window))
            {
                Field<FolderBrowserDialog>(window, "folderBrowserDialog1").SelectedPath = Path.Combine(root, "out");
                Field<Button>(window, "btnOutputFolder").PerformClick();

                Assert.Equal(Path.Combine(root, "out"), Field<TextBox>(window, "c852eab7e40b3508d6be5ceb5cd55db97").Text);
            }
        }

        [Fact]
        public void HelpFileLiesBesideTheProgram()
        {
            // help.chm has to be copied into the test output folder next to the assembly.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help.chm")));
        }

        private static MainWindow NewWindow()
        {
            // Application.Run installs this context in the program; the scan's worker reports back through it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            MainWindow window = new MainWindow();
            // Show creates the handle that Invoke and InvokeRequired need, and puts the window in
            // Application.OpenForms, where BoxAnswerer skips it.
            window.Show();
            return window;
        }

        private string Copy(string data, string relativePath)
        {
            string path = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", data), path);
            return path;
        }

        private string[] FilesUnder(string relativePath)
        {
            string folder = Path.Combine(root, relativePath);
            // Keeps only .txt files under a PDF_Attachments folder, as paths relative to folder,
            // sorted ordinally so assertions don't depend on file system order; the folder must
            // exist.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Where(path => path.EndsWith(".txt") && path.Contains("PDF_Attachments"))
                .Select(path => path.Substring(folder.TrimEnd('/').Length + 1))
                .OrderBy(path => path, StringComparer.Ordinal).ToArray();
        }

        private static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            // Preorder: each node comes before its children, the same order FillTree's listing is
            // checked in.
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Flatten(node.Nodes))
                    yield return child;
            }
        }

        private static T Field<T>(MainWindow window, string name)
        {
            // GetField returns null for a name that doesn't exist, so a renamed field shows up
            // here as a NullReferenceException.
            return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        private static void SetField(MainWindow window, string name, object value)
        {
            typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, value);
        }

        /// <summary>
        /// Presses the default button of every box that opens beside the window, as a user would.
        /// </summary>
        private sealed class BoxAnswerer : IDisposable
        {
            private readonly Thread thread;
            private readonly HashSet<Form> answered = new HashSet<Form>();
            private volatile bool stop;

            public int Answered
            {
                get { lock (answered) return answered.Count; }
            }

            public BoxAnswerer(Form window)
            {
                thread = new Thread(() =>
                {
                    while (!stop)
                    {
                        try
                        {
                            // Takes a snapshot with ToArray because OpenForms changes as boxes
                            // open and close; a change during enumeration throws
                            // InvalidOperationException, which is caught and retried on the next
                            // pass.
                            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                            {
                                IButtonControl button = box.AcceptButton;
                                // Remember admits each box once, so Answered counts distinct
                                // boxes; BeginInvoke runs the click on the box's thread without
                                // blocking this loop.
                                if (box != window && button != null && Remember(box))
                                    box.BeginInvoke(new MethodInvoker(button.PerformClick));
                            }
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        Thread.Sleep(50);
                    }
                });
                thread.Start();
            }

            private bool Remember(Form box)
            {
                lock (answered) return answered.Add(box);
            }

            public void Dispose()
            {
                stop = true;
                // Join returns once the loop notices stop, at most about one 50 ms pass later.
                thread.Join();
            }
        }
    }
}
