using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MRG.Controls.UI;

namespace GardeLin
{
    public partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlButtons;
        private Button btnBrowseOlm;
        private Button btnExport;
        private Button btnExportItems;
        private Panel pnlLoading;
        private LoadingCircle loadingCircle;
        private Label lblPleaseWait;
        private TreeView FolderTree;
        private ImageList imlFolders;
        private FastObjectListView olvItems;
        private OLVColumn olvSubject;
        private OLVColumn olvType;
        private ListView lvAttachments;
        private StandIns.WebBrowser webPreview;
        private StandIns.WebBrowser webContact;
        private Panel pnlStatus;
        private Label lblLoadStatus;
        private Label lblStatus;
        private ProgressBar progressBar;

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlButtons = new Panel();
            this.btnBrowseOlm = new Button();
            this.btnExport = new Button();
            this.btnExportItems = new Button();
            this.pnlLoading = new Panel();
            this.loadingCircle = new LoadingCircle();
            this.lblPleaseWait = new Label();
            this.FolderTree = new TreeView();
            this.imlFolders = new ImageList(this.components);
            this.olvItems = new FastObjectListView();
            this.olvSubject = new OLVColumn("Subject", "szSubject");
            this.olvType = new OLVColumn("Type", "szTYPE");
            this.lvAttachments = new ListView();
            this.webPreview = new StandIns.WebBrowser();
            this.webContact = new StandIns.WebBrowser();
            this.pnlStatus = new Panel();
            this.lblLoadStatus = new Label();
            this.lblStatus = new Label();
            this.progressBar = new ProgressBar();
            this.pnlButtons.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.pnlLoading);
            this.pnlButtons.Controls.Add(this.btnExportItems);
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnBrowseOlm);
            this.pnlButtons.Dock = DockStyle.Top;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(984, 40);
            // 
            // btnBrowseOlm
            // 
            this.btnBrowseOlm.Location = new Point(8, 7);
            this.btnBrowseOlm.Name = "btnBrowseOlm";
            this.btnBrowseOlm.Size = new Size(110, 26);
            this.btnBrowseOlm.Text = "Open OLM...";
            this.btnBrowseOlm.Click += new System.EventHandler(this.BrowseOlmFile_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new Point(124, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(110, 26);
            this.btnExport.Text = "Export...";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExportItems
            // 
            this.btnExportItems.Location = new Point(240, 7);
            this.btnExportItems.Name = "btnExportItems";
            this.btnExportItems.Size = new Size(110, 26);
            this.btnExportItems.Text = "Export Items...";
            this.btnExportItems.Click += new System.EventHandler(this.btnExportItems_Click);
            // 
            // pnlLoading
            // 
            this.pnlLoading.Controls.Add(this.loadingCircle);
            this.pnlLoading.Controls.Add(this.lblPleaseWait);
            this.pnlLoading.Location = new Point(370, 5);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new Size(200, 30);
            this.pnlLoading.Visible = false;
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.Color = Color.DarkGray;
            this.loadingCircle.Location = new Point(0, 2);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.Size = new Size(28, 26);
            this.loadingCircle.StylePreset = LoadingCircle.StylePresets.MacOSX;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Location = new Point(32, 8);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Text = "Please wait...";
            // 
            // FolderTree
            // 
            this.imlFolders.ImageSize = new Size(16, 16);
            for (int i = 0; i < 13; i++)
                this.imlFolders.Images.Add(new Bitmap(16, 16));
            this.FolderTree.CheckBoxes = true;
            this.FolderTree.Dock = DockStyle.Left;
            this.FolderTree.HideSelection = false;
            this.FolderTree.ImageList = this.imlFolders;
            this.FolderTree.Name = "FolderTree";
            this.FolderTree.Size = new Size(280, 500);
            this.FolderTree.AfterCheck += new TreeViewEventHandler(this.FolderTree_AfterCheck);
            this.FolderTree.AfterSelect += new TreeViewEventHandler(this.FolderTree_AfterSelect);
            // 
            // olvItems
            // 
            this.olvSubject.Width = 420;
            this.olvType.Width = 140;
            this.olvItems.Columns.AddRange(new ColumnHeader[] { this.olvSubject, this.olvType });
            this.olvItems.Dock = DockStyle.Top;
            this.olvItems.HideSelection = false;
            this.olvItems.Name = "olvItems";
            this.olvItems.Size = new Size(704, 220);
            this.olvItems.SelectedIndexChanged += new System.EventHandler(this.olvItems_SelectedIndexChanged);
            // 
            // lvAttachments
            // 
            this.lvAttachments.Dock = DockStyle.Bottom;
            this.lvAttachments.Name = "lvAttachments";
            this.lvAttachments.Size = new Size(704, 56);
            this.lvAttachments.SmallImageList = this.fileIcons.ImageList;
            this.lvAttachments.View = View.List;
            // 
            // webPreview
            // 
            this.webPreview.Dock = DockStyle.Fill;
            this.webPreview.Name = "webPreview";
            // 
            // webContact
            // 
            this.webContact.Name = "webContact";
            this.webContact.Visible = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Controls.Add(this.lblLoadStatus);
            this.pnlStatus.Controls.Add(this.progressBar);
            this.pnlStatus.Dock = DockStyle.Bottom;
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new Size(984, 26);
            // 
            // lblLoadStatus
            // 
            this.lblLoadStatus.Dock = DockStyle.Left;
            this.lblLoadStatus.Name = "lblLoadStatus";
            this.lblLoadStatus.Size = new Size(260, 26);
            this.lblLoadStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblStatus.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Dock = DockStyle.Right;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(200, 26);
            // 
            // Form1
            // 
            this.ClientSize = new Size(984, 600);
            this.Controls.Add(this.webPreview);
            this.Controls.Add(this.webContact);
            this.Controls.Add(this.lvAttachments);
            this.Controls.Add(this.olvItems);
            this.Controls.Add(this.FolderTree);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlButtons);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = this.pd.pd_title;
            this.pnlButtons.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
