// Stand-in for Aspose.Email's PST and MBOX storage (a paid library, not used here).
// No served package writes PST, so PersonalStorage is a plain stand-in store (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Unicode }

    public enum StandardIpmFolder { Appointments, Contacts, Journal, Inbox, SentItems, Outbox, Tasks, DeletedItems, JunkEmail, JournalEntries }

    public class MessageStore
    {
        internal PersonalStorage Storage;

        public void ChangeDisplayName(string displayName)
        {
            Storage.Update(zip => PersonalStorage.WriteText(zip, PersonalStorage.StoreEntry, "DisplayName=" + displayName + "\n"));
        }
    }

    public class FolderInfo
    {
        internal PersonalStorage Storage;
        internal FolderInfo Parent;
        /// <summary>The folder's directory in the ZIP, e.g. "Root/Inbox/".</summary>
        internal string EntryPath;
        internal readonly List<FolderInfo> Folders = new List<FolderInfo>();
        internal int ItemCount;

        public string DisplayName { get; internal set; }

        public string ContainerClass { get; internal set; }

        public IEnumerable<FolderInfo> EnumerateFolders()
        {
            return Folders.ToList();
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, null);
        }

        public FolderInfo AddSubFolder(string name, string containerClass)
        {
            var folder = new FolderInfo
            {
                Storage = Storage,
                Parent = this,
                EntryPath = EntryPath + DirectoryName(name) + "/",
                DisplayName = name,
                ContainerClass = string.IsNullOrEmpty(containerClass) ? "IPF.Note" : containerClass,
            };
            Storage.Update(zip => PersonalStorage.WriteFolder(zip, folder));
            Folders.Add(folder);
            return folder;
        }

        public string RetrieveFullPath()
        {
            return Parent == null ? "\\" : Parent.Parent == null ? "\\" + DisplayName : Parent.RetrieveFullPath() + "\\" + DisplayName;
        }

        public void AddMessage(MapiMessage message)
        {
            AddItem(message.Save);
        }

        public void AddMapiMessageItem(MapiMessageItemBase item)
        {
            AddItem(item.Save);
        }

        private void AddItem(Action<Stream> save)
        {
            var msg = new MemoryStream();
            save(msg);
            byte[] bytes = msg.ToArray();
            int number = ItemCount + 1;
            Storage.Update(zip =>
            {
                using (Stream entry = zip.CreateEntry(EntryPath + number.ToString("D4", CultureInfo.InvariantCulture) + ".msg").Open())
                    entry.Write(bytes, 0, bytes.Length);
            });
            ItemCount = number;
        }

        /// <summary>
        /// The folder's directory name in the ZIP: its display name with '%', the path separators, the
        /// characters Windows refuses in file names and a leading '.' written as %XX; made unique among its
        /// siblings (case-insensitively) with a "~N" suffix. The display name itself is kept in ".folder".
        /// </summary>
        private string DirectoryName(string name)
        {
            var escaped = new StringBuilder();
            foreach (char c in name ?? "")
            {
                if (c < ' ' || "%/\\:*?\"<>|".IndexOf(c) >= 0 || (c == '.' && escaped.Length == 0))
                    escaped.Append('%').Append(((int)c).ToString("X2", CultureInfo.InvariantCulture));
                else
                    escaped.Append(c);
            }
            string baseName = escaped.Length > 0 ? escaped.ToString() : "%";
            string candidate = baseName;
            for (int n = 2; Folders.Any(f => string.Equals(f.EntryPath, EntryPath + candidate + "/", StringComparison.OrdinalIgnoreCase)); n++)
                candidate = baseName + "~" + n;
            return candidate;
        }
    }

    /// <summary>
    /// A stand-in store: ONE ZIP file. The root folder is the directory "Root/", each subfolder a directory
    /// below it (e.g. "Root/Inbox/Sub/") holding a ".folder" text entry (DisplayName=..., ContainerClass=...)
    /// and its items as "0001.msg", "0002.msg", ...; the store's display name is in the ".store" entry.
    /// Every change opens the ZIP, writes and closes it, so nothing added is lost without Dispose.
    /// </summary>
    public class PersonalStorage : IDisposable
    {
        internal const string StoreEntry = ".store";
        private const string FolderEntry = ".folder";
        private const string RootPath = "Root/";

        private string path;
        private bool writable;
        private FolderInfo root;
        private MessageStore store;

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            var storage = new PersonalStorage { path = path, writable = true };
            storage.root = new FolderInfo { Storage = storage, EntryPath = RootPath, DisplayName = "", ContainerClass = "" };
            storage.store = new MessageStore { Storage = storage };
            using (var file = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
            using (var zip = new ZipArchive(file, ZipArchiveMode.Update))
                WriteFolder(zip, storage.root);
            return storage;
        }

        public static PersonalStorage FromFile(string path, bool writable)
        {
            var storage = new PersonalStorage { path = path, writable = writable };
            storage.store = new MessageStore { Storage = storage };
            var folders = new Dictionary<string, FolderInfo>();
            using (var zip = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
            {
                // Parents come before their children when ordered by depth.
                foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.FullName.EndsWith("/" + FolderEntry, StringComparison.Ordinal))
                                                             .OrderBy(e => e.FullName.Count(c => c == '/')))
                {
                    string directory = entry.FullName.Substring(0, entry.FullName.Length - FolderEntry.Length);
                    var folder = new FolderInfo { Storage = storage, EntryPath = directory, DisplayName = "", ContainerClass = "" };
                    using (var reader = new StreamReader(entry.Open(), Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            if (line.StartsWith("DisplayName=", StringComparison.Ordinal))
                                folder.DisplayName = line.Substring("DisplayName=".Length);
                            else if (line.StartsWith("ContainerClass=", StringComparison.Ordinal))
                                folder.ContainerClass = line.Substring("ContainerClass=".Length);
                        }
                    }
                    if (directory == RootPath)
                        storage.root = folder;
                    else
                    {
                        folder.Parent = folders[directory.Substring(0, directory.LastIndexOf('/', directory.Length - 2) + 1)];
                        folder.Parent.Folders.Add(folder);
                    }
                    folders[directory] = folder;
                }
                foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.FullName.EndsWith(".msg", StringComparison.Ordinal)))
                {
                    FolderInfo folder;
                    int number;
                    if (folders.TryGetValue(entry.FullName.Substring(0, entry.FullName.Length - entry.Name.Length), out folder) &&
                        int.TryParse(Path.GetFileNameWithoutExtension(entry.Name), NumberStyles.None, CultureInfo.InvariantCulture, out number))
                        folder.ItemCount = Math.Max(folder.ItemCount, number);
                }
            }
            if (storage.root == null)
                throw new InvalidDataException(path + " is not a store written by this stand-in.");
            return storage;
        }

        public FolderInfo RootFolder { get { return root; } }

        public MessageStore Store { get { return store; } }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder)
        {
            FolderInfo existing = root.Folders.FirstOrDefault(f => f.DisplayName == name);
            if (existing != null)
                return existing;
            switch (folder)
            {
                case StandardIpmFolder.Appointments: return root.AddSubFolder(name, "IPF.Appointment");
                case StandardIpmFolder.Contacts: return root.AddSubFolder(name, "IPF.Contact");
                case StandardIpmFolder.Tasks: return root.AddSubFolder(name, "IPF.Task");
                case StandardIpmFolder.Journal:
                case StandardIpmFolder.JournalEntries: return root.AddSubFolder(name, "IPF.Journal");
                default: return root.AddSubFolder(name, "IPF.Note");
            }
        }

        public void Dispose()
        {
            // Everything is written as it is added: nothing is held open.
        }

        /// <summary>Opens the ZIP for update, applies one change and closes it.</summary>
        internal void Update(Action<ZipArchive> change)
        {
            if (!writable)
                throw new InvalidOperationException("The store was opened read-only.");
            using (var file = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
            using (var zip = new ZipArchive(file, ZipArchiveMode.Update))
                change(zip);
        }

        internal static void WriteFolder(ZipArchive zip, FolderInfo folder)
        {
            zip.CreateEntry(folder.EntryPath);
            WriteText(zip, folder.EntryPath + FolderEntry,
                      "DisplayName=" + folder.DisplayName + "\nContainerClass=" + folder.ContainerClass + "\n");
        }

        internal static void WriteText(ZipArchive zip, string name, string text)
        {
            ZipArchiveEntry old = zip.GetEntry(name);
            if (old != null)
                old.Delete();
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(text);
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
        // Latin-1 maps every byte to one char and back, so the message's bytes pass through unchanged.
        private static readonly Encoding Bytes = Encoding.GetEncoding(28591);
        private readonly Stream stream;

        public MboxrdStorageWriter(string path, bool leaveOpen)
        {
            stream = new FileStream(path, FileMode.Create, FileAccess.Write);
        }

        public override void WriteMessage(MailMessage message)
        {
            MimeKit.MimeMessage mime = message.Mime;
            MimeKit.MailboxAddress sender = mime.From.Mailboxes.FirstOrDefault() ?? mime.Sender;
            DateTime date = mime.Date == DateTimeOffset.MinValue ? DateTime.UtcNow : mime.Date.UtcDateTime;
            var text = new StringBuilder();
            text.Append("From ").Append(sender != null && !string.IsNullOrEmpty(sender.Address) ? sender.Address : "MAILER-DAEMON").Append(' ')
                .Append(date.ToString("ddd MMM ", CultureInfo.InvariantCulture))
                .Append(date.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2))
                .Append(date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture)).Append('\n');

            string body;
            using (var memory = new MemoryStream())
            {
                mime.WriteTo(memory);
                body = Bytes.GetString(memory.ToArray());
            }
            string[] lines = body.Replace("\r\n", "\n").Split('\n');
            int count = body.EndsWith("\n", StringComparison.Ordinal) ? lines.Length - 1 : lines.Length;
            for (int i = 0; i < count; i++)
            {
                if (lines[i].TrimStart('>').StartsWith("From ", StringComparison.Ordinal))
                    text.Append('>');
                text.Append(lines[i]).Append('\n');
            }
            text.Append('\n');
            byte[] bytes = Bytes.GetBytes(text.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public override void Dispose()
        {
            stream.Dispose();
        }
    }
}
