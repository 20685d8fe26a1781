using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Windows.Forms;
using GardeLin;

namespace GardeLin.Tests
{
    /// <summary>Writes small .olm archives as Outlook for Mac lays them out (../shared/olm-format.md).</summary>
    internal sealed class TestOlm
    {
        public const string Account = "Accounts/anna@example.test/";
        public const string Mail = Account + "com.microsoft.__Messages/";
        private readonly List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, int> messageCount = new Dictionary<string, int>();

        public TestOlm Folder(string path)
        {
            string dir = "";
            foreach (string part in path.TrimEnd('/').Split('/'))
            {
                dir += part + "/";
                if (!entries.Any(e => e.Key == dir))
                    entries.Add(new KeyValuePair<string, string>(dir, null));
            }
            return this;
        }

        public TestOlm File(string path, string content)
        {
            entries.Add(new KeyValuePair<string, string>(path, content));
            return this;
        }

        public TestOlm Message(string folder, string subject, string sent = "2024-03-05T10:00:00", string body = "Hello", string attachmentUrl = null)
        {
            Folder(Mail + folder);
            int n;
            messageCount.TryGetValue(folder, out n);
            messageCount[folder] = n + 1;
            string attachment = attachmentUrl == null ? "" :
                "<OPFMessageCopyAttachmentList><messageAttachment OPFAttachmentName=\"" + Path.GetFileName(attachmentUrl) +
                "\" OPFAttachmentContentType=\"text/plain\" OPFAttachmentURL=\"" + attachmentUrl + "\"/></OPFMessageCopyAttachmentList>";
            return File(Mail + folder + "/message_" + n.ToString("00000") + ".xml",
                "<emails><email><OPFMessageCopySubject>" + SecurityElement.Escape(subject) + "</OPFMessageCopySubject>" +
                "<OPFMessageCopySentTime>" + sent + "</OPFMessageCopySentTime><OPFMessageCopyReceivedTime>" + sent + "</OPFMessageCopyReceivedTime>" +
                "<OPFMessageCopyFromAddresses><emailAddress OPFContactEmailAddressAddress=\"bob@example.test\" OPFContactEmailAddressName=\"Bob Stone\"/></OPFMessageCopyFromAddresses>" +
                "<OPFMessageCopyToAddresses><emailAddress OPFContactEmailAddressAddress=\"anna@example.test\" OPFContactEmailAddressName=\"Anna Berg\"/></OPFMessageCopyToAddresses>" +
                "<OPFMessageCopyCCAddresses><emailAddress OPFContactEmailAddressAddress=\"carl@example.test\" OPFContactEmailAddressName=\"Carl\"/></OPFMessageCopyCCAddresses>" +
                "<OPFMessageCopyBody>" + SecurityElement.Escape(body) + "</OPFMessageCopyBody>" +
                "<OPFMessageCopyHTMLBody>" + SecurityElement.Escape("<html><body><p>" + body + "</p></body></html>") + "</OPFMessageCopyHTMLBody>" +
                attachment + "</email></emails>");
        }

