/*
 * Provides small WinForms helpers: a folder picker that returns the chosen path or an empty
 * string, a launcher that starts one of two processes depending on the connection mode, a builder
 * that joins path and option fragments into one string, and a progress dialog run on its own
 * thread. The progress pair depends on call order. ShowProgress resets a shared event and starts
 * the dialog thread, and the dialog's HandleCreated sets that event again. CloseProgress waits on
 * the event before marshalling the close onto the dialog thread.
 */
using System.Threading;
using System.Windows.Forms;
using Ocx11;

/// <summary>
/// 打开对话框
/// 
/// </summary>
public class FolderPicker
{
    //打开指定目录对话框
    public static string SelectFolder(string path = "")
    {
        // Stays empty unless the user confirms with OK, so a cancelled or closed dialog returns an
        // empty string.
        string path2 = "";
        ESFolderBrowserDialog ESFolderBrowserDialog1 = new ESFolderBrowserDialog();
        if (ESFolderBrowserDialog1.ShowDialog(null) == DialogResult.OK)
        {
            path2 = ESFolderBrowserDialog1.DirectoryPath;
        }
        return path2;
    }
}
    public class ProcessLauncher
    {
        public static void OpenHelp(string FullPath, Form thisForm)
        {
 
            // The executable and argument pair are chosen only by the connection mode.
            if (AppState.ConnectionMode == AppMode.Local)
            {
                System.Diagnostics.Process.Start(Module.fz<string>(2932021875u), Module.fz<string>(98567575u));
            }
            else
            {
                System.Diagnostics.Process.Start(Module.fy<string>(1080281101u), Module.fx<string>(3553663136u));
            }
        }


    }
public static class TextBuilder
{
    public const string TextControlPrefix = "txtX";
    public const string ProductCode = "ESIMC";
    public static string BuildText(string dir, string file, string extention = "", string breakeye = "", string breakeyecache = "", int radii = 0)
    {
        // Fragments are appended in a fixed order: the directory plus a separator, then the file
        // name plus a separator plus the extension, then a marker plus breakeye, then
        // breakeyecache and radii. The file name is added only with a non-empty extension, and the
        // cache part only with a non-empty breakeye. With dir and every optional input empty, the
        // result is an empty string. radii is appended as its decimal text, so 0 still adds "0".
        string str = "";
        if (!string.IsNullOrEmpty(dir)) { str = dir + Module.fv<string>(3366350510u); }
        if (!string.IsNullOrEmpty(extention)) { str = str + file + Module.fv<string>(3205328165u) + extention; }
        if (!string.IsNullOrEmpty(breakeye))
        {
            str = str + Module.fy<string>(1615178200u) + breakeye;
            if (!string.IsNullOrEmpty(breakeyecache))
            {
                str = str + Module.fw<string>(856459664u) + breakeyecache + Module.fz<string>(631430515u) + radii;
            }
        }
        return str;
    }

    
    
   
}
/// <summary>
/// 进度条
/// </summary>
public class WorkerThreadHost
{
    
    /// <summary>
    /// Shared between the caller's thread and the dialog thread. It is non-null from when the
    /// dialog thread creates the form until CloseDialog clears it, and ShowProgress returns early
    /// while it is set.
    /// </summary>
    static WaitDialog EsProgressfrm = null;
    /// <summary>
    /// 显示写一个进度条
    /// </summary>
    /// <param name="strCaption">进度的名称</param>
    public static void ShowProgress(string strCaption = "", bool TopMost = true)
    {
        if (EsProgressfrm != null)
            return;
        if (string.IsNullOrEmpty(strCaption)) 
            strCaption = LocalizationHelper.TranslateKey(Module.fv<string>(816660947u), Module.fz<string>(4252085852u));
        _caption = strCaption;
        _TopMost = TopMost;
        // Stays unsignalled until the new form's handle exists, so a CloseProgress made right
        // after this blocks instead of finding no form or a handle-less one.
        _handleReady.Reset();
        Thread thread = new Thread(new ThreadStart(RunProgressDialog));
        thread.IsBackground = true;
        // WinForms windows need a single-threaded apartment. As a background thread, it does not
        // keep the process alive after the foreground threads end.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    private static string _caption = "";
    private static bool _TopMost = false;
    static private void RunProgressDialog()
    {
        if (EsProgressfrm != null)
        {
            EsProgressfrm.CloseForm();
            EsProgressfrm = null;
        }
        EsProgressfrm = new WaitDialog();
        EsProgressfrm.TopMost = true;
        // Tells CloseProgress that Invoke can be used, since Invoke needs a created window handle.
        EsProgressfrm.HandleCreated += delegate { _handleReady.Set(); };
        EsProgressfrm.ShowWithMessage(_caption, _TopMost);
    }
    /// <summary>
    /// 关闭进度条
    /// </summary>
    public static void CloseProgress()
    {
        // The field is set on the dialog thread, so a close right after ShowProgress waits until
        // the dialog's window handle exists.
        _handleReady.WaitOne();
        System.Threading.Thread.Sleep(50);

        if (EsProgressfrm != null)
        {
            lock (_lockObj)
            {
                System.Threading.Thread.Sleep(50);

                if (EsProgressfrm != null)
                {
                    System.Threading.Thread.Sleep(50);

                    // The form belongs to the dialog thread, so the close is marshalled there with
                    // Invoke, and CloseDialog clears the field on that thread. The null recheck
                    // under the lock stops a second caller from closing an already cleared form.
                    EsProgressfrm.Invoke(new CloseCallback(CloseDialog));
                }
            }
        }
    }
    static private void CloseDialog()
    {
        EsProgressfrm.CloseForm();
        EsProgressfrm = null;
    }
    private delegate void CloseCallback();

    static readonly object _lockObj = new object();//对象锁，避免多线程进入
    /// <summary>
    /// Starts signalled, so CloseProgress returns at once when ShowProgress was never called.
    /// </summary>
    static readonly ManualResetEvent _handleReady = new ManualResetEvent(true);
}
