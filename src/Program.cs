/*
 * Timing and trace logging through System.Diagnostics.Trace, plus the program's entry point.
 * Logger keeps static state shared by all callers: a nested scope string, a start mark and a lap
 * mark in 100-ns ticks, and a counter. Write and PopScope grow and shrink the scope and log the
 * time since the start mark or the last lap. Trace entries reach a file only after Open or
 * OpenFile has added a listener for it, while WriteToFile and LogElapsed append directly to files
 * under a fixed folder.
 */
using System;
using System.IO;
using System.Diagnostics;

public class Logger
{
    private enum LogLevel
    {
        kInfoTrace = 0,
        kInfoDebug,
        kInfoError,
    }

    public static string LogFilePath = @"c:\1\ces_cax_log.txt";
    private static StreamWriter writer = null;
    private static TextWriterTraceListener listener = null;

    private static string scope = "";
    /// <summary>
    /// Both marks are taken when the type is first initialised, so elapsed times logged before
    /// Start count from then.
    /// </summary>
    private static long startTicks = PreciseClock.GetNow().Ticks;
    private static long lapTicks = PreciseClock.GetNow().Ticks;
    private static int counter = 0;

    private Logger()
    {
    }

    /// <summary>
    /// 名称をクモの巣状にネストする
    /// </summary>
    public static void Write(string name, bool lap = false)
    {
        // Names are joined with ［, so Write("A") followed by Write("B") gives the scope A［B.
        if (!string.IsNullOrEmpty(scope)) scope = scope + "［";

        scope = scope + name;

        FlushPending();

        if (lap)
        {
            ReportLap(scope + "＊");
        }
        else
        {
            ReportFromStart(scope + "★");
        }
    }

    public static void PopScope(string name, bool lap = false)
    {
        if (lap)
        {
            ReportLap(scope + "＊＊＊＊");
        }
        else
        {
            ReportFromStart(scope + "＊＊");
        }

        PrepareEntry();

        // Removes the last ［name, so popping B from A［B leaves A. The first name has no ［ before
        // it and is never found, so popping it empties the whole scope.
        int index = scope.LastIndexOf("［" + name);
        if (index < 0)
        {
            scope = "";
            return;
        }

        scope = scope.Substring(0, index) + scope.Substring(index + name.Length + 1);
    }

    public static void Start()
    {
        Start("");
        // Start(label) leaves the scope as it was; only this overload clears it.
        scope = "";
    }

    public static void Start(string label)
    {
        DateTime now = PreciseClock.GetNow();
        startTicks = now.Ticks;
        lapTicks = PreciseClock.GetNow().Ticks;

        WriteTrace(label + "s開始", true);
    }

    public static decimal ReportFromStart()
    {
        return ReportFromStart("");
    }

    public static decimal ReportFromStart(string label)
    {
        decimal elapsed;
        DateTime now = PreciseClock.GetNow();
        // Also moves the lap mark, so the next ReportLap measures from here.
        lapTicks = now.Ticks;
        // Ticks divided by 10000 give milliseconds: 25,000 ticks is 2.5 ms.
        elapsed = (decimal)(lapTicks - startTicks) / new decimal(10000);
        WriteTrace("1d1(" + label + ")" + elapsed + "ms★", true);
        return elapsed;
    }

    public static decimal ReportLap()
    {
        return ReportLap("");
    }

    public static decimal ReportLap(string label)
    {
        long ticks;
        decimal elapsed;
        DateTime now = PreciseClock.GetNow();
        ticks = now.Ticks;
        elapsed = (decimal)(ticks - lapTicks) / new decimal(10000);
        lapTicks = ticks;
        // Unlike ReportFromStart, this reports the time since the lap mark and then moves the
        // mark.
        WriteTrace("1d2(" + label + ")" + elapsed + "ms＊", true);
        return elapsed;
    }

    public static int ResetCounter()
    {
        return SetCounter(0);
    }

    public static int SetCounter(int value)
    {
        counter = value;
        WriteDebug("===▲" + counter + "＊", false);
        return counter;
    }

    public static int IncrementCounter()
    {
        return IncrementCounter(1);
    }

    public static int IncrementCounter(int step)
    {
        counter += step;
        WriteDebug("===" + counter + "＊", false);
        return counter;
    }

