using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SevenZip;
using OutlookConvertorLib;
using BrightIdeasSoftware;

namespace GardeLin
{
    public partial class SaveData : Form
    {
        #region User defined method
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void LoadSourceEmails(string foldertype)
        {
            int imageindex = 10;
            vLNbfm59wj.Nodes.Add(SourceOLMPath, SourceOLMPath, imageindex, imageindex);//Root node added
            char charspilter = '\\';
            if (foldertype == "mail")
            {
                foreach (clsFolderList fd in FolderList)
                {
                    string strfinalstring = "";
                    TreeNode tnewnode = null;
                    if (fd.FullPath != null)
                    {
                        string strpath = fd.FullPath.Replace(vLNbfm59wj.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = vLNbfm59wj.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = vLNbfm59wj.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        tnewnode.Checked = true;
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        tnewnode.Checked = true;
                                        fd.TreeNode = tnewnode;
                                    }
                                }
                                else
                                    tnewnode = tncheck[0];
                                tnewnode.Expand();
                            }
                        }
                    }

                }
            }
            else if (foldertype == "contact")//add contacts
            {
                foreach (clsFolderList fd in FolderList)
                {
                    string strfinalstring = "";
                    TreeNode tnewnode = null;
                    if (fd.FullPath != null && fd.type.ToLower().Contains("contact"))
                    {
                        string strpath = fd.FullPath.Replace(vLNbfm59wj.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = vLNbfm59wj.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = vLNbfm59wj.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                }
                                else
                                {
                                    tnewnode = tncheck[0];
                                }
                                tnewnode.Expand();
                            }
                        }
                    }
                }
            }
            else if (foldertype == "appointments")//add appointments
            {
                foreach (clsFolderList fd in FolderList)
                {
                    string strfinalstring = "";
                    TreeNode tnewnode = null;
                    if (fd.FullPath != null && fd.type.ToLower().Contains("calendar"))
                    {
                        string strpath = fd.FullPath.Replace(vLNbfm59wj.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = vLNbfm59wj.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = vLNbfm59wj.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                }
                                else
                                {
                                    tnewnode = tncheck[0];
                                }
                                tnewnode.Expand();
                            }
                        }
                    }
                }
            }
            else if (foldertype == "tasks")//add tasks
            {
                foreach (clsFolderList fd in FolderList)
                {
                    string strfinalstring = "";
                    TreeNode tnewnode = null;
                    if (fd.FullPath != null && fd.type.ToLower().Contains("task"))
                    {
                        string strpath = fd.FullPath.Replace(vLNbfm59wj.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = vLNbfm59wj.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = vLNbfm59wj.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                }
                                else
                                {
                                    tnewnode = tncheck[0];
                                }
                                tnewnode.Expand();
                            }
                        }
                    }
                }
            }
            else if (foldertype == "other")//add other items
            {
                foreach (clsFolderList fd in FolderList)
                {
                    string strfinalstring = "";
                    TreeNode tnewnode = null;
                    if (fd.FullPath != null && fd.type.ToLower().Contains("other"))
                    {
                        string strpath = fd.FullPath.Replace(vLNbfm59wj.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = vLNbfm59wj.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = vLNbfm59wj.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                }
                                else
                                {
                                    tnewnode = tncheck[0];
                                }
                                tnewnode.Expand();
                            }
                        }
                    }
                }
            }
            else if (foldertype == "note")//add notes
            {
                foreach (clsFolderList fd in FolderList)
                {
                    string strfinalstring = "";
                    TreeNode tnewnode = null;
                    if (fd.FullPath != null && fd.type.ToLower().Contains("note"))
                    {
                        string strpath = fd.FullPath.Replace(vLNbfm59wj.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = vLNbfm59wj.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = vLNbfm59wj.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        tnewnode.Checked = true;
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        tnewnode.Checked = true;
                                        t3Hbax3W6Y.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                }
                                else
                                {
                                    tnewnode = tncheck[0];
                                }
                                tnewnode.Expand();
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region User Events
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Export_Click(object sender, EventArgs e)
        {
            yviypQUhw = "email";
            LoadSourceEmails("mail");
            vLNbfm59wj.ExpandAll();

            lVvbt7IBnk.Enabled = false;

            d8wbiAJHRc = new OutlookConvertorLib.OlmConvertor();
            d8wbiAJHRc.SetTempPath(tempPath);
            d8wbiAJHRc.SetFileInfoListEx(olmfileInfo);
            d8wbiAJHRc.SetFolderInfoListEx(olmfolderInfo);
            d8wbiAJHRc.SetZipFile(zipfile);
            int idx1 = Ww1bRG7LYj.FindString("0MB");
            Ww1bRG7LYj.SelectedIndex = idx1;
            ExportDataOption opt = new ExportDataOption();
            opt.exportcheck = true;
            opt.ExportOption = "Email";
            opt.ExportDesc = "Select this option to export all the email items in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Contact";
            opt.ExportDesc = "Select this option to export all the contacts items in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Appointments";
            opt.ExportDesc = "Select this option to export all the calender items in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Task";
            opt.ExportDesc = "Select this option to export all the task items in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Notes";
            opt.ExportDesc = "Select this option to export all the notes in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 6";
            opt.ExportDesc = "Select this option to export the items of export option 6 in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 7";
            opt.ExportDesc = "Select this option to export the items of export option 7 in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 8";
            opt.ExportDesc = "Select this option to export the items of export option 8 in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 9";
            opt.ExportDesc = "Select this option to export the items of export option 9 in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 10";
            opt.ExportDesc = "Select this option to export the items of export option 10 in the OLM file.";
            RJdbFyaOx4.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 11";
            opt.ExportDesc = "Select this option to export the items of export option 11 in the OLM file.";
            RJdbFyaOx4.Add(opt);
      
            CKAbX2Da75.AddObjects(RJdbFyaOx4);
            CKAbX2Da75.SelectedIndex = 0;
            yviypQUhw = "email";
            vLNbfm59wj.ExpandAll();

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Export_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "email";
            bVxbYOy9SJ.Enabled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void rbSplitbymail_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "maildataspilt";
            bVxbYOy9SJ.Enabled = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void rbSplitbyTask_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "taskdataspilt";
            bVxbYOy9SJ.Enabled = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void rbSplitBYContact_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "contactdataspilt";
            bVxbYOy9SJ.Enabled = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void rbSplitByNotes_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "notesdataspilt";
            bVxbYOy9SJ.Enabled = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void rbSplitByFolder_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "foldersplitting";
            bVxbYOy9SJ.Enabled = false;
            if (YKwbrUTvMQ.Checked)
            {
                lVvbt7IBnk.Enabled = true;
            }
            else
            {
                lVvbt7IBnk.Enabled = false;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbYes_CheckedChanged(object sender, EventArgs e)
        {

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void rbSplitByNone_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "nosplitting";
            bVxbYOy9SJ.Enabled = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void rbSplitByYear_CheckedChanged(object sender, EventArgs e)
        {
            yviypQUhw = "yearbasedsplitting";
            bVxbYOy9SJ.Enabled = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void cmnudnoNumber_KeyPress(object sender, EventArgs e)
        {
            try
            {
                if (Ww1bRG7LYj.Text != "" && Convert.ToInt32(Ww1bRG7LYj.Text) < 0)
                {
                    MessageBox.Show("Please enter a valid number value or select value from the drop down.", "Attention!");
                    Ww1bRG7LYj.Text = "5000";
                    Ww1bRG7LYj.Focus();
                }
            }
            catch
            {
                MessageBox.Show("Please enter a valid number value or select value from the drop down.", "Attention!");
                Ww1bRG7LYj.Text = "5000";
                Ww1bRG7LYj.Focus();
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void tvDirectory_AfterCheck(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void tvDirectory_NodeMouseClick(object sender, EventArgs e)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void rbSplitByYearMonth_CheckedChanged_1(object sender, EventArgs e)
        {
            yviypQUhw = "yearmonthbasedsplitting";
            bVxbYOy9SJ.Enabled = false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OLVExportoption_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            OLVListItem itemAsOlvListItem = e.Item as OLVListItem;
            if (itemAsOlvListItem == null)
                return;

            //if the item was just checked (and wasn't checked previously), then make sure that all other items are unchecked
            if (e.Item.Checked) {
                CKAbX2Da75.SelectedItem = itemAsOlvListItem;
                ArrayList items = ObjectListView.EnumerableToArray(CKAbX2Da75.Objects, true);
                items.Remove(itemAsOlvListItem.RowObject);
                CKAbX2Da75.UncheckObjects(items);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OLVExportoption_SelectedIndexChanged(object sender, EventArgs e)
        {
            OLVListItem itemAsOlvListItem = CKAbX2Da75.SelectedItem;
            if(itemAsOlvListItem != null)
            {
                itemAsOlvListItem.Checked = true;
                ArrayList items = ObjectListView.EnumerableToArray(CKAbX2Da75.Objects, true);
                items.Remove(itemAsOlvListItem.RowObject);
                CKAbX2Da75.UncheckObjects(items);
            }
                
            object selectObject = CKAbX2Da75.SelectedObject;
            if (selectObject == null)
                return;
            ExportDataOption exportOption = ((ExportDataOption)selectObject);
         
            yviypQUhw = exportOption.ExportOption.ToLower();
            if (yviypQUhw == "email")
            {
                bVxbYOy9SJ.Enabled = true;
            }
            else
                bVxbYOy9SJ.Enabled = false;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (LHEbDU5yas != null))
            {
                LHEbDU5yas.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
