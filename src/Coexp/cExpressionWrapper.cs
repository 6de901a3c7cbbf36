/*
 * Checks expressions typed against template fields. Loading a template (setRt, setDts,
 * GetOptions_rtts) both returns its option XML and records each field, lowercased as "[name]", in
 * a shared map with its template id and type. Those loads must happen before Verify, or the fields
 * count as unknown names. Verify splits the text with an anchored regex and parses the tokens by
 * recursive descent (Expr, Binary, Operand) through the shared tokens and pos. Want and Same
 * enforce the types, with esOther acting as a wildcard, and the ids of the templates read are
 * collected in used.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using CLDBCommon;

namespace Coexp
{
    /// <summary>Expression engine over the templates of an application database: lists the operands (template fields as "[name]", es_tmp_field) and operators as option XML for the editor, and verifies an expression, giving its result type.</summary>
    public class cExpressionWrapper : BOSet
    {
        /// <summary>
        /// Field names loaded by a later template overwrite earlier entries with the same
        /// lowercased name.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<string, Enum_ExpDataType>> fields = new Dictionary<string, KeyValuePair<string, Enum_ExpDataType>>();
        /// <summary>
        /// Only listed for the editor; the parser has its own operator sets in Binary.
        /// </summary>
        private static readonly string[] Operators = { "and", "or", "not", "is null", "if", "else", "=", "<>", "<", ">", "<=", ">=", "+", "-", "*", "/", "%" };
        /// <summary>
        /// tokens and pos hold the state of one Verify call; each call replaces them.
        /// </summary>
        private List<string> tokens;
        private int pos;
        /// <summary>
        /// Template ids in the order they are first read; they become dtSource.
        /// </summary>
        private readonly List<string> used = new List<string>();

        public CESType_ExpOptionExists expOptionExists { get; set; }

        /// <summary>Works in the database named by state.sDomain (the system database when empty).</summary>
        public void Conn(CESTypeConnState state)
        {
            Connect(state, state.sDomain);
        }

        /// <summary>The template whose fields are the operands.</summary>
        public bool setRt(string rtId)
        {
            // Even a template with no fields gives non-empty XML, so true here means the template
            // exists.
            return GetOptions_rtts(rtId, true, true) != "";
        }

        /// <summary>Further templates (comma separated ids) whose fields may be used.</summary>
        public bool setDts(string rtIds)
        {
            // The loop stops at the first failure, and fields loaded from earlier ids stay known.
            // An empty string yields one empty id, which fails.
            foreach (string id in rtIds.Split(','))
                if (GetOptions_DT(id) == "") return false;
            return true;
        }

        public string GetOptions_DT(string rtId)
        {
            return GetOptions_rtts(rtId, true, true);
        }

        /// <summary>Option XML of a template's fields (and makes them known to Verify); "" when the template is missing or on failure. The two flags are not needed.</summary>
        public string GetOptions_rtts(string rtId, bool withFields, bool withTags)
        {
            IESRecordset rs = Query("SELECT rt_name FROM es_tmp WHERE rt_id = @id", new cESParams().Add("id", rtId));
            // Query has already recorded the error.
            if (rs == null) return "";
            if (rs.rowCount == 0)
            {
                SetErr(-1, "Unknown template: " + rtId);
                return "";
            }
            string name = rs.get_fieldsText(0, "");
            rs = Query("SELECT field_name, data_type FROM es_tmp_field WHERE rt_id = @id ORDER BY field_name", new cESParams().Add("id", rtId));
            if (rs == null) return "";
            List<string> names = new List<string>();
            for (rs.MoveFirst(); !rs.eof; rs.MoveNext())
            {
                string f = "[" + rs.get_fieldsText(0, "") + "]";
                // A data_type that is null or not numeric becomes 0 before the enum cast.
                fields[f.ToLowerInvariant()] = new KeyValuePair<string, Enum_ExpDataType>(rtId, (Enum_ExpDataType)rs.get_fieldsInt(1, 0));
                names.Add(f);
            }
            // Item type 0 marks a field group; the operators use 1.
            return OptionXml(rtId, name, 0, names);
        }

        /// <summary>Option XML of the operators.</summary>
        public string GetOptions()
        {
            string text = LocalizationHelper.TranslateKey("ExpOperators", "运算符");
            return "<Options>" + OptionXml("Operators", text, 1, Operators) + "</Options>";
        }

        /// <summary>Checks an expression over the known fields. On success: resultType is its type, writable tells whether it is a single field, dtSource the templates it reads.</summary>
        public bool Verify(int expectedType, string expression, ref string dtSource, ref bool writable, ref int resultType)
        {
            try
            {
                tokens = new List<string>();
                int end = 0;
                // \G makes each match start where the previous one ended, so matching stops at the
                // first unreadable character. Two-character comparisons come before single
                // characters, so "<=" stays one token. Example: "[a] >= 10 and not [b]" gives [a],
                // >=, 10, and, not, [b].
                foreach (Match m in Regex.Matches(expression, @"\G\s*(\[[^\]]*\]|'[^']*'|""[^""]*""|\d+(\.\d+)?|<=|>=|<>|[-+*/%=<>(),]|[^\s\[\]'""\-+*/%=<>(),]+)"))
                {
                    tokens.Add(m.Groups[1].Value);
                    end = m.Index + m.Length;
                }
                // Example: an unclosed "[a" matches no alternative and is reported here.
                if (expression.Substring(end).Trim() != "") throw new FormatException("Cannot read: " + expression.Substring(end).Trim());
                pos = 0;
                used.Clear();
                Enum_ExpDataType type = Expr();
                // Example: "[a] [b]" parses only [a], and [b] is left over.
                if (pos < tokens.Count) throw new FormatException("Unexpected: " + tokens[pos]);
                // An esOther on either side skips the check.
                if (expectedType != (int)Enum_ExpDataType.esOther && type != Enum_ExpDataType.esOther && (int)type != expectedType)
                    throw new FormatException("The result is " + type + ", " + (Enum_ExpDataType)expectedType + " is expected");
                // "[a]" is writable, but "([a])" has three tokens and is not.
                writable = tokens.Count == 1 && tokens[0].StartsWith("[");
                resultType = (int)type;
                dtSource = string.Join(",", used);
                SetErr(0, "");
                return true;
            }
            catch (FormatException ex)
            {
                SetErr(-1, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The form is "if cond expr else expr", with no then keyword. The condition must be
        /// Integer, and both branches must have the same type.
        /// </summary>
        private Enum_ExpDataType Expr()
        {
            if (!Take("if")) return Binary(0);
            Want(Binary(0), Enum_ExpDataType.Integer);
            Enum_ExpDataType then = Expr();
            if (!Take("else")) throw new FormatException("else is missing");
            return Same(then, Expr());
        }

        // Levels: 0 or, 1 and, 2 not, 3 comparison, 4 + -, 5 * / %, 6 operand.
        private Enum_ExpDataType Binary(int level)
        {
            // not is applied recursively, so "not not x" is accepted.
            if (level == 2) return Take("not") ? Want(Binary(2), Enum_ExpDataType.Integer) : Binary(3);
            if (level == 6) return Operand();
            Enum_ExpDataType left = Binary(level + 1);
            string[] ops = level == 0 ? new[] { "or" } : level == 1 ? new[] { "and" } : level == 3 ? new[] { "=", "<>", "<", ">", "<=", ">=" } : level == 4 ? new[] { "+", "-" } : new[] { "*", "/", "%" };
            while (pos < tokens.Count && Array.IndexOf(ops, tokens[pos].ToLowerInvariant()) >= 0)
            {
                string op = tokens[pos++].ToLowerInvariant();
                Enum_ExpDataType right = Binary(level + 1);
                // and/or need Integer on both sides. Comparisons need the same type on both sides
                // and yield Integer. + also joins equal non-Integer types such as two strings,
                // while - * / % need Integer.
                if (level <= 1) left = Same(Want(left, Enum_ExpDataType.Integer), Want(right, Enum_ExpDataType.Integer));
                else if (level == 3) { Same(left, right); left = Enum_ExpDataType.Integer; }
                else left = op == "+" ? Same(left, right) : Same(Want(left, Enum_ExpDataType.Integer), Want(right, Enum_ExpDataType.Integer));
            }
            // Only one "is null" is taken, after the comparisons; it works on any type and yields
            // Integer.
            if (level == 3 && Take("is"))
            {
                if (!Take("null")) throw new FormatException("null is missing after is");
                left = Enum_ExpDataType.Integer;
            }
            return left;
        }

        private Enum_ExpDataType Operand()
        {
            if (pos >= tokens.Count) throw new FormatException("An operand is missing at the end");
            string t = tokens[pos++];
            // Parentheses go back to Expr, so an if may be nested inside them.
            if (t == "(")
            {
                Enum_ExpDataType inner = Expr();
                if (!Take(")")) throw new FormatException(") is missing");
                return inner;
            }
            if (t == "-") return Want(Operand(), Enum_ExpDataType.Integer);
            // Decimals such as 1.5 are also typed Integer.
            if (char.IsDigit(t[0])) return Enum_ExpDataType.Integer;
            if (t[0] == '\'' || t[0] == '"') return Enum_ExpDataType.esData_varchar;
            KeyValuePair<string, Enum_ExpDataType> f;
            // Any other word, such as a stray "then", fails here as an unknown name.
            if (!fields.TryGetValue(t.ToLowerInvariant(), out f)) throw new FormatException("Unknown name: " + t);
            if (!used.Contains(f.Key)) used.Add(f.Key);
            return f.Value;
        }

        private bool Take(string word)
        {
            // Keywords match without regard to case, so "IF" and "Else" work.
            if (pos >= tokens.Count || !string.Equals(tokens[pos], word, StringComparison.OrdinalIgnoreCase)) return false;
            pos++;
            return true;
        }

        private static Enum_ExpDataType Want(Enum_ExpDataType type, Enum_ExpDataType wanted)
        {
            // An esOther operand is accepted and treated as the wanted type.
            if (type != wanted && type != Enum_ExpDataType.esOther) throw new FormatException(wanted + " is expected, not " + type);
            return wanted;
        }

        private static Enum_ExpDataType Same(Enum_ExpDataType a, Enum_ExpDataType b)
        {
            // Example: Same(esOther, Integer) gives Integer; two esOther values give esOther.
            if (a == Enum_ExpDataType.esOther) return b;
            if (b == Enum_ExpDataType.esOther || a == b) return a;
            throw new FormatException(a + " and " + b + " do not go together");
        }

        /// <summary>&lt;XDoc&gt;&lt;Item ObjName RFormName ItemType&gt;&lt;XDoc&gt;&lt;Item ItemType&gt;&lt;ContronlItem Des&gt; with one element per operand (ObjName), as the editor reads it.</summary>
        private static string OptionXml(string key, string text, int itemType, IEnumerable<string> operands)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("XDoc"));
            XmlElement item = (XmlElement)root.AppendChild(doc.CreateElement("Item"));
            item.SetAttribute("ObjName", key);
            item.SetAttribute("RFormName", text);
            item.SetAttribute("ItemType", itemType.ToString());
            XmlElement inner = (XmlElement)item.AppendChild(doc.CreateElement("XDoc")).AppendChild(doc.CreateElement("Item"));
            inner.SetAttribute("ItemType", itemType.ToString());
            XmlElement group = (XmlElement)inner.AppendChild(doc.CreateElement("ContronlItem"));
            group.SetAttribute("Des", text);
            // One Operand element per name, in the given order (field_name order for templates).
            foreach (string o in operands) ((XmlElement)group.AppendChild(doc.CreateElement("Operand"))).SetAttribute("ObjName", o);
            return root.OuterXml;
        }
    }
}
