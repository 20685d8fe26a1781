/*
 * Converts the checked folders of an OLM source into the destination format the user picked: items
 * added to a PST store, one file per item, or MBOX files, either one per folder or one merged
 * file. Each branch walks olmfolderInfo and skips unchecked folders and folders it filters out. It
 * turns the folder's tree path into an output name, lists the folder's archive entries with
 * GetMsgFiles, reads each entry through olmReader.ReadMapiInformation and sends it to the
 * olmReader converter that matches its messagetype. The controls are disabled when the work starts
 * and restored at the end, and every access from the worker thread goes through Invoke. The fields
 * pst and mailFolder carry the current target between calls, and ReleaseStore runs after normal
 * completion and in the failure handler.
 */
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Globalization;
namespace GardeLin
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// The signature fits a BackgroundWorker DoWork handler, so the body is expected to run off
        /// the UI thread. Each block that touches a control tests InvokeRequired and, when it is
        /// true, runs the same statements through Control.Invoke. That call is synchronous, so the
        /// worker waits until the UI thread has run them. When SourceOLMPath does not name an
        /// existing file, the method returns without changing the UI or reporting anything.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Declared once for the whole method and set back to false before each message is
            // tested. True means the message falls outside the chosen date range and is skipped,
            // so it works as an "exclude" flag, not a "keep" flag.
            bool IsDateFilterApply;
            if (System.IO.File.Exists(SourceOLMPath))
            {
                try
                {
                    // Convert.ToInt32 throws on empty or non-numeric text in txtOLMFileSize. By
                    // that point the four buttons are already disabled, so the catch handler at
                    // the end sees Enabled as false, enables them again and shows the exception
                    // message.
                    int olmFileSize = 1;
                    // Both arms run the same steps. The four input buttons are disabled, so the
                    // user cannot start a second run or change the source and destination while
                    // this one works, and the waiting picture and spinner are turned on. Only
                    // these UI calls are marshalled; the export itself stays on the calling
                    // thread.
                    if (btnConvert.InvokeRequired)
                        btnConvert.Invoke((MethodInvoker)delegate
                        {
                            btnConvert.Enabled = false;
                            btnCheckAll.Enabled = false;
                            btnSelectSourceOLM.Enabled = false;
                            btnDestinationFolder.Enabled = false;
                            olmFileSize = Convert.ToInt32(txtOLMFileSize.Text);
                            pctWaitingProgress.Visible = true;
                            progressSpinner1.Active = true;
                        });
                    else
                    {
                        btnConvert.Enabled = false;
                        btnCheckAll.Enabled = false;
                        btnSelectSourceOLM.Enabled = false;
                        btnDestinationFolder.Enabled = false;
                        olmFileSize = Convert.ToInt32(txtOLMFileSize.Text);
                        pctWaitingProgress.Visible = true;
                        progressSpinner1.Active = true;
                    }
                    // The three destination tests are separate ifs, not else-ifs.
                    // DestinationOptions holds one string, so at most one branch does any work. A
                    // value that matches none of them goes straight to the completion block, which
                    // still reports "Process Completed." and opens DestinationDrive.
                    if (DestinationOptions == ".pst")
                    {
                        // Runs once, before any folder is visited. The AddFolder and
                        // GetOrCreateFolder calls inside the loop, and the ReleaseStore call at
                        // the end, come after it.
                        CreatePST(getPSTPath(DestinationDrive), DestinationStoreName);
                        // Folders are handled in the order of olmfolderInfo. Every folder that
                        // passes the checks below gets its own PST folder, named from its cleaned
                        // tree path.
                        foreach (OLMFolderInfo _current in olmfolderInfo)
                        {
                            try
                            {
                                // on .NET Framework setting Checked raises AfterCheck, which checks all subfolders again, even when the value does not change
                                bool folderChecked = isParentFolderChecked(_current.TreeNode);
                                if (_current.TreeNode.Checked != folderChecked)
                                    _current.TreeNode.Checked = folderChecked;
                            }
                            catch { }

                            // This reads Checked after the sync above, so the value from
                            // isParentFolderChecked decides the export, not the box as the user
                            // left it. If that sync threw, the empty catch leaves the node's own
                            // state in force.
                            if (_current.TreeNode.Checked)
                            {
                                try
                                {
                                    // Each literal in this chain is deleted wherever it occurs in
                                    // the tree path, in this order. The last Replace removes every
                                    // run of two spaces: "Inbox  Old" becomes "InboxOld", and
                                    // three spaces in a row shrink to one. The same chain is
                                    // repeated in the file and MBOX branches, so a change here has
                                    // to be made there too.
                                    string path = _current.FolderTreePath;
                                    path = path.Replace("ARCHIVE", "");
                                    path = path.Replace("mailbox@mail.example", "");
                                    path = path.Replace("USB_Dump", "");
                                    path = path.Replace("[Archive]", "");
                                    path = path.Replace("[SOTO-LOCALE]", "");
                                    path = path.Replace("archive.user@records.example", "");
                                    path = path.Replace("  ", "");
                                    // A folder whose FolderPath contains "olm_recently_deleted" is
                                    // skipped, and so is one whose path became empty after
                                    // cleaning. The single & evaluates both sides, so a null
                                    // FolderPath throws from Contains. The catch below swallows
                                    // that, and the folder is skipped without a message.
                                    if (!_current.FolderPath.Contains("olm_recently_deleted") & !string.IsNullOrEmpty(path))
                                    {
                                        // The folder is registered and then fetched into the field
                                        // pst. The contact and appointment branches later move pst
                                        // to a subfolder. It is reset here for each exported OLM
                                        // folder, so a subfolder chosen for one folder does not
                                        // carry over into the next.
                                        AddFolder(path, "");
                                        pst = GetOrCreateFolder(path);
                                        // This local keeps the folder for this OLM folder after
                                        // pst has been moved to a Contacts or Calendar subfolder.
                                        // Messages, tasks and notes are added through it, and
                                        // contacts and appointments through pst.
                                        FolderInfo folderPst = pst;

                                        try
                                        {
                                            // Only the direct arm calls Refresh, to repaint the
                                            // label at once. The first text is overwritten
                                            // straight away by the "Adding Folder" text.
                                            if (progBar.InvokeRequired)
                                                progBar.Invoke((MethodInvoker)delegate
                                                {
                                                    LBLTotalNumberOfFiles.Text = "Creating Folder";
                                                    LBLTotalNumberOfFiles.Text = "Adding Folder: " + path + "<BR>";
                                                });
                                            else
                                            {
                                                LBLTotalNumberOfFiles.Text = "Creating Folder";
                                                LBLTotalNumberOfFiles.Text = "Adding Folder: " + path + "<BR>";
                                                LBLTotalNumberOfFiles.Refresh();
                                            };
                                            // mailFolder is a field, so the current OLM folder
                                            // path stays readable after the loop moves on or
                                            // fails.
                                            mailFolder = _current.FolderPath;

                                            // The list holds SevenZip archive entries for this
                                            // folder. Each entry is one record, which can be a
                                            // single message or a whole list of contacts,
                                            // appointments, tasks or notes.
                                            List<SevenZip.ArchiveFileInfo> MsgFileList = GetMsgFiles(mailFolder);
                                            int i = 0;

                                            // The maximum is the entry count plus 2. Ten entries
                                            // give 12, and an empty folder still gets 2. The
                                            // message branch never moves progBar.Value, while the
                                            // other branches replace Maximum with their own list
                                            // count and report progress against that.
                                            if (progBar.InvokeRequired)
                                            {
                                                progBar.Invoke((MethodInvoker)delegate {
                                                    progBar.Maximum = MsgFileList.Count + 2;
                                                });
                                            }
                                            else
                                            {
                                                progBar.Maximum = MsgFileList.Count + 2;
                                            }

                                            foreach (SevenZip.ArchiveFileInfo msgFile in MsgFileList)
                                            {
                                                // The returned messagetype picks the branch. A type
                                                // other than the five listed here is read and then
                                                // ignored.
                                                OLMMessageInfo tempMessage = olmReader.ReadMapiInformation(msgFile, msgFile.FileName);
                                                if (tempMessage.messagetype == "message")
                                                {
                                                    // The ToLower compare makes the test
                                                    // case-insensitive, and any SoftwareAs value other
                                                    // than "premium" caps the work. i starts at 0 and
                                                    // rises once per message, so messages with i from 0
                                                    // to 29 pass and the 31st meets i = 30 and breaks.
                                                    // That break leaves the loop over MsgFileList, so
                                                    // every later entry of this folder is skipped,
                                                    // contact and calendar lists included.
                                                    if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // In this branch each message is converted before
                                                        // the date test, so messages that are filtered out
                                                        // are still converted.
                                                        MapiMessage Msg = olmReader.ConvertMessage(tempMessage);

                                                        IsDateFilterApply = false;

                                                        // The filter applies only while the "between dates"
                                                        // option is selected. Otherwise every message is
                                                        // added. A message is kept when isValidTime accepts
                                                        // its DeliveryTime against the From and To pickers.
                                                        if (rdoDateBetween.Checked)
                                                        {
                                                            if (isValidTime(Msg.DeliveryTime, dtpFrom.Value, dtpTo.Value))
                                                            {
                                                                IsDateFilterApply = false;
                                                            }
                                                            else
                                                            {
                                                                IsDateFilterApply = true;
                                                            }
                                                        }
                                                        if (!IsDateFilterApply)
                                                        {
                                                            // Messages go into folderPst, the folder made for
                                                            // this OLM folder, even when pst has been moved to a
                                                            // Contacts or Calendar subfolder by an earlier
                                                            // entry.
                                                            folderPst.AddMessage(Msg);
                                                        }

                                                        // The counter goes up for filtered-out messages too,
                                                        // so in the PST branch the cap counts messages
                                                        // examined, not messages added.
                                                        i++;

                                                        // The label shows the running count and the subject.
                                                        // A message with a null Subject leaves the previous
                                                        // text in place.
                                                        if (LBLCurrentEvent.InvokeRequired)
                                                            LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                            {
                                                                if (Msg.Subject != null)
                                                                    LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject.ToString() + "<BR>";
                                                            });
                                                        else if (Msg.Subject != null)
                                                        {
                                                            LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject + "<BR>";
                                                        }
                                                    }
                                                }
                                                else if (tempMessage.messagetype == "contact")
                                                {
                                                    // Resetting i starts the cap again for this contact
                                                    // list. It also restarts the message count, so
                                                    // messages after a contact entry get a new allowance
                                                    // of 30.
                                                    i = 0;
                                                    if (tempMessage.ContactInfo != null)
                                                    {
                                                        if (LBLCurrentEvent.InvokeRequired)
                                                            LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                            {
                                                                // The Invoke goes through LBLCurrentEvent, but every
                                                                // control on the form runs its delegate on the same
                                                                // UI thread, so setting progBar from there works.
                                                                // The bar now runs from 0 to the number of contacts
                                                                // in this entry.
                                                                progBar.Maximum = tempMessage.ContactInfo.Count;
                                                            });
                                                        else
                                                        {
                                                            progBar.Maximum = tempMessage.ContactInfo.Count;
                                                        }
                                                        // When pst is not already a contact folder, a
                                                        // "Contacts" subfolder under the cleaned path is
                                                        // created or fetched and pst moves to it. Several
                                                        // contact entries in one folder share that
                                                        // subfolder. An appointment entry in between moves
                                                        // pst away, and the next contact entry moves it
                                                        // back.
                                                        if (pst.ContainerClass != "IPF.Contact")
                                                        {
                                                            AddFolder(path + "/Contacts", "contact");
                                                            pst = GetOrCreateFolder(path + "/Contacts");
                                                        }
                                                        foreach (ContactInfoData clsVariable in tempMessage.ContactInfo)
                                                        {
                                                            // The cap applies to each contact list separately
                                                            // because i was reset above. Here break leaves only
                                                            // the contact loop, and later entries of the folder
                                                            // are still read.
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiContact Msg = olmReader.ConvertToVCard(clsVariable);
                                                                // Each contact goes into pst, the Contacts subfolder
                                                                // chosen above, not into folderPst.
                                                                pst.AddMapiMessageItem(Msg);
                                                                i++;

                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        // i has just been incremented and never goes past
                                                                        // the list count, which is the current Maximum, so
                                                                        // this assignment stays inside the bar's range.
                                                                        progBar.Value = i;
                                                                        if (Msg.Subject != null)
                                                                            LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject + "<BR>";
                                                                    });
                                                                else
                                                                {
                                                                    progBar.Value = i;
                                                                    if (Msg.Subject != null)
                                                                    {
                                                                        LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject + "<BR>";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (tempMessage.messagetype == "appointment")
                                                {
                                                    // Unlike the contact branch, the switch to the
                                                    // "Calendar" subfolder happens before the null
                                                    // check. An appointment entry with a null list still
                                                    // creates that subfolder and leaves pst pointing at
                                                    // it.
                                                    i = 0;
                                                    if (pst.ContainerClass != "IPF.Appointment")
                                                    {
                                                        AddFolder(path + "/Calendar", "appointment");
                                                        pst = GetOrCreateFolder(path + "/Calendar");
                                                    }
                                                    if (tempMessage.appointmentList != null)
                                                    {
                                                        if (LBLCurrentEvent.InvokeRequired)
                                                            LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                            {
                                                                // Both arms swallow any exception from setting
                                                                // Maximum. The export goes on with whatever range
                                                                // the bar already had.
                                                                try
                                                                {
                                                                    progBar.Maximum = tempMessage.appointmentList.Count;
                                                                }
                                                                catch { }
                                                            });
                                                        else
                                                        {
                                                            try
                                                            {
                                                                progBar.Maximum = tempMessage.appointmentList.Count;
                                                            }
                                                            catch { }
                                                        }
                                                        // As with contacts, i was reset for this list, so a
                                                        // non-premium run adds at most 30 appointments from
                                                        // each appointment entry.
                                                        foreach (AppointmentInfoData clsVariable in tempMessage.appointmentList)
                                                        {
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiCalendar Msg = olmReader.ConvertToCalendar(clsVariable);
                                                                // Appointments go into pst, which now points at the
                                                                // Calendar subfolder.
                                                                pst.AddMapiMessageItem(Msg);
                                                                i++;
                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        // The try covers both the progress value and the
                                                                        // label, so a failure here leaves only the display
                                                                        // stale. The appointment has already been added.
                                                                        try
                                                                        {
                                                                            progBar.Value = i;

                                                                            if (Msg.Subject != null)
                                                                            {
                                                                                LBLCurrentEvent.Text = "Appointment " + i + " : " + Msg.Subject + "<BR>";
                                                                            }
                                                                        }
                                                                        catch { }
                                                                    });
                                                                else
                                                                {
                                                                    try
                                                                    {
                                                                        progBar.Value = i;

                                                                        if (Msg.Subject != null)
                                                                        {
                                                                            LBLCurrentEvent.Text = "Appointment " + i + " : " + Msg.Subject + "<BR>";
                                                                        }
                                                                    }
                                                                    catch { }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (tempMessage.messagetype == "contacttask")
                                                {
                                                    // Tasks get a fresh counter and a progress range,
                                                    // but no subfolder. pst is not moved here.
                                                    i = 0;
                                                    if (tempMessage.taskList != null)
                                                    {
                                                        if (LBLCurrentEvent.InvokeRequired)
                                                            LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                            {
                                                                progBar.Maximum = tempMessage.taskList.Count;
                                                            });
                                                        else
                                                        {
                                                            progBar.Maximum = tempMessage.taskList.Count;
                                                        }
                                                        foreach (TaskInfoData clsVariable in tempMessage.taskList)
                                                        {
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiTask Msg = olmReader.ConvertToTask(clsVariable);
                                                                // Tasks are added to folderPst, the folder of the
                                                                // OLM folder itself, even when pst points at a
                                                                // Contacts or Calendar subfolder.
                                                                folderPst.AddMapiMessageItem(Msg);
                                                                i++;
                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        progBar.Value = i;
                                                                        if (Msg.Subject != null)
                                                                            LBLCurrentEvent.Text = "Task " + i + " : " + Msg.Subject + "<BR>";
                                                                    });
                                                                else
                                                                {
                                                                    progBar.Value = i;
                                                                    if (Msg.Subject != null)
                                                                    {
                                                                        LBLCurrentEvent.Text = "Task " + i + " : " + Msg.Subject + "<BR>";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                                else if (tempMessage.messagetype == "stickynote")
                                                {
                                                    // Notes follow the task pattern: the counter is
                                                    // reset, the range is set to the note count, and no
                                                    // subfolder is created.
                                                    i = 0;
                                                    if (tempMessage.noteList != null)
                                                    {
                                                        if (LBLCurrentEvent.InvokeRequired)
                                                            LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                            {
                                                                progBar.Maximum = tempMessage.noteList.Count;
                                                            });
                                                        else
                                                        {
                                                            progBar.Maximum = tempMessage.noteList.Count;
                                                        }
                                                        foreach (NoteInfoData clsVariable in tempMessage.noteList)
                                                        {
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiNote Msg = olmReader.ConvertToNote(clsVariable);
                                                                // Like tasks, notes go into folderPst and not into
                                                                // pst.
                                                                folderPst.AddMapiMessageItem(Msg);
                                                                i++;

                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        progBar.Value = i;
                                                                        if (Msg.Subject != null)
                                                                            LBLCurrentEvent.Text = "Note " + i + " : " + Msg.Subject + "<BR>";
                                                                    });
                                                                else
                                                                {
                                                                    progBar.Value = i;
                                                                    if (Msg.Subject != null)
                                                                    {
                                                                        LBLCurrentEvent.Text = "Note " + i + " : " + Msg.Subject + "<BR>";
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                tempMessage = null;
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                catch
                                { }
                            }
                        }
                    }
                    // This branch covers every one-file-per-item format. Each record type saves
                    // only in the formats it checks for. For ".vcf" or ".ics", mail messages match
                    // none of the save cases and are converted but not written, and i does not
                    // move. For ".eml", ".emlx", ".html" or ".mhtml", only mail messages are
                    // written, and contacts, appointments, tasks and notes just update the labels.
                    if (DestinationOptions == ".msg" | DestinationOptions == ".vcf" | DestinationOptions == ".ics" | DestinationOptions == ".eml" | DestinationOptions == ".emlx" | DestinationOptions == ".html" | DestinationOptions == ".mhtml")
                    {
                        foreach (OLMFolderInfo _current in olmfolderInfo)
                        {
                            // This branch reads TreeNode.Checked as it stands and does not first
                            // sync it with isParentFolderChecked, as the PST branch does.
                            if (_current.TreeNode.Checked)
                            {
                                try
                                {
                                    string path = _current.FolderTreePath;
                                    path = path.Replace("ARCHIVE", "");
                                    path = path.Replace("mailbox@mail.example", "");
                                    path = path.Replace("USB_Dump", "");
                                    path = path.Replace("[Archive]", "");
                                    path = path.Replace("[SOTO-LOCALE]", "");
                                    path = path.Replace("archive.user@records.example", "");
                                    path = path.Replace("  ", "");
                                    if (!_current.FolderPath.Contains("olm_recently_deleted") & !string.IsNullOrEmpty(path))
                                    {

                                        string orgpath;
                                        // The output folder is DestinationDrive plus the cleaned
                                        // path passed through RemoveCharacters as a whole string.
                                        // The MBOX branch, by contrast, cleans each
                                        // backslash-separated part on its own.
                                        orgpath = DestinationDrive + "\\" + RemoveCharacters(path);
                                        // CreateDirectory builds any missing parent directories
                                        // and does nothing when the directory already exists. Two
                                        // OLM folders that clean to the same name share one
                                        // directory.
                                        Directory.CreateDirectory(orgpath);
                                        try
                                        {
                                            if (progBar.InvokeRequired)
                                                progBar.Invoke((MethodInvoker)delegate
                                                {
                                                    LBLTotalNumberOfFiles.Text = "Creating Folder";
                                                    LBLTotalNumberOfFiles.Text = "Adding Folder: " + path + "<BR>";
                                                });
                                            else
                                            {
                                                LBLTotalNumberOfFiles.Text = "Creating Folder";
                                                LBLTotalNumberOfFiles.Text = "Adding Folder: " + path + "<BR>";
                                                LBLTotalNumberOfFiles.Refresh();
                                            };
                                            mailFolder = _current.FolderPath;

                                            List<SevenZip.ArchiveFileInfo> MsgFileList = GetMsgFiles(mailFolder);
                                            // i drives the cap and the labels and is reset by the
                                            // contact branch. fileNo names the files and is shared
                                            // by every record type in this folder. For example,
                                            // three saved messages and then two vCards give 0.msg,
                                            // 1.msg, 2.msg, 3.vcf and 4.vcf.
                                            int i = 0;
                                            int fileNo = 0;

                                            // This sets the same count-plus-2 range as the PST
                                            // branch. Here only the contact branch replaces it
                                            // with its own count.
                                            if (progBar.InvokeRequired)
                                            {
                                                progBar.Invoke((MethodInvoker)delegate {
                                                    progBar.Maximum = MsgFileList.Count + 2;
                                                });
                                            }
                                            else
                                            {
                                                progBar.Maximum = MsgFileList.Count + 2;
                                            }

                                            foreach (SevenZip.ArchiveFileInfo msgFile in MsgFileList)
                                            {
                                                OLMMessageInfo tempMessage = olmReader.ReadMapiInformation(msgFile, msgFile.FileName);
                                                // The same five messagetype values are handled as in
                                                // the PST branch. Any other type is read and
                                                // dropped.
                                                if (tempMessage.messagetype == "message")
                                                {
                                                    // In this branch i goes up only when a file is
                                                    // actually written. Filtered messages, and messages
                                                    // in formats this branch does not write, do not
                                                    // count toward the 30-message cap.
                                                    if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        MapiMessage Msg = olmReader.ConvertMessage(tempMessage);

                                                        IsDateFilterApply = false;

                                                        // This is the same date test as in the PST branch.
                                                        // Only messages whose DeliveryTime isValidTime
                                                        // accepts go on to be saved.
                                                        if (rdoDateBetween.Checked)
                                                        {
                                                            if (isValidTime(Msg.DeliveryTime, dtpFrom.Value, dtpTo.Value))
                                                            {
                                                                IsDateFilterApply = false;
                                                            }
                                                            else
                                                            {
                                                                IsDateFilterApply = true;
                                                            }
                                                        }
                                                        if (!IsDateFilterApply)
                                                        {
                                                            // The extension picks the save format, and fileNo++
                                                            // hands out the current number and then increments
                                                            // it. The first saved item in a folder becomes "0"
                                                            // plus the extension, the next "1", and so on. Names
                                                            // repeat from 0 in every folder.
                                                            if (DestinationOptions == ".msg")
                                                            {
                                                                Msg.Save(orgpath + "\\" + fileNo++ + ".msg");
                                                                i++;
                                                            }
                                                            else if (DestinationOptions == ".eml")
                                                            {
                                                                Msg.Save(orgpath + "\\" + fileNo++ + ".eml", Aspose.Email.SaveOptions.DefaultEml);
                                                                i++;
                                                            }
                                                            else if (DestinationOptions == ".emlx")
                                                            {
                                                                Msg.Save(orgpath + "\\" + fileNo++ + ".emlx", Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.EmlxFormat));
                                                                i++;
                                                            }
                                                            else if (DestinationOptions == ".html")
                                                            {
                                                                Msg.Save(orgpath + "\\" + fileNo++ + ".html", Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.HtmlFormat));
                                                                i++;
                                                            }
                                                            else if (DestinationOptions == ".mhtml")
                                                            {
                                                                Msg.Save(orgpath + "\\" + fileNo++ + ".mhtml", Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.MHtmlFormat));
                                                                i++;
                                                            }
                                                        }

                                                        // The label is updated even for a message that was
                                                        // skipped, and it shows the count of files saved so
                                                        // far.
                                                        if (LBLCurrentEvent.InvokeRequired)
                                                            LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                            {
                                                                if (Msg.Subject != null)
                                                                    LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject + "<BR>";
                                                            });
                                                        else if (Msg.Subject != null)
                                                        {
                                                            LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject + "<BR>";
                                                        }
                                                    }
                                                }
                                                else if (tempMessage.messagetype == "contact")
                                                {
                                                    // A contact entry is skipped when its list is null.
                                                    // Otherwise the bar range becomes the contact count
                                                    // before any contact is saved.
                                                    if (tempMessage.ContactInfo != null)
                                                    {
                                                        if (LBLCurrentEvent.InvokeRequired)
                                                            LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                            {
                                                                progBar.Maximum = tempMessage.ContactInfo.Count;
                                                            });
                                                        else
                                                        {
                                                            progBar.Maximum = tempMessage.ContactInfo.Count;
                                                        }
                                                        // i is reset only here, after the range is set, so
                                                        // the cap counts saved contacts for each entry.
                                                        // Appointments, tasks and notes below do not reset
                                                        // it. For example, a non-premium folder that has
                                                        // already saved 30 items meets an appointment list
                                                        // with i = 30, and that loop breaks at once.
                                                        i = 0;
                                                        foreach (ContactInfoData clsVariable in tempMessage.ContactInfo)
                                                        {
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiContact Msg = olmReader.ConvertToVCard(clsVariable);
                                                                // Contacts are written only for ".msg" and ".vcf".
                                                                // For any other extension the contact is converted,
                                                                // fileNo and i stay the same, and only the display
                                                                // changes.
                                                                if (DestinationOptions == ".msg")
                                                                {
                                                                    Msg.Save(orgpath + "\\" + fileNo++ + ".msg", ContactSaveFormat.Msg);
                                                                    i++;
                                                                }
                                                                else if (DestinationOptions == ".vcf")
                                                                {
                                                                    Msg.Save(orgpath + "\\" + fileNo++ + ".vcf", ContactSaveFormat.VCard);
                                                                    i++;
                                                                }
                                                                // In both arms a null Subject makes ToString throw
                                                                // inside the try. The progress value is already set
                                                                // by then, the label keeps its old text, and the
                                                                // export goes on.
                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        try
                                                                        {
                                                                            progBar.Value = i;
                                                                            LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject.ToString() + "<BR>";
                                                                        }
                                                                        catch { }
                                                                    });
                                                                else
                                                                {
                                                                    try
                                                                    {
                                                                        progBar.Value = i;
                                                                        LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject.ToString() + "<BR>";
                                                                    }
                                                                    catch { }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (tempMessage.messagetype == "appointment")
                                                {
                                                    // This branch neither resets i nor sets a new range,
                                                    // so Maximum stays at the entry count plus 2 or at
                                                    // the size of the last contact list.
                                                    if (tempMessage.appointmentList != null)
                                                    {
                                                        foreach (AppointmentInfoData clsVariable in tempMessage.appointmentList)
                                                        {
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiCalendar Msg = olmReader.ConvertToCalendar(clsVariable);
                                                                // Appointments are written as Outlook MSG or as
                                                                // iCalendar ICS files. Every other extension leaves
                                                                // them unsaved.
                                                                if (DestinationOptions == ".msg")
                                                                {
                                                                    Msg.Save(orgpath + "\\" + fileNo++ + ".msg", Aspose.Email.Calendar.AppointmentSaveFormat.Msg);
                                                                    i++;
                                                                }
                                                                else if (DestinationOptions == ".ics")
                                                                {
                                                                    Msg.Save(orgpath + "\\" + fileNo++ + ".ics", Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
                                                                    i++;
                                                                }
                                                                // The try also catches the out-of-range exception
                                                                // ProgressBar.Value throws when i is above the
                                                                // current Maximum. In that case the label is not
                                                                // updated for this item.
                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        try
                                                                        {
                                                                            progBar.Value = i;

                                                                            LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject.ToString() + "<BR>";
                                                                        }
                                                                        catch { }
                                                                    });
                                                                else
                                                                {
                                                                    try
                                                                    {
                                                                        progBar.Value = i;

                                                                        LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject.ToString() + "<BR>";
                                                                    }
                                                                    catch { }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (tempMessage.messagetype == "contacttask")
                                                {
                                                    // Tasks are saved only for ".msg". Under any other
                                                    // file format the list is walked and converted, but
                                                    // nothing is written and i does not move.
                                                    if (tempMessage.taskList != null)
                                                    {
                                                        foreach (TaskInfoData clsVariable in tempMessage.taskList)
                                                        {
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiTask Msg = olmReader.ConvertToTask(clsVariable);
                                                                if (DestinationOptions == ".msg")
                                                                {
                                                                    Msg.Save(orgpath + "\\" + fileNo++ + ".msg", TaskSaveFormat.Msg);
                                                                    i++;
                                                                }
                                                                // The label shows only "TASK" and the count, with no
                                                                // subject, so a null Subject cannot throw here.
                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        try
                                                                        {
                                                                            progBar.Value = i;
                                                                            LBLCurrentEvent.Text = "TASK" + i.ToString();
                                                                        }
                                                                        catch { }
                                                                    });
                                                                else
                                                                {
                                                                    try
                                                                    {
                                                                        progBar.Value = i;
                                                                        LBLCurrentEvent.Text = "TASK" + i.ToString();
                                                                    }
                                                                    catch { }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (tempMessage.messagetype == "stickynote")
                                                {
                                                    // Notes are handled like tasks. Only ".msg" writes
                                                    // them, and every other file format converts them
                                                    // without saving.
                                                    if (tempMessage.noteList != null)
                                                    {
                                                        foreach (NoteInfoData clsVariable in tempMessage.noteList)
                                                        {
                                                            if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                            {
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                MapiNote Msg = olmReader.ConvertToNote(clsVariable);
                                                                if (DestinationOptions == ".msg")
                                                                {
                                                                    Msg.Save(orgpath + "\\" + fileNo++ + ".msg", NoteSaveFormat.Msg);
                                                                    i++;
                                                                }
                                                                if (LBLCurrentEvent.InvokeRequired)
                                                                    LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        try
                                                                        {
                                                                            progBar.Value = i;
                                                                            LBLCurrentEvent.Text = "NOTE" + i.ToString();
                                                                        }
                                                                        catch { }
                                                                    });
                                                                else
                                                                {
                                                                    try
                                                                    {
                                                                        progBar.Value = i;
                                                                        LBLCurrentEvent.Text = "NOTE" + i.ToString();
                                                                    }
                                                                    catch { }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                tempMessage = null;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        try
                                        {
                                            // GetFiles searches every subdirectory, so the count
                                            // covers files in nested folders too. A folder that
                                            // got no file is removed, so the destination does not
                                            // fill with empty directories for folders that held
                                            // only skipped items.
                                            int fileCount = Directory.GetFiles(orgpath, "*.*", SearchOption.AllDirectories).Length;
                                            if (fileCount == 0)
                                            {
                                                if (Directory.Exists(orgpath))
                                                {
                                                    // Directory.Delete without the recursive flag
                                                    // removes only an empty directory. A folder with no
                                                    // files but with empty subdirectories throws here,
                                                    // the catch swallows it, and the folder stays.
                                                    Directory.Delete(orgpath);
                                                }

                                            }
                                        }
                                        catch { }

                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    // Only mail messages are exported to MBOX. Each message goes through a
                    // temporary EML file before it is written.
                    if (DestinationOptions == ".mbox")
                    {
                        // This default name is used only by the merged writer. For per-folder
                        // output the variable is replaced by the name built for each folder.
                        string MBoxFile = DestinationDrive + "\\" + "mdoc.mbox";

                        Aspose.Email.Storage.Mbox.MboxStorageWriter writerMbox = null;
                        // With merge on, one writer for DestinationDrive\mdoc.mbox is opened
                        // before the loop and takes messages from all folders. It is disposed only
                        // after the loop.
                        if (chkMerge.Checked)
                        {
                            writerMbox = new Aspose.Email.Storage.Mbox.MboxrdStorageWriter(MBoxFile, false);
                        }
                        foreach (OLMFolderInfo _current in olmfolderInfo)
                        {
                            if (_current.TreeNode.Checked)
                            {
                                try
                                {
                                    string path = _current.FolderTreePath;
                                    path = path.Replace("ARCHIVE", "");
                                    path = path.Replace("mailbox@mail.example", "");
                                    path = path.Replace("USB_Dump", "");
                                    path = path.Replace("[Archive]", "");
                                    path = path.Replace("[SOTO-LOCALE]", "");
                                    path = path.Replace("archive.user@records.example", "");
                                    path = path.Replace("  ", "");
                                    if (!_current.FolderPath.Contains("olm_recently_deleted") & !string.IsNullOrEmpty(path))
                                    {
                                        string orgpath;
                                        // The path is split on backslashes, each part goes through
                                        // RemoveCharacters and loses trailing dots, and the parts
                                        // are joined again. For example, "Inbox\Old." becomes
                                        // DestinationDrive\Inbox\Old, assuming RemoveCharacters
                                        // keeps those names. Windows does not keep a trailing dot
                                        // on a directory name, so the trim keeps the string equal
                                        // to the directory it creates.
                                        orgpath = DestinationDrive + "\\" + string.Join("\\", Array.ConvertAll(path.Split('\\'), part => RemoveCharacters(part).TrimEnd('.')));
                                        Directory.CreateDirectory(orgpath);
                                        // The per-folder MBOX file is named after the last
                                        // directory and placed inside it: ...\Inbox\Old gives
                                        // ...\Inbox\Old\Old.mbox. In merge mode the directory and
                                        // name are still made, but the merged writer ignores them.
                                        string dirName = new DirectoryInfo(orgpath).Name;
                                        MBoxFile = orgpath + "\\" + dirName + ".mbox";
                                        // Without merge, each exported folder opens its own
                                        // writer, and it is disposed once that folder's messages
                                        // are done.
                                        if (!chkMerge.Checked)
                                        {
                                            writerMbox = new Aspose.Email.Storage.Mbox.MboxrdStorageWriter(MBoxFile, false);
                                        }

                                        try
                                        {
                                            if (progBar.InvokeRequired)
                                                progBar.Invoke((MethodInvoker)delegate
                                                {
                                                    LBLTotalNumberOfFiles.Text = "Creating Folder";
                                                    LBLTotalNumberOfFiles.Text = "Adding Folder: " + path + "<BR>";
                                                });
                                            else
                                            {
                                                LBLTotalNumberOfFiles.Text = "Creating Folder";
                                                LBLTotalNumberOfFiles.Text = "Adding Folder: " + path + "<BR>";
                                                LBLTotalNumberOfFiles.Refresh();
                                            };
                                            mailFolder = _current.FolderPath;

                                            List<SevenZip.ArchiveFileInfo> MsgFileList = GetMsgFiles(mailFolder);
                                            int i = 0;

                                            // The range is set but never advanced in this branch.
                                            // The labels are the only per-message progress.
                                            if (progBar.InvokeRequired)
                                                progBar.Invoke((MethodInvoker)delegate
                                                {
                                                    progBar.Maximum = MsgFileList.Count + 2;
                                                });
                                            else
                                            {
                                                progBar.Maximum = MsgFileList.Count + 2;
                                            }

                                            foreach (SevenZip.ArchiveFileInfo msgFile in MsgFileList)
                                            {
                                                OLMMessageInfo clsmsg = olmReader.ReadMapiInformation(msgFile, msgFile.FileName);
                                                // Any messagetype other than "message" is read and
                                                // dropped, so contacts, appointments, tasks and
                                                // notes never reach the MBOX file.
                                                if (clsmsg.messagetype == "message")
                                                {
                                                    // The same cap as in the other branches. At i = 30 a
                                                    // non-premium run stops reading this folder's
                                                    // entries, and in this branch that count includes
                                                    // messages the date filter excluded.
                                                    if (SoftwareAs.ToLower() != "premium" && i > 29)
                                                    {
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        // A failure with one message, whether converting,
                                                        // saving, loading or writing, is swallowed here, so
                                                        // the next message is still tried.
                                                        try
                                                        {
                                                            MapiMessage Msg = olmReader.ConvertMessage(clsmsg);
                                                            IsDateFilterApply = false;

                                                            if (rdoDateBetween.Checked)
                                                            {
                                                                if (isValidTime(Msg.DeliveryTime, dtpFrom.Value, dtpTo.Value))
                                                                {
                                                                    IsDateFilterApply = false;
                                                                }
                                                                else
                                                                {
                                                                    IsDateFilterApply = true;
                                                                }
                                                            }
                                                            if (!IsDateFilterApply)
                                                            {
                                                                // Each message is saved to an EML file in tempPath,
                                                                // loaded back as a MailMessage for the writer, and
                                                                // then deleted. The name comes from i, so it is
                                                                // unique within the folder. If a step fails, the
                                                                // temporary file can stay and i is not incremented,
                                                                // so the next message reuses that name and its Save
                                                                // replaces the file.
                                                                string tempFile = tempPath + "\\" + i + ".eml";
                                                                Msg.Save(tempFile, Aspose.Email.SaveOptions.DefaultEml);
                                                                writerMbox.WriteMessage(Aspose.Email.MailMessage.Load(tempFile));
                                                                File.Delete(tempFile);
                                                            }
                                                            // i goes up for every message that converts, kept or
                                                            // filtered. Only messages that pass the date test
                                                            // are written.
                                                            i++;

                                                            if (LBLCurrentEvent.InvokeRequired)
                                                                LBLCurrentEvent.Invoke((MethodInvoker)delegate
                                                                {
                                                                    if (Msg.Subject != null)
                                                                        LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject + "<BR>";
                                                                });
                                                            else if (Msg.Subject != null)
                                                            {
                                                                LBLCurrentEvent.Text = "Message " + i + " : " + Msg.Subject + "<BR>";
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                }
                                                clsmsg = null;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // Disposing the per-folder writer finishes that folder's
                                        // file. This call sits after the catch, so it also runs
                                        // when a message step failed part way.
                                        if (!chkMerge.Checked)
                                        {
                                            writerMbox.Dispose();
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        // The merged writer is disposed once, after every folder. If an exception
                        // escapes to the outer catch first, this call is skipped.
                        if (chkMerge.Checked)
                        {
                            writerMbox.Dispose();
                        }
                    }
                    // Completion steps: the buttons are enabled again, the progress and labels are
                    // cleared, the spinner stops and the status label shows the finished text.
                    if (btnConvert.InvokeRequired)
                        btnConvert.Invoke((MethodInvoker)delegate
                        {
                            btnConvert.Enabled = true;
                            btnCheckAll.Enabled = true;
                            btnSelectSourceOLM.Enabled = true;
                            btnDestinationFolder.Enabled = true;
                            progBar.Value = 0;
                            LBLTotalNumberOfFiles.Text = "";
                            pctWaitingProgress.Visible = false;
                            progressSpinner1.Active = false;
                            LBLCurrentEvent.Text = "Process Completed.";
                            // MessageBox.Show runs inside the Invoke delegate on the UI thread, so
                            // the worker stays blocked in Invoke until the user closes the box.
                            // Only then is the folder opened and ReleaseStore reached.
                            MessageBox.Show("Process Completed.", pd.pd_title);
                            // Starting a process with a directory path asks the shell to open that
                            // folder. If it throws, the exception leaves Invoke after the buttons
                            // have been enabled, skips ReleaseStore below, and reaches the catch.
                            Process.Start(DestinationDrive);
                        });
                    else
                    {
                        btnConvert.Enabled = true;
                        btnCheckAll.Enabled = true;
                        btnSelectSourceOLM.Enabled = true;
                        btnDestinationFolder.Enabled = true;
                        progBar.Value = 0;
                        LBLTotalNumberOfFiles.Text = "";
                        pctWaitingProgress.Visible = false;
                        progressSpinner1.Active = false;
                        LBLCurrentEvent.Text = "Process Completed.";
                        MessageBox.Show("Process Completed.", pd.pd_title);
                        Process.Start(DestinationDrive);
                    }
                    // This runs for every destination type, not only PST, after the completion UI
                    // has finished and the user has closed the box.
                    ReleaseStore();
                }
                catch (Exception ex)
                {
                    // ReleaseStore is called before any UI work, so the store is released even
                    // when the Invoke below fails.
                    ReleaseStore();
                    // Invoke is called here without testing InvokeRequired, which suits a handler
                    // that runs on a worker thread.
                    btnConvert.Invoke((MethodInvoker)delegate
                    {
                        if (btnConvert.Enabled)
                            return; // completed: only opening the output folder failed
                        // This restores the same controls as the completion block but leaves
                        // progBar.Value and the labels as they were when the failure happened.
                        btnConvert.Enabled = true;
                        btnCheckAll.Enabled = true;
                        btnSelectSourceOLM.Enabled = true;
                        btnDestinationFolder.Enabled = true;
                        pctWaitingProgress.Visible = false;
                        progressSpinner1.Active = false;
                        // Only the exception message is shown, under the title from pd. Entries
                        // already written to the destination stay.
                        MessageBox.Show(ex.Message, pd.pd_title);
                    });
                }

            }
        }
    }
}
