/*
 * Opens an archive the user picks, lists its entries and turns its directory entries into a
 * checkable folder tree. BrowseOlmFile_Click resets the previous state and starts a
 * BackgroundWorker that runs LoadOlmFile_DoWork. That worker clears the temp folder, shows the
 * loading panel and applies the email license. It then calls LoadOlmFile, which runs OLMFile,
 * ReadOLMFile and ExtractFolderInfo in that order before handing the extractor to olmReader. The
 * steps share zipfile, olmfolderInfo, olmfileInfo, tempPath and FolderList, and every UI access
 * from the worker thread goes through FolderTree.Invoke with a small state object carrying the
 * values.
 */
using Aspose.Email.Mapi;
using MRG.Controls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GardeLin.Res;
using Aspose.Email;
using SevenZip;

namespace GardeLin
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Olm

        /// <summary>
        /// Runs on the BackgroundWorker thread, so each UI step checks InvokeRequired and marshals
        /// through a state object. Any failure from licensing or loading is kept in loadError and
        /// reported once at the end, not thrown.
        /// </summary>
        private void LoadOlmFile_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadOlmState loadState = new LoadOlmState();
            Exception loadError = null;
            loadState.form = this;
            loadState.Node = null;
            // The temp folder is emptied before the existence check, so it is cleared on every
            // run, even when the file is missing.
            EraseDirectory(this.tempPath, true);
            if (File.Exists(this.olmFilePath))
            {
                try
                {
                    if (this.FolderTree.InvokeRequired)
                    {
                        // loadingStart carries loadState, so the call marshaled to the UI thread
                        // works on the same state object the load below reads Node from.
                        LoadingStartState loadingStart = new LoadingStartState();
                        loadingStart.state = loadState;
                        loadingStart.imageIndex = 0;
                        this.FolderTree.Invoke(new MethodInvoker(loadingStart.ShowLoading));
                    }
                    else
                    {
                        this.pnlLoading.Visible = true;
                        this.loadingCircle.Active = true;
                        this.lblLoadStatus.Text = Strings.Instance.Get(12398);
                        // The node added here becomes the root under which ExtractFolderInfo
                        // places every folder node.
                        loadState.Node = this.FolderTree.Nodes.Add(this.olmFilePath);
                    }
                }
                catch
                {
                }
                // Failures while showing the loading panel are ignored above, so the load is still
                // attempted.
                try
                {
                    // The license is applied before the archive is read, and its own errors are
                    // swallowed, so loading goes ahead either way.
                    this.ApplyEmailLicense();
                    this.LoadOlmFile(this.olmFilePath, loadState.Node);
                }
                catch (Exception ex)
                {
                    loadError = ex;
                }
            }
            try
            {
                if (this.FolderTree.InvokeRequired)
                    this.FolderTree.Invoke(new MethodInvoker(this.ShowOlmLoaded));
                else
                {
                    this.progressBar.Value = 0;
                    this.FolderTree.ExpandAll();
                    this.lblStatus.Visible = false;
                    this.pnlLoading.Visible = false;
                    this.loadingCircle.Active = false;
                    this.lblLoadStatus.Text = Strings.Instance.Get(8378);
                }
            }
            catch
            {
            }
            // loadError stays null when the file does not exist, so that case shows the 12462 text
            // as well. The message box appears in every case.
            MessageBox.Show(loadError == null ? Strings.Instance.Get(12462) : loadError.Message, this.pd.pd_title);
        }

        /// <summary>
        /// The order matters: ReadOLMFile needs the zipfile that OLMFile opens, and
        /// ExtractFolderInfo needs the lists that ReadOLMFile fills. An exception in any step skips
        /// the rest.
        /// </summary>
        private void LoadOlmFile(string fileName, TreeNode rootNode)
        {
            this.OLMFile(fileName);
            this.ReadOLMFile();
            this.ExtractFolderInfo(rootNode);
            this.olmReader.SetZipFile(this.zipfile);
            // olmLoaded is set only after every step above returns, so a failed load leaves it
            // unchanged.
            this.olmLoaded = true;
        }

        /// <summary>
        /// An 8-byte pointer means a 64-bit process, which implies a 64-bit OS. A 4-byte process
        /// counts as 64-bit only when the WOW64 check returns true, and any other pointer size
        /// returns false.
        /// </summary>
        public static bool IsOS64Bit()
        {
            if (IntPtr.Size == 8)
                return true;
            if (IntPtr.Size != 4 || !IsWow64Process())
                return false;
            else
                return true;
        }

        /// <summary>
        /// Resolves the entry point at run time instead of by static import, so a missing library
        /// or export gives null rather than a load failure.
        /// </summary>
        private static IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr hModule = LoadLibrary(Strings.Instance.Get(12548));
            if (hModule != IntPtr.Zero)
            {
                IntPtr procAddress = GetProcAddress(hModule, Strings.Instance.Get(12568));
                if (procAddress != IntPtr.Zero)
                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(IsWow64ProcessDelegate));
            }
            return null;
        }

        /// <summary>
        /// A null delegate, or a call that returns false, is treated as "not WOW64", so IsOS64Bit
        /// then reports false.
        /// </summary>
        private static bool IsWow64Process()
        {
            IsWow64ProcessDelegate isWow64Process = GetIsWow64ProcessDelegate();
            if (isWow64Process == null)
                return false;
            bool Wow64Process;
            if (!isWow64Process(Process.GetCurrentProcess().Handle, out Wow64Process))
                return false;
            return Wow64Process;
        }

        /// <summary>
        /// Points SevenZipSharp at a native library beside the executable and opens the archive.
        /// Trace: a 32-bit process on 64-bit Windows gets IntPtr.Size 4 and WOW64 true, so
        /// IsOS64Bit is true and the 12600 suffix is used.
        /// </summary>
        public void OLMFile(string filename)
        {
            try
            {
                string directoryName = Path.GetDirectoryName(Application.ExecutablePath);
                if (IsOS64Bit())
                    SevenZipCompressor.SetLibraryPath(directoryName + Strings.Instance.Get(12600));
                else
                    SevenZipCompressor.SetLibraryPath(directoryName + Strings.Instance.Get(12622));
                this.zipfile = new SevenZipExtractor(filename);
            }
            catch (Exception ex)
            {
                // The error is shown in lblStatus, marshaled when off the UI thread, and then
                // rethrown so LoadOlmFile_DoWork stores it as loadError and the later load steps
                // do not run.
                if (this.FolderTree.InvokeRequired)
                {
                    ErrorDisplayState errorDisplay = new ErrorDisplayState();
                    errorDisplay.ex = ex;
                    errorDisplay.form = this;
                    this.FolderTree.Invoke(new MethodInvoker(errorDisplay.ShowError));
                }
                else
                    this.lblStatus.Text = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Sorts every archive entry into olmfolderInfo for directories or olmfileInfo for files,
        /// and shows each entry name in the status label as it goes.
        /// </summary>
        public void ReadOLMFile()
        {
            try
            {
                if (!Directory.Exists(this.tempPath))
                    Directory.CreateDirectory(this.tempPath);
                // If no extractor was opened, the method returns quietly with both lists
                // unchanged.
                if (this.zipfile == null)
                    return;
                IEnumerator<ArchiveFileInfo> enumerator = this.zipfile.ArchiveFileData.GetEnumerator();
                try
                {
                    // One state object is reused for all entries. This is sound only because
                    // Control.Invoke is synchronous, so ShowEntry reads the current entry before
                    // the next MoveNext replaces it.
                    EntryDisplayState entryDisplay = new EntryDisplayState();
                    entryDisplay.form = this;
                    while (enumerator.MoveNext())
                    {
                        entryDisplay.entry = enumerator.Current;
                        try
                        {
                            if (entryDisplay.entry.IsDirectory)
                            {
                                OLMFolderInfo olmFolderInfo = new OLMFolderInfo();
                                olmFolderInfo.FolderPath = entryDisplay.entry.FileName;
                                olmFolderInfo.entry = entryDisplay.entry;
                                this.olmfolderInfo.Add(olmFolderInfo);
                            }
                            else
                            {
                                OLMFileInfo olmFileInfo = new OLMFileInfo();
                                olmFileInfo.FullFilePath = entryDisplay.entry.FileName;
                                olmFileInfo.entry = entryDisplay.entry;
                                string fileName = Path.GetFileName(entryDisplay.entry.FileName);
                                olmFileInfo.FileName = fileName;
                                // FolderPath is the full path with the 1226 text plus the file
                                // name removed; for "X" + that text + "m", it yields "X". Replace
                                // removes every occurrence, not only the last one.
                                olmFileInfo.FolderPath = olmFileInfo.FullFilePath.Replace(Strings.Instance.Get(1226) + fileName, "");
                                this.olmfileInfo.Add(olmFileInfo);
                            }
                        }
                        catch
                        {
                        }
                        if (this.FolderTree.InvokeRequired)
                            this.FolderTree.Invoke(new MethodInvoker(entryDisplay.ShowEntry));
                        else
                            this.lblStatus.Text = entryDisplay.entry.FileName;
                    }
                }
                finally
                {
                    // The enumerator is disposed even when the scan throws, and the outer catch
                    // rethrows the exception unchanged.
                    if (enumerator != null)
                        enumerator.Dispose();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Depends on ReadOLMFile having filled olmfolderInfo. Each entry path is normalised to
        /// backslashes, two fixed substrings are removed and the 12754 text is swapped for the 1226
        /// text before the tree is built.
        /// </summary>
        public void ExtractFolderInfo(TreeNode RootNode)
        {
            foreach (OLMFolderInfo olmFolderInfo in this.olmfolderInfo)
            {
                string path = olmFolderInfo.FolderPath.Replace('/', '\\');
                path = path.Replace(Strings.Instance.Get(12640), "");
                path = path.Replace(Strings.Instance.Get(12694), "");
                string replace = path.Replace(Strings.Instance.Get(12754), Strings.Instance.Get(1226));
                // The cleaned path is kept on the folder info, and AddFolderPath splits the same
                // string on '\\'.
                olmFolderInfo.FolderTreePath = replace;
                this.AddFolderPath(RootNode, replace, '\\', olmFolderInfo);
            }
        }
        
        /// <summary>
        /// Walks the path one segment at a time and creates only the tree nodes that do not exist
        /// yet, then links the deepest node to folderInfo. Off the UI thread, the same inputs are
        /// packed into pathState and run through its AddFolderPath by Invoke.
        /// </summary>
        private void AddFolderPath(TreeNode rootNode, string folderPath, char pathSeparator, OLMFolderInfo folderInfo)
        {
            FolderPathState pathState = new FolderPathState();
            pathState.rootNode = rootNode;
            pathState.path = folderPath;
            pathState.pathSeparator = pathSeparator;
            pathState.tempFolder = folderInfo;
            pathState.form = this;
            pathState.lastNode = null;
            pathState.subPathAgg = string.Empty;
            if (this.FolderTree.InvokeRequired)
            {
                this.FolderTree.Invoke(new MethodInvoker(pathState.AddFolderPath));
            }
            else
            {
                this.lblStatus.Text = pathState.path;
                // Empty segments are skipped, so leading, trailing or doubled separators add no
                // nodes.
                foreach (string str in pathState.path.Split(pathState.pathSeparator))
                {
                    if (str != "")
                    {
                        // The key is the accumulated path, so for "A\B" the keys are "A\" and then
                        // "A\B\". The same name under different parents therefore gets a distinct
                        // key.
                        pathState.subPathAgg = pathState.subPathAgg + str + pathState.pathSeparator;
                        // Find searches every descendant of rootNode by key, so a folder met again
                        // from another entry reuses its node and becomes the parent for the next
                        // segment.
                        TreeNode[] nodes = pathState.rootNode.Nodes.Find(pathState.subPathAgg, true);
                        if (nodes.Length == 0)
                        {
                            // The first missing segment with no known parent goes directly under
                            // rootNode, and later ones nest under lastNode.
                            if (pathState.lastNode == null)
                            {
                                int Imgindex = GetFolderImageIndex(str, str);
                                TreeNode treeNode = pathState.rootNode.Nodes.Add(pathState.subPathAgg, str, Imgindex, Imgindex);
                                treeNode.Checked = true;
                                pathState.lastNode = treeNode;
                                // Each created node is also recorded in FolderList with its full
                                // display path and the type from GetFolderType.
                                clsFolderList clsFolderList = new clsFolderList();
                                clsFolderList.FullPath = pathState.lastNode.FullPath;
                                clsFolderList.type = this.GetFolderType(str);
                                clsFolderList.TreeNode = pathState.lastNode;
                                this.FolderList.Add(clsFolderList);
                            }
                            else
                            {
                                int Imgindex = GetFolderImageIndex(str, str);
                                TreeNode treeNode = pathState.lastNode.Nodes.Add(pathState.subPathAgg, str, Imgindex, Imgindex);
                                treeNode.Checked = true;
                                pathState.lastNode = treeNode;
                                clsFolderList clsFolderList = new clsFolderList();
                                clsFolderList.FullPath = pathState.lastNode.FullPath;
                                clsFolderList.type = this.GetFolderType(str);
                                clsFolderList.TreeNode = pathState.lastNode;
                                this.FolderList.Add(clsFolderList);
                            }
                        }
                        else
                            pathState.lastNode = nodes[0];
                    }
                }
                // lastNode is the deepest segment's node. It stays null when the path has no
                // non-empty segment.
                pathState.tempFolder.TreeNode = pathState.lastNode;
            }
        }
        
        /// <summary>
        /// The first matching branch wins, so order matters: exact-name tests come first, and the
        /// later branches also accept a substring of folderPath. The result is used as both the
        /// normal and selected image index, and 0 is the fallback. AddFolderPath passes the segment
        /// name as both arguments.
        /// </summary>
        internal static int GetFolderImageIndex(string folderName, string folderPath)
        {
            int num = 0;
            if (folderName == Strings.Instance.Get(3518) || folderName == Strings.Instance.Get(3532))
                num = 3;
            else if (folderName == Strings.Instance.Get(3562) || folderName == Strings.Instance.Get(1836))
                num = 12;
            else if (folderName == Strings.Instance.Get(3618))
                num = 7;
            else if (folderName == Strings.Instance.Get(1806))
                num = 5;
            else if (folderName == Strings.Instance.Get(1860))
                num = 4;
            else if (folderName == Strings.Instance.Get(2132) || folderName.Contains(Strings.Instance.Get(2132)))
                num = 9;
            else if (folderName == Strings.Instance.Get(1768) || folderName == Strings.Instance.Get(2104) || (folderPath.Contains(Strings.Instance.Get(876)) || folderPath.Contains(Strings.Instance.Get(3660))))
                num = 2;
            else if (folderName == Strings.Instance.Get(1748) || folderPath.Contains(Strings.Instance.Get(958)) || folderPath.Contains(Strings.Instance.Get(3686)))
                num = 1;
            else if (folderName == Strings.Instance.Get(2020) || folderPath.Contains(Strings.Instance.Get(2034)) || folderPath.Contains(Strings.Instance.Get(3720)))
                num = 8;
            else if (folderName == Strings.Instance.Get(1788) || folderPath.Contains(Strings.Instance.Get(3752)) || folderPath.Contains(Strings.Instance.Get(3778)))
                num = 6;
            else
                num = 0;
            return num;
        }
        
        /// <summary>
        /// Mirrors the branch order of GetFolderImageIndex, with one extra 3574 branch, but returns
        /// a text value from the string table. Most branches yield the 2084 default. The 2132 case
        /// needs an exact match here, and the Contains tests are applied to the name itself.
        /// </summary>
        private string GetFolderType(string folderName)
        {
            string str = Strings.Instance.Get(2084);
            if (folderName == Strings.Instance.Get(3518) || folderName == Strings.Instance.Get(3532))
                str = Strings.Instance.Get(2084);
            else if (folderName == Strings.Instance.Get(3562) || folderName == Strings.Instance.Get(1836))
                str = Strings.Instance.Get(2084);
            else if (folderName == Strings.Instance.Get(3574))
                str = Strings.Instance.Get(2084);
            else if (folderName == Strings.Instance.Get(3618))
                str = Strings.Instance.Get(2084);
            else if (folderName == Strings.Instance.Get(1806))
                str = Strings.Instance.Get(2084);
            else if (folderName == Strings.Instance.Get(2132))
                str = Strings.Instance.Get(2000);
            else if (folderName == Strings.Instance.Get(1860))
                str = Strings.Instance.Get(2084);
            else if (folderName == Strings.Instance.Get(1768) || folderName == Strings.Instance.Get(2104) || (folderName.Contains(Strings.Instance.Get(876)) || folderName.Contains(Strings.Instance.Get(3660))))
                str = Strings.Instance.Get(876);
            else if (folderName == Strings.Instance.Get(1748) || folderName.Contains(Strings.Instance.Get(958)) || folderName.Contains(Strings.Instance.Get(3686)))
                str = Strings.Instance.Get(958);
            else if (folderName == Strings.Instance.Get(2020) || folderName.Contains(Strings.Instance.Get(2034)) || folderName.Contains(Strings.Instance.Get(3720)))
                str = Strings.Instance.Get(2034);
            else if (folderName == Strings.Instance.Get(1788) || folderName.Contains(Strings.Instance.Get(3752)) || folderName.Contains(Strings.Instance.Get(3778)))
                str = Strings.Instance.Get(3752);
            else
                str = Strings.Instance.Get(2084);
            return str;
        }

        /// <summary>
        /// Reads the 12770 string through the two helper methods and passes the resulting text to
        /// SetLicense as a UTF-8 stream rewound to its start. Any failure is ignored.
        /// </summary>
        private void ApplyEmailLicense()
        {
            try
            {
                string str1 = Strings.Instance.Get(12770);
                Aspose.Email.License license1 = new Aspose.Email.License();
                string str6 = this.bnqwEWdpXh(str1);
                string licenseText = this.AYHwA0jylc(str6);
                Stream license2 = new MemoryStream(Encoding.UTF8.GetBytes(licenseText));
                license2.Seek(0L, SeekOrigin.Begin);
                license1.SetLicense(license2);
                license2.Close();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Starts a new load: picks the file, resets per-archive state and the tree, archive and
        /// item list, then loads in the background.
        /// </summary>
        private void BrowseOlmFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = Strings.Instance.Get(18188);
                openFileDialog.RestoreDirectory = false;
                openFileDialog.ShowHelp = true;
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                // The temp folder is under the system temp path, and olmReader is given the same
                // path that LoadOlmFile_DoWork later erases.
                this.tempPath = Path.GetTempPath() + Strings.Instance.Get(18260);
                this.olmReader.SetTempPath(this.tempPath);
                this.olmFilePath = openFileDialog.FileName;
                this.olmFileName = Path.GetFileName(this.olmFilePath);
                this.olmFileName = this.olmFileName.Replace(Strings.Instance.Get(18270), "");
                this.zria6Mokd1 = false;
                // A fresh folder list stops folders from a previously loaded archive being added
                // to the new tree.
                this.olmfolderInfo = new List<OLMFolderInfo>();
                if (this.FolderTree.InvokeRequired)
                    this.FolderTree.Invoke(new MethodInvoker(this.ClearFolderTree));
                else
                    this.ClearFolderTree();
                if (this.FolderTree.InvokeRequired)
                    this.FolderTree.Invoke(new MethodInvoker(this.ResetArchive));
                else
                    this.ResetArchive();
                if (this.olvItems.InvokeRequired)
                    this.olvItems.Invoke(new MethodInvoker(this.ClearItemList));
                else
                    this.ClearItemList();
                try
                {
                    try
                    {
                        BackgroundWorker backgroundWorker = new BackgroundWorker();
                        backgroundWorker.DoWork += new DoWorkEventHandler(this.LoadOlmFile_DoWork);
                        // RunWorkerAsync returns at once, so the status label below is set while
                        // loading runs. The worker finishes the UI itself, since no completion
                        // handler is attached.
                        backgroundWorker.RunWorkerAsync();
                    }
                    catch
                    {
                    }
                    this.lblStatus.Text = Strings.Instance.Get(7644);
                    this.lblStatus.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.pd.pd_title);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// The handler runs on the UI thread, where Invoke runs the delegate directly. The tree
        /// update is bracketed by BeginTreeUpdate and EndTreeUpdate, and the node's new checked
        /// state is passed down to its children.
        /// </summary>
        private void FolderTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.FolderTree.Invoke(new MethodInvoker(this.BeginTreeUpdate));
            if (e.Node.Checked)
                this.CheckChildNodes(e.Node, true);
            else
                this.CheckChildNodes(e.Node, false);
            this.FolderTree.Invoke(new MethodInvoker(this.EndTreeUpdate));
        }
    }
}
