/*
 * Reads the text of zip entries from a file on disk into name and contents pairs. Every call opens
 * the archive afresh and closes it before returning, so no file handle stays open between calls.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace ObdeTo.StormGenerator.Business.Infrastructure.Zip
{
    public class ZipFileReader
    {
        private readonly string _fileName;

        public ZipFileReader(string fileName)
        {
            _fileName = fileName;
        }

        // An entry the zip does not hold is read as an item without contents
        public ZipItem ReadItem(string entryName)
        {
            using (var archive = ZipFile.OpenRead(_fileName))
            {
                var entry = archive.GetEntry(entryName);
                // GetEntry matches the entry's full path inside the zip, folders included.
                return new ZipItem(entryName, entry == null ? null : ReadEntry(entry));
            }
        }

        public IEnumerable<ZipItem> ReadlAllItems()
        {
            var items = new List<ZipItem>();
            using (var archive = ZipFile.OpenRead(_fileName))
            {
                foreach (var entry in archive.Entries)
                    items.Add(new ZipItem(entry.FullName, ReadEntry(entry)));
            }
            return items;
        }

        /// <summary>
        /// The entry is decoded with StreamReader's default, UTF-8 unless a byte order mark says
        /// otherwise.
        /// </summary>
        private static string ReadEntry(ZipArchiveEntry entry)
        {
            using (var reader = new StreamReader(entry.Open()))
                return reader.ReadToEnd();
        }
    }
}
