/*
 * Holds optional GL transaction filters as pairs of fields suffixed _1 and _2, and turns the set
 * ones into EXEC text for the stored procedure named in SysDataSP with @Model='GLTrans'. Search
 * adds a named parameter only for a filter that has a value. An unset filter is left out of the
 * call rather than sent as NULL. The user and session IDs are read from session state when Search
 * runs, so a session must exist. Numbers and flags pass through Utils.valNull with true and text
 * filters with false, while dates are first converted by Utils.ToDateString.
 */
using System.Globalization;
namespace ErpWeb.Services.Models {
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Net.Http;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;

    
    public partial class GLTrans_Search {
        
        /// <summary>
        /// Each _1 field and its _2 partner is sent under its own parameter name. The stored
        /// procedure decides how a pair combines.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransRef_1;
        
        /// <summary>
        /// Converted by Utils.ToDateString before Utils.valNull, which is called without the second
        /// argument, unlike the numeric filters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _TransDate_1;
        
        /// <summary>
        /// Search formats amounts with the invariant culture, so the decimal separator is always a
        /// period. For example, 1234.5 is sent as "1234.5" even where the thread culture writes
        /// "1234,5".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _Amount_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CurrencyFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _TransTypeFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _AccountDebitFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _AccountCreditFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _JobFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _Quantity_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UnitsOfMeasureFK_1;
        
        /// <summary>
        /// Flags are sent as bool.ToString() text, "True" or "False", and only when a value is set.
        /// A null flag adds no parameter at all.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsDebitDetailsPosted_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsCreditDetailsPosted_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _ReversalFK_1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransRef_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _TransDate_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<decimal> _Amount_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CurrencyFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _TransTypeFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _AccountDebitFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _AccountCreditFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _JobFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _Quantity_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UnitsOfMeasureFK_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsDebitDetailsPosted_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> _IsCreditDetailsPosted_2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _ReversalFK_2;

		    
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<bool> _IsMemo_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<bool> _IsRecurring_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<bool> _IsMemo_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.Nullable<bool> _IsRecurring_2;
		
		private string _SelectSQLText => @"EXEC " + SysDataSP + @"@Model='GLTrans' ";
        
		/// <summary>
		/// All filters start null, so Search on a new instance yields only the model, user and
		/// session parameters.
		/// </summary>
		public GLTrans_Search() {
		}
        
		public string Search() {
			return 
				" EXEC "+ SysDataSP + " @Model='GLTrans'" +
				", @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
				
				(!EntryID_1.HasValue?"": ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") +
				(!EntryID_2.HasValue?"": ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") +
				(TransRef_1 == null?"":",@TransRef_1=" + ErpWeb.Services.MyCode.Utils.valNull(TransRef_1, false)  + "") +
				(!TransDate_1.HasValue?"":", @TransDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1))) +
				(!TransDate_2.HasValue?"":", @TransDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2))) +
				(!Amount_1.HasValue?"": ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(!Amount_2.HasValue?"": ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
				(!CurrencyFK_1.HasValue?"": ", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + "") +
				(!CurrencyFK_2.HasValue?"": ", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + "") +
				(!TransTypeFK_1.HasValue?"": ", @TransTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TransTypeFK_1.ToString(), true) + "") +
				(!TransTypeFK_2.HasValue?"": ", @TransTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TransTypeFK_2.ToString(), true) + "") +
				(!AccountDebitFK_1.HasValue?"": ", @AccountDebitFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountDebitFK_1.ToString(), true) + "") +
				(!AccountDebitFK_2.HasValue?"": ", @AccountDebitFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AccountDebitFK_2.ToString(), true) + "") +
				(!AccountCreditFK_1.HasValue?"": ", @AccountCreditFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountCreditFK_1.ToString(), true) + "") +
				(!AccountCreditFK_2.HasValue?"": ", @AccountCreditFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AccountCreditFK_2.ToString(), true) + "") +
				(!JobFK_1.HasValue?"": ", @JobFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true) + "") +
				(!JobFK_2.HasValue?"": ", @JobFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true) + "") +
				(Notes_1 == null?"":",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)  + "") +
				(!Quantity_1.HasValue?"": ", @Quantity_1=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1.ToString(), true) + "") +
				(!Quantity_2.HasValue?"": ", @Quantity_2=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2.ToString(), true) + "") +
				(!UnitsOfMeasureFK_1.HasValue?"": ", @UnitsOfMeasureFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) + "") +
				(!UnitsOfMeasureFK_2.HasValue?"": ", @UnitsOfMeasureFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) + "") +
				(!IsDebitDetailsPosted_1.HasValue?"": ", @IsDebitDetailsPosted_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsDebitDetailsPosted_1.ToString(), true) + "") +
				(!IsCreditDetailsPosted_1.HasValue?"": ", @IsCreditDetailsPosted_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsCreditDetailsPosted_1.ToString(), true) + "") +
				(!ReversalFK_1.HasValue?"": ", @ReversalFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ReversalFK_1.ToString(), true) + "") +
				(!ReversalFK_2.HasValue?"": ", @ReversalFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ReversalFK_2.ToString(), true) + "") +
				(!IsMemo_1.HasValue?"": ", @IsMemo_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMemo_1.ToString(), true) + "") +
				(!IsRecurring_1.HasValue?"": ", @IsRecurring_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsRecurring_1.ToString(), true) + "");
		}
	}
}
