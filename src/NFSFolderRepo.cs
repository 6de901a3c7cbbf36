using CLDBCommon;

/// <summary>The folders applications keep on NFS file servers (table es_nfs_folder of the connected database).</summary>
public class NFSFolderRepo : BOSet
{
    /// <summary>All folders, by server and name (the filter sets no condition); null on failure.</summary>
    public cNFSFolders GetAll(CESType_FolderFilter filter)
    {
        IESRecordset rs = Query("SELECT app_id, server_id, server_name, ip, port, win_user, win_user_pwd, folder_name, path, use_for FROM es_nfs_folder ORDER BY server_name, folder_name");
        if (rs == null) return null;
        cNFSFolders list = new cNFSFolders();
        for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
        {
            list.Add(new cNFSFolder
            {
                AppId = rs.get_fieldsInt(0, 0), ServerId = rs.get_fieldsInt(1, 0), ServerName = rs.get_fieldsText(2, ""), Ip = rs.get_fieldsText(3, ""),
                Port = rs.get_fieldsInt(4, 0), WinUser = rs.get_fieldsText(5, ""), WinUserPwd = rs.get_fieldsText(6, ""), FolderName = rs.get_fieldsText(7, ""),
                Path = rs.get_fieldsText(8, ""), UseFor = rs.get_fieldsInt(9, 0),
            });
        }
        return list;
    }
}
