using System;
using System.Collections.Generic;
using System.Data;

namespace Talberen.Client.Central.Components
{
    /// <summary>
    /// Reading server properties and building the meta info tables of the zip upload, shared by
    /// the script documents.
    /// </summary>
    internal static class DocumentProperties
    {
        /// <summary>
        /// Text of a server property, empty when absent
        /// </summary>
        internal static string Text(Dictionary<string, object> pdicProperties, string pstrKey)
        {
            object objValue;
            return pdicProperties != null && pdicProperties.TryGetValue(pstrKey, out objValue) && objValue != null ? objValue.ToString() : string.Empty;
        }

        /// <summary>
        /// Flag of a server property, false when absent or not a boolean
        /// </summary>
        internal static bool Flag(Dictionary<string, object> pdicProperties, string pstrKey)
        {
            bool blnValue;
            return bool.TryParse(Text(pdicProperties, pstrKey), out blnValue) && blnValue;
        }

        /// <summary>
        /// One-row table of the given properties, a column per property, as CentralZipDoc puts
        /// it in XML.XML
        /// </summary>
        internal static DataTable Table(string pstrTableName, Dictionary<string, object> pdicProperties)
        {
            DataTable dtMetaInfo = new DataTable(pstrTableName);
            foreach (string strKey in pdicProperties.Keys)
                dtMetaInfo.Columns.Add(strKey, typeof(string));
            DataRow row = dtMetaInfo.NewRow();
            foreach (KeyValuePair<string, object> objProperty in pdicProperties)
                row[objProperty.Key] = Convert.ToString(objProperty.Value);
            dtMetaInfo.Rows.Add(row);
            return dtMetaInfo;
        }
    }
}
