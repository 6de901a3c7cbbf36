/*
 * Backs up data for the application ids stored in the database to a chosen source path, and
 * optionally to an external NFS path. On load, a SQLite session gets a warning and the dialog
 * closes. Otherwise InitializeOptions asks ESBackUpRepo whether an NFS server is found and decides
 * which inputs are enabled, with a separate layout when AppState.phf() is true. The checkbox and
 * text handlers keep the source and NFS path fields in step. OnCopyClick fetches the id list, runs
 * ESBackUpRepo.BackupApps and drives the progress bar through ReportProgress. The state shared
 * between handlers is the isNfsConfigured flag and the controls themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Forms;

using CLDBCommon;
using ESCore3.DBUtility;
using MetroFramework.Controls;

/// <summary>
/// Hosts the backup options and the progress display; the only call in this class that pumps window
/// messages while a copy is under way is Application.DoEvents in ReportProgress.
/// </summary>
class BackupDialog : BaseForm
{
    /// <summary>
    /// Set once in InitializeOptions from CheckNfsServer; OnSourcePathTextChanged copies the source
    /// path into the NFS field only while it is true.
    /// </summary>
    private bool isNfsConfigured;
    private IContainer components;
    private MetroLabel titleLabel;
    private MetroCheckBox copyCheckBox;
    private MetroTextBox sourcePathTextBox;
    private MetroButton browseSourceButton;
    private MetroLabel warningLabel;
    private MetroCheckBox externalNfsCheckBox;
    private MetroTextBox nfsPathTextBox;
    private MetroButton browseNfsButton;
    private MetroLabel progressLabel;
    private ProgressBar progressBar;
    private MetroButton copyButton;
    private MetroButton closeButton;
    private Panel optionsPanel;
    private PictureBox headerPictureBox;

    #region Минимальная параметры для запуска формы
    /// <summary>
    /// Only builds the controls; the enabled and visible states are set later by the Load handler,
    /// so they mean nothing until the dialog is shown.
    /// </summary>
    public BackupDialog()
    {
        InitializeComponent();
        return;
    }

    /// <summary>
    /// Centres on the owner and blocks until the form closes, returning the DialogResult it ended
    /// with.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowCenteredDialog(System.Windows.Forms.Form owner)
    {
        //Показываем окно всегда по центру родительской формы
        SetStartPosition(this, FormStartPosition.CenterParent);

        //Возвращаем результат что выбрал пользователь
        return ShowDialogOn(this, owner);
    }
    #endregion


    #region Обработчики событий
    private void OnFormLoad(object sender, EventArgs e)
    {
        //Для локальной БД копирование не выполняется
        if (AppState.CurrentSettings.dbmsType == DBMSTypes.SQLiteDB)
        {
            // SQLLite database
            ErrorReporter.ShowWarning(ResourceText.ComposeText(Module.GetMessage<string>(2987035806u), Module.GetMessage<string>(2858296633u)), false, "");
            // Closing inside Load ends the modal dialog, so for SQLite InitializeOptions and its
            // NFS query never run.
            CloseForm(this);
            return;
        }

        //Все остальные БД - пробуем подключиться
        InitializeOptions();

        return;
    }
   
    /// <summary>
    /// Order matters: isNfsConfigured must be set before SetChecked(copyCheckBox, true). Ticking
    /// the box fires OnCopyCheckedChanged, which clears the source text, and that change runs
    /// OnSourcePathTextChanged, which reads the flag.
    /// </summary>
    private void InitializeOptions()
    {
        //Проверим, настроен ли НФС
        isNfsConfigured = CheckNfsServer();

        //Копирование включено по умолчанию
        SetChecked(copyCheckBox, true);

        //Прячем прогресс
        HideProgress();

        //Если НФС не настроен, то внешний источник недоступен
        if (!isNfsConfigured)
        {
            // Unticking first and then disabling leaves the box unchecked and locked, so the user
            // can tick externalNfsCheckBox only when isNfsConfigured is true.
            SetChecked(externalNfsCheckBox, false);
            SetEnabled(externalNfsCheckBox, false);
            SetEnabled(nfsPathTextBox, false);
            SetEnabled(browseNfsButton, false);
        }

        //Если это Интеллект, то предупреждение не нужно
        if (AppState.phf())
        {
            // In the AppState.phf() layout the NFS path is never typed or browsed.
            // OnExternalNfsCheckedChanged and OnSourcePathTextChanged copy it from the source
            // path, which is why both NFS inputs stay disabled here even when NFS is configured.
            SetVisible(warningLabel, false);
            SetEnabled(browseSourceButton, true);
            SetEnabled(browseNfsButton, false);
            SetEnabled(nfsPathTextBox, false);
            return;
        }

        // In the other layout the warning label is shown and the source path can only be typed,
        // because its browse button is disabled.
        SetVisible(warningLabel, true);
        SetEnabled(browseSourceButton, false);

        // On a fresh dialog this box starts unticked, so the NFS inputs stay disabled until the
        // user ticks it and OnExternalNfsCheckedChanged enables them.
        if (!IsChecked(externalNfsCheckBox))
        {
            SetEnabled(nfsPathTextBox, false);
            SetEnabled(browseNfsButton, false);
        }

        return;
    }

    /// <summary>
    /// Подключиться к БД и проверить есть ли корректные сведения по нфс
    /// </summary>
    /// <returns></returns>
    private bool CheckNfsServer()
    {
        // Returns true only when FindNFSServer reports a server and ErrNumber is still 0
        // afterwards. On an error the user sees ErrorReporter's message and the dialog falls back
        // to the no-NFS layout.
        bool blT;
        CLDBCommon.ESBackUpRepo oSendAppsRepo;

        //Соединяемся с БД
        oSendAppsRepo = new CLDBCommon.ESBackUpRepo();
        // A new repository is created and connected on every call, using AppState.CurrentSession
        // and empty strings for the other two Connect arguments.
        oSendAppsRepo.Connect(AppState.CurrentSession, "", "");

        //Проверяем связь
        blT = oSendAppsRepo.FindNFSServer();

        //Проверяем есть ли ошибка
        if (oSendAppsRepo.ErrNumber != 0)
        {
            //Отправляем сообщение пользователю
            ErrorReporter.ShowError(this, oSendAppsRepo.ErrNumber, oSendAppsRepo.ErrDescription, Text);

            //Указываем что ошибка
            return false;
        }

        //Возвращаем результат
        return blT;
    }

    /// <summary>
    /// Runs on both ticking and unticking. Clearing the text also raises TextChanged, so when
    /// mirroring is active OnSourcePathTextChanged empties the NFS path as well.
    /// </summary>
    private void OnCopyCheckedChanged(object sender, EventArgs e)
    {
        //Просто убираем путь из полы
        sourcePathTextBox.Text = "";


        return;
    }

    /// <summary>
    /// A null or empty result from InputDialog2.pbc keeps the previous path, so cancelling does not
    /// wipe the field.
    /// </summary>
    private void OnBrowseSourceClick(object sender, EventArgs e)
    {
        string path;

        //Указываем откуда берем файлы
        path = InputDialog2.pbc("");

        //Если предложили корректные сведения то используем их
        if (!String.IsNullOrEmpty(path)) sourcePathTextBox.Text = path;

        //Возвращаем указатель
        return;
    }

    /// <summary>
    /// Unticking disables the NFS inputs but keeps their text, and OnCopyClick reads nfsPathTextBox
    /// only while the box is ticked. In the AppState.phf() layout, ticking copies the source path
    /// into the NFS field instead of enabling the inputs.
    /// </summary>
    private void OnExternalNfsCheckedChanged(object sender, EventArgs e)
    {
        //Если активно включить внешний источник НФС
        if (externalNfsCheckBox.Checked == false)
        {
            //Если он не активен то убираем реквизиты
            SetEnabled(nfsPathTextBox, false);
            SetEnabled(browseNfsButton, false);

        }
        else
        {
            //Если это Интеллект то здесь будет уже корректный сегмент
            if (AppState.phf())
            {
                //Используем что есть и менять ни чего не нужно
                string path;

                //Берем путь из поля источника
                path = sourcePathTextBox.Text;

                //Записываем путь в поле НФС
                nfsPathTextBox.Text = path;

                // Returning here keeps the NFS inputs disabled, as InitializeOptions left them, so
                // the copied path cannot be edited by hand.
                return;
            }

            //Включаем ввод сведений по новому внешнему источнику
            SetEnabled(nfsPathTextBox, true);
            SetEnabled(browseNfsButton, true);

        }

        return;
    }

    /// <summary>
    /// Picks one existing file, not a folder; cancelling the dialog leaves nfsPathTextBox
    /// unchanged.
    /// </summary>
    private void OnBrowseNfsClick(object sender, EventArgs e)
    {
        string path;

        OpenFileDialog dialog;
        dialog = new OpenFileDialog { Multiselect = false };
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            path = dialog.FileName;
            nfsPathTextBox.Text = path;
        }
        return;
    }

    /// <summary>
    /// Copies only when all three conditions hold. For example, typing a source path while the box
    /// is unticked changes nothing; ticking it later copies the current value through
    /// OnExternalNfsCheckedChanged.
    /// </summary>
    void OnSourcePathTextChanged(object _sender, EventArgs _e)
    {
        //Если это интеллект 
        if ((AppState.phf() == true) && (isNfsConfigured == true) && (externalNfsCheckBox.Checked == true))
        {
            //И корректно настроен НФС ресурс
            //Используем что есть и менять ни чего не нужно
            string path;
            path = sourcePathTextBox.Text;

            //Записываем путь в поле НФС
            nfsPathTextBox.Text = path;
        }

        return;
    }


    /// <summary>
    /// Основной код выгрузки внешних приложений - скрипты и файлы драйвера
    /// </summary>
    private void OnCopyClick(object sender, EventArgs e)
    {
        // If the copy box is unticked, or the source path is blank after Trim, a Copy click does
        // nothing and shows no message.
        System.String subpath;
        CLDBCommon.ESApplicationRepo oSendAppsRepo;
        CLDBCommon.ESBackUpRepo oBackUpRepo;
        string appIds;
        string[] appIdList;

        //Проверяем включено ли копирование
        if (copyCheckBox.Checked == true)
        {
            //Проверяем есть ли путь
            if (!String.IsNullOrEmpty(sourcePathTextBox.Text.Trim()))
            {
                //Соединяемся с БД для выборки списка всех приложений
                oSendAppsRepo = new CLDBCommon.ESApplicationRepo();
                // The ids come back as one comma-separated string. An empty string means there is
                // nothing to back up, and the method returns before touching the progress UI.
                oSendAppsRepo.Connect(AppState.CurrentSession, "", "");

                //Выбираем все AppId которые есть в базе
                appIds = oSendAppsRepo.GetAllAppIds();

                //Если список пуст - то завершаемся тихо
                if (String.IsNullOrEmpty(appIds))
                    return;

                // The split array only sizes the progress bar; BackupApps receives the original
                // appIds string. Empty entries are kept, so "1,2," gives three elements.
                appIdList = appIds.Split(new char[] { ',' });

                //Если список пуст - то завершаемся тихо
                if (appIdList.Length == 0)
                    return;

                //Отображаем прогрессбар и поясняющую строку
                ShowProgress();

                //Готовим прогрессбар
                progressBar.Minimum = 1;
                // With Minimum 1, Maximum is the count plus 1: five ids give the range 1..6, and a
                // single id gives 1..2. Every current value sent to ReportProgress must fall in
                // this range, or ProgressBar.Value throws ArgumentOutOfRangeException.
                progressBar.Maximum = (appIdList.Length <= 1) ? 2 : appIdList.Length + 1;
                progressBar.Value = 1;

                //Убираем кнопку Копировать
                SetEnabled(copyButton, false);

                //Показываем ожидание
                Cursor.Current = Cursors.WaitCursor;

                progressLabel.Text = ResourceText.ComposeText(38408, "");

                //Соединяемся с БД для копирования
                oBackUpRepo = new CLDBCommon.ESBackUpRepo();
                // A second, separate repository connection is used for the copy itself.
                oBackUpRepo.Connect(AppState.CurrentSession, "", "");
                // ReportProgress is given to the repository as its SendDBName callback. Its
                // DoEvents call lets the bar and label repaint while BackupApps runs, and the
                // disabled Copy button stops a second click from starting another copy meanwhile.
                oBackUpRepo.m_oSendName = new ESBackUpRepo.SendDBName(ReportProgress);

                subpath = "";
                // Mode 1 is passed as is. The NFS path is sent only while externalNfsCheckBox is
                // ticked, otherwise an empty string. subpath starts empty and is passed by ref.
                if (!oBackUpRepo.BackupApps(1, appIds, sourcePathTextBox.Text.Trim(), ref subpath, externalNfsCheckBox.Checked ? nfsPathTextBox.Text.Trim() : ""))
                {
                    //Готовим результат
                    FinishCopy();

                    // FinishCopy runs first so the bar is hidden and Copy is re-enabled before the
                    // modal error box appears; the form stays open, so the user can try again.
                    ErrorReporter.ShowError(this, oBackUpRepo.ErrNumber, oBackUpRepo.ErrDescription, Text);
                    return;
                }

                //Отправляем сообщение в результат
                FinishCopy();
                // Success is reported with resource text 38411, and then the dialog closes.
                MessageBox.Show(ResourceText.ComposeText(38411, ""), Text);

                //Закрываем форму
                CloseForm(this);

                return;
            }
        }

        return;
    }

    /// <summary>
    /// Закрытие формы
    /// </summary>
    private void OnCloseClick(object sender, EventArgs e)
    {
        //Закрываем форму
        CloseForm(this);

        return;
    }

    /// <summary>
    /// Возвращаем форму в исходное состояние после копирования
    /// </summary>
    private void FinishCopy()
    {
        // Shared by the success and failure paths of OnCopyClick; it undoes ShowProgress, the wait
        // cursor and the disabled Copy button.
        HideProgress();
        Cursor.Current = Cursors.Default;
        SetEnabled(copyButton, true);
    }

    /// <summary>
    /// Сообщаем пользователю на прогрессбаре о текущем положении
    /// </summary>
    /// <param name="current"></param>
    /// <param name="appId"></param>
    private void ReportProgress(int current, string appId)
    {
        //Показываем что было
        progressBar.Value = current;

        //Показываем текущее приложение
        progressLabel.Text = ResourceText.pds(ResourceText.ComposeText(38409, ""), new string[] { appId });

        //Обрабатываем очередь сообщений
        Application.DoEvents();
    }
    #endregion

    #region Методы

    /// <summary>
    /// Hides the label and bar together; InitializeOptions calls it so neither is visible before a
    /// copy starts.
    /// </summary>
    void HideProgress()
    {
        SetVisible(progressLabel, false);
        SetVisible(progressBar, false);
        return;
    }

    /// <summary>
    /// Called by OnCopyClick just before the bar's range is set.
    /// </summary>
    void ShowProgress()
    {
        SetVisible(progressLabel, true);
        SetVisible(progressBar, true);
        return;
    }
    #endregion
    #region Основной кода

    /// <summary>
    /// Disposes the owned components only when disposing is true, then lets the base form release
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control and places the path and NFS inputs inside optionsPanel, with the title,
    /// header, progress and buttons directly on the form. It wires the Load, CheckedChanged,
    /// TextChanged and Click handlers, and control names, tags and captions come from Module
    /// lookups. Layout is suspended throughout so all the properties take effect in one pass.
    /// </summary>
    private void InitializeComponent()
    {
        this.titleLabel = new MetroLabel();
        this.copyCheckBox = new MetroCheckBox();
        this.sourcePathTextBox = new MetroTextBox();
        this.browseSourceButton = new MetroButton();
        this.warningLabel = new MetroLabel();
        this.externalNfsCheckBox = new MetroCheckBox();
        this.nfsPathTextBox = new MetroTextBox();
        this.browseNfsButton = new MetroButton();
        this.progressLabel = new MetroLabel();
        this.progressBar = new ProgressBar();
        this.copyButton = new MetroButton();
        this.closeButton = new MetroButton();
        this.optionsPanel = new Panel();
        this.headerPictureBox = new PictureBox();
        this.optionsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.BackColor = Color.White;
        this.titleLabel.FontSize = MetroLabelSize.Tall;
        this.titleLabel.Location = new Point(12, 50);
        this.titleLabel.Name = Module.GetCaption<string>(1884004388u);
        this.titleLabel.Size = new Size(154, 24);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Tag = Module.GetHint<string>(373825176u);
        this.titleLabel.Text = Module.GetHint<string>(2928953317u);
        this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // copyCheckBox
        // 
        this.copyCheckBox.AutoSize = true;
        this.copyCheckBox.Location = new Point(18, 19);
        this.copyCheckBox.Name = Module.GetHint<string>(3234314049u);
        this.copyCheckBox.Size = new Size(144, 17);
        this.copyCheckBox.TabIndex = 1;
        this.copyCheckBox.Tag = Module.GetHint<string>(3068004756u);
        this.copyCheckBox.Text = Module.GetHint<string>(1842442725u);
        this.copyCheckBox.UseSelectable = true;
        this.copyCheckBox.CheckedChanged += new EventHandler(this.OnCopyCheckedChanged);
        // 
        // sourcePathTextBox
        // 
        this.sourcePathTextBox.CustomButton.Image = null;
        this.sourcePathTextBox.CustomButton.Location = new Point(357, 1);
        this.sourcePathTextBox.CustomButton.Name = "";
        this.sourcePathTextBox.CustomButton.Size = new Size(23, 23);
        this.sourcePathTextBox.CustomButton.Style = MetroColorStyle.Blue;
        this.sourcePathTextBox.CustomButton.TabIndex = 1;
        this.sourcePathTextBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.sourcePathTextBox.CustomButton.UseSelectable = true;
        this.sourcePathTextBox.CustomButton.Visible = false;
        this.sourcePathTextBox.Lines = new string[0];
        this.sourcePathTextBox.Location = new Point(40, 41);
        this.sourcePathTextBox.MaxLength = 32767;
        this.sourcePathTextBox.Name = Module.GetMessage<string>(4065651u);
        this.sourcePathTextBox.PasswordChar = '\0';
        this.sourcePathTextBox.ScrollBars = ScrollBars.None;
        this.sourcePathTextBox.SelectedText = "";
        this.sourcePathTextBox.SelectionLength = 0;
        this.sourcePathTextBox.SelectionStart = 0;
        this.sourcePathTextBox.ShortcutsEnabled = true;
        this.sourcePathTextBox.Size = new Size(381, 25);
        this.sourcePathTextBox.TabIndex = 2;
        this.sourcePathTextBox.UseSelectable = true;
        this.sourcePathTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.sourcePathTextBox.WaterMarkFont = new Font(Module.GetMessage<string>(3543294615u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.sourcePathTextBox.WordWrap = true;
        this.sourcePathTextBox.TextChanged += new EventHandler(this.OnSourcePathTextChanged);
        // 
        // browseSourceButton
        // 
        this.browseSourceButton.Location = new Point(427, 41);
        this.browseSourceButton.Name = Module.GetCaption<string>(3151697605u);
        this.browseSourceButton.Size = new Size(75, 25);
        this.browseSourceButton.TabIndex = 3;
        this.browseSourceButton.Tag = Module.GetCaption<string>(2954585892u);
        this.browseSourceButton.Text = Module.GetLabel<string>(713967218u);
        this.browseSourceButton.UseSelectable = true;
        this.browseSourceButton.Click += new EventHandler(this.OnBrowseSourceClick);
        // 
        // warningLabel
        // 
        this.warningLabel.FontSize = MetroLabelSize.Small;
        this.warningLabel.ForeColor = Color.Red;
        this.warningLabel.Location = new Point(40, 69);
        this.warningLabel.Name = Module.GetLabel<string>(1488598014u);
        this.warningLabel.Size = new Size(462, 43);
        this.warningLabel.TabIndex = 4;
        this.warningLabel.Tag = Module.GetCaption<string>(286300768u);
        this.warningLabel.Text = Module.GetHint<string>(3734150162u);
        this.warningLabel.UseCustomForeColor = true;
        this.warningLabel.WrapToLine = true;
        // 
        // externalNfsCheckBox
        // 
        this.externalNfsCheckBox.AutoSize = true;
        this.externalNfsCheckBox.Location = new Point(18, 115);
        this.externalNfsCheckBox.Name = Module.GetCaption<string>(1060323065u);
        this.externalNfsCheckBox.Size = new Size(228, 17);
        this.externalNfsCheckBox.TabIndex = 5;
        this.externalNfsCheckBox.Tag = Module.GetLabel<string>(1838951357u);
        this.externalNfsCheckBox.Text = Module.GetLabel<string>(1986799577u);
        this.externalNfsCheckBox.UseSelectable = true;
        this.externalNfsCheckBox.CheckedChanged += new EventHandler(this.OnExternalNfsCheckedChanged);
        // 
        // nfsPathTextBox
        // 
        this.nfsPathTextBox.CustomButton.Image = null;
        this.nfsPathTextBox.CustomButton.Location = new Point(357, 1);
        this.nfsPathTextBox.CustomButton.Name = "";
        this.nfsPathTextBox.CustomButton.Size = new Size(23, 23);
        this.nfsPathTextBox.CustomButton.Style = MetroColorStyle.Blue;
        this.nfsPathTextBox.CustomButton.TabIndex = 1;
        this.nfsPathTextBox.CustomButton.Theme = MetroThemeStyle.Light;
        this.nfsPathTextBox.CustomButton.UseSelectable = true;
        this.nfsPathTextBox.CustomButton.Visible = false;
        this.nfsPathTextBox.Lines = new string[0];
        this.nfsPathTextBox.Location = new Point(40, 137);
        this.nfsPathTextBox.MaxLength = 32767;
        this.nfsPathTextBox.Name = Module.GetLabel<string>(2276370874u);
        this.nfsPathTextBox.PasswordChar = '\0';
        this.nfsPathTextBox.ScrollBars = ScrollBars.None;
        this.nfsPathTextBox.SelectedText = "";
        this.nfsPathTextBox.SelectionLength = 0;
        this.nfsPathTextBox.SelectionStart = 0;
        this.nfsPathTextBox.ShortcutsEnabled = true;
        this.nfsPathTextBox.Size = new Size(381, 25);
        this.nfsPathTextBox.TabIndex = 6;
        this.nfsPathTextBox.UseSelectable = true;
        this.nfsPathTextBox.WaterMarkColor = Color.FromArgb(109, 109, 109);
        this.nfsPathTextBox.WaterMarkFont = new Font(Module.GetHint<string>(3984215152u), 12F, FontStyle.Italic, GraphicsUnit.Pixel);
        this.nfsPathTextBox.WordWrap = true;
        // 
        // browseNfsButton
        // 
        this.browseNfsButton.Location = new Point(427, 137);
        this.browseNfsButton.Name = Module.GetText<string>(2684887636u);
        this.browseNfsButton.Size = new Size(75, 25);
        this.browseNfsButton.TabIndex = 7;
        this.browseNfsButton.Tag = Module.GetText<string>(74419512u);
        this.browseNfsButton.Text = Module.GetCaption<string>(417027857u);
        this.browseNfsButton.UseSelectable = true;
        this.browseNfsButton.Click += new EventHandler(this.OnBrowseNfsClick);
        // 
        // progressLabel
        // 
        this.progressLabel.AutoSize = true;
        this.progressLabel.Location = new Point(12, 313);
        this.progressLabel.Name = Module.GetMessage<string>(2333234649u);
        this.progressLabel.Size = new Size(186, 20);
        this.progressLabel.TabIndex = 8;
        this.progressLabel.Text = Module.GetHint<string>(2212833373u);
        // 
        // progressBar
        // 
        this.progressBar.Location = new Point(12, 336);
        this.progressBar.Name = Module.GetLabel<string>(807604424u);
        this.progressBar.Size = new Size(317, 17);
        this.progressBar.TabIndex = 9;
        // 
        // copyButton
        // 
        this.copyButton.Highlight = true;
        this.copyButton.Location = new Point(376, 328);
        this.copyButton.Name = Module.GetText<string>(126205099u);
        this.copyButton.Size = new Size(75, 25);
        this.copyButton.TabIndex = 10;
        this.copyButton.Tag = Module.GetLabel<string>(3487599808u);
        this.copyButton.Text = Module.GetHint<string>(3506801856u);
        this.copyButton.UseSelectable = true;
        this.copyButton.Click += new EventHandler(this.OnCopyClick);
        // 
        // closeButton
        // 
        this.closeButton.Location = new Point(457, 328);
        this.closeButton.Name = Module.GetLabel<string>(3868344174u);
        this.closeButton.Size = new Size(75, 25);
        this.closeButton.TabIndex = 11;
        this.closeButton.Tag = Module.GetLabel<string>(3087142346u);
        this.closeButton.Text = Module.GetLabel<string>(2696541432u);
        this.closeButton.UseSelectable = true;
        this.closeButton.Click += new EventHandler(this.OnCloseClick);
        // 
        // optionsPanel
        // 
        this.optionsPanel.BackColor = Color.Transparent;
        this.optionsPanel.BorderStyle = BorderStyle.FixedSingle;
        this.optionsPanel.Controls.Add(this.copyCheckBox);
        this.optionsPanel.Controls.Add(this.sourcePathTextBox);
        this.optionsPanel.Controls.Add(this.browseSourceButton);
        this.optionsPanel.Controls.Add(this.warningLabel);
        this.optionsPanel.Controls.Add(this.externalNfsCheckBox);
        this.optionsPanel.Controls.Add(this.browseNfsButton);
        this.optionsPanel.Controls.Add(this.nfsPathTextBox);
        this.optionsPanel.Location = new Point(12, 107);
        this.optionsPanel.Name = Module.GetCaption<string>(1290756532u);
        this.optionsPanel.Size = new Size(520, 200);
        this.optionsPanel.TabIndex = 12;
        // 
        // headerPictureBox
        // 
        this.headerPictureBox.BackColor = SystemColors.Window;
        this.headerPictureBox.Dock = DockStyle.Top;
        this.headerPictureBox.Location = new Point(1, 30);
        this.headerPictureBox.Name = Module.GetHint<string>(1437426784u);
        this.headerPictureBox.Size = new Size(547, 64);
        this.headerPictureBox.TabIndex = 13;
        this.headerPictureBox.TabStop = false;
        // 
        // BackupDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(549, 375);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.headerPictureBox);
        this.Controls.Add(this.optionsPanel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.copyButton);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.progressLabel);
        this.Name = Module.GetText<string>(2994857366u);
        this.Padding = new Padding(1, 30, 1, 1);
        this.Tag = Module.GetLabel<string>(2761430373u);
        this.Text = Module.GetLabel<string>(28045354u);
        this.Load += new EventHandler(this.OnFormLoad);
        this.optionsPanel.ResumeLayout(false);
        this.optionsPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Must be set before ShowDialogOn runs; CenterParent centres on the owner passed there.
    /// </summary>
    internal static void SetStartPosition(Form form, FormStartPosition position)
    {
        // В качестве старта выбрал по центру родительской формы
        form.StartPosition = position;
    }

    /// <summary>
    /// Blocks until the form closes; CloseForm, called during Load or from a button, ends it.
    /// </summary>
    internal static DialogResult ShowDialogOn(Form form, IWin32Window owner)
    {
        // Вызываем модально форму
        return form.ShowDialog(owner);
    }

    /// <summary>
    /// On a modal form, Close ends ShowDialog with DialogResult.Cancel unless a result was already
    /// set.
    /// </summary>
    internal static void CloseForm(Form form)
    {
        // Закрываем форму
        form.Close();
    }
    /// <summary>
    /// Raises CheckedChanged only when the value actually changes, so passing the current value
    /// runs no handler.
    /// </summary>
    internal static void SetChecked(CheckBox checkBox, bool value)
    {
        checkBox.Checked = value;
    }

    /// <summary>
    /// A disabled control ignores user input, but code can still set its Text, as the mirroring
    /// handlers do.
    /// </summary>
    internal static void SetEnabled(Control control, bool value)
    {
        control.Enabled = value;
    }

    internal static void SetVisible(Control control, bool value)
    {
        control.Visible = value;
    }

    internal static bool IsChecked(CheckBox checkBox)
    {
        return checkBox.Checked;
    }

    /// <summary>
    /// Each call builds a fresh repository; ConnectBackUpRepo must run before FindNfsServer, the
    /// same order CheckNfsServer uses.
    /// </summary>
    internal static ESBackUpRepo CreateBackUpRepo()
    {
        return new ESBackUpRepo();
    }

    internal static void ConnectBackUpRepo(ESBackUpRepo repo, CESTypeConnState state, string first, string second)
    {
        repo.Connect(state, first, second);
    }


    internal static bool FindNfsServer(ESBackUpRepo repo)
    {
        return repo.FindNFSServer();
    }


    /// <summary>
    /// An ErrNumber of 0 means no error, as CheckNfsServer and OnCopyClick treat it; read it right
    /// after the repository call it describes.
    /// </summary>
    internal static int GetErrorNumber(ESBaseObj obj)
    {
        return obj.ErrNumber;
    }


    internal static string GetErrorDescription(ESBaseObj obj)
    {
        return obj.ErrDescription;
    }

    internal static string GetText(Control control)
    {
        return control.Text;
    }

    /// <summary>
    /// Raises TextChanged when the value changes; on sourcePathTextBox that runs
    /// OnSourcePathTextChanged.
    /// </summary>
    internal static void SetText(Control control, string text)
    {
        control.Text = text;
    }

    /// <summary>
    /// Text made only of whitespace counts as non-empty here, which is why OnCopyClick trims before
    /// testing.
    /// </summary>
    internal static bool IsEmptyText(string text)
    {
        return string.IsNullOrEmpty(text);
    }

    /// <summary>
    /// Used with SetMultiselect(false) and ShowFileDialog, this matches OnBrowseNfsClick; a result
    /// of DialogResult.OK means FileName holds the chosen path.
    /// </summary>
    internal static OpenFileDialog CreateOpenFileDialog()
    {
        return new OpenFileDialog();
    }

    internal static void SetMultiselect(OpenFileDialog dialog, bool value)
    {
        dialog.Multiselect = value;
    }

    internal static DialogResult ShowFileDialog(CommonDialog dialog)
    {
        return dialog.ShowDialog();
    }

    internal static string GetFileName(FileDialog dialog)
    {
        return dialog.FileName;
    }

    /// <summary>
    /// Throws NullReferenceException on null; otherwise "  /x " becomes "/x".
    /// </summary>
    internal static string TrimText(string text)
    {
        return text.Trim();
    }


    /// <summary>
    /// Follows the connect-then-query order of OnCopyClick; FetchAppIds returns all ids as one
    /// comma-separated string.
    /// </summary>
    internal static ESApplicationRepo CreateAppRepo()
    {
        return new ESApplicationRepo();
    }

    internal static void ConnectAppRepo(ESApplicationRepo repo, CESTypeConnState state, string first, string second)
    {
        repo.Connect(state, first, second);
    }

    internal static string FetchAppIds(ESApplicationRepo repo)
    {
        return repo.GetAllAppIds();
    }

    /// <summary>
    /// Empty entries are kept, so "a,,b" yields three elements, and a string with no separator
    /// yields one.
    /// </summary>
    internal static string[] SplitText(string text, char[] separators)
    {
        return text.Split(separators);
    }

    /// <summary>
    /// Set Minimum and Maximum before Value, because a Value outside the range throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    internal static void SetProgressMinimum(ProgressBar bar, int value)
    {
        bar.Minimum = value;
    }

    internal static void SetProgressMaximum(ProgressBar bar, int value)
    {
        bar.Maximum = value;
    }

    internal static void SetProgressValue(ProgressBar bar, int value)
    {
        bar.Value = value;
    }

    internal static Cursor GetWaitCursor()
    {
        return Cursors.WaitCursor;
    }

    internal static void SetCursor(Cursor cursor)
    {
        Cursor.Current = cursor;
    }

    /// <summary>
    /// The delegate takes (int, string), matching ReportProgress; set it before RunBackupApps so it
    /// is in place while BackupApps runs.
    /// </summary>
    internal static void SetSendNameCallback(ESBackUpRepo repo, ESBackUpRepo.SendDBName callback)
    {
        repo.m_oSendName = callback;
    }

    /// <summary>
    /// On a false result, OnCopyClick reads ErrNumber and ErrDescription from the same repository
    /// to show the reason.
    /// </summary>
    internal static bool RunBackupApps(ESBackUpRepo repo, int mode, string appIds, string sourcePath, ref string subpath, string nfsPath)
    {
        return repo.BackupApps(mode, appIds, sourcePath, ref subpath, nfsPath);
    }

    /// <summary>
    /// With no buttons argument the box shows only OK, so the result is DialogResult.OK.
    /// </summary>
    internal static DialogResult ShowMessage(string message, string caption)
    {
        return MessageBox.Show(message, caption);
    }

    internal static Cursor GetDefaultCursor()
    {
        return Cursors.Default;
    }

    /// <summary>
    /// Pumps pending window messages, including clicks on controls that are still enabled, so
    /// callers should first disable anything that must not run again, as OnCopyClick does with
    /// Copy.
    /// </summary>
    internal static void ProcessEvents()
    {
        Application.DoEvents();
    }
    internal static void DisposeObject(IDisposable disp)
    {
        disp.Dispose();
    }
    /// <summary>
    /// These factory helpers match the controls InitializeComponent creates; each returns a new
    /// control with no parent.
    /// </summary>
    internal static MetroLabel CreateMetroLabel()
    {
        return new MetroLabel();
    }

    internal static MetroCheckBox CreateMetroCheckBox()
    {
        return new MetroCheckBox();
    }

    internal static MetroTextBox CreateMetroTextBox()
    {
        return new MetroTextBox();
    }

    internal static MetroButton CreateMetroButton()
    {
        return new MetroButton();
    }

    internal static ProgressBar CreateProgressBar()
    {
        return new ProgressBar();
    }

    internal static Panel CreatePanel()
    {
        return new Panel();
    }

    internal static PictureBox CreatePictureBox()
    {
        return new PictureBox();
    }

    /// <summary>
    /// Each SuspendLayout must be paired with a ResumeLayout, and BeginInitialize with
    /// EndInitialize, as InitializeComponent does; otherwise layout stays suspended.
    /// </summary>
    internal static void SuspendPanelLayout(Control control)
    {
        control.SuspendLayout();
    }


    internal static void BeginInitialize(System.ComponentModel.ISupportInitialize item)
    {
        item.BeginInit();
    }

    internal static void SuspendFormLayout(Control control)
    {
        control.SuspendLayout();
    }

    /// <summary>
    /// AutoSize lets labels and checkboxes resize to fit their text, so the Size set in
    /// InitializeComponent is only a starting value.
    /// </summary>
    internal static void SetAutoSize(Control control, bool value)
    {
        control.AutoSize = value;
    }

    internal static void SetBackColor(Control control, Color color)
    {
        control.BackColor = color;
    }

    internal static void SetFontSize(MetroLabel label, MetroLabelSize size)
    {
        label.FontSize = size;
    }

    /// <summary>
    /// Location is relative to the parent, so optionsPanel children use panel coordinates;
    /// copyCheckBox at (18, 19) sits inside a panel placed at (12, 107).
    /// </summary>
    internal static void SetLocation(Control control, Point point)
    {
        control.Location = point;
    }

    internal static void SetName(Control control, String name)
    {
        control.Name = name;
    }

    internal static void SetSize(Control control, Size size)
    {
        control.Size = size;
    }

    internal static void SetTabIndex(Control control, int index)
    {
        control.TabIndex = index;
    }

    internal static void SetTag(Control control, Object tag)
    {
        control.Tag = tag;
    }

    internal static void SetTextAlign(Label label, ContentAlignment alignment)
    {
        label.TextAlign = alignment;
    }

    internal static void SetCheckBoxSelectable(MetroCheckBox checkBox, bool value)
    {
        checkBox.UseSelectable = value;
    }

    internal static void AddCheckedChangedHandler(CheckBox checkBox, EventHandler handler)
    {
        checkBox.CheckedChanged += handler;
    }

    /// <summary>
    /// CustomButton belongs to MetroTextBox; InitializeComponent hides it on both path boxes.
    /// </summary>
    internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
    {
        return textBox.CustomButton;
    }

    internal static void SetButtonImage(MetroTextBox.MetroTextButton button, Image image)
    {
        button.Image = image;
    }

    internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style)
    {
        button.Style = style;
    }

    internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
    {
        button.Theme = theme;
    }

    internal static void SetButtonSelectable(MetroTextBox.MetroTextButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void SetLines(MetroTextBox textBox, string[] lines)
    {
        textBox.Lines = lines;
    }

    /// <summary>
    /// InitializeComponent uses 32767 for both path boxes.
    /// </summary>
    internal static void SetMaxLength(MetroTextBox textBox, int value)
    {
        textBox.MaxLength = value;
    }

    /// <summary>
    /// The '\0' character means typed characters are shown as they are, not masked.
    /// </summary>
    internal static void SetPasswordChar(MetroTextBox textBox, char symbol)
    {
        textBox.PasswordChar = symbol;
    }

    internal static void SetScrollBars(MetroTextBox textBox, ScrollBars bars)
    {
        textBox.ScrollBars = bars;
    }

    internal static void SetSelectedText(MetroTextBox textBox, string text)
    {
        textBox.SelectedText = text;
    }

    internal static void SetSelectionLength(MetroTextBox textBox, int value)
    {
        textBox.SelectionLength = value;
    }

    internal static void SetSelectionStart(MetroTextBox textBox, int value)
    {
        textBox.SelectionStart = value;
    }

    internal static void SetShortcutsEnabled(MetroTextBox textBox, bool value)
    {
        textBox.ShortcutsEnabled = value;
    }

    internal static void SetTextBoxSelectable(MetroTextBox textBox, bool value)
    {
        textBox.UseSelectable = value;
    }

    internal static void SetWaterMarkColor(MetroTextBox textBox, Color color)
    {
        textBox.WaterMarkColor = color;
    }

    /// <summary>
    /// GraphicsUnit.Pixel makes the size 12 pixels, as used for both watermark fonts.
    /// </summary>
    internal static Font CreateFont(string family, float size, FontStyle style, GraphicsUnit unit)
    {
        return new Font(family, size, style, unit);
    }

    internal static void SetWaterMarkFont(MetroTextBox textBox, Font font)
    {
        textBox.WaterMarkFont = font;
    }

    internal static void SetWordWrap(MetroTextBox textBox, bool value)
    {
        textBox.WordWrap = value;
    }

    internal static void AddTextChangedHandler(Control control, EventHandler handler)
    {
        control.TextChanged += handler;
    }

    internal static void SetMetroButtonSelectable(MetroButton button, bool value)
    {
        button.UseSelectable = value;
    }

    internal static void AddClickHandler(Control control, EventHandler handler)
    {
        control.Click += handler;
    }

    internal static void SetForeColor(Control control, Color color)
    {
        control.ForeColor = color;
    }

    internal static void SetUseCustomForeColor(MetroLabel label, bool value)
    {
        label.UseCustomForeColor = value;
    }

    internal static void SetWrapToLine(MetroLabel label, bool value)
    {
        label.WrapToLine = value;
    }

    internal static void SetHighlight(MetroButton button, bool value)
    {
        button.Highlight = value;
    }

    internal static void SetBorderStyle(Panel panel, BorderStyle border)
    {
        panel.BorderStyle = border;
    }

    internal static Control.ControlCollection GetPanelControls(Control control)
    {
        return control.Controls;
    }

    /// <summary>
    /// Adding a control to a collection makes the collection's owner its parent and includes it in
    /// that owner's layout and painting.
    /// </summary>
    internal static void AddControl(Control.ControlCollection collection, Control control)
    {
        collection.Add(control);
    }

    internal static Color GetWindowColor()
    {
        return SystemColors.Window;
    }

    /// <summary>
    /// DockStyle.Top stretches the control across the top of the parent's client area inside its
    /// Padding, so Location and width are overridden, as happens with headerPictureBox.
    /// </summary>
    internal static void SetDock(Control control, DockStyle dock)
    {
        control.Dock = dock;
    }

    internal static void SetPictureTabIndex(PictureBox picture, int index)
    {
        picture.TabIndex = index;
    }

    /// <summary>
    /// Setting TabStop to false keeps the picture out of Tab navigation.
    /// </summary>
    internal static void SetTabStop(PictureBox picture, bool value)
    {
        picture.TabStop = value;
    }

    internal static void SetAutoScaleDimensions(ContainerControl container, SizeF dimensions)
    {
        container.AutoScaleDimensions = dimensions;
    }

    /// <summary>
    /// With AutoScaleMode.Font, the form scales its layout by the ratio of the current font to the
    /// 6x12 design dimensions.
    /// </summary>
    internal static void SetAutoScaleMode(ContainerControl container, AutoScaleMode mode)
    {
        container.AutoScaleMode = mode;
    }

    internal static void SetClientSize(Form form, Size size)
    {
        form.ClientSize = size;
    }

    internal static Control.ControlCollection GetFormControls(Control control)
    {
        return control.Controls;
    }

    internal static void SetFormName(Control control, string name)
    {
        control.Name = name;
    }

    /// <summary>
    /// InitializeComponent pads the form by 30 at the top and 1 elsewhere, which offsets docked
    /// controls such as headerPictureBox.
    /// </summary>
    internal static void SetPadding(MetroForm form, Padding padding)
    {
        form.Padding = padding;
    }

    internal static void SetFormTag(Control control, object tag)
    {
        control.Tag = tag;
    }

    /// <summary>
    /// The Load handler runs once, just before the form is first shown.
    /// </summary>
    internal static void AddLoadHandler(Form form, EventHandler handler)
    {
        form.Load += handler;
    }

    /// <summary>
    /// ResumeLayout(false) re-enables layout without running it; the PerformLayout call after it
    /// forces a single pass, the order InitializeComponent uses.
    /// </summary>
    internal static void ResumePanelLayout(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }

    internal static void PerformPanelLayout(Control control)
    {
        control.PerformLayout();
    }

    /// <summary>
    /// Ends the initialization batch that BeginInitialize started on the PictureBox, so it must
    /// come after that call.
    /// </summary>
    internal static void EndInitialize(System.ComponentModel.ISupportInitialize item)
    {
        item.EndInit();
    }

    internal static void ResumeFormLayout(Control control, bool performLayout)
    {
        control.ResumeLayout(performLayout);
    }
    internal static void PerformFormLayout(Control control)
    {
        control.PerformLayout();
    }
    #endregion
}
