/*
 * A modal dialog lets the user build an expression from categories and items supplied by a
 * cExpressionWrapper, edit it as text, check it, and hand it back to the caller. EditExpression
 * stores the caller's inputs in fields, shows the form, and copies the text, flag and result type
 * back only when the dialog ends with OK. On load the wrapper is connected and configured,
 * BuildOptions gathers its XML option fragments under one root element, and XPath queries on that
 * root fill the category and item trees. Double-clicking an item or pressing an operator button
 * writes text into the expression box. The OK and verify buttons both run the wrapper's Verify,
 * which also sets the flag and result type that are handed back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Ocx11;

/// <summary>
/// Nearly every framework call goes through the small static wrappers at the end of the class, so
/// behaviour such as null handling is that of the wrapped member.
/// </summary>
class ExpressionEditorForm : EditorFormBase {
	/// <summary>
	/// Created when the form is constructed and kept for the form's lifetime. Load connects it, and
	/// every later option query and Verify call uses this one instance, which also holds the last
	/// error number and description shown to the user.
	/// </summary>
	private cExpressionWrapper expressionWrapper = CreateExpressionWrapper();
	private string dataSources;
	private string rttsNames;
	private Enum_esExpUseFor useFor;
	private CESType_ExpOptionExists optionExists;
	private string database;
	private string expressionText;
	private Enum_ExpDataType dataType;
	/// <summary>
	/// Starts as the caller's flag and is overwritten by each Verify call through its ref argument;
	/// EditExpression returns it on OK.
	/// </summary>
	private bool verifyFlag;
	/// <summary>
	/// Filled only by Verify and stays 0 until a verification runs; EditExpression casts it to
	/// Enum_ExpDataType on OK.
	/// </summary>
	private int resultDataType;
	/// <summary>
	/// One document is reused for every option fragment. Each LoadXml replaces its contents, so a
	/// fragment must be moved into optionsRoot before the next load.
	/// </summary>
	private System.Xml.XmlDocument xmlDocument = CreateXmlDocument();
	/// <summary>
	/// Created from xmlDocument but never attached to it, so it survives each LoadXml; all tree
	/// filling and description lookups query this element.
	/// </summary>
	private System.Xml.XmlElement optionsRoot;
	private System.ComponentModel.IContainer components;
	internal System.Windows.Forms.SplitContainer MainSplit;
	internal System.Windows.Forms.SplitContainer TreeSplit;
	private Ocx11.MyTree categoryTree;
	private MetroLabel categoryLabel;
	private Ocx11.MyNewTree itemTree;
	private MetroLabel itemLabel;
	internal System.Windows.Forms.Panel ButtonPanel;
	private MetroButton opButton34;
	private MetroLabel expressionLabel;
	private MetroButton opButton28;
	private MetroTextBox expressionBox;
	private MetroButton opButton18;
	private MetroButton cancelButton;
	private MetroButton opButton17;
	private MetroButton verifyButton;
	private MetroButton opButton27;
	internal MetroLabel statusLabel;
	private MetroButton opButton33;
	private MetroButton okButton;
	private MetroButton opButton32;
	private MetroTextBox descriptionBox;
	private MetroButton opButton31;
	private MetroLabel descriptionLabel;
	private MetroButton opButton26;
	private MetroButton opButton23;
	private MetroButton opButton25;
	private MetroLabel hintLabel;
	private MetroButton opButton24;
	private MetroButton opButton11;
	private MetroButton opButton12;
	private MetroButton opButton22;
	private MetroButton opButton13;
	private MetroButton opButton21;
	private MetroButton opButton14;
	private MetroButton opButton16;
	private MetroButton opButton15;
	public ExpressionEditorForm() {
		InitializeComponent();
	}
	/// <summary>
	/// Only fields are set here; the work happens in the Load handler while ShowDialog blocks. On
	/// any result other than OK the ref arguments keep their incoming values, and dataTableNames is
	/// read but never written back. Example: a caller who passes expression "x" and then cancels
	/// gets "x" back unchanged.
	/// </summary>
	public DialogResult EditExpression(Form owner, ref string expression, ref bool flag, ref Enum_ExpDataType resultType, ref string dataTableNames, string databaseName, Enum_esExpUseFor expUseFor = default(Enum_esExpUseFor), Enum_ExpDataType expectedType = Enum_ExpDataType.esOther, string rtts = "") {
		dataSources = dataTableNames;
		rttsNames = rtts;
		useFor = expUseFor;
		dataType = expectedType;
		expressionText = expression;
		verifyFlag = flag;
		database = databaseName;
		DialogResult result = ShowDialogFor(this, owner);
		if (result == DialogResult.OK)
		{
			expression = expressionText;
			flag = verifyFlag;
			resultType = (Enum_ExpDataType)resultDataType;
		}
		return result;
	}
	/// <summary>
	/// The values are the implicit 0 to 3. They are compared with integer attributes read from the
	/// options XML, so reordering them would change which categories and groups are treated as
	/// table-like.
	/// </summary>
	private enum ExpressionSourceKind {
		esRttsInThisRpt,
		esDataTable,
		esInput,
		esOther,
	}
	/// <summary>
	/// Order matters here. The wrapper is connected to the database first, then given its return
	/// types and data sources, then its option flags, and only then queried for options.
	/// BuildOptions asks it for options per data source and per return-type list.
	/// </summary>
	private void ExpressionEditorForm_Load(object sender, System.EventArgs e) {
		SetControlText(this, ResourceStrings.nla(2000211858u, ""));
		CESTypeConnState connState = ConnectionStates.nnw;
		connState.db = database;
		ConnectExpression(expressionWrapper, connState);
		try {
			if (!IsNullOrEmpty(rttsNames)) {
				SetReturnType(expressionWrapper, rttsNames);
			}
			// This check sits inside the try, so a null dataSources makes the length call throw;
			// that is reported and ends loading the same way a wrapper failure does.
			if (GetLength(dataSources) > 0) {
				SetDataSource(expressionWrapper, dataSources);
			}
		}
		catch (System.Exception ex) {
			// On any exception the handler returns early, leaving both trees empty while the
			// dialog stays open.
			ErrorReporter.nne(GetMessage(ex), false, "");
			return;
		}
		// The flags are reset before the use-specific ones are set, so only an esRpt use turns on
		// the report and user system variables. The current-form flag is set only in that branch.
		optionExists.hasDT_SysVar_Rep = false;
		optionExists.hasInputVar = false;
		optionExists.hasSysVar_Rep = false;
		optionExists.hasSysVar_User = false;
		Enum_esExpUseFor currentUse = useFor;
		if (currentUse == Enum_esExpUseFor.esRpt)
		{
			optionExists.hasDT_SysVar_Rep = true;
			optionExists.hasSysVar_User = true;
			optionExists.hasSysVar_CurrentForm = true;
		}
		SetOptionExists(expressionWrapper, optionExists);
		// The wrapper reports failure through its error number rather than an exception, so a
		// nonzero value after assigning the options stops loading before any tree is filled.
		if (GetErrNumber(expressionWrapper) != 0)
		{
			ErrorReporter.nnc(this, GetErrNumber(expressionWrapper), GetErrDescription(expressionWrapper), "");
			return;
		}
		LoadOptions();
		// Selecting the first category raises the tree's AfterSelect, which fills the item tree.
		// The next check then selects that tree's first node.
		if (GetNodeCount(GetTreeNodes(categoryTree)) > 0)
		{
			SelectTreeNode(categoryTree, GetNodeAt(GetTreeNodes(categoryTree), 0));
		}
		if (GetNodeCount(GetNewTreeNodes(itemTree)) > 0)
		{
			SelectNewTreeNode(itemTree, GetNodeAt(GetNewTreeNodes(itemTree), 0));
		}
		// The incoming expression is placed last, after the trees are filled; an empty one leaves
		// the box blank.
		if (GetLength(expressionText) > 0)
		{
			SetControlText(expressionBox, expressionText);
		}
	}
	/// <summary>
	/// Calls BuildOptions, which starts a new optionsRoot each time, so calling this again discards
	/// the previous catalog.
	/// </summary>
	private void LoadOptions() {
		BuildOptions();
	}
	/// <summary>
	/// Collects three kinds of fragment under a fresh root, in this order: one per comma-separated
	/// data table name, one for the return-type names, and the general options. The first two kinds
	/// each append a whole document element, adding one child per fragment. The general options are
	/// flattened by moving each child of their document element. An empty answer from the wrapper
	/// at any step reports its error and returns before FillCategoryTree runs.
	/// </summary>
	private void BuildOptions() {
		optionsRoot = CreateElement(xmlDocument, ResourceStrings.nla(73595098u, ""));
		string optionsXml;
		string[] names;
		int index;
		System.Xml.XmlElement documentElement;
		if (!IsNullOrEmpty(dataSources))
		{
			string sourceList = dataSources;
			char[] separators = new char[1];
			separators[0] = ',';
			// String.Split keeps empty and unpadded entries. For example, "A,,B" yields three
			// names with an empty middle one, and "A, B" passes " B" with its space to the
			// wrapper.
			names = SplitText(sourceList, separators);
			for (index = 0; index < names.Length; index++)
			{
				optionsXml = GetOptionsDataType(expressionWrapper, names[index]);
				if (IsNullOrEmpty(optionsXml))
				{
					ErrorReporter.nnc(this, GetErrNumber(expressionWrapper), GetErrDescription(expressionWrapper), "");
					return;
				}
				// LoadXml replaces the document's contents; the previous document element was
				// already moved out by AppendChild.
				LoadXmlText(xmlDocument, optionsXml);
				if (GetDocumentElement(xmlDocument) != null)
				{
					// Both nodes belong to xmlDocument, so AppendChild moves the element out of
					// the document into optionsRoot rather than copying it.
					AppendChildNode(optionsRoot, GetDocumentElement(xmlDocument));
				}
			}
		}
		if (!IsNullOrEmpty(rttsNames))
		{
			// Both boolean arguments are passed as true.
			optionsXml = GetOptionsRtts(expressionWrapper, rttsNames, true, true);
			if (IsNullOrEmpty(optionsXml))
			{
				ErrorReporter.nnc(this, GetErrNumber(expressionWrapper), GetErrDescription(expressionWrapper), "");
				return;
			}
			LoadXmlText(xmlDocument, optionsXml);
			if (GetDocumentElement(xmlDocument) != null)
			{
				AppendChildNode(optionsRoot, GetDocumentElement(xmlDocument));
			}
		}
		optionsXml = GetAllOptions(expressionWrapper);
		if (IsNullOrEmpty(optionsXml))
		{
			ErrorReporter.nnc(this, GetErrNumber(expressionWrapper), GetErrDescription(expressionWrapper), "");
			return;
		}
		LoadXmlText(xmlDocument, optionsXml);
		if (GetDocumentElement(xmlDocument) != null)
		{
			documentElement = GetDocumentElement(xmlDocument);
			// The loop ends because each AppendChild removes the moved child from documentElement.
			// Walking ChildNodes by index instead would skip nodes as the list shrinks.
			while (HasChildren(documentElement))
			{
				AppendChildNode(optionsRoot, GetFirstChild(documentElement));
			}
		}
		// The category tree is filled only after every fragment is in place.
		FillCategoryTree();
	}
	/// <summary>
	/// Each matched category element becomes one tree node, keyed by one attribute and captioned by
	/// another. A category whose parent element has the name given by a resource string takes that
	/// parent's key as its parent key; under any other parent it becomes a root node. The leaf
	/// argument is true when an integer attribute (default 0) is 0. This is the same attribute
	/// FillItemTree reads as a group's source kind.
	/// </summary>
	private void FillCategoryTree() {
		ClearTree(categoryTree);
		string key, caption, parentKey;
		System.Xml.XmlElement parent;
		System.Xml.XmlNodeList categories = SelectNodes(optionsRoot, ResourceStrings.nla(810582878u, ""));
		System.Xml.XmlElement category;
		// An explicit enumerator that is disposed in finally, the same contract as a foreach loop.
		System.Collections.IEnumerator enumerator = GetEnumerator(categories);
		try
		{
			while (MoveNext(enumerator))
			{
				category = (System.Xml.XmlElement)GetCurrent(enumerator);
				caption = GetAttributeValue(category, ResourceStrings.nla(3434740345u, ""));
				key = GetAttributeValue(category, ResourceStrings.nla(1060249376u, ""));
				parent = (System.Xml.XmlElement)GetParentNode(category);
				if (IsNotEqual(GetNodeName(parent), ResourceStrings.nla(3916770670u, "")))
				{
					parentKey = "";
				}
				else
				{
					parentKey = GetAttributeValue(parent, ResourceStrings.nla(1060249376u, ""));
				}
				AddTreeNode(categoryTree, key, caption, parentKey, "", "", GetNodeAttrInt(category, ResourceStrings.nla(1148616789u, ""), 0) == 0, false, false, default(System.Drawing.Color), -1);
			}
		}
		finally
		{
			System.IDisposable disposable = enumerator as System.IDisposable;
			if (disposable != null)
			{
				DisposeItem(disposable);
			}
		}
	}
	/// <summary>
	/// Runs for user clicks and for the selection made in Load. The description is cleared and the
	/// item tree hidden first, so an unknown category or an esInput one leaves the item tree
	/// hidden.
	/// </summary>
	private void categoryTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
		SetControlText(descriptionBox, "");
		SetVisible(itemTree, false);
		try
		{
			// The selected node's Name is placed between a resource prefix and suffix to form the
			// XPath that finds its category element in optionsRoot.
			System.Xml.XmlElement category = (System.Xml.XmlElement)SelectSingleNode(optionsRoot, ConcatThree(ResourceStrings.nla(1406619640u, ""), GetNodeKey(GetEventNode(e)), ResourceStrings.nla(343610779u, "")));
			if (category == null)
			{
				return;
			}
			// The kind attribute defaults to 0 when absent. Any kind other than esInput refills
			// the item tree from the category, whether it is esOther or not.
			int kind = GetNodeAttrInt(category, ResourceStrings.nla(33674684u, ""), 0);
			if (kind != (int)ExpressionSourceKind.esInput)
			{
				if (kind == (int)ExpressionSourceKind.esOther)
				{
					FillItemTree(category);
				}
				else
				{
					FillItemTree(category);
				}
			}
		}
		catch (System.Exception ex)
		{
			// Reported with error number -1 and the exception's source.
			ErrorReporter.nnc(this, -1, GetMessage(ex), GetExceptionSource(ex));
		}
	}
	/// <summary>
	/// Builds a two-level item tree from the category's groups. Every item becomes a top-level
	/// node, keyed and captioned by its name. For groups whose kind is esRttsInThisRpt or
	/// esDataTable, each element child of an item adds a field node under that item's key. The tree
	/// is shown even when no group matches, but then it stays empty and keeps its previous scroll
	/// setting.
	/// </summary>
	private void FillItemTree(System.Xml.XmlElement category) {
		ClearNewTree(itemTree);
		SetVisible(itemTree, true);
		int sourceKind;
		string itemName, fieldName;
		System.Xml.XmlNodeList groups = SelectNodes(category, ResourceStrings.nla(2161198125u, ""));
		if (GetCount(groups) == 0)
		{
			return;
		}
		System.Xml.XmlElement group, item;
		int fieldIndex;
		System.Collections.IEnumerator groupEnumerator = GetEnumerator(groups);
		try
		{
			while (MoveNext(groupEnumerator))
			{
				group = (System.Xml.XmlElement)GetCurrent(groupEnumerator);
				// A group with no child nodes is skipped without reading its kind.
				if (GetCount(GetChildNodes(group)) != 0)
				{
					sourceKind = GetNodeAttrInt(group, ResourceStrings.nla(1148616789u, ""), 0);
					System.Collections.IEnumerator itemEnumerator = GetEnumerator(GetChildNodes(group));
					try
					{
						while (MoveNext(itemEnumerator))
						{
							item = (System.Xml.XmlElement)GetCurrent(itemEnumerator);
							// The scan of a group stops at the first child whose name differs from
							// the expected item name. Any other child, such as a comment, ends the
							// listing of that group, even if matching items follow it.
							if (IsNotEqual(GetNodeName(item), ResourceStrings.nla(3001266855u, "")))
							{
								break;
							}
							itemName = GetAttributeValue(item, ResourceStrings.nla(3204953810u, ""));
							AddFunctionNode(itemTree, itemName, itemName, "", "", "", false, false, false, -1);
							if (sourceKind == (int)ExpressionSourceKind.esRttsInThisRpt || sourceKind == (int)ExpressionSourceKind.esDataTable)
							{
								for (fieldIndex = 0; fieldIndex < GetCount(GetChildNodes(item)); fieldIndex++)
								{
									// Only element children count as fields, so text or comment
									// nodes inside an item are passed over here.
									if (GetNodeType(GetItemAt(GetChildNodes(item), fieldIndex)) == XmlNodeType.Element)
									{
										fieldName = GetNodeAttrText(GetItemAt(GetChildNodes(item), fieldIndex), ResourceStrings.nla(324185800u, ""), "");
										AddFunctionNode(itemTree, fieldName, fieldName, itemName, "", "", false, false, false, -1);
									}
								}
							}
						}
					}
					finally
					{
						System.IDisposable itemDisposable = itemEnumerator as System.IDisposable;
						if (itemDisposable != null)
						{
							DisposeItem(itemDisposable);
						}
					}
				}
			}
		}
		finally
		{
			System.IDisposable groupDisposable = groupEnumerator as System.IDisposable;
			if (groupDisposable != null)
			{
				DisposeItem(groupDisposable);
			}
		}
		// Nodes holds only the top-level items, so the first item, not a field, becomes selected.
		if (GetNodeCount(GetNewTreeNodes(itemTree)) > 0)
		{
			SelectNewTreeNode(itemTree, GetNodeAt(GetNewTreeNodes(itemTree), 0));
		}
		SetScrollable(itemTree, true);
	}
	/// <summary>
	/// A null node is ignored. Otherwise the node's text, whether an item name or a field name, is
	/// looked up as an item description.
	/// </summary>
	private void itemTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
		if (GetEventNode(e) == null)
		{
			return;
		}
		ShowItemDescription(GetNodeText(GetEventNode(e)));
	}
	/// <summary>
	/// The name is placed into an XPath over the whole catalog, so the first matching element in
	/// document order supplies the description. When none matches, the box keeps its current text,
	/// which the category handler has already cleared.
	/// </summary>
	private void ShowItemDescription(string itemName) {
		System.Xml.XmlElement item = (System.Xml.XmlElement)SelectSingleNode(optionsRoot, ConcatThree(ResourceStrings.nla(1197889745u, ""), itemName, ResourceStrings.nla(1720977171u, "")));
		if (item == null)
		{
			return;
		}
		// "" is passed as the fallback value for the description attribute.
		SetControlText(descriptionBox, GetElementAttr(item, ResourceStrings.nla(1860627409u, ""), ""));
	}
	private void itemTree_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e) {
		InsertSelectedItem();
	}
	/// <summary>
	/// Turns the selected item's text into insertable text and merges it into the expression box.
	/// Two specific item texts are moved onto a new line. An item containing both of two resource
	/// markers first asks for a parameter through ParameterPickerDialog and rewrites its marker.
	/// </summary>
	private void InsertSelectedItem() {
		int caret;
		string text;
		string item = GetNodeText(GetCurrentNode(itemTree));
		if (IsEqual(item, ResourceStrings.nla(6306, "")) || IsEqual(item, ResourceStrings.nla(6307, "")))
		{
			item = ConcatTwo(GetNewLine(), item);
		}
		ParameterPickerDialog picker;
		int pickKind;
		string parameter;
		if (IndexOfText(item, ResourceStrings.nla(2722, "")) > -1 && IndexOfText(item, ResourceStrings.nla(2723, "")) > -1)
		{
			picker = new ParameterPickerDialog();
			pickKind = 0;
			parameter = "";
			// If the picker is cancelled, the item text keeps its markers.
			if (picker.byv(this, ref pickKind, ref parameter) == DialogResult.OK)
			{
				// pickKind 0 replaces one marker sequence with another prefix followed by the
				// chosen parameter. Any other kind removes a different marker sequence outright.
				if (pickKind == 0)
				{
					item = ReplaceText(item, ConcatTwo(ResourceStrings.nla(2079188368u, ""), ResourceStrings.nla(2723, "")), ConcatTwo(ResourceStrings.nla(1476550559u, ""), parameter));
				}
				else
				{
					item = ReplaceText(item, ConcatTwo(ResourceStrings.nla(383256103u, ""), ResourceStrings.nla(2723, "")), "");
				}
			}
		}
		string insertText = NormalizeExpression(item);
		// With no selection, the caret position decides where the text goes, and a separator goes
		// between the new text and the existing text.
		if (GetSelectionLength(expressionBox) == 0)
		{
			caret = GetSelectionStart(expressionBox);
			text = GetText(expressionBox);
			if (IsNullOrEmpty(text))
			{
				SetControlText(expressionBox, insertText);
				SetSelectionStart(expressionBox, GetLength(insertText));
			}
			else if (caret == 0)
			{
				// At the start, the result is the new text, then the separator, then the old text;
				// the caret is not moved here.
				SetControlText(expressionBox, ConcatThree(insertText, ResourceStrings.nla(1617065547u, ""), text));
			}
			else if (caret == GetLength(text))
			{
				// At the end, the separator goes before the new text and the caret moves to the
				// end of the whole box.
				SetControlText(expressionBox, ConcatThree(text, ResourceStrings.nla(3651789176u, ""), insertText));
				SetSelectionStart(expressionBox, GetLength(GetText(expressionBox)));
			}
			else
			{
				// Example: text "abcd", caret 2 and insert "XY" give "ab" + "XY" + separator +
				// "cd", and the caret goes to 4, just after "XY" and before the separator.
				SetControlText(expressionBox, ConcatFour(Substring(text, 0, caret), insertText, ResourceStrings.nla(194660951u, ""), SubstringFrom(text, caret)));
				SetSelectionStart(expressionBox, caret + GetLength(insertText));
			}
		}
		else
		{
			// A selection is replaced by the new text with no separator.
			SetSelectedText(expressionBox, insertText);
		}
		// If the box holds a placeholder, the first one found is selected, which overrides the
		// caret position set above.
		SelectNextPlaceholder();
		FocusControl(expressionBox);
		// Any insertion re-enables OK, even after a failed verification.
		SetEnabled(okButton, true);
	}
	/// <summary>
	/// Looks for the first placeholder in the box and selects it, from its start through the next
	/// closing string inclusive. The search first looks for one string. When the character after a
	/// hit is one of two excluded characters, it searches again from the next position for a second
	/// string. Returns the start index, or 0 when no start or closing string is found, in which
	/// case the selection is left unchanged.
	/// </summary>
	private int SelectNextPlaceholder() {
		int start, end;
		string text = GetText(expressionBox);
		start = IndexOfText(text, ResourceStrings.nla(1639623521u, ""));
		while (start > -1)
		{
			// A hit on the last character cannot be checked further, so it is taken as the start;
			// Substring(start + 1, 1) would throw past the end.
			if (start + 1 >= GetLength(text))
			{
				break;
			}
			if (!IsEqual(Substring(text, start + 1, 1), ResourceStrings.nla(2818829179u, "")))
			{
				if (!IsEqual(Substring(text, start + 1, 1), ResourceStrings.nla(2523532553u, "")))
				{
					break;
				}
			}
			// Moving one position ahead before searching keeps the same hit from being found
			// again.
			start++;
			start = IndexOfFrom(text, ResourceStrings.nla(1013833586u, ""), start);
		}
		if (start == -1)
		{
			return 0;
		}
		// The closing string is searched from start itself, so the length is at least one.
		// Example: start 5 and end 9 select 5 characters, positions 5 through 9.
		end = IndexOfFrom(text, ResourceStrings.nla(576739601u, ""), start);
		if (end == -1)
		{
			return 0;
		}
		SetSelectionStart(expressionBox, start);
		SetSelectionLength(expressionBox, end - start + 1);
		return start;
	}
	/// <summary>
	/// Any edit, typed or inserted, re-enables OK, so a failed verification blocks OK only until
	/// the next change.
	/// </summary>
	private void expressionBox_TextChanged(object sender, System.EventArgs e) {
		SetEnabled(okButton, true);
	}
	/// <summary>
	/// Returns Cancel to EditExpression, which then leaves the caller's ref arguments untouched.
	/// </summary>
	private void cancelButton_Click(object sender, System.EventArgs e) {
		SetDialogResult(this, System.Windows.Forms.DialogResult.Cancel);
		CloseForm(this);
	}
	/// <summary>
	/// Checks the current text with the wrapper without closing. Newlines are replaced by a
	/// resource string first, and a blank result returns silently. The box is then normalized from
	/// its raw text, but Verify receives the newline-replaced text taken before that, so the flag
	/// and result type come from that version. Success shows a message and enables OK; failure
	/// shows the wrapper's error, refocuses the box and disables OK.
	/// </summary>
	private void verifyButton_Click(object sender, System.EventArgs e) {
		string expression = ReplaceText(GetText(expressionBox), GetNewLine(), ResourceStrings.nla(1318709648u, ""));
		if (IsNullOrEmpty(TrimText(expression)))
		{
			return;
		}
		SetControlText(expressionBox, NormalizeExpression(GetText(expressionBox)));
		string message = "";
		// The caller's expected type is passed as an int, and verifyFlag and resultDataType are
		// updated through ref.
		if (VerifyExpression(expressionWrapper, (int)dataType, expression, ref message, ref verifyFlag, ref resultDataType))
		{
			ErrorReporter.nne(ResourceStrings.nla(1720399189u, ""), false, "");
			SetEnabled(okButton, true);
			return;
		}
		ErrorReporter.nne(GetErrDescription(expressionWrapper), false, "");
		FocusControl(expressionBox);
		SetEnabled(okButton, false);
	}
	/// <summary>
	/// Each operator button of this form inserts a resource prefix followed by its own caption,
	/// replacing any selected text.
	/// </summary>
	private void opButton11_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(4120039615u, ""), GetText(opButton11)));
	}
	private void opButton12_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(114710443u, ""), GetText(opButton12)));
	}
	/// <summary>
	/// opButton13, opButton14 and opButton17 insert a fixed resource string and ignore their
	/// captions.
	/// </summary>
	private void opButton13_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ResourceStrings.nla(3526319867u, ""));
	}
	private void opButton14_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ResourceStrings.nla(1217084294u, ""));
	}
	private void opButton15_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(194660951u, ""), GetText(opButton15)));
	}
	private void opButton16_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(114710443u, ""), GetText(opButton16)));
	}
	private void opButton21_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(4120039615u, ""), GetText(opButton21)));
	}
	private void opButton22_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(114710443u, ""), GetText(opButton22)));
	}
	private void opButton23_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(4120039615u, ""), GetText(opButton23)));
	}
	private void opButton24_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(4120039615u, ""), GetText(opButton24)));
	}
	private void opButton25_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(4120039615u, ""), GetText(opButton25)));
	}
	private void opButton26_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(4120039615u, ""), GetText(opButton26)));
	}
	private void opButton31_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(3651789176u, ""), GetText(opButton31)));
	}
	private void opButton32_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(1617065547u, ""), GetText(opButton32)));
	}
	private void opButton33_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(114710443u, ""), GetText(opButton33)));
	}
	private void opButton27_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(194660951u, ""), GetText(opButton27)));
	}
	private void opButton17_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ResourceStrings.nla(2096402824u, ""));
	}
	/// <summary>
	/// opButton18 and opButton28 begin their insertion with a newline, so the operator starts a new
	/// line in the box.
	/// </summary>
	private void opButton18_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatThree(GetNewLine(), ResourceStrings.nla(114710443u, ""), GetText(opButton18)));
	}
	private void opButton28_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatThree(GetNewLine(), ResourceStrings.nla(194660951u, ""), GetText(opButton28)));
	}
	private void opButton34_Click(object sender, System.EventArgs e) {
		SetSelectedText(expressionBox, ConcatTwo(ResourceStrings.nla(4120039615u, ""), GetText(opButton34)));
	}
	/// <summary>
	/// Accepts the expression. A non-blank expression must pass Verify; on failure the dialog stays
	/// open with the wrapper's error shown. A blank one is accepted without verifying, so
	/// verifyFlag and resultDataType keep their earlier values. The normalized raw text, not the
	/// newline-replaced text sent to Verify, becomes the returned expression.
	/// </summary>
	private void okButton_Click(object sender, System.EventArgs e) {
		string expression = ReplaceText(GetText(expressionBox), GetNewLine(), ResourceStrings.nla(4120039615u, ""));
		if (IsNotEqual(TrimText(expression), ""))
		{
			string message = "";
			if (!VerifyExpression(expressionWrapper, (int)dataType, expression, ref message, ref verifyFlag, ref resultDataType))
			{
				ErrorReporter.nne(GetErrDescription(expressionWrapper), false, "");
				return;
			}
		}
		// expressionText is overwritten only here, so cancelling after a successful verify still
		// returns the caller's original expression.
		expressionText = NormalizeExpression(GetText(expressionBox));
		SetDialogResult(this, DialogResult.OK);
		CloseForm(this);
	}
	/// <summary>
	/// Returns "" for null or empty input. Otherwise it applies one resource-string replacement,
	/// then trims, then a second replacement. The order matters: the trim sees the result of the
	/// first replacement, and the second replacement sees the trimmed text.
	/// </summary>
	private string NormalizeExpression(string expression) {
		if (IsNullOrEmpty(expression))
		{
			return "";
		}
		string result = ReplaceText(expression, ResourceStrings.nla(3753414530u, ""), ResourceStrings.nla(1268840255u, ""));
		result = TrimText(result);
		result = ReplaceText(result, ResourceStrings.nla(337765764u, ""), ResourceStrings.nla(2931438793u, ""));
		return result;
	}
	/// <summary>
	/// Disposes the component container, then lets the base form dispose its controls.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null)
		{
			DisposeItem(components);
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds the layout. MainSplit stacks TreeSplit on top, holding the category tree on the left
	/// and the item tree on the right, over ButtonPanel, which holds the operator buttons,
	/// expression box, description box and the OK, verify and cancel buttons. Layout is suspended
	/// on each container before properties are set and resumed at the end. Every event handler,
	/// including Load, is attached here, so the constructor must call this before the form is
	/// shown.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = CreateResourceManager(GetTypeFromHandle(typeof(ExpressionEditorForm).TypeHandle));
		MainSplit = CreateSplitContainer();
		TreeSplit = CreateSplitContainer();
		categoryTree = CreateMyTree();
		categoryLabel = CreateMetroLabel();
		itemTree = CreateMyNewTree();
		itemLabel = CreateMetroLabel();
		ButtonPanel = CreatePanel();
		opButton34 = CreateMetroButton();
		expressionLabel = CreateMetroLabel();
		opButton28 = CreateMetroButton();
		expressionBox = CreateMetroTextBox();
		opButton18 = CreateMetroButton();
		cancelButton = CreateMetroButton();
		opButton17 = CreateMetroButton();
		verifyButton = CreateMetroButton();
		opButton27 = CreateMetroButton();
		statusLabel = CreateMetroLabel();
		opButton33 = CreateMetroButton();
		okButton = CreateMetroButton();
		opButton32 = CreateMetroButton();
		descriptionBox = CreateMetroTextBox();
		opButton31 = CreateMetroButton();
		descriptionLabel = CreateMetroLabel();
		opButton26 = CreateMetroButton();
		opButton23 = CreateMetroButton();
		opButton25 = CreateMetroButton();
		opButton24 = CreateMetroButton();
		opButton11 = CreateMetroButton();
		opButton12 = CreateMetroButton();
		opButton22 = CreateMetroButton();
		opButton13 = CreateMetroButton();
		opButton21 = CreateMetroButton();
		opButton14 = CreateMetroButton();
		opButton16 = CreateMetroButton();
		opButton15 = CreateMetroButton();
		hintLabel = CreateMetroLabel();
		BeginInit(MainSplit);
		SuspendLayoutOf(GetPanel1(MainSplit));
		SuspendLayoutOf(GetPanel2(MainSplit));
		SuspendLayoutOf(MainSplit);
		BeginInit(TreeSplit);
		SuspendLayoutOf(GetPanel1(TreeSplit));
		SuspendLayoutOf(GetPanel2(TreeSplit));
		SuspendLayoutOf(TreeSplit);
		SuspendLayoutOf(ButtonPanel);
		SuspendFormLayout(this);
		SetBackColor(MainSplit, System.Drawing.Color.Transparent);
		SetSplitDock(MainSplit, System.Windows.Forms.DockStyle.Fill);
		SetLocation(MainSplit, new System.Drawing.Point(1, 34));
		SetMinimumSize(MainSplit, new System.Drawing.Size(500, 400));
		SetName(MainSplit, ResourceStrings.nla(3618631327u, ""));
		SetOrientation(MainSplit, System.Windows.Forms.Orientation.Horizontal);
		AddControl(GetControls(GetPanel1(MainSplit)), TreeSplit);
		SetPanel1MinSize(MainSplit, 206);
		AddControl(GetControls(GetPanel2(MainSplit)), ButtonPanel);
		SetPanel2MinSize(MainSplit, 200);
		SetSize(MainSplit, new System.Drawing.Size(548, 554));
		SetSplitterDistance(MainSplit, 278);
		SetTabIndex(MainSplit, 35);
		SetSplitDock(TreeSplit, System.Windows.Forms.DockStyle.Fill);
		SetLocation(TreeSplit, new System.Drawing.Point(0, 0));
		SetName(TreeSplit, ResourceStrings.nla(3968053643u, ""));
		AddControl(GetControls(GetPanel1(TreeSplit)), categoryTree);
		AddControl(GetControls(GetPanel1(TreeSplit)), categoryLabel);
		AddControl(GetControls(GetPanel2(TreeSplit)), itemTree);
		AddControl(GetControls(GetPanel2(TreeSplit)), itemLabel);
		SetSize(TreeSplit, new System.Drawing.Size(548, 278));
		SetSplitterDistance(TreeSplit, 215);
		SetTabIndex(TreeSplit, 0);
		SetDockStyle(categoryTree, System.Windows.Forms.DockStyle.Fill);
		SetFont(categoryTree, CreateFont(ResourceStrings.nla(1373226733u, ""), 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134));
		SetFullRowSelect(categoryTree, true);
		SetHideSelection(categoryTree, false);
		SetHotTracking(categoryTree, true);
		SetItemHeight(categoryTree, 23);
		SetLeafOnly(categoryTree, false);
		SetLocation(categoryTree, new System.Drawing.Point(0, 20));
		SetMultiSelect(categoryTree, false);
		SetName(categoryTree, ResourceStrings.nla(4129799281u, ""));
		SetShowLines(categoryTree, false);
		SetSize(categoryTree, new System.Drawing.Size(215, 258));
		SetTabIndex(categoryTree, 0);
		AddAfterSelectHandler(categoryTree, new System.Windows.Forms.TreeViewEventHandler(categoryTree_AfterSelect));
		SetAutoSize(categoryLabel, true);
		SetDockStyle(categoryLabel, System.Windows.Forms.DockStyle.Top);
		SetLocation(categoryLabel, new System.Drawing.Point(0, 0));
		SetName(categoryLabel, ResourceStrings.nla(2763918168u, ""));
		SetSize(categoryLabel, new System.Drawing.Size(72, 20));
		SetTabIndex(categoryLabel, 1);
		SetTag(categoryLabel, ResourceStrings.nla(2041436883u, ""));
		SetControlText(categoryLabel, ResourceStrings.nla(1623585710u, ""));
		SetBackColor(itemTree, System.Drawing.Color.FromArgb(130, 135, 144));
		SetCreateNewTree(itemTree, true);
		SetDockStyle(itemTree, System.Windows.Forms.DockStyle.Fill);
		SetHasBorder(itemTree, true);
		SetImageList(itemTree, null);
		SetLocation(itemTree, new System.Drawing.Point(0, 20));
		SetName(itemTree, ResourceStrings.nla(3850498805u, ""));
		SetScrollable(itemTree, false);
		SelectNewTreeNode(itemTree, null);
		SetSize(itemTree, new System.Drawing.Size(329, 258));
		SetTabIndex(itemTree, 2);
		AddNewTreeAfterSelect(itemTree, new Ocx11.MyNewTree.AfterSelectEventHandler(itemTree_AfterSelect));
		AddNodeDoubleClick(itemTree, new Ocx11.MyNewTree.NodeMouseDoubleClickEventHandler(itemTree_NodeMouseDoubleClick));
		SetAutoSize(itemLabel, true);
		SetDockStyle(itemLabel, System.Windows.Forms.DockStyle.Top);
		SetLocation(itemLabel, new System.Drawing.Point(0, 0));
		SetName(itemLabel, ResourceStrings.nla(2174406958u, ""));
		SetSize(itemLabel, new System.Drawing.Size(65, 20));
		SetTabIndex(itemLabel, 3);
		SetTag(itemLabel, ResourceStrings.nla(1519862279u, ""));
		SetControlText(itemLabel, ResourceStrings.nla(642641826u, ""));
		AddControl(GetControls(ButtonPanel), opButton34);
		AddControl(GetControls(ButtonPanel), expressionLabel);
		AddControl(GetControls(ButtonPanel), opButton28);
		AddControl(GetControls(ButtonPanel), expressionBox);
		AddControl(GetControls(ButtonPanel), opButton18);
		AddControl(GetControls(ButtonPanel), cancelButton);
		AddControl(GetControls(ButtonPanel), opButton17);
		AddControl(GetControls(ButtonPanel), verifyButton);
		AddControl(GetControls(ButtonPanel), opButton27);
		AddControl(GetControls(ButtonPanel), statusLabel);
		AddControl(GetControls(ButtonPanel), opButton33);
		AddControl(GetControls(ButtonPanel), okButton);
		AddControl(GetControls(ButtonPanel), opButton32);
		AddControl(GetControls(ButtonPanel), descriptionBox);
		AddControl(GetControls(ButtonPanel), opButton31);
		AddControl(GetControls(ButtonPanel), descriptionLabel);
		AddControl(GetControls(ButtonPanel), opButton26);
		AddControl(GetControls(ButtonPanel), opButton23);
		AddControl(GetControls(ButtonPanel), opButton25);
		AddControl(GetControls(ButtonPanel), opButton24);
		AddControl(GetControls(ButtonPanel), opButton11);
		AddControl(GetControls(ButtonPanel), opButton12);
		AddControl(GetControls(ButtonPanel), opButton22);
		AddControl(GetControls(ButtonPanel), opButton13);
		AddControl(GetControls(ButtonPanel), opButton21);
		AddControl(GetControls(ButtonPanel), opButton14);
		AddControl(GetControls(ButtonPanel), opButton16);
		AddControl(GetControls(ButtonPanel), opButton15);
		AddControl(GetControls(ButtonPanel), hintLabel);
		SetDockStyle(ButtonPanel, System.Windows.Forms.DockStyle.Fill);
		SetLocation(ButtonPanel, new System.Drawing.Point(0, 0));
		SetName(ButtonPanel, ResourceStrings.nla(1313134971u, ""));
		SetSize(ButtonPanel, new System.Drawing.Size(548, 272));
		SetTabIndex(ButtonPanel, 33);
		SetAnchor(opButton34, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton34, new System.Drawing.Point(484, 74));
		SetName(opButton34, ResourceStrings.nla(2164627864u, ""));
		SetSize(opButton34, new System.Drawing.Size(50, 25));
		SetTabIndex(opButton34, 26);
		SetTag(opButton34, ResourceStrings.nla(3888212815u, ""));
		SetControlText(opButton34, ResourceStrings.nla(1894361873u, ""));
		SetButtonSelectable(opButton34, true);
		AddClickHandler(opButton34, new System.EventHandler(opButton34_Click));
		SetAutoSize(expressionLabel, true);
		SetLocation(expressionLabel, new System.Drawing.Point(6, 107));
		SetName(expressionLabel, ResourceStrings.nla(1022147999u, ""));
		SetSize(expressionLabel, new System.Drawing.Size(83, 20));
		SetTabIndex(expressionLabel, 27);
		SetTag(expressionLabel, ResourceStrings.nla(2202423150u, ""));
		SetControlText(expressionLabel, ResourceStrings.nla(4171480136u, ""));
		SetAnchor(opButton28, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton28, new System.Drawing.Point(484, 49));
		SetName(opButton28, ResourceStrings.nla(1595174376u, ""));
		SetSize(opButton28, new System.Drawing.Size(50, 25));
		SetTabIndex(opButton28, 25);
		SetTag(opButton28, ResourceStrings.nla(34979295u, ""));
		SetControlText(opButton28, ResourceStrings.nla(984487425u, ""));
		SetButtonSelectable(opButton28, true);
		AddClickHandler(opButton28, new System.EventHandler(opButton28_Click));
		SetAnchor(expressionBox, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		SetButtonImage(GetCustomButton(expressionBox), null);
		SetLocation(GetCustomButton(expressionBox), new System.Drawing.Point(436, 1));
		SetName(GetCustomButton(expressionBox), "");
		SetSize(GetCustomButton(expressionBox), new System.Drawing.Size(107, 107));
		SetButtonStyle(GetCustomButton(expressionBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(expressionBox), 1);
		SetButtonTheme(GetCustomButton(expressionBox), MetroThemeStyle.Light);
		SetButtonSelectableState(GetCustomButton(expressionBox), true);
		SetVisible(GetCustomButton(expressionBox), false);
		SetLines(expressionBox, new string[0]);
		SetLocation(expressionBox, new System.Drawing.Point(4, 127));
		SetMaxLength(expressionBox, 32767);
		SetMultiline(expressionBox, true);
		SetName(expressionBox, ResourceStrings.nla(998287675u, ""));
		SetPasswordChar(expressionBox, '\0');
		SetScrollBars(expressionBox, System.Windows.Forms.ScrollBars.Both);
		SetSelectedText(expressionBox, "");
		SetSelectionLength(expressionBox, 0);
		SetSelectionStart(expressionBox, 0);
		SetShortcutsEnabled(expressionBox, true);
		SetSize(expressionBox, new System.Drawing.Size(544, 109));
		SetTabIndex(expressionBox, 28);
		SetTextBoxSelectable(expressionBox, true);
		SetWaterMarkColor(expressionBox, System.Drawing.Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(expressionBox, CreateWaterMarkFont(ResourceStrings.nla(3586354222u, ""), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		SetWordWrap(expressionBox, true);
		AddTextChangedHandler(expressionBox, new System.EventHandler(expressionBox_TextChanged));
		SetAnchor(opButton18, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton18, new System.Drawing.Point(484, 24));
		SetName(opButton18, ResourceStrings.nla(3671476338u, ""));
		SetSize(opButton18, new System.Drawing.Size(50, 25));
		SetTabIndex(opButton18, 24);
		SetTag(opButton18, ResourceStrings.nla(2633325357u, ""));
		SetControlText(opButton18, ResourceStrings.nla(1941224703u, ""));
		SetButtonSelectable(opButton18, true);
		AddClickHandler(opButton18, new System.EventHandler(opButton18_Click));
		SetAnchor(cancelButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(cancelButton, new System.Drawing.Point(459, 242));
		SetName(cancelButton, ResourceStrings.nla(2958824321u, ""));
		SetSize(cancelButton, new System.Drawing.Size(75, 25));
		SetTabIndex(cancelButton, 31);
		SetTag(cancelButton, ResourceStrings.nla(408308569u, ""));
		SetControlText(cancelButton, ResourceStrings.nla(1406330649u, ""));
		SetButtonSelectable(cancelButton, true);
		AddClickHandler(cancelButton, new System.EventHandler(cancelButton_Click));
		SetAnchor(opButton17, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton17, new System.Drawing.Point(453, 24));
		SetName(opButton17, ResourceStrings.nla(3264102428u, ""));
		SetSize(opButton17, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton17, 23);
		SetControlText(opButton17, ResourceStrings.nla(725218195u, ""));
		SetButtonSelectable(opButton17, true);
		AddClickHandler(opButton17, new System.EventHandler(opButton17_Click));
		SetAnchor(verifyButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(verifyButton, new System.Drawing.Point(378, 242));
		SetName(verifyButton, ResourceStrings.nla(3978244285u, ""));
		SetSize(verifyButton, new System.Drawing.Size(75, 25));
		SetTabIndex(verifyButton, 32);
		SetTag(verifyButton, ResourceStrings.nla(2677033849u, ""));
		SetControlText(verifyButton, ResourceStrings.nla(1150768596u, ""));
		SetButtonSelectable(verifyButton, true);
		AddClickHandler(verifyButton, new System.EventHandler(verifyButton_Click));
		SetAnchor(opButton27, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton27, new System.Drawing.Point(453, 49));
		SetName(opButton27, ResourceStrings.nla(791251574u, ""));
		SetSize(opButton27, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton27, 22);
		SetControlText(opButton27, ResourceStrings.nla(2233337834u, ""));
		SetButtonSelectable(opButton27, true);
		AddClickHandler(opButton27, new System.EventHandler(opButton27_Click));
		SetAnchor(statusLabel, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		SetLocation(statusLabel, new System.Drawing.Point(6, 239));
		SetName(statusLabel, ResourceStrings.nla(1656497959u, ""));
		SetSize(statusLabel, new System.Drawing.Size(245, 28));
		SetTabIndex(statusLabel, 0);
		SetAnchor(opButton33, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton33, new System.Drawing.Point(403, 74));
		SetName(opButton33, ResourceStrings.nla(3718975055u, ""));
		SetSize(opButton33, new System.Drawing.Size(75, 25));
		SetTabIndex(opButton33, 21);
		SetTag(opButton33, ResourceStrings.nla(195965562u, ""));
		SetControlText(opButton33, ResourceStrings.nla(3525739204u, ""));
		SetButtonSelectable(opButton33, true);
		AddClickHandler(opButton33, new System.EventHandler(opButton33_Click));
		SetAnchor(okButton, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		SetHighlight(okButton, true);
		SetLocation(okButton, new System.Drawing.Point(297, 242));
		SetName(okButton, ResourceStrings.nla(1003829717u, ""));
		SetSize(okButton, new System.Drawing.Size(75, 25));
		SetTabIndex(okButton, 30);
		SetTag(okButton, ResourceStrings.nla(2406463244u, ""));
		SetControlText(okButton, ResourceStrings.nla(1790513299u, ""));
		SetButtonSelectable(okButton, true);
		AddClickHandler(okButton, new System.EventHandler(okButton_Click));
		SetAnchor(opButton32, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton32, new System.Drawing.Point(353, 74));
		SetName(opButton32, ResourceStrings.nla(2733296901u, ""));
		SetSize(opButton32, new System.Drawing.Size(50, 25));
		SetTabIndex(opButton32, 20);
		SetTag(opButton32, ResourceStrings.nla(1833192780u, ""));
		SetControlText(opButton32, ResourceStrings.nla(3606255384u, ""));
		SetButtonSelectable(opButton32, true);
		AddClickHandler(opButton32, new System.EventHandler(opButton32_Click));
		SetAnchor(descriptionBox, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		SetButtonImage(GetCustomButton(descriptionBox), null);
		SetLocation(GetCustomButton(descriptionBox), new System.Drawing.Point(209, 1));
		SetName(GetCustomButton(descriptionBox), "");
		SetSize(GetCustomButton(descriptionBox), new System.Drawing.Size(73, 73));
		SetButtonStyle(GetCustomButton(descriptionBox), MetroColorStyle.Blue);
		SetTabIndex(GetCustomButton(descriptionBox), 1);
		SetButtonTheme(GetCustomButton(descriptionBox), MetroThemeStyle.Light);
		SetButtonSelectableState(GetCustomButton(descriptionBox), true);
		SetVisible(GetCustomButton(descriptionBox), false);
		SetLines(descriptionBox, new string[0]);
		SetLocation(descriptionBox, new System.Drawing.Point(3, 23));
		SetMaxLength(descriptionBox, 32767);
		SetMultiline(descriptionBox, true);
		SetName(descriptionBox, ResourceStrings.nla(4221213620u, ""));
		SetPasswordChar(descriptionBox, '\0');
		SetReadOnly(descriptionBox, true);
		SetScrollBars(descriptionBox, System.Windows.Forms.ScrollBars.None);
		SetSelectedText(descriptionBox, "");
		SetSelectionLength(descriptionBox, 0);
		SetSelectionStart(descriptionBox, 0);
		SetShortcutsEnabled(descriptionBox, true);
		SetSize(descriptionBox, new System.Drawing.Size(283, 75));
		SetTabIndex(descriptionBox, 5);
		SetTextBoxSelectable(descriptionBox, true);
		SetWaterMarkColor(descriptionBox, System.Drawing.Color.FromArgb(109, 109, 109));
		SetWaterMarkFont(descriptionBox, CreateWaterMarkFont(ResourceStrings.nla(3054301225u, ""), 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel));
		SetWordWrap(descriptionBox, true);
		SetAnchor(opButton31, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton31, new System.Drawing.Point(303, 74));
		SetName(opButton31, ResourceStrings.nla(662129320u, ""));
		SetSize(opButton31, new System.Drawing.Size(50, 25));
		SetTabIndex(opButton31, 19);
		SetTag(opButton31, ResourceStrings.nla(551335455u, ""));
		SetControlText(opButton31, ResourceStrings.nla(1996298025u, ""));
		SetButtonSelectable(opButton31, true);
		AddClickHandler(opButton31, new System.EventHandler(opButton31_Click));
		SetAutoSize(descriptionLabel, true);
		SetLocation(descriptionLabel, new System.Drawing.Point(2, 5));
		SetName(descriptionLabel, ResourceStrings.nla(2534744327u, ""));
		SetSize(descriptionLabel, new System.Drawing.Size(152, 20));
		SetTabIndex(descriptionLabel, 4);
		SetTag(descriptionLabel, ResourceStrings.nla(4195801566u, ""));
		SetControlText(descriptionLabel, ResourceStrings.nla(3327532890u, ""));
		SetAnchor(opButton26, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton26, new System.Drawing.Point(428, 49));
		SetName(opButton26, ResourceStrings.nla(2732857376u, ""));
		SetSize(opButton26, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton26, 18);
		SetControlText(opButton26, ResourceStrings.nla(3677263106u, ""));
		SetButtonSelectable(opButton26, true);
		AddClickHandler(opButton26, new System.EventHandler(opButton26_Click));
		SetAnchor(opButton23, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton23, new System.Drawing.Point(353, 49));
		SetName(opButton23, ResourceStrings.nla(2188694000u, ""));
		SetSize(opButton23, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton23, 15);
		SetControlText(opButton23, ResourceStrings.nla(2175273931u, ""));
		SetButtonSelectable(opButton23, true);
		AddClickHandler(opButton23, new System.EventHandler(opButton23_Click));
		SetAnchor(opButton25, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton25, new System.Drawing.Point(403, 49));
		SetName(opButton25, ResourceStrings.nla(458442365u, ""));
		SetSize(opButton25, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton25, 17);
		SetControlText(opButton25, ResourceStrings.nla(3417993876u, ""));
		SetButtonSelectable(opButton25, true);
		AddClickHandler(opButton25, new System.EventHandler(opButton25_Click));
		SetAnchor(opButton24, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton24, new System.Drawing.Point(378, 49));
		SetName(opButton24, ResourceStrings.nla(4068599094u, ""));
		SetSize(opButton24, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton24, 16);
		SetControlText(opButton24, ResourceStrings.nla(1057494045u, ""));
		SetButtonSelectable(opButton24, true);
		AddClickHandler(opButton24, new System.EventHandler(opButton24_Click));
		SetAnchor(opButton11, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton11, new System.Drawing.Point(303, 24));
		SetName(opButton11, ResourceStrings.nla(2879765577u, ""));
		SetSize(opButton11, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton11, 7);
		SetControlText(opButton11, ResourceStrings.nla(1619240512u, ""));
		SetButtonSelectable(opButton11, true);
		AddClickHandler(opButton11, new System.EventHandler(opButton11_Click));
		SetAnchor(opButton12, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton12, new System.Drawing.Point(328, 24));
		SetName(opButton12, ResourceStrings.nla(927139858u, ""));
		SetSize(opButton12, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton12, 8);
		SetControlText(opButton12, ResourceStrings.nla(659915852u, ""));
		SetButtonSelectable(opButton12, true);
		AddClickHandler(opButton12, new System.EventHandler(opButton12_Click));
		SetAnchor(opButton22, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton22, new System.Drawing.Point(328, 49));
		SetName(opButton22, ResourceStrings.nla(4183956173u, ""));
		SetSize(opButton22, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton22, 14);
		SetControlText(opButton22, ResourceStrings.nla(576739601u, ""));
		SetButtonSelectable(opButton22, true);
		AddClickHandler(opButton22, new System.EventHandler(opButton22_Click));
		SetAnchor(opButton13, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton13, new System.Drawing.Point(353, 24));
		SetName(opButton13, ResourceStrings.nla(2489631462u, ""));
		SetSize(opButton13, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton13, 9);
		SetControlText(opButton13, ResourceStrings.nla(1876536783u, ""));
		SetButtonSelectable(opButton13, true);
		AddClickHandler(opButton13, new System.EventHandler(opButton13_Click));
		SetAnchor(opButton21, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton21, new System.Drawing.Point(303, 49));
		SetName(opButton21, ResourceStrings.nla(2559456581u, ""));
		SetSize(opButton21, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton21, 13);
		SetControlText(opButton21, ResourceStrings.nla(232864239u, ""));
		SetButtonSelectable(opButton21, true);
		AddClickHandler(opButton21, new System.EventHandler(opButton21_Click));
		SetAnchor(opButton14, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton14, new System.Drawing.Point(378, 24));
		SetName(opButton14, ResourceStrings.nla(377402576u, ""));
		SetSize(opButton14, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton14, 10);
		SetControlText(opButton14, ResourceStrings.nla(1791480831u, ""));
		SetButtonSelectable(opButton14, true);
		AddClickHandler(opButton14, new System.EventHandler(opButton14_Click));
		SetAnchor(opButton16, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton16, new System.Drawing.Point(428, 24));
		SetName(opButton16, ResourceStrings.nla(2942118237u, ""));
		SetSize(opButton16, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton16, 12);
		SetControlText(opButton16, ResourceStrings.nla(1407197622u, ""));
		SetButtonSelectable(opButton16, true);
		AddClickHandler(opButton16, new System.EventHandler(opButton16_Click));
		SetAnchor(opButton15, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetLocation(opButton15, new System.Drawing.Point(403, 24));
		SetName(opButton15, ResourceStrings.nla(2559097654u, ""));
		SetSize(opButton15, new System.Drawing.Size(25, 25));
		SetTabIndex(opButton15, 11);
		SetControlText(opButton15, ResourceStrings.nla(4018677322u, ""));
		SetButtonSelectable(opButton15, true);
		AddClickHandler(opButton15, new System.EventHandler(opButton15_Click));
		SetAnchor(hintLabel, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		SetAutoSize(hintLabel, true);
		SetLocation(hintLabel, new System.Drawing.Point(301, 5));
		SetName(hintLabel, ResourceStrings.nla(603028556u, ""));
		SetSize(hintLabel, new System.Drawing.Size(72, 20));
		SetTabIndex(hintLabel, 6);
		SetTag(hintLabel, ResourceStrings.nla(2349981224u, ""));
		SetControlText(hintLabel, ResourceStrings.nla(2077443464u, ""));
		SetAutoScaleDimensions(this, new System.Drawing.SizeF(6f, 12f));
		SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
		SetClientSize(this, new System.Drawing.Size(550, 608));
		AddControl(GetFormControls(this), MainSplit);
		SetIcon(this, (System.Drawing.Icon)GetResourceObject(resources, ResourceStrings.nla(3184156420u, "")));
		SetControlName(this, ResourceStrings.nla(3482485620u, ""));
		SetPadding(this, new System.Windows.Forms.Padding(1, 34, 1, 20));
		SetResizable(this, true);
		SetStartPosition(this, System.Windows.Forms.FormStartPosition.CenterParent);
		SetControlText(this, ResourceStrings.nla(92675832u, ""));
		AddLoadHandler(this, new System.EventHandler(ExpressionEditorForm_Load));
		ResumeLayoutOf(GetPanel1(MainSplit), false);
		ResumeLayoutOf(GetPanel2(MainSplit), false);
		EndInit(MainSplit);
		ResumeLayoutOf(MainSplit, false);
		ResumeLayoutOf(GetPanel1(TreeSplit), false);
		PerformLayout(GetPanel1(TreeSplit));
		ResumeLayoutOf(GetPanel2(TreeSplit), false);
		PerformLayout(GetPanel2(TreeSplit));
		EndInit(TreeSplit);
		ResumeLayoutOf(TreeSplit, false);
		ResumeLayoutOf(ButtonPanel, false);
		PerformLayout(ButtonPanel);
		ResumeFormLayout(this, false);
	}
	internal static cExpressionWrapper CreateExpressionWrapper() {
		return new cExpressionWrapper();
	}
	internal static System.Xml.XmlDocument CreateXmlDocument() {
		return new System.Xml.XmlDocument();
	}
	/// <summary>
	/// ShowDialog blocks until the form closes. It returns the DialogResult set by the OK or cancel
	/// handler, or Cancel when the window is closed another way.
	/// </summary>
	internal static System.Windows.Forms.DialogResult ShowDialogFor(System.Windows.Forms.Form form, System.Windows.Forms.IWin32Window owner) {
		return form.ShowDialog(owner);
	}
	internal static void SetControlText(System.Windows.Forms.Control control, string text) {
		control.Text = text;
	}
	internal static void ConnectExpression(cExpressionWrapper wrapper, CESTypeConnState connState) {
		wrapper.Conn(connState);
	}
	internal static bool IsNullOrEmpty(string text) {
		return string.IsNullOrEmpty(text);
	}
	internal static bool SetReturnType(cExpressionWrapper wrapper, string value) {
		return wrapper.setRt(value);
	}
	/// <summary>
	/// Throws NullReferenceException on null, unlike IsNullOrEmpty.
	/// </summary>
	internal static int GetLength(string text) {
		return text.Length;
	}
	internal static bool SetDataSource(cExpressionWrapper wrapper, string value) {
		return wrapper.setDts(value);
	}
	internal static string GetMessage(System.Exception ex) {
		return ex.Message;
	}
	internal static void SetOptionExists(cExpressionWrapper wrapper, CESType_ExpOptionExists value) {
		wrapper.expOptionExists = value;
	}
	internal static int GetErrNumber(ESBaseObj obj) {
		return obj.ErrNumber;
	}
	internal static string GetErrDescription(ESBaseObj obj) {
		return obj.ErrDescription;
	}
	internal static System.Windows.Forms.TreeNodeCollection GetTreeNodes(System.Windows.Forms.TreeView tree) {
		return tree.Nodes;
	}
	internal static int GetNodeCount(System.Windows.Forms.TreeNodeCollection nodes) {
		return nodes.Count;
	}
	internal static System.Windows.Forms.TreeNode GetNodeAt(System.Windows.Forms.TreeNodeCollection nodes, int index) {
		return nodes[index];
	}
	internal static void SelectTreeNode(System.Windows.Forms.TreeView tree, System.Windows.Forms.TreeNode node) {
		tree.SelectedNode = node;
	}
	internal static System.Windows.Forms.TreeNodeCollection GetNewTreeNodes(Ocx11.MyNewTree tree) {
		return tree.Nodes;
	}
	internal static void SelectNewTreeNode(Ocx11.MyNewTree tree, System.Windows.Forms.TreeNode node) {
		tree.SelectedNode = node;
	}
	internal static System.Xml.XmlElement CreateElement(System.Xml.XmlDocument document, string name) {
		return document.CreateElement(name);
	}
	internal static string[] SplitText(string text, char[] separators) {
		return text.Split(separators);
	}
	internal static string GetOptionsDataType(cExpressionWrapper wrapper, string name) {
		return wrapper.GetOptions_DT(name);
	}
	internal static void LoadXmlText(System.Xml.XmlDocument document, string xml) {
		document.LoadXml(xml);
	}
	internal static System.Xml.XmlElement GetDocumentElement(System.Xml.XmlDocument document) {
		return document.DocumentElement;
	}
	/// <summary>
	/// If the child already sits in a tree, AppendChild removes it from there first; BuildOptions
	/// relies on this move.
	/// </summary>
	internal static System.Xml.XmlNode AppendChildNode(System.Xml.XmlNode parent, System.Xml.XmlNode child) {
		return parent.AppendChild(child);
	}
	internal static string GetOptionsRtts(cExpressionWrapper wrapper, string names, bool first, bool second) {
		return wrapper.GetOptions_rtts(names, first, second);
	}
	internal static string GetAllOptions(cExpressionWrapper wrapper) {
		return wrapper.GetOptions();
	}
	internal static System.Xml.XmlNode GetFirstChild(System.Xml.XmlNode node) {
		return node.FirstChild;
	}
	internal static bool HasChildren(System.Xml.XmlNode node) {
		return node.HasChildNodes;
	}
	internal static void ClearTree(Ocx11.MyTree tree) {
		tree.Clear();
	}
	/// <summary>
	/// The XPath is evaluated relative to the given node.
	/// </summary>
	internal static System.Xml.XmlNodeList SelectNodes(System.Xml.XmlNode node, string xpath) {
		return node.SelectNodes(xpath);
	}
	internal static System.Collections.IEnumerator GetEnumerator(System.Xml.XmlNodeList list) {
		return list.GetEnumerator();
	}
	internal static object GetCurrent(System.Collections.IEnumerator enumerator) {
		return enumerator.Current;
	}
	internal static string GetAttributeValue(System.Xml.XmlElement element, string name) {
		return element.GetAttribute(name);
	}
	internal static System.Xml.XmlNode GetParentNode(System.Xml.XmlNode node) {
		return node.ParentNode;
	}
	internal static string GetNodeName(System.Xml.XmlNode node) {
		return node.Name;
	}
	internal static bool IsNotEqual(string left, string right) {
		return left != right;
	}
	internal static int GetNodeAttrInt(System.Xml.XmlElement element, string name, int defaultValue) {
		return Pubfunc.getNodeAttr(element, name, defaultValue);
	}
	internal static TreeNode AddTreeNode(Ocx11.MyTree tree, string key, string text, string parentKey, string image, string selectedImage, bool leaf, bool isChecked, bool expanded, System.Drawing.Color color, int index) {
		return tree.AddNode(key, text, parentKey, image, selectedImage, leaf, isChecked, expanded, color, index);
	}
	internal static bool MoveNext(System.Collections.IEnumerator enumerator) {
		return enumerator.MoveNext();
	}
	internal static void DisposeItem(System.IDisposable item) {
		item.Dispose();
	}
	internal static void SetVisible(System.Windows.Forms.Control control, bool visible) {
		control.Visible = visible;
	}
	internal static System.Windows.Forms.TreeNode GetEventNode(System.Windows.Forms.TreeViewEventArgs e) {
		return e.Node;
	}
	internal static string GetNodeKey(System.Windows.Forms.TreeNode node) {
		return node.Name;
	}
	internal static string ConcatThree(string first, string second, string third) {
		return first + second + third;
	}
	/// <summary>
	/// Returns the first match in document order, or null when nothing matches.
	/// </summary>
	internal static System.Xml.XmlNode SelectSingleNode(System.Xml.XmlNode node, string xpath) {
		return node.SelectSingleNode(xpath);
	}
	internal static string GetExceptionSource(System.Exception ex) {
		return ex.Source;
	}
	internal static void ClearNewTree(Ocx11.MyNewTree tree) {
		tree.Clear();
	}
	internal static int GetCount(System.Xml.XmlNodeList list) {
		return list.Count;
	}
	internal static System.Xml.XmlNodeList GetChildNodes(System.Xml.XmlNode node) {
		return node.ChildNodes;
	}
	internal static System.Windows.Forms.TreeNode AddFunctionNode(Ocx11.MyNewTree tree, string key, string text, string parentKey, string image, string selectedImage, bool leaf, bool isChecked, bool expanded, int index) {
		return tree.AddNode(key, text, parentKey, image, selectedImage, leaf, isChecked, expanded, index);
	}
	internal static System.Xml.XmlNode GetItemAt(System.Xml.XmlNodeList list, int index) {
		return list.Item(index);
	}
	internal static System.Xml.XmlNodeType GetNodeType(System.Xml.XmlNode node) {
		return node.NodeType;
	}
	internal static string GetNodeAttrText(System.Xml.XmlNode node, string name, string defaultValue) {
		return Pubfunc.getNodeAttr(node, name, defaultValue);
	}
	internal static void SetScrollable(Ocx11.MyNewTree tree, bool scrollable) {
		tree.Scrollable = scrollable;
	}
	internal static string GetNodeText(System.Windows.Forms.TreeNode node) {
		return node.Text;
	}
	internal static string GetElementAttr(System.Xml.XmlElement element, string name, string defaultValue) {
		return Pubfunc.getNodeAttr(element, name, defaultValue);
	}
	internal static System.Windows.Forms.TreeNode GetCurrentNode(Ocx11.MyNewTree tree) {
		return tree.CurrentNode();
	}
	internal static bool IsEqual(string left, string right) {
		return left == right;
	}
	internal static string GetNewLine() {
		return System.Environment.NewLine;
	}
	internal static string ConcatTwo(string first, string second) {
		return first + second;
	}
	/// <summary>
	/// String.IndexOf(string) uses a culture-sensitive comparison.
	/// </summary>
	internal static int IndexOfText(string text, string value) {
		return text.IndexOf(value);
	}
	internal static int LastIndexOfText(string text, string value) {
		return text.LastIndexOf(value);
	}
	internal static string ReplaceText(string text, string oldValue, string newValue) {
		return text.Replace(oldValue, newValue);
	}
	internal static int GetSelectionLength(MetroTextBox textBox) {
		return textBox.SelectionLength;
	}
	internal static int GetSelectionStart(MetroTextBox textBox) {
		return textBox.SelectionStart;
	}
	internal static string GetText(System.Windows.Forms.Control control) {
		return control.Text;
	}
	internal static void SetSelectionStart(MetroTextBox textBox, int start) {
		textBox.SelectionStart = start;
	}
	/// <summary>
	/// Throws ArgumentOutOfRangeException when start + length passes the end; SelectNextPlaceholder
	/// checks the bound before calling it.
	/// </summary>
	internal static string Substring(string text, int start, int length) {
		return text.Substring(start, length);
	}
	internal static string SubstringFrom(string text, int start) {
		return text.Substring(start);
	}
	internal static string ConcatFour(string first, string second, string third, string fourth) {
		return first + second + third + fourth;
	}
	internal static void SetSelectedText(MetroTextBox textBox, string text) {
		textBox.SelectedText = text;
	}
	internal static bool FocusControl(System.Windows.Forms.Control control) {
		return control.Focus();
	}
	internal static void SetEnabled(System.Windows.Forms.Control control, bool enabled) {
		control.Enabled = enabled;
	}
	/// <summary>
	/// Returns -1 when value does not occur at or after start.
	/// </summary>
	internal static int IndexOfFrom(string text, string value, int start) {
		return text.IndexOf(value, start);
	}
	internal static void SetSelectionLength(MetroTextBox textBox, int length) {
		textBox.SelectionLength = length;
	}
	internal static void SetDialogResult(System.Windows.Forms.Form form, System.Windows.Forms.DialogResult result) {
		form.DialogResult = result;
	}
	/// <summary>
	/// For a form shown with ShowDialog, Close ends the modal loop, and the DialogResult set just
	/// before becomes the return value of ShowDialog.
	/// </summary>
	internal static void CloseForm(System.Windows.Forms.Form form) {
		form.Close();
	}
	/// <summary>
	/// Removes leading and trailing white space only.
	/// </summary>
	internal static string TrimText(string text) {
		return text.Trim();
	}
	/// <summary>
	/// message, flag and resultType are ref arguments that the wrapper can write.
	/// </summary>
	internal static bool VerifyExpression(cExpressionWrapper wrapper, int expectedType, string expression, ref string message, ref bool flag, ref int resultType) {
		return wrapper.Verify(expectedType, expression, ref message, ref flag, ref resultType);
	}
	internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle) {
		return System.Type.GetTypeFromHandle(handle);
	}
	internal static System.ComponentModel.ComponentResourceManager CreateResourceManager(System.Type type) {
		return new System.ComponentModel.ComponentResourceManager(type);
	}
	internal static System.Windows.Forms.SplitContainer CreateSplitContainer() {
		return new System.Windows.Forms.SplitContainer();
	}
	internal static Ocx11.MyTree CreateMyTree() {
		return new Ocx11.MyTree();
	}
	internal static MetroLabel CreateMetroLabel() {
		return new MetroLabel();
	}
	internal static Ocx11.MyNewTree CreateMyNewTree() {
		return new Ocx11.MyNewTree();
	}
	internal static System.Windows.Forms.Panel CreatePanel() {
		return new System.Windows.Forms.Panel();
	}
	internal static MetroButton CreateMetroButton() {
		return new MetroButton();
	}
	internal static MetroTextBox CreateMetroTextBox() {
		return new MetroTextBox();
	}
	internal static void BeginInit(System.ComponentModel.ISupportInitialize component) {
		component.BeginInit();
	}
	internal static System.Windows.Forms.SplitterPanel GetPanel1(System.Windows.Forms.SplitContainer split) {
		return split.Panel1;
	}
	internal static void SuspendLayoutOf(System.Windows.Forms.Control control) {
		control.SuspendLayout();
	}
	internal static System.Windows.Forms.SplitterPanel GetPanel2(System.Windows.Forms.SplitContainer split) {
		return split.Panel2;
	}
	internal static void SuspendFormLayout(System.Windows.Forms.Control control) {
		control.SuspendLayout();
	}
	internal static void SetBackColor(System.Windows.Forms.Control control, System.Drawing.Color color) {
		control.BackColor = color;
	}
	internal static void SetSplitDock(System.Windows.Forms.SplitContainer split, System.Windows.Forms.DockStyle dock) {
		split.Dock = dock;
	}
	internal static void SetLocation(System.Windows.Forms.Control control, System.Drawing.Point location) {
		control.Location = location;
	}
	internal static void SetMinimumSize(System.Windows.Forms.Control control, System.Drawing.Size size) {
		control.MinimumSize = size;
	}
	internal static void SetName(System.Windows.Forms.Control control, string name) {
		control.Name = name;
	}
	internal static void SetOrientation(System.Windows.Forms.SplitContainer split, System.Windows.Forms.Orientation orientation) {
		split.Orientation = orientation;
	}
	internal static System.Windows.Forms.Control.ControlCollection GetControls(System.Windows.Forms.Control control) {
		return control.Controls;
	}
	internal static void AddControl(System.Windows.Forms.Control.ControlCollection controls, System.Windows.Forms.Control control) {
		controls.Add(control);
	}
	internal static void SetPanel1MinSize(System.Windows.Forms.SplitContainer split, int size) {
		split.Panel1MinSize = size;
	}
	internal static void SetPanel2MinSize(System.Windows.Forms.SplitContainer split, int size) {
		split.Panel2MinSize = size;
	}
	internal static void SetSize(System.Windows.Forms.Control control, System.Drawing.Size size) {
		control.Size = size;
	}
	internal static void SetSplitterDistance(System.Windows.Forms.SplitContainer split, int distance) {
		split.SplitterDistance = distance;
	}
	internal static void SetTabIndex(System.Windows.Forms.Control control, int index) {
		control.TabIndex = index;
	}
	internal static void SetDockStyle(System.Windows.Forms.Control control, System.Windows.Forms.DockStyle dock) {
		control.Dock = dock;
	}
	internal static System.Drawing.Font CreateFont(string family, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit, byte charSet) {
		return new System.Drawing.Font(family, size, style, unit, charSet);
	}
	internal static void SetFont(System.Windows.Forms.Control control, System.Drawing.Font font) {
		control.Font = font;
	}
	internal static void SetFullRowSelect(System.Windows.Forms.TreeView tree, bool value) {
		tree.FullRowSelect = value;
	}
	internal static void SetHideSelection(System.Windows.Forms.TreeView tree, bool value) {
		tree.HideSelection = value;
	}
	internal static void SetHotTracking(System.Windows.Forms.TreeView tree, bool value) {
		tree.HotTracking = value;
	}
	internal static void SetItemHeight(System.Windows.Forms.TreeView tree, int height) {
		tree.ItemHeight = height;
	}
	internal static void SetLeafOnly(Ocx11.MyTree tree, bool value) {
		tree.LeafOnly = value;
	}
	internal static void SetMultiSelect(Ocx11.MyTree tree, bool value) {
		tree.MultiSelect = value;
	}
	internal static void SetShowLines(System.Windows.Forms.TreeView tree, bool value) {
		tree.ShowLines = value;
	}
	internal static void AddAfterSelectHandler(System.Windows.Forms.TreeView tree, System.Windows.Forms.TreeViewEventHandler handler) {
		tree.AfterSelect += handler;
	}
	internal static void SetAutoSize(System.Windows.Forms.Control control, bool value) {
		control.AutoSize = value;
	}
	internal static void SetTag(System.Windows.Forms.Control control, object tag) {
		control.Tag = tag;
	}
	internal static void SetCreateNewTree(Ocx11.MyNewTree tree, bool value) {
		tree.CreateNewTree = value;
	}
	internal static void SetHasBorder(Ocx11.MyNewTree tree, bool value) {
		tree.HasBorder = value;
	}
	internal static void SetImageList(Ocx11.MyNewTree tree, System.Windows.Forms.ImageList images) {
		tree.ImgTreeList = images;
	}
	internal static void AddNewTreeAfterSelect(Ocx11.MyNewTree tree, Ocx11.MyNewTree.AfterSelectEventHandler handler) {
		tree.AfterSelect += handler;
	}
	internal static void AddNodeDoubleClick(Ocx11.MyNewTree tree, Ocx11.MyNewTree.NodeMouseDoubleClickEventHandler handler) {
		tree.NodeMouseDoubleClick += handler;
	}
	internal static void SetAnchor(System.Windows.Forms.Control control, System.Windows.Forms.AnchorStyles anchor) {
		control.Anchor = anchor;
	}
	internal static void SetButtonSelectable(MetroButton button, bool value) {
		button.UseSelectable = value;
	}
	internal static void AddClickHandler(System.Windows.Forms.Control control, System.EventHandler handler) {
		control.Click += handler;
	}
	internal static MetroTextBox.MetroTextButton GetCustomButton(MetroTextBox textBox) {
		return textBox.CustomButton;
	}
	internal static void SetButtonImage(MetroTextBox.MetroTextButton button, System.Drawing.Image image) {
		button.Image = image;
	}
	internal static void SetButtonStyle(MetroTextBox.MetroTextButton button, MetroColorStyle style) {
		button.Style = style;
	}
	internal static void SetButtonTheme(MetroTextBox.MetroTextButton button, MetroThemeStyle theme) {
		button.Theme = theme;
	}
	internal static void SetButtonSelectableState(MetroTextBox.MetroTextButton button, bool value) {
		button.UseSelectable = value;
	}
	internal static void SetLines(MetroTextBox textBox, string[] lines) {
		textBox.Lines = lines;
	}
	internal static void SetMaxLength(MetroTextBox textBox, int length) {
		textBox.MaxLength = length;
	}
	internal static void SetMultiline(MetroTextBox textBox, bool value) {
		textBox.Multiline = value;
	}
	internal static void SetPasswordChar(MetroTextBox textBox, char value) {
		textBox.PasswordChar = value;
	}
	internal static void SetScrollBars(MetroTextBox textBox, System.Windows.Forms.ScrollBars scrollBars) {
		textBox.ScrollBars = scrollBars;
	}
	internal static void SetShortcutsEnabled(MetroTextBox textBox, bool value) {
		textBox.ShortcutsEnabled = value;
	}
	internal static void SetTextBoxSelectable(MetroTextBox textBox, bool value) {
		textBox.UseSelectable = value;
	}
	internal static void SetWaterMarkColor(MetroTextBox textBox, System.Drawing.Color color) {
		textBox.WaterMarkColor = color;
	}
	internal static System.Drawing.Font CreateWaterMarkFont(string family, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit) {
		return new System.Drawing.Font(family, size, style, unit);
	}
	internal static void SetWaterMarkFont(MetroTextBox textBox, System.Drawing.Font font) {
		textBox.WaterMarkFont = font;
	}
	internal static void SetWordWrap(MetroTextBox textBox, bool value) {
		textBox.WordWrap = value;
	}
	internal static void AddTextChangedHandler(System.Windows.Forms.Control control, System.EventHandler handler) {
		control.TextChanged += handler;
	}
	internal static void SetHighlight(MetroButton button, bool value) {
		button.Highlight = value;
	}
	internal static void SetReadOnly(MetroTextBox textBox, bool value) {
		textBox.ReadOnly = value;
	}
	internal static void SetAutoScaleDimensions(System.Windows.Forms.ContainerControl control, System.Drawing.SizeF dimensions) {
		control.AutoScaleDimensions = dimensions;
	}
	internal static void SetAutoScaleMode(System.Windows.Forms.ContainerControl control, System.Windows.Forms.AutoScaleMode mode) {
		control.AutoScaleMode = mode;
	}
	internal static void SetClientSize(System.Windows.Forms.Form form, System.Drawing.Size size) {
		form.ClientSize = size;
	}
	internal static System.Windows.Forms.Control.ControlCollection GetFormControls(System.Windows.Forms.Control control) {
		return control.Controls;
	}
	internal static object GetResourceObject(System.Resources.ResourceManager resources, string name) {
		return resources.GetObject(name);
	}
	internal static void SetIcon(System.Windows.Forms.Form form, System.Drawing.Icon icon) {
		form.Icon = icon;
	}
	internal static void SetControlName(System.Windows.Forms.Control control, string name) {
		control.Name = name;
	}
	internal static void SetPadding(MetroForm form, System.Windows.Forms.Padding padding) {
		form.Padding = padding;
	}
	internal static void SetResizable(MetroForm form, bool value) {
		form.Resizable = value;
	}
	internal static void SetStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position) {
		form.StartPosition = position;
	}
	internal static void AddLoadHandler(System.Windows.Forms.Form form, System.EventHandler handler) {
		form.Load += handler;
	}
	/// <summary>
	/// ResumeLayout(false) resumes without an immediate layout pass; InitializeComponent calls
	/// PerformLayout explicitly where a pass is needed.
	/// </summary>
	internal static void ResumeLayoutOf(System.Windows.Forms.Control control, bool performLayout) {
		control.ResumeLayout(performLayout);
	}
	internal static void EndInit(System.ComponentModel.ISupportInitialize component) {
		component.EndInit();
	}
	internal static void PerformLayout(System.Windows.Forms.Control control) {
		control.PerformLayout();
	}
	internal static void ResumeFormLayout(System.Windows.Forms.Control control, bool performLayout) {
		control.ResumeLayout(performLayout);
	}
}