        /// <summary>The archive of the tries: an account with mail, contacts, calendar, tasks and notes.</summary>
        public static TestOlm Sample()
        {
            return new TestOlm()
                .Folder(Account + "com.microsoft.__Messages")
                .Message("Inbox", "Quarterly report", "2024-03-05T10:00:00", "See the numbers.", Account + "com.microsoft.__Attachments/numbers.txt")
                .Message("Inbox", "Lunch on Friday", "2024-06-20T12:30:00", "From the canteen.\nFrom now on: soup.")
                .Message("Inbox/Projects", "Project kickoff", "2024-04-01T09:00:00")
                .Message("Sent Items", "Re: Quarterly report", "2024-03-06T08:15:00")
                .File(Account + "com.microsoft.__Attachments/numbers.txt", "1,2,3")
                .Folder(Account + "Contacts").File(Account + "Contacts/Contacts.xml",
                    "<contacts><contact><OPFContactCopyDisplayName>Dora Lind</OPFContactCopyDisplayName><OPFContactCopyFirstName>Dora</OPFContactCopyFirstName>" +
                    "<OPFContactCopyLastName>Lind</OPFContactCopyLastName><OPFContactCopyCellPhone>+46 70 123 45 67</OPFContactCopyCellPhone>" +
                    "<OPFContactCopyBusinessCompany>Lind AB</OPFContactCopyBusinessCompany><OPFContactCopyBusinessTitle>Engineer</OPFContactCopyBusinessTitle>" +
                    "<OPFContactCopyEmailAddressList><contactEmailAddress OPFContactEmailAddressAddress=\"dora@example.test\" OPFContactEmailAddressName=\"Dora Lind\"/></OPFContactCopyEmailAddressList>" +
                    "</contact><contact><OPFContactCopyDisplayName>Erik Holm</OPFContactCopyDisplayName><OPFContactCopyHomePhone>+46 8 765 43 21</OPFContactCopyHomePhone></contact></contacts>")
                .Folder(Account + "Calendar").File(Account + "Calendar/Calendar.xml",
                    "<appointments><appointment><OPFCalendarEventCopySummary>Design review</OPFCalendarEventCopySummary>" +
                    "<OPFCalendarEventCopyLocation>Room 4</OPFCalendarEventCopyLocation><OPFCalendarEventCopyStartTime>2024-05-02T13:00:00</OPFCalendarEventCopyStartTime>" +
                    "<OPFCalendarEventCopyEndTime>2024-05-02T14:30:00</OPFCalendarEventCopyEndTime><OPFCalendarEventCopyOrganizer>anna@example.test</OPFCalendarEventCopyOrganizer>" +
                    "<OPFCalendarEventCopyAttendeeList><emailAddress OPFContactEmailAddressAddress=\"bob@example.test\" OPFContactEmailAddressName=\"Bob Stone\"/></OPFCalendarEventCopyAttendeeList>" +
                    "<OPFCalendarEventCopyDescription>" + SecurityElement.Escape("<html><head><style>p{}</style></head><body><p>Bring the drafts</p></body></html>") + "</OPFCalendarEventCopyDescription>" +
                    "</appointment></appointments>")
                .Folder(Account + "Tasks").File(Account + "Tasks/Tasks.xml",
                    "<tasks><task><OPFTaskCopyName>File the taxes</OPFTaskCopyName><OPFTaskCopyDueDateTime>2024-04-30T00:00:00</OPFTaskCopyDueDateTime>" +
                    "<OPFTaskGetPriority>High</OPFTaskGetPriority><OPFTaskCopyNotePlain>Receipts in the blue folder</OPFTaskCopyNotePlain></task></tasks>")
                .Folder(Account + "Notes").File(Account + "Notes/Notes.xml",
                    "<notes><note><OPFNoteCopyTitle>Door code</OPFNoteCopyTitle><OPFNoteCopyText>4711 then hash</OPFNoteCopyText>" +
                    "<OPFNoteCopyCreationDate>2024-01-15T08:00:00</OPFNoteCopyCreationDate></note></notes>");
        }

