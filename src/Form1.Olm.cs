using Aspose.Email.Mapi;
using MRG.Controls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadOlmFile_DoWork(object sender, DoWorkEventArgs e)
        {
            Form1.v vv = new Form1.v();
            vv.ew = this;
            vv.Node = null;
            EraseDirectory(this.IS7aniAbOk, true);
            if (File.Exists(this.uG9a2fN0ZG))
            {
                try
                {
                    if (this.ng11BsUsdI.InvokeRequired)
                    {
                        TreeView treeView = this.ng11BsUsdI;
                        Form1.w w = new Form1.w();
                        w.ey = vv;
                        w.imageIndex = 0;
                        treeView.Invoke(new MethodInvoker(w.ez));
                    }
                    else
                    {
                        this.KWta5UgSx6.Visible = true;
                        this.ajjaA3r0qn.Active = true;
                        this.tOpaQQhslX.Text = Strings.Instance.Get(12398);
                        vv.Node = this.ng11BsUsdI.Nodes.Add(this.uG9a2fN0ZG);
                    }
                }
                catch
                {
                }
                try
                {
                    this.ApplyEmailLicense();
                    this.LoadOlmFile(this.uG9a2fN0ZG, vv.Node);
                }
                catch
                {
                }
            }
            try
            {
                if (this.ng11BsUsdI.InvokeRequired)
                    this.ng11BsUsdI.Invoke(new MethodInvoker(this.D9kwdYXCBg));
                else
                {
                    this.qsX1Hx95KP.Value = 0;
                    this.ng11BsUsdI.ExpandAll();
                    this.qOK1cSxgYH.Visible = false;
                    this.KWta5UgSx6.Visible = false;
                    this.ajjaA3r0qn.Active = false;
                    this.tOpaQQhslX.Text = Strings.Instance.Get(8378);
                }
            }
            catch
            {
            }
            MessageBox.Show(Strings.Instance.Get(12462), this.pd.pd_title);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadOlmFile(string fileName, TreeNode rootNode)
        {
            this.OLMFile(fileName);
            this.ReadOLMFile();
            this.ExtractFolderInfo(rootNode);
            this.riFaNa7UDM.SetZipFile(this.HLIaU7BMaK);
            this.UT1a4LpuJW = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsOS64Bit()
        {
            if (IntPtr.Size == 8)
                return true;
            if (IntPtr.Size != 4 || !Form1.IsWow64Process())
                return false;
            else
                return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Form1.IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr hModule = Form1.LoadLibrary(Strings.Instance.Get(12548));
            if (hModule != IntPtr.Zero)
            {
                IntPtr procAddress = Form1.GetProcAddress(hModule, Strings.Instance.Get(12568));
                if (procAddress != IntPtr.Zero)
                    return (Form1.IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(Form1.IsWow64ProcessDelegate));
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsWow64Process()
        {
            Form1.IsWow64ProcessDelegate isWow64Process = Form1.GetIsWow64ProcessDelegate();
            if (isWow64Process == null)
                return false;
            bool Wow64Process;
            if (!isWow64Process(Process.GetCurrentProcess().Handle, out Wow64Process))
                return false;
            return Wow64Process;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OLMFile(string filename)
        {
            try
            {
                string directoryName = Path.GetDirectoryName(Application.ExecutablePath);
                if (Form1.IsOS64Bit())
                    SevenZipCompressor.SetLibraryPath(directoryName + Strings.Instance.Get(12600));
                else
                    SevenZipCompressor.SetLibraryPath(directoryName + Strings.Instance.Get(12622));
                this.HLIaU7BMaK = new SevenZipExtractor(filename);
            }
            catch (Exception ex)
            {
                if (this.ng11BsUsdI.InvokeRequired)
                {
                    TreeView treeView = this.ng11BsUsdI;
                    Form1.z z = new Form1.z();
                    z.ex = ex;
                    z.fa = this;
                    treeView.Invoke(new MethodInvoker(z.fb));
                }
                else
                    this.qOK1cSxgYH.Text = ex.Message;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadOLMFile()
        {
            try
            {
                if (!Directory.Exists(this.IS7aniAbOk))
                    Directory.CreateDirectory(this.IS7aniAbOk);
                if (this.HLIaU7BMaK == null)
                    return;
                IEnumerator<ArchiveFileInfo> enumerator = this.HLIaU7BMaK.ArchiveFileData.GetEnumerator();
                try
                {
                    Form1.aa aa = new Form1.aa();
                    aa.fc = this;
                    while (enumerator.MoveNext())
                    {
                        aa.entry = enumerator.Current;
                        try
                        {
                            if (aa.entry.IsDirectory)
                            {
                                OLMFolderInfo olmFolderInfo = new OLMFolderInfo();
                                olmFolderInfo.FolderPath = aa.entry.FileName;
                                olmFolderInfo.entry = aa.entry;
                                this.olmfolderInfo.Add(olmFolderInfo);
                            }
                            else
                            {
                                OLMFileInfo olmFileInfo = new OLMFileInfo();
                                olmFileInfo.FullFilePath = aa.entry.FileName;
                                olmFileInfo.entry = aa.entry;
                                string fileName = Path.GetFileName(aa.entry.FileName);
                                olmFileInfo.FileName = fileName;
                                olmFileInfo.FolderPath = olmFileInfo.FullFilePath.Replace(Strings.Instance.Get(1226) + fileName, "");
                                this.olmfileInfo.Add(olmFileInfo);
                            }
                        }
                        catch
                        {
                        }
                        if (this.ng11BsUsdI.InvokeRequired)
                            this.ng11BsUsdI.Invoke(new MethodInvoker(aa.fd));
                        else
                            this.qOK1cSxgYH.Text = aa.entry.FileName;
                    }
                }
                finally
                {
                    if (enumerator != null)
                        enumerator.Dispose();
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExtractFolderInfo(TreeNode RootNode)
        {
            foreach (OLMFolderInfo olmFolderInfo in this.olmfolderInfo)
            {
                string str = olmFolderInfo.FolderPath;
                string path = str.Replace('/', '\\');
                string path1 = path.Replace(Strings.Instance.Get(12640), "");
                string path2 = path1.Replace(Strings.Instance.Get(12694), "");
                string replace = path2.Replace(Strings.Instance.Get(12754), Strings.Instance.Get(1226));
                olmFolderInfo.FolderTreePath = replace;
                this.AddFolderPath(RootNode, replace, '\\', olmFolderInfo);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddFolderPath(TreeNode rootNode, string folderPath, char pathSeparator, OLMFolderInfo folderInfo)
        {
            Form1.ab ab = new Form1.ab();
            ab.treeView = rootNode;
            ab.path = folderPath;
            ab.pathSeparator = pathSeparator;
            ab.tempFolder = folderInfo;
            ab.fe = this;
            ab.lastNode = null;
            ab.subPathAgg = string.Empty;
            if (this.ng11BsUsdI.InvokeRequired)
            {
                TreeView treeView = this.ng11BsUsdI;
                treeView.Invoke(new MethodInvoker(ab.ff));
            }
            else
            {
                this.qOK1cSxgYH.Text = ab.path;
                foreach (string str in ab.path.Split(ab.pathSeparator))
                {
                    if (str != "")
                    {
                        ab.subPathAgg = ab.subPathAgg + str + ab.pathSeparator;
                        TreeNode[] nodes = ab.treeView.Nodes.Find(ab.subPathAgg, true);
                        if (nodes.Length == 0)
                        {
                            if (ab.lastNode == null)
                            {
                                int Imgindex = GetFolderImageIndex(str, str);
                                TreeNode treeNode = ab.treeView.Nodes.Add(ab.subPathAgg, str, Imgindex, Imgindex);
                                treeNode.Checked = true;
                                ab.lastNode = treeNode;
                                clsFolderList clsFolderList = new clsFolderList();
                                clsFolderList.FullPath = ab.lastNode.FullPath;
                                clsFolderList.type = this.GetFolderType(str);
                                clsFolderList.TreeNode = ab.lastNode;
                                this.ValaLkpksB.Add(clsFolderList);
                            }
                            else
                            {
                                int Imgindex = GetFolderImageIndex(str, str);
                                TreeNode treeNode = ab.lastNode.Nodes.Add(ab.subPathAgg, str, Imgindex, Imgindex);
                                treeNode.Checked = true;
                                ab.lastNode = treeNode;
                                clsFolderList clsFolderList = new clsFolderList();
                                clsFolderList.FullPath = ab.lastNode.FullPath;
                                clsFolderList.type = this.GetFolderType(str);
                                clsFolderList.TreeNode = ab.lastNode;
                                this.ValaLkpksB.Add(clsFolderList);
                            }
                        }
                        else
                            ab.lastNode = nodes[0];
                    }
                }
                ab.tempFolder.TreeNode = ab.lastNode;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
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
        
        [MethodImpl(MethodImplOptions.NoInlining)]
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

        [MethodImpl(MethodImplOptions.NoInlining)]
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

        [MethodImpl(MethodImplOptions.NoInlining)]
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

                this.IS7aniAbOk = Path.GetTempPath() + Strings.Instance.Get(18260);
                this.riFaNa7UDM.SetTempPath(this.IS7aniAbOk);
                this.uG9a2fN0ZG = openFileDialog.FileName;
                this.CbUaZ7Y8GT = Path.GetFileName(this.uG9a2fN0ZG);
                this.CbUaZ7Y8GT = this.CbUaZ7Y8GT.Replace(Strings.Instance.Get(18270), "");
                this.zria6Mokd1 = false;
                this.olmfolderInfo = new List<OLMFolderInfo>();
                if (this.ng11BsUsdI.InvokeRequired)
                    this.ng11BsUsdI.Invoke(new MethodInvoker(this.vZiwVciNOQ));
                else
                    this.vZiwVciNOQ();
                if (this.ng11BsUsdI.InvokeRequired)
                    this.ng11BsUsdI.Invoke(new MethodInvoker(this.VqswxfBi59));
                else
                    this.VqswxfBi59();
                if (((Control)this.DZD126nHMn).InvokeRequired)
                    ((Control)this.DZD126nHMn).Invoke(new MethodInvoker(this.JiLwzrQmII));
                else
                    this.JiLwzrQmII();
                try
                {
                    try
                    {
                        BackgroundWorker backgroundWorker = new BackgroundWorker();
                        backgroundWorker.DoWork += new DoWorkEventHandler(this.LoadOlmFile_DoWork);
                        backgroundWorker.RunWorkerAsync();
                    }
                    catch
                    {
                    }
                    this.qOK1cSxgYH.Text = Strings.Instance.Get(7644);
                    this.qOK1cSxgYH.Visible = true;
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
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FolderTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            this.ng11BsUsdI.Invoke(new MethodInvoker(this.GFF1iLNsX6));
            if (e.Node.Checked)
                this.JDLwpTUoYF(e.Node, true);
            else
                this.JDLwpTUoYF(e.Node, false);
            this.ng11BsUsdI.Invoke(new MethodInvoker(this.Iwq1bKx6bf));
        }
    }
}
