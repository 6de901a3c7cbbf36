using System;
using System.Collections.Generic;

namespace CLDBCommon
{
    /// <summary>Parameters passed with SQL text: <c>new cESParams().Add("id", 5)</c> for <c>@id</c> in the SQL.</summary>
    public class cESParams
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public int Count { get { return Items.Count; } }

        /// <summary>Adds a value; the name may be given with or without the leading '@'. Enums go in as their number.</summary>
        public cESParams Add(string name, object value)
        {
            if (value is Enum) value = Convert.ToInt32(value);
            Items.Add(new KeyValuePair<string, object>(name.StartsWith("@") ? name : "@" + name, value ?? DBNull.Value));
            return this;
        }
    }
}
