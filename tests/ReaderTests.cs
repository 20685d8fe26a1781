using System.Collections.Generic;
using System.Linq;
using Aspose.Email.Mapi;
using OutlookConvertorLib;
using SevenZip;
using Xunit;

namespace GardeLin.Tests
{
    public class ReaderTests
    {
        // The reader as the export dialogs set it up, on an archive the test writes.
        private static OLMMessageInfo Read(TestOlm olm, string fileName, out OlmConvertor reader)
        {
            TempFolder temp = new TempFolder();
            SevenZipExtractor zip = new SevenZipExtractor(olm.Write(temp.Path));
            List<OLMFileInfo> files = zip.ArchiveFileData.Where(e => !e.IsDirectory)
                .Select(e => new OLMFileInfo { FullFilePath = e.FileName, entry = e, FileName = System.IO.Path.GetFileName(e.FileName) }).ToList();
            reader = new OlmConvertor();
            reader.SetTempPath(temp.Path);
            reader.SetFileInfoListEx(files);
            reader.SetZipFile(zip);
            OLMFileInfo file = files.First(f => f.FullFilePath.EndsWith(fileName));
            return reader.ReadMapiInformation(file.entry, file.FileName);
        }

        [Fact]
        public void AMessageGivesTheMailWithItsAttachmentFromTheArchive()
        {
            OlmConvertor reader;
            OLMMessageInfo info = Read(TestOlm.Sample(), "Inbox\\message_00000.xml", out reader);
            Assert.Equal("message", info.messagetype);
            MapiMessage message = reader.ConvertMessage(info);
            Assert.Equal("Quarterly report", message.Subject);
            Assert.Equal("bob@example.test", message.SenderEmailAddress);
            Assert.Equal(new[] { "anna@example.test", "carl@example.test" }, message.Recipients.Select(r => r.EmailAddress));
            Assert.Equal(new System.DateTime(2024, 3, 5, 10, 0, 0), message.DeliveryTime);
            Assert.Equal("See the numbers.", message.Body);
            Assert.Equal("1,2,3", System.Text.Encoding.UTF8.GetString(message.Attachments.Single().BinaryData));
        }

        [Fact]
        public void AnAttachmentThatIsNotInTheArchiveIsSkipped()
        {
            OlmConvertor reader;
            OLMMessageInfo info = Read(new TestOlm().Message("Inbox", "Lost", attachmentUrl: "Accounts/gone.pdf"), "message_00000.xml", out reader);
            MapiMessage message = reader.ConvertMessage(info);
            Assert.Equal("Lost", message.Subject);
            Assert.Empty(message.Attachments);
        }

        [Fact]
        public void ContactsCalendarTasksAndNotesGiveTheirItems()
        {
            OlmConvertor reader;
            OLMMessageInfo contacts = Read(TestOlm.Sample(), "Contacts.xml", out reader);
            Assert.Equal("contact", contacts.messagetype);
            MapiContact dora = reader.ConvertToVCard(contacts.ContactInfo[0]);
            Assert.Equal(new[] { "Dora Lind", "Dora", "Lind", "Lind AB", "Engineer", "+46 70 123 45 67" },
                new[] { dora.DisplayName, dora.GivenName, dora.Surname, dora.CompanyName, dora.JobTitle, dora.MobilePhone });
            Assert.Equal(new[] { "dora@example.test" }, dora.EmailAddresses);
            Assert.Equal("+46 8 765 43 21", reader.ConvertToVCard(contacts.ContactInfo[1]).HomePhone);

            OLMMessageInfo calendar = Read(TestOlm.Sample(), "Calendar.xml", out reader);
            Assert.Equal("appointment", calendar.messagetype);
            MapiCalendar review = reader.ConvertToCalendar(calendar.appointmentList.Single());
            Assert.Equal("Design review", review.Subject);
            Assert.Equal("Room 4", review.Location);
            Assert.Equal(new System.DateTime(2024, 5, 2, 14, 30, 0), review.EndDate);
            Assert.Equal("anna@example.test", review.Organizer.EmailAddress);
            Assert.Equal("Bob Stone", review.Attendees.Single().DisplayName);

            OLMMessageInfo tasks = Read(TestOlm.Sample(), "Tasks.xml", out reader);
            Assert.Equal("contacttask", tasks.messagetype);
            MapiTask task = reader.ConvertToTask(tasks.taskList.Single());
            Assert.Equal(new System.DateTime(2024, 4, 30), task.DueDate);
            Assert.Equal(MapiImportance.High, task.Importance);

            OLMMessageInfo notes = Read(TestOlm.Sample(), "Notes.xml", out reader);
            Assert.Equal("stickynote", notes.messagetype);
            Assert.Equal("4711 then hash", reader.ConvertToNote(notes.noteList.Single()).Body);
        }

        [Theory]
        [InlineData("<emails><email><OPFMessageCopySubject>cut off")]
        [InlineData("%PDF-1.4 not xml")]
        [InlineData("<unknown/>")]
        public void AnEntryThatIsNoItemMatchesNoType(string content)
        {
            OlmConvertor reader;
            Assert.Equal("", Read(new TestOlm().File("Accounts/x/y.xml", content), "y.xml", out reader).messagetype);
        }

        [Fact]
        public void MissingElementsLeaveTheirFieldsEmpty()
        {
            OlmConvertor reader;
            OLMMessageInfo info = Read(new TestOlm().File("Accounts/m.xml", "<emails><email><OPFMessageCopySubject>Bare</OPFMessageCopySubject></email></emails>"), "m.xml", out reader);
            MapiMessage message = reader.ConvertMessage(info);
            Assert.Equal("Bare", message.Subject);
            Assert.Empty(message.Recipients);
            Assert.Equal(default(System.DateTime), message.DeliveryTime);
        }

        [Fact]
        public void AnAddressListReadsAsNamesAndAddresses()
        {
            List<OLMEmailAddress> list = new List<OLMEmailAddress>
            {
                new OLMEmailAddress { OPFContactEmailAddressName = "Bob Stone", OPFContactEmailAddressAddress = "bob@example.test" },
                new OLMEmailAddress { OPFContactEmailAddressName = "", OPFContactEmailAddressAddress = "carl@example.test" },
            };
            Assert.Equal("Bob Stone <bob@example.test>; carl@example.test", new OlmConvertor().FormatContacts(list));
            Assert.Equal("", Decoder.Decoding(null));
            Assert.Equal("<A type=\"array\">Tom &amp; Co</A>", Decoder.FormatOpfTag("<A type=\"array\">Tom & Co</A>"));
        }
    }
}
