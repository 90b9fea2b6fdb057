/*
 * Builds the text of a stored-procedure call for an MDA validation search. Search() starts with
 * the current user's entry ID and session ID from session state, then appends each filter property
 * only when it holds a value.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;


using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MdaValidation_Search {

        public MdaValidation_Search() {
        }
        /// <summary>
        /// Default procedure name. The class-level Bind attribute excludes SysDataSP, so MVC model
        /// binding never sets it; only code can change it.
        /// </summary>
        private string _SysDataSP = "sp_1_App_SysData";
		
        /// <summary>
        /// Each filter comes as a _1/_2 pair of nullable values, and a null member leaves out its
        /// parameter entirely.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _MdaPaymentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _MdaPaymentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _ActualAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _ActualAmount_2;

        /// <summary>
        /// The getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        
        public string Search()
        {
           // With only EntryID_1 = 5 set, this yields the user and session parameters followed by
           // ", @EntryID_1 = " and the valNull result for "5". Amounts use the invariant culture,
           // so 12.5 prints as "12.5" even under a culture with a comma decimal separator.
           return "EXEC " + SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)  : "") 
				+ (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)  : "") 
				+ (MdaPaymentFK_1 != null ? ", @MdaPaymentFK_1 = " + Utils.valNull(MdaPaymentFK_1.ToString(), true)  : "") 
				+ (MdaPaymentFK_2 != null ? ", @MdaPaymentFK_2 = " + Utils.valNull(MdaPaymentFK_2.ToString(), true)  : "") 
				+ (ActualAmount_1 != null ? ", @ActualAmount_1 = " + Utils.valNull(ActualAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)  : "") 
				+ (ActualAmount_2 != null ? ", @ActualAmount_2 = " + Utils.valNull(ActualAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)  : "") 
				;
		} 
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? ActualAmount_1 { get { return _ActualAmount_1; } set { _ActualAmount_1 = value; } }
        public decimal? ActualAmount_2 { get { return _ActualAmount_2; } set { _ActualAmount_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? MdaPaymentFK_1 { get { return _MdaPaymentFK_1; } set { _MdaPaymentFK_1 = value; } }
        public int? MdaPaymentFK_2 { get { return _MdaPaymentFK_2; } set { _MdaPaymentFK_2 = value; } }
    }
}
