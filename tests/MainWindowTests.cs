using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GardeLin.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpeningAnOlmShowsItsAccountAndFoldersAllChecked()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                TreeNode account = window.Node("anna@example.test");
                Assert.NotNull(account);
                Assert.Equal(new[] { "Inbox", "Sent Items", "Contacts", "Calendar", "Tasks", "Notes" }, account.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Projects", window.Node("Inbox").Nodes[0].Text);
                Assert.True(window.Node("Inbox").Checked && window.Node("Projects").Checked && window.Node("Notes").Checked);
                Assert.Contains("The OLM file has been loaded successfully.", window.Messages);
            }
        }

        [Fact]
        public void OpeningAFileThatIsNoArchiveReportsAnErrorAndNoSuccess()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                string broken = System.IO.Path.Combine(window.Temp.Sub("broken"), "broken.olm");
                System.IO.File.WriteAllText(broken, "not an archive");
                window.Messages.Clear();
                window.Open(broken);
                Assert.Null(window.Node("Inbox"));
                Assert.DoesNotContain("The OLM file has been loaded successfully.", window.Messages);
                Assert.Single(window.Messages);
            }
        }

        [Fact]
        public void UncheckingAFolderUnchecksItsSubfolders()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                window.Node("Inbox").Checked = false;
                Assert.False(window.Node("Projects").Checked);
                Assert.True(window.Node("Sent Items").Checked);
                window.Node("Inbox").Checked = true;
                Assert.True(window.Node("Projects").Checked);
            }
        }

        [Fact]
        public void SelectingAFolderListsItsItemsInTheOrderOfItsFiles()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                List<clsMessageHeader> rows = window.SelectFolder("Inbox");
                Assert.Equal(new[] { "Quarterly report", "Lunch on Friday" }, rows.Select(r => r.szSubject));
                Assert.Equal(new[] { 0, 1 }, rows.Select(r => r.no));
                Assert.Equal(2, Private.Get<List<SevenZip.ArchiveFileInfo>>(window.Form, "FileList").Count);
                Assert.Equal("Dora Lind", window.SelectFolder("Contacts").Single().szSubject);
            }
        }

        [Theory]
        [InlineData("Calendar", new[] { "Summary: Design review", "Location: Room 4", "Start Time: 2024-05-02T13:00:00", "End Time: 2024-05-02T14:30:00", "Attendees: Bob Stone", "Description: Bring the drafts" })]
        [InlineData("Tasks", new[] { "Name: File the taxes", "Due Date Time: 2024-04-30T00:00:00", "Priority: High" })]
        [InlineData("Notes", new[] { "Title: Door code", "Text: 4711 then hash" })]
        public void SelectingACalendarItemTaskOrNoteShowsItInThePreview(string folder, string[] lines)
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                window.SelectFolder(folder);
                window.Items.SelectedIndex = 0;
                string preview = Private.Get<TextBox>(window.Form, "webPreview").Text;
                foreach (string line in lines)
                    Assert.Contains(line, preview);
            }
        }

        [Fact]
        public void OpeningASecondOlmReplacesTheFirst()
        {
            using (MainWindow window = new MainWindow(TestOlm.Sample()))
            {
                window.SelectFolder("Inbox");
                window.Open(new TestOlm().Message("Archive 2019", "Old news").Write(window.Temp.Sub("second")));
                Assert.Null(window.Node("Inbox"));
                Assert.NotNull(window.Node("Archive 2019"));
                Assert.Single(Private.Get<List<OLMFileInfo>>(window.Form, "olmfileInfo"));
                Assert.Empty(window.Items.Objects.Cast<object>());
                Assert.Equal("Old news", window.SelectFolder("Archive 2019").Single().szSubject);
            }
        }
    }
}
