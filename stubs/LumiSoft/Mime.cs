// Replaces LumiSoft.Net.Mime (LumiSoft MIME): the few members the program uses to build a message,
// which ToFile hands on to MimeKit to write a real MIME file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumiSoft.Net.Mime
{
    public enum MediaType_enum { Text_plain, Text_html, Multipart_mixed, Application_octet_stream }

    public enum ContentDisposition_enum { Attachment, Inline }

    public enum ContentTransferEncoding_enum { Base64, QuotedPrintable }

    public class MailboxAddress
    {
        internal readonly string DisplayName;
        internal readonly string EmailAddress;

        public MailboxAddress(string emailAddress) : this(null, emailAddress)
        {
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName;
            EmailAddress = emailAddress;
        }
    }

    public class AddressList
    {
        internal readonly List<MailboxAddress> Items = new List<MailboxAddress>();

        public void Add(MailboxAddress address)
        {
            Items.Add(address);
        }
    }

    public class MimeEntityCollection
    {
        internal readonly List<MimeEntity> Items = new List<MimeEntity>();

        public MimeEntity Add()
        {
            MimeEntity entity = new MimeEntity();
            Items.Add(entity);
            return entity;
        }
    }

    public class MimeEntity
    {
        private byte[] data;

        public AddressList To { get; set; }

        public AddressList From { get; set; }

        public AddressList Cc { get; set; }

        public AddressList Bcc { get; set; }

        public DateTime Date { get; set; }

        public string Subject { get; set; }

        public MediaType_enum ContentType { get; set; }

        public ContentDisposition_enum ContentDisposition { get; set; }

        public ContentTransferEncoding_enum ContentTransferEncoding { get; set; }

        public string ContentDisposition_FileName { get; set; }

        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();

        public string DataText
        {
            get { return data == null ? null : Encoding.UTF8.GetString(data); }
            set { data = value == null ? null : Encoding.UTF8.GetBytes(value); }
        }

        public void DataFromFile(string fileName)
        {
            data = File.ReadAllBytes(fileName);
        }

        internal MimeKit.MimeEntity ToMimeKit()
        {
            if (ContentType == MediaType_enum.Multipart_mixed)
            {
                MimeKit.Multipart multipart = new MimeKit.Multipart("mixed");
                foreach (MimeEntity child in ChildEntities.Items)
                    multipart.Add(child.ToMimeKit());
                return multipart;
            }

            MimeKit.MimePart part;
            if (ContentType == MediaType_enum.Text_plain || ContentType == MediaType_enum.Text_html)
            {
                MimeKit.TextPart text = new MimeKit.TextPart(ContentType == MediaType_enum.Text_html ? "html" : "plain");
                text.SetText(Encoding.UTF8, DataText ?? "");
                part = text;
            }
            else
            {
                part = new MimeKit.MimePart("application", "octet-stream");
                part.Content = new MimeKit.MimeContent(new MemoryStream(data ?? new byte[0]));
            }

            part.ContentTransferEncoding = ContentTransferEncoding == ContentTransferEncoding_enum.Base64
                ? MimeKit.ContentEncoding.Base64
                : MimeKit.ContentEncoding.QuotedPrintable;
            part.ContentDisposition = new MimeKit.ContentDisposition(
                ContentDisposition == ContentDisposition_enum.Attachment
                    ? MimeKit.ContentDisposition.Attachment
                    : MimeKit.ContentDisposition.Inline);
            if (ContentDisposition_FileName != null)
                part.FileName = ContentDisposition_FileName;
            return part;
        }
    }

    public class Mime
    {
        public MimeEntity MainEntity { get; } = new MimeEntity();

        public void ToFile(string fileName)
        {
            MimeKit.MimeMessage message = new MimeKit.MimeMessage();
            MimeEntity main = MainEntity;
            CopyAddresses(main.From, message.From);
            CopyAddresses(main.To, message.To);
            CopyAddresses(main.Cc, message.Cc);
            CopyAddresses(main.Bcc, message.Bcc);
            if (main.Date != default(DateTime))
                message.Date = main.Date;
            if (main.Subject != null)
                message.Subject = main.Subject;
            message.Body = main.ToMimeKit();
            message.WriteTo(fileName);
        }

        private static void CopyAddresses(AddressList from, MimeKit.InternetAddressList to)
        {
            if (from == null)
                return;
            foreach (MailboxAddress address in from.Items)
            {
                if (address == null || string.IsNullOrWhiteSpace(address.EmailAddress))
                    continue;
                MimeKit.MailboxAddress mailbox;
                if (address.DisplayName == null)
                {
                    // A single text may be a bare address or "Name <address>".
                    if (MimeKit.MailboxAddress.TryParse(address.EmailAddress, out mailbox))
                        to.Add(mailbox);
                    continue;
                }
                try
                {
                    to.Add(new MimeKit.MailboxAddress(address.DisplayName, address.EmailAddress));
                }
                catch (MimeKit.ParseException)
                {
                    // MimeKit cannot take this address: leave it out rather than lose the file.
                }
            }
        }
    }
}
