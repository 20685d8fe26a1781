using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Storage.Pst;
using SevenZip;

namespace GardeLin
{
    public partial class SaveData
    {
        public string SourceOLMPath { get; set; }
        public string tempPath { get; set; }
        public SevenZipExtractor zipfile { get; set; }
        public List<OLMFileInfo> olmfileInfo { get; set; }
        public List<OLMFolderInfo> olmfolderInfo { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public string DestinationStoreName { get; set; }
        public Product pd { get; set; }
        public string SoftwareAs { get; set; }
        public string DestinationOptions { get; set; }

        private string o0XNRWl8i;
        private string CXhHKcvuK;
        private int El2BmIcdc;
        private string KD9ewDXwo;
        private int FDWdrp0ro;
        private Thread YExX4YCcw;
        private ThreadStart l4SINUxNN;
        private PersonalStorage SOACYKxE9;
        private FolderInfo pp3oDshfo;
        private FolderInfo pst;
        private string mailFolder;
        private string yviypQUhw;
        private List<TreeNode> t3Hbax3W6Y = new List<TreeNode>();
        private List<ExportDataOption> RJdbFyaOx4 = new List<ExportDataOption>();
        private OutlookConvertorLib.OlmConvertor d8wbiAJHRc;

        // The output folder that btnBrowse_Click sets, and the reader that Export_Click configures.
        private string DestinationDrive { get { return o0XNRWl8i; } }
        private OutlookConvertorLib.OlmConvertor olmReader { get { return d8wbiAJHRc; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmbDestinationOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            DestinationOptions = cmbDestinationOptions.Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(o0XNRWl8i))
            {
                MessageBox.Show("Please Select Output Location.", pd.pd_title);
                return;
            }
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(LoadData);
            bw.RunWorkerAsync();
        }

        // A folder is exported when it is checked and so is every folder above it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isParentFolderChecked(TreeNode node)
        {
            if (node.Parent == null || node.Parent.Parent == null)
                return node.Checked;
            return node.Checked && isParentFolderChecked(node.Parent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ArchiveFileInfo> GetMsgFiles(string folderPath)
        {
            List<ArchiveFileInfo> files = new List<ArchiveFileInfo>();
            foreach (OLMFileInfo file in olmfileInfo)
            {
                if (file.FolderPath == folderPath)
                    files.Add(file.entry);
            }
            return files;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isValudeTime(DateTime value, DateTime from, DateTime to)
        {
            return value.Date >= from.Date && value.Date <= to.Date;
        }
    }
}
