/// <summary>Service work that runs off the UI thread (through a delegate's BeginInvoke).</summary>
public static class BackgroundTasks
{
    /// <summary>Starts the named service when it is stopped, without waiting for it.</summary>
    public static void StartServiceIfStopped(string serviceName)
    {
        ServiceHelper.StartService(serviceName, false);
    }
}
