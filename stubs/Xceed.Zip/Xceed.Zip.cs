// STAND-IN: replaces the commercial Xceed Zip / Xceed FileSystem library, which NuGet does not
// serve. Only the members FenviMex's Update uses; the zip work is done by System.IO.Compression.
// Licenser keeps whatever key the caller sets and checks nothing.
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Xceed.FileSystem
{
    public abstract class FileSystemItem
    {
        public abstract bool Exists { get; }
    }

    public abstract class AbstractFolder : FileSystemItem
    {
        public abstract string FullName { get; }
    }

    public abstract class AbstractFile : FileSystemItem
    {
        public abstract string Name { get; }

        protected abstract Stream OpenRead();

        /// <summary>
        /// Copies this file into the folder under its own name and returns the new file.
        /// </summary>
        public FileSystemItem CopyTo(AbstractFolder destinationFolder, bool replaceExistingFiles)
        {
            DiskFile target = new DiskFile(Path.Combine(destinationFolder.FullName, Name));
            using (Stream source = OpenRead())
            using (Stream destination = new FileStream(target.FullName, replaceExistingFiles ? FileMode.Create : FileMode.CreateNew))
            {
                source.CopyTo(destination);
            }
            return target;
        }
    }

    public class DiskFolder : AbstractFolder
    {
        private readonly string _path;

        public DiskFolder(string path)
        {
            _path = Path.GetFullPath(path);
        }

        public override string FullName => _path;

        public override bool Exists => Directory.Exists(_path);
    }

    public class DiskFile : AbstractFile
    {
        public DiskFile(string path)
        {
            FullName = Path.GetFullPath(path);
        }

        public string FullName { get; }

        public override string Name => Path.GetFileName(FullName);

        public override bool Exists => File.Exists(FullName);

        protected override Stream OpenRead() => File.OpenRead(FullName);
    }
}

namespace Xceed.Zip
{
    using Xceed.FileSystem;

    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public class ZipArchive
    {
        private readonly DiskFile _zipFile;

        public ZipArchive(DiskFile zipFile)
        {
            _zipFile = zipFile;
        }

        /// <summary>
        /// The files in the archive: those at its root, or with recursive every file in it.
        /// </summary>
        public AbstractFile[] GetFiles(bool recursive)
        {
            using (System.IO.Compression.ZipArchive zip = ZipFile.OpenRead(_zipFile.FullName))
            {
                return zip.Entries
                    .Where(e => e.Name.Length > 0 && (recursive || e.FullName == e.Name))
                    .Select(e => (AbstractFile)new ZippedFile(_zipFile.FullName, e.FullName))
                    .ToArray();
            }
        }

        private class ZippedFile : AbstractFile
        {
            private readonly string _zipPath;
            private readonly string _entryName;

            public ZippedFile(string zipPath, string entryName)
            {
                _zipPath = zipPath;
                _entryName = entryName;
            }

            public override string Name => Path.GetFileName(_entryName);

            public override bool Exists => true;

            protected override Stream OpenRead()
            {
                MemoryStream copy = new MemoryStream();
                using (System.IO.Compression.ZipArchive zip = ZipFile.OpenRead(_zipPath))
                using (Stream entry = zip.GetEntry(_entryName).Open())
                {
                    entry.CopyTo(copy);
                }
                copy.Position = 0;
                return copy;
            }
        }
    }
}
