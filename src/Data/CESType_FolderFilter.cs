/// <summary>Filter of the file-server folder list (NFSFolderRepo.GetAll); the callers set no condition.</summary>
public class CESType_FolderFilter
{
}
