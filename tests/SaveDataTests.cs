using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using Xunit;

namespace GardeLin.Tests
{
    public class SaveDataTests
    {
        private const string Completed = "Process Completed.";

        // Opens the export dialog from the main window, chooses the destination and format, and converts.
        private static string Export(MainWindow window, string format, Action<SaveData> choose = null)
        {
            string destination = window.Temp.Sub("out" + Guid.NewGuid().ToString("N").Substring(0, 6));
            List<string> shown = window.RunDialog<SaveData>("btnExport_Click", dialog =>
            {
                Private.Set(dialog, "DestinationDrive", destination);
                Private.Get<ComboBox>(dialog, "cmbDestinationOptions").SelectedItem = format;
                if (choose != null)
                    choose(dialog);
                Private.Call(dialog, "btnConvert_Click", null, EventArgs.Empty);
            }, Completed);
            Assert.Contains(Completed, shown);
            return destination;
        }

        private static string[] Files(string folder, string pattern)
        {
            return Directory.GetFiles(folder, pattern).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void ToPstTheCheckedFoldersWithTheirItems()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                window.Node("Sent Items").Checked = false;
                string destination = Export(window, ".pst");
                using (ZipArchive pst = ZipFile.OpenRead(Path.Combine(destination, "anna.pst")))
                {
                    string[] items = pst.Entries.Select(e => e.FullName).Where(n => n.EndsWith(".msg")).ToArray();
                    Assert.Equal(2, items.Count(n => n.Contains("Inbox/")));
                    Assert.Equal(1, items.Count(n => n.Contains("Projects/")));
                    Assert.DoesNotContain(items, n => n.Contains("Sent Items"));
                    Assert.Equal(2, items.Count(n => n.Contains("Contacts/Contacts/")));
                    Assert.Equal(1, items.Count(n => n.Contains("Calendar/Calendar/")));
                    Assert.Equal(2, items.Count(n => n.Contains("Tasks/") || n.Contains("Notes/")));
                }
                Aspose.Email.Storage.Pst.PersonalStorage store = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(Path.Combine(destination, "anna.pst"), false);
                Assert.Contains(store.RootFolder.EnumerateFolders(), f => f.DisplayName == "anna@example.test\\Inbox" && f.ContainerClass == "IPF.Note");
                Aspose.Email.Storage.Pst.FolderInfo contacts = store.RootFolder.EnumerateFolders().Single(f => f.DisplayName == "anna@example.test\\Contacts");
                Assert.Equal("IPF.Contact", contacts.EnumerateFolders().Single().ContainerClass);
            }
        }

        [Fact]
        public void ToPstTheContactsAndAppointmentsOfAMailFolderGoIntoTheirOwnSubfoldersAndLaterMailIntoIt()
        {
            TestOlm olm = new TestOlm().Folder(TestOlm.Mail + "Inbox")
                .File(TestOlm.Mail + "Inbox/Contacts.xml", "<contacts><contact><OPFContactCopyDisplayName>Dora Lind</OPFContactCopyDisplayName></contact></contacts>")
                .File(TestOlm.Mail + "Inbox/Calendar.xml", "<appointments><appointment><OPFCalendarEventCopySummary>Design review</OPFCalendarEventCopySummary>" +
                    "<OPFCalendarEventCopyStartTime>2024-05-02T13:00:00</OPFCalendarEventCopyStartTime><OPFCalendarEventCopyEndTime>2024-05-02T14:30:00</OPFCalendarEventCopyEndTime></appointment></appointments>")
                .Message("Inbox", "Quarterly report");
            using (MainWindow window = new MainWindow(olm))
            using (ZipArchive pst = ZipFile.OpenRead(Path.Combine(Export(window, ".pst"), "anna.pst")))
            {
                string[] items = pst.Entries.Select(e => e.FullName).Where(n => n.EndsWith(".msg")).ToArray();
                Assert.Equal(new[] { "Inbox/0001.msg", "Inbox/Calendar/0001.msg", "Inbox/Contacts/0001.msg" }, items.Select(n => n.Substring(n.IndexOf("Inbox/"))).OrderBy(n => n));
            }
        }

        [Fact]
        public void ToPstEveryTaskAndNoteOfALongList()
        {
            TestOlm olm = new TestOlm()
                .Folder(TestOlm.Account + "Tasks").File(TestOlm.Account + "Tasks/Tasks.xml",
                    "<tasks>" + string.Concat(Enumerable.Range(1, 6).Select(n => "<task><OPFTaskCopyName>Task " + n + "</OPFTaskCopyName></task>")) + "</tasks>")
                .Folder(TestOlm.Account + "Notes").File(TestOlm.Account + "Notes/Notes.xml",
                    "<notes>" + string.Concat(Enumerable.Range(1, 6).Select(n => "<note><OPFNoteCopyTitle>Note " + n + "</OPFNoteCopyTitle></note>")) + "</notes>");
            using (MainWindow window = new MainWindow(olm))
            using (ZipArchive pst = ZipFile.OpenRead(Path.Combine(Export(window, ".pst"), "anna.pst")))
            {
                Assert.Equal(6, pst.Entries.Count(e => e.FullName.EndsWith(".msg") && e.FullName.Contains("Tasks/")));
                Assert.Equal(6, pst.Entries.Count(e => e.FullName.EndsWith(".msg") && e.FullName.Contains("Notes/")));
            }
        }

