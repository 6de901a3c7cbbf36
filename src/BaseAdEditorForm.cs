/*
 * Edits a list of ad items that comes in and goes out as JSON, in a modal dialog whose list panel,
 * item editor group and title-style group take turns being visible in the same area. EditItems
 * deserializes the JSON into items, shows the form, and reserializes only on OK. The grid shows
 * only items of the view picked by the narrow/wide radios, and each row carries that item's
 * position in items so that edit, delete and reordering can map rows back. The item editor keeps
 * image and title style in fields until the item save button copies them, with the text boxes,
 * into currentItem. Preview renders the current view's items as HTML in a WebBrowser after writing
 * registry values named after the running executable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using Microsoft.Win32;
using Newtonsoft.Json;
using Ocx11;

internal class BaseAdEditorForm : BaseForm
{
	/// <summary>
	/// Working list for both views, filled by EditItems; grid rows store indices into it, so any
	/// change to its order must be followed by RefreshGrid to rewrite those indices.
	/// </summary>
	private List<AdItem> items;

	/// <summary>
	/// Item the editor group is showing. It is a reference into items, so OnSaveItemClick changes
	/// the list entry in place.
	/// </summary>
	private AdItem currentItem;

	/// <summary>
	/// Image string held while the editor is open. It is set by ShowItemEditor or OnBrowseClick and
	/// written to currentItem only in OnSaveItemClick, so cancelling drops a newly browsed image.
	/// </summary>
	private string currentImage;

	/// <summary>
	/// Title style as a JSON object of string pairs, or empty for no style. The style group reads
	/// and writes it, and it reaches the item only on item save.
	/// </summary>
	private string currentTitleStyle;

	private IContainer components;

	private MetroRadioButton narrowViewRadio;

	private MetroRadioButton wideViewRadio;

	internal MyGrid itemGrid;

	private PictureBox imagePictureBox;

	private MetroTextBox descTextBox;

	private MetroTextBox titleTextBox;

	private MetroButton addButton;

	internal MetroButton okButton;

	internal MetroButton moveDownButton;

	internal MetroButton moveUpButton;

	private MetroButton deleteButton;

	private MetroButton editButton;

	private MetroRadioButton imageTypeRadio;

	private MetroRadioButton textTypeRadio;

	private MetroLabel typeLabel;

	private MetroLabel titleLabel;

	private MetroLabel descLabel;

	private MetroLabel imageLabel;

	private MetroLabel linkLabel;

	private GroupBox editGroup;

	internal MetroButton browseButton;

	private MetroLabel sizeHintLabel;

	private MetroTextBox linkTextBox;

	internal MetroButton saveItemButton;

	internal MetroButton cancelButton;

	private Panel listPanel;

	internal MetroButton previewButton;

	internal MetroButton reloadButton;

	private GroupBox styleGroup;

	internal MetroButton cancelSettingsButton;

	internal MetroButton saveSettingsButton;

	public MetroCheckBox boldCheck;

	private ComboBox colorBox;

	public MetroCheckBox colorCheck;

	public MetroCheckBox italicCheck;

	private MetroLabel fontStyleLabel;

	private MetroLabel colorLabel;

	private MetroLabel fontSizeLabel;

	private MetroLabel fontNameLabel;

	private MyNoEditCbo fontSizeCombo;

	private MyNoEditCbo fontNameCombo;

	public BaseAdEditorForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Entry point for callers. A null or empty json starts an empty list. On any result other than
	/// OK, json is left as it was, though items may already have been changed in memory.
	/// </summary>
	public DialogResult EditItems(ref string json)
	{
		items = ((!IsEmpty(json)) ? JsonConvert.DeserializeObject<List<AdItem>>(json) : new List<AdItem>());
		DialogResult result = ShowDialogForm(this);
		if (result == DialogResult.OK)
		{
			json = ToJson(items);
		}
		return result;
	}

	/// <summary>
	/// Columns must exist before RefreshGrid adds rows. FillStyleCombos loads the style lists once.
	/// SetEditMode(false) starts on the list panel with the editor hidden.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		InitGridColumns();
		RefreshGrid();
		FillStyleCombos();
		SetEditMode(edit: false);
	}

	/// <summary>
	/// Rebuilds the grid from items, keeping only the current view (narrow = 0, wide = 1) and
	/// storing each item's index i beside its title. Example: items [A(0), B(1), C(0)] in narrow
	/// view gives rows A→0 and C→2, so row numbers and item indices differ once views mix.
	/// </summary>
	private void RefreshGrid()
	{
		ClearRows(GetRows(itemGrid));
		int view = IsChecked(narrowViewRadio) ? 0 : 1;
		int row = 0;
		for (int i = 0; i < items.Count; i++)
		{
			if (GetView(items[i]) == view)
			{
				AddRow(GetRows(itemGrid));
				SetGridRow(itemGrid, row, new object[] { GetTitle(items[i]), i });
				row++;
			}
		}
		UpdateButtons();
	}

	/// <summary>
	/// Two columns: a titled 300-wide title column and a zero-width column. SetGridRow fills them
	/// in RefreshGrid with the title and the item index.
	/// </summary>
	private void InitGridColumns()
	{
		ClearGridColumns(itemGrid);
		AddGridColumn(itemGrid, ResourceText.ComposeText(70803, Module.GetLabel<string>(365256633u)), 300, MyGrid.CESEnum_GridColEditStyle.CESGrid_ECS_Text, MyGrid.CESEnum_GridColDataType.CESGrid_DT_String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.NotSortable, isReadOnly: false, visible: true, allowNull: false, "", DataGridViewImageCellLayout.Normal, chkSelect: false, 0);
		AddGridColumn(itemGrid, "", 0, MyGrid.CESEnum_GridColEditStyle.CESGrid_ECS_Text, MyGrid.CESEnum_GridColDataType.CESGrid_DT_String, DataGridViewContentAlignment.MiddleCenter, -1, DataGridViewColumnSortMode.Automatic, isReadOnly: false, visible: true, allowNull: false, "", DataGridViewImageCellLayout.Normal, chkSelect: false, 0);
	}

	/// <summary>
	/// MyGrid's UpRow with -1 moves the grid row. SyncItemOrder then rebuilds items to follow the
	/// new row order and refreshes the grid.
	/// </summary>
	private void OnMoveUpClick(object sender, EventArgs e)
	{
		MoveRowUp(itemGrid, -1);
		UpdateButtons();
		SyncItemOrder();
	}

	private void OnMoveDownClick(object sender, EventArgs e)
	{
		MoveRowDown(itemGrid, -1);
		UpdateButtons();
		SyncItemOrder();
	}

	/// <summary>
	/// The two view radios each force the other to the opposite state, then redraw the grid for the
	/// newly chosen view.
	/// </summary>
	private void OnNarrowViewChanged(object sender, EventArgs e)
	{
		SetChecked(wideViewRadio, !IsChecked(narrowViewRadio));
		RefreshGrid();
	}

	private void OnWideViewChanged(object sender, EventArgs e)
	{
		SetChecked(narrowViewRadio, !IsChecked(wideViewRadio));
		RefreshGrid();
	}

	/// <summary>
	/// The new item takes the current view and is appended to items before the editor opens.
	/// Cancelling the editor therefore leaves it in the list with default fields. The item's image
	/// is set to the empty string.
	/// </summary>
	private void OnAddClick(object sender, EventArgs e)
	{
		AdItem ad = CreateAdItem();
		SetView(ad, IsChecked(narrowViewRadio) ? 0 : 1);
		AdItem ad2 = ad;
		items.Add(ad2);
		RefreshGrid();
		currentItem = items[items.Count - 1];
		SetImage(currentItem, "");
		ShowItemEditor();
	}

	/// <summary>
	/// Column 2 of the current row is parsed as the item index that RefreshGrid stored. int.Parse
	/// throws if the cell holds no number, so this relies on editButton being enabled only when a
	/// row is current.
	/// </summary>
	private void OnEditClick(object sender, EventArgs e)
	{
		int index = int.Parse(GetCellText(itemGrid, GetCurrentRowIndex(itemGrid), 2));
		currentItem = items[index];
		ShowItemEditor();
	}

	/// <summary>
	/// Copies the item's fields into the controls and buffers its title style and image. Setting
	/// textTypeRadio and then imageTypeRadio fires their CheckedChanged handlers, which keep the
	/// pair opposite and update the size hint and enabled state. The picture box is cleared first
	/// so an item without a decodable image shows none.
	/// </summary>
	private void ShowItemEditor()
	{
		SetPictureImage(imagePictureBox, null);
		SetControlText(titleTextBox, GetTitle(currentItem));
		currentTitleStyle = GetTitleStyle(currentItem);
		SetControlText(descTextBox, GetDesc(currentItem));
		SetControlText(linkTextBox, GetLink(currentItem));
		SetChecked(textTypeRadio, GetItemType(currentItem) == 0);
		SetChecked(imageTypeRadio, !IsChecked(textTypeRadio));
		currentImage = GetImage(currentItem);
		// An image string is shown only if it matches the pattern from Module. The substitution
		// result taken next is Base64-decoded into bytes, and the stream is rewound to 0 so
		// Image.FromStream reads from the start. A string that does not match leaves the picture
		// empty but is still kept in currentImage.
		if (!IsEmpty(GetImage(currentItem)))
		{
			Match match = MatchPattern(GetImage(currentItem), Module.GetText<string>(214980391u));
			if (IsMatchSuccess(match))
			{
				GetMatchResult(match, Module.GetMessage<string>(2655741227u));
				string text = GetMatchResult(match, Module.GetHint<string>(1967053153u));
				byte[] buffer = FromBase64(text);
				MemoryStream memoryStream = CreateMemoryStream();
				WriteBytes(memoryStream, buffer, 0, buffer.Length);
				SetStreamPosition(memoryStream, 0L);
				Image image = LoadImageFromStream(memoryStream);
				SetPictureImage(imagePictureBox, image);
			}
		}
		UpdateSizeHint();
		SetEditMode(edit: true);
	}

	/// <summary>
	/// The list panel and the editor group are never visible together. The style group is toggled
	/// separately by its own handlers.
	/// </summary>
	private void SetEditMode(bool edit)
	{
		SetVisible(listPanel, !edit);
		SetVisible(editGroup, edit);
	}

	private void OnCancelItemClick(object sender, EventArgs e)
	{
		SetEditMode(edit: false);
	}

	/// <summary>
	/// Commits the buffered and typed values to currentItem. The current row is read before
	/// RefreshGrid clears the grid and is selected again afterwards, so the edited item stays
	/// highlighted when its view has not changed.
	/// </summary>
	private void OnSaveItemClick(object sender, EventArgs e)
	{
		SetTitle(currentItem, GetControlText(titleTextBox));
		SetTitleStyle(currentItem, currentTitleStyle);
		SetItemType(currentItem, IsChecked(textTypeRadio) ? 0 : 1);
		SetImage(currentItem, currentImage);
		SetDesc(currentItem, GetControlText(descTextBox));
		SetLink(currentItem, GetControlText(linkTextBox));
		int selectedRow = GetCurrentRowIndex(itemGrid);
		RefreshGrid();
		SelectGridRow(itemGrid, selectedRow);
		SetEditMode(edit: false);
		FocusControl(itemGrid);
	}

	/// <summary>
	/// The table is indexed by type (text 0, image 1) plus view (narrow 0, wide 2). Example: image
	/// in wide view gives 1 + 2 = 3, so 640×300; text in narrow view gives 0, so 280×132. The image
	/// sizes match the browser areas OnPreviewClick builds.
	/// </summary>
	private void UpdateSizeHint()
	{
		Size[] array = new Size[4]
		{
			new Size(280, 132),
			new Size(280, 350),
			new Size(240, 240),
			new Size(640, 300)
		};
		Size size = array[(IsChecked(textTypeRadio) ? 0 : 1) + (IsChecked(narrowViewRadio) ? 0 : 2)];
		SetControlText(sizeHintLabel, FormatString(Module.GetText<string>(594245501u), size.Width, size.Height));
	}

	private void OnTextTypeChanged(object sender, EventArgs e)
	{
		SetChecked(imageTypeRadio, !IsChecked(textTypeRadio));
		UpdateTypeControls();
	}

	/// <summary>
	/// Image items have no description, so the description box and the style button (reloadButton,
	/// wired to OnEditStyleClick) are disabled for them. The size hint is recomputed for the new
	/// type.
	/// </summary>
	private void UpdateTypeControls()
	{
		bool flag = IsChecked(imageTypeRadio);
		SetEnabled(descTextBox, !flag);
		SetEnabled(reloadButton, !flag);
		UpdateSizeHint();
	}

	private void OnImageTypeChanged(object sender, EventArgs e)
	{
		SetChecked(textTypeRadio, !IsChecked(imageTypeRadio));
		UpdateTypeControls();
	}

	/// <summary>
	/// Setting DialogResult before Close makes ShowDialog in EditItems return OK, which is the only
	/// path that writes the JSON back.
	/// </summary>
	private void OnOkClick(object sender, EventArgs e)
	{
		SetDialogResult(this, DialogResult.OK);
		CloseForm(this);
	}

	/// <summary>
	/// The item index is taken from the row before removal. Because RefreshGrid rewrites every
	/// row's index afterwards, the shift in later indices does not leave stale values. The old row
	/// number is selected again, now pointing at the next item.
	/// </summary>
	private void OnDeleteClick(object sender, EventArgs e)
	{
		int index = int.Parse(GetCellText(itemGrid, GetCurrentRowIndex(itemGrid), 2));
		items.RemoveAt(index);
		int selectedRow = GetCurrentRowIndex(itemGrid);
		RefreshGrid();
		SelectGridRow(itemGrid, selectedRow);
	}

	/// <summary>
	/// Any result except Cancel goes on to read the file. The picture box shows the file directly.
	/// The extension is lowercased with its leading dots trimmed (".PNG" gives "png"). The whole
	/// file is read into one array sized by the stream length, and currentImage becomes a Module
	/// format string filled with that extension and the Base64 bytes.
	/// </summary>
	private void OnBrowseClick(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = CreateOpenFileDialog();
		SetMultiselect(openFileDialog, multiselect: false);
		SetFilter(openFileDialog, ConcatStrings(ResourceText.ComposeText(Module.GetCaption<string>(3765884819u), Module.GetLabel<string>(3101105789u)), Module.GetLabel<string>(2319903961u)));
		if (ShowCommonDialog(openFileDialog) != DialogResult.Cancel)
		{
			SetPictureImage(imagePictureBox, LoadImageFromFile(GetSelectedFileName(openFileDialog)));
			string str = ToLowerCase(GetFileExtension(GetSelectedFileName(openFileDialog)));
			str = TrimStartChars(str, ('.').ToString().ToCharArray());
			FileStream fileStream = OpenFileStream(GetSelectedFileName(openFileDialog), FileMode.Open, FileAccess.Read);
			byte[] array = new byte[GetStreamLength(fileStream)];
			ReadStream(fileStream, array, 0, (int)GetStreamLength(fileStream));
			CloseStream(fileStream);
			currentImage = FormatString(Module.GetLabel<string>(2311690171u), str, ToBase64(array));
		}
	}

	/// <summary>
	/// Rebuilds items in grid order for the current view, then appends the other view's items
	/// unchanged. Example: items [A(n), B(w), C(n)], narrow rows after a move down are C→2, A→0, so
	/// items becomes [C, A, B]. The copy is needed because the indices in the grid refer to the old
	/// order.
	/// </summary>
	private void SyncItemOrder()
	{
		List<AdItem> list = new List<AdItem>(items);
		items.Clear();
		for (int i = 0; i < GetRowCount(itemGrid); i++)
		{
			int index = int.Parse(GetCellText(itemGrid, i, 2));
			items.Add(list[index]);
		}
		// IsOtherView tests the radios at call time, so the view must not change between building
		// the rows and this line.
		items.AddRange(list.Where((AdItem item) => IsOtherView(item)));
		int selectedRow = GetCurrentRowIndex(itemGrid);
		RefreshGrid();
		SelectGridRow(itemGrid, selectedRow);
	}

	/// <summary>
	/// Adding stops at 10 rows, which limits the current view only; the other view can hold its own
	/// 10. Edit and delete need a current row. Move up needs the first selected row below the top,
	/// and move down needs the last selected row above the bottom.
	/// </summary>
	private void UpdateButtons()
	{
		SetEnabled(addButton, GetRowCount(itemGrid) < 10);
		SetEnabled(editButton, GetCurrentRowIndex(itemGrid) > -1 && GetRowCount(itemGrid) > 0);
		SetEnabled(deleteButton, GetCurrentRowIndex(itemGrid) > -1 && GetRowCount(itemGrid) > 0);
		SetEnabled(moveUpButton, GetFirstSelectedRowIndex(itemGrid) > 0);
		SetEnabled(moveDownButton, GetLastSelectedRowIndex(itemGrid) < GetRowCount(itemGrid) - 1);
	}

	private void OnGridCurrentCellChanged(object sender, EventArgs e)
	{
		UpdateButtons();
	}

	/// <summary>
	/// Reads a version string from a HKLM subkey, trying a second value name if the first is
	/// absent, and takes the integer before the first dot. A missing value, an unparsable number or
	/// a version below 7 returns without writing. Otherwise two DWORDs named after the executable
	/// file are written: 11000 for version 11 and up, otherwise version × 1000 (9 gives 9000), plus
	/// a second value of 1.
	/// </summary>
	private void SetBrowserEmulation()
	{
		int version = 0;
		using (RegistryKey registryKey = OpenRegistrySubKey(Registry.LocalMachine, Module.GetText<string>(1163143166u), RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues))
		{
			object value = GetRegistryValue(registryKey, Module.GetText<string>(419408828u));
			if (value == null)
			{
				value = GetRegistryValue(registryKey, Module.GetText<string>(2103908000u));
				if (value == null)
				{
					return;
				}
			}
			string text = ObjectToString(value);
			int.TryParse(SplitString(text, ('.').ToString().ToCharArray())[0], out version);
		}
		if (version < 7)
		{
			return;
		}
		string exeName = GetFileNameOnly(GetModuleFileName(GetMainModule(GetCurrentProcess())));
		uint emulation = 11000u;
		if (version < 11)
		{
			emulation = (uint)(version * 1000);
		}
		string keyPath = Module.GetLabel<string>(361149738u);
		SetRegistryValue(ConcatStrings(keyPath, Module.GetLabel<string>(1534595238u)), exeName, emulation, RegistryValueKind.DWord);
		SetRegistryValue(ConcatStrings(keyPath, Module.GetMessage<string>(3521325439u)), exeName, 1, RegistryValueKind.DWord);
	}

	/// <summary>
	/// The registry values are written before the WebBrowser is created. The form is 286×384 for
	/// narrow and 646×334 for wide. The browser is 6 narrower and 34 shorter, placed at (3, 31),
	/// giving 280×350 and 640×300, the image sizes UpdateSizeHint shows.
	/// </summary>
	private void OnPreviewClick(object sender, EventArgs e)
	{
		SetBrowserEmulation();
		BaseForm previewForm = new BaseForm();
		SetControlText(previewForm, ResourceText.ComposeText(70804, Module.GetText<string>(3152928038u)));
		if (IsChecked(narrowViewRadio))
		{
			SetControlWidth(previewForm, 286);
			SetControlHeight(previewForm, 384);
		}
		else
		{
			SetControlWidth(previewForm, 646);
			SetControlHeight(previewForm, 334);
		}
		WebBrowser webBrowser = CreateWebBrowser();
		SetScriptErrorsSuppressed(webBrowser, val: false);
		SetScrollBarsEnabled(webBrowser, val: false);
		SetControlWidth(webBrowser, GetControlWidth(previewForm) - 6);
		SetControlHeight(webBrowser, GetControlHeight(previewForm) - 6 - 28);
		SetLeft(webBrowser, 3);
		SetTop(webBrowser, 31);
		SetContextMenuEnabled(webBrowser, val: false);
		SetShortcutsEnabled(webBrowser, val: false);
		AddControl(GetControlCollection(previewForm), webBrowser);
		// Only the current view's items are rendered, in list order, so the preview follows any
		// reordering already synced into items.
		string html = BuildViewHtml(items.Where((AdItem item) => IsCurrentView(item)).ToList());
		SetDocumentText(webBrowser, html);
		ShowPreviewDialog(previewForm);
	}

	/// <summary>
	/// Both combos start with an empty entry, which OnSaveSettingsClick treats as "not set". The
	/// font names come from a comma-separated resource text. Each size from the comma list gets a
	/// Module suffix appended.
	/// </summary>
	private void FillStyleCombos()
	{
		ClearComboItems(GetComboItems(fontNameCombo));
		AddComboItem(GetComboItems(fontNameCombo), "");
		string[] array = ResourceText.ComposeText(70826, Module.GetCaption<string>(3799077131u)).Split(',');
		foreach (string item in array)
		{
			AddComboItem(GetComboItems(fontNameCombo), item);
		}
		ClearComboItems(GetComboItems(fontSizeCombo));
		AddComboItem(GetComboItems(fontSizeCombo), "");
		string[] array2 = Module.GetHint<string>(1439179152u).Split(',');
		foreach (string s in array2)
		{
			AddComboItem(GetComboItems(fontSizeCombo), ConcatStrings(s, Module.GetCaption<string>(653587801u)));
		}
	}

	/// <summary>
	/// Returns an ARGB int for two text forms, and 0 for empty or unrecognised input, which
	/// Color.FromArgb turns into fully transparent black. The first form reads hex pairs at
	/// positions 1, 3 and 5: characters "1A2B3C" there give 26, 43, 60 with alpha 255.
	/// </summary>
	private int ParseCssColor(string value)
	{
		if (IsEmpty(value))
		{
			return 0;
		}
		if (StartsWithText(value, Module.GetText<string>(3736621585u)))
		{
			int r = int.Parse(GetSubstring(value, 1, 2), NumberStyles.HexNumber);
			int g = int.Parse(GetSubstring(value, 3, 2), NumberStyles.HexNumber);
			int b = int.Parse(GetSubstring(value, 5, 2), NumberStyles.HexNumber);
			Color color = Color.FromArgb(r, g, b);
			return color.ToArgb();
		}
		// Second form: after trimming, the first 5 characters and the last one are dropped. The
		// inside is split on commas as red, green, blue and a fractional alpha scaled by 255 and
		// truncated: "255,0,0,0.5" gives alpha 127 and red 255. Fewer than four parts or
		// non-numeric parts throw.
		if (StartsWithText(value, Module.GetLabel<string>(351293190u)))
		{
			value = GetSubstringFrom(TrimText(value), 5);
			value = GetSubstring(value, 0, GetTextLength(value) - 1);
			string[] array = value.Split(',');
			Color color2 = Color.FromArgb((int)(float.Parse(array[3]) * 255f), int.Parse(array[0]), int.Parse(array[1]), int.Parse(array[2]));
			return color2.ToArgb();
		}
		return 0;
	}

	/// <summary>
	/// An empty style is replaced by a default JSON from Module. That default stays in
	/// currentTitleStyle even if the style group is cancelled, so a later item save stores it. Each
	/// control is reset before its key is checked, so keys missing from the JSON leave the control
	/// blank or unchecked.
	/// </summary>
	private void OnEditStyleClick(object sender, EventArgs e)
	{
		if (IsEmpty(currentTitleStyle))
		{
			currentTitleStyle = Module.GetMessage<string>(4060887542u);
		}
		Dictionary<string, string> dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(currentTitleStyle);
		SetComboText(fontNameCombo, "");
		if (dictionary.ContainsKey(Module.GetText<string>(3926254140u)))
		{
			SetComboText(fontNameCombo, dictionary[Module.GetMessage<string>(3803409196u)]);
		}
		SetComboText(fontSizeCombo, "");
		if (dictionary.ContainsKey(Module.GetLabel<string>(3865880037u)))
		{
			SetComboText(fontSizeCombo, dictionary[Module.GetMessage<string>(2258539120u)]);
		}
		SetCheckBoxChecked(colorCheck, val: false);
		if (dictionary.ContainsKey(Module.GetMessage<string>(2773495812u)))
		{
			SetCheckBoxChecked(colorCheck, val: true);
			SetBackColor(colorBox, Color.FromArgb(ParseCssColor(dictionary[Module.GetHint<string>(1787146983u)])));
		}
		SetCheckBoxChecked(boldCheck, val: false);
		if (dictionary.ContainsKey(Module.GetHint<string>(3189110448u)))
		{
			SetCheckBoxChecked(boldCheck, StringEquals(dictionary[Module.GetCaption<string>(1442034653u)], Module.GetCaption<string>(4176704401u)));
		}
		SetCheckBoxChecked(italicCheck, val: false);
		if (dictionary.ContainsKey(Module.GetHint<string>(1101303462u)))
		{
			SetCheckBoxChecked(italicCheck, StringEquals(dictionary[Module.GetCaption<string>(3396555627u)], Module.GetLabel<string>(352935948u)));
		}
		SetVisible(styleGroup, value: true);
		SetVisible(editGroup, value: false);
	}

	/// <summary>
	/// The chosen colour is kept only as colorBox's back colour, which OnSaveSettingsClick reads
	/// back. A cancelled dialog keeps the old colour.
	/// </summary>
	private void OnColorBoxClick(object sender, EventArgs e)
	{
		ColorDialog colorDialog = CreateColorDialog();
		SetAnyColor(colorDialog, anyColor: true);
		if (ShowCommonDialog(colorDialog) == DialogResult.OK)
		{
			SetBackColor(colorBox, GetDialogColor(colorDialog));
		}
	}

	private void OnCancelSettingsClick(object sender, EventArgs e)
	{
		SetVisible(styleGroup, value: false);
		SetVisible(editGroup, value: true);
	}

	/// <summary>
	/// Only set options become keys: a non-empty font name or size, colour when its box is checked,
	/// and bold or italic when checked. If none are set the style becomes the empty string instead
	/// of an empty JSON object, so the item is stored with no style.
	/// </summary>
	private void OnSaveSettingsClick(object sender, EventArgs e)
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		if (!IsEmpty(GetComboText(fontNameCombo)))
		{
			dictionary.Add(Module.GetLabel<string>(1522274553u), GetComboText(fontNameCombo));
		}
		if (!IsEmpty(GetComboText(fontSizeCombo)))
		{
			dictionary.Add(Module.GetHint<string>(3179018307u), GetComboText(fontSizeCombo));
		}
		if (IsCheckBoxChecked(colorCheck))
		{
			Color color = GetBackColor(colorBox);
			// The colour is written from colorBox's R, G and B, each formatted with a Module
			// format string and joined after a prefix.
			dictionary.Add(Module.GetText<string>(754286292u), JoinColorParts(Module.GetLabel<string>(1912054088u), color.R.ToString(Module.GetHint<string>(2264560279u)), color.G.ToString(Module.GetHint<string>(2264560279u)), color.B.ToString(Module.GetLabel<string>(1914518225u))));
		}
		if (IsCheckBoxChecked(boldCheck))
		{
			dictionary.Add(Module.GetText<string>(943918847u), Module.GetLabel<string>(2694898674u));
		}
		if (IsCheckBoxChecked(italicCheck))
		{
			dictionary.Add(Module.GetLabel<string>(2304297760u), Module.GetMessage<string>(502765285u));
		}
		if (dictionary.Count == 0)
		{
			currentTitleStyle = "";
		}
		else
		{
			currentTitleStyle = ToJson(dictionary);
		}
		SetVisible(editGroup, value: true);
		SetVisible(styleGroup, value: false);
	}

	/// <summary>
	/// colorBox starts disabled and is enabled only while colorCheck is checked, matching
	/// OnSaveSettingsClick, which ignores the colour when unchecked.
	/// </summary>
	private void OnColorCheckChanged(object sender, EventArgs e)
	{
		SetEnabled(colorBox, IsCheckBoxChecked(colorCheck));
	}

	/// <summary>
	/// components is disposed only on explicit disposal and only if it was created, before the base
	/// form releases its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			DisposeObject(components);
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds all three groups and wires their handlers. The list panel, style group and editor
	/// group are added to the form in that order, with the style group hidden. Layout is suspended
	/// on each container and on the form until every control is set, then resumed. narrowViewRadio
	/// starts checked, so the first RefreshGrid shows the narrow view.
	/// </summary>
	private void InitializeComponent()
	{
		DataGridViewCellStyle dataGridViewCellStyle = CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3 = CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle4 = CreateCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle5 = CreateCellStyle();
		editGroup = CreateGroupBox();
		cancelButton = CreateButton();
		imageTypeRadio = CreateRadioButton();
		saveItemButton = CreateButton();
		linkLabel = CreateLabel();
		descTextBox = CreateTextBox();
		reloadButton = CreateButton();
		browseButton = CreateButton();
		sizeHintLabel = CreateLabel();
		imageLabel = CreateLabel();
		descLabel = CreateLabel();
		textTypeRadio = CreateRadioButton();
		imagePictureBox = CreatePictureBox();
		typeLabel = CreateLabel();
		titleLabel = CreateLabel();
		linkTextBox = CreateTextBox();
		titleTextBox = CreateTextBox();
		styleGroup = CreateGroupBox();
		colorBox = CreateComboBox();
		colorCheck = CreateCheckBox();
		italicCheck = CreateCheckBox();
		fontStyleLabel = CreateLabel();
		colorLabel = CreateLabel();
		fontSizeLabel = CreateLabel();
		fontNameLabel = CreateLabel();
		fontSizeCombo = CreateObjectComboBox();
		fontNameCombo = CreateObjectComboBox();
		boldCheck = CreateCheckBox();
		cancelSettingsButton = CreateButton();
		saveSettingsButton = CreateButton();
		listPanel = CreatePanel();
		wideViewRadio = CreateRadioButton();
		okButton = CreateButton();
		itemGrid = CreateGrid();
		previewButton = CreateButton();
		moveDownButton = CreateButton();
		addButton = CreateButton();
		moveUpButton = CreateButton();
		deleteButton = CreateButton();
		editButton = CreateButton();
		narrowViewRadio = CreateRadioButton();
		SuspendControlLayout(editGroup);
		BeginInit(imagePictureBox);
		SuspendControlLayout(styleGroup);
		SuspendControlLayout(listPanel);
		BeginInit(itemGrid);
		SuspendThisLayout(this);
		AddControl(GetControlCollection(editGroup), cancelButton);
		AddControl(GetControlCollection(editGroup), imageTypeRadio);
		AddControl(GetControlCollection(editGroup), saveItemButton);
		AddControl(GetControlCollection(editGroup), linkLabel);
		AddControl(GetControlCollection(editGroup), descTextBox);
		AddControl(GetControlCollection(editGroup), reloadButton);
		AddControl(GetControlCollection(editGroup), browseButton);
		AddControl(GetControlCollection(editGroup), sizeHintLabel);
		AddControl(GetControlCollection(editGroup), imageLabel);
		AddControl(GetControlCollection(editGroup), descLabel);
		AddControl(GetControlCollection(editGroup), textTypeRadio);
		AddControl(GetControlCollection(editGroup), imagePictureBox);
		AddControl(GetControlCollection(editGroup), typeLabel);
		AddControl(GetControlCollection(editGroup), titleLabel);
		AddControl(GetControlCollection(editGroup), linkTextBox);
		AddControl(GetControlCollection(editGroup), titleTextBox);
		SetCursor(editGroup, GetDefaultCursor());
		SetLocation(editGroup, new Point(11, 43));
		SetName(editGroup, Module.GetText<string>(2256550850u));
		SetSize(editGroup, new Size(521, 503));
		SetTabIndex(editGroup, 28);
		SetGroupTabStop(editGroup, value: false);
		SetTag(editGroup, Module.GetHint<string>(3765692786u));
		SetControlText(editGroup, Module.GetHint<string>(2025853631u));
		SetLocation(cancelButton, new Point(429, 465));
		SetName(cancelButton, Module.GetMessage<string>(2820070399u));
		SetSize(cancelButton, new Size(75, 25));
		SetTabIndex(cancelButton, 28);
		SetTag(cancelButton, Module.GetMessage<string>(3335027091u));
		SetControlText(cancelButton, Module.GetMessage<string>(3077548745u));
		SetButtonSelectable(cancelButton, val: true);
		AddClickHandler(cancelButton, OnCancelItemClick);
		SetAutoSize(imageTypeRadio, value: true);
		SetLocation(imageTypeRadio, new Point(206, 26));
		SetName(imageTypeRadio, Module.GetHint<string>(1190380363u));
		SetSize(imageTypeRadio, new Size(48, 17));
		SetTabIndex(imageTypeRadio, 4);
		SetTag(imageTypeRadio, Module.GetMessage<string>(3882937547u));
		SetControlText(imageTypeRadio, Module.GetHint<string>(3397540673u));
		SetRadioSelectable(imageTypeRadio, val: true);
		AddCheckedChangedHandler(imageTypeRadio, OnImageTypeChanged);
		SetHighlight(saveItemButton, value: true);
		SetLocation(saveItemButton, new Point(348, 465));
		SetName(saveItemButton, Module.GetCaption<string>(1703488831u));
		SetSize(saveItemButton, new Size(75, 25));
		SetTabIndex(saveItemButton, 24);
		SetTag(saveItemButton, Module.GetLabel<string>(1555129713u));
		SetControlText(saveItemButton, Module.GetMessage<string>(1132840327u));
		SetButtonSelectable(saveItemButton, val: true);
		AddClickHandler(saveItemButton, OnSaveItemClick);
		SetAutoSize(linkLabel, value: true);
		SetLocation(linkLabel, new Point(23, 417));
		SetName(linkLabel, Module.GetCaption<string>(3452600014u));
		SetSize(linkLabel, new Size(40, 20));
		SetTabIndex(linkLabel, 27);
		SetTag(linkLabel, Module.GetText<string>(857857466u));
		SetControlText(linkLabel, Module.GetText<string>(4219457869u));
		SetCustomButtonImage(GetCustomButton(descTextBox), null);
		SetLocation(GetCustomButton(descTextBox), new Point(227, 1));
		SetName(GetCustomButton(descTextBox), "");
		SetSize(GetCustomButton(descTextBox), new Size(151, 151));
		SetCustomButtonStyle(GetCustomButton(descTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(descTextBox), 1);
		SetCustomButtonTheme(GetCustomButton(descTextBox), MetroThemeStyle.Light);
		SetCustomButtonSelectable(GetCustomButton(descTextBox), val: true);
		SetVisible(GetCustomButton(descTextBox), value: false);
		SetTextLines(descTextBox, new string[0]);
		SetLocation(descTextBox, new Point(125, 253));
		SetMaxLength(descTextBox, 32767);
		SetMultiline(descTextBox, val: true);
		SetName(descTextBox, Module.GetLabel<string>(384969729u));
		SetPasswordChar(descTextBox, '\0');
		SetScrollBars(descTextBox, ScrollBars.None);
		SetSelectedText(descTextBox, "");
		SetSelectionLength(descTextBox, 0);
		SetSelectionStart(descTextBox, 0);
		SetTextShortcutsEnabled(descTextBox, val: true);
		SetSize(descTextBox, new Size(379, 153));
		SetTabIndex(descTextBox, 3);
		SetTextSelectable(descTextBox, val: true);
		SetWaterMarkColor(descTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(descTextBox, CreateFont(Module.GetHint<string>(3984215152u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(descTextBox, val: true);
		SetLocation(reloadButton, new Point(454, 57));
		SetName(reloadButton, Module.GetHint<string>(2592343828u));
		SetSize(reloadButton, new Size(50, 25));
		SetTabIndex(reloadButton, 26);
		SetTag(reloadButton, Module.GetHint<string>(156569011u));
		SetControlText(reloadButton, Module.GetHint<string>(4103568476u));
		SetButtonSelectable(reloadButton, val: true);
		AddClickHandler(reloadButton, OnEditStyleClick);
		SetLocation(browseButton, new Point(125, 92));
		SetName(browseButton, Module.GetMessage<string>(1179414914u));
		SetSize(browseButton, new Size(75, 25));
		SetTabIndex(browseButton, 26);
		SetTag(browseButton, Module.GetLabel<string>(1167814315u));
		SetControlText(browseButton, Module.GetLabel<string>(2729396592u));
		SetButtonSelectable(browseButton, val: true);
		AddClickHandler(browseButton, OnBrowseClick);
		SetAutoSize(sizeHintLabel, value: true);
		SetLabelFontSize(sizeHintLabel, MetroLabelSize.Small);
		SetLocation(sizeHintLabel, new Point(206, 100));
		SetName(sizeHintLabel, Module.GetMessage<string>(20762357u));
		SetSize(sizeHintLabel, new Size(63, 17));
		SetTabIndex(sizeHintLabel, 27);
		SetTag(sizeHintLabel, Module.GetText<string>(2921621748u));
		SetControlText(sizeHintLabel, Module.GetCaption<string>(2261631658u));
		SetAutoSize(imageLabel, value: true);
		SetLocation(imageLabel, new Point(23, 91));
		SetName(imageLabel, Module.GetLabel<string>(768999611u));
		SetSize(imageLabel, new Size(40, 20));
		SetTabIndex(imageLabel, 27);
		SetTag(imageLabel, Module.GetCaption<string>(3436003858u));
		SetControlText(imageLabel, Module.GetText<string>(2367519965u));
		SetAutoSize(descLabel, value: true);
		SetLocation(descLabel, new Point(23, 252));
		SetName(descLabel, Module.GetLabel<string>(1940802353u));
		SetSize(descLabel, new Size(40, 20));
		SetTabIndex(descLabel, 27);
		SetTag(descLabel, Module.GetLabel<string>(2332224646u));
		SetControlText(descLabel, Module.GetMessage<string>(1869685366u));
		SetAutoSize(textTypeRadio, value: true);
		SetLocation(textTypeRadio, new Point(125, 26));
		SetName(textTypeRadio, Module.GetCaption<string>(109998971u));
		SetSize(textTypeRadio, new Size(48, 17));
		SetTabIndex(textTypeRadio, 3);
		SetTag(textTypeRadio, Module.GetCaption<string>(307110684u));
		SetControlText(textTypeRadio, Module.GetLabel<string>(3113426474u));
		SetRadioSelectable(textTypeRadio, val: true);
		AddCheckedChangedHandler(textTypeRadio, OnTextTypeChanged);
		SetPictureBorderStyle(imagePictureBox, BorderStyle.FixedSingle);
		SetLocation(imagePictureBox, new Point(125, 125));
		SetName(imagePictureBox, Module.GetHint<string>(136384729u));
		SetSize(imagePictureBox, new Size(200, 120));
		SetPictureSizeMode(imagePictureBox, PictureBoxSizeMode.Zoom);
		SetPictureTabIndex(imagePictureBox, 4);
		SetPictureTabStop(imagePictureBox, value: false);
		SetAutoSize(typeLabel, value: true);
		SetLocation(typeLabel, new Point(23, 23));
		SetName(typeLabel, Module.GetMessage<string>(3507704616u));
		SetSize(typeLabel, new Size(40, 20));
		SetTabIndex(typeLabel, 27);
		SetTag(typeLabel, Module.GetCaption<string>(3641413649u));
		SetControlText(typeLabel, Module.GetHint<string>(1647609377u));
		SetAutoSize(titleLabel, value: true);
		SetLocation(titleLabel, new Point(23, 57));
		SetName(titleLabel, Module.GetMessage<string>(2606530405u));
		SetSize(titleLabel, new Size(40, 20));
		SetTabIndex(titleLabel, 27);
		SetTag(titleLabel, Module.GetMessage<string>(3121487097u));
		SetControlText(titleLabel, Module.GetText<string>(2754183016u));
		SetCustomButtonImage(GetCustomButton(linkTextBox), null);
		SetLocation(GetCustomButton(linkTextBox), new Point(355, 2));
		SetName(GetCustomButton(linkTextBox), "");
		SetSize(GetCustomButton(linkTextBox), new Size(21, 21));
		SetCustomButtonStyle(GetCustomButton(linkTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(linkTextBox), 1);
		SetCustomButtonTheme(GetCustomButton(linkTextBox), MetroThemeStyle.Light);
		SetCustomButtonSelectable(GetCustomButton(linkTextBox), val: true);
		SetVisible(GetCustomButton(linkTextBox), value: false);
		SetTextLines(linkTextBox, new string[0]);
		SetLocation(linkTextBox, new Point(125, 416));
		SetMaxLength(linkTextBox, 32767);
		SetName(linkTextBox, Module.GetCaption<string>(1292669249u));
		SetPasswordChar(linkTextBox, '\0');
		SetScrollBars(linkTextBox, ScrollBars.None);
		SetSelectedText(linkTextBox, "");
		SetSelectionLength(linkTextBox, 0);
		SetSelectionStart(linkTextBox, 0);
		SetTextShortcutsEnabled(linkTextBox, val: true);
		SetSize(linkTextBox, new Size(379, 26));
		SetTabIndex(linkTextBox, 2);
		SetTextSelectable(linkTextBox, val: true);
		SetWaterMarkColor(linkTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(linkTextBox, CreateFont(Module.GetHint<string>(3984215152u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(linkTextBox, val: true);
		SetCustomButtonImage(GetCustomButton(titleTextBox), null);
		SetLocation(GetCustomButton(titleTextBox), new Point(299, 2));
		SetName(GetCustomButton(titleTextBox), "");
		SetSize(GetCustomButton(titleTextBox), new Size(21, 21));
		SetCustomButtonStyle(GetCustomButton(titleTextBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(titleTextBox), 1);
		SetCustomButtonTheme(GetCustomButton(titleTextBox), MetroThemeStyle.Light);
		SetCustomButtonSelectable(GetCustomButton(titleTextBox), val: true);
		SetVisible(GetCustomButton(titleTextBox), value: false);
		SetTextLines(titleTextBox, new string[0]);
		SetLocation(titleTextBox, new Point(125, 57));
		SetMaxLength(titleTextBox, 32767);
		SetName(titleTextBox, Module.GetHint<string>(2920127377u));
		SetPasswordChar(titleTextBox, '\0');
		SetScrollBars(titleTextBox, ScrollBars.None);
		SetSelectedText(titleTextBox, "");
		SetSelectionLength(titleTextBox, 0);
		SetSelectionStart(titleTextBox, 0);
		SetTextShortcutsEnabled(titleTextBox, val: true);
		SetSize(titleTextBox, new Size(323, 26));
		SetTabIndex(titleTextBox, 2);
		SetTextSelectable(titleTextBox, val: true);
		SetWaterMarkColor(titleTextBox, Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(titleTextBox, CreateFont(Module.GetMessage<string>(3543294615u), 12f, FontStyle.Italic, GraphicsUnit.Pixel));
		SetWordWrap(titleTextBox, val: true);
		AddControl(GetControlCollection(styleGroup), colorBox);
		AddControl(GetControlCollection(styleGroup), colorCheck);
		AddControl(GetControlCollection(styleGroup), italicCheck);
		AddControl(GetControlCollection(styleGroup), fontStyleLabel);
		AddControl(GetControlCollection(styleGroup), colorLabel);
		AddControl(GetControlCollection(styleGroup), fontSizeLabel);
		AddControl(GetControlCollection(styleGroup), fontNameLabel);
		AddControl(GetControlCollection(styleGroup), fontSizeCombo);
		AddControl(GetControlCollection(styleGroup), fontNameCombo);
		AddControl(GetControlCollection(styleGroup), boldCheck);
		AddControl(GetControlCollection(styleGroup), cancelSettingsButton);
		AddControl(GetControlCollection(styleGroup), saveSettingsButton);
		SetCursor(styleGroup, GetDefaultCursor());
		SetLocation(styleGroup, new Point(11, 43));
		SetName(styleGroup, Module.GetCaption<string>(3247190223u));
		SetSize(styleGroup, new Size(521, 503));
		SetTabIndex(styleGroup, 29);
		SetGroupTabStop(styleGroup, value: false);
		SetTag(styleGroup, "");
		SetControlText(styleGroup, Module.GetLabel<string>(2725289697u));
		SetVisible(styleGroup, value: false);
		SetBackColor(colorBox, GetWindowTextColor());
		SetDisplayMember(colorBox, Module.GetLabel<string>(1545273165u));
		SetEnabled(colorBox, value: false);
		SetFont(colorBox, CreateFontWithCharset(Module.GetCaption<string>(1711786909u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(colorBox, val: true);
		SetItemHeight(colorBox, 20);
		SetLocation(colorBox, new Point(137, 126));
		SetName(colorBox, Module.GetHint<string>(2084654109u));
		SetSize(colorBox, new Size(110, 28));
		SetTabIndex(colorBox, 42);
		SetValueMember(colorBox, Module.GetLabel<string>(2716254528u));
		AddClickHandler(colorBox, OnColorBoxClick);
		SetBackColor(colorCheck, Color.Transparent);
		SetCursor(colorCheck, GetDefaultCursor());
		SetCheckBoxFontSize(colorCheck, MetroCheckBoxSize.Medium);
		SetForeColor(colorCheck, GetControlTextColor());
		SetLocation(colorCheck, new Point(111, 129));
		SetName(colorCheck, Module.GetLabel<string>(1155493630u));
		SetSize(colorCheck, new Size(20, 21));
		SetTabIndex(colorCheck, 41);
		SetTag(colorCheck, "");
		SetCheckBoxSelectable(colorCheck, val: true);
		AddCheckBoxChangedHandler(colorCheck, OnColorCheckChanged);
		SetBackColor(italicCheck, Color.Transparent);
		SetCursor(italicCheck, GetDefaultCursor());
		SetCheckBoxFontSize(italicCheck, MetroCheckBoxSize.Medium);
		SetForeColor(italicCheck, GetControlTextColor());
		SetLocation(italicCheck, new Point(192, 175));
		SetName(italicCheck, Module.GetLabel<string>(2717075907u));
		SetSize(italicCheck, new Size(55, 21));
		SetTabIndex(italicCheck, 44);
		SetTag(italicCheck, Module.GetLabel<string>(765714095u));
		SetControlText(italicCheck, Module.GetLabel<string>(2327296372u));
		SetCheckBoxSelectable(italicCheck, val: true);
		SetAutoSize(fontStyleLabel, value: true);
		SetLocation(fontStyleLabel, new Point(20, 176));
		SetName(fontStyleLabel, Module.GetCaption<string>(4282537256u));
		SetSize(fontStyleLabel, new Size(40, 20));
		SetTabIndex(fontStyleLabel, 39);
		SetTag(fontStyleLabel, Module.GetMessage<string>(3310421680u));
		SetControlText(fontStyleLabel, Module.GetText<string>(441602651u));
		SetAutoSize(colorLabel, value: true);
		SetLocation(colorLabel, new Point(20, 129));
		SetName(colorLabel, Module.GetCaption<string>(784314890u));
		SetSize(colorLabel, new Size(40, 20));
		SetTabIndex(colorLabel, 37);
		SetTag(colorLabel, Module.GetHint<string>(3834585405u));
		SetControlText(colorLabel, Module.GetText<string>(3992835609u));
		SetAutoSize(fontSizeLabel, value: true);
		SetLocation(fontSizeLabel, new Point(20, 82));
		SetName(fontSizeLabel, Module.GetCaption<string>(1178538316u));
		SetSize(fontSizeLabel, new Size(40, 20));
		SetTabIndex(fontSizeLabel, 35);
		SetTag(fontSizeLabel, Module.GetText<string>(4182468164u));
		SetControlText(fontSizeLabel, Module.GetLabel<string>(377577318u));
		SetAutoSize(fontNameLabel, value: true);
		SetLocation(fontNameLabel, new Point(20, 37));
		SetName(fontNameLabel, Module.GetLabel<string>(1939159595u));
		SetSize(fontNameLabel, new Size(40, 20));
		SetTabIndex(fontNameLabel, 34);
		SetTag(fontNameLabel, Module.GetLabel<string>(4282765079u));
		SetControlText(fontNameLabel, Module.GetCaption<string>(1367351951u));
		SetDisplayMember(fontSizeCombo, Module.GetHint<string>(2780589771u));
		SetFont(fontSizeCombo, CreateFontWithCharset(Module.GetHint<string>(3984215152u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(fontSizeCombo, val: true);
		SetComboItemData(fontSizeCombo, null);
		SetItemHeight(fontSizeCombo, 22);
		SetLocation(fontSizeCombo, new Point(111, 79));
		SetName(fontSizeCombo, Module.GetCaption<string>(1564463664u));
		SetSize(fontSizeCombo, new Size(136, 28));
		SetTabIndex(fontSizeCombo, 32);
		SetComboSelectable(fontSizeCombo, val: true);
		SetValueMember(fontSizeCombo, Module.GetMessage<string>(2924204161u));
		SetDisplayMember(fontNameCombo, Module.GetCaption<string>(3896611908u));
		SetFont(fontNameCombo, CreateFontWithCharset(Module.GetHint<string>(3984215152u), 14f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetFormattingEnabled(fontNameCombo, val: true);
		SetComboItemData(fontNameCombo, null);
		SetItemHeight(fontNameCombo, 22);
		SetLocation(fontNameCombo, new Point(111, 34));
		SetName(fontNameCombo, Module.GetLabel<string>(4273729910u));
		SetSize(fontNameCombo, new Size(136, 28));
		SetTabIndex(fontNameCombo, 31);
		SetComboSelectable(fontNameCombo, val: true);
		SetValueMember(fontNameCombo, Module.GetLabel<string>(2716254528u));
		SetBackColor(boldCheck, Color.Transparent);
		SetCursor(boldCheck, GetDefaultCursor());
		SetCheckBoxFontSize(boldCheck, MetroCheckBoxSize.Medium);
		SetForeColor(boldCheck, GetControlTextColor());
		SetLocation(boldCheck, new Point(111, 175));
		SetName(boldCheck, Module.GetLabel<string>(1540344891u));
		SetSize(boldCheck, new Size(55, 21));
		SetTabIndex(boldCheck, 43);
		SetTag(boldCheck, Module.GetText<string>(4189866105u));
		SetControlText(boldCheck, Module.GetCaption<string>(4265941100u));
		SetCheckBoxSelectable(boldCheck, val: true);
		SetLocation(cancelSettingsButton, new Point(429, 465));
		SetName(cancelSettingsButton, Module.GetText<string>(2884632043u));
		SetSize(cancelSettingsButton, new Size(75, 25));
		SetTabIndex(cancelSettingsButton, 28);
		SetTag(cancelSettingsButton, Module.GetCaption<string>(3002332201u));
		SetControlText(cancelSettingsButton, Module.GetCaption<string>(2222183427u));
		SetButtonSelectable(cancelSettingsButton, val: true);
		AddClickHandler(cancelSettingsButton, OnCancelSettingsClick);
		SetHighlight(saveSettingsButton, value: true);
		SetLocation(saveSettingsButton, new Point(348, 465));
		SetName(saveSettingsButton, Module.GetText<string>(1769030536u));
		SetSize(saveSettingsButton, new Size(75, 25));
		SetTabIndex(saveSettingsButton, 24);
		SetTag(saveSettingsButton, Module.GetHint<string>(1309733687u));
		SetControlText(saveSettingsButton, Module.GetCaption<string>(3255488301u));
		SetButtonSelectable(saveSettingsButton, val: true);
		AddClickHandler(saveSettingsButton, OnSaveSettingsClick);
		AddControl(GetControlCollection(listPanel), wideViewRadio);
		AddControl(GetControlCollection(listPanel), okButton);
		AddControl(GetControlCollection(listPanel), itemGrid);
		AddControl(GetControlCollection(listPanel), previewButton);
		AddControl(GetControlCollection(listPanel), moveDownButton);
		AddControl(GetControlCollection(listPanel), addButton);
		AddControl(GetControlCollection(listPanel), moveUpButton);
		AddControl(GetControlCollection(listPanel), deleteButton);
		AddControl(GetControlCollection(listPanel), editButton);
		AddControl(GetControlCollection(listPanel), narrowViewRadio);
		SetLocation(listPanel, new Point(11, 33));
		SetName(listPanel, Module.GetText<string>(1207530812u));
		SetSize(listPanel, new Size(527, 517));
		SetTabIndex(listPanel, 29);
		SetAutoSize(wideViewRadio, value: true);
		SetLocation(wideViewRadio, new Point(101, 12));
		SetName(wideViewRadio, Module.GetLabel<string>(371006286u));
		SetSize(wideViewRadio, new Size(48, 17));
		SetTabIndex(wideViewRadio, 4);
		SetTag(wideViewRadio, Module.GetMessage<string>(138516942u));
		SetControlText(wideViewRadio, Module.GetCaption<string>(2894457187u));
		SetRadioSelectable(wideViewRadio, val: true);
		AddCheckedChangedHandler(wideViewRadio, OnWideViewChanged);
		SetHighlight(okButton, value: true);
		SetLocation(okButton, new Point(442, 469));
		SetName(okButton, Module.GetCaption<string>(2516829917u));
		SetSize(okButton, new Size(75, 25));
		SetTabIndex(okButton, 24);
		SetTag(okButton, Module.GetMessage<string>(2222949121u));
		SetControlText(okButton, Module.GetText<string>(668224911u));
		SetButtonSelectable(okButton, val: true);
		AddClickHandler(okButton, OnOkClick);
		SetAllowDrop(itemGrid, allowDrop: true);
		SetAllowUserToAddRows(itemGrid, value: false);
		SetAllowUserToDeleteRows(itemGrid, value: false);
		SetCellStyleBackColor(dataGridViewCellStyle, Color.FromArgb(247, 247, 248));
		SetAlternatingRowsStyle(itemGrid, dataGridViewCellStyle);
		SetAutoSort(itemGrid, value: true);
		SetGridBackgroundColor(itemGrid, GetWindowColor());
		SetGridBorderStyle(itemGrid, BorderStyle.Fixed3D);
		SetChkMultiSelect(itemGrid, value: false);
		SetClipboardCopyMode(itemGrid, DataGridViewClipboardCopyMode.Disable);
		SetCellAlignment(dataGridViewCellStyle2, DataGridViewContentAlignment.MiddleCenter);
		SetCellStyleBackColor(dataGridViewCellStyle2, Color.FromArgb(204, 232, 255));
		SetCellFont(dataGridViewCellStyle2, CreateFontWithCharset(Module.GetCaption<string>(1711786909u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetCellForeColor(dataGridViewCellStyle2, GetWindowTextColor());
		SetSelectionBackColor(dataGridViewCellStyle2, GetHighlightColor());
		SetSelectionForeColor(dataGridViewCellStyle2, GetHighlightTextColor());
		SetColumnHeaderStyle(itemGrid, dataGridViewCellStyle2);
		SetColumnHeadersHeightMode(itemGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
		SetCellAlignment(dataGridViewCellStyle3, DataGridViewContentAlignment.MiddleLeft);
		SetCellStyleBackColor(dataGridViewCellStyle3, GetWindowColor());
		SetCellFont(dataGridViewCellStyle3, CreateFontWithCharset(Module.GetText<string>(2914223807u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetCellForeColor(dataGridViewCellStyle3, GetControlTextColor());
		SetSelectionBackColor(dataGridViewCellStyle3, Color.FromArgb(204, 232, 255));
		SetSelectionForeColor(dataGridViewCellStyle3, GetWindowTextColor());
		SetCellWrapMode(dataGridViewCellStyle3, DataGridViewTriState.False);
		SetDefaultCellStyle(itemGrid, dataGridViewCellStyle3);
		SetGridEditMode(itemGrid, DataGridViewEditMode.EditOnEnter);
		SetGridLineColor(itemGrid, GetControlColor());
		SetGridImageValue(itemGrid, null);
		SetLocation(itemGrid, new Point(13, 47));
		SetMultiSelectChecked(itemGrid, value: false);
		SetName(itemGrid, Module.GetLabel<string>(3494992219u));
		SetCellStyleBackColor(dataGridViewCellStyle4, Color.FromArgb(204, 232, 255));
		SetCellFont(dataGridViewCellStyle4, CreateFontWithCharset(Module.GetHint<string>(3984215152u), 12f, FontStyle.Regular, GraphicsUnit.Pixel, 134));
		SetCellForeColor(dataGridViewCellStyle4, GetWindowTextColor());
		SetSelectionBackColor(dataGridViewCellStyle4, GetHighlightColor());
		SetSelectionForeColor(dataGridViewCellStyle4, GetHighlightTextColor());
		SetRowHeadersStyle(itemGrid, dataGridViewCellStyle4);
		SetRowHeadersWidth(itemGrid, 30);
		SetCellStyleBackColor(dataGridViewCellStyle5, GetWindowColor());
		SetRowsDefaultStyle(itemGrid, dataGridViewCellStyle5);
		SetRowHeight(GetRowTemplate(itemGrid), 23);
		SetBandResizable(GetRowTemplate(itemGrid), DataGridViewTriState.False);
		SetSelectionMode(itemGrid, DataGridViewSelectionMode.FullRowSelect);
		SetSize(itemGrid, new Size(423, 447));
		SetTabIndex(itemGrid, 20);
		SetGridValue(itemGrid, null);
		SetValueIsIcon(itemGrid, value: false);
		AddCurrentCellChangedHandler(itemGrid, OnGridCurrentCellChanged);
		SetLocation(previewButton, new Point(442, 248));
		SetName(previewButton, Module.GetHint<string>(3933754447u));
		SetSize(previewButton, new Size(75, 25));
		SetTabIndex(previewButton, 25);
		SetTag(previewButton, Module.GetCaption<string>(3691202117u));
		SetControlText(previewButton, Module.GetHint<string>(3199202589u));
		SetButtonSelectable(previewButton, val: true);
		AddClickHandler(previewButton, OnPreviewClick);
		SetLocation(moveDownButton, new Point(442, 197));
		SetName(moveDownButton, Module.GetCaption<string>(3888313830u));
		SetSize(moveDownButton, new Size(75, 25));
		SetTabIndex(moveDownButton, 25);
		SetTag(moveDownButton, Module.GetCaption<string>(1350755795u));
		SetControlText(moveDownButton, Module.GetCaption<string>(1145346004u));
		SetButtonSelectable(moveDownButton, val: true);
		AddClickHandler(moveDownButton, OnMoveDownClick);
		SetLocation(addButton, new Point(442, 47));
		SetName(addButton, Module.GetCaption<string>(2902755265u));
		SetSize(addButton, new Size(75, 25));
		SetTabIndex(addButton, 22);
		SetTag(addButton, Module.GetLabel<string>(373470423u));
		SetControlText(addButton, Module.GetText<string>(4022427373u));
		SetButtonSelectable(addButton, val: true);
		AddClickHandler(addButton, OnAddClick);
		SetLocation(moveUpButton, new Point(442, 166));
		SetName(moveUpButton, Module.GetHint<string>(2422529799u));
		SetSize(moveUpButton, new Size(75, 25));
		SetTabIndex(moveUpButton, 26);
		SetTag(moveUpButton, Module.GetCaption<string>(2379846909u));
		SetControlText(moveUpButton, Module.GetCaption<string>(2576958622u));
		SetButtonSelectable(moveUpButton, val: true);
		AddClickHandler(moveUpButton, OnMoveUpClick);
		SetLocation(deleteButton, new Point(442, 112));
		SetName(deleteButton, Module.GetText<string>(4150162489u));
		SetSize(deleteButton, new Size(75, 25));
		SetTabIndex(deleteButton, 22);
		SetTag(deleteButton, Module.GetLabel<string>(2669435925u));
		SetControlText(deleteButton, Module.GetHint<string>(1239088700u));
		SetButtonSelectable(deleteButton, val: true);
		AddClickHandler(deleteButton, OnDeleteClick);
		SetLocation(editButton, new Point(442, 79));
		SetName(editButton, Module.GetHint<string>(2044285545u));
		SetSize(editButton, new Size(75, 25));
		SetTabIndex(editButton, 22);
		SetTag(editButton, Module.GetCaption<string>(2608108775u));
		SetControlText(editButton, Module.GetMessage<string>(3978722956u));
		SetButtonSelectable(editButton, val: true);
		AddClickHandler(editButton, OnEditClick);
		SetAutoSize(narrowViewRadio, value: true);
		SetChecked(narrowViewRadio, value: true);
		SetLocation(narrowViewRadio, new Point(14, 12));
		SetName(narrowViewRadio, Module.GetHint<string>(1696317714u));
		SetSize(narrowViewRadio, new Size(60, 17));
		SetTabIndex(narrowViewRadio, 3);
		SetRadioTabStop(narrowViewRadio, val: true);
		SetTag(narrowViewRadio, Module.GetMessage<string>(1349016556u));
		SetControlText(narrowViewRadio, Module.GetCaption<string>(1205474709u));
		SetRadioSelectable(narrowViewRadio, val: true);
		AddCheckedChangedHandler(narrowViewRadio, OnNarrowViewChanged);
		SetAutoScaleDimensions(this, new SizeF(6f, 12f));
		SetAutoScaleMode(this, AutoScaleMode.Font);
		SetClientSize(this, new Size(542, 560));
		AddControl(GetFormControls(this), listPanel);
		AddControl(GetFormControls(this), styleGroup);
		AddControl(GetFormControls(this), editGroup);
		SetFormName(this, Module.GetText<string>(795960027u));
		SetFormTag(this, Module.GetLabel<string>(1109496406u));
		SetControlText(this, Module.GetCaption<string>(2979480126u));
		AddLoadHandler(this, OnFormLoad);
		ResumeLayoutWith(editGroup, val: false);
		PerformLayout(editGroup);
		EndInit(imagePictureBox);
		ResumeLayoutWith(styleGroup, val: false);
		PerformLayout(styleGroup);
		ResumeLayoutWith(listPanel, val: false);
		PerformLayout(listPanel);
		EndInit(itemGrid);
		ResumeFormLayout(this, val: false);
	}

	/// <summary>
	/// True for items of the view not shown: narrow checked means wide items (1), and wide checked
	/// means narrow items (0).
	/// </summary>
	private bool IsOtherView(AdItem item)
	{
		return GetView(item) == (IsChecked(narrowViewRadio) ? 1 : 0);
	}

	/// <summary>
	/// The complement of IsOtherView. Each item has View 0 or 1, so each item passes exactly one of
	/// the two.
	/// </summary>
	private bool IsCurrentView(AdItem item)
	{
		return GetView(item) == (IsChecked(narrowViewRadio) ? 0 : 1);
	}

	/// <summary>
	/// Null counts as empty, so EditItems and the style handlers treat a missing value like "".
	/// </summary>
	internal static bool IsEmpty(string text)
	{
		return string.IsNullOrEmpty(text);
	}

	internal static DialogResult ShowDialogForm(Form form)
	{
		return form.ShowDialog();
	}

	internal static string ToJson(object value)
	{
		return JsonConvert.SerializeObject(value);
	}

	internal static DataGridViewRowCollection GetRows(DataGridView grid)
	{
		return grid.Rows;
	}

	internal static void ClearRows(DataGridViewRowCollection rows)
	{
		rows.Clear();
	}

	internal static bool IsChecked(RadioButton radio)
	{
		return radio.Checked;
	}

	internal static int GetView(AdItem item)
	{
		return item.View;
	}

	internal static int AddRow(DataGridViewRowCollection rows)
	{
		return rows.Add();
	}

	internal static string GetTitle(AdItem item)
	{
		return item.Title;
	}

	/// <summary>
	/// MyGrid places the values across the row's cells; RefreshGrid passes the title first and the
	/// item index second.
	/// </summary>
	internal static void SetGridRow(MyGrid grid, int row, object[] values)
	{
		grid.SetRow(row, values);
	}

	internal static void ClearGridColumns(MyGrid grid)
	{
		grid.ClearCols();
	}

	internal static int AddGridColumn(MyGrid grid, string caption, int width, MyGrid.CESEnum_GridColEditStyle editStyle, MyGrid.CESEnum_GridColDataType dataType, DataGridViewContentAlignment alignment, int maxLength, DataGridViewColumnSortMode sortMode, bool isReadOnly, bool visible, bool allowNull, string format, DataGridViewImageCellLayout imageLayout, bool chkSelect, int decimals)
	{
		return grid.AddCol(caption, width, editStyle, dataType, alignment, maxLength, sortMode, isReadOnly, visible, allowNull, format, imageLayout, chkSelect, decimals);
	}

	internal static void MoveRowUp(MyGrid grid, int row)
	{
		grid.UpRow(row);
	}

	internal static void MoveRowDown(MyGrid grid, int row)
	{
		grid.DownRow(row);
	}

	internal static void SetChecked(RadioButton radio, bool value)
	{
		radio.Checked = value;
	}

	internal static AdItem CreateAdItem()
	{
		return new AdItem();
	}

	internal static void SetView(AdItem item, int view)
	{
		item.View = view;
	}

	internal static void SetImage(AdItem item, string image)
	{
		item.Img = image;
	}

	internal static int GetCurrentRowIndex(MyGrid grid)
	{
		return grid.CurrentRowIndex;
	}

	/// <summary>
	/// Returns the cell as text; callers parse it with int.Parse to get an item index.
	/// </summary>
	internal static string GetCellText(MyGrid grid, int row, int column)
	{
		return grid.GetText(row, column);
	}

	internal static void SetPictureImage(PictureBox pictureBox, Image image)
	{
		pictureBox.Image = image;
	}

	internal static void SetControlText(Control control, string text)
	{
		control.Text = text;
	}

	internal static string GetTitleStyle(AdItem item)
	{
		return item.TitleStyle;
	}

	internal static string GetDesc(AdItem item)
	{
		return item.Desc;
	}

	internal static string GetLink(AdItem item)
	{
		return item.Link;
	}

	internal static int GetItemType(AdItem item)
	{
		return item.Type;
	}

	internal static string GetImage(AdItem item)
	{
		return item.Img;
	}

	internal static Match MatchPattern(string input, string pattern)
	{
		return Regex.Match(input, pattern);
	}

	internal static bool IsMatchSuccess(Group group)
	{
		return group.Success;
	}

	/// <summary>
	/// Match.Result expands substitution tokens such as group references in the given pattern
	/// against this match.
	/// </summary>
	internal static string GetMatchResult(Match match, string replacement)
	{
		return match.Result(replacement);
	}

	internal static byte[] FromBase64(string text)
	{
		return Convert.FromBase64String(text);
	}

	internal static MemoryStream CreateMemoryStream()
	{
		return new MemoryStream();
	}

	internal static void WriteBytes(Stream stream, byte[] buffer, int offset, int count)
	{
		stream.Write(buffer, offset, count);
	}

	internal static void SetStreamPosition(Stream stream, long position)
	{
		stream.Position = position;
	}

	/// <summary>
	/// GDI+ needs the stream kept open for as long as the image is in use; ShowItemEditor does not
	/// close its MemoryStream.
	/// </summary>
	internal static Image LoadImageFromStream(Stream stream)
	{
		return Image.FromStream(stream);
	}

	internal static void SetVisible(Control control, bool value)
	{
		control.Visible = value;
	}

	internal static string GetControlText(Control control)
	{
		return control.Text;
	}

	internal static void SetTitle(AdItem item, string title)
	{
		item.Title = title;
	}

	internal static void SetTitleStyle(AdItem item, string style)
	{
		item.TitleStyle = style;
	}

	internal static void SetItemType(AdItem item, int type)
	{
		item.Type = type;
	}

	internal static void SetDesc(AdItem item, string desc)
	{
		item.Desc = desc;
	}

	internal static void SetLink(AdItem item, string link)
	{
		item.Link = link;
	}

	/// <summary>
	/// Selects a row by number after a grid rebuild, so callers can keep the highlight on the same
	/// position.
	/// </summary>
	internal static void SelectGridRow(MyGrid grid, int row)
	{
		grid.SelectedRow(row);
	}

	internal static bool FocusControl(Control control)
	{
		return control.Focus();
	}

	internal static string FormatString(string format, object arg0, object arg1)
	{
		return string.Format(format, arg0, arg1);
	}

	internal static void SetEnabled(Control control, bool value)
	{
		control.Enabled = value;
	}

	internal static void SetDialogResult(Form form, DialogResult result)
	{
		form.DialogResult = result;
	}

	internal static void CloseForm(Form form)
	{
		form.Close();
	}

	internal static OpenFileDialog CreateOpenFileDialog()
	{
		return new OpenFileDialog();
	}

	internal static void SetMultiselect(OpenFileDialog dialog, bool multiselect)
	{
		dialog.Multiselect = multiselect;
	}

	internal static string ConcatStrings(string first, string second)
	{
		return first + second;
	}

	internal static void SetFilter(FileDialog dialog, string filter)
	{
		dialog.Filter = filter;
	}

	/// <summary>
	/// Returns the dialog's result; OnBrowseClick goes on for any value except Cancel, and
	/// OnColorBoxClick only for OK.
	/// </summary>
	internal static DialogResult ShowCommonDialog(CommonDialog dialog)
	{
		return dialog.ShowDialog();
	}

	internal static string GetSelectedFileName(FileDialog dialog)
	{
		return dialog.FileName;
	}

	/// <summary>
	/// Image.FromFile keeps the file open until the image is disposed, so the picture box holds the
	/// browsed file for as long as it shows it.
	/// </summary>
	internal static Image LoadImageFromFile(string path)
	{
		return Image.FromFile(path);
	}

	internal static string GetFileExtension(string path)
	{
		return Path.GetExtension(path);
	}

	internal static string ToLowerCase(string text)
	{
		return text.ToLower();
	}

	internal static string TrimStartChars(string text, char[] chars)
	{
		return text.TrimStart(chars);
	}

	internal static FileStream OpenFileStream(string path, FileMode mode, FileAccess access)
	{
		return new FileStream(path, mode, access);
	}

	internal static long GetStreamLength(Stream stream)
	{
		return stream.Length;
	}

	internal static int ReadStream(Stream stream, byte[] buffer, int offset, int count)
	{
		return stream.Read(buffer, offset, count);
	}

	internal static void CloseStream(Stream stream)
	{
		stream.Close();
	}

	internal static string ToBase64(byte[] data)
	{
		return Convert.ToBase64String(data);
	}

	internal static int GetRowCount(DataGridView grid)
	{
		return grid.RowCount;
	}

	/// <summary>
	/// The lowest selected row index from MyGrid; UpdateButtons enables move up only when it is
	/// above 0.
	/// </summary>
	internal static int GetFirstSelectedRowIndex(MyGrid grid)
	{
		return grid.FristSelectedRowIndex;
	}

	/// <summary>
	/// The highest selected row index; move down needs it below RowCount - 1.
	/// </summary>
	internal static int GetLastSelectedRowIndex(MyGrid grid)
	{
		return grid.LastSelectedRowIndex;
	}

	internal static RegistryKey OpenRegistrySubKey(RegistryKey key, string name, RegistryKeyPermissionCheck check, RegistryRights rights)
	{
		return key.OpenSubKey(name, check, rights);
	}

	/// <summary>
	/// Returns null for a missing value, which SetBrowserEmulation uses to fall back to its second
	/// value name.
	/// </summary>
	internal static object GetRegistryValue(RegistryKey key, string name)
	{
		return key.GetValue(name);
	}

	/// <summary>
	/// Calls ToString on the value, so a null value throws here; SetBrowserEmulation checks for
	/// null before calling it.
	/// </summary>
	internal static string ObjectToString(object value)
	{
		return value.ToString();
	}

	internal static string[] SplitString(string text, char[] separators)
	{
		return text.Split(separators);
	}

	internal static void DisposeObject(IDisposable disposable)
	{
		disposable.Dispose();
	}

	internal static Process GetCurrentProcess()
	{
		return Process.GetCurrentProcess();
	}

	internal static ProcessModule GetMainModule(Process process)
	{
		return process.MainModule;
	}

	internal static string GetModuleFileName(ProcessModule module)
	{
		return module.FileName;
	}

	internal static string GetFileNameOnly(string path)
	{
		return Path.GetFileName(path);
	}

	/// <summary>
	/// Registry.SetValue takes a full key name that starts with a root key and creates the key if
	/// it does not exist.
	/// </summary>
	internal static void SetRegistryValue(string keyName, string valueName, object value, RegistryValueKind kind)
	{
		Registry.SetValue(keyName, valueName, value, kind);
	}

	internal static void SetControlWidth(Control control, int width)
	{
		control.Width = width;
	}

	internal static void SetControlHeight(Control control, int height)
	{
		control.Height = height;
	}

	internal static WebBrowser CreateWebBrowser()
	{
		return new WebBrowser();
	}

	internal static void SetScriptErrorsSuppressed(WebBrowser browser, bool val)
	{
		browser.ScriptErrorsSuppressed = val;
	}

	internal static void SetScrollBarsEnabled(WebBrowser browser, bool val)
	{
		browser.ScrollBarsEnabled = val;
	}

	internal static int GetControlWidth(Control control)
	{
		return control.Width;
	}

	internal static int GetControlHeight(Control control)
	{
		return control.Height;
	}

	internal static void SetLeft(Control control, int left)
	{
		control.Left = left;
	}

	internal static void SetTop(Control control, int top)
	{
		control.Top = top;
	}

	internal static void SetContextMenuEnabled(WebBrowser browser, bool val)
	{
		browser.IsWebBrowserContextMenuEnabled = val;
	}

	internal static void SetShortcutsEnabled(WebBrowser browser, bool val)
	{
		browser.WebBrowserShortcutsEnabled = val;
	}

	internal static Control.ControlCollection GetControlCollection(Control control)
	{
		return control.Controls;
	}

	internal static void AddControl(Control.ControlCollection controls, Control control)
	{
		controls.Add(control);
	}

	/// <summary>
	/// Hands the filtered list to AdItem's HTML builder; the preview shows exactly the string it
	/// returns.
	/// </summary>
	internal static string BuildViewHtml(List<AdItem> list)
	{
		return AdItem.ToViewHtml(list);
	}

	/// <summary>
	/// Setting DocumentText loads the given HTML string into the browser.
	/// </summary>
	internal static void SetDocumentText(WebBrowser browser, string html)
	{
		browser.DocumentText = html;
	}

	internal static DialogResult ShowPreviewDialog(Form form)
	{
		return form.ShowDialog();
	}

	internal static ComboBox.ObjectCollection GetComboItems(ComboBox comboBox)
	{
		return comboBox.Items;
	}

	internal static void ClearComboItems(ComboBox.ObjectCollection collection)
	{
		collection.Clear();
	}

	internal static int AddComboItem(ComboBox.ObjectCollection collection, object item)
	{
		return collection.Add(item);
	}

	internal static bool StartsWithText(string text, string prefix)
	{
		return text.StartsWith(prefix);
	}

	/// <summary>
	/// String.Substring throws if start plus length runs past the end, which is how short or
	/// malformed colour strings fail in ParseCssColor.
	/// </summary>
	internal static string GetSubstring(string text, int start, int length)
	{
		return text.Substring(start, length);
	}

	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	internal static string GetSubstringFrom(string text, int start)
	{
		return text.Substring(start);
	}

	internal static int GetTextLength(string text)
	{
		return text.Length;
	}

	internal static void SetComboText(MyNoEditCbo comboBox, string text)
	{
		comboBox.Text = text;
	}

	internal static void SetCheckBoxChecked(CheckBox checkBox, bool val)
	{
		checkBox.Checked = val;
	}

	internal static void SetBackColor(Control control, Color color)
	{
		control.BackColor = color;
	}

	internal static bool StringEquals(string first, string second)
	{
		return first == second;
	}

	internal static ColorDialog CreateColorDialog()
	{
		return new ColorDialog();
	}

	internal static void SetAnyColor(ColorDialog dialog, bool anyColor)
	{
		dialog.AnyColor = anyColor;
	}

	internal static Color GetDialogColor(ColorDialog dialog)
	{
		return dialog.Color;
	}

	internal static string GetComboText(MyNoEditCbo comboBox)
	{
		return comboBox.Text;
	}

	internal static bool IsCheckBoxChecked(CheckBox checkBox)
	{
		return checkBox.Checked;
	}

	internal static Color GetBackColor(Control control)
	{
		return control.BackColor;
	}

	/// <summary>
	/// Plain concatenation with no separators, so each channel's format alone sets the width of its
	/// part.
	/// </summary>
	internal static string JoinColorParts(string prefix, string red, string green, string blue)
	{
		return prefix + red + green + blue;
	}

	internal static DataGridViewCellStyle CreateCellStyle()
	{
		return new DataGridViewCellStyle();
	}

	internal static GroupBox CreateGroupBox()
	{
		return new GroupBox();
	}

	internal static MetroButton CreateButton()
	{
		return new MetroButton();
	}

	internal static MetroRadioButton CreateRadioButton()
	{
		return new MetroRadioButton();
	}

	internal static MetroLabel CreateLabel()
	{
		return new MetroLabel();
	}

	internal static MetroTextBox CreateTextBox()
	{
		return new MetroTextBox();
	}

	internal static PictureBox CreatePictureBox()
	{
		return new PictureBox();
	}

	internal static ComboBox CreateComboBox()
	{
		return new ComboBox();
	}

	internal static MetroCheckBox CreateCheckBox()
	{
		return new MetroCheckBox();
	}

	internal static MyNoEditCbo CreateObjectComboBox()
	{
		return new MyNoEditCbo();
	}

	internal static Panel CreatePanel()
	{
		return new Panel();
	}

	internal static MyGrid CreateGrid()
	{
		return new MyGrid();
	}

	internal static void SuspendControlLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static void BeginInit(ISupportInitialize target)
	{
		target.BeginInit();
	}

	internal static void SuspendThisLayout(Control control)
	{
		control.SuspendLayout();
	}

	internal static Cursor GetDefaultCursor()
	{
		return Cursors.Default;
	}

	internal static void SetCursor(Control control, Cursor cursor)
	{
		control.Cursor = cursor;
	}

	internal static void SetLocation(Control control, Point location)
	{
		control.Location = location;
	}

	internal static void SetName(Control control, string name)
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

	internal static void SetGroupTabStop(GroupBox box, bool value)
	{
		box.TabStop = value;
	}

	internal static void SetTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void SetButtonSelectable(MetroButton button, bool val)
	{
		button.UseSelectable = val;
	}

	internal static void AddClickHandler(Control control, EventHandler handler)
	{
		control.Click += handler;
	}

	internal static void SetAutoSize(Control control, bool value)
	{
		control.AutoSize = value;
	}

	internal static void SetRadioSelectable(MetroRadioButton radio, bool val)
	{
		radio.UseSelectable = val;
	}

	internal static void AddCheckedChangedHandler(RadioButton radio, EventHandler handler)
	{
		radio.CheckedChanged += handler;
	}

	internal static void SetHighlight(MetroButton button, bool value)
	{
		button.Highlight = value;
	}

	/// <summary>
	/// Each MetroTextBox has a built-in button; InitializeComponent hides it on all three text
	/// boxes.
	/// </summary>
	internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox)
	{
		return textBox.CustomButton;
	}

	internal static void SetCustomButtonImage(MetroTextBox.MetroTextButton button, Image image)
	{
		button.Image = image;
	}

	internal static void SetCustomButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style)
	{
		button.Style = style;
	}

	internal static void SetCustomButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme)
	{
		button.Theme = theme;
	}

	internal static void SetCustomButtonSelectable(MetroTextBox.MetroTextButton button, bool val)
	{
		button.UseSelectable = val;
	}

	internal static void SetTextLines(MetroTextBox textBox, string[] lines)
	{
		textBox.Lines = lines;
	}

	internal static void SetMaxLength(MetroTextBox textBox, int maxLength)
	{
		textBox.MaxLength = maxLength;
	}

	internal static void SetMultiline(MetroTextBox textBox, bool val)
	{
		textBox.Multiline = val;
	}

	internal static void SetPasswordChar(MetroTextBox textBox, char passwordChar)
	{
		textBox.PasswordChar = passwordChar;
	}

	internal static void SetScrollBars(MetroTextBox textBox, ScrollBars scrollBars)
	{
		textBox.ScrollBars = scrollBars;
	}

	internal static void SetSelectedText(MetroTextBox textBox, string text)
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

	internal static void SetTextShortcutsEnabled(MetroTextBox textBox, bool val)
	{
		textBox.ShortcutsEnabled = val;
	}

	internal static void SetTextSelectable(MetroTextBox textBox, bool val)
	{
		textBox.UseSelectable = val;
	}

	internal static void SetWaterMarkColor(MetroTextBox textBox, Color color)
	{
		textBox.WaterMarkColor = color;
	}

	internal static Font CreateFont(string family, float size, FontStyle style, GraphicsUnit unit)
	{
		return new Font(family, size, style, unit);
	}

	internal static void SetWaterMarkFont(MetroTextBox textBox, Font font)
	{
		textBox.WaterMarkFont = font;
	}

	internal static void SetWordWrap(MetroTextBox textBox, bool val)
	{
		textBox.WordWrap = val;
	}

	internal static void SetLabelFontSize(MetroLabel label, MetroLabelSize size)
	{
		label.FontSize = size;
	}

	internal static void SetPictureBorderStyle(PictureBox pictureBox, BorderStyle style)
	{
		pictureBox.BorderStyle = style;
	}

	internal static void SetPictureSizeMode(PictureBox pictureBox, PictureBoxSizeMode mode)
	{
		pictureBox.SizeMode = mode;
	}

	internal static void SetPictureTabIndex(PictureBox pictureBox, int index)
	{
		pictureBox.TabIndex = index;
	}

	internal static void SetPictureTabStop(PictureBox pictureBox, bool value)
	{
		pictureBox.TabStop = value;
	}

	internal static Color GetWindowTextColor()
	{
		return SystemColors.WindowText;
	}

	internal static void SetDisplayMember(ListControl control, string member)
	{
		control.DisplayMember = member;
	}

	internal static Font CreateFontWithCharset(string family, float size, FontStyle style, GraphicsUnit unit, byte charset)
	{
		return new Font(family, size, style, unit, charset);
	}

	internal static void SetFont(Control control, Font font)
	{
		control.Font = font;
	}

	internal static void SetFormattingEnabled(ListControl control, bool val)
	{
		control.FormattingEnabled = val;
	}

	internal static void SetItemHeight(ComboBox comboBox, int height)
	{
		comboBox.ItemHeight = height;
	}

	internal static void SetValueMember(ListControl control, string member)
	{
		control.ValueMember = member;
	}

	internal static void SetCheckBoxFontSize(MetroCheckBox checkBox, MetroCheckBoxSize size)
	{
		checkBox.FontSize = size;
	}

	internal static Color GetControlTextColor()
	{
		return SystemColors.ControlText;
	}

	internal static void SetForeColor(Control control, Color color)
	{
		control.ForeColor = color;
	}

	internal static void SetCheckBoxSelectable(MetroCheckBox checkBox, bool val)
	{
		checkBox.UseSelectable = val;
	}

	internal static void AddCheckBoxChangedHandler(CheckBox checkBox, EventHandler handler)
	{
		checkBox.CheckedChanged += handler;
	}

	internal static void SetComboItemData(MyNoEditCbo comboBox, object data)
	{
		comboBox.ItemData = data;
	}

	internal static void SetComboSelectable(MetroComboBox comboBox, bool val)
	{
		comboBox.UseSelectable = val;
	}

	internal static void SetAllowDrop(Control control, bool allowDrop)
	{
		control.AllowDrop = allowDrop;
	}

	internal static void SetAllowUserToAddRows(DataGridView grid, bool value)
	{
		grid.AllowUserToAddRows = value;
	}

	internal static void SetAllowUserToDeleteRows(DataGridView grid, bool value)
	{
		grid.AllowUserToDeleteRows = value;
	}

	internal static void SetCellStyleBackColor(DataGridViewCellStyle style, Color color)
	{
		style.BackColor = color;
	}

	internal static void SetAlternatingRowsStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.AlternatingRowsDefaultCellStyle = style;
	}

	internal static void SetAutoSort(MyGrid grid, bool value)
	{
		grid.AutoSort = value;
	}

	internal static Color GetWindowColor()
	{
		return SystemColors.Window;
	}

	internal static void SetGridBackgroundColor(DataGridView grid, Color color)
	{
		grid.BackgroundColor = color;
	}

	internal static void SetGridBorderStyle(DataGridView grid, BorderStyle style)
	{
		grid.BorderStyle = style;
	}

	internal static void SetChkMultiSelect(MyGrid grid, bool value)
	{
		grid.ChkMultiSelect = value;
	}

	internal static void SetClipboardCopyMode(DataGridView grid, DataGridViewClipboardCopyMode mode)
	{
		grid.ClipboardCopyMode = mode;
	}

	internal static void SetCellAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment)
	{
		style.Alignment = alignment;
	}

	internal static void SetCellFont(DataGridViewCellStyle style, Font font)
	{
		style.Font = font;
	}

	internal static void SetCellForeColor(DataGridViewCellStyle style, Color color)
	{
		style.ForeColor = color;
	}

	internal static Color GetHighlightColor()
	{
		return SystemColors.Highlight;
	}

	internal static void SetSelectionBackColor(DataGridViewCellStyle style, Color color)
	{
		style.SelectionBackColor = color;
	}

	internal static Color GetHighlightTextColor()
	{
		return SystemColors.HighlightText;
	}

	internal static void SetSelectionForeColor(DataGridViewCellStyle style, Color color)
	{
		style.SelectionForeColor = color;
	}

	internal static void SetColumnHeaderStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.ColumnHeadersDefaultCellStyle = style;
	}

	internal static void SetColumnHeadersHeightMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode mode)
	{
		grid.ColumnHeadersHeightSizeMode = mode;
	}

	internal static void SetCellWrapMode(DataGridViewCellStyle style, DataGridViewTriState wrapMode)
	{
		style.WrapMode = wrapMode;
	}

	internal static void SetDefaultCellStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.DefaultCellStyle = style;
	}

	internal static void SetGridEditMode(DataGridView grid, DataGridViewEditMode mode)
	{
		grid.EditMode = mode;
	}

	internal static Color GetControlColor()
	{
		return SystemColors.Control;
	}

	internal static void SetGridLineColor(DataGridView grid, Color color)
	{
		grid.GridColor = color;
	}

	internal static void SetGridImageValue(MyGrid grid, object value)
	{
		grid.ImageValue = value;
	}

	internal static void SetMultiSelectChecked(MyGrid grid, bool value)
	{
		grid.MultiSelectChecked = value;
	}

	internal static void SetRowHeadersStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.RowHeadersDefaultCellStyle = style;
	}

	internal static void SetRowHeadersWidth(DataGridView grid, int width)
	{
		grid.RowHeadersWidth = width;
	}

	internal static void SetRowsDefaultStyle(DataGridView grid, DataGridViewCellStyle style)
	{
		grid.RowsDefaultCellStyle = style;
	}

	internal static DataGridViewRow GetRowTemplate(DataGridView grid)
	{
		return grid.RowTemplate;
	}

	internal static void SetRowHeight(DataGridViewRow row, int height)
	{
		row.Height = height;
	}

	internal static void SetBandResizable(DataGridViewBand band, DataGridViewTriState resizable)
	{
		band.Resizable = resizable;
	}

	internal static void SetSelectionMode(DataGridView grid, DataGridViewSelectionMode mode)
	{
		grid.SelectionMode = mode;
	}

	internal static void SetGridValue(MyGrid grid, object value)
	{
		grid.Value = value;
	}

	internal static void SetValueIsIcon(MyGrid grid, bool value)
	{
		grid.ValueIsIcon = value;
	}

	/// <summary>
	/// Any change of current cell, including those from row selection and rebuilds, runs
	/// UpdateButtons.
	/// </summary>
	internal static void AddCurrentCellChangedHandler(DataGridView grid, EventHandler handler)
	{
		grid.CurrentCellChanged += handler;
	}

	internal static void SetRadioTabStop(RadioButton radio, bool val)
	{
		radio.TabStop = val;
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

	internal static Control.ControlCollection GetFormControls(Control control)
	{
		return control.Controls;
	}

	internal static void SetFormName(Control control, string name)
	{
		control.Name = name;
	}

	internal static void SetFormTag(Control control, object tag)
	{
		control.Tag = tag;
	}

	internal static void AddLoadHandler(Form form, EventHandler handler)
	{
		form.Load += handler;
	}

	/// <summary>
	/// Used together with PerformLayout for each container after InitializeComponent has finished
	/// setting properties.
	/// </summary>
	internal static void ResumeLayoutWith(Control control, bool val)
	{
		control.ResumeLayout(val);
	}

	internal static void PerformLayout(Control control)
	{
		control.PerformLayout();
	}

	internal static void EndInit(ISupportInitialize target)
	{
		target.EndInit();
	}

	internal static void ResumeFormLayout(Control control, bool val)
	{
		control.ResumeLayout(val);
	}
}
