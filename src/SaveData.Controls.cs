using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO.Compression;
using System.Security.Cryptography;
using Aspose.Email;
using Aspose.Email.Mapi;
using SevenZip;

namespace GardeLin
{
    public partial class SaveData : System.Windows.Forms.Form
    {
        void BeginTreeUpdate()
        {
            this.tvDirectory.BeginUpdate();
        }
        void EndTreeUpdate()
        {
            this.tvDirectory.EndUpdate();
        }

        private void ResetControls()
        {
            this.grpSplit.Enabled = true;
            this.tvDirectory.Enabled = true;
            this.grpDestination.Enabled = true;
            this.grpDateRange.Enabled = true;
            this.progBar.Value = 0;
            this.LBLTotalNumberOfFiles.Text = "";
            this.pctWaitingProgress.Visible = false;
            this.progressSpinner1.Active = false;
            this.LBLCurrentEvent.Text = "Timer Reseted";
            MessageBox.Show("Timer Reseted", pd.pd_title);
            Process.Start(DestinationDrive);
        }
    }
}
