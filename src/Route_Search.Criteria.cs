/*
 * Builds the argument text for a route search procedure from optional range criteria bound from a
 * search form. Most criteria come in pairs: _1 is the lower bound and _2 the upper, and data
 * annotations check each pair before Search runs. Search joins the procedure name, the session
 * user and session ID, then the criteria in a fixed order. That order must match the procedure's
 * positional parameters. SysDataSP is excluded from model binding, so the binder ignores any
 * posted value for it.
 */
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.Controllers;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class Route_Search
    {
        #region Field Parameters 

        /// <summary>
        /// Lower bound of the EntryID range, paired with EntryID_2. It stays null when the form
        /// gives no lower bound.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// Route-name text criterion, limited to 150 characters by validation.
		/// </summary>
		[MaxLength(150)]	[Display(Name = "RouteName")]
		public string RouteName_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "StartLocation")]
		public int? StartLocation_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "EndLocation")]
		public int? EndLocation_1 { get; set; }

		/// <summary>
		/// Coordinates use a twelve-decimal display format, also in edit mode, so 51.5 appears in
		/// the editor as 51.500000000000.
		/// </summary>
		[DataType(DataType.Currency)]	[Display(Name = "StartLat")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? StartLat_1 { get; set; }

		[DataType(DataType.Currency)]	[Display(Name = "StartLng")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? StartLng_1 { get; set; }

		[DataType(DataType.Currency)]	[Display(Name = "EndLat")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? EndLat_1 { get; set; }

		[DataType(DataType.Currency)]	[Display(Name = "EndLng")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		public decimal? EndLng_1 { get; set; }

		/// <summary>
		/// GenericCompare rejects an upper bound smaller than EntryID_1. For example, 10 then 5
		/// produces the error message, while 10 and 10 form a one-value range. The same rule guards
		/// every _2 property below.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[MaxLength(150)]	[Display(Name = "RouteName")]
		public string RouteName_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "StartLocation")]
		[GenericCompare(CompareToPropertyName = "StartLocation_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? StartLocation_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]	[Display(Name = "EndLocation")]
		[GenericCompare(CompareToPropertyName = "EndLocation_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EndLocation_2 { get; set; }

		[DataType(DataType.Currency)]	[Display(Name = "StartLat")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StartLat_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? StartLat_2 { get; set; }

		[DataType(DataType.Currency)]	[Display(Name = "StartLng")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "StartLng_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? StartLng_2 { get; set; }

		[DataType(DataType.Currency)]	[Display(Name = "EndLat")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EndLat_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? EndLat_2 { get; set; }

		/// <summary>
		/// The backing field set at the end of this line defaults to STDGETROUTE_REL, which Search
		/// places first in its output.
		/// </summary>
		[DataType(DataType.Currency)]	[Display(Name = "EndLng")]	[DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "EndLng_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? EndLng_2 { get; set; } string _sysDataSP = "STDGETROUTE_REL";
		/// <summary>
		/// Outside code can set the procedure name, but the getter is private, so only Search reads
		/// it.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		#endregion
		#region Search Method 

		/// <summary>
		/// Returns the command text only; nothing here opens a connection. Decimals are formatted
		/// with CultureInfo.InvariantCulture, so the separator is always a dot. A culture that
		/// writes 51,5 would add a stray comma to the comma-separated argument list. A null decimal
		/// becomes an empty string through ?? before valNull, while a null int passes null.
		/// </summary>
		public string Search()
        {
			
            // Values are joined with a comma in this order: user, session, EntryID pair,
            // RouteName_1, StartLocation pair, EndLocation pair, then the StartLat, StartLng,
            // EndLat and EndLng pairs. Moving one line shifts every later argument.
            string SQL = 
                		//========================================== start query [ Enity Name Route Tabl Name   ] ========  
                SysDataSP + @" " +
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(),true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(),true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(RouteName_1) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(StartLocation_1?.ToString(),true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(StartLocation_2?.ToString(),true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EndLocation_1?.ToString(),true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EndLocation_2?.ToString(),true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(StartLat_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(StartLat_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(StartLng_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(StartLng_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EndLat_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EndLat_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EndLng_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) +
				@", " + ErpWeb.Services.MyCode.Utils.valNull(EndLng_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)
                ;

            return SQL; 
        }
		
		#endregion
	}
} 
