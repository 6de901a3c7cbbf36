/*
 * Shows a modal dialog that creates or edits one AI model parameter record: a name, model name,
 * base URL, API key, API id and a default flag, stored through a repository. ShowFor stores the
 * record id and opens the dialog. The Load event then fetches that record, or makes a new one,
 * fills the name combo with every stored record and copies the record's fields into the controls.
 * Picking a combo entry copies that record's model name and base URL and locks both fields; typing
 * in the combo unlocks them. OK validates, writes the controls back, clears the default flag on
 * other default records and saves. The static members are one-line wrappers over control and
 * repository members.
 */
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

internal class ModelParamForm : BaseForm
{
	public ModelParamForm()
	{
		// Builds the controls and hooks the Load event, so LoadData runs when the dialog is first
		// shown rather than here.
		InitializeComponent();
	}

	/// <summary>
	/// An empty id, the default, makes LoadData create a new record; any other id is looked up. The
	/// call blocks until the dialog closes and yields OK only after btnOk_Click has saved.
	/// </summary>
	public DialogResult ShowFor(string id = "")
	{
		// This must be set before the dialog is shown, because Load, and so LoadData, fires while
		// ShowDialog is running.
		this.paramId = id;
		return ShowDialogFor(this);
	}

	private void ModelParamForm_Load(object sender, EventArgs e)
	{
		this.LoadData();
	}

	/// <summary>
	/// The steps must run in order: connect, then load or create currentParam, then list all
	/// records. On any failure the method shows the repository's error and returns early, which
	/// leaves the dialog open with some controls unfilled.
	/// </summary>
	private void LoadData()
	{
		this.repo = CreateRepo();
		// A fresh repository is connected using the shared application connection state and two
		// empty strings; later calls on the same instance in btnOk_Click rely on this connection.
		ConnectRepo(this.repo, AppState.ConnectionState, "", "");
		if (!IsEmpty(this.paramId))
		{
			this.currentParam = FindParam(this.repo, this.paramId);
			// currentParam stays null when the lookup fails, which is why
			// chkDefault_CheckedChanged checks for null.
			if (this.currentParam == null)
			{
				MessageHelper.OpenErrorDialog(this, GetErrNumber(this.repo), GetErrDescription(this.repo), GetText(this));
				return;
			}
		}
		else
		{
			this.currentParam = NewParam();
		}
		// The list fetched here with true only fills the combo; btnOk_Click fetches again with
		// false before saving.
		this.paramList = GetParams(this.repo, true);
		if (this.paramList == null)
		{
			MessageHelper.OpenErrorDialog(this, GetErrNumber(this.repo), GetErrDescription(this.repo), GetText(this));
			return;
		}
		foreach (ESAiModelParam param in this.paramList)
		{
			string displayName = GetName(param);
			// A record whose builtin_id matches one of two fixed values is shown under a
			// translated caption instead of its stored name. The CboItem still carries the record
			// object itself, so selecting the entry yields the original record.
			if (IsEqual(GetBuiltinId(param), Module.fy<string>(2582936563U)))
			{
				displayName = LocalizationHelper.TranslateKey(Module.fz<string>(2513577850U), Module.fx<string>(3585108390U));
			}
			else if (IsEqual(GetBuiltinId(param), Module.fv<string>(4142026022U)))
			{
				displayName = LocalizationHelper.TranslateKey(Module.fz<string>(613534835U), Module.fx<string>(728770069U));
			}
			AddItem(GetItems(this.cboName), NewCboItem(displayName, param));
		}
		// InitializeComponent creates the combo as DropDownList; switching to DropDown after
		// filling it lets the user type a name that is not in the list. The record's name is then
		// placed into the edit text.
		SetDropDownStyle(this.cboName, ComboBoxStyle.DropDown);
		SetSelectedText(this.cboName, GetName(this.currentParam));
		SetText(this.txtModelName, GetModelName(this.currentParam));
		SetText(this.txtBaseUrl, GetBaseUrl(this.currentParam));
		SetText(this.txtApiKey, GetApiKey(this.currentParam));
		SetText(this.txtApiId, GetApiId(this.currentParam));
		// Assigning Checked raises CheckedChanged, which writes the same value back into
		// currentParam, so nothing changes.
		SetChecked(this.chkDefault, IsDefault(this.currentParam));
		if (IsDefault(this.currentParam))
		{
			// A record that is already the default cannot be unset here. The default only moves
			// when another record is saved with the box checked.
			SetEnabled(this.chkDefault, false);
		}
	}

