using System;

/// <summary>A backup plan: the applications (AppIds, comma-separated ids) backed up to Path on a Schedule, keeping DelNum
/// units (DelUnit, the editor's list index) when DelOld, and copying to FilePath when BkNFSFile. LastTime.Year 1: never run.</summary>
public class cESBKPlan
{
    public int TaskId;
    public string TaskName = "";
    public string Path = "";
    public string FilePath = "";
    public string AppIds = "";
    public bool DelOld;
    public int DelNum;
    public int DelUnit;
    public bool BkNFSFile;
    public bool Enable = true;
    public DateTime LastTime;
    public ESSchedule Schedule = new ESSchedule();
}
