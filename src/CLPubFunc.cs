/// <summary>Shared constants of the backup services.</summary>
public static class CLPubFunc
{
    /// <summary>The receiver of the notice sent after a log-backup plan is saved.</summary>
    public const string BK_EVENT_PLAN = "BK_EVENT_PLAN";
}
