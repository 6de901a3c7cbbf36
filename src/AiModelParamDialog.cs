/*
 * Edits one AI model parameter record in a modal dialog, either a new record or an existing one
 * looked up by id. ShowEditor stores the id and opens the form, and the Load event then connects a
 * repository, fetches or creates the record, fills the combo with the stored entries and copies
 * the record's fields into the text boxes. Picking a combo entry copies its model name and base
 * URL and locks those two boxes, while typing in the combo unlocks them. Saving validates the
 * input and writes it back to the record. If the record is the default, every other default entry
 * is cleared first, and the dialog closes with OK only when the save succeeds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Ocx11;

/// <summary>
/// The form instance holds the repository and the record being edited between Load and Save, so
/// both handlers work on the same objects.
/// </summary>
internal class AiModelParamDialog : BaseForm
{
	public AiModelParamDialog()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// An empty id, which is the default, means a new record is created in LoadData; any other id
	/// is looked up. The result is OK only when btnSave_Click saved successfully, and closing any
	/// other way leaves the form's default result.
	/// </summary>
	public DialogResult ShowEditor(string id = "")
	{
		this.editId = id;
		return ShowDialogFor(this);
	}

	private void AiModelParamDialog_Load(object sender, EventArgs e)
	{
		this.LoadData();
	}

	/// <summary>
	/// Runs once on Load, after ShowEditor has set editId. If the lookup or the list fetch fails,
	/// it reports the repository's error number and text and returns early, which leaves the combo
	/// empty and the boxes blank; currentParam is then null after a failed lookup.
	/// </summary>
	private void LoadData()
	{
		this.repo = CreateRepo();
		ConnectRepo(this.repo, AppContext.pgm, "", "");
		if (!IsBlank(this.editId))
		{
			this.currentParam = FindParam(this.repo, this.editId);
			if (this.currentParam == null)
			{
				ErrorReporter.pfs(this, GetErrorNumber(this.repo), GetErrorDescription(this.repo), GetControlText(this));
				return;
			}
		}
		else
		{
			this.currentParam = NewParam();
		}
		// Passes true as includeBuiltin, while Save later passes false; the combo therefore offers
		// the entries fetched with true.
		this.paramList = LoadList(this.repo, true);
		if (this.paramList == null)
		{
			ErrorReporter.pfs(this, GetErrorNumber(this.repo), GetErrorDescription(this.repo), GetControlText(this));
			return;
		}
		// Each entry is wrapped in a CboItem whose value is the record itself, which
		// cboModuleName_SelectedIndexChanged later unwraps. Two entries recognised by their
		// builtin_id get a display text from ResourceText instead of their stored name.
		foreach (ESAiModelParam item in this.paramList)
		{
			string displayName = GetName(item);
			if (AreEqual(GetBuiltinId(item), "1dd6d7da-051c-aaef-b26d-66ea6af9cd10"))
			{
				displayName = ResourceText.pdq("veltavio", "yhGrDYEDxxXGNDGnZoyIxnNwbmCb");
			}
			else if (AreEqual(GetBuiltinId(item), "6746cd67-43f0-8521-1958-ef69af1a65f9"))
			{
				displayName = ResourceText.pdq("Ollama", "YHGrDYEDxxXGNDGnZoyIxnNwbmCb");
			}
			AddItem(GetItems(this.cboModuleName), CreateItem(displayName, item));
		}
		// InitializeComponent creates the combo as DropDownList; switching it to DropDown here
		// lets the user type a name that is not in the list, and that typed text is what Save
		// stores as the name.
		SetDropDownStyle(this.cboModuleName, ComboBoxStyle.DropDown);
		SetComboSelectedText(this.cboModuleName, GetName(this.currentParam));
		SetText(this.tbModelName, GetModelName(this.currentParam));
		SetText(this.tbBaseUrl, GetBaseUrl(this.currentParam));
		SetText(this.tbApiKey, GetApiKey(this.currentParam));
		SetText(this.tbApiId, GetApiId(this.currentParam));
		// Setting Checked raises chkDefault_CheckedChanged, which writes the same value back into
		// currentParam.
		SetChecked(this.chkDefault, IsDefault(this.currentParam));
		// A record that is already the default cannot be unticked here, so the only way to move
		// the default is to save another record as default.
		if (IsDefault(this.currentParam))
		{
			SetEnabled(this.chkDefault, false);
		}
	}

	/// <summary>
	/// Toggles only the model name and base URL boxes; the API key and API id always stay editable.
	/// </summary>
	private void SetModelFieldsEnabled(bool enabled)
	{
		SetEnabled(this.tbModelName, enabled);
		SetEnabled(this.tbBaseUrl, enabled);
	}

	/// <summary>
	/// Checks the fields in on-screen order and stops at the first empty one, reporting it and
	/// moving focus there. IsBlank treats only null or "" as empty, so a value of spaces passes.
	/// The API id box is not checked and may be saved empty.
	/// </summary>
	private bool ValidateInput()
	{
		if (IsBlank(GetComboText(this.cboModuleName)))
		{
			ErrorReporter.pfu(ResourceText.pdq("BAFF8AC7-8547-49C2-B694-A32845360C33", "A0E65A8E-E253-467F-A12F-0956BC4CC6A0"), false, "");
			FocusControl(this.cboModuleName);
			return false;
		}
		if (IsBlank(GetControlText(this.tbModelName)))
		{
			ErrorReporter.pfu(ResourceText.pdq("AA0D074D-3681-4A41-96E2-C69203CF686B", "E92A6251-A2B3-4DBE-8CF0-C50FD55F355A"), false, "");
			FocusControl(this.tbModelName);
			return false;
		}
		if (IsBlank(GetControlText(this.tbBaseUrl)))
		{
			ErrorReporter.pfu(ResourceText.pdq("B6AC1D85-7206-427A-BF0E-08280104BC0C", "35C43C97-D063-45EC-87D5-91F9A24109F1"), false, "");
			FocusControl(this.tbBaseUrl);
			return false;
		}
		if (IsBlank(GetControlText(this.tbApiKey)))
		{
			ErrorReporter.pfu(ResourceText.pdq("31C32E9F-8C25-419E-98C5-F43F8CF267C4", "424E598F-60BB-4973-A537-A39C239C55A3"), false, "");
			FocusControl(this.tbApiKey);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Any exception thrown during validation, copying or saving is reported with error number -1
	/// and the exception message, and the dialog stays open.
	/// </summary>
	private void btnSave_Click(object sender, EventArgs e)
	{
		try
		{
			if (this.ValidateInput())
			{
				// The name comes from the combo's text, not from the selected item, so editing the
				// text after a pick changes the saved name.
				SetParamName(this.currentParam, GetComboText(this.cboModuleName));
				SetModelName(this.currentParam, GetControlText(this.tbModelName));
				SetApiKey(this.currentParam, GetControlText(this.tbApiKey));
				SetBaseUrl(this.currentParam, GetControlText(this.tbBaseUrl));
				SetApiId(this.currentParam, GetControlText(this.tbApiId));
				SetIsDefault(this.currentParam, IsChecked(this.chkDefault));
				// The repository is queried again at save time, with false, so the default flags
				// are checked against the stored state rather than the list loaded in LoadData.
				ESAiModelParams esaiModelParams = LoadList(this.repo, false);
				if (esaiModelParams == null)
				{
					ErrorReporter.pfs(this, GetErrorNumber(this.repo), GetErrorDescription(this.repo), GetControlText(this));
				}
				else
				{
					// An empty list makes the record the default whatever the checkbox says; for
					// example the first record ever saved always becomes the default.
					if (esaiModelParams.Count == 0)
					{
						SetIsDefault(this.currentParam, true);
					}
					if (IsDefault(this.currentParam))
					{
						// Other defaults are saved one by one before currentParam. If one of those
						// saves fails the method returns, so entries saved earlier keep their
						// cleared flag while the current record is not saved. Ids are compared
						// with !=, so an entry with the same id as the record being edited is
						// skipped.
						foreach (ESAiModelParam item in esaiModelParams)
						{
							if (IsDefault(item) && IsDifferent(GetParamId(item), GetParamId(this.currentParam)))
							{
								SetIsDefault(item, false);
								if (!SaveParam(this.repo, item))
								{
									ErrorReporter.pfs(this, GetErrorNumber(this.repo), GetErrorDescription(this.repo), GetControlText(this));
									return;
								}
							}
						}
					}
					if (!SaveParam(this.repo, this.currentParam))
					{
						ErrorReporter.pfs(this, GetErrorNumber(this.repo), GetErrorDescription(this.repo), GetControlText(this));
					}
					else
					{
						// OK has to be set before Close so that ShowDialog, and through it
						// ShowEditor, returns OK.
						SetDialogResult(this, DialogResult.OK);
						CloseForm(this);
					}
				}
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.pfs(this, -1, GetMessage(ex), GetControlText(this));
		}
	}

	/// <summary>
	/// The null check covers a failed lookup in LoadData, where currentParam is left null.
	/// </summary>
	private void chkDefault_CheckedChanged(object sender, EventArgs e)
	{
		if (this.currentParam != null)
		{
			SetIsDefault(this.currentParam, IsChecked(this.chkDefault));
		}
	}

	/// <summary>
	/// Only a selection that holds a record changes anything. Its model name and base URL are
	/// copied into the boxes, which are then locked until cboModuleName_TextChanged unlocks them.
	/// </summary>
	private void cboModuleName_SelectedIndexChanged(object sender, EventArgs e)
	{
		CboItem selectedItem = GetSelectedItem(this.cboModuleName) as CboItem;
		ESAiModelParam esaiModelParam = (selectedItem != null) ? GetItemValue(selectedItem) as ESAiModelParam : null;
		if (esaiModelParam != null)
		{
			SetText(this.tbModelName, GetModelName(esaiModelParam));
			SetText(this.tbBaseUrl, GetBaseUrl(esaiModelParam));
			this.SetModelFieldsEnabled(false);
		}
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		CloseForm(this);
	}

	private void cboModuleName_TextChanged(object sender, EventArgs e)
	{
		this.SetModelFieldsEnabled(true);
	}

	/// <summary>
	/// A PasswordChar of '\0' shows the key as plain text and '*' masks it. The box starts masked,
	/// so the first click shows the key and the next one hides it again.
	/// </summary>
	private void picTogglePassword_Click(object sender, EventArgs e)
	{
		SetPasswordChar(this.tbApiKey, (GetPasswordChar(this.tbApiKey) == '\0') ? '*' : '\0');
	}

	/// <summary>
	/// The components container is disposed only when disposing is true and the container exists;
	/// base.Dispose runs in both cases.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			DisposeResource(this.components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls and wires the handlers in one pass between SuspendLayout and
	/// ResumeLayout(false), followed by an explicit PerformLayout. The picture box's BeginInit is
	/// paired with the EndInit at the end. The combo's DisplayMember is set to name and its
	/// ValueMember to builtin_id. The tab order runs from the combo (1) through the API id box (5),
	/// the checkbox (6), Save (7) and Cancel (8), and the toggle picture takes no tab stop. The
	/// Load handler is attached here, so LoadData runs when ShowDialog first shows the form.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = CreateResourceManager(GetTypeFromHandle(typeof(AiModelParamDialog).TypeHandle));
		this.cboModuleName = CreateProfileCombo();
		this.labApiId = CreateLabel();
		this.btnCancel = CreateButton();
		this.chkDefault = CreateCheckBox();
		this.btnSave = CreateButton();
		this.tbApiId = CreateTextBox();
		this.labApiKey = CreateLabel();
		this.labName = CreateLabel();
		this.tbApiKey = CreateTextBox();
		this.labBaseUrl = CreateLabel();
		this.tbModelName = CreateTextBox();
		this.labModelName = CreateLabel();
		this.tbBaseUrl = CreateTextBox();
		this.picTogglePassword = CreatePictureBox();
		BeginInitControl(this.picTogglePassword);
		SuspendControlLayout(this);
		SetDisplayMember(this.cboModuleName, "name");
		SetDropDownStyle(this.cboModuleName, ComboBoxStyle.DropDownList);
		SetFont(this.cboModuleName, CreateFont("B646B796-C44A-4ECB-BC2B-781A469D8CEE", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(this.cboModuleName, true);
		SetItemData(this.cboModuleName, null);
		SetLocation(this.cboModuleName, new Point(183, 47));
		SetControlName(this.cboModuleName, "cbo_moduleName");
		SetSize(this.cboModuleName, new Size(352, 28));
		SetTabIndex(this.cboModuleName, 1);
		SetValueMember(this.cboModuleName, "builtin_id");
		AddSelectedIndexChanged(this.cboModuleName, new EventHandler(this.cboModuleName_SelectedIndexChanged));
		AddTextChanged(this.cboModuleName, new EventHandler(this.cboModuleName_TextChanged));
		SetAutoSize(this.labApiId, true);
		SetLocation(this.labApiId, new Point(23, 197));
		SetControlName(this.labApiId, "mtlab_port");
		SetSize(this.labApiId, new Size(112, 20));
		SetTabIndex(this.labApiId, 31);
		SetTag(this.labApiId, "EAE12AB2-3EDD-4046-9FC5-1FC46FB19E30");
		SetText(this.labApiId, "D6D1FBCC-5708-4882-98B6-2953F61B513E");
		SetAnchor(this.btnCancel, AnchorStyles.Bottom | AnchorStyles.Right);
		SetLocation(this.btnCancel, new Point(460, 291));
		SetControlName(this.btnCancel, "A60A161F-99EF-492D-98CD-80966A3C3ABB");
		SetSize(this.btnCancel, new Size(75, 25));
		SetTabIndex(this.btnCancel, 8);
		SetTag(this.btnCancel, "1CEC110E-A892-4BAF-8620-788D1C828E1D");
		SetText(this.btnCancel, "F0028FC3-5ED1-451A-8214-74AD10A343BB");
		SetButtonSelectable(this.btnCancel, true);
		AddClick(this.btnCancel, new EventHandler(this.btnCancel_Click));
		SetAutoSize(this.chkDefault, true);
		SetLocation(this.chkDefault, new Point(183, 231));
		SetControlName(this.chkDefault, "chk_Default");
		SetSize(this.chkDefault, new Size(48, 17));
		SetTabIndex(this.chkDefault, 6);
		SetTag(this.chkDefault, "2F2ACDCD-094C-44CA-838B-F962DD607D6C");
		SetText(this.chkDefault, "FD5E1153-8F49-43C1-B32A-3186B7A9D377");
		SetCheckBoxSelectable(this.chkDefault, true);
		AddCheckedChanged(this.chkDefault, new EventHandler(this.chkDefault_CheckedChanged));
		SetAnchor(this.btnSave, AnchorStyles.Bottom | AnchorStyles.Right);
		SetHighlight(this.btnSave, true);
		SetLocation(this.btnSave, new Point(379, 291));
		SetControlName(this.btnSave, "13356B5E-DBFB-43D0-89DE-EE7EC3649AF5");
		SetSize(this.btnSave, new Size(75, 25));
		SetTabIndex(this.btnSave, 7);
		SetTag(this.btnSave, "C47CFA90-B723-4BA8-BAA4-E74F5CD8ECE6");
		SetText(this.btnSave, "D2971457-001A-443E-AD72-D2E4FE2A7B09");
		SetButtonSelectable(this.btnSave, true);
		AddClick(this.btnSave, new EventHandler(this.btnSave_Click));
		SetButtonImage(GetCustomButton(this.tbApiId), null);
		SetLocation(GetCustomButton(this.tbApiId), new Point(328, 1));
		SetControlName(GetCustomButton(this.tbApiId), "");
		SetSize(GetCustomButton(this.tbApiId), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.tbApiId), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.tbApiId), 1);
		SetButtonTheme(GetCustomButton(this.tbApiId), MetroThemeStyle.Light);
		SetButtonUseSelectable(GetCustomButton(this.tbApiId), true);
		SetVisible(GetCustomButton(this.tbApiId), false);
		SetLines(this.tbApiId, new string[0]);
		SetLocation(this.tbApiId, new Point(183, 195));
		SetMaxLength(this.tbApiId, 32767);
		SetControlName(this.tbApiId, "tb_API_ID");
		SetPasswordChar(this.tbApiId, '\0');
		SetScrollBars(this.tbApiId, ScrollBars.None);
		ReplaceSelectedText(this.tbApiId, "");
		SetSelectionLength(this.tbApiId, 0);
		SetSelectionStart(this.tbApiId, 0);
		SetShortcutsEnabled(this.tbApiId, true);
		SetSize(this.tbApiId, new Size(352, 25));
		SetTabIndex(this.tbApiId, 5);
		SetTextBoxSelectable(this.tbApiId, true);
		SetWaterMarkColor(this.tbApiId, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.tbApiId, CreateWatermarkFont("20C2EC7E-E43A-4B7A-BEB2-85BCDC812891", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.tbApiId, true);
		this.labApiKey.AutoSize = true;
		this.labApiKey.Location = new Point(23, 161);
		this.labApiKey.Name = "9969DC36-7B3D-441E-A8C8-F11854645096";
		this.labApiKey.Size = new Size(62, 20);
		this.labApiKey.TabIndex = 28;
		this.labApiKey.Tag = "D1094CD9-F685-4F89-AE85-8914AB839095";
		this.labApiKey.Text = "55C3681D-D112-4B3B-AB08-11A31C985A4F";
		this.labName.AutoSize = true;
		this.labName.Location = new Point(23, 53);
		this.labName.Name = "8E38AE95-1B56-4874-B6DC-53DE2E28770C";
		this.labName.Size = new Size(40, 20);
		this.labName.TabIndex = 1;
		this.labName.Tag = "BCA82DC0-C872-4A35-9A33-AA2F8B1B0FB8";
		this.labName.Text = "F3A156AE-42C3-46C1-92A0-0F452DC012E9";
		SetButtonImage(GetCustomButton(this.tbApiKey), null);
		SetLocation(GetCustomButton(this.tbApiKey), new Point(303, 1));
		SetControlName(GetCustomButton(this.tbApiKey), "");
		SetSize(GetCustomButton(this.tbApiKey), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.tbApiKey), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.tbApiKey), 1);
		SetButtonTheme(GetCustomButton(this.tbApiKey), MetroThemeStyle.Light);
		SetButtonUseSelectable(GetCustomButton(this.tbApiKey), true);
		SetVisible(GetCustomButton(this.tbApiKey), false);
		SetLines(this.tbApiKey, new string[0]);
		SetLocation(this.tbApiKey, new Point(183, 159));
		SetMaxLength(this.tbApiKey, 32767);
		SetControlName(this.tbApiKey, "tb_apikey");
		SetPasswordChar(this.tbApiKey, '*');
		SetScrollBars(this.tbApiKey, ScrollBars.None);
		ReplaceSelectedText(this.tbApiKey, "");
		SetSelectionLength(this.tbApiKey, 0);
		SetSelectionStart(this.tbApiKey, 0);
		SetShortcutsEnabled(this.tbApiKey, true);
		SetSize(this.tbApiKey, new Size(327, 25));
		SetTabIndex(this.tbApiKey, 4);
		SetTextBoxSelectable(this.tbApiKey, true);
		SetWaterMarkColor(this.tbApiKey, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.tbApiKey, CreateWatermarkFont("B646B796-C44A-4ECB-BC2B-781A469D8CEE", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.tbApiKey, true);
		this.labBaseUrl.AutoSize = true;
		this.labBaseUrl.Location = new Point(23, 125);
		this.labBaseUrl.Name = "10A6CAF9-AEDB-434C-8DE1-4E430A6AFD94";
		this.labBaseUrl.Size = new Size(67, 20);
		this.labBaseUrl.TabIndex = 1;
		this.labBaseUrl.Tag = "B404B2DE-C408-4020-8E2C-0C49FA3D8C62";
		this.labBaseUrl.Text = "9F3F5D68-8610-405E-8774-6E87A2A59B4A";
		SetButtonImage(GetCustomButton(this.tbModelName), null);
		SetLocation(GetCustomButton(this.tbModelName), new Point(328, 1));
		SetControlName(GetCustomButton(this.tbModelName), "");
		SetSize(GetCustomButton(this.tbModelName), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.tbModelName), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.tbModelName), 1);
		SetButtonTheme(GetCustomButton(this.tbModelName), MetroThemeStyle.Light);
		SetButtonUseSelectable(GetCustomButton(this.tbModelName), true);
		SetVisible(GetCustomButton(this.tbModelName), false);
		SetLines(this.tbModelName, new string[0]);
		SetLocation(this.tbModelName, new Point(183, 87));
		SetMaxLength(this.tbModelName, 32767);
		SetControlName(this.tbModelName, "tb_ModelName");
		SetPasswordChar(this.tbModelName, '\0');
		SetScrollBars(this.tbModelName, ScrollBars.None);
		ReplaceSelectedText(this.tbModelName, "");
		SetSelectionLength(this.tbModelName, 0);
		SetSelectionStart(this.tbModelName, 0);
		SetShortcutsEnabled(this.tbModelName, true);
		SetSize(this.tbModelName, new Size(352, 25));
		SetTabIndex(this.tbModelName, 2);
		SetTextBoxSelectable(this.tbModelName, true);
		SetWaterMarkColor(this.tbModelName, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.tbModelName, CreateWatermarkFont("", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.tbModelName, true);
		this.labModelName.AutoSize = true;
		this.labModelName.Location = new Point(23, 89);
		this.labModelName.Name = "lah_ModelName";
		this.labModelName.Size = new Size(99, 20);
		this.labModelName.TabIndex = 1;
		this.labModelName.Tag = "lab_ModelName";
		this.labModelName.Text = "模型实名";
		SetButtonImage(GetCustomButton(this.tbBaseUrl), null);
		SetLocation(GetCustomButton(this.tbBaseUrl), new Point(328, 1));
		SetControlName(GetCustomButton(this.tbBaseUrl), "");
		SetSize(GetCustomButton(this.tbBaseUrl), new Size(23, 23));
		SetButtonStyle(GetCustomButton(this.tbBaseUrl), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(this.tbBaseUrl), 1);
		SetButtonTheme(GetCustomButton(this.tbBaseUrl), MetroThemeStyle.Light);
		SetButtonUseSelectable(GetCustomButton(this.tbBaseUrl), true);
		SetVisible(GetCustomButton(this.tbBaseUrl), false);
		SetLines(this.tbBaseUrl, new string[0]);
		SetLocation(this.tbBaseUrl, new Point(183, 123));
		SetMaxLength(this.tbBaseUrl, 32767);
		SetControlName(this.tbBaseUrl, "tb_BaseUrl");
		SetPasswordChar(this.tbBaseUrl, '\0');
		SetScrollBars(this.tbBaseUrl, ScrollBars.None);
		ReplaceSelectedText(this.tbBaseUrl, "");
		SetSelectionLength(this.tbBaseUrl, 0);
		SetSelectionStart(this.tbBaseUrl, 0);
		SetShortcutsEnabled(this.tbBaseUrl, true);
		SetSize(this.tbBaseUrl, new Size(352, 25));
		SetTabIndex(this.tbBaseUrl, 3);
		SetTextBoxSelectable(this.tbBaseUrl, true);
		SetWaterMarkColor(this.tbBaseUrl, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(this.tbBaseUrl, CreateWatermarkFont("860BA971-786B-48C1-A9D5-7A2A8A08C958", 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(this.tbBaseUrl, true);
		this.picTogglePassword.BorderStyle = BorderStyle.FixedSingle;
		this.picTogglePassword.Image = (Image)componentResourceManager.GetObject("pic_Repet");
		this.picTogglePassword.ImageLocation = "";
		SetLocation(this.picTogglePassword, new Point(510, 159));
		SetControlName(this.picTogglePassword, "pic_Repet");
		SetSize(this.picTogglePassword, new Size(25, 25));
		this.picTogglePassword.TabIndex = 32;
		this.picTogglePassword.TabStop = false;
		AddClick(this.picTogglePassword, new EventHandler(this.picTogglePassword_Click));
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(558, 339));
		AddControl(GetControls(this), this.picTogglePassword);
		AddControl(GetControls(this), this.cboModuleName);
		AddControl(GetControls(this), this.labApiId);
		AddControl(GetControls(this), this.btnCancel);
		AddControl(GetControls(this), this.chkDefault);
		AddControl(GetControls(this), this.btnSave);
		AddControl(GetControls(this), this.tbApiId);
		AddControl(GetControls(this), this.labApiKey);
		AddControl(GetControls(this), this.labName);
		AddControl(GetControls(this), this.tbApiKey);
		AddControl(GetControls(this), this.labBaseUrl);
		AddControl(GetControls(this), this.tbModelName);
		AddControl(GetControls(this), this.labModelName);
		AddControl(GetControls(this), this.tbBaseUrl);
		SetFormName(this, "2F043D0D-8E4A-469B-8FBF-F55E41946154");
		SetStartPosition(this, FormStartPosition.CenterParent);
		SetFormTag(this, "FFFE809F-187E-4AA8-8275-3F7B1B72F509");
		SetText(this, "55A211E2-80E9-4120-98B8-D3E84AFF9303");
		AddLoad(this, new EventHandler(this.AiModelParamDialog_Load));
		EndInitControl(this.picTogglePassword);
		ResumeControlLayout(this, false);
		PerformControlLayout(this);
	}

	/// <summary>
	/// This and the static members below each forward a single call or property access, so each one
	/// behaves exactly like the member it wraps.
	/// </summary>
	internal static DialogResult ShowDialogFor(Form form)
	{
		return form.ShowDialog();
	}

	internal static ESAiModelParamRepo CreateRepo()
	{
		return new ESAiModelParamRepo();
	}

	internal static void ConnectRepo(ESAiModelParamRepo repository, CESTypeConnState connState, string user, string password)
	{
		repository.Connect(connState, user, password);
	}

	/// <summary>
	/// Only null and "" count as blank; whitespace does not.
	/// </summary>
	internal static bool IsBlank(string value)
	{
		return string.IsNullOrEmpty(value);
	}

	internal static ESAiModelParam FindParam(ESAiModelParamRepo repository, string id)
	{
		return repository.GetOne(id);
	}

	internal static int GetErrorNumber(ESBaseObj obj)
	{
		return obj.ErrNumber;
	}

	internal static string GetErrorDescription(ESBaseObj obj)
	{
		return obj.ErrDescription;
	}

	internal static string GetControlText(Control control)
	{
		return control.Text;
	}

	internal static ESAiModelParam NewParam()
	{
		return new ESAiModelParam();
	}

	internal static ESAiModelParams LoadList(ESAiModelParamRepo repository, bool includeBuiltin)
	{
		return repository.GetList(includeBuiltin);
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
	/// Uses string equality, which compares by ordinal value and treats two nulls as equal.
	/// </summary>
	internal static bool AreEqual(string left, string right)
	{
		return left == right;
	}

	internal static ComboBox.ObjectCollection GetItems(ComboBox comboBox)
	{
		return comboBox.Items;
	}

	internal static CboItem CreateItem(string text, object value)
	{
		return new CboItem(text, value);
	}

	internal static int AddItem(ComboBox.ObjectCollection items, object item)
	{
		return items.Add(item);
	}

	internal static void SetDropDownStyle(ComboBox comboBox, ComboBoxStyle style)
	{
		comboBox.DropDownStyle = style;
	}

	/// <summary>
	/// Setting SelectedText replaces the selected part of the editable text with the given text
	/// rather than choosing a list item.
	/// </summary>
	internal static void SetComboSelectedText(ComboBox comboBox, string text)
	{
		comboBox.SelectedText = text;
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

	internal static string GetComboText(MyCbo comboBox)
	{
		return comboBox.Text;
	}

	/// <summary>
	/// Returns whether focus moved; ValidateInput ignores the result.
	/// </summary>
	internal static bool FocusControl(Control control)
	{
		return control.Focus();
	}

	internal static void SetParamName(ESAiModelParam param, string value)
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

	internal static string GetParamId(ESAiModelParam param)
	{
		return param.id;
	}

	/// <summary>
	/// The inverse of AreEqual; a null id differs from any non-null id.
	/// </summary>
	internal static bool IsDifferent(string left, string right)
	{
		return left != right;
	}

	/// <summary>
	/// Returns the repository's success flag; on false the callers read ErrNumber and
	/// ErrDescription from the repository to report the error.
	/// </summary>
	internal static bool SaveParam(ESAiModelParamRepo repository, ESAiModelParam param)
	{
		return repository.Save(param);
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

	internal static object GetSelectedItem(ComboBox comboBox)
	{
		return comboBox.SelectedItem;
	}

	internal static object GetItemValue(CboItem item)
	{
		return item.Item;
	}

	internal static char GetPasswordChar(MetroTextBox textBox)
	{
		return textBox.PasswordChar;
	}

	internal static void SetPasswordChar(MetroTextBox textBox, char value)
	{
		textBox.PasswordChar = value;
	}

	internal static void DisposeResource(IDisposable resource)
	{
		resource.Dispose();
	}

	internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static ComponentResourceManager CreateResourceManager(Type type)
	{
		return new ComponentResourceManager(type);
	}

	internal static MyCbo CreateProfileCombo()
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

	internal static void BeginInitControl(ISupportInitialize target)
	{
		target.BeginInit();
	}

	internal static void SuspendControlLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void SetDisplayMember(ListControl control, string member)
	{
		control.DisplayMember = member;
	}

	internal static Font CreateFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit, byte charSet)
	{
		return new Font(familyName, emSize, style, unit, charSet);
	}

	internal static void SetFont(Control control, Font font)
	{
		control.Font = font;
	}

	internal static void SetFormattingEnabled(ListControl control, bool value)
	{
		control.FormattingEnabled = value;
	}

	internal static void SetItemData(MyCbo comboBox, object value)
	{
		comboBox.ItemData = value;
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

	internal static void SetValueMember(ListControl control, string member)
	{
		control.ValueMember = member;
	}

	internal static void AddSelectedIndexChanged(ComboBox comboBox, EventHandler handler)
	{
		comboBox.SelectedIndexChanged += handler;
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

	internal static void SetButtonSelectable(MetroButton button, bool value)
	{
		button.UseSelectable = value;
	}

	internal static void AddClick(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetCheckBoxSelectable(MetroCheckBox checkBox, bool value)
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

	internal static void SetButtonUseSelectable(MetroTextBox.MetroTextButton button, bool value)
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

	internal static void ReplaceSelectedText(MetroTextBox textBox, string text)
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

	internal static void SetTextBoxSelectable(MetroTextBox textBox, bool value)
	{
		textBox.UseSelectable = value;
	}

	internal static void SetWaterMarkColor(MetroTextBox textBox, Color color)
	{
		textBox.WaterMarkColor = color;
	}

	internal static Font CreateWatermarkFont(string familyName, float emSize, FontStyle style, GraphicsUnit unit)
	{
		return new Font(familyName, emSize, style, unit);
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
		return resources.GetObject(name);
	}

	internal static void SetImage(PictureBox pictureBox, Image image)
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

	internal static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
	{
		control.AutoScaleDimensions = dimensions;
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

	internal static void EndInitControl(ISupportInitialize target)
	{
		target.EndInit();
	}

	internal static void ResumeControlLayout(Control control, bool performLayout)
	{
		control.ResumeLayout(performLayout);
	}

	internal static void PerformControlLayout(Control control)
	{
		control.PerformLayout();
	}

	/// <summary>
	/// The record that LoadData fetches or creates, that the checkbox handler updates and that Save
	/// writes to the repository.
	/// </summary>
	private ESAiModelParam currentParam;

	/// <summary>
	/// The entries loaded for the combo in LoadData; Save queries the repository again instead of
	/// reading this list.
	/// </summary>
	private ESAiModelParams paramList;

	/// <summary>
	/// Created and connected in LoadData and used for every lookup and save afterwards.
	/// </summary>
	private ESAiModelParamRepo repo;

	private IContainer components;

	private MetroLabel labName;

	private MetroTextBox tbModelName;

	private MetroLabel labModelName;

	private MetroButton btnCancel;

	private MetroButton btnSave;

	private MetroLabel labApiId;

	private MetroTextBox tbApiId;

	private MetroLabel labApiKey;

	private MetroTextBox tbApiKey;

	private MetroTextBox tbBaseUrl;

	private MetroLabel labBaseUrl;

	private MetroCheckBox chkDefault;

	private MyCbo cboModuleName;

	private PictureBox picTogglePassword;

	/// <summary>
	/// Set by ShowEditor before the form is shown; empty means the dialog creates a new record.
	/// </summary>
	private string editId = "";
}
