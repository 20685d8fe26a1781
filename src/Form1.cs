/*
 * Reads an Outlook OLM archive into a folder tree and an item list, and hands what was read to the
 * export dialogs. olmReader turns each archive entry into MAPI-style information, GetMessageHeader
 * reduces that to one list row, and FolderTree_AfterSelect fills the list view and FileList
 * together, so that row n always matches FileList[n]. The zipfile extractor, the file and folder
 * lists and FileList are shared state: both export buttons pass them on by reference and do
 * nothing while zipfile is null. The small nested state classes each carry the form plus one value
 * for a single UI action. FileIconImageList caches one icon per file extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GardeLin.Res;
using SevenZip;

namespace GardeLin
{
    public partial class Form1
    {
        private OutlookConvertorLib.OlmConvertor olmReader = new OutlookConvertorLib.OlmConvertor();
        /// <summary>
        /// Links each tree node to an archive folder path; it stays null until assigned, and
        /// FolderTree_AfterSelect shows an empty list in that case.
        /// </summary>
        private List<OLMFolderInfo> olmfolderInfo;
        private List<OLMFileInfo> olmfileInfo = new List<OLMFileInfo>();
        private List<clsFolderList> FolderList = new List<clsFolderList>();
        /// <summary>
        /// Position n here is the archive entry behind list row n (row.no == n).
        /// </summary>
        private List<ArchiveFileInfo> FileList = new List<ArchiveFileInfo>();
        /// <summary>
        /// ResetArchive disposes and nulls this extractor; both export buttons return early while
        /// it is null.
        /// </summary>
        private SevenZipExtractor zipfile;
        private string tempPath;
        private string olmFilePath;
        private string olmFileName;
        private bool zria6Mokd1;
        private bool olmLoaded;
        private Product pd = new Product();
        private FileIconImageList fileIcons = new FileIconImageList();

        // Nothing in the program activates a licence: it runs as the trial (30 items a folder).
        private readonly string SoftwareAs = "trial";

        [DllImport("kernel32", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        /// <summary>
        /// Shared by LoadingStartState; Node is filled in by ShowLoading and can then be read
        /// through the same object.
        /// </summary>
        private sealed class LoadOlmState
        {
            public Form1 form;

            public TreeNode Node;
        }

        private sealed class LoadingStartState
        {
            public LoadOlmState state;

            public int imageIndex;

            /// <summary>
            /// Shows the loading panel, starts the spinner and adds a root node labelled with the
            /// full OLM path, storing that node back into the shared state.
            /// </summary>
            public void ShowLoading()
            {
                state.form.pnlLoading.Visible = true;
                state.form.loadingCircle.Active = true;
                state.form.lblLoadStatus.Text = Strings.Instance.Get(12398);
                state.Node = state.form.FolderTree.Nodes.Add(state.form.olmFilePath);
            }
        }

        private sealed class ErrorDisplayState
        {
            public Exception ex;

            public Form1 form;

            public void ShowError()
            {
                form.lblStatus.Text = ex.Message;
            }
        }

        private sealed class EntryDisplayState
        {
            public Form1 form;

            public ArchiveFileInfo entry;

            public void ShowEntry()
            {
                form.lblStatus.Text = entry.FileName;
            }
        }

        /// <summary>
        /// Bundles the arguments for the form's AddFolderPath; lastNode and subPathAgg are not read
        /// by the forwarding method below.
        /// </summary>
        private sealed class FolderPathState
        {
            public TreeNode rootNode;

            public string path;

            public char pathSeparator;

            public OLMFolderInfo tempFolder;

            public Form1 form;

            public TreeNode lastNode;

            public string subPathAgg;

            // On the tree's own thread AddFolderPath takes its else branch.
            public void AddFolderPath()
            {
                form.AddFolderPath(rootNode, path, pathSeparator, tempFolder);
            }
        }

        /// <summary>
        /// Resets progress, expands the whole tree and hides the loading indicators once an OLM has
        /// been read.
        /// </summary>
        private void ShowOlmLoaded()
        {
            this.progressBar.Value = 0;
            this.FolderTree.ExpandAll();
            this.lblStatus.Visible = false;
            this.pnlLoading.Visible = false;
            this.loadingCircle.Active = false;
            this.lblLoadStatus.Text = Strings.Instance.Get(8378);
        }

        // Before a new OLM: the folder tree is emptied,
        private void ClearFolderTree()
        {
            this.FolderTree.Nodes.Clear();
        }

        // the lists behind it are new and the previous archive is closed,
        private void ResetArchive()
        {
            // New lists are created rather than cleared, so a list already handed to an export
            // dialog keeps its contents.
            this.olmfileInfo = new List<OLMFileInfo>();
            this.FolderList = new List<clsFolderList>();
            if (this.zipfile != null)
            {
                // The extractor is nulled after disposal, so the export buttons stop working and a
                // second reset does not dispose it again.
                this.zipfile.Dispose();
                this.zipfile = null;
            }
        }

        // and the item list, its files and the attachments are cleared.
        private void ClearItemList()
        {
            this.FileList = new List<ArchiveFileInfo>();
            this.olvItems.SetObjects(new List<clsMessageHeader>());
            this.lvAttachments.Items.Clear();
        }

        /// <summary>
        /// A missing directory is a no-op, and any failure during deletion, such as a locked file,
        /// is swallowed.
        /// </summary>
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

        /// <summary>
        /// Must be paired with EndTreeUpdate, or the tree stays frozen and does not redraw.
        /// </summary>
        private void BeginTreeUpdate()
        {
            this.FolderTree.BeginUpdate();
        }

        private void EndTreeUpdate()
        {
            this.FolderTree.EndUpdate();
        }

        // Checks or unchecks every folder below the node.
        private void CheckChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (node.Checked != nodeChecked)
                    node.Checked = nodeChecked;
                // The recursion still descends into a node that already had the state, so deeper
                // nodes get set too.
                this.CheckChildNodes(node, nodeChecked);
            }
        }

        /// <summary>
        /// Decodes Base64 to UTF-8 text; input that is not valid Base64 throws FormatException.
        /// </summary>
        private string bnqwEWdpXh(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        private string AYHwA0jylc(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        private void loadAppointment(clsMessageHeader mh)
        {
            this.loadCalendarEvent(mh);
        }

        private void loadTask(clsMessageHeader mh)
        {
            this.loadTaskEvent(mh);
        }

        // Selecting a folder lists its items: row n is FileList[n], the files handed to RightExportItems.
        private void FolderTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            List<clsMessageHeader> rows = new List<clsMessageHeader>();
            // FileList is replaced even when no folder info exists, so the list then shows
            // nothing.
            this.FileList = new List<ArchiveFileInfo>();
            if (this.olmfolderInfo != null)
            {
                // Several folder records can share one tree node, and items from all of their
                // paths are listed.
                List<string> folderPaths = this.olmfolderInfo.Where(f => f.TreeNode == e.Node).Select(f => f.FolderPath).ToList();
                foreach (OLMFileInfo file in this.olmfileInfo.Where(f => folderPaths.Contains(f.FolderPath)))
                {
                    // Unrecognised entries yield null and are skipped before an index is given,
                    // keeping rows and FileList aligned: with A (message), B (unknown) and C
                    // (contact), A gets no 0, C gets no 1, and FileList is [A, C].
                    clsMessageHeader row = this.GetMessageHeader(this.olmReader.ReadMapiInformation(file.entry, file.FileName));
                    if (row == null)
                        continue;
                    row.no = this.FileList.Count;
                    this.FileList.Add(file.entry);
                    rows.Add(row);
                }
            }
            this.olvItems.SetObjects(rows);
        }

        // A file holding several items (contacts, calendar, tasks, notes) shows its first item.
        private clsMessageHeader GetMessageHeader(OLMMessageInfo info)
        {
            clsMessageHeader mh = new clsMessageHeader();
            // Types are compared case-sensitively; only "message" needs no item list, and every
            // other type needs at least one item.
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

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.zipfile == null)
                return;
            // The dialog receives references to the form's lists and extractor, covering the whole
            // archive.
            SaveData saveData = new SaveData();
            saveData.SourceOLMPath = this.olmFilePath;
            saveData.tempPath = this.tempPath;
            saveData.zipfile = this.zipfile;
            saveData.olmfileInfo = this.olmfileInfo;
            saveData.olmfolderInfo = this.olmfolderInfo;
            saveData.FolderList = this.FolderList;
            saveData.DestinationStoreName = this.olmFileName;
            saveData.pd = this.pd;
            saveData.SoftwareAs = this.SoftwareAs;
            saveData.ShowDialog(this);
        }

        private void btnExportItems_Click(object sender, EventArgs e)
        {
            // Item export needs both a loaded archive and a selected folder.
            if (this.zipfile == null || this.FolderTree.SelectedNode == null)
                return;
            RightExportItems rightExportItems = new RightExportItems();
            rightExportItems.FileList = this.FileList;
            // The folder is passed by its node text, not by its archive path.
            rightExportItems.SelectedFolder = this.FolderTree.SelectedNode.Text;
            // The list view's row numbers index the FileList passed just above.
            rightExportItems.objectListView1 = this.olvItems;
            rightExportItems.FolderList = this.FolderList;
            rightExportItems.OLMFilePath = this.olmFilePath;
            rightExportItems.DestinationStoreName = this.olmFileName;
            rightExportItems.tempPath = this.tempPath;
            rightExportItems.zipfile = this.zipfile;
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
        /// <summary>
        /// Keys are lower-cased, so ".PDF" and ".pdf" share one icon.
        /// </summary>
        private readonly Dictionary<string, int> indexByExtension = new Dictionary<string, int>();

        public readonly ImageList ImageList = new ImageList();

        /// <summary>
        /// The first file seen with an extension decides the icon used for every later file with
        /// that extension.
        /// </summary>
        public int AddFileIcon(string path)
        {
            string extension = Path.GetExtension(path).ToLowerInvariant();
            int index;
            if (indexByExtension.TryGetValue(extension, out index))
                return index;
            // A blank 16×16 bitmap is kept if extraction throws, for example when the file does
            // not exist.
            Image image = new Bitmap(16, 16);
            try
            {
                image = Icon.ExtractAssociatedIcon(path).ToBitmap();
            }
            catch
            {
            }
            ImageList.Images.Add(image);
            // Images are only ever appended, so the new image is the last one.
            index = ImageList.Images.Count - 1;
            indexByExtension[extension] = index;
            return index;
        }
    }
}
