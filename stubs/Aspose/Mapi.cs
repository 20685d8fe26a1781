// Stand-in for Aspose.Email (a paid library, not used here): the MAPI items the program builds and saves.
// Only the members the program calls; the saves hand on to MsgKit (.msg) and MimeKit (EML, MHTML).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;
using MimeKit.Utils;

namespace Aspose.Email.Mapi
{
    public enum MapiRecipientType { MAPI_TO, MAPI_CC, MAPI_BCC }

    public enum MapiImportance { Low, Normal, High }

    public enum ContactSaveFormat { Msg, VCard }

    public enum TaskSaveFormat { Msg }

    public enum NoteSaveFormat { Msg }

    public class MapiRecipient
    {
        public MapiRecipient(string emailAddress, string displayName, MapiRecipientType recipientType)
        {
            EmailAddress = emailAddress;
            DisplayName = displayName;
            RecipientType = recipientType;
        }

        public string EmailAddress { get; set; }

        public string DisplayName { get; set; }

        public MapiRecipientType RecipientType { get; set; }
    }

    public class MapiAttachment
    {
        public MapiAttachment(string longFileName, byte[] binaryData)
        {
            LongFileName = longFileName;
            BinaryData = binaryData;
        }

        public string LongFileName { get; set; }

        public byte[] BinaryData { get; set; }

        public string MimeTag { get; set; }

        public string ContentId { get; set; }
    }

    /// <summary>What every item has; a PST folder takes any of them.</summary>
    public abstract class MapiMessageItemBase
    {
        public string Subject { get; set; }

        /// <summary>Plain text body (a contact's, task's or note's text).</summary>
        public string Body { get; set; }

        /// <summary>Writes the item as an Outlook .msg (the PST stand-in stores items this way too).</summary>
        internal abstract void Save(Stream stream);

        protected void SaveMsg(string fileName)
        {
            using (var stream = File.Create(fileName))
                Save(stream);
        }
    }

    public class MapiMessage : MapiMessageItemBase
    {
        public MapiMessage()
        {
            Recipients = new List<MapiRecipient>();
            Attachments = new List<MapiAttachment>();
        }

        public string SenderName { get; set; }

        public string SenderEmailAddress { get; set; }

        public List<MapiRecipient> Recipients { get; private set; }

        /// <summary>When the message was received.</summary>
        public DateTime DeliveryTime { get; set; }

        /// <summary>When the message was sent.</summary>
        public DateTime ClientSubmitTime { get; set; }

        public string BodyHtml { get; set; }

        public List<MapiAttachment> Attachments { get; private set; }

        public void Save(string fileName)
        {
            SaveMsg(fileName);
        }

        public void Save(string fileName, SaveOptions options)
        {
            switch (options.SaveType)
            {
                case MailMessageSaveType.EmlFormat:
                    File.WriteAllBytes(fileName, ToMimeBytes(ToMime(false)));
                    break;
                case MailMessageSaveType.MHtmlFormat:
                    File.WriteAllBytes(fileName, ToMimeBytes(ToMime(true)));
                    break;
                case MailMessageSaveType.EmlxFormat:
                    // Apple's EMLX: the message's byte count on the first line, the message, then a property list.
                    byte[] eml = ToMimeBytes(ToMime(false));
                    using (var stream = File.Create(fileName))
                    {
                        byte[] count = Encoding.ASCII.GetBytes(eml.Length + "\n");
                        stream.Write(count, 0, count.Length);
                        stream.Write(eml, 0, eml.Length);
                        byte[] plist = Encoding.UTF8.GetBytes(
                            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                            "<!DOCTYPE plist PUBLIC \"-//Apple//DTD PLIST 1.0//EN\" \"http://www.apple.com/DTDs/PropertyList-1.0.dtd\">\n" +
                            "<plist version=\"1.0\">\n<dict>\n\t<key>flags</key>\n\t<integer>0</integer>\n</dict>\n</plist>\n");
                        stream.Write(plist, 0, plist.Length);
                    }
                    break;
                case MailMessageSaveType.HtmlFormat:
                    File.WriteAllText(fileName, ToHtml(), new UTF8Encoding(false));
                    break;
                default:
                    throw new ArgumentOutOfRangeException("options");
            }
        }

