/// <summary>Endpoint kinds that IM queue messages may go to; the ini's imTargetEnable holds them as a bit mask (0 all, -1 none).</summary>
public enum CESEnum_ImQTargetEnable
{
    CES_ImQTargetEnable_Employee = 1,
    CES_ImQTargetEnable_Guard = 2,
    CES_ImQTargetEnable_Autodetection = 4,
    CES_ImQTargetEnable_Camera = 8
}