        [Fact]
        public void NumberedPstNamesEndInTheirNumber()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string destination = Export(window, ".pst", dialog => Private.Get<CheckBox>(dialog, "chkNumberPstName").Checked = true);
                Assert.Equal(new[] { "anna_0.pst" }, Directory.GetFiles(destination).Select(Path.GetFileName));
            }
        }

        [Theory]
        [InlineData(".msg")]
        [InlineData(".eml")]
        [InlineData(".emlx")]
        [InlineData(".html")]
        [InlineData(".mhtml")]
        public void ToMailFilesEachMessageWithItsSubjectAddressesAndBody(string format)
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string inbox = Path.Combine(Export(window, format), "anna@example.testInbox");
                string[] files = Files(inbox, "*" + format);
                Assert.Equal(2, files.Length);
                byte[] bytes = File.ReadAllBytes(files[0]);
                string text = Encoding.UTF8.GetString(bytes);
                if (format == ".msg")
                {
                    Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, bytes.Take(4));
                    Assert.Contains("Quarterly report", Encoding.Unicode.GetString(bytes));
                }
                else if (format == ".html")
                {
                    Assert.Contains("Quarterly report", text);
                    Assert.Contains("bob@example.test", text);
                    Assert.Contains("See the numbers.", text);
                }
                else
                {
                    if (format == ".emlx")
                        text = text.Substring(text.IndexOf('\n') + 1);
                    MimeMessage message = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(text)));
                    Assert.Equal("Quarterly report", message.Subject);
                    Assert.Equal("bob@example.test", message.From.Mailboxes.Single().Address);
                    Assert.Equal("anna@example.test", message.To.Mailboxes.Single().Address);
                    Assert.Equal("carl@example.test", message.Cc.Mailboxes.Single().Address);
                    Assert.Contains("See the numbers.", message.HtmlBody ?? message.TextBody);
                    MimePart attachment = message.BodyParts.OfType<MimePart>().Single(p => p.FileName == "numbers.txt");
                    MemoryStream content = new MemoryStream();
                    attachment.Content.DecodeTo(content);
                    Assert.Equal("1,2,3", Encoding.UTF8.GetString(content.ToArray()));
                }
            }
        }

        [Fact]
        public void ToVcfAndIcsTheContactsAndAppointmentsWithTheirFields()
        {
            TestOlm olm = TestOlm.Sample().File(TestOlm.Account + "Contacts/More.xml",
                "<contacts><contact><OPFContactCopyDisplayName>Frida Nord</OPFContactCopyDisplayName></contact></contacts>");
            using (MainWindow window = new MainWindow(olm))
            {
                string[] cards = Files(Path.Combine(Export(window, ".vcf"), "anna@example.testContacts"), "*.vcf");
                Assert.Equal(3, cards.Length);
                string dora = File.ReadAllText(cards[0]);
                Assert.Contains("FN:Dora Lind", dora);
                Assert.Contains("+46 70 123 45 67", dora);
                Assert.Contains("dora@example.test", dora);
                Assert.Contains("+46 8 765 43 21", File.ReadAllText(cards[1]));
                Assert.Contains("FN:Frida Nord", File.ReadAllText(cards[2]));

                string ics = File.ReadAllText(Files(Path.Combine(Export(window, ".ics"), "anna@example.testCalendar"), "*.ics").Single());
                Assert.Contains("SUMMARY:Design review", ics);
                Assert.Contains("LOCATION:Room 4", ics);
                Assert.Contains("DTSTART:" + new DateTime(2024, 5, 2, 13, 0, 0, DateTimeKind.Local).ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'"), ics);
                Assert.Contains("DTEND:" + new DateTime(2024, 5, 2, 14, 30, 0, DateTimeKind.Local).ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'"), ics);
            }
        }

        [Fact]
        public void ToMsgContactsAppointmentsTasksAndNotes()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string destination = Export(window, ".msg");
                foreach (string[] folderAndSubject in new[] { new[] { "Contacts", "Dora Lind" }, new[] { "Calendar", "Design review" }, new[] { "Tasks", "File the taxes" }, new[] { "Notes", "Door code" } })
                {
                    string first = Files(Path.Combine(destination, "anna@example.test" + folderAndSubject[0]), "*.msg").First();
                    Assert.Contains(folderAndSubject[1], Encoding.Unicode.GetString(File.ReadAllBytes(first)));
                }
            }
        }

        [Fact]
        public void ToMboxOneFilePerFolderOrOneMergedFile()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string inbox = File.ReadAllText(Path.Combine(Export(window, ".mbox"), "anna@example.test", "Inbox", "Inbox.mbox"));
                Assert.Equal(2, inbox.Split('\n').Count(l => l.StartsWith("From ")));
                Assert.Contains("\n>From now on: soup.", inbox);

                string merged = File.ReadAllText(Path.Combine(Export(window, ".mbox", d => Private.Get<CheckBox>(d, "chkMerge").Checked = true), "mdoc.mbox"));
                Assert.Equal(4, merged.Split('\n').Count(l => l.StartsWith("From ")));
                foreach (string subject in new[] { "Quarterly report", "Lunch on Friday", "Project kickoff", "Re: Quarterly report" })
                    Assert.Contains("Subject: " + subject + "\n", merged.Replace("\r", ""));
            }
        }

        [Fact]
        public void ADateRangeKeepsOnlyTheMailSentWithinIt()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string destination = Export(window, ".eml", dialog =>
                {
                    Private.Get<RadioButton>(dialog, "rdoDateBetween").Checked = true;
                    Private.Get<DateTimePicker>(dialog, "dtpFrom").Value = new DateTime(2024, 3, 1);
                    Private.Get<DateTimePicker>(dialog, "dtpTo").Value = new DateTime(2024, 3, 31);
                });
                Assert.Equal("Quarterly report", MimeMessage.Load(Files(Path.Combine(destination, "anna@example.testInbox"), "*.eml").Single()).Subject);
                Assert.Single(Files(Path.Combine(destination, "anna@example.testSent Items"), "*.eml"));
                Assert.False(Directory.Exists(Path.Combine(destination, "anna@example.testInboxProjects")));
            }
        }

        [Fact]
        public void AFailedExportIsReportedAndTheDialogGivenBack()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string removed = Path.Combine(window.Temp.Path, "removed");
                Button convert = null;
                List<string> shown = window.RunDialog<SaveData>("btnExport_Click", dialog =>
                {
                    convert = Private.Get<Button>(dialog, "btnConvert");
                    Private.Set(dialog, "DestinationDrive", removed);
                    Private.Get<ComboBox>(dialog, "cmbDestinationOptions").SelectedItem = ".pst";
                    Private.Call(dialog, "btnConvert_Click", null, EventArgs.Empty);
                }, "removed");
                Assert.Contains(shown, s => s.Contains("removed"));
                Assert.DoesNotContain(Completed, shown);
                Assert.True(convert.Enabled);
            }
        }

        [Fact]
        public void ConvertHtmlToTextDropsScriptAndStyleCode()
        {
            string text = SaveData.ConvertHtmlToText("<html><head><style type=\"text/css\">p { color: red }</style></head>" +
                "<body><script type=\"text/javascript\">var shown = 1;</script><p>Hello</p></body></html>");
            Assert.Contains("Hello", text);
            Assert.DoesNotContain("color", text);
            Assert.DoesNotContain("shown", text);
        }

        [Fact]
        public void AMimeFileWithAnUnreadableAttachmentIsNotReportedWritten()
        {
            using (TempFolder temp = new TempFolder())
            using (SaveData dialog = new SaveData())
            {
                string attachment = Path.Combine(temp.Path, "a.txt");
                File.WriteAllText(attachment, "a");
                string file = Path.Combine(temp.Path, "m.eml");
                object name = Private.Call(dialog, "CreateMimeFile", file, "", "Hello", "text/plain", attachment + ";" + Path.Combine(temp.Path, "missing.txt"),
                    "bob@example.test", "anna@example.test", "", "", "", "Subject");
                Assert.Equal("", name);
                Assert.False(File.Exists(file));
            }
        }

        [Fact]
        public void TheTrialExportsThirtyItemsAFolder()
        {
            TestOlm olm = new TestOlm();
            for (int i = 0; i < 31; i++)
                olm.Message("Inbox", "Message " + i);
            using (MainWindow window = new MainWindow(olm))
                Assert.Equal(30, Files(Path.Combine(Export(window, ".eml"), "anna@example.testInbox"), "*.eml").Length);
        }

        [Fact]
        public void TheDialogListsTheExportOptionsAndTheSourceTreeOnce()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                window.RunDialog<SaveData>("btnExport_Click", dialog =>
                {
                    TreeView tree = Private.Get<TreeView>(dialog, "tvDirectory");
                    Assert.Single(tree.Nodes.Cast<TreeNode>());
                    BrightIdeasSoftware.ObjectListView options = Private.Get<BrightIdeasSoftware.ObjectListView>(dialog, "OLVExportoption");
                    Assert.Equal("Email", ((ExportDataOption)options.SelectedObject).ExportOption);
                    GroupBox dateRange = Private.Get<GroupBox>(dialog, "grpDateRange");
                    options.SelectedIndex = 1;
                    Assert.False(dateRange.Enabled);
                    Assert.Equal(new object[] { options.Objects.Cast<object>().ElementAt(1) }, options.CheckedObjects.Cast<object>());
                    options.SelectedIndex = 0;
                    Assert.True(dateRange.Enabled);

                    ComboBox splitSize = Private.Get<ComboBox>(dialog, "cmnudnoNumber");
                    splitSize.Text = "-12";
                    Private.Call(dialog, "cmnudnoNumber_KeyPress", null, EventArgs.Empty);
                    Assert.Equal("5000", splitSize.Text);
                    dialog.Close();
                }, "never");
            }
        }
    }
}
