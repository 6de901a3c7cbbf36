/// <summary>Settings of the AI service (ESSysSettingRepo.GetAiSetting / SetAiSetting, edited by AiSettingsForm).</summary>
public class ESAiSetting
{
    public bool UseAi;
    public int AiListenPort;
}
