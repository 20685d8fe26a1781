using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GardeLin.Res;
using SevenZip;

namespace GardeLin
{
    public partial class Form1
    {
        private OutlookConvertorLib.OlmConvertor riFaNa7UDM = new OutlookConvertorLib.OlmConvertor();
        private List<OLMFolderInfo> olmfolderInfo;
        private List<OLMFileInfo> olmfileInfo = new List<OLMFileInfo>();
        private List<clsFolderList> ValaLkpksB = new List<clsFolderList>();
        private List<ArchiveFileInfo> FileList = new List<ArchiveFileInfo>();
        private SevenZipExtractor HLIaU7BMaK;
        private string IS7aniAbOk;
        private string uG9a2fN0ZG;
        private string CbUaZ7Y8GT;
        private bool zria6Mokd1;
        private bool UT1a4LpuJW;
        private Product pd = new Product();
        private FileIconImageList wU6agRJ3Tg = new FileIconImageList();

        // Nothing in the program activates a licence: it runs as the trial (30 items a folder).
        private readonly string SoftwareAs = "trial";

        private string SaveFolderPath
        {
            get { return IS7aniAbOk; }
        }

        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        private sealed class v
        {
            public Form1 ew;

            public TreeNode Node;
        }

        private sealed class w
        {
            public v ey;

            public int imageIndex;

            public void ez()
            {
                ey.ew.KWta5UgSx6.Visible = true;
                ey.ew.ajjaA3r0qn.Active = true;
                ey.ew.tOpaQQhslX.Text = Strings.Instance.Get(12398);
                ey.Node = ey.ew.ng11BsUsdI.Nodes.Add(ey.ew.uG9a2fN0ZG);
            }
        }

        private sealed class z
        {
            public Exception ex;

            public Form1 fa;

            public void fb()
            {
                fa.qOK1cSxgYH.Text = ex.Message;
            }
        }

        private sealed class aa
        {
            public Form1 fc;

            public ArchiveFileInfo entry;

            public void fd()
            {
                fc.qOK1cSxgYH.Text = entry.FileName;
            }
        }

        private sealed class ab
        {
            public TreeNode treeView;

            public string path;

            public char pathSeparator;

            public OLMFolderInfo tempFolder;

            public Form1 fe;

            public TreeNode lastNode;

            public string subPathAgg;

            // On the tree's own thread AddFolderPath takes its else branch.
            public void ff()
            {
                fe.AddFolderPath(treeView, path, pathSeparator, tempFolder);
            }
        }

        private sealed partial class af
        {
            public Form1 fm;

            public clsMessageHeader msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void D9kwdYXCBg()
        {
            this.qsX1Hx95KP.Value = 0;
            this.ng11BsUsdI.ExpandAll();
            this.qOK1cSxgYH.Visible = false;
            this.KWta5UgSx6.Visible = false;
            this.ajjaA3r0qn.Active = false;
            this.tOpaQQhslX.Text = Strings.Instance.Get(8378);
        }

        // Before a new OLM: the folder tree is emptied,
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void vZiwVciNOQ()
        {
            this.ng11BsUsdI.Nodes.Clear();
        }

        // the lists behind it are new and the previous archive is closed,
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VqswxfBi59()
        {
            this.olmfileInfo = new List<OLMFileInfo>();
            this.ValaLkpksB = new List<clsFolderList>();
            if (this.HLIaU7BMaK != null)
            {
                this.HLIaU7BMaK.Dispose();
                this.HLIaU7BMaK = null;
            }
        }

