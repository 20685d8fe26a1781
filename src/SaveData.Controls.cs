using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        void set_begin_update()
        {
            this.vLNbfm59wj.BeginUpdate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void set_end_update()
        {
            this.vLNbfm59wj.EndUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetControls()
        {
            this.GjVbECNKXk.Enabled = true;
            this.vLNbfm59wj.Enabled = true;
            this.x3yb5Xw8qp.Enabled = true;
            this.bVxbYOy9SJ.Enabled = true;
            this.progBar.Value = 0;
            this.LBLTotalNumberOfFiles.Text = "";
            this.pctWaitingProgress.Visible = false;
            this.progressSpinner1.Active = false;
            this.LBLCurrentEvent.Text = "Timer Reseted";
            MessageBox.Show("Timer Reseted", pd.pd_title);
            Process.Start(o0XNRWl8i);
        }
    }
}
