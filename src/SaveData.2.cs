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
            this.hDjb9cR49S.Value = 0;
            this.NvPbKXjiHb.Text = "";
            this.TgMbSkjBRy.Visible = false;
            this.x4FbmRls1x.Active = false;
            this.PtGblAWeOw.Text = "Timer Reseted";
            MessageBox.Show("Timer Reseted", pd.pd_title);
            Process.Start(o0XNRWl8i);
        }
    }
}
