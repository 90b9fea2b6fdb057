/*
 * Builds the text of a stored-procedure call that searches LPO attachment types. The call starts
 * with the procedure name from SysDataSP, then -1, the session's user entry ID and the quoted
 * session ID. After those come filter clauses, one for each criterion that is not null. Callers
 * set the criterion properties and then call Search to get the command string.
 */
using System;
using System.Linq;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestLpoAttachmentType_Search
    {
        #region Instance properties="Search"
        /// <summary>
        /// Backing fields for the criteria; a criterion left null adds no clause to the command.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  string _InvoiceRequestLpoAttachmentTypeName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  bool? _IsRequired_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  string _InvoiceRequestLpoAttachmentTypeName_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] //UI no show
        private  bool? _IsRequired_2;
        #endregion

        #region SysDataSP column => from config (not for search)  
        /// <summary>
        /// Defaults to the name in MyCode.Consts. The Bind exclusion stops MVC model binding from
        /// setting it from request data, and the private getter means only this class reads it.
        /// </summary>
        private string _SysDataSP = MyCode.Consts.SysDataSP;
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion

        #region Search
        public string Search()
        {
            // Clauses are added in a fixed order: EntryID_1, EntryID_2, name, IsRequired. For
            // example, with only EntryID_1 = 5, the result ends ",Entry;ID=" followed by valNull
            // applied to "5".
            var search = @"exec " + SysDataSP + " -1," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ (EntryID_1 == null ? "" : ",Entry;ID=" + Utils.valNull(EntryID_1.ToString(),true))
                + (EntryID_2 == null ? "" : ",Entry;ID<=" + Utils.valNull(EntryID_2.ToString(),true))
                + (InvoiceRequestLpoAttachmentTypeName_1 == null ? "" : ",LPO Attachment Type Name like " + Utils.valNull(InvoiceRequestLpoAttachmentTypeName_1,false))
                + (IsRequired_1 == null ? "" : ",Is Required=" + Utils.valNull(IsRequired_1.ToString(),true))
                ;
            return search;
        }
        #endregion


        /// <summary>
        /// EntryID_1 is matched with "=" and EntryID_2 with "&lt;=".
        /// </summary>
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string InvoiceRequestLpoAttachmentTypeName_1 { get { return _InvoiceRequestLpoAttachmentTypeName_1; } set { _InvoiceRequestLpoAttachmentTypeName_1 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    }
}
