using System;
using NfsService;

namespace ClESNfs
{
    /// <summary>The client of the server's NFS file service: each call sends a command to it for the host ip:port with
    /// that login (the service answers for its own disks) and leaves the outcome in ErrNumber / ErrDesc (0 / "": it worked).</summary>
    public class NFS_Cmd
    {
        private NfsServer service;
        public int ErrNumber;
        public string ErrDesc = "";

        internal bool Open()
        {
            return Run(() => (service = new NfsServer()) != null, false);
        }

        /// <summary>The drives, as XML: Disk elements with Name ("D:"), guid ("D:\") and FreeSize; "" on failure.</summary>
        public string ListDisk(string ip, int port, string user, string pwd)
        {
            return Run(() => service.ListDisk(), "");
        }

        /// <summary>The subfolders of path, as XML: Dir elements with guid (the full path) and caption; "" on failure.</summary>
        public string Dir(string ip, int port, string user, string pwd, string path)
        {
            return Run(() => service.Dir(path), "");
        }

        /// <summary>Creates the folder path (flag is not used).</summary>
        public bool Mk(string ip, int port, string user, string pwd, string path, bool flag)
        {
            return Run(() => { service.Mk(path); return true; }, false);
        }

        /// <summary>Copies the local folder into toPath on the server; count gets the number of files (flag and mode are not used).</summary>
        public bool UploadFolder(string ip, int port, string user, string pwd, string localFolder, string toPath, bool flag, int mode, ref int count)
        {
            int n = Run(() => service.Upload(localFolder, toPath), -1);
            if (n < 0) return false;
            count = n;
            return true;
        }

        private T Run<T>(Func<T> call, T failed)
        {
            ErrNumber = 0;
            ErrDesc = "";
            try
            {
                return call();
            }
            catch (Exception ex)
            {
                ErrNumber = -1;
                ErrDesc = ex.Message;
                return failed;
            }
        }
    }
}
