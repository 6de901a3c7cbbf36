/*
 * A modal WinForms dialog for building an expression. The caller passes the expression text, the
 * datasets and the root through ShowEditor, which stores them in fields and shows the form. The
 * Load handler hands them to the cExpressionWrapper, merges the option XML it returns under one
 * XDoc element, and fills the left tree from it. Picking a tree item fills the operand tree.
 * Double-clicking an operand or pressing an operator button edits the text box. OK runs Verify on
 * the text and only then copies the fields back to the caller's ref arguments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ocx11;
using System.Xml;
using Coexp;

/// <summary>
/// 表达式实例参数编辑
/// </summary>
internal class ExpressionEditor : BaseForm
{
    public ExpressionEditor()
    {
        // Besides building the controls, this wires the Load event, so the form only fills its
        // trees if this call stays in the constructor.
        this.InitializeComponent();
    }

    /// <summary>
    /// One wrapper instance per dialog: it is connected in Load and then used for option lookup and
    /// for every Verify call.
    /// </summary>
    cExpressionWrapper subESExpHand = new cExpressionWrapper();
    private enum TreeItemSource : int
    {
        esRttsInThisRpt = 0,
        esDataTable = 1,
        esInput = 2,
        esOther = 3
    }
    /// <summary>
    /// Initial expression text from the caller; after OK it holds the normalized result that
    /// ShowEditor hands back.
    /// </summary>
    string m_ExpInnerStr;
    /// <summary>
    /// Comma-separated dataset names; LoadOptionXml asks the wrapper for the options of each one in
    /// turn.
    /// </summary>
    string m_DtsStr;
    string m_ExpVerb_eso;
    Enum_esExpUseFor m_ExpUseFor ;
    /// <summary>
    /// Scratch document: each LoadXml replaces its contents, but it also owns Xitem_root, which is
    /// not attached to it and so survives the reloads.
    /// </summary>
    XmlDocument Xdoc = new XmlDocument();
    /// <summary>
    /// Detached XDoc element that collects every option subtree; both trees and the description box
    /// query it.
    /// </summary>
    XmlElement Xitem_root ;
    private CESType_ExpOptionExists expOptionExists;
    string m_ExpVerb;
    /// <summary>
    /// Required result type, passed to Verify as an int; it comes from ShowEditor's parameter named
    /// dataLen.
    /// </summary>
    Enum_ExpDataType m_dataType;
    bool m_bWritable;
    /// <summary>
    /// Filled by Verify and returned to the caller as dataType; if OK is pressed on blank text,
    /// Verify never runs and this keeps its earlier value.
    /// </summary>
    int m_dataLen;

    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.SplitContainer MainSplit;
    internal System.Windows.Forms.SplitContainer TreeSplit;
    private Ocx11.MyTree treeEsOperList;
    private MetroFramework.Controls.MetroLabel lblOperList;
    private Ocx11.MyNewTree ndqEsObjectList;
    private MetroFramework.Controls.MetroLabel lblObjectList;
    internal System.Windows.Forms.Panel ButtonPanel;
    private MetroFramework.Controls.MetroButton btnNot;
    private MetroFramework.Controls.MetroLabel lblExpression;
    private MetroFramework.Controls.MetroButton btnElse;
    private MetroFramework.Controls.MetroTextBox txtEsExpString;
    private MetroFramework.Controls.MetroButton btnIf;
    private MetroFramework.Controls.MetroButton btnCancel;
    private MetroFramework.Controls.MetroButton btnComma;
    private MetroFramework.Controls.MetroButton btnCheck;
    private MetroFramework.Controls.MetroButton btnMod;
    internal MetroFramework.Controls.MetroLabel StatusLabel;
    private MetroFramework.Controls.MetroButton btnIsNull;
    private MetroFramework.Controls.MetroButton btnOk;
    private MetroFramework.Controls.MetroButton btnOr;
    private MetroFramework.Controls.MetroTextBox txtItemDesc;
    private MetroFramework.Controls.MetroButton btnAnd;
    private MetroFramework.Controls.MetroLabel lblItemDesc;
    private MetroFramework.Controls.MetroButton btnNotEqual;
    private MetroFramework.Controls.MetroButton btnEqual;
    private MetroFramework.Controls.MetroButton btnGreatEqual;
    private MetroFramework.Controls.MetroLabel lblOperators;
    private MetroFramework.Controls.MetroButton btnLessEqual;
    private MetroFramework.Controls.MetroButton btnAdd;
    private MetroFramework.Controls.MetroButton btnSub;
    private MetroFramework.Controls.MetroButton btnGreat;
    private MetroFramework.Controls.MetroButton btnLeftBracket;
    private MetroFramework.Controls.MetroButton btnLess;
    private MetroFramework.Controls.MetroButton btnRightBracket;
    private MetroFramework.Controls.MetroButton btnDiv;
    private MetroFramework.Controls.MetroButton btnMul;

    /// <summary>
    /// 编辑一个表达式:上传表达式的文本部分和数据集部分(DtsStr)
    /// </summary>
    /// <param name="owner">父窗体</param>
    /// <param name="ExpInnerStr">表达式(文本结构)</param>
    /// <param name="writable">结果是否允许赋值</param>
    /// <param name="dataType">返回表达式结果的数据类型</param>
    /// <param name="DtsStr">可用数据集,以逗号分隔</param>
    /// <param name="sExpVerb">连接所用的域</param>
    /// <param name="expUseFor">表达式用途选项</param>
    /// <param name="dataLen">验证表达式时所用的数据类型</param>
    /// <param name="sExpVerb_eso">运算根</param>
    /// <returns></returns>
    public DialogResult ShowEditor(
        Form owner,
        ref string ExpInnerStr, ref bool writable, ref Enum_ExpDataType dataType,ref string DtsStr, 
        string sExpVerb, Enum_esExpUseFor expUseFor = Enum_esExpUseFor.esr_Normal, Enum_ExpDataType dataLen = (Enum_ExpDataType.esData_varchar),
        string sExpVerb_eso= "")
    {
        DialogResult sysRet = default(DialogResult);

        // Inputs are parked in fields because the Load handler and the button handlers, not this
        // method, consume them.
        m_DtsStr = DtsStr;
        m_ExpVerb_eso = sExpVerb_eso;
        m_ExpUseFor = expUseFor;
        m_dataType = dataLen;
        m_ExpInnerStr = ExpInnerStr;
        m_bWritable = writable;
        m_ExpVerb = sExpVerb;
        // ShowDialog blocks until the form closes; the Load handler runs inside this call.
        sysRet = ShowDialog(owner);
        if (sysRet == DialogResult.OK)
        {
            // The caller's ref arguments change only when the dialog ends with OK; on Cancel they
            // keep what was passed in.
            ExpInnerStr = m_ExpInnerStr ;
            writable = m_bWritable;
            dataType = (Enum_ExpDataType)m_dataLen;
        }

        return sysRet;
    }

    private void UICESExpCenterDlg_Load(object sender, System.EventArgs e)
    {
        this.Text = LocalizationHelper.TranslateKey("ExpressionEditor", "表达式编辑");
        CESTypeConnState connInfo = AppState.ConnectionState;
        // The connection handed to the wrapper takes the domain from sExpVerb.
        connInfo.sDomain = this.m_ExpVerb;

        subESExpHand.Conn(connInfo);

        // If setting the root or the datasets throws, the warning is shown and Load returns early,
        // so no trees are filled.
        try
        {
            //处理运算根
            if (!string.IsNullOrEmpty(m_ExpVerb_eso))
            {
                subESExpHand.setRt(m_ExpVerb_eso);
            }

            //处理可用数据集
            if (m_DtsStr.Length > 0)
            {
                subESExpHand.setDts(m_DtsStr);
            }
        }
        catch (Exception exp)
        {
            MessageHelper.ShowWarning(exp.Message, false, "");
            return;
        }
        
        //\\设置自身的表达式选项-存在性
        expOptionExists.hasDT_SysVar_Rep = false;
        expOptionExists.hasInputVar = false;
        expOptionExists.hasSysVar_Rep = false;
        expOptionExists.hasSysVar_User = false;
        switch (m_ExpUseFor)
        {
            case Enum_esExpUseFor.esr_PutOutVaule:
                expOptionExists.hasDT_SysVar_Rep = true;
                expOptionExists.hasSysVar_User = true;
                expOptionExists.hasSysVar_CurrentForm = true;
                break;
        }
        // The options must be assigned before LoadOptionXml calls the GetOptions methods.
        subESExpHand.expOptionExists = expOptionExists;
        
        // A nonzero ErrNumber left by the wrapper stops loading, and the dialog stays open with
        // empty trees.
        if (subESExpHand.ErrNumber != 0)
        {
            MessageHelper.OpenErrorDialog(this, subESExpHand.ErrNumber, subESExpHand.ErrDescription, "");
            return;
        }
        
        //////加载信息
        loadRtInfo();

        //\\选中默认运算根、操作数集
        if (treeEsOperList.Nodes.Count > 0)
        {
            treeEsOperList.SelectedNode = treeEsOperList.Nodes[0];
        }
        if (ndqEsObjectList.Nodes.Count > 0)
        {
            ndqEsObjectList.SelectedNode = ndqEsObjectList.Nodes[0];
        }

        // The caller's text is placed last, after the trees are filled and their first nodes
        // selected.
        if (m_ExpInnerStr.Length > 0)
        {
            txtEsExpString.Text = m_ExpInnerStr;
        }
    }
    
    //开始加载
    private void loadRtInfo()
    {
        LoadOptionXml();
    }

    //汇总数据集、运算根及表达式帮助选项的xml
    private void LoadOptionXml()
    {
        // Collected order under XDoc: dataset subtrees first, then the root's tag subtree, then
        // the children of the help-options document.
        Xitem_root = Xdoc.CreateElement("XDoc");
        string sXMLOptions;
        string[] options_dt;
        int i;
        XmlElement Xitem;
        //可用数据集
        if (!string.IsNullOrEmpty(m_DtsStr))
        {
            options_dt = m_DtsStr.Split(',');
            for (i = 0; i < options_dt.Length; i++)
            {
                // Any dataset returning empty XML shows the wrapper's error and aborts the whole
                // load, including addItemToNode.
                sXMLOptions = subESExpHand.GetOptions_DT(options_dt[i]);
                if (string.IsNullOrEmpty(sXMLOptions))
                {
                    MessageHelper.OpenErrorDialog(this, subESExpHand.ErrNumber, subESExpHand.ErrDescription, "");
                    return;
                }
                Xdoc.LoadXml(sXMLOptions);
                if (Xdoc.DocumentElement != null)
                {
                    // AppendChild moves the freshly parsed document element out of Xdoc into
                    // Xitem_root, so the next LoadXml cannot discard it.
                    Xitem_root.AppendChild(Xdoc.DocumentElement);
                }
            }
        }

        //运算根的实时数据标签
        if (!string.IsNullOrEmpty(m_ExpVerb_eso))
        {
            sXMLOptions = subESExpHand.GetOptions_rtts(m_ExpVerb_eso, true, true);
            if (string.IsNullOrEmpty(sXMLOptions))
            {
                MessageHelper.OpenErrorDialog(this, subESExpHand.ErrNumber, subESExpHand.ErrDescription, "");
                return;
            }
            Xdoc.LoadXml(sXMLOptions);
            if (Xdoc.DocumentElement != null)
            {
                Xitem_root.AppendChild(Xdoc.DocumentElement);
            }
        }

        //\\加载表达式帮助信息选项
        sXMLOptions = subESExpHand.GetOptions();
        if (string.IsNullOrEmpty(sXMLOptions))
        {
            MessageHelper.OpenErrorDialog(this, subESExpHand.ErrNumber, subESExpHand.ErrDescription, "");
            return;
        }
        Xdoc.LoadXml(sXMLOptions);
        if (Xdoc.DocumentElement != null)
        {
            Xitem = Xdoc.DocumentElement;
            // Each AppendChild detaches FirstChild from Xitem, so the loop ends once every child
            // has moved; the help root element itself is not kept.
            while (Xitem.HasChildNodes)
            {
                Xitem_root.AppendChild(Xitem.FirstChild);
            }
        }

        //取得自身xml节点数据
        addItemToNode();
    }

    //取得自身xml节点数据
    private void addItemToNode()
    {
        treeEsOperList.Clear();
        string text, fieldF, parentName;
        XmlElement node_son;
        // Each Item found becomes a node keyed by ObjName, with RFormName as its second argument;
        // an Item whose parent is another Item is placed under that parent's ObjName, and all
        // others go at top level.
        XmlNodeList ndRootList = Xitem_root.SelectNodes("/XDoc/Item");
        foreach (XmlElement nodeRoot in ndRootList)
        {
            fieldF = nodeRoot.GetAttribute("RFormName");
            text = nodeRoot.GetAttribute("ObjName");

            node_son = (XmlElement)nodeRoot.ParentNode;
            if (node_son.Name != "Item")
            {
                parentName = "";
            }
            else
            {
                parentName = node_son.GetAttribute("ObjName");
            }
            // The flag argument is true only when AllowStyle is missing or zero, taking
            // getNodeAttr's default of 0.
            treeEsOperList.AddNode(text, fieldF, parentName, "", "",
                (Pubfunc.getNodeAttr(nodeRoot, "AllowStyle", 0) == 0), false, false, default(Color), -1);
        }
    }

    //选择名称
    private void treeEsOperList_AfterSelect(object sender, TreeViewEventArgs e)
    {
        this.txtItemDesc.Text = "";
        // The operand tree is hidden first and becomes visible again only if LoadREPValue runs, so
        // ItemType 2 leaves it hidden.
        this.ndqEsObjectList.Visible = false;

        try
        {
            // ToXPathLiteral quotes the name so that a quote in an ObjName cannot break the XPath.
            XmlElement selectItem = (XmlElement)Xitem_root.SelectSingleNode("//Item[@ObjName=" + ToXPathLiteral(e.Node.Name) + "]");
            if (selectItem == null)
            {
                return;
            }

            int itemType = Pubfunc.getNodeAttr(selectItem, "ItemType", 0);
            if (itemType != 2)
            {
                LoadREPValue(selectItem);
            }
        }
        catch (Exception exp)
        {
            // Any exception during lookup is reported with error number -1 instead of escaping the
            // event handler.
            MessageHelper.OpenErrorDialog(this, -1, exp.Message, exp.Source);
        }
    }
    
    //读取操作数
    private void LoadREPValue(XmlElement pItem)
    {
        this.ndqEsObjectList.Clear();//删除所有节点
        this.ndqEsObjectList.Visible = true;
        int itemType;
        string ltDesc, strAttValue;
        // The path is relative: it takes Item elements under an XDoc child of the selected item,
        // not the global collection.
        XmlNodeList ndRootList = pItem.SelectNodes("XDoc/Item");//选择当前节点的所有子节点
        // With no matches the tree is left visible but empty.
        if (ndRootList.Count == 0)
        {
            return;
        }
        int i;
        foreach (XmlElement nodeRoot in ndRootList)
        {
            if (nodeRoot.ChildNodes.Count == 0)
            {
                continue;
            }
            itemType = Pubfunc.getNodeAttr(nodeRoot, "ItemType", 0);
            // Only the leading run of ContronlItem children is read; the first child with any
            // other name ends the scan for that Item.
            foreach (XmlElement tmpNode in nodeRoot.ChildNodes)
            {
                if (tmpNode.Name != "ContronlItem")
                {
                    break;
                }
                ltDesc = tmpNode.GetAttribute("Des");
                // Each ContronlItem becomes a group node keyed and labelled by its Des attribute.
                this.ndqEsObjectList.AddNode(ltDesc, ltDesc, "", "", "", false, false, false, -1);
                // Only ItemType 0 or 1 lists the ObjName of each element child under its group;
                // other types show the group nodes alone.
                if (itemType == 0 || itemType == 1)
                {
                    for (i = 0; i < tmpNode.ChildNodes.Count; i++)
                    {
                        if (tmpNode.ChildNodes.Item(i).NodeType == XmlNodeType.Element)
                        {
                            strAttValue = Pubfunc.getNodeAttr(tmpNode.ChildNodes.Item(i), "ObjName", "");
                            this.ndqEsObjectList.AddNode(strAttValue, strAttValue, ltDesc, "", "", false, false, false, -1);
                        }
                    }
                }
            }
        }

        if (ndqEsObjectList.Nodes.Count > 0)
        {
            ndqEsObjectList.SelectedNode = ndqEsObjectList.Nodes[0];
        }
        this.ndqEsObjectList.Scrollable = true;
    }

    //选中操作数,显示说明
    private void ndqEsObjectList_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (e.Node == null)
        {
            return;
        }
        ShowItemDescription(e.Node.Text);
    }

    private void ShowItemDescription(string itemName)
    {
        // The lookup matches on Des, not ObjName, and shows the Note of the first Item found
        // anywhere in the collection; no match leaves the box unchanged.
        XmlElement selectItem = (XmlElement)Xitem_root.SelectSingleNode("//Item[@Des=" + ToXPathLiteral(itemName) + "]");
        if (selectItem == null)
        {
            return;
        }
        this.txtItemDesc.Text = Pubfunc.getNodeAttr(selectItem, "Note", "");
    }

    /// <summary>
    /// Builds an XPath string literal for any text. For O'Neil, which has no double quote, it gives
    /// "O'Neil". For a'b"c, which has both kinds of quote, it gives concat('a',"'",'b"c'). Null
    /// becomes ''.
    /// </summary>
    private static string ToXPathLiteral(string value)
    {
        if (value == null)
        {
            return "''";
        }
        if (!value.Contains("'"))
        {
            return "'" + value + "'";
        }
        if (!value.Contains("\""))
        {
            return "\"" + value + "\"";
        }
        return "concat('" + value.Replace("'", "',\"'\",'") + "')";
    }

    //双击操作数,插入表达式
    private void ndqEsObjectList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        InsertSelectedNode();
    }

    private void InsertSelectedNode()
    {
        int gStart;
        string strSource;
        string nodeText = this.ndqEsObjectList.CurrentNode().Text;
        // Texts equal to the translations of keys 6306 or 6307 get a line break in front.
        if (nodeText == LocalizationHelper.TranslateKey(6306, "") || nodeText == LocalizationHelper.TranslateKey(6307, ""))
        {
            nodeText = Environment.NewLine + nodeText;
        }
        // When the text holds both translated markers, the user picks an option: index 0 puts the
        // chosen value in place of " " plus the 2723 text, and any other index removes it. On
        // cancel the text is inserted unchanged.
        if (nodeText.IndexOf(LocalizationHelper.TranslateKey(2722, "")) > -1 && nodeText.IndexOf(LocalizationHelper.TranslateKey(2723, "")) > -1)
        {
            SelectionDialog selectDlg = new SelectionDialog();
            int selIndex = 0;
            string selValue = "";
            if (selectDlg.PromptForSelection(this, ref selIndex, ref selValue) == DialogResult.OK)
            {
                if (selIndex == 0)
                {
                    nodeText = nodeText.Replace(" " + LocalizationHelper.TranslateKey(2723, ""), " " + selValue);
                }
                else
                {
                    nodeText = nodeText.Replace(" " + LocalizationHelper.TranslateKey(2723, ""), "");
                }
            }
        }

        string strValue = NormalizeExpression(nodeText);
        // With no selection the value is placed at the caret, spaced from what follows. For
        // example, with "a + b" and the caret at 4, inserting x gives "a + x b", and the caret
        // moves to 5.
        if (txtEsExpString.SelectionLength == 0)
        {
            gStart = txtEsExpString.SelectionStart;//取得光标位置
            strSource = txtEsExpString.Text;//取到编辑框里的数据
            if (string.IsNullOrEmpty(strSource))
            {
                txtEsExpString.Text = strValue;
                txtEsExpString.SelectionStart = strValue.Length;
            }
            else if (gStart == 0)//光标位置为0
            {
                txtEsExpString.Text = strValue + " " + strSource;
            }
            else if (gStart == strSource.Length)//光标位置为end
            {
                txtEsExpString.Text = strSource + " " + strValue;
                txtEsExpString.SelectionStart = txtEsExpString.Text.Length;
            }
            else//光标位置在中途
            {
                txtEsExpString.Text = strSource.Substring(0, gStart) + strValue + " " + strSource.Substring(gStart);
                txtEsExpString.SelectionStart = gStart + strValue.Length;
            }
        }
        else
        {
            // A non-empty selection, such as a placeholder chosen by SelectNextPlaceholder, is
            // replaced directly.
            txtEsExpString.SelectedText = strValue;
        }
        // After each insert the next <...> placeholder is selected, so the next operand replaces
        // it.
        SelectNextPlaceholder();
        txtEsExpString.Focus();
        btnOk.Enabled = true;
    }

    //选中下一个待填写的参数
    private int SelectNextPlaceholder()
    {
        int startIndex, endIndex;
        string strSource = txtEsExpString.Text;
        // Skips any "<" followed by "=" or ">", so the <= and <> operators are not taken as
        // placeholders. In "a <= b and <value>", index 2 is skipped and the selection is start 11,
        // length 7.
        startIndex = strSource.IndexOf("<");
        while (startIndex > -1)
        {
            if (startIndex + 1 >= strSource.Length)
            {
                break;
            }
            if (strSource.Substring(startIndex + 1, 1) != "=")
            {
                if (strSource.Substring(startIndex + 1, 1) != ">")
                {
                    break;
                }
            }
            startIndex++;
            startIndex = strSource.IndexOf("<", startIndex);
        }
        if (startIndex == -1)
        {
            // 0 is returned both when nothing is found and when a placeholder starts at index 0;
            // InsertSelectedNode ignores the value.
            return 0;
        }
        endIndex = strSource.IndexOf(">", startIndex);
        if (endIndex == -1)
        {
            return 0;
        }
        txtEsExpString.SelectionStart = startIndex;
        txtEsExpString.SelectionLength = endIndex - startIndex + 1;
        return startIndex;
    }

    private void txtEsExpString_TextChanged(object sender, EventArgs e)
    {
        // Any edit, including the normalization written back by the check button, enables OK again
        // after a failed check.
        btnOk.Enabled = true;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
    }

    //检查表达式
    private void btnCheck_Click(object sender, System.EventArgs e)
    {
        // Verify gets the text with line breaks turned into spaces, while the box keeps its line
        // breaks.
        string verified_txtEsExpString = txtEsExpString.Text.Replace(Environment.NewLine, " ");
        if (string.IsNullOrEmpty(verified_txtEsExpString.Trim()))
        {
            return;
        }
        txtEsExpString.Text = NormalizeExpression(txtEsExpString.Text);
        string strDTSource = "";
        // On success Verify also updates m_bWritable and m_dataLen, which are the values OK
        // returns.
        if (subESExpHand.Verify((int)this.m_dataType, verified_txtEsExpString, ref strDTSource, ref m_bWritable, ref m_dataLen))
        {
            MessageHelper.ShowWarning(LocalizationHelper.TranslateKey("表达式验算成功!", ""), false, "");
            btnOk.Enabled = true;
            return;
        }
        MessageHelper.ShowWarning(subESExpHand.ErrDescription, false, "");
        txtEsExpString.Focus();
        // OK stays disabled after a failed check until the text changes.
        btnOk.Enabled = false;
    }

    /// <summary>
    /// Each operator button inserts its own Text, set in InitializeComponent, preceded by a space,
    /// at the caret or over the selection.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnAdd.Text;
    }

    private void btnSub_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnSub.Text;
    }

    /// <summary>
    /// Brackets and the comma are inserted without a leading space.
    /// </summary>
    private void btnLeftBracket_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = "(";
    }

    private void btnRightBracket_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = ")";
    }

    private void btnMul_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnMul.Text;
    }

    private void btnDiv_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnDiv.Text;
    }

    private void btnLess_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnLess.Text;
    }

    private void btnGreat_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnGreat.Text;
    }

    private void btnEqual_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnEqual.Text;
    }

    private void btnLessEqual_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnLessEqual.Text;
    }

    private void btnGreatEqual_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnGreatEqual.Text;
    }

    private void btnNotEqual_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnNotEqual.Text;
    }

    private void btnAnd_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnAnd.Text;
    }

    private void btnOr_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnOr.Text;
    }

    private void btnIsNull_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnIsNull.Text;
    }

    private void btnMod_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnMod.Text;
    }

    private void btnComma_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = ",";
    }

    /// <summary>
    /// if and else start a new line so that branches appear on separate lines in the box.
    /// </summary>
    private void btnIf_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = Environment.NewLine + " " + btnIf.Text;
    }

    private void btnElse_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = Environment.NewLine + " " + btnElse.Text;
    }

    private void btnNot_Click(object sender, EventArgs e)
    {
        txtEsExpString.SelectedText = " " + btnNot.Text;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        // Blank text skips verification, and the dialog closes with OK and an empty expression.
        string verified_txtEsExpString = txtEsExpString.Text.Replace(Environment.NewLine, " ");
        if (verified_txtEsExpString.Trim() != "")
        {
            string strDTSource = "";
            if (!subESExpHand.Verify((int)this.m_dataType, verified_txtEsExpString, ref strDTSource, ref m_bWritable, ref m_dataLen))//检查表达式是否正确
            {
                // A failed check leaves the dialog open with the text intact.
                MessageHelper.ShowWarning(subESExpHand.ErrDescription, false, "");
                return;
            }
        }
        this.m_ExpInnerStr = NormalizeExpression(txtEsExpString.Text);

        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
    }

    //整理表达式文本
    private string NormalizeExpression(string strText)
    {
        // Null and empty text both give "", so callers always get a string back.
        if (string.IsNullOrEmpty(strText))
        {
            return "";
        }
        string strTarget = strText.Replace("\t", " ");
        strTarget = strTarget.Trim();
        // This is a single non-overlapping pass: four spaces become two and three become two, so
        // longer runs are only shortened, not collapsed to one.
        strTarget = strTarget.Replace("  ", " ");
        return strTarget;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout puts the two trees in the top half of MainSplit, the operand tree on the right, and
    /// the description, operator buttons, expression box and OK/Check/Cancel in the bottom panel;
    /// it also hooks every click, select, double-click and Load handler used above.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressionEditor));
        this.MainSplit = new System.Windows.Forms.SplitContainer();
        this.TreeSplit = new System.Windows.Forms.SplitContainer();
        this.treeEsOperList = new Ocx11.MyTree();
        this.lblOperList = new MetroFramework.Controls.MetroLabel();
        this.ndqEsObjectList = new Ocx11.MyNewTree();
        this.lblObjectList = new MetroFramework.Controls.MetroLabel();
        this.ButtonPanel = new System.Windows.Forms.Panel();
        this.btnNot = new MetroFramework.Controls.MetroButton();
        this.lblExpression = new MetroFramework.Controls.MetroLabel();
        this.btnElse = new MetroFramework.Controls.MetroButton();
        this.txtEsExpString = new MetroFramework.Controls.MetroTextBox();
        this.btnIf = new MetroFramework.Controls.MetroButton();
        this.btnCancel = new MetroFramework.Controls.MetroButton();
        this.btnComma = new MetroFramework.Controls.MetroButton();
        this.btnCheck = new MetroFramework.Controls.MetroButton();
        this.btnMod = new MetroFramework.Controls.MetroButton();
        this.StatusLabel = new MetroFramework.Controls.MetroLabel();
        this.btnIsNull = new MetroFramework.Controls.MetroButton();
        this.btnOk = new MetroFramework.Controls.MetroButton();
        this.btnOr = new MetroFramework.Controls.MetroButton();
        this.txtItemDesc = new MetroFramework.Controls.MetroTextBox();
        this.btnAnd = new MetroFramework.Controls.MetroButton();
        this.lblItemDesc = new MetroFramework.Controls.MetroLabel();
        this.btnNotEqual = new MetroFramework.Controls.MetroButton();
        this.btnEqual = new MetroFramework.Controls.MetroButton();
        this.btnGreatEqual = new MetroFramework.Controls.MetroButton();
        this.btnLessEqual = new MetroFramework.Controls.MetroButton();
        this.btnAdd = new MetroFramework.Controls.MetroButton();
        this.btnSub = new MetroFramework.Controls.MetroButton();
        this.btnGreat = new MetroFramework.Controls.MetroButton();
        this.btnLeftBracket = new MetroFramework.Controls.MetroButton();
        this.btnLess = new MetroFramework.Controls.MetroButton();
        this.btnRightBracket = new MetroFramework.Controls.MetroButton();
        this.btnDiv = new MetroFramework.Controls.MetroButton();
        this.btnMul = new MetroFramework.Controls.MetroButton();
        this.lblOperators = new MetroFramework.Controls.MetroLabel();
        ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
        this.MainSplit.Panel1.SuspendLayout();
        this.MainSplit.Panel2.SuspendLayout();
        this.MainSplit.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TreeSplit)).BeginInit();
        this.TreeSplit.Panel1.SuspendLayout();
        this.TreeSplit.Panel2.SuspendLayout();
        this.TreeSplit.SuspendLayout();
        this.ButtonPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // MainSplit
        // 
        this.MainSplit.BackColor = System.Drawing.Color.Transparent;
        this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.MainSplit.Location = new System.Drawing.Point(1, 34);
        this.MainSplit.MinimumSize = new System.Drawing.Size(500, 400);
        this.MainSplit.Name = "MainSplit";
        this.MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.MainSplit.Panel1.Controls.Add(this.TreeSplit);
        this.MainSplit.Panel1MinSize = 206;
        this.MainSplit.Panel2.Controls.Add(this.ButtonPanel);
        this.MainSplit.Panel2MinSize = 200;
        this.MainSplit.Size = new System.Drawing.Size(548, 554);
        this.MainSplit.SplitterDistance = 278;
        this.MainSplit.TabIndex = 35;
        // 
        // TreeSplit
        // 
        this.TreeSplit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TreeSplit.Location = new System.Drawing.Point(0, 0);
        this.TreeSplit.Name = "TreeSplit";
        this.TreeSplit.Panel1.Controls.Add(this.treeEsOperList);
        this.TreeSplit.Panel1.Controls.Add(this.lblOperList);
        this.TreeSplit.Panel2.Controls.Add(this.ndqEsObjectList);
        this.TreeSplit.Panel2.Controls.Add(this.lblObjectList);
        this.TreeSplit.Size = new System.Drawing.Size(548, 278);
        this.TreeSplit.SplitterDistance = 215;
        this.TreeSplit.TabIndex = 0;
        // 
        // treeEsOperList
        // 
        this.treeEsOperList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeEsOperList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.treeEsOperList.FullRowSelect = true;
        this.treeEsOperList.HideSelection = false;
        this.treeEsOperList.HotTracking = true;
        this.treeEsOperList.ItemHeight = 23;
        this.treeEsOperList.LeafOnly = false;
        this.treeEsOperList.Location = new System.Drawing.Point(0, 20);
        this.treeEsOperList.MultiSelect = false;
        this.treeEsOperList.Name = "treeEsOperList";
        this.treeEsOperList.ShowLines = false;
        this.treeEsOperList.Size = new System.Drawing.Size(215, 258);
        this.treeEsOperList.TabIndex = 0;
        this.treeEsOperList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeEsOperList_AfterSelect);
        // 
        // lblOperList
        // 
        this.lblOperList.AutoSize = true;
        this.lblOperList.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblOperList.Location = new System.Drawing.Point(0, 0);
        this.lblOperList.Name = "lblOperList";
        this.lblOperList.Size = new System.Drawing.Size(72, 20);
        this.lblOperList.TabIndex = 1;
        this.lblOperList.Tag = "运算根";
        this.lblOperList.Text = "运算根";
        // 
        // ndqEsObjectList
        // 
        this.ndqEsObjectList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(135)))), ((int)(((byte)(144)))));
        this.ndqEsObjectList.CreateNewTree = true;
        this.ndqEsObjectList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ndqEsObjectList.HasBorder = true;
        this.ndqEsObjectList.ImgTreeList = null;
        this.ndqEsObjectList.Location = new System.Drawing.Point(0, 20);
        this.ndqEsObjectList.Name = "ndqEsObjectList";
        this.ndqEsObjectList.Scrollable = false;
        this.ndqEsObjectList.SelectedNode = null;
        this.ndqEsObjectList.Size = new System.Drawing.Size(329, 258);
        this.ndqEsObjectList.TabIndex = 2;
        this.ndqEsObjectList.AfterSelect += new Ocx11.MyNewTree.AfterSelectEventHandler(this.ndqEsObjectList_AfterSelect);
        this.ndqEsObjectList.NodeMouseDoubleClick += new Ocx11.MyNewTree.NodeMouseDoubleClickEventHandler(this.ndqEsObjectList_NodeMouseDoubleClick);
        // 
        // lblObjectList
        // 
        this.lblObjectList.AutoSize = true;
        this.lblObjectList.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblObjectList.Location = new System.Drawing.Point(0, 0);
        this.lblObjectList.Name = "lblObjectList";
        this.lblObjectList.Size = new System.Drawing.Size(65, 20);
        this.lblObjectList.TabIndex = 3;
        this.lblObjectList.Tag = "操作数";
        this.lblObjectList.Text = "操作数";
        // 
        // ButtonPanel
        // 
        this.ButtonPanel.Controls.Add(this.btnNot);
        this.ButtonPanel.Controls.Add(this.lblExpression);
        this.ButtonPanel.Controls.Add(this.btnElse);
        this.ButtonPanel.Controls.Add(this.txtEsExpString);
        this.ButtonPanel.Controls.Add(this.btnIf);
        this.ButtonPanel.Controls.Add(this.btnCancel);
        this.ButtonPanel.Controls.Add(this.btnComma);
        this.ButtonPanel.Controls.Add(this.btnCheck);
        this.ButtonPanel.Controls.Add(this.btnMod);
        this.ButtonPanel.Controls.Add(this.StatusLabel);
        this.ButtonPanel.Controls.Add(this.btnIsNull);
        this.ButtonPanel.Controls.Add(this.btnOk);
        this.ButtonPanel.Controls.Add(this.btnOr);
        this.ButtonPanel.Controls.Add(this.txtItemDesc);
        this.ButtonPanel.Controls.Add(this.btnAnd);
        this.ButtonPanel.Controls.Add(this.lblItemDesc);
        this.ButtonPanel.Controls.Add(this.btnNotEqual);
        this.ButtonPanel.Controls.Add(this.btnEqual);
        this.ButtonPanel.Controls.Add(this.btnGreatEqual);
        this.ButtonPanel.Controls.Add(this.btnLessEqual);
        this.ButtonPanel.Controls.Add(this.btnAdd);
        this.ButtonPanel.Controls.Add(this.btnSub);
        this.ButtonPanel.Controls.Add(this.btnGreat);
        this.ButtonPanel.Controls.Add(this.btnLeftBracket);
        this.ButtonPanel.Controls.Add(this.btnLess);
        this.ButtonPanel.Controls.Add(this.btnRightBracket);
        this.ButtonPanel.Controls.Add(this.btnDiv);
        this.ButtonPanel.Controls.Add(this.btnMul);
        this.ButtonPanel.Controls.Add(this.lblOperators);
        this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ButtonPanel.Location = new System.Drawing.Point(0, 0);
        this.ButtonPanel.Name = "ButtonPanel";
        this.ButtonPanel.Size = new System.Drawing.Size(548, 272);
        this.ButtonPanel.TabIndex = 33;
        // 
        // btnNot
        // 
        this.btnNot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnNot.Location = new System.Drawing.Point(484, 74);
        this.btnNot.Name = "btnNot";
        this.btnNot.Size = new System.Drawing.Size(50, 25);
        this.btnNot.TabIndex = 26;
        this.btnNot.Tag = "not";
        this.btnNot.Text = "not";
        this.btnNot.UseSelectable = true;
        this.btnNot.Click += new System.EventHandler(this.btnNot_Click);
        // 
        // lblExpression
        // 
        this.lblExpression.AutoSize = true;
        this.lblExpression.Location = new System.Drawing.Point(6, 107);
        this.lblExpression.Name = "lblExpression";
        this.lblExpression.Size = new System.Drawing.Size(83, 20);
        this.lblExpression.TabIndex = 27;
        this.lblExpression.Tag = "表达式:";
        this.lblExpression.Text = "表达式:";
        // 
        // btnElse
        // 
        this.btnElse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnElse.Location = new System.Drawing.Point(484, 49);
        this.btnElse.Name = "btnElse";
        this.btnElse.Size = new System.Drawing.Size(50, 25);
        this.btnElse.TabIndex = 25;
        this.btnElse.Tag = "else";
        this.btnElse.Text = "else";
        this.btnElse.UseSelectable = true;
        this.btnElse.Click += new System.EventHandler(this.btnElse_Click);
        // 
        // txtEsExpString
        // 
        this.txtEsExpString.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtEsExpString.CustomButton.Image = null;
        this.txtEsExpString.CustomButton.Location = new System.Drawing.Point(436, 1);
        this.txtEsExpString.CustomButton.Name = "";
        this.txtEsExpString.CustomButton.Size = new System.Drawing.Size(107, 107);
        this.txtEsExpString.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtEsExpString.CustomButton.TabIndex = 1;
        this.txtEsExpString.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtEsExpString.CustomButton.UseSelectable = true;
        this.txtEsExpString.CustomButton.Visible = false;
        this.txtEsExpString.Lines = new string[0];
        this.txtEsExpString.Location = new System.Drawing.Point(4, 127);
        this.txtEsExpString.MaxLength = 32767;
        this.txtEsExpString.Multiline = true;
        this.txtEsExpString.Name = "txtEsExpString";
        this.txtEsExpString.PasswordChar = '\0';
        this.txtEsExpString.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.txtEsExpString.SelectedText = "";
        this.txtEsExpString.SelectionLength = 0;
        this.txtEsExpString.SelectionStart = 0;
        this.txtEsExpString.ShortcutsEnabled = true;
        this.txtEsExpString.Size = new System.Drawing.Size(544, 109);
        this.txtEsExpString.TabIndex = 28;
        this.txtEsExpString.UseSelectable = true;
        this.txtEsExpString.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtEsExpString.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtEsExpString.WordWrap = true;
        this.txtEsExpString.TextChanged += new System.EventHandler(this.txtEsExpString_TextChanged);
        // 
        // btnIf
        // 
        this.btnIf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnIf.Location = new System.Drawing.Point(484, 24);
        this.btnIf.Name = "btnIf";
        this.btnIf.Size = new System.Drawing.Size(50, 25);
        this.btnIf.TabIndex = 24;
        this.btnIf.Tag = "if";
        this.btnIf.Text = "if";
        this.btnIf.UseSelectable = true;
        this.btnIf.Click += new System.EventHandler(this.btnIf_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.Location = new System.Drawing.Point(459, 242);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 25);
        this.btnCancel.TabIndex = 31;
        this.btnCancel.Tag = "取消";
        this.btnCancel.Text = "取消";
        this.btnCancel.UseSelectable = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnComma
        // 
        this.btnComma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnComma.Location = new System.Drawing.Point(453, 24);
        this.btnComma.Name = "btnComma";
        this.btnComma.Size = new System.Drawing.Size(25, 25);
        this.btnComma.TabIndex = 23;
        this.btnComma.Text = ",";
        this.btnComma.UseSelectable = true;
        this.btnComma.Click += new System.EventHandler(this.btnComma_Click);
        // 
        // btnCheck
        // 
        this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCheck.Location = new System.Drawing.Point(378, 242);
        this.btnCheck.Name = "btnCheck";
        this.btnCheck.Size = new System.Drawing.Size(75, 25);
        this.btnCheck.TabIndex = 32;
        this.btnCheck.Tag = "检查";
        this.btnCheck.Text = "检查";
        this.btnCheck.UseSelectable = true;
        this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
        // 
        // btnMod
        // 
        this.btnMod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnMod.Location = new System.Drawing.Point(453, 49);
        this.btnMod.Name = "btnMod";
        this.btnMod.Size = new System.Drawing.Size(25, 25);
        this.btnMod.TabIndex = 22;
        this.btnMod.Text = "%";
        this.btnMod.UseSelectable = true;
        this.btnMod.Click += new System.EventHandler(this.btnMod_Click);
        // 
        // StatusLabel
        // 
        this.StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.StatusLabel.Location = new System.Drawing.Point(6, 239);
        this.StatusLabel.Name = "StatusLabel";
        this.StatusLabel.Size = new System.Drawing.Size(245, 28);
        this.StatusLabel.TabIndex = 0;
        // 
        // btnIsNull
        // 
        this.btnIsNull.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnIsNull.Location = new System.Drawing.Point(403, 74);
        this.btnIsNull.Name = "btnIsNull";
        this.btnIsNull.Size = new System.Drawing.Size(75, 25);
        this.btnIsNull.TabIndex = 21;
        this.btnIsNull.Tag = "is null";
        this.btnIsNull.Text = "is null";
        this.btnIsNull.UseSelectable = true;
        this.btnIsNull.Click += new System.EventHandler(this.btnIsNull_Click);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.Highlight = true;
        this.btnOk.Location = new System.Drawing.Point(297, 242);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 25);
        this.btnOk.TabIndex = 30;
        this.btnOk.Tag = "确定";
        this.btnOk.Text = "确定";
        this.btnOk.UseSelectable = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnOr
        // 
        this.btnOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOr.Location = new System.Drawing.Point(353, 74);
        this.btnOr.Name = "btnOr";
        this.btnOr.Size = new System.Drawing.Size(50, 25);
        this.btnOr.TabIndex = 20;
        this.btnOr.Tag = "or";
        this.btnOr.Text = "or";
        this.btnOr.UseSelectable = true;
        this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
        // 
        // txtItemDesc
        // 
        this.txtItemDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.txtItemDesc.CustomButton.Image = null;
        this.txtItemDesc.CustomButton.Location = new System.Drawing.Point(209, 1);
        this.txtItemDesc.CustomButton.Name = "";
        this.txtItemDesc.CustomButton.Size = new System.Drawing.Size(73, 73);
        this.txtItemDesc.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
        this.txtItemDesc.CustomButton.TabIndex = 1;
        this.txtItemDesc.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
        this.txtItemDesc.CustomButton.UseSelectable = true;
        this.txtItemDesc.CustomButton.Visible = false;
        this.txtItemDesc.Lines = new string[0];
        this.txtItemDesc.Location = new System.Drawing.Point(3, 23);
        this.txtItemDesc.MaxLength = 32767;
        this.txtItemDesc.Multiline = true;
        this.txtItemDesc.Name = "txtItemDesc";
        this.txtItemDesc.PasswordChar = '\0';
        this.txtItemDesc.ReadOnly = true;
        this.txtItemDesc.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.txtItemDesc.SelectedText = "";
        this.txtItemDesc.SelectionLength = 0;
        this.txtItemDesc.SelectionStart = 0;
        this.txtItemDesc.ShortcutsEnabled = true;
        this.txtItemDesc.Size = new System.Drawing.Size(283, 75);
        this.txtItemDesc.TabIndex = 5;
        this.txtItemDesc.UseSelectable = true;
        this.txtItemDesc.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
        this.txtItemDesc.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
        this.txtItemDesc.WordWrap = true;
        // 
        // btnAnd
        // 
        this.btnAnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAnd.Location = new System.Drawing.Point(303, 74);
        this.btnAnd.Name = "btnAnd";
        this.btnAnd.Size = new System.Drawing.Size(50, 25);
        this.btnAnd.TabIndex = 19;
        this.btnAnd.Tag = "and";
        this.btnAnd.Text = "and";
        this.btnAnd.UseSelectable = true;
        this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
        // 
        // lblItemDesc
        // 
        this.lblItemDesc.AutoSize = true;
        this.lblItemDesc.Location = new System.Drawing.Point(2, 5);
        this.lblItemDesc.Name = "lblItemDesc";
        this.lblItemDesc.Size = new System.Drawing.Size(152, 20);
        this.lblItemDesc.TabIndex = 4;
        this.lblItemDesc.Tag = "说明:";
        this.lblItemDesc.Text = "说明:";
        // 
        // btnNotEqual
        // 
        this.btnNotEqual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnNotEqual.Location = new System.Drawing.Point(428, 49);
        this.btnNotEqual.Name = "btnNotEqual";
        this.btnNotEqual.Size = new System.Drawing.Size(25, 25);
        this.btnNotEqual.TabIndex = 18;
        this.btnNotEqual.Text = "<>";
        this.btnNotEqual.UseSelectable = true;
        this.btnNotEqual.Click += new System.EventHandler(this.btnNotEqual_Click);
        // 
        // btnEqual
        // 
        this.btnEqual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnEqual.Location = new System.Drawing.Point(353, 49);
        this.btnEqual.Name = "btnEqual";
        this.btnEqual.Size = new System.Drawing.Size(25, 25);
        this.btnEqual.TabIndex = 15;
        this.btnEqual.Text = "=";
        this.btnEqual.UseSelectable = true;
        this.btnEqual.Click += new System.EventHandler(this.btnEqual_Click);
        // 
        // btnGreatEqual
        // 
        this.btnGreatEqual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnGreatEqual.Location = new System.Drawing.Point(403, 49);
        this.btnGreatEqual.Name = "btnGreatEqual";
        this.btnGreatEqual.Size = new System.Drawing.Size(25, 25);
        this.btnGreatEqual.TabIndex = 17;
        this.btnGreatEqual.Text = ">=";
        this.btnGreatEqual.UseSelectable = true;
        this.btnGreatEqual.Click += new System.EventHandler(this.btnGreatEqual_Click);
        // 
        // btnLessEqual
        // 
        this.btnLessEqual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnLessEqual.Location = new System.Drawing.Point(378, 49);
        this.btnLessEqual.Name = "btnLessEqual";
        this.btnLessEqual.Size = new System.Drawing.Size(25, 25);
        this.btnLessEqual.TabIndex = 16;
        this.btnLessEqual.Text = "<=";
        this.btnLessEqual.UseSelectable = true;
        this.btnLessEqual.Click += new System.EventHandler(this.btnLessEqual_Click);
        // 
        // btnAdd
        // 
        this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAdd.Location = new System.Drawing.Point(303, 24);
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Size = new System.Drawing.Size(25, 25);
        this.btnAdd.TabIndex = 7;
        this.btnAdd.Text = "+";
        this.btnAdd.UseSelectable = true;
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // btnSub
        // 
        this.btnSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnSub.Location = new System.Drawing.Point(328, 24);
        this.btnSub.Name = "btnSub";
        this.btnSub.Size = new System.Drawing.Size(25, 25);
        this.btnSub.TabIndex = 8;
        this.btnSub.Text = "-";
        this.btnSub.UseSelectable = true;
        this.btnSub.Click += new System.EventHandler(this.btnSub_Click);
        // 
        // btnGreat
        // 
        this.btnGreat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnGreat.Location = new System.Drawing.Point(328, 49);
        this.btnGreat.Name = "btnGreat";
        this.btnGreat.Size = new System.Drawing.Size(25, 25);
        this.btnGreat.TabIndex = 14;
        this.btnGreat.Text = ">";
        this.btnGreat.UseSelectable = true;
        this.btnGreat.Click += new System.EventHandler(this.btnGreat_Click);
        // 
        // btnLeftBracket
        // 
        this.btnLeftBracket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnLeftBracket.Location = new System.Drawing.Point(353, 24);
        this.btnLeftBracket.Name = "btnLeftBracket";
        this.btnLeftBracket.Size = new System.Drawing.Size(25, 25);
        this.btnLeftBracket.TabIndex = 9;
        this.btnLeftBracket.Text = "(";
        this.btnLeftBracket.UseSelectable = true;
        this.btnLeftBracket.Click += new System.EventHandler(this.btnLeftBracket_Click);
        // 
        // btnLess
        // 
        this.btnLess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnLess.Location = new System.Drawing.Point(303, 49);
        this.btnLess.Name = "btnLess";
        this.btnLess.Size = new System.Drawing.Size(25, 25);
        this.btnLess.TabIndex = 13;
        this.btnLess.Text = "<";
        this.btnLess.UseSelectable = true;
        this.btnLess.Click += new System.EventHandler(this.btnLess_Click);
        // 
        // btnRightBracket
        // 
        this.btnRightBracket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnRightBracket.Location = new System.Drawing.Point(378, 24);
        this.btnRightBracket.Name = "btnRightBracket";
        this.btnRightBracket.Size = new System.Drawing.Size(25, 25);
        this.btnRightBracket.TabIndex = 10;
        this.btnRightBracket.Text = ")";
        this.btnRightBracket.UseSelectable = true;
        this.btnRightBracket.Click += new System.EventHandler(this.btnRightBracket_Click);
        // 
        // btnDiv
        // 
        this.btnDiv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnDiv.Location = new System.Drawing.Point(428, 24);
        this.btnDiv.Name = "btnDiv";
        this.btnDiv.Size = new System.Drawing.Size(25, 25);
        this.btnDiv.TabIndex = 12;
        this.btnDiv.Text = "/";
        this.btnDiv.UseSelectable = true;
        this.btnDiv.Click += new System.EventHandler(this.btnDiv_Click);
        // 
        // btnMul
        // 
        this.btnMul.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnMul.Location = new System.Drawing.Point(403, 24);
        this.btnMul.Name = "btnMul";
        this.btnMul.Size = new System.Drawing.Size(25, 25);
        this.btnMul.TabIndex = 11;
        this.btnMul.Text = "*";
        this.btnMul.UseSelectable = true;
        this.btnMul.Click += new System.EventHandler(this.btnMul_Click);
        // 
        // lblOperators
        // 
        this.lblOperators.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lblOperators.AutoSize = true;
        this.lblOperators.Location = new System.Drawing.Point(301, 5);
        this.lblOperators.Name = "lblOperators";
        this.lblOperators.Size = new System.Drawing.Size(72, 20);
        this.lblOperators.TabIndex = 6;
        this.lblOperators.Tag = "运算符:";
        this.lblOperators.Text = "运算符:";
        // 
        // ExpressionEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(550, 608);
        this.Controls.Add(this.MainSplit);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "ExpressionEditor";
        this.Padding = new System.Windows.Forms.Padding(1, 34, 1, 20);
        this.Resizable = true;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "表达式编辑";
        this.Load += new System.EventHandler(this.UICESExpCenterDlg_Load);
        this.MainSplit.Panel1.ResumeLayout(false);
        this.MainSplit.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
        this.MainSplit.ResumeLayout(false);
        this.TreeSplit.Panel1.ResumeLayout(false);
        this.TreeSplit.Panel1.PerformLayout();
        this.TreeSplit.Panel2.ResumeLayout(false);
        this.TreeSplit.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.TreeSplit)).EndInit();
        this.TreeSplit.ResumeLayout(false);
        this.ButtonPanel.ResumeLayout(false);
        this.ButtonPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
