/*
 * Exports entries of an OLM archive (FileList, read and converted through olmReader) into a PST
 * store, into one file per item (MSG, EML, EMLX, HTML, MHTML, VCF or ICS), or into a single MBOX
 * file. The owner sets the public properties before showing the form, and Load turns them into
 * ExportItemIndex and a configured olmReader. The radio buttons pick SelectedExtension and the
 * item set, and Output_Click picks a timestamped output folder. Browse_Click then runs LoadData on
 * a BackgroundWorker, which marshals every control update back through Invoke. CancelFlag is
 * shared between the UI handlers and the worker; storeinfo is opened by CreatePST and closed by
 * ReleaseStore.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Aspose.Email;
using Aspose.Email.Calendar;
using BrightIdeasSoftware;
using SevenZip;
using Object = System.Object;
using Environment = System.Environment;
using Timer = System.Windows.Forms.Timer;
using ListView = System.Windows.Forms.ListView;
using System.Threading;
using System.Globalization;
using Aspose.Email.Storage.Mbox;

namespace GardeLin
{
    /// <summary>
    /// Export dialog whose state is split between owner-supplied properties, choices made through
    /// its own controls, and the PST and reader objects held open while LoadData runs.
    /// </summary>
    public class RightExportItems : Form
    {
        #region Variables
        /// <summary>
        /// Archive entries that can be exported; every value in ExportItemIndex is a position in
        /// this list, and LoadData reads entries only through those positions.
        /// </summary>
        public List<ArchiveFileInfo> FileList { get; set; }
        /// <summary>
        /// Source folder label; LoadData strips ".pst\"", slashes, backslashes, quotes and the
        /// lowercase words "outbox", "sent" and "delete items" from it to name the target folder.
        /// The replacements are case-sensitive and also match inside longer words, so "Consent"
        /// becomes "Con".
        /// </summary>
        public string SelectedFolder { get; set; }
        /// <summary>
        /// Compared with "1" in Browse_Click, where any other value only shows a notice, and
        /// lowercased against "scan" in LoadData, where any other value caps the count of exported
        /// items; it must be non-null once an export starts, because ToLower is called on it.
        /// </summary>
        public string SoftwareAs { get; set; }
        /// <summary>
        /// Base name of the PST file and display name given to its store; an empty value makes
        /// CreatePST skip both the rename and the predefined folders.
        /// </summary>
        public string DestinationStoreName { get; set; }
        /// <summary>
        /// LoadData does nothing at all unless a file exists at this path, not even disabling the
        /// buttons.
        /// </summary>
        public string OLMFilePath { get; set; }
        public List<clsFolderList> FolderList { get; set; }
        public List<MapiMessage> tempMessageList { get; set; }
        /// <summary>
        /// Positions into FileList, in export order; rebuilt by Load and by the item radio buttons,
        /// and the order also decides the running file numbers in the per-file formats.
        /// </summary>
        public List<int> ExportItemIndex { get; set; }
        /// <summary>
        /// List view owned by the caller; SelectedItems_CheckedChanged and
        /// CheckedItems_CheckedChanged read its selection and check marks to build ExportItemIndex.
        /// </summary>
        public FastObjectListView objectListView1 { get; set; }
        /// <summary>
        /// Uppercase format tag set by the format radio buttons; LoadData compares it exactly, so a
        /// tag other than the listed ones runs no export branch and goes straight to the completion
        /// message.
        /// </summary>
        string SelectedExtension;
        /// <summary>
        /// Empty until Output_Click runs; after that it ends with a backslash and names a folder
        /// that already exists, because Output_Click creates it at once.
        /// </summary>
        string SelectedOutput;
        string SelectedDest;
        /// <summary>
        /// Supplies pd_title, the caption of every message box this form shows.
        /// </summary>
        public Product pd { get; set; }
        /// <summary>
        /// Read only by the cancel and closing handlers, which try to suspend it while it is
        /// running.
        /// </summary>
        Thread thread;
        ThreadStart start;
        /// <summary>
        /// PST folder that receives converted items; AddFolder(string) sets it and LoadData adds
        /// every kind of item to it.
        /// </summary>
        FolderInfo rootobj;
        /// <summary>
        /// Open PST store; CreatePST assigns it, both AddFolder overloads walk its folders, and
        /// ReleaseStore disposes it at the end of each run.
        /// </summary>
        PersonalStorage storeinfo;
        /// <summary>
        /// Created in Load; reads an archive entry into OLMMessageInfo and converts it to MAPI
        /// objects for all export branches.
        /// </summary>
        OutlookConvertorLib.OlmConvertor olmReader;
        /// <summary>
        /// 0 while an export may run, 1 once the user cancels or the form closes; the worker polls
        /// it only before each archive entry, so a cancel takes effect between entries and not in
        /// the middle of one entry's list.
        /// </summary>
        int CancelFlag;
        #endregion

        #region GUI
        /// <summary>
        /// The defaults match the designer: PST is the checked format and no output folder has been
        /// chosen yet, so Browse_Click refuses to start until Output_Click has run.
        /// </summary>
        public RightExportItems()
        {
            SelectedExtension = "PST";
            SelectedOutput = "";
            SelectedDest = "";
            InitializeComponent();
        }

        /// <summary>
        /// Maps the PST radio button to the tag LoadData branches on; the other format handlers
        /// follow the same pattern with their own tags.
        /// </summary>
        private void PST_CheckedChanged(object sender, EventArgs e)
        {
            SelectedExtension = "PST";
        }

        /// <summary>
        /// The Browse button both starts the export and closes the form: while its text is "Browse"
        /// and a format tag is set it validates and starts the worker, otherwise it closes the
        /// dialog.
        /// </summary>
        private void Browse_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared so that a cancel from an earlier run does not stop the new run at its
                // first entry.
                CancelFlag = 0;
                if (SelectedExtension != "" && Browse.Text == "Browse")
                {
                    // Every branch writes under SelectedOutput, so the run is refused until a
                    // folder has been picked.
                    if (SelectedOutput == "")
                    {
                        MessageBox.Show("Please Select Output Location.", pd.pd_title);
                        return;
                    }                    

                    // Only a notice; the run still starts after the message box is dismissed.
                    if (SoftwareAs != "1")
                    {
                        MessageBox.Show("Please Select MAPI Property to access data in Windows Explorer and Search result in other too.", pd.pd_title);
                    }

                    try
                    {
                        // The worker keeps the form responsive during a long export; it has no
                        // completion handler, so LoadData itself restores the controls at the end.
                        BackgroundWorker bw = new BackgroundWorker();
                        bw.DoWork += new DoWorkEventHandler(LoadData);
                        bw.RunWorkerAsync();
                    }
                    catch (Exception a)
                    {

                    }
                }
                else
                {                    
                    // Reached when the button text is no longer "Browse" or no format tag is set.
                    this.Close();
                }
            }
            catch (Exception x)
            {
                // Only errors raised on the UI thread before the worker starts arrive here; errors
                // inside LoadData are handled by its own catch.
                MessageBox.Show(x.Message, pd.pd_title);
            }
        }

        /// <summary>
        /// Worker-thread body of the export: it disables Browse and shows the spinner, runs the
        /// branch for SelectedExtension over every index in ExportItemIndex, then re-enables
        /// Browse, shows the completion message and opens the output folder. Browse.Enabled doubles
        /// as the "finished" marker that the catch at the end checks, so the order of those final
        /// steps matters.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (File.Exists(OLMFilePath))
            {
                try
                {
                    // The InvokeRequired/else pair recurs throughout: when run by the
                    // BackgroundWorker the controls must be changed on the UI thread through
                    // Invoke, and the else branch covers a direct call from the UI thread.
                    if (Browse.InvokeRequired)
                    {
                        Browse.Invoke((MethodInvoker)delegate ()
                        {
                            Browse.Enabled = false;
                            pnlLoading.Visible = true;
                            loadingCircle1.Active = true;
                        });
                    }
                    else
                    {
                        Browse.Enabled = false;
                        pnlLoading.Visible = true;
                        loadingCircle1.Active = true;
                    }

                    // With an empty FileList no branch runs, and the user still gets the
                    // completion message for an export that wrote nothing.
                    if (FileList.Count > 0)
                    {
                        if (SelectedExtension == "PST")
                        {
                            // Opens storeinfo first, because both AddFolder calls below read its
                            // root folder; getPSTPath adds a timestamp when a PST with the plain
                            // name already exists, so an old file is not reused.
                            CreatePST(getPSTPath(SelectedOutput), DestinationStoreName);

                            try
                            {
                                string path = SelectedFolder;

                                // Trace: "\"Inbox.pst\"" loses ".pst\"" to give "\"Inbox", then
                                // the quote to give "Inbox". Because every separator is removed,
                                // AddFolder later sees one segment and works one level below the
                                // root.
                                path = path.Replace(".pst\"", "");
                                path = path.Replace(@"\", "");
                                path = path.Replace(@"/", "");
                                path = path.Replace("\"", "");
                                path = path.Replace("outbox", "");
                                path = path.Replace("sent", "");
                                path = path.Replace("delete items", "");
                                // The typed overload must run first so that a missing folder is
                                // created with a type inferred from its name; the second call then
                                // finds that folder by display name and returns it as rootobj
                                // instead of creating an untyped one.
                                AddFolder(path, "");
                                rootobj = AddFolder(path);
                                try
                                {
                                    // Any control created on the UI thread can carry the Invoke,
                                    // so progressBar2 is used to marshal a label update here.
                                    if (progressBar2.InvokeRequired)
                                    {
                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                        {
                                            lblProcessing.Text = "";
                                            lblProcessing.Text = "Processing " + path + "...";
                                            lblProcessing.Refresh();
                                        });
                                    }
                                    else
                                    {
                                        lblProcessing.Text = "";
                                        lblProcessing.Text = "Processing " + path + "...";
                                        lblProcessing.Refresh();
                                    }
                                    // Counts the items converted in the current group; it drives
                                    // both the progress value and the 30-item cap, and the
                                    // contact, appointment, task and note groups reset it.
                                    int i = 0;
                                    if (progressBar2.InvokeRequired)
                                    {
                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                        {                                        
                                            // Sized from the whole FileList plus two, so the
                                            // message count of this run cannot pass Maximum while
                                            // no other group has rescaled the bar.
                                            progressBar2.Maximum = FileList.Count + 2;
                                        });
                                    }
                                    else
                                    {     
                                        progressBar2.Maximum = FileList.Count + 2;
                                    }
                                    foreach (int j in ExportItemIndex)
                                    {
                                        if (CancelFlag == 1) break;
                                        // Each index is resolved against FileList and read once;
                                        // messagetype then decides which conversion applies.
                                        ArchiveFileInfo fileInfo = FileList[j];
                                        OLMMessageInfo TempMessage = olmReader.ReadMapiInformation(fileInfo, fileInfo.FileName);
                                        if (TempMessage.messagetype == "message")
                                        {
                                            // Unless SoftwareAs is "scan" in any case, the check
                                            // stops once 30 messages are done: i counts 0 to 29,
                                            // and at i = 30 the break leaves the whole entry loop,
                                            // so later contacts, appointments, tasks and notes are
                                            // not read either.
                                            if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                            MapiMessage message = olmReader.ConvertMessage(TempMessage);
                                            // Every message goes into the single folder found by
                                            // AddFolder; the archive's own folder layout is not
                                            // rebuilt in the PST.
                                            rootobj.AddMessage(message);
                                            i++;
                                            // One marshalled call updates both the bar and the
                                            // label, which keeps them consistent while the worker
                                            // moves on.
                                            if (lblinfo.InvokeRequired)
                                            {
                                                lblinfo.Invoke((MethodInvoker)delegate ()
                                                {                                                
                                                    progressBar2.Value = i;
                                                    if (message.Subject != null)
                                                    {
                                                        lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                    }
                                                });
                                            }
                                            else if (message.Subject != null)
                                            {      
                                                lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                            }
                                        }
                                        else if (TempMessage.messagetype == "contact")
                                        {
                                            i = 0;
                                            if (TempMessage.ContactInfo != null)
                                            {
                                                if (progressBar2.InvokeRequired)
                                                {
                                                    progressBar2.Invoke((MethodInvoker)delegate ()
                                                    {
                                                        progressBar2.Maximum = TempMessage.ContactInfo.Count;
                                                    });
                                                }
                                                else
                                                {
                                                    progressBar2.Maximum = TempMessage.ContactInfo.Count;
                                                }
                                                foreach (ContactInfoData ContactInfo in TempMessage.ContactInfo)
                                                {
                                                    // Here the break only leaves the contact list, so
                                                    // after 30 contacts the worker continues with the
                                                    // next archive entry.
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                                    Aspose.Email.Mapi.MapiContact message = olmReader.ConvertToVCard(ContactInfo);
                                                    // Contacts, calendars, tasks and notes go through
                                                    // AddMapiMessageItem into the same rootobj folder
                                                    // that holds the messages.
                                                    rootobj.AddMapiMessageItem(message);
                                                    i++;
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            progressBar2.Value = i;
                                                            if (message.Subject != null)
                                                                lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                        });
                                                    }
                                                    else
                                                    {
                                                        progressBar2.Value = i;
                                                        if (message.Subject != null)
                                                            lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                    }
                                                }
                                            }
                                        }
                                        else if (TempMessage.messagetype == "appointment")
                                        {
                                            i = 0;
                                            if (TempMessage.appointmentList != null)
                                            {
                                                if (progressBar2.InvokeRequired)
                                                {
                                                    progressBar2.Invoke((MethodInvoker)delegate ()
                                                    {
                                                        progressBar2.Maximum = TempMessage.appointmentList.Count;
                                                    });
                                                }
                                                else
                                                {
                                                    progressBar2.Maximum = TempMessage.appointmentList.Count;
                                                }
                                                foreach (AppointmentInfoData appointment in TempMessage.appointmentList)
                                                {
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                                    Aspose.Email.Mapi.MapiCalendar message = olmReader.ConvertToCalendar(appointment);
                                                    rootobj.AddMapiMessageItem(message);
                                                    i++;
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            progressBar2.Value = i;
                                                            if (message.Subject != null)
                                                                lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                        });
                                                    }
                                                    else
                                                    {
                                                        progressBar2.Value = i;
                                                        if (message.Subject != null)
                                                            lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                    }
                                                }
                                            }
                                        }
                                        else if (TempMessage.messagetype == "contacttask")
                                        {
                                            i = 0;
                                            if (TempMessage.taskList != null)
                                            {
                                                if (progressBar2.InvokeRequired)
                                                {
                                                    progressBar2.Invoke((MethodInvoker)delegate ()
                                                    {
                                                        progressBar2.Maximum = TempMessage.taskList.Count;
                                                    });
                                                }
                                                else
                                                {
                                                    progressBar2.Maximum = TempMessage.taskList.Count;
                                                }
                                                foreach (TaskInfoData tasklist in TempMessage.taskList)
                                                {
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                                    var message = olmReader.ConvertToTask(tasklist);
                                                    rootobj.AddMapiMessageItem(message);
                                                    i++;
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            progressBar2.Value = i;
                                                            if (message.Subject != null)
                                                                lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                        });
                                                    }
                                                    else
                                                    {
                                                        progressBar2.Value = i;
                                                        if (message.Subject != null)
                                                            lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                    }
                                                }
                                            }
                                        }
                                        else if (TempMessage.messagetype == "stickynote")
                                        {
                                            i = 0;
                                            if (TempMessage.noteList != null)
                                            {
                                                if (progressBar2.InvokeRequired)
                                                {
                                                    progressBar2.Invoke((MethodInvoker)delegate ()
                                                    {
                                                        progressBar2.Maximum = TempMessage.noteList.Count;
                                                    });
                                                }
                                                else
                                                {
                                                    progressBar2.Maximum = TempMessage.noteList.Count;
                                                }
                                                foreach (NoteInfoData notelist in TempMessage.noteList)
                                                {
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                                    var message = olmReader.ConvertToNote(notelist);
                                                    rootobj.AddMapiMessageItem(message);
                                                    i++;
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            progressBar2.Value = i;
                                                            if (message.Subject != null)
                                                                lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                        });
                                                    }
                                                    else
                                                    {
                                                        progressBar2.Value = i;
                                                        if (message.Subject != null)
                                                            lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                    }
                                                }
                                            }
                                        }
                                        // Drops the reference to the parsed entry before the next
                                        // one is read.
                                        TempMessage = null;
                                    }
                                }
                                catch
                                {
                                    // Rethrown unchanged so that the outer catch of LoadData
                                    // releases the PST and reports the message to the user.
                                    throw;
                                }
                            }
                            catch
                            {
                                throw;
                            }                            
                        }
                        else if (SelectedExtension == "MSG" || SelectedExtension == "VCF" || SelectedExtension == "ICS" || SelectedExtension == "EML" || SelectedExtension == "EMLX" || SelectedExtension == "HTML" || SelectedExtension == "MHTML")
                        {
                            try
                            {
                                string path = SelectedFolder;

                                path = path.Replace(".pst\"", "");
                                path = path.Replace(@"\", "");
                                path = path.Replace(@"/", "");
                                path = path.Replace("\"", "");
                                path = path.Replace("outbox", "");
                                path = path.Replace("sent", "");
                                path = path.Replace("delete items", "");
                              
                                // getValidFolderName removes characters Windows rejects in folder
                                // names; CreateDirectory does nothing if the folder already
                                // exists, so a second run into the same output folder reuses it.
                                String extractFolder = SelectedOutput + "\\" + getValidFolderName(path);
                                System.IO.Directory.CreateDirectory(extractFolder);
                             
                                try
                                {
                                    if (progressBar2.InvokeRequired)
                                    {
                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                        {
                                            lblProcessing.Text = "";
                                            lblProcessing.Text = "Processing " + path + "...";
                                            lblProcessing.Refresh();
                                        });
                                    }
                                    else
                                    {
                                        lblProcessing.Text = "";
                                        lblProcessing.Text = "Processing " + path + "...";
                                        lblProcessing.Refresh();
                                    }
                                    // Counts saved items for the cap and the progress bar; it only
                                    // grows when a file is actually written, so with VCF selected
                                    // messages are never saved and never count toward the cap.
                                    int i = 0;
                                    // Running number shared by every item kind in this run, so
                                    // names never repeat within it: the first saved item is
                                    // "0.msg" or "0.eml", the third "2.msg", whatever their kinds.
                                    int fileNo = 0;
                                    if (progressBar2.InvokeRequired)
                                    {
                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                        {
                                            progressBar2.Maximum = FileList.Count + 2;
                                        });
                                    }
                                    else
                                    {
                                        progressBar2.Maximum = FileList.Count + 2;
                                    }
                                    foreach (int j in ExportItemIndex)
                                    {
                                        if (CancelFlag == 1) break;
                                        ArchiveFileInfo fileInfo = FileList[j];
                                        OLMMessageInfo TempMessage = olmReader.ReadMapiInformation(fileInfo, fileInfo.FileName);                                       
                                        if (TempMessage.messagetype == "message")
                                        {                                            
                                            MapiMessage message;

                                            // The same 30-message cap as in the PST branch, and
                                            // this break also ends the whole entry loop.
                                            if (SoftwareAs.ToLower() != "scan" && i > 29) break;

                                            message = olmReader.ConvertMessage(TempMessage);
                                            if (SelectedExtension == "MSG")
                                            {
                                                // With MSG, messages go out in their native MAPI
                                                // form; the other formats below choose a save type
                                                // through SaveOptions.
                                                message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".msg");
                                                i++;
                                            }
                                            else if (SelectedExtension == "EML")
                                            {
                                                // Stored as EML through the library's default EML
                                                // save options.
                                                message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".eml", SaveOptions.DefaultEml);
                                                i++;
                                            }
                                            else if (SelectedExtension == "EMLX")
                                            {
                                                // EMLX, HTML and MHTML differ only in the
                                                // MailMessageSaveType passed to
                                                // SaveOptions.CreateSaveOptions and in the file
                                                // extension.
                                                message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".emlx", SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlxFormat));
                                                i++;
                                            }
                                            else if (SelectedExtension == "HTML")
                                            {
                                                message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".html", SaveOptions.CreateSaveOptions(MailMessageSaveType.HtmlFormat));
                                                i++;
                                            }
                                            else if (SelectedExtension == "MHTML")
                                            {
                                                message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".mhtml", SaveOptions.CreateSaveOptions(MailMessageSaveType.MHtmlFormat));
                                                i++;
                                            }
                                            if (lblinfo.InvokeRequired)
                                            {
                                                lblinfo.Invoke((MethodInvoker)delegate ()
                                                {
                                                    progressBar2.Value = i;
                                                    if (message.Subject != null)
                                                    {
                                                        lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                    }
                                                });
                                            }
                                            else
                                            {
                                                if (message.Subject != null)
                                                {
                                                    lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                }
                                            }
                                        }
                                        else if (TempMessage.messagetype == "contact")
                                        {
                                            // Contacts are written only for MSG and VCF; under any
                                            // other format the loop still converts them but saves
                                            // nothing, and fileNo and i stay unchanged.
                                            if (TempMessage.ContactInfo != null)
                                            {
                                                if (progressBar2.InvokeRequired)
                                                {
                                                    progressBar2.Invoke((MethodInvoker)delegate ()
                                                    {
                                                        progressBar2.Maximum = TempMessage.ContactInfo.Count;
                                                    });
                                                }
                                                else
                                                {
                                                    progressBar2.Maximum = TempMessage.ContactInfo.Count;
                                                }
                                                // Reset so that the cap counts contacts per entry;
                                                // the appointment, task and note branches below do
                                                // not reset i and keep counting from its current
                                                // value.
                                                i = 0;
                                                foreach (ContactInfoData ContactInfo in TempMessage.ContactInfo)
                                                {
                                                    
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;

                                                    Aspose.Email.Mapi.MapiContact message = olmReader.ConvertToVCard(ContactInfo);
                                                    if (SelectedExtension == "MSG")
                                                    {
                                                        message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".msg", ContactSaveFormat.Msg);
                                                        i++;
                                                    }
                                                    else if (SelectedExtension == "VCF")
                                                    {
                                                        message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".vcf", ContactSaveFormat.VCard);
                                                        i++;
                                                    }
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            try
                                                            {
                                                                progressBar2.Value = i;
                                                                // Subject.ToString throws when the subject is null;
                                                                // the empty catch then leaves the label unchanged,
                                                                // and it also absorbs a progress value above the
                                                                // bar's Maximum.
                                                                lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject.ToString() + "...";
                                                            }
                                                            catch { }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            progressBar2.Value = i;
                                                            lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject.ToString() + "...";
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }
                                        }
                                        else if (TempMessage.messagetype == "appointment")
                                        {
                                            if (TempMessage.appointmentList != null)
                                            {
                                                foreach (AppointmentInfoData appointment in TempMessage.appointmentList)
                                                {
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                                    Aspose.Email.Mapi.MapiCalendar message = olmReader.ConvertToCalendar(appointment);
                                                    // Appointments are written only for MSG or ICS.
                                                    if (SelectedExtension == "MSG")
                                                    {
                                                        message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".msg", AppointmentSaveFormat.Msg);
                                                        i++;
                                                    }
                                                    else if (SelectedExtension == "ICS")
                                                    {
                                                        message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".ics", AppointmentSaveFormat.Ics);
                                                        i++;
                                                    }
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            try
                                                            {
                                                                progressBar2.Value = i;
                                                                lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject.ToString() + "...";
                                                            }
                                                            catch { }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            progressBar2.Value = i;
                                                            lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject.ToString() + "...";
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }
                                        }
                                        else if (TempMessage.messagetype == "contacttask")
                                        {
                                            if (TempMessage.taskList != null)
                                            {
                                                foreach (TaskInfoData tasklist in TempMessage.taskList)
                                                {
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                                    var message = olmReader.ConvertToTask(tasklist);
                                                    // Tasks are written only when MSG is selected; under
                                                    // every other format they are converted and dropped.
                                                    if (SelectedExtension == "MSG")
                                                    {
                                                        message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".msg", TaskSaveFormat.Msg);
                                                        i++;
                                                    }
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            try
                                                            {
                                                                progressBar2.Value = i;
                                                                // Task and note labels show only the counter, with
                                                                // no subject.
                                                                lblinfo.Text = "Item in Process:" + i.ToString();
                                                            }
                                                            catch { }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            progressBar2.Value = i;
                                                            lblinfo.Text = "Item in Process:" + i.ToString();
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }
                                        }
                                        else if (TempMessage.messagetype == "stickynote")
                                        {
                                            if (TempMessage.noteList != null)
                                            {
                                                foreach (NoteInfoData notelist in TempMessage.noteList)
                                                {
                                                    if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                                    var message = olmReader.ConvertToNote(notelist);
                                                    // Notes, like tasks, are written only when MSG is
                                                    // selected.
                                                    if (SelectedExtension == "MSG")
                                                    {
                                                        message.Save(extractFolder + "\\" + (fileNo++).ToString() + ".msg", NoteSaveFormat.Msg);
                                                        i++;
                                                    }
                                                    if (progressBar2.InvokeRequired)
                                                    {
                                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                                        {
                                                            try
                                                            {
                                                                progressBar2.Value = i;
                                                                lblinfo.Text = "Item in Process:" + i.ToString();
                                                            }
                                                            catch { }
                                                        });
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            progressBar2.Value = i;
                                                            lblinfo.Text = "Item in Process:" + i.ToString();
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }
                                        }
                                        // Releases the parsed entry before the next index is read.
                                        TempMessage = null;
                                    }
                                }
                                catch
                                {

                                }
                                try
                                {
                                    // Counts only .msg files. When none exist the folder is
                                    // deleted; Directory.Delete without recursion throws on a
                                    // folder that still holds .eml, .vcf or other files, and the
                                    // empty catch keeps that folder.
                                    int emptyCount = Directory.GetFiles(extractFolder,"*.msg",SearchOption.AllDirectories).Length;

                                    if (emptyCount == 0 && Directory.Exists(extractFolder))                                          
                                    {
                                        Directory.Delete(extractFolder);
                                    }
                                }
                                catch
                                {}
                            }
                            catch { }                            
                        }
                        else if (SelectedExtension == "MBOX")
                        {
                            // Declared outside the try so that it is still in scope for Dispose
                            // after the loop.
                            MboxStorageWriter mboxwriter = null;
                            String fileName = "";
                            try
                            {
                                string path = SelectedFolder;
                                path = path.Replace(".pst\"", "");
                                path = path.Replace(@"\", "");
                                path = path.Replace(@"/", "");
                                path = path.Replace("\"", "");
                                path = path.Replace("outbox", "");
                                path = path.Replace("sent", "");
                                path = path.Replace("delete items", "");
                                // Folder naming is the same as in the per-file branch; the MBOX
                                // file goes inside that folder.
                                String extractFolder = SelectedOutput + "\\" + getValidFolderName(path);

                                System.IO.Directory.CreateDirectory(extractFolder);

                                // DirectoryInfo.Name is the last path segment, so an extract
                                // folder ending in "\Inbox" produces "Inbox\Inbox.mbox".
                                String folderName = new DirectoryInfo(extractFolder).Name;

                                fileName = extractFolder + "\\" + folderName + ".mbox";

                                // create mbox
                                mboxwriter = new MboxrdStorageWriter(fileName, false);

                                try
                                {
                                    if (progressBar2.InvokeRequired)
                                    {
                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                        {
                                            lblProcessing.Text = "";
                                            lblProcessing.Text = "Processing " + path + "...";
                                            lblProcessing.Refresh();
                                        });
                                    }
                                    else
                                    {
                                        lblProcessing.Text = "";
                                        lblProcessing.Text = "Processing " + path + "...";
                                        lblProcessing.Refresh();
                                    }
                                    int i = 0;
                                    if (progressBar2.InvokeRequired)
                                    {
                                        progressBar2.Invoke((MethodInvoker)delegate ()
                                        {
                                            progressBar2.Maximum = FileList.Count + 2;
                                        });
                                    }
                                    else
                                    {
                                        progressBar2.Maximum = FileList.Count + 2;
                                    }

                                    foreach (int j in ExportItemIndex)
                                    {
                                        if (CancelFlag == 1) break;
                                        ArchiveFileInfo fileInfo = FileList[j];
                                        OLMMessageInfo TempMessage = olmReader.ReadMapiInformation(fileInfo, fileInfo.FileName);

                                        // Only "message" entries are written to the MBOX;
                                        // contacts, appointments, tasks and notes are read and
                                        // then ignored.
                                        if (TempMessage.messagetype == "message")
                                        {
                                            // The same 30-message cap; the break ends the entry
                                            // loop and the writer is still disposed below.
                                            if (SoftwareAs.ToLower() != "scan" && i > 29) break;
                                        
                                            try
                                            {
                                                MapiMessage message = olmReader.ConvertMessage(TempMessage);
                                           
                                                // The MAPI message is saved as a temporary EML under
                                                // tempPath, named by the counter, and reloaded as a
                                                // MailMessage, the form WriteMessage takes. The file
                                                // is deleted before the counter moves on, so names
                                                // can repeat safely.
                                                string rootDir = tempPath + "\\" + i.ToString() + ".eml";

                                                message.Save(rootDir, SaveOptions.DefaultEml);

                                                mboxwriter.WriteMessage(MailMessage.Load(rootDir));

                                                File.Delete(rootDir);
                                                i++;
                                                if (lblinfo.InvokeRequired)
                                                {
                                                    lblinfo.Invoke((MethodInvoker)delegate ()
                                                    {
                                                        progressBar2.Value = i;
                                                        if (message.Subject != null)
                                                        {
                                                            lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                        }
                                                    });
                                                }
                                                else
                                                {
                                                    if (message.Subject != null)
                                                    {
                                                        lblinfo.Text = "Item in Process:" + i + " | Subject: " + message.Subject + "...";
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        TempMessage = null;
                                    }
                                }
                                catch
                                {
                                
                                }
                                // Runs even after a loop error, because the inner catch absorbs
                                // it; disposing closes the MBOX file.
                                mboxwriter.Dispose();
                            }
                            catch
                            {
                                
                            }
                        }
                    }

                    // After a cancel the store is released and no completion message is shown or
                    // folder opened; the controls are not restored.
                    if (CancelFlag == 1)
                    {
                        ReleaseStore();
                        return;
                    }
                    // Browse is re-enabled first so that, if opening the folder with Process.Start
                    // throws, the catch below can tell the export had already finished.
                    if (Browse.InvokeRequired)
                    {
                        Browse.Invoke((MethodInvoker)delegate ()
                        {                            
                            Browse.Enabled = true;
                            progressBar2.Value = 0;
                            lblProcessing.Text = "";
                            pnlLoading.Visible = false;
                            loadingCircle1.Active = false;
                            lblinfo.Text = "Conversion process has been completed.";
                            MessageBox.Show("Conversion process has been completed.", pd.pd_title);
                            // Asks the shell to open the output folder in a window.
                            System.Diagnostics.Process.Start(SelectedOutput);                           
                        });
                    }
                    else
                    {
                        Browse.Enabled = true;
                        progressBar2.Value = 0;
                        lblProcessing.Text = "";
                        pnlLoading.Visible = false;
                        loadingCircle1.Active = false;
                        lblinfo.Text = "Conversion process has been completed.";
                        MessageBox.Show("Conversion process has been completed.", pd.pd_title);
                        System.Diagnostics.Process.Start(SelectedOutput);
                    }
                    // ReleaseStore swallows its own errors, so it is also called after the
                    // per-file and MBOX runs, when no PST may have been opened.
                    ReleaseStore();
                }
                catch(Exception e)
                {
                    // Freed before anything is shown, so the PST file is closed even while the
                    // error box waits for the user.
                    ReleaseStore();
                    // This catch runs on the worker thread, so the UI is always restored through
                    // Invoke, never directly.
                    Browse.Invoke((MethodInvoker)delegate ()
                    {
                        if (Browse.Enabled)
                            return; // completed: only opening the output folder failed
                        Browse.Enabled = true;
                        progressBar2.Value = 0;
                        pnlLoading.Visible = false;
                        loadingCircle1.Active = false;
                        MessageBox.Show(e.Message, pd.pd_title);
                    });
                }
            }
        }

        /// <summary>
        /// Removes the nine characters Windows rejects in file and folder names, plus the literal
        /// text "file path", then trims trailing dots. Example: "Q1: Plans?." loses ':' and '?' to
        /// give "Q1 Plans.", and TrimEnd gives "Q1 Plans". An empty result puts the extract folder
        /// right at SelectedOutput.
        /// </summary>
        private string getValidFolderName(string fileName)
        {
            String validName = fileName;
            validName = validName.Replace("\\", "");
            validName = validName.Replace("/", "");
            validName = validName.Replace(":", "");
            validName = validName.Replace("*", "");
            validName = validName.Replace("?", "");
            validName = validName.Replace("<", "");
            validName = validName.Replace(">", "");
            validName = validName.Replace("|", "");
            validName = validName.Replace("\"", "");
            validName = validName.Replace("file path","");
            return validName.TrimEnd('.');
        }

        /// <summary>
        /// FileMode.Create makes a new file or truncates an existing one before the bytes are
        /// written. Any exception, including a null array once the file is already created, is
        /// written to the console and turned into a false return.
        /// </summary>
        public Boolean ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                // Open file for writing
                using (System.IO.FileStream _FileStream =new System.IO.FileStream(_FileName, System.IO.FileMode.Create,System.IO.FileAccess.Write))
                {
                    // Writes a block of bytes to this stream using data from a byte array.
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                } // closes the file stream
                
                return true;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }

            // error occured, return false
            return false;
        }

        /// <summary>
        /// Walks the segments of folderPath from the store root, reusing a subfolder whose
        /// DisplayName matches exactly (case-sensitive) and otherwise adding an untyped subfolder.
        /// The final folder becomes rootobj and is also returned. CreatePST must have run first,
        /// because the root folder is read before the loop.
        /// </summary>
        private FolderInfo AddFolder(string folderPath)
        {
            try
            {
                // Split on the platform separator, a backslash on Windows; a name with no
                // separator gives one segment and so one folder directly under the root.
                string[] folders = folderPath.Split(Path.DirectorySeparatorChar);
                var parentFolder = storeinfo.RootFolder;
                foreach (string folder in folders)
                {
                    if (storeinfo != null)
                    {
                        try
                        {
                            var subFolders = parentFolder.EnumerateFolders();
                            bool CheckFolder = false;
                            foreach (var subFolder in subFolders)
                            {
                                // The loop does not break on a match, so when several subfolders
                                // share the name, the last one enumerated is used.
                                if (subFolder.DisplayName == folder)
                                {
                                    CheckFolder = true;
                                    parentFolder = subFolder;
                                }
                            }

                            if (!CheckFolder)
                            {
                                // A folder added here has no folder type; the two-argument
                                // overload below is the one that types new folders.
                                parentFolder = parentFolder.AddSubFolder(folder);
                            }
                        }
                        catch
                        {
                            throw;
                        }
                    }
                }
                // The field is set as a side effect, so callers see the folder both through the
                // return value and through rootobj.
                rootobj = parentFolder;
            }
            catch
            {
                throw;
            }
            return rootobj;
        }

        /// <summary>
        /// Creates a new Unicode-format PST when nothing exists at Path, otherwise opens the
        /// existing file; the result replaces storeinfo without disposing any earlier store.
        /// </summary>
        public void CreatePST(string Path,string PSTStoreName)
        {            

            if (!File.Exists(Path))
                storeinfo = Aspose.Email.Storage.Pst.PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            else
                storeinfo = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(Path, true);
            
            // With a store name, the store is renamed and seven standard folders are created. They
            // share one try, so the first one that fails skips the rest and the error is
            // discarded.
            if (PSTStoreName != "")
            {
                storeinfo.Store.ChangeDisplayName(PSTStoreName);
                
                try
                {
                    storeinfo.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
                    storeinfo.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                    storeinfo.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                    storeinfo.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                    storeinfo.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
                    storeinfo.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                    storeinfo.CreatePredefinedFolder("Tasks", StandardIpmFolder.Tasks);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Disposes the open store and discards any error, including the one raised when no store
        /// was opened; storeinfo keeps its reference, so a second call disposes the same object
        /// again.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                storeinfo.Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Creates or finds a folder path in the open PST and returns the final folder's full path.
        /// It first maps class names such as "IPF.Appointment" or "calendar" to type names, and
        /// when FolderType is empty it infers the type from the first missing segment's name,
        /// defaulting to "Email". Example: ("Calendar", "") adds "Calendar" typed "Appointments".
        /// </summary>
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] folders = folderPath.Split(Path.DirectorySeparatorChar);
            if (FolderType == "IPF.Appointment" || FolderType == "calendar")
            {
                FolderType = "Appointments";
            }
            else if (FolderType == "IPF.Journal" || FolderType == "journal")
            {
                FolderType = "Journal";
            }
            else if (FolderType == "IPF.Task" || FolderType == "tasks")
            {
                FolderType = "Tasks";
            }
            else if (FolderType == "IPF.StickyNote" || FolderType == "notes")
            {
                FolderType = "StickyNotes";
            }
            else if (FolderType == "IPF.Contact" || FolderType == "Contacts")
            {
                FolderType = "Contacts";
            }

            // Read before the null check inside the loop, so storeinfo must already be open when
            // this overload is called.
            var parentFolder = storeinfo.RootFolder;
            foreach (string folder in folders)
            {
                if (storeinfo != null)
                {
                    try
                    {
                        var subFolders = parentFolder.EnumerateFolders();
                        bool CheckFolder = false;
                        foreach (var subFolder in subFolders)
                        {
                            if (subFolder.DisplayName == folder)
                            {
                                CheckFolder = true;
                                parentFolder = subFolder;
                            }
                        }

                        if (!CheckFolder)
                        {
                            // The inferred type is kept in FolderType, so every later missing
                            // segment of the same path gets that type too, not one inferred from
                            // its own name.
                            if (FolderType == "")
                            {
                                // Matching is case-sensitive: both "Contacts" and "contacts" are
                                // recognised, but only "Calendar" and "Journal" capitalised and
                                // only "notes" and "tasks" lowercase.
                                if (folder == "Inbox")
                                {
                                    FolderType = "Email";
                                }
                                else if (folder == "Contacts")
                                {
                                    FolderType = "Contacts";
                                }
                                else if (folder == "contacts")
                                {
                                    FolderType = "Contacts";
                                }
                                else if (folder == "Calendar")
                                {
                                    FolderType = "Appointments";
                                }
                                else if (folder == "Journal")
                                {
                                    FolderType = "Journal";
                                }
                                else if (folder == "notes")
                                {
                                    FolderType = "StickyNotes";
                                }
                                else if (folder == "tasks")
                                {
                                    FolderType = "Tasks";
                                }
                                else
                                {
                                    FolderType = "Email";
                                }
                            }
                            parentFolder = parentFolder.AddSubFolder(folder, FolderType);
                        }
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            // Returns the path as the library reports it, not the caller's input string.
            return parentFolder.RetrieveFullPath();
        }

        /// <summary>
        /// Reads the file as UTF-8, letting a byte-order mark choose another encoding, and keeps
        /// every character except NUL. For example a stream of 'A', NUL, 'B' yields "AB"; an empty
        /// file yields "".
        /// </summary>
        static string ConvertToString(string path)
        {
            string data = "";
            StreamReader objPSR;
            char cChar;
            int index = 0;
            using (objPSR = new StreamReader(path, System.Text.Encoding.UTF8, true))
            {
                while (!objPSR.EndOfStream)
                {
                    cChar = (char)objPSR.Read();
                    if (Convert.ToInt32(cChar) != 0)
                        data = data + cChar;
                    index++;
                }
            }
            return data;
        }

        /// <summary>
        /// Plain-text rendering of HTML: whitespace is flattened, head, title, script and style
        /// blocks are dropped, layout tags become tabs and carriage returns, the remaining tags are
        /// removed, and a few entities become text. Example: "&lt;p&gt;Hi&lt;br&gt;there&lt;/p&gt;"
        /// becomes "\r\rHi\rthere", since "&lt;/p&gt;" does not match the &lt;p&gt; pattern and is
        /// removed as a plain tag.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            // Removes line breaks first, so the block patterns below, which use '.', can match
            // across the original lines.
            var result = source.Replace("\r", " ")
                .Replace("\n", " ")
                .Replace("\t", string.Empty);

            result = Regex.Replace(result, @"( )+", " ");
            result = Regex.Replace(result, @"<( )*head([^>])*>", "<head>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"(<( )*(/)( )*head( )*>)", "</head>", RegexOptions.IgnoreCase);
            // The greedy .* runs from the first <head> to the last </head>; the title, script and
            // style removals behave the same way.
            result = Regex.Replace(result, "(<head>).*(</head>)", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*title([^>])*>", "<title>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"(<( )*(/)( )*title( )*>)", "</title>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, "(<title>).*(</title>)", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*script([^>])*>", "<script>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"(<( )*(/)( )*script( )*>)", "</script>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"(<script>).*(</script>)", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*style([^>])*>", "<style>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"(<( )*(/)( )*style( )*>)", "</style>", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, "(<style>).*(</style>)", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*td([^>])*>", "\t", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*br( )*>", "\r", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*li( )*>", "\r", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*div([^>])*>", "\r\r", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*tr([^>])*>", "\r\r", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<( )*p([^>])*>", "\r\r", RegexOptions.IgnoreCase);
            // Every tag not turned into whitespace above is removed here, closing tags included.
            result = Regex.Replace(result, @"<[^>]*>", string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"&bull;", " * ", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"&lsaquo;", "<", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"&rsaquo;", ">", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"&trade;", "(tm)", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"&frasl;", "/", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"<", "<", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @">", ">", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"&copy;", "(c)", RegexOptions.IgnoreCase);
            result = Regex.Replace(result, @"&reg;", "(r)", RegexOptions.IgnoreCase);
            // Every remaining entity with a 2 to 6 character name is deleted outright, so "&nbsp;"
            // and "&amp;" leave nothing, not a space or an ampersand.
            result = Regex.Replace(result, @"&(.{2,6});", string.Empty, RegexOptions.IgnoreCase);

            var tabString = "\t\t\t\t\t";
            var spaceString = "                    ";

            // Each pass collapses runs of n spaces and n tabs, with n starting at 20 spaces and 5
            // tabs and growing by one per pass; the loop bound is re-read as the string shrinks,
            // so it stops once n passes the current length.
            for (var i = 0; i < result.Length; i++)
            {
                result = result.Replace(spaceString, " ");
                result = result.Replace(tabString, "\t");
                spaceString += " ";
                tabString += "\t";
            }
            return result;
        }

        /// <summary>
        /// Removes every character outside the pattern's class, for example "a b.c" becomes "abc";
        /// with RegexOptions.Compiled the pattern is compiled once and taken from the regex cache
        /// on later calls.
        /// </summary>
        public string RemoveSpecialCharacters(string str)
        {
            return Regex.Replace(str, "[^a-zA-Z0-9-_]", "", RegexOptions.Compiled);
        }

        /// <summary>
        /// Decodes a Base64 string to bytes and reads them as UTF-8; input that is not valid Base64
        /// makes FromBase64String throw FormatException.
        /// </summary>
        private string UnBuildString(string s)
        {
            
            byte[] decode = System.Convert.FromBase64String(s);
            return System.Text.Encoding.UTF8.GetString(decode);
        }
        /// <summary>
        /// null gives an empty string; any other value must be an object array with at least one
        /// element, whose first element is returned as text, or the cast or the index throws.
        /// </summary>
        private static string GetDuplicateFileName(object Value)
        {
            if (Value == null)
                return "";

            return (((Object[])Value)[0]).ToString();
        }

        /// <summary>
        /// Depth-first search in tree order that returns the first node whose FullPath equals path,
        /// or null; FullPath joins the node texts with the TreeView's PathSeparator, so path must
        /// use the same separator.
        /// </summary>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode retNode = null;
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == path)
                {
                    return node;
                }
                else if (node.Nodes.Count > 0)
                {
                    // The result of the subtree is only returned when it is non-null, so a miss in
                    // one subtree lets the search go on with the next sibling.
                    retNode = GetNodeFromPath(node.Nodes, path); //recursive call
                }

                if (retNode != null)
                {
                    return retNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the number of characters in FilePath; no file is opened. A null path raises an
        /// exception that is caught, so 0 is returned.
        /// </summary>
        private int GetFileLength(string FilePath)
        {
            int file_length = 0;
            try
            {
                file_length = FilePath.Length;
            }
            catch (Exception err)
            {

            }
            return file_length;
        }

        /// <summary>
        /// Selects the MBOX branch of LoadData, which writes a single file per run.
        /// </summary>
        private void MBOX_CheckedChanged(object sender, EventArgs e)
        {
            SelectedExtension = "MBOX";
        }

        /// <summary>
        /// Creates a fresh folder named "OLM-To-PST" plus the current time under the chosen folder,
        /// so each selection gets its own output folder. DateTime.ToString follows the current
        /// culture; the replacements remove '/', spaces and '-' and turn ':' and '\' into '-', so a
        /// pattern like "d/M/yyyy h:mm:ss" becomes "dMyyyyh-mm-ss".
        /// </summary>
        private void Output_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog path = new FolderBrowserDialog();
            DialogResult result = path.ShowDialog();
            if (result == DialogResult.OK)
            {
                SelectedOutput = path.SelectedPath;
                string datetimenow = DateTime.Now.ToString();
                datetimenow = datetimenow.Replace("/", "");
                datetimenow = datetimenow.Replace(" ", "");
                datetimenow = datetimenow.Replace("-", "");
                datetimenow = datetimenow.Replace(":", "-");
                datetimenow = datetimenow.Replace("\\", "-");
                SelectedOutput = SelectedOutput + "\\OLM-To-PST" + datetimenow + "\\";
                // The folder is created at selection time, so it exists even if no export is ever
                // started.
                System.IO.Directory.CreateDirectory(SelectedOutput);
                OutputDir.Text = SelectedOutput;											  
            }
        }
        
        /// <summary>
        /// Returns SelectedOutput plus DestinationStoreName plus ".pst"; when that file already
        /// exists a timestamp without '/', '\', ':' or spaces is added before the extension, so
        /// CreatePST then makes a new store instead of opening the old one.
        /// </summary>
        public string getPSTPath(string SelectedFolder)
        {
            string filepath = SelectedOutput + "\\" + DestinationStoreName + ".pst";
            if (File.Exists(filepath))
            {
                string datetimenow;
                DateTime myDateTime = DateTime.Now;
                datetimenow = myDateTime.ToString();
                datetimenow = datetimenow.Replace("/", "");
                datetimenow = datetimenow.Replace("\\", "");
                datetimenow = datetimenow.Replace(":", "");
                datetimenow = datetimenow.Replace(" ", "");
                filepath = SelectedOutput + "\\" + DestinationStoreName + datetimenow + ".pst";
            }
            return filepath;
        }

        #endregion

        #region cancel
        /// <summary>
        /// Selects the EMLX save type in the per-file branch; only messages are written under this
        /// format.
        /// </summary>
        private void EMLX_CheckedChanged(object sender, EventArgs e)
        {
            SelectedExtension = "EMLX";
        }

        /// <summary>
        /// Selects EML output; messages are the only item kind saved under it.
        /// </summary>
        private void EML_CheckedChanged(object sender, EventArgs e)
        {
            SelectedExtension = "EML";
        }

        /// <summary>
        /// MSG is the only per-file format under which all five item kinds are written.
        /// </summary>
        private void MSG_CheckedChanged(object sender, EventArgs e)
        {
            SelectedExtension = "MSG";
        }

        /// <summary>
        /// Selects HTML output; like EML, it saves messages only.
        /// </summary>
        private void HTML_CheckedChanged(object sender, EventArgs e)
        {
            SelectedExtension = "HTML";
        }

        /// <summary>
        /// After confirmation, sets CancelFlag so that the worker stops before its next archive
        /// entry, then closes the form. Any error from the thread check is discarded, so the form
        /// closes in every case.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult newform = MessageBox.Show("Are you sure to want cancel this process ?", "Confirmation", MessageBoxButtons.YesNo);
            if (newform == DialogResult.Yes)
            {
                CancelFlag = 1;
                try
                {
                    if (thread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString() && thread != null)
                    {
                        thread.Suspend();
                        // Cleared together with the suspend; the thread delegate is not used
                        // elsewhere in this form.
                        start = null;
                    }
                }
                catch
                {
                }

                // Closing raises FormClosing, which sets CancelFlag again; that is harmless
                // because the value is only ever set to 1 there.
                this.Close();
            }
        }

        /// <summary>
        /// Runs on every way of closing, including the title-bar button and the closing branch of
        /// Browse_Click, so a running export always sees CancelFlag set to 1.
        /// </summary>
        private void RightExportItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            CancelFlag = 1;
            try
            {
                if (thread.ThreadState.ToString() == System.Threading.ThreadState.Running.ToString() && thread != null)
                {
                    thread.Suspend();
                    start = null;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Rebuilds the full index list 0 to FileList.Count - 1; three entries give [0, 1, 2].
        /// FileList must be non-null here.
        /// </summary>
        private void AllItems_CheckedChanged(object sender, EventArgs e)
        {
            List<int> ExportItems = new List<int>();
            int i = 0;

            foreach (ArchiveFileInfo Details in FileList)
            {
                ExportItems.Add(i);
                i++;
            }

            ExportItemIndex = ExportItems;
        }

        /// <summary>
        /// Uses the view's selected row positions directly as FileList indices, so rows must appear
        /// in the same order as FileList; an empty selection leaves nothing to export.
        /// </summary>
        private void SelectedItems_CheckedChanged(object sender, EventArgs e)
        {
            List<int> ExportItems = new List<int>();
            ListView.SelectedIndexCollection indexes = objectListView1.SelectedIndices;
            foreach (Object item in indexes)
            {
                // SelectedIndices yields boxed integers, so the text round trip returns the same
                // number.
                int Value = int.Parse(item.ToString());
                ExportItems.Add(Value);
            }
            ExportItemIndex = ExportItems;
        }
        /// <summary>
        /// Runs when the form is first shown, so every property it reads (FileList, tempPath,
        /// olmfileInfo, olmfolderInfo, zipfile) must be set before Show. It defaults to exporting
        /// all entries and gives the reader its temp path, lookup lists and archive.
        /// </summary>
        private void RightExportItems_Load(object sender, EventArgs e)
        {
            List<int> ExportItems = new List<int>();
            int i = 0;
            // Unlike AllItems_CheckedChanged, this tolerates a null FileList and leaves an empty
            // index list.
            if (FileList != null)
            {
                foreach (ArchiveFileInfo Details in FileList)
                {
                    ExportItems.Add(i);
                    i++;
                }
            }
            ExportItemIndex = ExportItems;
            olmReader = new OutlookConvertorLib.OlmConvertor();
            olmReader.SetTempPath(tempPath);
            olmReader.SetFileInfoListEx(olmfileInfo);
            olmReader.SetFolderInfoListEx(olmfolderInfo);
            olmReader.SetZipFile(zipfile);
        }
        /// <summary>
        /// Folder handed to olmReader and used by the MBOX branch for its short-lived EML files.
        /// </summary>
        public string tempPath { get; set; }

        public string folderClass { get; set; }

        /// <summary>
        /// Open archive extractor handed to olmReader in Load.
        /// </summary>
        public SevenZipExtractor zipfile { get; set; }

        public List<OLMFileInfo> olmfileInfo { get; set; }

        public List<OLMFolderInfo> olmfolderInfo { get; set; }

        /// <summary>
        /// Takes each checked row's "no" value as its FileList index, which keeps the mapping
        /// correct even when the view is sorted; every checked object must be a clsMessageHeader or
        /// the foreach cast throws. The radio button is hidden in the designer.
        /// </summary>
        private void CheckedItems_CheckedChanged(object sender, EventArgs e)
        {
            List<int> ExportItems = new List<int>();
            IList indexes = objectListView1.CheckedObjects;
            foreach (clsMessageHeader item in indexes)
            {
                int Value = int.Parse(item.no.ToString());
                ExportItems.Add(Value);
            }
            ExportItemIndex = ExportItems;
        }

        #endregion

        #region Designer
        /// <summary>
        /// Designer container for components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbPST;
        private System.Windows.Forms.RadioButton rbEML;
        private System.Windows.Forms.RadioButton rbMSG;
        private System.Windows.Forms.TextBox OutputDir;
        private System.Windows.Forms.GroupBox grpFormat;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.LinkLabel lnkDestination;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.Button Browse;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.LinkLabel lnkStatus;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label lblinfo;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.LinkLabel lblProcessing;
        private System.Windows.Forms.LinkLabel lnkFormat;
        private System.Windows.Forms.RadioButton rbHTML;
        private System.Windows.Forms.RadioButton rbMBOX;
        private System.Windows.Forms.RadioButton rbEMLX;
        private System.Windows.Forms.GroupBox grpItems;
        private System.Windows.Forms.RadioButton rbAllItems;
        private System.Windows.Forms.RadioButton rbSelectedItems;
        private System.Windows.Forms.RadioButton rbCheckedItems;
        private System.Windows.Forms.Panel pnlLoading;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private System.Windows.Forms.Label lblPleaseWait;

        /// <summary>
        /// Standard designer disposal: the container is released only on an explicit Dispose, then
        /// the base Form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler; rbPST and rbAllItems start checked,
        /// matching the constructor's PST tag and Load's all-items index list, and the loading
        /// panel stays hidden until LoadData shows it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightExportItems));
            this.rbPST = new System.Windows.Forms.RadioButton();
            this.rbEML = new System.Windows.Forms.RadioButton();
            this.rbMSG = new System.Windows.Forms.RadioButton();
            this.OutputDir = new System.Windows.Forms.TextBox();
            this.grpFormat = new System.Windows.Forms.GroupBox();
            this.rbHTML = new System.Windows.Forms.RadioButton();
            this.rbMBOX = new System.Windows.Forms.RadioButton();
            this.rbEMLX = new System.Windows.Forms.RadioButton();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.btnOutput = new System.Windows.Forms.Button();
            this.lnkDestination = new System.Windows.Forms.LinkLabel();
            this.lnkStatus = new System.Windows.Forms.LinkLabel();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.lblinfo = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblProcessing = new System.Windows.Forms.LinkLabel();
            this.lnkFormat = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.Browse = new System.Windows.Forms.Button();
            this.grpItems = new System.Windows.Forms.GroupBox();
            this.rbCheckedItems = new System.Windows.Forms.RadioButton();
            this.rbAllItems = new System.Windows.Forms.RadioButton();
            this.rbSelectedItems = new System.Windows.Forms.RadioButton();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.grpFormat.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbPST
            // 
            this.rbPST.AutoSize = true;
            this.rbPST.Checked = true;
            this.rbPST.Location = new System.Drawing.Point(16, 25);
            this.rbPST.Name = "rbPST";
            this.rbPST.Size = new System.Drawing.Size(86, 17);
            this.rbPST.TabIndex = 0;
            this.rbPST.TabStop = true;
            this.rbPST.Text = "Save as PST";
            this.rbPST.UseVisualStyleBackColor = true;
            this.rbPST.CheckedChanged += new System.EventHandler(this.PST_CheckedChanged);
            // 
            // rbEML
            // 
            this.rbEML.AutoSize = true;
            this.rbEML.Location = new System.Drawing.Point(339, 25);
            this.rbEML.Name = "rbEML";
            this.rbEML.Size = new System.Drawing.Size(87, 17);
            this.rbEML.TabIndex = 2;
            this.rbEML.Text = "Save as EML";
            this.rbEML.UseVisualStyleBackColor = true;
            this.rbEML.CheckedChanged += new System.EventHandler(this.EML_CheckedChanged);
            // 
            // rbMSG
            // 
            this.rbMSG.AutoSize = true;
            this.rbMSG.Location = new System.Drawing.Point(188, 25);
            this.rbMSG.Name = "rbMSG";
            this.rbMSG.Size = new System.Drawing.Size(89, 17);
            this.rbMSG.TabIndex = 3;
            this.rbMSG.Text = "Save as MSG";
            this.rbMSG.UseVisualStyleBackColor = true;
            this.rbMSG.CheckedChanged += new System.EventHandler(this.MSG_CheckedChanged);
            // 
            // OutputDir
            // 
            this.OutputDir.Enabled = false;
            this.OutputDir.Location = new System.Drawing.Point(10, 14);
            this.OutputDir.Multiline = true;
            this.OutputDir.Name = "OutputDir";
            this.OutputDir.Size = new System.Drawing.Size(373, 27);
            this.OutputDir.TabIndex = 5;
            // 
            // grpFormat
            // 
            this.grpFormat.Controls.Add(this.rbHTML);
            this.grpFormat.Controls.Add(this.rbMBOX);
            this.grpFormat.Controls.Add(this.rbEMLX);
            this.grpFormat.Controls.Add(this.rbPST);
            this.grpFormat.Controls.Add(this.rbEML);
            this.grpFormat.Controls.Add(this.rbMSG);
            this.grpFormat.Location = new System.Drawing.Point(3, 149);
            this.grpFormat.Name = "grpFormat";
            this.grpFormat.Size = new System.Drawing.Size(470, 84);
            this.grpFormat.TabIndex = 7;
            this.grpFormat.TabStop = false;
            // 
            // rbHTML
            // 
            this.rbHTML.AutoSize = true;
            this.rbHTML.Location = new System.Drawing.Point(339, 57);
            this.rbHTML.Name = "rbHTML";
            this.rbHTML.Size = new System.Drawing.Size(95, 17);
            this.rbHTML.TabIndex = 6;
            this.rbHTML.Text = "Save as HTML";
            this.rbHTML.UseVisualStyleBackColor = true;
            this.rbHTML.CheckedChanged += new System.EventHandler(this.HTML_CheckedChanged);
            // 
            // rbMBOX
            // 
            this.rbMBOX.AutoSize = true;
            this.rbMBOX.Location = new System.Drawing.Point(188, 57);
            this.rbMBOX.Name = "rbMBOX";
            this.rbMBOX.Size = new System.Drawing.Size(96, 17);
            this.rbMBOX.TabIndex = 5;
            this.rbMBOX.Text = "Save as MBOX";
            this.rbMBOX.UseVisualStyleBackColor = true;
            this.rbMBOX.CheckedChanged += new System.EventHandler(this.MBOX_CheckedChanged);
            // 
            // rbEMLX
            // 
            this.rbEMLX.AutoSize = true;
            this.rbEMLX.Location = new System.Drawing.Point(16, 57);
            this.rbEMLX.Name = "rbEMLX";
            this.rbEMLX.Size = new System.Drawing.Size(94, 17);
            this.rbEMLX.TabIndex = 4;
            this.rbEMLX.Text = "Save as EMLX";
            this.rbEMLX.UseVisualStyleBackColor = true;
            this.rbEMLX.CheckedChanged += new System.EventHandler(this.EMLX_CheckedChanged);
            // 
            // grpOutput
            // 
            this.grpOutput.Controls.Add(this.btnOutput);
            this.grpOutput.Controls.Add(this.OutputDir);
            this.grpOutput.Location = new System.Drawing.Point(3, 26);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(470, 48);
            this.grpOutput.TabIndex = 12;
            this.grpOutput.TabStop = false;
            // 
            // btnOutput
            // 
            this.btnOutput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOutput.Location = new System.Drawing.Point(389, 14);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(75, 27);
            this.btnOutput.TabIndex = 6;
            this.btnOutput.Text = "Select";
            this.btnOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.Output_Click);
            // 
            // lnkDestination
            // 
            this.lnkDestination.AutoSize = true;
            this.lnkDestination.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkDestination.Location = new System.Drawing.Point(11, 12);
            this.lnkDestination.Name = "lnkDestination";
            this.lnkDestination.Size = new System.Drawing.Size(91, 13);
            this.lnkDestination.TabIndex = 13;
            this.lnkDestination.TabStop = true;
            this.lnkDestination.Text = "Destination Path";
            // 
            // lnkStatus
            // 
            this.lnkStatus.AutoSize = true;
            this.lnkStatus.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkStatus.Location = new System.Drawing.Point(9, 263);
            this.lnkStatus.Name = "lnkStatus";
            this.lnkStatus.Size = new System.Drawing.Size(40, 13);
            this.lnkStatus.TabIndex = 16;
            this.lnkStatus.TabStop = true;
            this.lnkStatus.Text = "Status";
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(3, 390);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(470, 18);
            this.progressBar2.TabIndex = 17;
            // 
            // lblinfo
            // 
            this.lblinfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblinfo.Location = new System.Drawing.Point(9, 342);
            this.lblinfo.Name = "lblinfo";
            this.lblinfo.Size = new System.Drawing.Size(458, 35);
            this.lblinfo.TabIndex = 18;
            // 
            // lblProcessing
            // 
            this.lblProcessing.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblProcessing.Location = new System.Drawing.Point(9, 303);
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Size = new System.Drawing.Size(457, 23);
            this.lblProcessing.TabIndex = 19;
            this.lblProcessing.TabStop = true;
            this.lblProcessing.Text = "Processing";
            // 
            // lnkFormat
            // 
            this.lnkFormat.AutoSize = true;
            this.lnkFormat.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkFormat.Location = new System.Drawing.Point(12, 137);
            this.lnkFormat.Name = "lnkFormat";
            this.lnkFormat.Size = new System.Drawing.Size(82, 13);
            this.lnkFormat.TabIndex = 20;
            this.lnkFormat.TabStop = true;
            this.lnkFormat.Text = "Save Format";
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(252, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 32);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Browse
            // 
            this.Browse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Browse.Location = new System.Drawing.Point(138, 424);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(106, 32);
            this.Browse.TabIndex = 14;
            this.Browse.Text = "Browse";
            this.Browse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Browse.UseVisualStyleBackColor = true;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // grpItems
            // 
            this.grpItems.Controls.Add(this.rbCheckedItems);
            this.grpItems.Controls.Add(this.rbAllItems);
            this.grpItems.Controls.Add(this.rbSelectedItems);
            this.grpItems.Location = new System.Drawing.Point(3, 80);
            this.grpItems.Name = "grpItems";
            this.grpItems.Size = new System.Drawing.Size(470, 54);
            this.grpItems.TabIndex = 21;
            this.grpItems.TabStop = false;
            this.grpItems.Text = "Export Items";
            // 
            // rbCheckedItems
            // 
            this.rbCheckedItems.AutoSize = true;
            this.rbCheckedItems.Location = new System.Drawing.Point(334, 22);
            this.rbCheckedItems.Name = "rbCheckedItems";
            this.rbCheckedItems.Size = new System.Drawing.Size(129, 17);
            this.rbCheckedItems.TabIndex = 2;
            this.rbCheckedItems.TabStop = true;
            this.rbCheckedItems.Text = "Checked Items";
            this.rbCheckedItems.UseVisualStyleBackColor = true;
            this.rbCheckedItems.Visible = false;
            this.rbCheckedItems.CheckedChanged += new System.EventHandler(this.CheckedItems_CheckedChanged);
            // 
            // rbAllItems
            // 
            this.rbAllItems.AutoSize = true;
            this.rbAllItems.Checked = true;
            this.rbAllItems.Location = new System.Drawing.Point(25, 22);
            this.rbAllItems.Name = "rbAllItems";
            this.rbAllItems.Size = new System.Drawing.Size(134, 17);
            this.rbAllItems.TabIndex = 1;
            this.rbAllItems.TabStop = true;
            this.rbAllItems.Text = "All Items";
            this.rbAllItems.UseVisualStyleBackColor = true;
            this.rbAllItems.CheckedChanged += new System.EventHandler(this.AllItems_CheckedChanged);
            // 
            // rbSelectedItems
            // 
            this.rbSelectedItems.AutoSize = true;
            this.rbSelectedItems.Location = new System.Drawing.Point(170, 22);
            this.rbSelectedItems.Name = "rbSelectedItems";
            this.rbSelectedItems.Size = new System.Drawing.Size(146, 17);
            this.rbSelectedItems.TabIndex = 0;
            this.rbSelectedItems.Text = "Selected Items";
            this.rbSelectedItems.UseVisualStyleBackColor = true;
            this.rbSelectedItems.CheckedChanged += new System.EventHandler(this.SelectedItems_CheckedChanged);
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoading.Controls.Add(this.loadingCircle1);
            this.pnlLoading.Controls.Add(this.lblPleaseWait);
            this.pnlLoading.Location = new System.Drawing.Point(252, 263);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(214, 31);
            this.pnlLoading.TabIndex = 22;
            this.pnlLoading.Visible = false;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 80;
            this.loadingCircle1.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 15;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.AutoSize = true;
            this.lblPleaseWait.Location = new System.Drawing.Point(38, 7);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(157, 13);
            this.lblPleaseWait.TabIndex = 0;
            this.lblPleaseWait.Text = "Please wait...";
            // 
            // RightExportItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(478, 466);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.grpItems);
            this.Controls.Add(this.lnkFormat);
            this.Controls.Add(this.lblProcessing);
            this.Controls.Add(this.lblinfo);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.lnkStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.Browse);
            this.Controls.Add(this.lnkDestination);
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.grpFormat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RightExportItems";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Items";
            this.Load += new System.EventHandler(this.RightExportItems_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RightExportItems_FormClosing);
            this.grpFormat.ResumeLayout(false);
            this.grpFormat.PerformLayout();
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItems.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
