/*
 * Turns a set of optional local-area filters into one delimited text request for a named search
 * procedure. Search writes the procedure name and two session values first. It then adds one
 * segment for each filter that is set: the name, an apostrophe, then the value, with segments
 * joined by a quote-comma-quote separator.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted request data cannot change the procedure name;
    /// only code that sets the property can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AddressLga_Search
    {
        private string _SysDataSP = "dbSearchAddressLga";
        /// <summary>
        /// The getter is private, so callers may replace the name, but only this class reads it
        /// back, inside Search.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Filters are appended in a fixed order after the three leading segments. With only
        /// EntryID_1 = 5 set, the text ends with ','_EntryID_1' followed by what valNull returns
        /// for "5" with true; integer filters pass true and text filters pass false.
        /// </summary>
        public string Search()
        {
            return "_SysDataSP'" + SysDataSP + "','" +
            "_SysUserID'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
            "_AccessToken'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            (EntryID_1 == null ? "" : "','_EntryID_1'" + MyCode.Utils.valNull((EntryID_1).ToString(), true)) +
            (EntryID_2 == null ? "" : "','_EntryID_2'" + MyCode.Utils.valNull((EntryID_2).ToString(), true)) +
            (AddressStateFK_1 == null ? "" : "','_AddressStateFK_1'" + MyCode.Utils.valNull((AddressStateFK_1).ToString(), true)) +
            (AddressStateFK_2 == null ? "" : "','_AddressStateFK_2'" + MyCode.Utils.valNull((AddressStateFK_2).ToString(), true)) +
            (LocalGovtArea_1 == null ? "" : "','_LocalGovtArea_1'" + MyCode.Utils.valNull(LocalGovtArea_1, false)) +
            (Notes_1 == null ? "" : "','_Notes_1'" + MyCode.Utils.valNull(Notes_1, false)) +
            "";
        }

        #region Parameters and Table Fields

        /// <summary>
        /// Every filter is nullable, and null means Search leaves that filter out entirely rather
        /// than sending an empty value.
        /// </summary>
        private int? _EntryID_1;
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        private int? _EntryID_2;
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        private int? _AddressStateFK_1;
        public int? AddressStateFK_1 { get { return _AddressStateFK_1; } set { _AddressStateFK_1 = value; } }

        private int? _AddressStateFK_2;
        public int? AddressStateFK_2 { get { return _AddressStateFK_2; } set { _AddressStateFK_2 = value; } }

        private string _LocalGovtArea_1;
        public string LocalGovtArea_1 { get { return _LocalGovtArea_1; } set { _LocalGovtArea_1 = value; } }

        private string _Notes_1;
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }

        #endregion
    }
}
