/*
 * Shows a form for choosing what to export from an OLM source and how to split it, and tracks
 * those choices. LoadSourceEmails builds a folder tree under a root node keyed and labelled with
 * SourceOLMPath. It walks each clsFolderList path segment by segment and keeps each created node
 * in sourceNodes and on the folder's TreeNode. The Load handler builds that tree, configures a new
 * OlmConvertor with the temp path, file and folder info lists and zip file, and fills the
 * ObjectListView with eleven ExportDataOption rows. The radio buttons and the list selection all
 * write the shared splitOption string and turn grpDateRange on or off, which only the "email"
 * choice enables.
 */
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
        /// <summary>
        /// Builds the tree for one folder kind; each branch differs only in its type filter and in
        /// whether new nodes start checked. Every folder's path is cut into backslash-separated
        /// segments and each prefix becomes a node key, so a parent shared by many folders is
        /// created once. For example, root text "C:\a.olm" and FullPath "C:\a.olm\Inbox\Work" leave
        /// "\Inbox\Work", giving the keys "Inbox\" and then "Inbox\Work\". Each call adds another
        /// root node, and only the first root's text is stripped from paths.
        /// </summary>
        void LoadSourceEmails(string foldertype)
        {
            // Image 10 is used only for the root; the variable is then reused for each segment's
            // image.
            int imageindex = 10;
            // Key and text are both SourceOLMPath, so Nodes[0].Text below is the prefix stripped
            // from every folder path.
            tvDirectory.Nodes.Add(SourceOLMPath, SourceOLMPath, imageindex, imageindex);//Root node added
            // Paths are split on a single backslash, and keys are rebuilt with a trailing
            // backslash.
            char charspilter = '\\';
            // The "mail" branch applies no type filter: every folder with a path is added, and its
            // new nodes start checked.
            if (foldertype == "mail")
            {
                foreach (clsFolderList fd in FolderList)
                {
                    // Running key of the segments seen so far for this folder, ending in a
                    // backslash.
                    string strfinalstring = "";
                    // Null until the first segment is handled; after that it is the parent under
                    // which the next new segment goes.
                    TreeNode tnewnode = null;
                    if (fd.FullPath != null)
                    {
                        // Removes the root text from the path, leaving a leading backslash that
                        // Split turns into an empty first segment.
                        string strpath = fd.FullPath.Replace(tvDirectory.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            // Skips the empty pieces made by leading, trailing or doubled
                            // backslashes.
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                // The icon is chosen from both the segment name and the folder's
                                // type.
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                // Searches the whole tree, not only the current parent, for a node
                                // with this cumulative key.
                                TreeNode[] tncheck = tvDirectory.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    // A first segment that is new goes directly under the root
                                    // node.
                                    if (tnewnode == null)
                                    {
                                        tnewnode = tvDirectory.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
                                        tnewnode.Checked = true;
                                        // fd.TreeNode ends up as the deepest node created for this
                                        // folder; if every segment already existed it is not
                                        // assigned here.
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
                                        tnewnode.Checked = true;
                                        fd.TreeNode = tnewnode;
                                    }
                                }
                                else
                                    tnewnode = tncheck[0];
                                // Expands each node along the path as it is reached.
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
                    // fd.type is lower-cased before the check, so the match ignores case; a null
                    // type with a non-null path would throw here.
                    if (fd.FullPath != null && fd.type.ToLower().Contains("contact"))
                    {
                        string strpath = fd.FullPath.Replace(tvDirectory.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = tvDirectory.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = tvDirectory.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
                                        // Unlike the mail and note branches, nodes made here are
                                        // left unchecked.
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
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
                    // Matching is by substring, so any type containing "calendar" qualifies.
                    if (fd.FullPath != null && fd.type.ToLower().Contains("calendar"))
                    {
                        string strpath = fd.FullPath.Replace(tvDirectory.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = tvDirectory.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = tvDirectory.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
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
                        string strpath = fd.FullPath.Replace(tvDirectory.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = tvDirectory.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = tvDirectory.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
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
                        string strpath = fd.FullPath.Replace(tvDirectory.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = tvDirectory.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = tvDirectory.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        sourceNodes.Add(tnewnode);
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
                        string strpath = fd.FullPath.Replace(tvDirectory.Nodes[0].Text, "");
                        foreach (string str in strpath.Split(charspilter))
                        {
                            if (str != "")
                            {
                                strfinalstring += str + "\\";
                                imageindex = Form1.GetFolderImageIndex(str, fd.type);
                                TreeNode[] tncheck = tvDirectory.Nodes.Find(strfinalstring, true);
                                if (tncheck.Length == 0)
                                {
                                    if (tnewnode == null)
                                    {
                                        tnewnode = tvDirectory.Nodes[0].Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        // Checked is set before the node is recorded in
                                        // sourceNodes, the reverse of the mail branch's order.
                                        tnewnode.Checked = true;
                                        sourceNodes.Add(tnewnode);
                                        fd.TreeNode = tnewnode;
                                    }
                                    else
                                    {
                                        tnewnode = tnewnode.Nodes.Add(strfinalstring, str, imageindex, imageindex);
                                        tnewnode.Checked = true;
                                        sourceNodes.Add(tnewnode);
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
        /// <summary>
        /// Closes the form without changing any selection state.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets the form's starting state: the mail tree, the converter and the export option rows.
        /// </summary>
        void SaveData_Load(object sender, EventArgs e)
        {
            splitOption = "email";
            // The Load handler builds only the "mail" branch, so the other kinds appear only if
            // LoadSourceEmails is called again with their keyword.
            LoadSourceEmails("mail");
            tvDirectory.ExpandAll();

            // The split size group stays disabled until the folder split option is chosen while
            // rbYes is checked.
            grpSplitSize.Enabled = false;

            // The converter needs the temp path, info lists and zip file set on it before any
            // export step uses it.
            olmReader = new OutlookConvertorLib.OlmConvertor();
            olmReader.SetTempPath(tempPath);
            olmReader.SetFileInfoListEx(olmfileInfo);
            olmReader.SetFolderInfoListEx(olmfolderInfo);
            olmReader.SetZipFile(zipfile);
            // FindString returns the index of the first item starting with "0MB", or -1 if none,
            // and -1 clears the selection.
            int idx1 = cmnudnoNumber.FindString("0MB");
            cmnudnoNumber.SelectedIndex = idx1;
            ExportDataOption opt = new ExportDataOption();
            // Only the Email row starts with exportcheck set; the other ten rows keep the default.
            opt.exportcheck = true;
            opt.ExportOption = "Email";
            opt.ExportDesc = "Select this option to export all the email items in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Contact";
            opt.ExportDesc = "Select this option to export all the contacts items in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Appointments";
            opt.ExportDesc = "Select this option to export all the calender items in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Task";
            opt.ExportDesc = "Select this option to export all the task items in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Notes";
            opt.ExportDesc = "Select this option to export all the notes in the OLM file.";
            exportOptions.Add(opt);

            // Options 6 to 11 carry placeholder names and descriptions; selecting one sets
            // splitOption to its lower-cased name, such as "export option 6".
            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 6";
            opt.ExportDesc = "Select this option to export the items of export option 6 in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 7";
            opt.ExportDesc = "Select this option to export the items of export option 7 in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 8";
            opt.ExportDesc = "Select this option to export the items of export option 8 in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 9";
            opt.ExportDesc = "Select this option to export the items of export option 9 in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 10";
            opt.ExportDesc = "Select this option to export the items of export option 10 in the OLM file.";
            exportOptions.Add(opt);

            opt = new ExportDataOption();
            opt.ExportOption = "Export Option 11";
            opt.ExportDesc = "Select this option to export the items of export option 11 in the OLM file.";
            exportOptions.Add(opt);
      
            // The rows appear in the order they were added, so index 0 is Email.
            OLVExportoption.AddObjects(exportOptions);
            // Selecting the first row lets the selection handler check Email and uncheck the rest
            // when it runs.
            OLVExportoption.SelectedIndex = 0;
            // splitOption is set again after the list is filled, so Load ends on "email" whatever
            // the selection handler set.
            splitOption = "email";
            tvDirectory.ExpandAll();

        }
        /// <summary>
        /// Switching back to a plain export is the only radio choice that enables the date range
        /// group.
        /// </summary>
        void Export_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "email";
            grpDateRange.Enabled = true;
        }

        /// <summary>
        /// Each split radio button below stores its own mode string in splitOption and disables the
        /// date range group.
        /// </summary>
        void rbSplitbymail_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "maildataspilt";
            grpDateRange.Enabled = false;
        }

        void rbSplitbyTask_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "taskdataspilt";
            grpDateRange.Enabled = false;
        }
        void rbSplitByContact_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "contactdataspilt";
            grpDateRange.Enabled = false;
        }
        void rbSplitByNotes_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "notesdataspilt";
            grpDateRange.Enabled = false;
        }
        /// <summary>
        /// Folder splitting is the only mode that can enable grpSplitSize, and then only when rbYes
        /// is checked at this moment.
        /// </summary>
        void rbSplitByFolder_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "foldersplitting";
            grpDateRange.Enabled = false;
            if (rbYes.Checked)
            {
                grpSplitSize.Enabled = true;
            }
            else
            {
                grpSplitSize.Enabled = false;
            }
        }
        /// <summary>
        /// Does nothing, so changing rbYes afterwards does not update grpSplitSize; only the folder
        /// split handler reads rbYes.
        /// </summary>
        private void rbYes_CheckedChanged(object sender, EventArgs e)
        {

        }
        void rbSplitByNone_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "nosplitting";
            grpDateRange.Enabled = false;
        }

        void rbSplitByYear_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "yearbasedsplitting";
            grpDateRange.Enabled = false;
        }

        /// <summary>
        /// Checks the split size box: empty text passes, and a negative number brings up a warning
        /// and sets the text to "5000".
        /// </summary>
        void cmnudnoNumber_KeyPress(object sender, EventArgs e)
        {
            try
            {
                // The && stops empty text from reaching Convert.ToInt32; "-3" fails the check and
                // leads to the reset.
                if (cmnudnoNumber.Text != "" && Convert.ToInt32(cmnudnoNumber.Text) < 0)
                {
                    MessageBox.Show("Please enter a valid number value or select value from the drop down.", "Attention!");
                    cmnudnoNumber.Text = "5000";
                    cmnudnoNumber.Focus();
                }
            }
            catch
            {
                MessageBox.Show("Please enter a valid number value or select value from the drop down.", "Attention!");
                cmnudnoNumber.Text = "5000";
                cmnudnoNumber.Focus();
            }

        }

        /// <summary>
        /// Empty handler: checking or unchecking a tree node changes no state here.
        /// </summary>
        void tvDirectory_AfterCheck(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler: clicking a tree node does nothing here.
        /// </summary>
        void tvDirectory_NodeMouseClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Year-and-month splitting, set up the same way as year splitting.
        /// </summary>
        private void rbSplitByYearMonth_CheckedChanged(object sender, EventArgs e)
        {
            splitOption = "yearmonthbasedsplitting";
            grpDateRange.Enabled = false;
        }
        /// <summary>
        /// Keeps at most one row checked in the export option list.
        /// </summary>
        void OLVExportoption_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            OLVListItem itemAsOlvListItem = e.Item as OLVListItem;
            if (itemAsOlvListItem == null)
                return;

            //if the item was just checked (and wasn't checked previously), then make sure that all other items are unchecked
            if (e.Item.Checked) {
                OLVExportoption.SelectedItem = itemAsOlvListItem;
                // Collects every row object of the list into an ArrayList, so removing the current
                // row leaves only the others to uncheck.
                ArrayList items = ObjectListView.EnumerableToArray(OLVExportoption.Objects, true);
                items.Remove(itemAsOlvListItem.RowObject);
                // Unchecking the others fires this event again with Checked false, which reaches
                // no action, so it does not repeat.
                OLVExportoption.UncheckObjects(items);
            }
        }
        /// <summary>
        /// Links selection to checking: the selected row becomes the only checked row, and its
        /// option sets splitOption.
        /// </summary>
        void OLVExportoption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, and then the check step is skipped.
            OLVListItem itemAsOlvListItem = OLVExportoption.SelectedItem;
            if(itemAsOlvListItem != null)
            {
                itemAsOlvListItem.Checked = true;
                ArrayList items = ObjectListView.EnumerableToArray(OLVExportoption.Objects, true);
                items.Remove(itemAsOlvListItem.RowObject);
                OLVExportoption.UncheckObjects(items);
            }
                
            object selectObject = OLVExportoption.SelectedObject;
            // With nothing selected, splitOption and the date range group keep their current
            // state.
            if (selectObject == null)
                return;
            ExportDataOption exportOption = ((ExportDataOption)selectObject);
         
            // The lower-cased option name becomes the mode, such as "Contact" becoming "contact",
            // which differs from the strings set by the split radio buttons.
            splitOption = exportOption.ExportOption.ToLower();
            // Only the Email row enables the date range group; every other row disables it.
            if (splitOption == "email")
            {
                grpDateRange.Enabled = true;
            }
            else
                grpDateRange.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Frees the designer's components only on an explicit dispose, then always lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
