/*
 * Holds the filter values of a discount type search form and turns them into one EXEC statement
 * for a stored procedure. The entry ID bounds come with validation attributes, and Search reads
 * them, the first name filter and session values into positional arguments.
 */
using System.Web;
using System.Web.Mvc;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models 
{
    #region Methods
    [Bind(Exclude = "SysDataSP")]
    public partial class DiscountType_Search
    {
        #region Atributes
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _DiscountTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _DiscountTypeName_2;
		private string _SysDataSP = "DiscountType_SysData";
		/// <summary>
		/// The getter is private, so only Search reads the procedure name; the Bind attribute keeps
		/// model binding from setting it from posted form data.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion 

		#region Getters Setters
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		[MaxLength(150)]
		[Display(Name = "DiscountTypeName")]
		public string DiscountTypeName_1 { get { return _DiscountTypeName_1; } set { _DiscountTypeName_1 = value; } }
		/// <summary>
		/// This upper bound is checked against EntryID_1: a start of 5 with an end of 3 fails
		/// validation.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		[MaxLength(150)]
		[Display(Name = "DiscountTypeName")]
		public string DiscountTypeName_2 { get { return _DiscountTypeName_2; } set { _DiscountTypeName_2 = value; } }
		#endregion Getters Setters
        #region Search Function

        public string Search()
        {
		    // Arguments are positional: user ID, quoted session ID, both ID bounds, then the name,
		    // each passed with "0" as the session fallback.
		    return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
            			"," + Utils.valNull(EntryID_1?.ToString(), true) +
			"," + Utils.valNull(EntryID_2?.ToString(), true) +
			", " + Utils.valNull(DiscountTypeName_1, false);
        }
        #endregion
    }
    #endregion
}