        public string Write(string directory)
        {
            string path = Path.Combine(directory, "anna.olm");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                foreach (KeyValuePair<string, string> entry in entries)
                {
                    ZipArchiveEntry zipEntry = zip.CreateEntry(entry.Key);
                    if (entry.Value != null)
                        using (StreamWriter writer = new StreamWriter(zipEntry.Open(), new UTF8Encoding(false)))
                            writer.Write(entry.Value);
                }
            }
            return path;
        }
    }

    /// <summary>A temporary folder of a test, removed with it.</summary>
    internal sealed class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gardelin-" + Guid.NewGuid().ToString("N"));

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string Sub(string name)
        {
            return Directory.CreateDirectory(System.IO.Path.Combine(Path, name)).FullName;
        }

        public void Dispose()
        {
            try { Directory.Delete(Path, true); } catch { }
        }
    }

    /// <summary>Closes the message boxes that a job shows when it ends, keeping their captions and texts.</summary>
    internal sealed class MessageBoxCloser : IDisposable
    {
        private readonly Timer timer = new Timer();
        public readonly List<string> Shown = new List<string>();

        public MessageBoxCloser()
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name != "MessageBoxForm")
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(text != null ? (string)text.GetValue(form) : form.Text);
                    form.Close();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    internal static class Private
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(name, Flags);
            if (field != null)
                return (T)field.GetValue(target);
            return (T)type.GetProperty(name, Flags).GetValue(target, null);
        }

        public static void Set(object target, string name, object value)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(name, Flags);
            if (field != null)
                field.SetValue(target, value);
            else
                type.GetProperty(name, Flags).SetValue(target, value, null);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethods(Flags).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(target, args);
        }
    }

    /// <summary>The main window with an .olm opened as Browse opens it (after the file dialog), and its dialogs.</summary>
    internal sealed class MainWindow : IDisposable
    {
        public readonly Form1 Form = new Form1();
        public readonly TempFolder Temp = new TempFolder();
        public readonly List<string> Messages = new List<string>();

        public MainWindow(TestOlm olm)
        {
            Form.Show();
            Open(olm.Write(Temp.Path));
        }

        public void Open(string olmPath)
        {
            string tempPath = System.IO.Path.Combine(Temp.Path, "work");
            Private.Set(Form, "tempPath", tempPath);
            Private.Call(Private.Get<object>(Form, "olmReader"), "SetTempPath", tempPath);
            Private.Set(Form, "olmFilePath", olmPath);
            Private.Set(Form, "olmFileName", System.IO.Path.GetFileNameWithoutExtension(olmPath));
            Private.Set(Form, "olmfolderInfo", new List<OLMFolderInfo>());
            Private.Call(Form, "ClearFolderTree");
            Private.Call(Form, "ResetArchive");
            Private.Call(Form, "ClearItemList");
            using (MessageBoxCloser closer = new MessageBoxCloser())
            {
                Private.Call(Form, "LoadOlmFile_DoWork", null, null);
                Messages.AddRange(closer.Shown);
            }
        }

        public TreeView Tree { get { return Private.Get<TreeView>(Form, "FolderTree"); } }

        public BrightIdeasSoftware.FastObjectListView Items { get { return Private.Get<BrightIdeasSoftware.FastObjectListView>(Form, "olvItems"); } }

        public TreeNode Node(string name)
        {
            return Find(Tree.Nodes, name);
        }

        private static TreeNode Find(TreeNodeCollection nodes, string name)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == name)
                    return node;
                TreeNode found = Find(node.Nodes, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        public List<clsMessageHeader> SelectFolder(string name)
        {
            Tree.SelectedNode = Node(name);
            return Items.Objects.Cast<clsMessageHeader>().ToList();
        }

        /// <summary>
        /// Opens a dialog through the main window's handler, lets start() set it up and start its job,
        /// and closes it once a message box holding the completed text has shown. Returns the message boxes' texts.
        /// </summary>
        public List<string> RunDialog<T>(string openHandler, Action<T> start, string completed) where T : Form
        {
            using (MessageBoxCloser closer = new MessageBoxCloser())
            using (Timer driver = new Timer { Interval = 50 })
            {
                bool started = false;
                Exception failure = null;
                DateTime until = DateTime.Now.AddSeconds(60);
                driver.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (dialog == null || !dialog.Visible)
                        return;
                    if (!started)
                    {
                        started = true;
                        try
                        {
                            start(dialog);
                        }
                        catch (Exception e)
                        {
                            failure = e;
                            dialog.Close();
                        }
                    }
                    else if (closer.Shown.Any(shown => shown.Contains(completed)) || DateTime.Now > until)
                    {
                        // again at each tick: a dialog under a message box that is still open does not close
                        dialog.Close();
                    }
                };
                driver.Start();
                Private.Call(Form, openHandler, null, EventArgs.Empty);
                if (failure != null)
                    throw new Exception("The dialog's job failed", failure);
                return closer.Shown;
            }
        }

        public void Dispose()
        {
            Form.Dispose();
            Temp.Dispose();
        }
    }
}
