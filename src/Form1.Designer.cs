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
        private Panel KWta5UgSx6;
        private LoadingCircle ajjaA3r0qn;
        private Label lblPleaseWait;
        private TreeView ng11BsUsdI;
        private ImageList imlFolders;
        private FastObjectListView DZD126nHMn;
        private OLVColumn olvSubject;
        private OLVColumn olvType;
        private ListView a4d1haUjC6;
        private StandIns.WebBrowser Wmf1XfXYAb;
        private StandIns.WebBrowser webBrowser7;
        private Panel pnlStatus;
        private Label tOpaQQhslX;
        private Label qOK1cSxgYH;
        private ProgressBar qsX1Hx95KP;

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
            this.KWta5UgSx6 = new Panel();
            this.ajjaA3r0qn = new LoadingCircle();
            this.lblPleaseWait = new Label();
            this.ng11BsUsdI = new TreeView();
            this.imlFolders = new ImageList(this.components);
            this.DZD126nHMn = new FastObjectListView();
            this.olvSubject = new OLVColumn("Subject", "szSubject");
            this.olvType = new OLVColumn("Type", "szTYPE");
            this.a4d1haUjC6 = new ListView();
            this.Wmf1XfXYAb = new StandIns.WebBrowser();
            this.webBrowser7 = new StandIns.WebBrowser();
            this.pnlStatus = new Panel();
            this.tOpaQQhslX = new Label();
            this.qOK1cSxgYH = new Label();
            this.qsX1Hx95KP = new ProgressBar();
            this.pnlButtons.SuspendLayout();
            this.KWta5UgSx6.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.KWta5UgSx6);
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
            // KWta5UgSx6
            // 
            this.KWta5UgSx6.Controls.Add(this.ajjaA3r0qn);
            this.KWta5UgSx6.Controls.Add(this.lblPleaseWait);
            this.KWta5UgSx6.Location = new Point(370, 5);
            this.KWta5UgSx6.Name = "KWta5UgSx6";
            this.KWta5UgSx6.Size = new Size(200, 30);
            this.KWta5UgSx6.Visible = false;
            // 
            // ajjaA3r0qn
            // 
            this.ajjaA3r0qn.Active = false;
            this.ajjaA3r0qn.Color = Color.DarkGray;
            this.ajjaA3r0qn.Location = new Point(0, 2);
            this.ajjaA3r0qn.Name = "ajjaA3r0qn";
            this.ajjaA3r0qn.Size = new Size(28, 26);
            this.ajjaA3r0qn.StylePreset = LoadingCircle.StylePresets.MacOSX;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Location = new Point(32, 8);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Text = "Please wait...";
            // 
            // ng11BsUsdI
            // 
            this.imlFolders.ImageSize = new Size(16, 16);
            for (int i = 0; i < 13; i++)
                this.imlFolders.Images.Add(new Bitmap(16, 16));
            this.ng11BsUsdI.CheckBoxes = true;
            this.ng11BsUsdI.Dock = DockStyle.Left;
            this.ng11BsUsdI.HideSelection = false;
            this.ng11BsUsdI.ImageList = this.imlFolders;
            this.ng11BsUsdI.Name = "ng11BsUsdI";
            this.ng11BsUsdI.Size = new Size(280, 500);
            this.ng11BsUsdI.AfterCheck += new TreeViewEventHandler(this.FolderTree_AfterCheck);
            this.ng11BsUsdI.AfterSelect += new TreeViewEventHandler(this.FolderTree_AfterSelect);
            // 
            // DZD126nHMn
            // 
            this.olvSubject.Width = 420;
            this.olvType.Width = 140;
            this.DZD126nHMn.Columns.AddRange(new ColumnHeader[] { this.olvSubject, this.olvType });
            this.DZD126nHMn.Dock = DockStyle.Top;
            this.DZD126nHMn.HideSelection = false;
            this.DZD126nHMn.Name = "DZD126nHMn";
            this.DZD126nHMn.Size = new Size(704, 220);
            this.DZD126nHMn.SelectedIndexChanged += new System.EventHandler(this.olvAttachments1_SelectedIndexChanged);
            // 
            // a4d1haUjC6
            // 
            this.a4d1haUjC6.Dock = DockStyle.Bottom;
            this.a4d1haUjC6.Name = "a4d1haUjC6";
            this.a4d1haUjC6.Size = new Size(704, 56);
            this.a4d1haUjC6.SmallImageList = this.wU6agRJ3Tg.ImageList;
            this.a4d1haUjC6.View = View.List;
            // 
            // Wmf1XfXYAb
            // 
            this.Wmf1XfXYAb.Dock = DockStyle.Fill;
            this.Wmf1XfXYAb.Name = "Wmf1XfXYAb";
            // 
            // webBrowser7
            // 
            this.webBrowser7.Name = "webBrowser7";
            this.webBrowser7.Visible = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.qOK1cSxgYH);
            this.pnlStatus.Controls.Add(this.tOpaQQhslX);
            this.pnlStatus.Controls.Add(this.qsX1Hx95KP);
            this.pnlStatus.Dock = DockStyle.Bottom;
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new Size(984, 26);
            // 
            // tOpaQQhslX
            // 
            this.tOpaQQhslX.Dock = DockStyle.Left;
            this.tOpaQQhslX.Name = "tOpaQQhslX";
            this.tOpaQQhslX.Size = new Size(260, 26);
            this.tOpaQQhslX.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // qOK1cSxgYH
            // 
            this.qOK1cSxgYH.Dock = DockStyle.Fill;
            this.qOK1cSxgYH.Name = "qOK1cSxgYH";
            this.qOK1cSxgYH.TextAlign = ContentAlignment.MiddleLeft;
            this.qOK1cSxgYH.Visible = false;
            // 
            // qsX1Hx95KP
            // 
            this.qsX1Hx95KP.Dock = DockStyle.Right;
            this.qsX1Hx95KP.Name = "qsX1Hx95KP";
            this.qsX1Hx95KP.Size = new Size(200, 26);
            // 
            // Form1
            // 
            this.ClientSize = new Size(984, 600);
            this.Controls.Add(this.Wmf1XfXYAb);
            this.Controls.Add(this.webBrowser7);
            this.Controls.Add(this.a4d1haUjC6);
            this.Controls.Add(this.DZD126nHMn);
            this.Controls.Add(this.ng11BsUsdI);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.pnlButtons);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = this.pd.pd_title;
            this.pnlButtons.ResumeLayout(false);
            this.KWta5UgSx6.ResumeLayout(false);
            this.KWta5UgSx6.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
