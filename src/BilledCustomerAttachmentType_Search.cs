/*
 * Holds optional filter values for attachment types and turns them into one SELECT against the
 * same SysData function the model class uses. Callers set the properties and then call Search,
 * which returns SQL text and runs nothing.
 */
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
    public class BilledCustomerAttachmentType_Search {

        /// <summary>
        /// An instance copy of the function name also held in
        /// BilledCustomerAttachmentType.SysDataSP; the two must match.
        /// </summary>
        string SysDataSP = "cmm_BilledCustomerAttachmentTypeSysData";

        public BilledCustomerAttachmentType_Search() { }
 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _entryID_1;
        public int? EntryID_1 {
            set { _entryID_1 = value; }
            get { return _entryID_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _billedCustomerAttachmentTypeName_1;
        public string BilledCustomerAttachmentTypeName_1 {
            set { _billedCustomerAttachmentTypeName_1 = value; }
            get { return _billedCustomerAttachmentTypeName_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool? _isRequired_1;
        public bool? IsRequired_1 {
            set { _isRequired_1 = value; }
            get { return _isRequired_1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int? _entryID_2;
        public int? EntryID_2 {
            set { _entryID_2 = value; }
            get { return _entryID_2; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _billedCustomerAttachmentTypeName_2;
        public string BilledCustomerAttachmentTypeName_2 {
            set { _billedCustomerAttachmentTypeName_2 = value; }
            get { return _billedCustomerAttachmentTypeName_2; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private bool? _isRequired_2;
        public bool? IsRequired_2 {
            set { _isRequired_2 = value; }
            get { return _isRequired_2; }
        }
        /// <summary>
        /// Arguments are positional: user id, session id, EntryID_1, EntryID_2,
        /// BilledCustomerAttachmentTypeName_1 and IsRequired_1. Each filter value goes through
        /// Utils.valNull, with true for the number and boolean values and false for the text. An
        /// unset nullable becomes null through ?.ToString() but still fills its slot, so the
        /// argument count never changes. A set IsRequired_1 is handed to valNull as "True" or
        /// "False".
        /// </summary>
        public string Search() {
            return "SELECT * FROM [dbo].[" + SysDataSP + "] (" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + "," + Utils.valNull(EntryID_1?.ToString(), true) + ""
                + "," + Utils.valNull(EntryID_2?.ToString(), true) + ""
                + "," + Utils.valNull(BilledCustomerAttachmentTypeName_1, false) + ""
                + "," + Utils.valNull(IsRequired_1?.ToString(), true) + ")";
        }
  
    }
}
