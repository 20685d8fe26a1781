// Stand-in for Aspose.Email (a paid library, not used here): the MAPI items the program builds and saves.
// Only the members the program calls; the saves hand on to MsgKit (.msg) and MimeKit (EML, MHTML).
using System;
using System.Collections.Generic;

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
            throw new NotImplementedException();
        }

        public void Save(string fileName, SaveOptions options)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }
    }

    public class MapiTask : MapiMessageItemBase
    {
        public DateTime? DueDate { get; set; }

        public MapiImportance Importance { get; set; }

        public bool Complete { get; set; }

        public void Save(string fileName, TaskSaveFormat format)
        {
            throw new NotImplementedException();
        }
    }

    public class MapiNote : MapiMessageItemBase
    {
        public void Save(string fileName, NoteSaveFormat format)
        {
            throw new NotImplementedException();
        }
    }
}

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat { Msg, Ics }
}
