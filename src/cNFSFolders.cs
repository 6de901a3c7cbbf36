using System.Collections.Generic;

/// <summary>NFS folders (NFSFolderRepo.GetAll).</summary>
public class cNFSFolders : List<cNFSFolder>
{
}
