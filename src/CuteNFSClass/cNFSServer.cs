using System;
using System.Text;

namespace CuteNFSClass
{
    /// <summary>A file server of the NFS service (here only the form its login password is kept and sent in).</summary>
    public class cNFSServer
    {
        /// <summary>The stored form of a Windows login password: Base64 of its UTF-8 bytes (an encoding, not a secret).</summary>
        public string EncrpytWinUserPwd(string pwd)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(pwd ?? ""));
        }
    }
}
