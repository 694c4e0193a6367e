/*
 * Gathers ZipItems in memory and, on Write, creates the zip file afresh, replacing any existing
 * one, with one text entry per item in the order added. Nothing reaches the disk before Write.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace ObdeTo.StormGenerator.Business.Infrastructure.Zip
{
    public class ZipWriter
    {
        private readonly string _fileName;
        private readonly List<ZipItem> _items;

        public ZipWriter(string fileName)
        {
            _fileName = fileName;
            _items = new List<ZipItem>();
        }

        public void AddItem(ZipItem item)
        {
            _items.Add(item);
        }

        // Items without contents (unused data files) are left out of the zip
        public void Write()
        {
            using (var stream = new FileStream(_fileName, FileMode.Create))
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                foreach (var item in _items)
                {
                    if (item.Contents == null)
                        continue;

                    // Each entry's writer is disposed before the next CreateEntry, because a
                    // Create-mode archive allows only one open entry at a time.
                    using (var writer = new StreamWriter(archive.CreateEntry(item.Name).Open()))
                        writer.Write(item.Contents);
                }
            }
        }
    }
}