        /// <summary>Writes the message as an Outlook .msg through MsgKit.</summary>
        internal override void Save(Stream stream)
        {
            using (var email = new MsgKit.Email(SaveHelper.Sender(SenderEmailAddress, SenderName),
                                                new MsgKit.Representing(SenderEmailAddress ?? "", SenderName ?? ""), Subject ?? ""))
            {
                SaveHelper.AddRecipients(email, Recipients);
                email.BodyText = Body;
                email.BodyHtml = BodyHtml;
                if (ClientSubmitTime != default(DateTime))
                    email.SentOn = ClientSubmitTime;
                if (DeliveryTime != default(DateTime))
                    email.ReceivedOn = DeliveryTime;
                foreach (MapiAttachment attachment in Attachments)
                    email.Attachments.Add(new MemoryStream(attachment.BinaryData ?? new byte[0]), attachment.LongFileName ?? "attachment",
                                          -1, !string.IsNullOrEmpty(attachment.ContentId), attachment.ContentId ?? "");
                email.Save(stream);
            }
        }

        private DateTime MessageDate
        {
            get { return ClientSubmitTime != default(DateTime) ? ClientSubmitTime : DeliveryTime; }
        }

        /// <summary>
        /// The one MIME builder behind EML, EMLX and MHTML: multipart/mixed (or multipart/related with the
        /// HTML first, for MHTML) around the body and the attachments.
        /// </summary>
        internal MimeMessage ToMime(bool mhtml)
        {
            var message = new MimeMessage();
            if (!string.IsNullOrEmpty(SenderEmailAddress) || !string.IsNullOrEmpty(SenderName))
                message.From.Add(new MailboxAddress(SenderName ?? "", SenderEmailAddress ?? ""));
            foreach (MapiRecipient recipient in Recipients)
            {
                var address = new MailboxAddress(recipient.DisplayName ?? "", recipient.EmailAddress ?? "");
                if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
                    message.Cc.Add(address);
                else if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
                    message.Bcc.Add(address);
                else
                    message.To.Add(address);
            }
            message.Subject = Subject ?? "";
            if (MessageDate != default(DateTime))
                message.Date = new DateTimeOffset(MessageDate);

            MimeEntity body;
            if (mhtml)
            {
                string html = !string.IsNullOrEmpty(BodyHtml) ? BodyHtml : "<html><body><pre>" + WebUtility.HtmlEncode(Body ?? "") + "</pre></body></html>";
                var related = new MultipartRelated();
                related.Add(new TextPart("html") { Text = html });
                foreach (MapiAttachment attachment in Attachments)
                    related.Add(ToMimePart(attachment, true));
                body = related;
            }
            else
            {
                if (!string.IsNullOrEmpty(Body) && !string.IsNullOrEmpty(BodyHtml))
                {
                    var alternative = new MultipartAlternative();
                    alternative.Add(new TextPart("plain") { Text = Body });
                    alternative.Add(new TextPart("html") { Text = BodyHtml });
                    body = alternative;
                }
                else if (!string.IsNullOrEmpty(BodyHtml))
                    body = new TextPart("html") { Text = BodyHtml };
                else
                    body = new TextPart("plain") { Text = Body ?? "" };
                if (Attachments.Count > 0)
                {
                    var mixed = new Multipart("mixed");
                    mixed.Add(body);
                    foreach (MapiAttachment attachment in Attachments)
                        mixed.Add(ToMimePart(attachment, false));
                    body = mixed;
                }
            }
            message.Body = body;
            message.Prepare(EncodingConstraint.SevenBit);
            return message;
        }

        private static MimePart ToMimePart(MapiAttachment attachment, bool inline)
        {
            string name = attachment.LongFileName ?? "attachment";
            var part = new MimePart(!string.IsNullOrEmpty(attachment.MimeTag) ? attachment.MimeTag : MimeTypes.GetMimeType(name))
            {
                Content = new MimeContent(new MemoryStream(attachment.BinaryData ?? new byte[0])),
                ContentDisposition = new ContentDisposition(inline ? ContentDisposition.Inline : ContentDisposition.Attachment),
                ContentTransferEncoding = ContentEncoding.Base64,
                FileName = name,
            };
            if (!string.IsNullOrEmpty(attachment.ContentId))
                part.ContentId = attachment.ContentId.Trim('<', '>');
            return part;
        }

