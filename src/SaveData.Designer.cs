using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MRG.Controls.UI;

namespace GardeLin
{
    public partial class SaveData
    {
        private System.ComponentModel.IContainer LHEbDU5yas = null;
        private TreeView vLNbfm59wj;
        private ImageList imlFolders;
        private ObjectListView CKAbX2Da75;
        private OLVColumn olvExportOption;
        private OLVColumn olvExportDesc;
        private GroupBox GjVbECNKXk;
        private RadioButton rbExport;
        private RadioButton rbSplitbymail;
        private RadioButton rbSplitbyTask;
        private RadioButton rbSplitBYContact;
        private RadioButton rbSplitByNotes;
        private RadioButton rbSplitByFolder;
        private RadioButton rbSplitByNone;
        private RadioButton rbSplitByYear;
        private RadioButton rbSplitByYearMonth;
        private GroupBox lVvbt7IBnk;
        private RadioButton YKwbrUTvMQ;
        private ComboBox Ww1bRG7LYj;
        private GroupBox bVxbYOy9SJ;
        private RadioButton rdoAllDates;
        private RadioButton rdoDateBetween;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private GroupBox x3yb5Xw8qp;
        private ComboBox cmbDestinationOptions;
        private TextBox cfybj77m7V;
        private Button btnDestinationFolder;
        private CheckBox USdbWrapyh;
        private CheckBox chkMerge;
        private TextBox txtOLMFileSize;
        private Button btnCheckAll;
        private Button btnSelectSourceOLM;
        private PictureBox pctWaitingProgress;
        private LoadingCircle progressSpinner1;
        private ProgressBar progBar;
        private Label LBLTotalNumberOfFiles;
        private Label LBLCurrentEvent;
        private Button btnConvert;
        private Button btnBack;
        private Button btnCancel;

        public SaveData()
        {
            InitializeComponent();
        }

        private RadioButton NewRadioButton(Control parent, string name, string text, int x, int y, System.EventHandler checkedChanged)
        {
            RadioButton radioButton = new RadioButton();
            radioButton.Location = new Point(x, y);
            radioButton.Size = new Size(94, 22);
            radioButton.Name = name;
            radioButton.Text = text;
            radioButton.CheckedChanged += checkedChanged;
            parent.Controls.Add(radioButton);
            return radioButton;
        }

