using System;
using System.Collections.Generic;
using System.ComponentModel;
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

        private string DestinationDrive;
        private string pstStoreName;
        private int pstNumber;
        private string pstPath;
        private int CancelFlag;
        private Thread thread;
        private ThreadStart start;
        private PersonalStorage storeinfo;
        private FolderInfo currentFolder;
        private FolderInfo pst;
        private string mailFolder;
        private string splitOption;
        private List<TreeNode> sourceNodes = new List<TreeNode>();
        private List<ExportDataOption> exportOptions = new List<ExportDataOption>();
        private OutlookConvertorLib.OlmConvertor olmReader;

        private void cmbDestinationOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            DestinationOptions = cmbDestinationOptions.Text;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(DestinationDrive))
            {
                MessageBox.Show("Please Select Output Location.", pd.pd_title);
                return;
            }
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(LoadData);
            bw.RunWorkerAsync();
        }

        // A folder is exported when it is checked and so is every folder above it.
        private bool isParentFolderChecked(TreeNode node)
        {
            if (node.Parent == null || node.Parent.Parent == null)
                return node.Checked;
            return node.Checked && isParentFolderChecked(node.Parent);
        }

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

        private bool isValidTime(DateTime value, DateTime from, DateTime to)
        {
            return value.Date >= from.Date && value.Date <= to.Date;
        }
    }
}