        internal static byte[] ToMimeBytes(MimeMessage message)
        {
            var options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Dos;
            using (var memory = new MemoryStream())
            {
                message.WriteTo(options, memory);
                return memory.ToArray();
            }
        }

        private string ToHtml()
        {
            MimeMessage mime = ToMime(false);
            var header = new StringBuilder("<div>\n");
            Action<string, string> line = (name, value) =>
                header.Append("<b>").Append(name).Append(":</b> ").Append(WebUtility.HtmlEncode(value)).Append("<br>\n");
            line("Subject", Subject ?? "");
            line("From", mime.From.ToString());
            line("To", mime.To.ToString());
            if (mime.Cc.Count > 0)
                line("Cc", mime.Cc.ToString());
            if (MessageDate != default(DateTime))
                line("Date", DateUtils.FormatDate(new DateTimeOffset(MessageDate)));
            header.Append("</div>\n<hr>\n");

            if (string.IsNullOrEmpty(BodyHtml))
                return "<html>\n<head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Subject ?? "") + "</title></head>\n<body>\n" +
                       header + "<pre>" + WebUtility.HtmlEncode(Body ?? "") + "</pre>\n</body>\n</html>\n";
            // An HTML body that is a whole document gets the header just inside its <body>.
            Match bodyTag = Regex.Match(BodyHtml, "<body[^>]*>", RegexOptions.IgnoreCase);
            if (bodyTag.Success)
                return BodyHtml.Insert(bodyTag.Index + bodyTag.Length, "\n" + header);
            return "<html>\n<head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Subject ?? "") + "</title></head>\n<body>\n" +
                   header + BodyHtml + "\n</body>\n</html>\n";
        }
    }

    public class MapiContact : MapiMessageItemBase
    {
        public MapiContact()
        {
            EmailAddresses = new List<string>();
        }

        public string DisplayName { get; set; }

        public string GivenName { get; set; }

        public string MiddleName { get; set; }

        public string Surname { get; set; }

        public string NickName { get; set; }

        public string CompanyName { get; set; }

        public string DepartmentName { get; set; }

        public string JobTitle { get; set; }

        public List<string> EmailAddresses { get; private set; }

        public string BusinessPhone { get; set; }

        public string MobilePhone { get; set; }

        public string HomePhone { get; set; }

        public string BusinessFax { get; set; }

        public string BusinessStreet { get; set; }

        public string BusinessCity { get; set; }

        public string BusinessState { get; set; }

        public string BusinessPostalCode { get; set; }

        public string BusinessCountry { get; set; }

        public string WebPage { get; set; }

        public void Save(string fileName, ContactSaveFormat format)
        {
            if (format == ContactSaveFormat.VCard)
            {
                File.WriteAllText(fileName, ToVCard(), new UTF8Encoding(false));
                return;
            }
            SaveMsg(fileName);
        }

        /// <summary>Writes the contact as an IPM.Contact .msg through MsgKit's Contact.</summary>
        internal override void Save(Stream stream)
        {
            string name = FullName();
            using (var contact = new MsgKit.Contact(SaveHelper.Sender(null, null), Subject ?? name))
            {
                contact.AddProperty(MsgKit.PropertyTags.PR_DISPLAY_NAME_W, name);
                contact.FileUnder = name;
                contact.GivenName = GivenName;
                contact.MiddleName = MiddleName;
                contact.SurName = Surname;
                contact.NickName = NickName;
                contact.CompanyMain = new MsgKit.ContactCompanyMain { Name = CompanyName };
                contact.DepartmentName = DepartmentName;
                contact.Title = JobTitle;
                if (EmailAddresses.Count > 0)
                    contact.Email1 = new MsgKit.Address(EmailAddresses[0], name);
                if (EmailAddresses.Count > 1)
                    contact.Email2 = new MsgKit.Address(EmailAddresses[1], name);
                if (EmailAddresses.Count > 2)
                    contact.Email3 = new MsgKit.Address(EmailAddresses[2], name);
                contact.MobileTelephoneNumber = MobilePhone;
                contact.Home = new MsgKit.ContactHome { TelephoneNumber = HomePhone };
                contact.Business = new MsgKit.ContactBusiness
                {
                    TelephoneNumber = BusinessPhone,
                    FaxNumber = BusinessFax,
                    Street = BusinessStreet,
                    City = BusinessCity,
                    State = BusinessState,
                    PostalCode = BusinessPostalCode,
                    Country = BusinessCountry,
                    HomePage = WebPage,
                };
                contact.BodyText = Body;
                contact.Save(stream);
            }
        }

