// Stand-in for Aspose.Email (a paid library, not used here): licence, save options and the
// e-mail message that the MBOX writer takes.
using System;
using System.IO;

namespace Aspose.Email
{
    /// <summary>No licence is made or accepted: SetLicense always refuses.</summary>
    public class License
    {
        public void SetLicense(Stream stream)
        {
            throw new InvalidOperationException("No Aspose.Email licence can be applied: this is a stand-in.");
        }
    }

    public enum MailMessageSaveType { EmlFormat, EmlxFormat, HtmlFormat, MHtmlFormat }

    public class SaveOptions
    {
        private SaveOptions(MailMessageSaveType saveType)
        {
            SaveType = saveType;
        }

        public MailMessageSaveType SaveType { get; private set; }

        public static SaveOptions DefaultEml
        {
            get { return new SaveOptions(MailMessageSaveType.EmlFormat); }
        }

        public static SaveOptions CreateSaveOptions(MailMessageSaveType saveType)
        {
            return new SaveOptions(saveType);
        }
    }

    /// <summary>An RFC 822 message read from an EML file.</summary>
    public class MailMessage
    {
        /// <summary>The message as MimeKit read it.</summary>
        internal MimeKit.MimeMessage Mime { get; private set; }

        public static MailMessage Load(string fileName)
        {
            return new MailMessage { Mime = MimeKit.MimeMessage.Load(fileName) };
        }
    }
}
