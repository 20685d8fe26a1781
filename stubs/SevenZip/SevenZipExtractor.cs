// Stand-in for SevenZipSharp (SevenZip namespace): its native 7z library cannot load here.
// An .olm is a ZIP archive, so this reads it with System.IO.Compression and reports entry names
// as 7-Zip does on Windows: '\' as separator, folders without a trailing separator.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;

namespace SevenZip
{
    public struct ArchiveFileInfo
    {
        public int Index { get; set; }

        public string FileName { get; set; }

        public bool IsDirectory { get; set; }

        public ulong Size { get; set; }

        public override string ToString()
        {
            return FileName;
        }
    }

    public class SevenZipCompressor
    {
        private static string libraryPath;

        public static void SetLibraryPath(string libraryPath)
        {
            SevenZipCompressor.libraryPath = libraryPath;
        }
    }

    public sealed class SevenZipExtractor : IDisposable
    {
        private readonly ZipArchive archive;
        private readonly ReadOnlyCollection<ArchiveFileInfo> files;

        public SevenZipExtractor(string archiveFullName)
        {
            archive = ZipFile.OpenRead(archiveFullName);
            List<ArchiveFileInfo> list = new List<ArchiveFileInfo>();
            for (int i = 0; i < archive.Entries.Count; i++)
            {
                ZipArchiveEntry entry = archive.Entries[i];
                string name = entry.FullName.Replace('/', '\\');
                bool isDirectory = name.EndsWith("\\");
                list.Add(new ArchiveFileInfo { Index = i, FileName = name.TrimEnd('\\'), IsDirectory = isDirectory, Size = (ulong)entry.Length });
            }
            files = list.AsReadOnly();
        }

        public ReadOnlyCollection<ArchiveFileInfo> ArchiveFileData
        {
            get { return files; }
        }

        public void ExtractFile(int index, Stream stream)
        {
            if (index < 0 || index >= files.Count)
                throw new ArgumentOutOfRangeException("index", "The archive has no entry " + index + ".");
            lock (archive)
            {
                using (Stream entryStream = archive.Entries[index].Open())
                    entryStream.CopyTo(stream);
            }
        }

        public void ExtractFile(string fileName, Stream stream)
        {
            string name = fileName.Replace('/', '\\').TrimStart('\\');
            foreach (ArchiveFileInfo file in files)
            {
                if (!file.IsDirectory && string.Equals(file.FileName, name, StringComparison.OrdinalIgnoreCase))
                {
                    ExtractFile(file.Index, stream);
                    return;
                }
            }
            throw new ArgumentOutOfRangeException("fileName", "The archive has no file '" + fileName + "'.");
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }
}