    public static void Open(string path = @"c:\1\ces_cax_log.txt")
    {
        bool overwrite = false;

        OpenFile(path, overwrite);
    }

    public static void OpenFile(string path, bool overwrite = false)
    {
        LogFilePath = path;
        // StreamWriter's second argument means append, so overwrite false appends to the file;
        // Open always appends.
        writer = new StreamWriter(path, !overwrite);
        // デバッグ用リスナ。
        listener = new TextWriterTraceListener(writer);
        Trace.Listeners.Add(listener);
    }

    public static void Close()
    {
        if (listener != null)
        {
            listener.Close();
        }
        if (writer != null)
        {
            writer.Close();
        }
    }

    public static void Flush()
    {
    }

    public static void WriteTrace(string message, bool withHeader = true)
    {
        WriteEntry(LogLevel.kInfoTrace, message, withHeader);
    }

    public static void WriteDebug(string message, bool withHeader = true)
    {
    }

    public static void WriteError(string message, bool withHeader = true)
    {
    }

    public static void FlushPending()
    {
    }

    public static void PrepareEntry()
    {
    }

    private static void WriteEntry(LogLevel level, string message, bool withHeader = true)
    {
        BuildEntry(level, message, withHeader);
    }

    private static void BuildEntry(LogLevel level, string message, bool withHeader = true)
    {
        string entry = "";
        if (withHeader)
        {
            // The header is the local time followed directly by the level name and a tab.
            entry = entry + DateTime.Now.ToString();
            if (level == LogLevel.kInfoTrace)
            {
                entry = entry + "Trace\t";
            }
            else if (level == LogLevel.kInfoDebug)
            {
                entry = entry + "Debug\t";
            }
            else if (level == LogLevel.kInfoError)
            {
                entry = entry + "Error\t";
            }
            else
            {
                entry = entry + "    \t";
            }
        }
        entry = entry + message;
        Trace.WriteLine(entry);
    }

    public static void WriteToFile(string message = "", string fileName = "ces_cax_log.txt", bool withTime = true, string tag = "")
    {
        StreamWriter fileWriter = null;
        try
        {
            string path = @"c:\1\1\" + fileName;
            // Writes nothing when the folder is missing, and any failure to open or write is
            // swallowed.
            if (!Directory.Exists(Path.GetDirectoryName(path))) return;
            fileWriter = new StreamWriter(path, true);
            string prefix = withTime ? DateTime.Now.ToString(@"yyyy-MM-dd_HH-mm-ss") : "＊";
            fileWriter.WriteLine(prefix + tag + "＊" + message);
        }
        catch
        {
            // 何もしない
        }
        finally
        {
            try
            {
                if (fileWriter != null) fileWriter.Close();
            }
            catch
            {
                // 何もしない
            }
        }
    }

    public static void ResetElapsed()
    {
        lapTicks = PreciseClock.GetNow().Ticks;
    }

    public static void LogElapsed(string label = "")
    {
        long ticks = PreciseClock.GetNow().Ticks;
        // Shares the lap mark with ReportLap, so a call to either one restarts the other's
        // interval.
        decimal elapsed = (decimal)(ticks - lapTicks) / new decimal(10000);
        lapTicks = ticks;

        // Milliseconds divided by 1000 are shown as seconds in F format, so 1234.5 ms is formatted
        // from 1.2345.
        WriteToFile(string.Format(@"＊＊＊1d0({1:F}秒){0}", label, elapsed / new decimal(1000)), "ces_cax_PerfLog.txt", true, "");
    }
}

/// <summary>The program's start: the main window, which asks for the login as it loads.</summary>
internal static class Program
{
    [STAThread]
    private static void Main()
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        // Subscribed before Run, so exceptions left by MainForm's event handlers on the UI thread
        // reach it.
        System.Windows.Forms.Application.ThreadException += ShowThreadException;
        System.Windows.Forms.Application.Run(new MainForm());
    }

    /// <summary>The .NET Framework's default for an exception a UI-thread handler leaves: its dialog; Continue goes on, Quit ends the program.</summary>
    private static void ShowThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
    {
        using (var dialog = new System.Windows.Forms.ThreadExceptionDialog(e.Exception))
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Abort) System.Windows.Forms.Application.Exit();
    }
}
