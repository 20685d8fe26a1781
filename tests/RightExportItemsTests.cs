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
    public class RightExportItemsTests
    {
        private const string Completed = "Conversion process has been completed.";

        // Selects a folder (Inbox) and its second item in the main window, opens the export-items dialog and exports.
        private static string Export(MainWindow window, string formatButton, string itemsButton, string folder = "Inbox")
        {
            window.SelectFolder(folder);
            window.Items.SelectedIndex = 1;
            string destination = window.Temp.Sub("items" + Guid.NewGuid().ToString("N").Substring(0, 6));
            List<string> shown = window.RunDialog<RightExportItems>("btnExportItems_Click", dialog =>
            {
                Private.Get<RadioButton>(dialog, formatButton).Checked = true;
                Private.Get<RadioButton>(dialog, itemsButton).Checked = true;
                Private.Set(dialog, "SelectedOutput", destination);
                Private.Call(dialog, "Browse_Click", null, EventArgs.Empty);
            }, Completed);
            Assert.Contains(Completed, shown);
            return destination;
        }

        [Fact]
        public void SelectedItemsExportsTheSelectedMessageAndAllItemsTheWholeFolder()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string[] selected = Directory.GetFiles(Path.Combine(Export(window, "rbEML", "rbSelectedItems"), "Inbox"));
                Assert.Equal("Lunch on Friday", MimeMessage.Load(selected.Single()).Subject);
                string[] all = Directory.GetFiles(Path.Combine(Export(window, "rbEML", "rbAllItems"), "Inbox")).OrderBy(f => f).ToArray();
                Assert.Equal(new[] { "Quarterly report", "Lunch on Friday" }, all.Select(f => MimeMessage.Load(f).Subject));
            }
        }

        [Theory]
        [InlineData("rbMSG", ".msg")]
        [InlineData("rbEMLX", ".emlx")]
        [InlineData("rbHTML", ".html")]
        public void SelectedItemsToMessageFiles(string formatButton, string extension)
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string file = Directory.GetFiles(Path.Combine(Export(window, formatButton, "rbSelectedItems"), "Inbox")).Single();
                Assert.EndsWith(extension, file);
                byte[] bytes = File.ReadAllBytes(file);
                Assert.Contains("Lunch on Friday", extension == ".msg" ? Encoding.Unicode.GetString(bytes) : Encoding.UTF8.GetString(bytes));
            }
        }

        [Fact]
        public void SelectedItemsToPstAndMbox()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                using (ZipArchive pst = ZipFile.OpenRead(Path.Combine(Export(window, "rbPST", "rbSelectedItems"), "anna.pst")))
                    Assert.Single(pst.Entries, e => e.FullName.EndsWith(".msg") && e.FullName.Contains("Inbox/"));
                string mbox = File.ReadAllText(Path.Combine(Export(window, "rbMBOX", "rbAllItems"), "Inbox", "Inbox.mbox"));
                Assert.Equal(2, mbox.Split('\n').Count(l => l.StartsWith("From ")));
            }
        }

        [Fact]
        public void AllItemsToPstKeepsEveryAppointmentOfALongCalendar()
        {
            TestOlm olm = TestOlm.Sample().File(TestOlm.Account + "Calendar/More.xml", "<appointments>" + string.Concat(Enumerable.Range(1, 6).Select(n =>
                "<appointment><OPFCalendarEventCopySummary>Meeting " + n + "</OPFCalendarEventCopySummary><OPFCalendarEventCopyStartTime>2024-05-0" + n +
                "T13:00:00</OPFCalendarEventCopyStartTime><OPFCalendarEventCopyEndTime>2024-05-0" + n + "T14:00:00</OPFCalendarEventCopyEndTime></appointment>")) + "</appointments>");
            using (MainWindow window = new MainWindow(olm))
            using (ZipArchive pst = ZipFile.OpenRead(Path.Combine(Export(window, "rbPST", "rbAllItems", "Calendar"), "anna.pst")))
                Assert.Equal(7, pst.Entries.Count(e => e.FullName.EndsWith(".msg")));
        }

        [Fact]
        public void AllItemsToMsgKeepsEveryContactOfSeveralContactFiles()
        {
            TestOlm olm = TestOlm.Sample().File(TestOlm.Account + "Contacts/More.xml",
                "<contacts><contact><OPFContactCopyDisplayName>Frida Nord</OPFContactCopyDisplayName></contact></contacts>");
            using (MainWindow window = new MainWindow(olm))
                Assert.Equal(3, Directory.GetFiles(Path.Combine(Export(window, "rbMSG", "rbAllItems", "Contacts"), "Contacts"), "*.msg").Length);
        }

        [Fact]
        public void AFailedExportIsReportedAndTheDialogGivenBack()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                window.SelectFolder("Inbox");
                string removed = Path.Combine(window.Temp.Path, "removed");
                Button browse = null;
                List<string> shown = window.RunDialog<RightExportItems>("btnExportItems_Click", dialog =>
                {
                    browse = Private.Get<Button>(dialog, "Browse");
                    Private.Set(dialog, "SelectedOutput", removed);
                    Private.Call(dialog, "Browse_Click", null, EventArgs.Empty);
                }, "removed");
                Assert.Contains(shown, s => s.Contains("removed"));
                Assert.DoesNotContain(Completed, shown);
                Assert.True(browse.Enabled);
            }
        }

        [Fact]
        public void WithoutAnOutputFolderItAsksForOne()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                window.SelectFolder("Inbox");
                List<string> shown = window.RunDialog<RightExportItems>("btnExportItems_Click",
                    dialog => Private.Call(dialog, "Browse_Click", null, EventArgs.Empty), "Please Select Output Location.");
                Assert.Contains("Please Select Output Location.", shown);
            }
        }
    }
}