	/// <summary>
	/// Only the model name and base URL are toggled; the API key, API id and name stay editable at
	/// all times.
	/// </summary>
	private void SetModelFieldsEnabled(bool enabled)
	{
		SetEnabled(this.txtModelName, enabled);
		SetEnabled(this.txtBaseUrl, enabled);
	}

	/// <summary>
	/// Fields are checked in order: name, model name, base URL, API key. The first empty one gets a
	/// warning and the focus, and the rest are not checked. The API id is optional. Whitespace-only
	/// text passes, because IsEmpty only rejects null and "".
	/// </summary>
	private bool ValidateInput()
	{
		if (IsEmpty(GetComboText(this.cboName)))
		{
			MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fx<string>(4049290881U), Module.fy<string>(1924386003U)), false, "");
			FocusControl(this.cboName);
			return false;
		}
		if (IsEmpty(GetText(this.txtModelName)))
		{
			MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(1575312044U), Module.fw<string>(1477622878U)), false, "");
			FocusControl(this.txtModelName);
			return false;
		}
		if (IsEmpty(GetText(this.txtBaseUrl)))
		{
			MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fz<string>(792678219U), Module.fv<string>(2595865478U)), false, "");
			FocusControl(this.txtBaseUrl);
			return false;
		}
		if (IsEmpty(GetText(this.txtApiKey)))
		{
			MessageHelper.ShowWarning(LocalizationHelper.TranslateKey(Module.fv<string>(3991738500U), Module.fx<string>(749689698U)), false, "");
			FocusControl(this.txtApiKey);
			return false;
		}
		return true;
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		try
		{
			if (!this.ValidateInput())
			{
				return;
			}
			// The combo's Text is stored rather than the selected item, so a typed name that is
			// not in the list is saved as the name.
			SetName(this.currentParam, GetComboText(this.cboName));
			SetModelName(this.currentParam, GetText(this.txtModelName));
			SetApiKey(this.currentParam, GetText(this.txtApiKey));
			SetBaseUrl(this.currentParam, GetText(this.txtBaseUrl));
			SetApiId(this.currentParam, GetText(this.txtApiId));
			SetIsDefault(this.currentParam, IsChecked(this.chkDefault));
			// When this list comes back empty, the record being saved is the first one, so it is
			// forced to be the default. For example, with no records stored and the box unchecked,
			// is_default is still saved as true.
			ESAiModelParams allParams = GetParams(this.repo, false);
			if (allParams == null)
			{
				MessageHelper.OpenErrorDialog(this, GetErrNumber(this.repo), GetErrDescription(this.repo), GetText(this));
				return;
			}
			if (allParams.Count == 0)
			{
				SetIsDefault(this.currentParam, true);
			}
			if (IsDefault(this.currentParam))
			{
				// Each other record that is flagged default and has a different id is cleared and
				// saved before currentParam is saved. The id comparison skips the stored copy of
				// the record being edited. If one of these saves fails, the method stops, and
				// records already cleared stay saved.
				foreach (ESAiModelParam other in allParams)
				{
					if (IsDefault(other) && IsNotEqual(GetId(other), GetId(this.currentParam)))
					{
						SetIsDefault(other, false);
						if (!SaveParam(this.repo, other))
						{
							MessageHelper.OpenErrorDialog(this, GetErrNumber(this.repo), GetErrDescription(this.repo), GetText(this));
							return;
						}
					}
				}
			}
			if (!SaveParam(this.repo, this.currentParam))
			{
				MessageHelper.OpenErrorDialog(this, GetErrNumber(this.repo), GetErrDescription(this.repo), GetText(this));
				return;
			}
			// Setting OK before closing is what makes ShowFor return OK; Cancel closes without
			// setting a result.
			SetDialogResult(this, DialogResult.OK);
			CloseForm(this);
		}
		catch (Exception ex)
		{
			// Any exception is shown with error number -1, and the dialog stays open so the user
			// can retry.
			MessageHelper.OpenErrorDialog(this, -1, GetMessage(ex), GetText(this));
		}
	}

	/// <summary>
	/// Keeps currentParam.is_default in step with the box as it changes. currentParam is null until
	/// LoadData assigns it, and stays null if the lookup fails.
	/// </summary>
	private void chkDefault_CheckedChanged(object sender, EventArgs e)
	{
		if (this.currentParam != null)
		{
			SetIsDefault(this.currentParam, IsChecked(this.chkDefault));
		}
	}

	/// <summary>
	/// Choosing a list entry copies only the model name and base URL from that record and locks
	/// both fields. The name, key, id and default flag are left as they are.
	/// </summary>
	private void cboName_SelectedIndexChanged(object sender, EventArgs e)
	{
		CboItem selectedItem = GetSelectedItem(this.cboName) as CboItem;
		ESAiModelParam selected = (selectedItem != null) ? GetCboItemValue(selectedItem) as ESAiModelParam : null;
		if (selected != null)
		{
			SetText(this.txtModelName, GetModelName(selected));
			SetText(this.txtBaseUrl, GetBaseUrl(selected));
			this.SetModelFieldsEnabled(false);
		}
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		CloseForm(this);
	}

	/// <summary>
	/// Any change to the combo's text, including typing a new name, re-enables the model name and
	/// base URL fields.
	/// </summary>
	private void cboName_TextChanged(object sender, EventArgs e)
	{
		this.SetModelFieldsEnabled(true);
	}

	private void picShowKey_Click(object sender, EventArgs e)
	{
		// Toggles masking of the key: '\0' shows plain text and '*' hides it. The field starts
		// masked from InitializeComponent, so the first click reveals the key.
		SetPasswordChar(this.txtApiKey, (GetPasswordChar(this.txtApiKey) == '\0') ? '*' : '\0');
	}

	protected override void Dispose(bool disposing)
	{
		// The component container is disposed only on an explicit dispose, and only when it
		// exists; the base class then disposes the child controls.
		if (disposing && this.components != null)
		{
			DisposeObject(this.components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates all controls and sets their layout, with tab order name 1, model name 2, base URL 3,
	/// key 4, id 5, default 6, OK 7 and Cancel 8; the show-key picture takes no tab stop. It wires
	/// every event handler and the form's Load. Layout stays suspended while properties are set,
	/// and the picture's BeginInit and EndInit bracket its setup.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = CreateResourceManager(GetTypeFromHandle(typeof(ModelParamForm).TypeHandle));
		this.cboName = CreateCombo();
		this.lblApiId = CreateLabel();
		this.btnCancel = CreateButton();
		this.chkDefault = CreateCheckBox();
		this.btnOk = CreateButton();
		this.txtApiId = CreateTextBox();
		this.lblApiKey = CreateLabel();
		this.lblName = CreateLabel();
		this.txtApiKey = CreateTextBox();
		this.lblBaseUrl = CreateLabel();
		this.txtModelName = CreateTextBox();
		this.lblModelName = CreateLabel();
		this.txtBaseUrl = CreateTextBox();
		this.picShowKey = CreatePictureBox();
		BeginInitPicture(this.picShowKey);
		SuspendLayoutControl(this);
		SetDisplayMember(this.cboName, Module.fx<string>(348849276U));
		SetDropDownStyle(this.cboName, ComboBoxStyle.DropDownList);
		SetFont(this.cboName, CreateBoldFont(Module.fy<string>(2800116288U), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(this.cboName, true);
		SetItemData(this.cboName, null);
		SetLocation(this.cboName, new Point(183, 47));
		SetControlName(this.cboName, Module.fz<string>(4267317325U));
		SetSize(this.cboName, new Size(352, 28));
		SetTabIndex(this.cboName, 1);
		SetValueMember(this.cboName, Module.fw<string>(3279300173U));
		AddSelectedIndexChanged(this.cboName, new EventHandler(this.cboName_SelectedIndexChanged));
		AddTextChanged(this.cboName, new EventHandler(this.cboName_TextChanged));
		SetAutoSize(this.lblApiId, true);
		SetLocation(this.lblApiId, new Point(23, 197));
		SetControlName(this.lblApiId, Module.fv<string>(49290203U));
		SetSize(this.lblApiId, new Size(112, 20));
		SetTabIndex(this.lblApiId, 31);
		SetTag(this.lblApiId, Module.fz<string>(3946724922U));
		SetText(this.lblApiId, Module.fx<string>(1803572454U));
		SetAnchor(this.btnCancel, AnchorStyles.Bottom | AnchorStyles.Right);
		SetLocation(this.btnCancel, new Point(460, 291));
		SetControlName(this.btnCancel, Module.fz<string>(3097269606U));
		SetSize(this.btnCancel, new Size(75, 25));
		SetTabIndex(this.btnCancel, 8);
		SetTag(this.btnCancel, Module.fv<string>(81494672U));
		SetText(this.btnCancel, Module.fx<string>(528641449U));
		SetButtonUseSelectable(this.btnCancel, true);
		AddClick(this.btnCancel, new EventHandler(this.btnCancel_Click));
		SetAutoSize(this.chkDefault, true);
		SetLocation(this.chkDefault, new Point(183, 231));
		SetControlName(this.chkDefault, Module.fx<string>(2330513832U));
		SetSize(this.chkDefault, new Size(48, 17));
		SetTabIndex(this.chkDefault, 6);
		SetTag(this.chkDefault, Module.fx<string>(2978730740U));
		SetText(this.chkDefault, Module.fv<string>(1457628208U));
		SetCheckBoxUseSelectable(this.chkDefault, true);
		AddCheckedChanged(this.chkDefault, new EventHandler(this.chkDefault_CheckedChanged));
		SetAnchor(this.btnOk, AnchorStyles.Bottom | AnchorStyles.Right);
		SetHighlight(this.btnOk, true);
		SetLocation(this.btnOk, new Point(379, 291));
		SetControlName(this.btnOk, Module.fy<string>(311333436U));
		SetSize(this.btnOk, new Size(75, 25));
		SetTabIndex(this.btnOk, 7);
		SetTag(this.btnOk, Module.fx<string>(298525530U));
		SetText(this.btnOk, Module.fv<string>(38555380U));
		SetButtonUseSelectable(this.btnOk, true);
		AddClick(this.btnOk, new EventHandler(this.btnOk_Click));
		SetButtonImage(GetCustomButton(this.txtApiId), null);
		SetLocation(GetCustomButton(this.txtApiId), new Point(328, 1));
		SetControlName(GetCustomButton(this.txtApiId), "");
		SetSize(GetCustomButton(this.txtApiId), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.txtApiId), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.txtApiId), 1);
		SetButtonTheme(GetCustomButton(this.txtApiId), MetroThemeStyle.Light);
		SetButtonSelectable(GetCustomButton(this.txtApiId), true);
		SetVisible(GetCustomButton(this.txtApiId), false);
		SetLines(this.txtApiId, new string[0]);
		SetLocation(this.txtApiId, new Point(183, 195));
		SetMaxLength(this.txtApiId, 32767);
		SetControlName(this.txtApiId, Module.fx<string>(3505672118U));
		SetPasswordChar(this.txtApiId, '\0');
		SetScrollBars(this.txtApiId, ScrollBars.None);
		SetTextSelectedText(this.txtApiId, "");
		SetSelectionLength(this.txtApiId, 0);
		SetSelectionStart(this.txtApiId, 0);
		SetShortcutsEnabled(this.txtApiId, true);
		SetSize(this.txtApiId, new Size(352, 25));
		SetTabIndex(this.txtApiId, 5);
		SetTextUseSelectable(this.txtApiId, true);
		SetWaterMarkColor(this.txtApiId, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.txtApiId, CreateWaterMarkFont(Module.fz<string>(56305998U), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.txtApiId, true);
		SetAutoSize(this.lblApiKey, true);
		SetLocation(this.lblApiKey, new Point(23, 161));
		SetControlName(this.lblApiKey, Module.fx<string>(307010018U));
		SetSize(this.lblApiKey, new Size(62, 20));
		SetTabIndex(this.lblApiKey, 28);
		SetTag(this.lblApiKey, Module.fy<string>(3862167329U));
		SetText(this.lblApiKey, Module.fw<string>(2362612525U));
		SetAutoSize(this.lblName, true);
		SetLocation(this.lblName, new Point(23, 53));
		SetControlName(this.lblName, Module.fv<string>(1272713993U));
		SetSize(this.lblName, new Size(40, 20));
		SetTabIndex(this.lblName, 1);
		SetTag(this.lblName, Module.fz<string>(2320251504U));
		SetText(this.lblName, Module.fz<string>(4116539865U));
		SetButtonImage(GetCustomButton(this.txtApiKey), null);
		SetLocation(GetCustomButton(this.txtApiKey), new Point(303, 1));
		SetControlName(GetCustomButton(this.txtApiKey), "");
		SetSize(GetCustomButton(this.txtApiKey), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.txtApiKey), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.txtApiKey), 1);
		SetButtonTheme(GetCustomButton(this.txtApiKey), MetroThemeStyle.Light);
		SetButtonSelectable(GetCustomButton(this.txtApiKey), true);
		SetVisible(GetCustomButton(this.txtApiKey), false);
		SetLines(this.txtApiKey, new string[0]);
		SetLocation(this.txtApiKey, new Point(183, 159));
		SetMaxLength(this.txtApiKey, 32767);
		SetControlName(this.txtApiKey, Module.fw<string>(2290072390U));
		SetPasswordChar(this.txtApiKey, '*');
		SetScrollBars(this.txtApiKey, ScrollBars.None);
		SetTextSelectedText(this.txtApiKey, "");
		SetSelectionLength(this.txtApiKey, 0);
		SetSelectionStart(this.txtApiKey, 0);
		SetShortcutsEnabled(this.txtApiKey, true);
		SetSize(this.txtApiKey, new Size(327, 25));
		SetTabIndex(this.txtApiKey, 4);
		SetTextUseSelectable(this.txtApiKey, true);
		SetWaterMarkColor(this.txtApiKey, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.txtApiKey, CreateWaterMarkFont(Module.fy<string>(2800116288U), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.txtApiKey, true);
		SetAutoSize(this.lblBaseUrl, true);
		SetLocation(this.lblBaseUrl, new Point(23, 125));
		SetControlName(this.lblBaseUrl, Module.fy<string>(2464596037U));
		SetSize(this.lblBaseUrl, new Size(67, 20));
		SetTabIndex(this.lblBaseUrl, 1);
		SetTag(this.lblBaseUrl, Module.fz<string>(717289489U));
		SetText(this.lblBaseUrl, Module.fz<string>(396697086U));
		SetButtonImage(GetCustomButton(this.txtModelName), null);
		SetLocation(GetCustomButton(this.txtModelName), new Point(328, 1));
		SetControlName(GetCustomButton(this.txtModelName), "");
		SetSize(GetCustomButton(this.txtModelName), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.txtModelName), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.txtModelName), 1);
		SetButtonTheme(GetCustomButton(this.txtModelName), MetroThemeStyle.Light);
		SetButtonSelectable(GetCustomButton(this.txtModelName), true);
		SetVisible(GetCustomButton(this.txtModelName), false);
		SetLines(this.txtModelName, new string[0]);
		SetLocation(this.txtModelName, new Point(183, 87));
		SetMaxLength(this.txtModelName, 32767);
		SetControlName(this.txtModelName, Module.fw<string>(1637211175U));
		SetPasswordChar(this.txtModelName, '\0');
		SetScrollBars(this.txtModelName, ScrollBars.None);
		SetTextSelectedText(this.txtModelName, "");
		SetSelectionLength(this.txtModelName, 0);
		SetSelectionStart(this.txtModelName, 0);
		SetShortcutsEnabled(this.txtModelName, true);
		SetSize(this.txtModelName, new Size(352, 25));
		SetTabIndex(this.txtModelName, 2);
		SetTextUseSelectable(this.txtModelName, true);
		SetWaterMarkColor(this.txtModelName, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.txtModelName, CreateWaterMarkFont(Module.fv<string>(3818251172U), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.txtModelName, true);
		SetAutoSize(this.lblModelName, true);
		SetLocation(this.lblModelName, new Point(23, 89));
		SetControlName(this.lblModelName, Module.fw<string>(3169740301U));
		SetSize(this.lblModelName, new Size(99, 20));
		SetTabIndex(this.lblModelName, 1);
		SetTag(this.lblModelName, Module.fw<string>(1579179067U));
		SetText(this.lblModelName, Module.fv<string>(4260109075U));
		SetButtonImage(GetCustomButton(this.txtBaseUrl), null);
		SetLocation(GetCustomButton(this.txtBaseUrl), new Point(328, 1));
		SetControlName(GetCustomButton(this.txtBaseUrl), "");
		SetSize(GetCustomButton(this.txtBaseUrl), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.txtBaseUrl), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.txtBaseUrl), 1);
		SetButtonTheme(GetCustomButton(this.txtBaseUrl), MetroThemeStyle.Light);
		SetButtonSelectable(GetCustomButton(this.txtBaseUrl), true);
		SetVisible(GetCustomButton(this.txtBaseUrl), false);
		SetLines(this.txtBaseUrl, new string[0]);
		SetLocation(this.txtBaseUrl, new Point(183, 123));
		SetMaxLength(this.txtBaseUrl, 32767);
		SetControlName(this.txtBaseUrl, Module.fy<string>(3051003053U));
		SetPasswordChar(this.txtBaseUrl, '\0');
		SetScrollBars(this.txtBaseUrl, ScrollBars.None);
		SetTextSelectedText(this.txtBaseUrl, "");
		SetSelectionLength(this.txtBaseUrl, 0);
		SetSelectionStart(this.txtBaseUrl, 0);
		SetShortcutsEnabled(this.txtBaseUrl, true);
		SetSize(this.txtBaseUrl, new Size(352, 25));
		SetTabIndex(this.txtBaseUrl, 3);
		SetTextUseSelectable(this.txtBaseUrl, true);
		SetWaterMarkColor(this.txtBaseUrl, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.txtBaseUrl, CreateWaterMarkFont(Module.fx<string>(2109465583U), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.txtBaseUrl, true);
		SetBorderStyle(this.picShowKey, BorderStyle.FixedSingle);
		SetPictureImage(this.picShowKey, (Image)GetResourceObject(resources, Module.fx<string>(3564188761U)));
		SetImageLocation(this.picShowKey, "");
		SetLocation(this.picShowKey, new Point(510, 159));
		SetControlName(this.picShowKey, Module.fv<string>(3315098619U));
		SetSize(this.picShowKey, new Size(25, 25));
		SetPictureTabIndex(this.picShowKey, 32);
		SetTabStop(this.picShowKey, false);
		AddClick(this.picShowKey, new EventHandler(this.picShowKey_Click));
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(558, 339));
		AddControl(GetControls(this), this.picShowKey);
		AddControl(GetControls(this), this.cboName);
		AddControl(GetControls(this), this.lblApiId);
		AddControl(GetControls(this), this.btnCancel);
		AddControl(GetControls(this), this.chkDefault);
		AddControl(GetControls(this), this.btnOk);
		AddControl(GetControls(this), this.txtApiId);
		AddControl(GetControls(this), this.lblApiKey);
		AddControl(GetControls(this), this.lblName);
		AddControl(GetControls(this), this.txtApiKey);
		AddControl(GetControls(this), this.lblBaseUrl);
		AddControl(GetControls(this), this.txtModelName);
		AddControl(GetControls(this), this.lblModelName);
		AddControl(GetControls(this), this.txtBaseUrl);
		SetFormName(this, Module.fz<string>(3267845751U));
		SetStartPosition(this, FormStartPosition.CenterParent);
		SetFormTag(this, Module.fy<string>(2645420915U));
		SetText(this, Module.fv<string>(1285871040U));
		AddLoad(this, new EventHandler(this.ModelParamForm_Load));
		EndInitPicture(this.picShowKey);
		ResumeLayoutControl(this, false);
		PerformLayoutControl(this);
	}

	internal static DialogResult ShowDialogFor(Form form)
	{
		// Shows the form modally, blocking until it closes.
		return form.ShowDialog();
	}

	internal static ESAiModelParamRepo CreateRepo()
	{
		return new ESAiModelParamRepo();
	}

	internal static void ConnectRepo(ESAiModelParamRepo repo, CESTypeConnState state, string firstArg, string secondArg)
	{
		repo.Connect(state, firstArg, secondArg);
	}

	/// <summary>
	/// Returns true for null and "", and false for whitespace-only text such as " ".
	/// </summary>
	internal static bool IsEmpty(string value)
	{
		return string.IsNullOrEmpty(value);
	}

	/// <summary>
	/// A null result signals failure; the reason is then read from the repository's ErrNumber and
	/// ErrDescription.
	/// </summary>
	internal static ESAiModelParam FindParam(ESAiModelParamRepo repo, string id)
	{
		return repo.GetOne(id);
	}

	internal static int GetErrNumber(ESBaseObj obj)
	{
		return obj.ErrNumber;
	}

	internal static string GetErrDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}

	internal static string GetText(Control control)
	{
		return control.Text;
	}

	internal static ESAiModelParam NewParam()
	{
		return new ESAiModelParam();
	}

	/// <summary>
	/// Returns null on failure, which both callers check before using the list.
	/// </summary>
	internal static ESAiModelParams GetParams(ESAiModelParamRepo repo, bool flag)
	{
		return repo.GetList(flag);
	}

	internal static string GetName(ESAiModelParam param)
	{
		return param.name;
	}

	internal static string GetBuiltinId(ESAiModelParam param)
	{
		return param.builtin_id;
	}

	/// <summary>
	/// Uses the string equality operator, which compares by value; two nulls compare equal.
	/// </summary>
	internal static bool IsEqual(string left, string right)
	{
		return left == right;
	}

	internal static ComboBox.ObjectCollection GetItems(ComboBox combo)
	{
		return combo.Items;
	}

	/// <summary>
	/// Pairs a display caption with the object it stands for; GetCboItemValue returns that object.
	/// </summary>
	internal static CboItem NewCboItem(string text, object item)
	{
		return new CboItem(text, item);
	}

	internal static int AddItem(ComboBox.ObjectCollection items, object item)
	{
		return items.Add(item);
	}

	internal static void SetDropDownStyle(ComboBox combo, ComboBoxStyle style)
	{
		combo.DropDownStyle = style;
	}

	/// <summary>
	/// LoadData switches the combo to DropDown before calling this.
	/// </summary>
	internal static void SetSelectedText(ComboBox combo, string text)
	{
		combo.SelectedText = text;
	}

	internal static string GetModelName(ESAiModelParam param)
	{
		return param.model_name;
	}

	internal static void SetText(Control control, string text)
	{
		control.Text = text;
	}

	internal static string GetBaseUrl(ESAiModelParam param)
	{
		return param.base_url;
	}

	internal static string GetApiKey(ESAiModelParam param)
	{
		return param.api_key;
	}

	internal static string GetApiId(ESAiModelParam param)
	{
		return param.api_id;
	}

	internal static bool IsDefault(ESAiModelParam param)
	{
		return param.is_default;
	}

	internal static void SetChecked(CheckBox checkBox, bool value)
	{
		checkBox.Checked = value;
	}

	internal static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}

	/// <summary>
	/// Returns whatever text the combo shows or the user typed, not the selected item.
	/// </summary>
	internal static string GetComboText(MyCbo combo)
	{
		return combo.Text;
	}

	internal static bool FocusControl(Control control)
	{
		// The Focus result is not used by callers.
		return control.Focus();
	}

	internal static void SetName(ESAiModelParam param, string value)
	{
		param.name = value;
	}

	internal static void SetModelName(ESAiModelParam param, string value)
	{
		param.model_name = value;
	}

	internal static void SetApiKey(ESAiModelParam param, string value)
	{
		param.api_key = value;
	}

	internal static void SetBaseUrl(ESAiModelParam param, string value)
	{
		param.base_url = value;
	}

	internal static void SetApiId(ESAiModelParam param, string value)
	{
		param.api_id = value;
	}

	internal static bool IsChecked(CheckBox checkBox)
	{
		return checkBox.Checked;
	}

	internal static void SetIsDefault(ESAiModelParam param, bool value)
	{
		param.is_default = value;
	}

	internal static string GetId(ESAiModelParam param)
	{
		return param.id;
	}

	internal static bool IsNotEqual(string left, string right)
	{
		return left != right;
	}

	internal static bool SaveParam(ESAiModelParamRepo repo, ESAiModelParam param)
	{
		// Returns false on failure, after which the repository's error fields are read.
		return repo.Save(param);
	}

	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static string GetMessage(Exception ex)
	{
		return ex.Message;
	}

	internal static object GetSelectedItem(ComboBox combo)
	{
		return combo.SelectedItem;
	}

	internal static object GetCboItemValue(CboItem item)
	{
		return item.Item;
	}

	internal static char GetPasswordChar(MetroTextBox textBox)
	{
		// A value of '\0' means the text box shows its text unmasked.
		return textBox.PasswordChar;
	}

	internal static void SetPasswordChar(MetroTextBox textBox, char value)
	{
		textBox.PasswordChar = value;
	}

	internal static void DisposeObject(IDisposable obj)
	{
		obj.Dispose();
	}

	internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static ComponentResourceManager CreateResourceManager(Type type)
	{
		return new ComponentResourceManager(type);
	}

	internal static MyCbo CreateCombo()
	{
		return new MyCbo();
	}

	internal static MetroLabel CreateLabel()
	{
		return new MetroLabel();
	}

	internal static MetroButton CreateButton()
	{
		return new MetroButton();
	}

	internal static MetroCheckBox CreateCheckBox()
	{
		return new MetroCheckBox();
	}

	internal static MetroTextBox CreateTextBox()
	{
		return new MetroTextBox();
	}

	internal static PictureBox CreatePictureBox()
	{
		return new PictureBox();
	}

	internal static void BeginInitPicture(ISupportInitialize obj)
	{
		obj.BeginInit();
	}

	internal static void SuspendLayoutControl(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetDisplayMember(ListControl control, string value)
	{
		control.DisplayMember = value;
	}

	/// <summary>
	/// The style is whatever the caller passes; the only call passes Regular, a 14-pixel size and
	/// character set 134.
	/// </summary>
	internal static Font CreateBoldFont(string family, float size, FontStyle style, GraphicsUnit unit, byte charSet)
	{
		return new Font(family, size, style, unit, charSet);
	}

	internal static void SetFont(Control control, Font font)
	{
		control.Font = font;
	}

	internal static void SetFormattingEnabled(ListControl control, bool value)
	{
		control.FormattingEnabled = value;
	}

	internal static void SetItemData(MyCbo combo, object value)
	{
		combo.ItemData = value;
	}

	internal static void SetLocation(Control control, Point location)
	{
		control.Location = location;
	}

	internal static void SetControlName(Control control, string name)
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

	internal static void SetValueMember(ListControl control, string value)
	{
		control.ValueMember = value;
	}

	internal static void AddSelectedIndexChanged(ComboBox combo, EventHandler handler)
	{
		combo.SelectedIndexChanged += handler;
	}

	internal static void AddTextChanged(Control control, EventHandler handler)
	{
		control.TextChanged += handler;
	}

	internal static void SetAutoSize(Control control, bool value)
	{
		control.AutoSize = value;
	}

	internal static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void SetAnchor(Control control, AnchorStyles anchor)
	{
		control.Anchor = anchor;
	}

	internal static void SetButtonUseSelectable(MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void AddClick(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetCheckBoxUseSelectable(MetroCheckBox checkBox, bool value)
	{
		checkBox.UseSelectable = value;
	}

	internal static void AddCheckedChanged(CheckBox checkBox, EventHandler handler)
	{
		checkBox.CheckedChanged += handler;
	}

	internal static void SetHighlight(MetroButton button, bool value)
	{
		button.Highlight = value;
	}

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

	internal static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}

	internal static void SetLines(MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}

	internal static void SetMaxLength(MetroTextBox textBox, int length)
	{
		textBox.MaxLength = length;
	}

	internal static void SetScrollBars(MetroTextBox textBox, ScrollBars scrollBars)
	{
		textBox.ScrollBars = scrollBars;
	}

	internal static void SetTextSelectedText(MetroTextBox textBox, string text)
	{
		textBox.SelectedText = text;
	}

	internal static void SetSelectionLength(MetroTextBox textBox, int length)
	{
		textBox.SelectionLength = length;
	}

	internal static void SetSelectionStart(MetroTextBox textBox, int start)
	{
		textBox.SelectionStart = start;
	}

	internal static void SetShortcutsEnabled(MetroTextBox textBox, bool value)
	{
		textBox.ShortcutsEnabled = value;
	}

	internal static void SetTextUseSelectable(MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
	}

	internal static void SetWaterMarkColor(MetroTextBox textBox, Color color)
	{
		textBox.WaterMarkColor = color;
	}

	/// <summary>
	/// Builds the italic 12-pixel font used for the watermarks of the four text boxes.
	/// </summary>
	internal static Font CreateWaterMarkFont(string family, float size, FontStyle style, GraphicsUnit unit)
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

	internal static void SetBorderStyle(PictureBox pictureBox, BorderStyle style)
	{
		pictureBox.BorderStyle = style;
	}

	internal static object GetResourceObject(ResourceManager resources, string name)
	{
		// Returns an untyped object, which the caller casts to Image for the show-key picture.
		return resources.GetObject(name);
	}

	internal static void SetPictureImage(PictureBox pictureBox, Image image)
	{
		pictureBox.Image = image;
	}

	internal static void SetImageLocation(PictureBox pictureBox, string location)
	{
		pictureBox.ImageLocation = location;
	}

	internal static void SetPictureTabIndex(PictureBox pictureBox, int index)
	{
		pictureBox.TabIndex = index;
	}

	internal static void SetTabStop(PictureBox pictureBox, bool value)
	{
		pictureBox.TabStop = value;
	}

	internal static void SetAutoScaleDimensions(ContainerControl control, SizeF size)
	{
		control.AutoScaleDimensions = size;
	}

	internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
	{
		control.AutoScaleMode = mode;
	}

	internal static void SetClientSize(Form form, Size size)
	{
		form.ClientSize = size;
	}

	internal static Control.ControlCollection GetControls(Control control)
	{
		return control.Controls;
	}

	internal static void AddControl(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}

	internal static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetStartPosition(Form form, FormStartPosition position)
	{
		form.StartPosition = position;
	}

	internal static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void AddLoad(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	internal static void EndInitPicture(ISupportInitialize obj)
	{
		obj.EndInit();
	}

	internal static void ResumeLayoutControl(Control control, bool performLayout)
	{
		// Called with false, so the layout pass is done by the explicit PerformLayout that
		// follows.
		control.ResumeLayout(performLayout);
	}

	internal static void PerformLayoutControl(Control control)
	{
		control.PerformLayout();
	}

	/// <summary>
	/// The record being edited: assigned in LoadData, updated by the default checkbox and
	/// btnOk_Click, and saved by btnOk_Click.
	/// </summary>
	private ESAiModelParam currentParam;

	/// <summary>
	/// Records used to fill the name combo; btnOk_Click fetches its own separate list.
	/// </summary>
	private ESAiModelParams paramList;

	/// <summary>
	/// Created and connected in LoadData and reused for every later fetch and save.
	/// </summary>
	private ESAiModelParamRepo repo;

	private IContainer components;

	private MetroLabel lblName;

	private MetroTextBox txtModelName;

	private MetroLabel lblModelName;

	private MetroButton btnCancel;

	private MetroButton btnOk;

	private MetroLabel lblApiId;

	private MetroTextBox txtApiId;

	private MetroLabel lblApiKey;

	private MetroTextBox txtApiKey;

	private MetroTextBox txtBaseUrl;

	private MetroLabel lblBaseUrl;

	private MetroCheckBox chkDefault;

	private MyCbo cboName;

	private PictureBox picShowKey;

	/// <summary>
	/// An empty value means the dialog creates a new record instead of loading one.
	/// </summary>
	private string paramId = "";
}
