// Stand-in for the server's NFS file service, which the console's NFS client (ClESNfs.NFS_Cmd) sends its commands to.
// It serves a local folder as the server's disks: the folder that the environment variable SYSADMIN_NFS_ROOT names
// (else "sysadmin-nfs" in the temp folder), each subfolder with a one-letter name being a drive (D -> "D:\").
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace NfsService
{
    public class NfsServer
    {
        public string Root { get; }

        public NfsServer()
        {
            Root = Environment.GetEnvironmentVariable("SYSADMIN_NFS_ROOT");
            if (string.IsNullOrEmpty(Root)) Root = Path.Combine(Path.GetTempPath(), "sysadmin-nfs");
            Directory.CreateDirectory(Root);
        }

        /// <summary>The drives: &lt;Disks&gt;&lt;Disk Name="D:" guid="D:\" FreeSize="bytes"/&gt;...</summary>
        public string ListDisk()
        {
            long free = DriveInfo.GetDrives().Where(d => Root.StartsWith(d.RootDirectory.FullName)).OrderBy(d => d.RootDirectory.FullName.Length)
                .Select(d => d.AvailableFreeSpace).LastOrDefault();
            return new XElement("Disks", Directory.GetDirectories(Root).Select(Path.GetFileName).Where(n => n.Length == 1 && char.IsLetter(n[0])).OrderBy(n => n)
                .Select(n => new XElement("Disk", new XAttribute("Name", n + ":"), new XAttribute("guid", n + @":\"),
                    new XAttribute("FreeSize", free)))).ToString();
        }

        /// <summary>The subfolders of path ("D:\a"): &lt;Dirs&gt;&lt;Dir guid="D:\a\b" caption="b"/&gt;...</summary>
        public string Dir(string path)
        {
            string parent = path.TrimEnd('\\');
            return new XElement("Dirs", Directory.GetDirectories(Local(path)).Select(Path.GetFileName).OrderBy(n => n)
                .Select(n => new XElement("Dir", new XAttribute("guid", parent + @"\" + n), new XAttribute("caption", n)))).ToString();
        }

        public void Mk(string path)
        {
            Directory.CreateDirectory(Local(path));
        }

        /// <summary>Copies the local folder, with all it holds, into toPath (as toPath\its name); returns the number of files copied.</summary>
        public int Upload(string localFolder, string toPath)
        {
            return Copy(new DirectoryInfo(localFolder), Path.Combine(Local(toPath), Path.GetFileName(localFolder.TrimEnd('\\', '/'))));
        }

        private static int Copy(DirectoryInfo from, string to)
        {
            Directory.CreateDirectory(to);
            int n = 0;
            foreach (FileInfo f in from.GetFiles())
            {
                f.CopyTo(Path.Combine(to, f.Name), true);
                n++;
            }
            return n + from.GetDirectories().Sum(d => Copy(d, Path.Combine(to, d.Name)));
        }

        /// <summary>The local folder of a server path such as "D:\a\b"; the drive must exist.</summary>
        private string Local(string path)
        {
            string[] parts = (path ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts[0].Length != 2 || parts[0][1] != ':' || parts.Contains("..")) throw new ArgumentException("not a server path: " + path);
            string drive = Path.Combine(Root, parts[0].Substring(0, 1));
            if (!Directory.Exists(drive)) throw new DirectoryNotFoundException("no drive " + parts[0]);
            return Path.Combine(new[] { drive }.Concat(parts.Skip(1)).ToArray());
        }
    }
}
