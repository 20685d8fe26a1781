using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MRG.Controls.UI;

namespace GardeLin
{
    public partial class SaveData
    {
        private System.ComponentModel.IContainer components = null;
        private TreeView tvDirectory;
        private ImageList imlFolders;
        private ObjectListView OLVExportoption;
        private OLVColumn olvExportOption;
        private OLVColumn olvExportDesc;
        private GroupBox grpSplit;
        private RadioButton rbExport;
        private RadioButton rbSplitbymail;
        private RadioButton rbSplitbyTask;
        private RadioButton rbSplitByContact;
        private RadioButton rbSplitByNotes;
        private RadioButton rbSplitByFolder;
        private RadioButton rbSplitByNone;
        private RadioButton rbSplitByYear;
        private RadioButton rbSplitByYearMonth;
        private GroupBox grpSplitSize;
        private RadioButton rbYes;
        private ComboBox cmnudnoNumber;
        private GroupBox grpDateRange;
        private RadioButton rdoAllDates;
        private RadioButton rdoDateBetween;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private GroupBox grpDestination;
        private ComboBox cmbDestinationOptions;
        private TextBox txtDestination;
        private Button btnDestinationFolder;
        private CheckBox chkNumberPstName;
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
            this.components = new System.ComponentModel.Container();
            this.tvDirectory = new TreeView();
            this.imlFolders = new ImageList(this.components);
            this.OLVExportoption = new ObjectListView();
            this.olvExportOption = new OLVColumn("Export Option", "ExportOption");
            this.olvExportDesc = new OLVColumn("Description", "ExportDesc");
            this.grpSplit = new GroupBox();
            this.grpSplitSize = new GroupBox();
            this.cmnudnoNumber = new ComboBox();
            this.grpDateRange = new GroupBox();
            this.dtpFrom = new DateTimePicker();
            this.dtpTo = new DateTimePicker();
            this.grpDestination = new GroupBox();
            this.cmbDestinationOptions = new ComboBox();
            this.txtDestination = new TextBox();
            this.btnDestinationFolder = new Button();
            this.chkNumberPstName = new CheckBox();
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
            // tvDirectory (the source folders)
            // 
            this.imlFolders.ImageSize = new Size(16, 16);
            for (int i = 0; i < 13; i++)
                this.imlFolders.Images.Add(new Bitmap(16, 16));
            this.tvDirectory.CheckBoxes = true;
            this.tvDirectory.ImageList = this.imlFolders;
            this.tvDirectory.Location = new Point(12, 12);
            this.tvDirectory.Name = "tvDirectory";
            this.tvDirectory.Size = new Size(260, 420);
            this.tvDirectory.AfterCheck += new TreeViewEventHandler(this.tvDirectory_AfterCheck);
            this.tvDirectory.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvDirectory_NodeMouseClick);
            // 
            // OLVExportoption (the export options)
            // 
            this.olvExportOption.Width = 130;
            this.olvExportDesc.Width = 330;
            this.OLVExportoption.CheckBoxes = true;
            this.OLVExportoption.Columns.AddRange(new ColumnHeader[] { this.olvExportOption, this.olvExportDesc });
            this.OLVExportoption.HideSelection = false;
            this.OLVExportoption.Location = new Point(284, 12);
            this.OLVExportoption.MultiSelect = false;
            this.OLVExportoption.Name = "OLVExportoption";
            this.OLVExportoption.Size = new Size(490, 130);
            this.OLVExportoption.ItemChecked += new ItemCheckedEventHandler(this.OLVExportoption_ItemChecked);
            this.OLVExportoption.SelectedIndexChanged += new System.EventHandler(this.OLVExportoption_SelectedIndexChanged);
            // 
            // grpSplit (splitting)
            // 
            this.grpSplit.Location = new Point(284, 148);
            this.grpSplit.Name = "grpSplit";
            this.grpSplit.Size = new Size(490, 72);
            this.grpSplit.Text = "Split";
            this.rbExport = NewRadioButton(this.grpSplit, "rbExport", "Export", 8, 16, this.Export_CheckedChanged);
            this.rbSplitByNone = NewRadioButton(this.grpSplit, "rbSplitByNone", "No split", 104, 16, this.rbSplitByNone_CheckedChanged);
            this.rbSplitByFolder = NewRadioButton(this.grpSplit, "rbSplitByFolder", "By folder", 200, 16, this.rbSplitByFolder_CheckedChanged);
            this.rbSplitByYear = NewRadioButton(this.grpSplit, "rbSplitByYear", "By year", 296, 16, this.rbSplitByYear_CheckedChanged);
            this.rbSplitByYearMonth = NewRadioButton(this.grpSplit, "rbSplitByYearMonth", "Year/month", 392, 16, this.rbSplitByYearMonth_CheckedChanged);
            this.rbSplitbymail = NewRadioButton(this.grpSplit, "rbSplitbymail", "Mail", 8, 42, this.rbSplitbymail_CheckedChanged);
            this.rbSplitByContact = NewRadioButton(this.grpSplit, "rbSplitByContact", "Contacts", 104, 42, this.rbSplitByContact_CheckedChanged);
            this.rbSplitbyTask = NewRadioButton(this.grpSplit, "rbSplitbyTask", "Tasks", 200, 42, this.rbSplitbyTask_CheckedChanged);
            this.rbSplitByNotes = NewRadioButton(this.grpSplit, "rbSplitByNotes", "Notes", 296, 42, this.rbSplitByNotes_CheckedChanged);
            this.rbExport.Checked = true;
            // 
            // grpSplitSize (split size)
            // 
            this.grpSplitSize.Location = new Point(284, 224);
            this.grpSplitSize.Name = "grpSplitSize";
            this.grpSplitSize.Size = new Size(240, 50);
            this.grpSplitSize.Text = "Split size (MB)";
            this.rbYes = NewRadioButton(this.grpSplitSize, "rbYes", "Yes", 8, 18, this.rbYes_CheckedChanged);
            this.cmnudnoNumber.Items.AddRange(new object[] { "1000", "2000", "5000", "10000" });
            this.cmnudnoNumber.Location = new Point(110, 18);
            this.cmnudnoNumber.Name = "cmnudnoNumber";
            this.cmnudnoNumber.Size = new Size(120, 21);
            this.cmnudnoNumber.Text = "5000";
            this.cmnudnoNumber.KeyUp += new KeyEventHandler(this.cmnudnoNumber_KeyPress);
            this.grpSplitSize.Controls.Add(this.cmnudnoNumber);
            // 
            // grpDateRange (date range of mail)
            // 
            this.grpDateRange.Location = new Point(534, 224);
            this.grpDateRange.Name = "grpDateRange";
            this.grpDateRange.Size = new Size(240, 100);
            this.grpDateRange.Text = "Mail sent";
            this.rdoAllDates = NewRadioButton(this.grpDateRange, "rdoAllDates", "Any date", 8, 18, null);
            this.rdoDateBetween = NewRadioButton(this.grpDateRange, "rdoDateBetween", "Between", 120, 18, null);
            this.rdoAllDates.Checked = true;
            this.dtpFrom.Location = new Point(8, 44);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(224, 20);
            this.dtpTo.Location = new Point(8, 70);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(224, 20);
            this.grpDateRange.Controls.Add(this.dtpFrom);
            this.grpDateRange.Controls.Add(this.dtpTo);
            // 
            // grpDestination (destination)
            // 
            this.grpDestination.Location = new Point(284, 330);
            this.grpDestination.Name = "grpDestination";
            this.grpDestination.Size = new Size(490, 102);
            this.grpDestination.Text = "Destination";
            this.cmbDestinationOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDestinationOptions.Items.AddRange(new object[] { ".pst", ".msg", ".vcf", ".ics", ".eml", ".emlx", ".html", ".mhtml", ".mbox" });
            this.cmbDestinationOptions.Location = new Point(8, 18);
            this.cmbDestinationOptions.Name = "cmbDestinationOptions";
            this.cmbDestinationOptions.Size = new Size(90, 21);
            this.cmbDestinationOptions.SelectedIndexChanged += new System.EventHandler(this.cmbDestinationOptions_SelectedIndexChanged);
            this.txtDestination.Location = new Point(108, 18);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.ReadOnly = true;
            this.txtDestination.Size = new Size(286, 20);
            this.btnDestinationFolder.Location = new Point(402, 16);
            this.btnDestinationFolder.Name = "btnDestinationFolder";
            this.btnDestinationFolder.Size = new Size(80, 24);
            this.btnDestinationFolder.Text = "Browse...";
            this.btnDestinationFolder.Click += new System.EventHandler(this.btnBrowse_Click);
            this.chkNumberPstName.AutoSize = true;
            this.chkNumberPstName.Location = new Point(8, 48);
            this.chkNumberPstName.Name = "chkNumberPstName";
            this.chkNumberPstName.Text = "Number the PST name";
            this.chkMerge.AutoSize = true;
            this.chkMerge.Location = new Point(8, 74);
            this.chkMerge.Name = "chkMerge";
            this.chkMerge.Text = "One MBOX file for all folders";
            this.grpDestination.Controls.AddRange(new Control[] { this.cmbDestinationOptions, this.txtDestination, this.btnDestinationFolder, this.chkNumberPstName, this.chkMerge });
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
            this.Controls.AddRange(new Control[] { this.tvDirectory, this.OLVExportoption, this.grpSplit, this.grpSplitSize, this.grpDateRange, this.grpDestination,
                this.txtOLMFileSize, this.btnCheckAll, this.btnSelectSourceOLM, this.progressSpinner1, this.pctWaitingProgress, this.progBar,
                this.LBLTotalNumberOfFiles, this.LBLCurrentEvent, this.btnConvert, this.btnBack, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveData";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Load += new System.EventHandler(this.SaveData_Load);
            this.FormClosing += new FormClosingEventHandler(this.SaveData_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
