// Stand-in for Aspose.Email's PST and MBOX storage (a paid library, not used here).
// No served package writes PST, so PersonalStorage is a plain stand-in store (see README.md).
using System;
using System.Collections.Generic;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Unicode }

    public enum StandardIpmFolder { Appointments, Contacts, Journal, Inbox, SentItems, Outbox, Tasks, DeletedItems, JunkEmail, JournalEntries }

    public class MessageStore
    {
        public void ChangeDisplayName(string displayName)
        {
            throw new NotImplementedException();
        }
    }

    public class FolderInfo
    {
        public string DisplayName { get { throw new NotImplementedException(); } }

        public string ContainerClass { get { throw new NotImplementedException(); } }

        public IEnumerable<FolderInfo> EnumerateFolders()
        {
            throw new NotImplementedException();
        }

        public FolderInfo AddSubFolder(string name)
        {
            throw new NotImplementedException();
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            throw new NotImplementedException();
        }

        public string RetrieveFullPath()
        {
            throw new NotImplementedException();
        }

        public void AddMessage(MapiMessage message)
        {
            throw new NotImplementedException();
        }

        public void AddMapiMessageItem(MapiMessageItemBase item)
        {
            throw new NotImplementedException();
        }
    }

    public class PersonalStorage : IDisposable
    {
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            throw new NotImplementedException();
        }

        public static PersonalStorage FromFile(string path, bool writable)
        {
            throw new NotImplementedException();
        }

        public FolderInfo RootFolder { get { throw new NotImplementedException(); } }

        public MessageStore Store { get { throw new NotImplementedException(); } }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }
}

namespace Aspose.Email.Storage.Mbox
{
    public abstract class MboxStorageWriter : IDisposable
    {
        public abstract void WriteMessage(MailMessage message);

        public abstract void Dispose();
    }

    /// <summary>Writes mboxrd: a "From " line before each message, "From " lines in it quoted with '>'.</summary>
    public class MboxrdStorageWriter : MboxStorageWriter
    {
        public MboxrdStorageWriter(string path, bool leaveOpen)
        {
            throw new NotImplementedException();
        }

        public override void WriteMessage(MailMessage message)
        {
            throw new NotImplementedException();
        }

        public override void Dispose()
        {
            throw new NotImplementedException();
        }
    }
}