        private string FullName()
        {
            if (!string.IsNullOrEmpty(DisplayName))
                return DisplayName;
            string name = string.Join(" ", new[] { GivenName, MiddleName, Surname }.Where(part => !string.IsNullOrEmpty(part)));
            return name.Length > 0 ? name : EmailAddresses.FirstOrDefault() ?? "";
        }

        private string ToVCard()
        {
            var card = new StringBuilder();
            Action<string, string> line = (name, value) =>
            {
                if (!string.IsNullOrEmpty(value))
                    card.Append(name).Append(':').Append(value).Append("\r\n");
            };
            Func<string[], string> parts = values =>
                values.Any(value => !string.IsNullOrEmpty(value)) ? string.Join(";", values.Select(SaveHelper.Escape)) : null;

            line("BEGIN", "VCARD");
            line("VERSION", "3.0");
            line("FN", SaveHelper.Escape(FullName()));
            line("N", parts(new[] { Surname, GivenName, MiddleName, "", "" }));
            line("NICKNAME", SaveHelper.Escape(NickName));
            line("ORG", parts(new[] { CompanyName, DepartmentName }));
            line("TITLE", SaveHelper.Escape(JobTitle));
            foreach (string address in EmailAddresses)
                line("EMAIL;TYPE=INTERNET", SaveHelper.Escape(address));
            line("TEL;TYPE=WORK,VOICE", SaveHelper.Escape(BusinessPhone));
            line("TEL;TYPE=CELL", SaveHelper.Escape(MobilePhone));
            line("TEL;TYPE=HOME,VOICE", SaveHelper.Escape(HomePhone));
            line("TEL;TYPE=WORK,FAX", SaveHelper.Escape(BusinessFax));
            line("ADR;TYPE=WORK", parts(new[] { "", "", BusinessStreet, BusinessCity, BusinessState, BusinessPostalCode, BusinessCountry }));
            line("URL", SaveHelper.Escape(WebPage));
            line("NOTE", SaveHelper.Escape(Body));
            line("END", "VCARD");
            return card.ToString();
        }
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        public MapiCalendar()
        {
            Attendees = new List<MapiRecipient>();
        }

        public string Location { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public MapiRecipient Organizer { get; set; }

        public List<MapiRecipient> Attendees { get; private set; }

        public string BodyHtml { get; set; }

        public void Save(string fileName, Aspose.Email.Calendar.AppointmentSaveFormat format)
        {
            if (format == Aspose.Email.Calendar.AppointmentSaveFormat.Ics)
            {
                File.WriteAllText(fileName, ToICalendar(), new UTF8Encoding(false));
                return;
            }
            SaveMsg(fileName);
        }

        /// <summary>Writes the appointment as an IPM.Appointment .msg through MsgKit's Appointment.</summary>
        internal override void Save(Stream stream)
        {
            MsgKit.Sender organizer = Organizer != null ? SaveHelper.Sender(Organizer.EmailAddress, Organizer.DisplayName) : SaveHelper.Sender(null, null);
            using (var appointment = new MsgKit.Appointment(organizer, Subject ?? ""))
            {
                appointment.Location = Location;
                appointment.MeetingStart = StartDate;
                appointment.MeetingEnd = EndDate;
                SaveHelper.AddRecipients(appointment, Attendees);
                appointment.BodyText = Body;
                appointment.BodyHtml = BodyHtml;
                appointment.Save(stream);
            }
        }

        private string ToICalendar()
        {
            const string utc = "yyyyMMdd'T'HHmmss'Z'";
            var ics = new StringBuilder();
            Action<string, string> line = (name, value) =>
            {
                if (!string.IsNullOrEmpty(value))
                    ics.Append(name).Append(':').Append(value).Append("\r\n");
            };
            line("BEGIN", "VCALENDAR");
            line("VERSION", "2.0");
            line("PRODID", "-//GardeLin//Aspose.Email stand-in//EN");
            line("BEGIN", "VEVENT");
            line("UID", Guid.NewGuid().ToString());
            line("DTSTAMP", DateTime.UtcNow.ToString(utc, CultureInfo.InvariantCulture));
            line("DTSTART", StartDate.ToUniversalTime().ToString(utc, CultureInfo.InvariantCulture));
            line("DTEND", EndDate.ToUniversalTime().ToString(utc, CultureInfo.InvariantCulture));
            line("SUMMARY", SaveHelper.Escape(Subject));
            line("LOCATION", SaveHelper.Escape(Location));
            line("DESCRIPTION", SaveHelper.Escape(Body));
            if (Organizer != null)
                line("ORGANIZER" + CommonName(Organizer), "mailto:" + Organizer.EmailAddress);
            foreach (MapiRecipient attendee in Attendees)
                line("ATTENDEE" + CommonName(attendee), "mailto:" + attendee.EmailAddress);
            line("END", "VEVENT");
            line("END", "VCALENDAR");
            return ics.ToString();
        }

        /// <summary>The ;CN= parameter, quoted when it holds ':', ';' or ','.</summary>
        private static string CommonName(MapiRecipient recipient)
        {
            if (string.IsNullOrEmpty(recipient.DisplayName))
                return "";
            string name = recipient.DisplayName.Replace("\"", "").Replace("\r", " ").Replace("\n", " ");
            return ";CN=" + (name.IndexOfAny(new[] { ':', ';', ',' }) >= 0 ? "\"" + name + "\"" : name);
        }
    }