        // and the item list, its files and the attachments are cleared.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JiLwzrQmII()
        {
            this.FileList = new List<ArchiveFileInfo>();
            this.DZD126nHMn.SetObjects(new List<clsMessageHeader>());
            this.a4d1haUjC6.Items.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EraseDirectory(string path, bool recursive)
        {
            try
            {
                if (Directory.Exists(path))
                    Directory.Delete(path, recursive);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GFF1iLNsX6()
        {
            this.ng11BsUsdI.BeginUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Iwq1bKx6bf()
        {
            this.ng11BsUsdI.EndUpdate();
        }

        // Checks or unchecks every folder below the node.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JDLwpTUoYF(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (node.Checked != nodeChecked)
                    node.Checked = nodeChecked;
                this.JDLwpTUoYF(node, nodeChecked);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string bnqwEWdpXh(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string AYHwA0jylc(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadAppointment(clsMessageHeader mh)
        {
            this.loadCalendarEvent(mh);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadTask(clsMessageHeader mh)
        {
            this.loadTaskEvent(mh);
        }

        // Selecting a folder lists its items: row n is FileList[n], the files handed to RightExportItems.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FolderTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            List<clsMessageHeader> rows = new List<clsMessageHeader>();
            this.FileList = new List<ArchiveFileInfo>();
            if (this.olmfolderInfo != null)
            {
                List<string> folderPaths = this.olmfolderInfo.Where(f => f.TreeNode == e.Node).Select(f => f.FolderPath).ToList();
                foreach (OLMFileInfo file in this.olmfileInfo.Where(f => folderPaths.Contains(f.FolderPath)))
                {
                    clsMessageHeader row = this.GetMessageHeader(this.riFaNa7UDM.ReadMapiInformation(file.entry, file.FileName));
                    if (row == null)
                        continue;
                    row.no = this.FileList.Count;
                    this.FileList.Add(file.entry);
                    rows.Add(row);
                }
            }
            this.DZD126nHMn.SetObjects(rows);
        }

        // A file holding several items (contacts, calendar, tasks, notes) shows its first item.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private clsMessageHeader GetMessageHeader(OLMMessageInfo info)
        {
            clsMessageHeader mh = new clsMessageHeader();
            if (info.messagetype == "message")
            {
                mh.szTYPE = "IPM.Note";
                mh.szSubject = info.OPFMessageCopySubject;
            }
            else if (info.messagetype == "contact" && info.ContactInfo.Count > 0)
            {
                mh.szTYPE = Strings.Instance.Get(932);
                mh.contactInfoData = info.ContactInfo[0];
                mh.szSubject = mh.contactInfoData.OPFContactCopyDisplayName;
            }
            else if (info.messagetype == "appointment" && info.appointmentList.Count > 0)
            {
                mh.szTYPE = Strings.Instance.Get(786);
                mh.appointmentInfoData = info.appointmentList[0];
                mh.szSubject = mh.appointmentInfoData.OPFCalendarEventCopySummary;
            }
            else if (info.messagetype == "contacttask" && info.taskList.Count > 0)
            {
                mh.szTYPE = Strings.Instance.Get(858);
                mh.taskInfoData = info.taskList[0];
                mh.szSubject = mh.taskInfoData.OPFTaskCopyName;
            }
            else if (info.messagetype == "stickynote" && info.noteList.Count > 0)
            {
                mh.szTYPE = Strings.Instance.Get(1106);
                mh.noteInfoData = info.noteList[0];
                mh.szSubject = mh.noteInfoData.OPFNoteCopyTitle;
            }
            else
                return null;
            return mh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.HLIaU7BMaK == null)
                return;
            SaveData saveData = new SaveData();
            saveData.SourceOLMPath = this.uG9a2fN0ZG;
            saveData.tempPath = this.IS7aniAbOk;
            saveData.zipfile = this.HLIaU7BMaK;
            saveData.olmfileInfo = this.olmfileInfo;
            saveData.olmfolderInfo = this.olmfolderInfo;
            saveData.FolderList = this.ValaLkpksB;
            saveData.DestinationStoreName = this.CbUaZ7Y8GT;
            saveData.pd = this.pd;
            saveData.SoftwareAs = this.SoftwareAs;
            saveData.ShowDialog(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportItems_Click(object sender, EventArgs e)
        {
            if (this.HLIaU7BMaK == null || this.ng11BsUsdI.SelectedNode == null)
                return;
            RightExportItems rightExportItems = new RightExportItems();
            rightExportItems.FileList = this.FileList;
            rightExportItems.SelectedFolder = this.ng11BsUsdI.SelectedNode.Text;
            rightExportItems.objectListView1 = this.DZD126nHMn;
            rightExportItems.FolderList = this.ValaLkpksB;
            rightExportItems.OLMFilePath = this.uG9a2fN0ZG;
            rightExportItems.DestinationStoreName = this.CbUaZ7Y8GT;
            rightExportItems.tempPath = this.IS7aniAbOk;
            rightExportItems.zipfile = this.HLIaU7BMaK;
            rightExportItems.olmfileInfo = this.olmfileInfo;
            rightExportItems.olmfolderInfo = this.olmfolderInfo;
            rightExportItems.pd = this.pd;
            rightExportItems.SoftwareAs = this.SoftwareAs;
            rightExportItems.ShowDialog(this);
        }
    }

    /// <summary>The small icons of the attachment list: one per file type, from the icon the system gives the file.</summary>
    internal sealed class FileIconImageList
    {
        private readonly Dictionary<string, int> indexByExtension = new Dictionary<string, int>();

        public readonly ImageList ImageList = new ImageList();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddFileIcon(string path)
        {
            string extension = Path.GetExtension(path).ToLowerInvariant();
            int index;
            if (indexByExtension.TryGetValue(extension, out index))
                return index;
            Image image = new Bitmap(16, 16);
            try
            {
                image = Icon.ExtractAssociatedIcon(path).ToBitmap();
            }
            catch
            {
            }
            ImageList.Images.Add(image);
            index = ImageList.Images.Count - 1;
            indexByExtension[extension] = index;
            return index;
        }
    }
}