        private void InitializeComponent()
        {
            this.LHEbDU5yas = new System.ComponentModel.Container();
            this.vLNbfm59wj = new TreeView();
            this.imlFolders = new ImageList(this.LHEbDU5yas);
            this.CKAbX2Da75 = new ObjectListView();
            this.olvExportOption = new OLVColumn("Export Option", "ExportOption");
            this.olvExportDesc = new OLVColumn("Description", "ExportDesc");
            this.GjVbECNKXk = new GroupBox();
            this.lVvbt7IBnk = new GroupBox();
            this.Ww1bRG7LYj = new ComboBox();
            this.bVxbYOy9SJ = new GroupBox();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.x3yb5Xw8qp = new GroupBox();
            this.cmbDestinationOptions = new ComboBox();
            this.cfybj77m7V = new TextBox();
            this.btnDestinationFolder = new Button();
            this.USdbWrapyh = new CheckBox();
            this.chkMerge = new CheckBox();
            this.txtOLMFileSize = new TextBox();
            this.btnCheckAll = new Button();
            this.btnSelectSourceOLM = new Button();
            this.pctWaitingProgress = new PictureBox();
            this.progressSpinner1 = new LoadingCircle();
            this.progBar = new ProgressBar();
            this.LBLTotalNumberOfFiles = new Label();
            this.LBLCurrentEvent = new Label();
            this.btnConvert = new Button();
            this.btnBack = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // vLNbfm59wj (the source folders)
            // 
            this.imlFolders.ImageSize = new Size(16, 16);
            for (int i = 0; i < 13; i++)
                this.imlFolders.Images.Add(new Bitmap(16, 16));
            this.vLNbfm59wj.CheckBoxes = true;
            this.vLNbfm59wj.ImageList = this.imlFolders;
            this.vLNbfm59wj.Location = new Point(12, 12);
            this.vLNbfm59wj.Name = "vLNbfm59wj";
            this.vLNbfm59wj.Size = new Size(260, 420);
            this.vLNbfm59wj.AfterCheck += new TreeViewEventHandler(this.tvDirectory_AfterCheck);
            this.vLNbfm59wj.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvDirectory_NodeMouseClick);
            // 
            // CKAbX2Da75 (the export options)
            // 
            this.olvExportOption.Width = 130;
            this.olvExportDesc.Width = 330;
            this.CKAbX2Da75.CheckBoxes = true;
            this.CKAbX2Da75.Columns.AddRange(new ColumnHeader[] { this.olvExportOption, this.olvExportDesc });
            this.CKAbX2Da75.HideSelection = false;
            this.CKAbX2Da75.Location = new Point(284, 12);
            this.CKAbX2Da75.MultiSelect = false;
            this.CKAbX2Da75.Name = "CKAbX2Da75";
            this.CKAbX2Da75.Size = new Size(490, 130);
            this.CKAbX2Da75.ItemChecked += new ItemCheckedEventHandler(this.OLVExportoption_ItemChecked);
            this.CKAbX2Da75.SelectedIndexChanged += new System.EventHandler(this.OLVExportoption_SelectedIndexChanged);
            // 
            // GjVbECNKXk (splitting)
            // 
            this.GjVbECNKXk.Location = new Point(284, 148);
            this.GjVbECNKXk.Name = "GjVbECNKXk";
            this.GjVbECNKXk.Size = new Size(490, 72);
            this.GjVbECNKXk.Text = "Split";
            this.rbExport = NewRadioButton(this.GjVbECNKXk, "rbExport", "Export", 8, 16, this.Export_CheckedChanged);
            this.rbSplitByNone = NewRadioButton(this.GjVbECNKXk, "rbSplitByNone", "No split", 104, 16, this.rbSplitByNone_CheckedChanged);
            this.rbSplitByFolder = NewRadioButton(this.GjVbECNKXk, "rbSplitByFolder", "By folder", 200, 16, this.rbSplitByFolder_CheckedChanged);
            this.rbSplitByYear = NewRadioButton(this.GjVbECNKXk, "rbSplitByYear", "By year", 296, 16, this.rbSplitByYear_CheckedChanged);
            this.rbSplitByYearMonth = NewRadioButton(this.GjVbECNKXk, "rbSplitByYearMonth", "Year/month", 392, 16, this.rbSplitByYearMonth_CheckedChanged_1);
            this.rbSplitbymail = NewRadioButton(this.GjVbECNKXk, "rbSplitbymail", "Mail", 8, 42, this.rbSplitbymail_CheckedChanged);
            this.rbSplitBYContact = NewRadioButton(this.GjVbECNKXk, "rbSplitBYContact", "Contacts", 104, 42, this.rbSplitBYContact_CheckedChanged);
            this.rbSplitbyTask = NewRadioButton(this.GjVbECNKXk, "rbSplitbyTask", "Tasks", 200, 42, this.rbSplitbyTask_CheckedChanged);
            this.rbSplitByNotes = NewRadioButton(this.GjVbECNKXk, "rbSplitByNotes", "Notes", 296, 42, this.rbSplitByNotes_CheckedChanged);
            this.rbExport.Checked = true;
            // 
            // lVvbt7IBnk (split size)
            // 
            this.lVvbt7IBnk.Location = new Point(284, 224);
            this.lVvbt7IBnk.Name = "lVvbt7IBnk";
            this.lVvbt7IBnk.Size = new Size(240, 50);
            this.lVvbt7IBnk.Text = "Split size (MB)";
            this.YKwbrUTvMQ = NewRadioButton(this.lVvbt7IBnk, "YKwbrUTvMQ", "Yes", 8, 18, this.rbYes_CheckedChanged);
            this.Ww1bRG7LYj.Items.AddRange(new object[] { "1000", "2000", "5000", "10000" });
            this.Ww1bRG7LYj.Location = new Point(110, 18);
            this.Ww1bRG7LYj.Name = "Ww1bRG7LYj";
            this.Ww1bRG7LYj.Size = new Size(120, 21);
            this.Ww1bRG7LYj.Text = "5000";
            this.Ww1bRG7LYj.KeyUp += new KeyEventHandler(this.cmnudnoNumber_KeyPress);
            this.lVvbt7IBnk.Controls.Add(this.Ww1bRG7LYj);
            // 
            // bVxbYOy9SJ (date range of mail)
            // 
            this.bVxbYOy9SJ.Location = new Point(534, 224);
            this.bVxbYOy9SJ.Name = "bVxbYOy9SJ";
            this.bVxbYOy9SJ.Size = new Size(240, 100);
            this.bVxbYOy9SJ.Text = "Mail sent";
            this.rdoAllDates = NewRadioButton(this.bVxbYOy9SJ, "rdoAllDates", "Any date", 8, 18, null);
            this.rdoDateBetween = NewRadioButton(this.bVxbYOy9SJ, "rdoDateBetween", "Between", 120, 18, null);
            this.rdoAllDates.Checked = true;
            this.dtpFrom.Location = new Point(8, 44);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(224, 20);
            this.dtpTo.Location = new Point(8, 70);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(224, 20);
            this.bVxbYOy9SJ.Controls.Add(this.dtpFrom);
            this.bVxbYOy9SJ.Controls.Add(this.dtpTo);
            // 
            // x3yb5Xw8qp (destination)
            // 
            this.x3yb5Xw8qp.Location = new Point(284, 330);
            this.x3yb5Xw8qp.Name = "x3yb5Xw8qp";
            this.x3yb5Xw8qp.Size = new Size(490, 102);
            this.x3yb5Xw8qp.Text = "Destination";
            this.cmbDestinationOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDestinationOptions.Items.AddRange(new object[] { ".pst", ".msg", ".vcf", ".ics", ".eml", ".emlx", ".html", ".mhtml", ".mbox" });
            this.cmbDestinationOptions.Location = new Point(8, 18);
            this.cmbDestinationOptions.Name = "cmbDestinationOptions";
            this.cmbDestinationOptions.Size = new Size(90, 21);
            this.cmbDestinationOptions.SelectedIndexChanged += new System.EventHandler(this.cmbDestinationOptions_SelectedIndexChanged);
            this.cfybj77m7V.Location = new Point(108, 18);
            this.cfybj77m7V.Name = "cfybj77m7V";
            this.cfybj77m7V.ReadOnly = true;
            this.cfybj77m7V.Size = new Size(286, 20);
            this.btnDestinationFolder.Location = new Point(402, 16);
            this.btnDestinationFolder.Name = "btnDestinationFolder";
            this.btnDestinationFolder.Size = new Size(80, 24);
            this.btnDestinationFolder.Text = "Browse...";
            this.btnDestinationFolder.Click += new System.EventHandler(this.btnBrowse_Click);
            this.USdbWrapyh.AutoSize = true;
            this.USdbWrapyh.Location = new Point(8, 48);
            this.USdbWrapyh.Name = "USdbWrapyh";
            this.USdbWrapyh.Text = "Number the PST name";
            this.chkMerge.AutoSize = true;
            this.chkMerge.Location = new Point(8, 74);
            this.chkMerge.Name = "chkMerge";
            this.chkMerge.Text = "One MBOX file for all folders";
            this.x3yb5Xw8qp.Controls.AddRange(new Control[] { this.cmbDestinationOptions, this.cfybj77m7V, this.btnDestinationFolder, this.USdbWrapyh, this.chkMerge });
            this.cmbDestinationOptions.SelectedIndex = 0;
            // 
            // the size of the OLM, the source buttons of the conversion
            // 
            this.txtOLMFileSize.Name = "txtOLMFileSize";
            this.txtOLMFileSize.Text = "0";
            this.txtOLMFileSize.Visible = false;
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Visible = false;
            this.btnSelectSourceOLM.Name = "btnSelectSourceOLM";
            this.btnSelectSourceOLM.Visible = false;
            // 
            // progress
            // 
            this.pctWaitingProgress.Location = new Point(12, 442);
            this.pctWaitingProgress.Name = "pctWaitingProgress";
            this.pctWaitingProgress.Size = new Size(24, 24);
            this.pctWaitingProgress.Visible = false;
            this.progressSpinner1.Location = new Point(12, 442);
            this.progressSpinner1.Name = "progressSpinner1";
            this.progressSpinner1.Size = new Size(24, 24);
            this.progressSpinner1.StylePreset = LoadingCircle.StylePresets.MacOSX;
            this.progBar.Location = new Point(44, 444);
            this.progBar.Name = "progBar";
            this.progBar.Size = new Size(730, 20);
            this.LBLTotalNumberOfFiles.Location = new Point(12, 472);
            this.LBLTotalNumberOfFiles.Name = "LBLTotalNumberOfFiles";
            this.LBLTotalNumberOfFiles.Size = new Size(762, 18);
            this.LBLCurrentEvent.Location = new Point(12, 492);
            this.LBLCurrentEvent.Name = "LBLCurrentEvent";
            this.LBLCurrentEvent.Size = new Size(762, 18);
            // 
            // buttons
            // 
            this.btnConvert.Location = new Point(514, 518);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new Size(84, 28);
            this.btnConvert.Text = "Convert";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            this.btnBack.Location = new Point(602, 518);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(84, 28);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnCancel.Location = new Point(690, 518);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(84, 28);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SaveData
            // 
            this.ClientSize = new Size(786, 558);
            this.Controls.AddRange(new Control[] { this.vLNbfm59wj, this.CKAbX2Da75, this.GjVbECNKXk, this.lVvbt7IBnk, this.bVxbYOy9SJ, this.x3yb5Xw8qp,
                this.txtOLMFileSize, this.btnCheckAll, this.btnSelectSourceOLM, this.progressSpinner1, this.pctWaitingProgress, this.progBar,
                this.LBLTotalNumberOfFiles, this.LBLCurrentEvent, this.btnConvert, this.btnBack, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Load += new System.EventHandler(this.Export_Click);
            this.FormClosing += new FormClosingEventHandler(this.SaveData_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
