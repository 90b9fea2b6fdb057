/*
 * Builds an ampersand-joined string for a search request: a stored-procedure name, the current
 * user and session values, then one segment for each filter property that has been set, while
 * unset filters add nothing.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FormqAttachmentType_Search
    {
        #region Azure SQL Functions for Full Test Search

        /// <summary>
        /// Backing storage for the filter properties at the end of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FormqAttachmentTypeName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FormqAttachmentTypeName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;
        #endregion

        /// <summary>
        /// The getter is private, so callers can assign the procedure name but only Search reads
        /// it; the class-level Bind attribute keeps model binding from setting it from request
        /// data.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        private string sysDataSP
            = "spdyn_FormqAttachmentType__Json";

        #region Search Function
        public string Search()
        {
            // Segment order is fixed: procedure name, user, session, then EntryID_1, EntryID_2,
            // the name and IsRequired_1, with "-99" passed as the fallback for a missing session
            // value. For example, with only EntryID_1 = 5 set, the result ends in "&=" followed by
            // valNull("5", true).
            return "=" + this.SysDataSP
    + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")
    + "&" + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")
            + (!EntryID_1.HasValue                        ? "" : "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue                        ? "" : "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (FormqAttachmentTypeName_1 == null          ? "" : "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(FormqAttachmentTypeName_1, false))
            + (!IsRequired_1.HasValue                     ? "" : "&" + "=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
            ;
        }
        #endregion

        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string FormqAttachmentTypeName_1 { get { return _FormqAttachmentTypeName_1; } set { _FormqAttachmentTypeName_1 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    }
}
