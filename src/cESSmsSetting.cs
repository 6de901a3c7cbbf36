/// <summary>Settings of the SMS service (ESSmsSettingRepo). IfUse: SMS are sent.</summary>
public class cESSmsSetting
{
    public bool IfUse;
}
