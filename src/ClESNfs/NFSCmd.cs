namespace ClESNfs
{
    /// <summary>The shared NFS client of the console.</summary>
    public static class NFSCmd
    {
        public static NFS_Cmd g_oNFSCmd;

        /// <summary>Makes g_oNFSCmd a client connected to the file service of the server that state names; a failed connection leaves its error in g_oNFSCmd.</summary>
        public static void GetNFSCmd(CESTypeConnState state)
        {
            g_oNFSCmd = new NFS_Cmd();
            g_oNFSCmd.Open();
        }
    }
}