    public class MapiTask : MapiMessageItemBase
    {
        public DateTime? DueDate { get; set; }

        public MapiImportance Importance { get; set; }

        public bool Complete { get; set; }

        public void Save(string fileName, TaskSaveFormat format)
        {
            SaveMsg(fileName);
        }

        /// <summary>Writes the task as an IPM.Task .msg through MsgKit's Task.</summary>
        internal override void Save(Stream stream)
        {
            using (var task = new MsgKit.Task(SaveHelper.Sender(null, null), Subject ?? ""))
            {
                task.DueDate = DueDate;
                task.Importance = SaveHelper.Importance(Importance);
                task.BodyText = Body;
                task.Complete = Complete;
                if (Complete)
                {
                    task.Status = MsgKit.Enums.TaskStatus.Completed;
                    task.PercentageComplete = 1.0;
                }
                task.Save(stream);
            }
        }
    }

    public class MapiNote : MapiMessageItemBase
    {
        public void Save(string fileName, NoteSaveFormat format)
        {
            SaveMsg(fileName);
        }

        /// <summary>Writes the note as a plain message (subject and body) through MsgKit's Email.</summary>
        internal override void Save(Stream stream)
        {
            using (var email = new MsgKit.Email(SaveHelper.Sender(null, null), Subject ?? ""))
            {
                email.BodyText = Body;
                email.Save(stream);
            }
        }
    }

    /// <summary>What the saves share.</summary>
    internal static class SaveHelper
    {
        /// <summary>vCard and iCalendar text escaping: backslash, comma, semicolon and line breaks.</summary>
        internal static string Escape(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;")
                        .Replace("\r\n", "\\n").Replace("\n", "\\n").Replace("\r", "\\n");
        }

        internal static MsgKit.Sender Sender(string emailAddress, string displayName)
        {
            return new MsgKit.Sender(emailAddress ?? "", displayName ?? "");
        }

        internal static void AddRecipients(MsgKit.Email email, IEnumerable<MapiRecipient> recipients)
        {
            foreach (MapiRecipient recipient in recipients)
            {
                string address = recipient.EmailAddress ?? "", name = recipient.DisplayName ?? "";
                if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
                    email.Recipients.AddCc(address, name);
                else if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
                    email.Recipients.AddBcc(address, name);
                else
                    email.Recipients.AddTo(address, name);
            }
        }

        internal static MsgKit.Enums.MessageImportance Importance(MapiImportance importance)
        {
            switch (importance)
            {
                case MapiImportance.Low: return MsgKit.Enums.MessageImportance.IMPORTANCE_LOW;
                case MapiImportance.High: return MsgKit.Enums.MessageImportance.IMPORTANCE_HIGH;
                default: return MsgKit.Enums.MessageImportance.IMPORTANCE_NORMAL;
            }
        }
    }
}

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat { Msg, Ics }
}
