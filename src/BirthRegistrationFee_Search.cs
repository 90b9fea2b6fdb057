/*
 * Holds the criteria of a birth registration fee search as start and end pairs, the _1 and _2
 * properties, and turns them into one T-SQL command text. Model binding fills the properties and
 * the validation attributes check them. Search then reads the session user entry and session id
 * through Utils and joins them with the criteria into an Exec of sp_sysData, naming the object
 * held in SysDataSP. The caller runs the returned string, since nothing here touches the database.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Bind Exclude keeps MVC model binding from filling SysDataSP from request values, so it keeps
	/// its default unless code sets it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BirthRegistrationFee_Search
	{
		public BirthRegistrationFee_Search()
		{
		}
		
		public string SysDataSP {private get; set;} = "[tbGenericCrud_BirthRegistrationFee]";
		
		/// <summary>
		/// Params 2 to 9 take each start and end pair in turn, and numbers pass true as the second
		/// valNull argument while WebGUID_1 and Notes_1 pass false.
		/// </summary>
		public string Search() 
		{
			// A null int? gives an empty string from ToString, and the ?? gives the same for a
			// null decimal, so both reach valNull as empty text. Amounts use the invariant
			// culture, so 1234.5 is written as 1234.5 whatever the server culture. Dates go
			// through ToDateString first.
			return "Exec [dbo].[sp_sysData] @ExecObject = '"+SysDataSP+"', @SessionUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +", @Param2=" +	ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) +
",@Param3=" +	ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) +
",	@Param4=" +	ErpWeb.Services.MyCode.Utils.valNull(this.BirthsFK_1.ToString(), true) +
",	@Param5=" +	ErpWeb.Services.MyCode.Utils.valNull(this.BirthsFK_2.ToString(), true) +
",	@Param6=" +	ErpWeb.Services.MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
",	@Param7=" +	ErpWeb.Services.MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
",	@Param8=" +	ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DueDate_1)) +
",	@Param9=" +	ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DueDate_2)) +
",	@Param10=" +	ErpWeb.Services.MyCode.Utils.valNull(this.WebGUID_1, false) + 
",	@Param13=" +	ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false) ;
		}
		
		/// <summary>
		/// The pattern admits digits only, so a negative id fails with this message.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
		public int? EntryID_1 {get; set;}
		
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BirthsFK")]
		public int? BirthsFK_1 {get; set;}
		
		[Display(Name="Amount")]
		[DataType(DataType.Currency)]
		public decimal? Amount_1 {get; set;}
		
		/// <summary>
		/// Shows and edits the date as a two-digit day, abbreviated month name and four-digit year.
		/// </summary>
		[Display(Name="DueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate_1 {get; set;}
		
		[Display(Name="WebGUID")]
		[MaxLength(50)]
		public string WebGUID_1 {get; set;}
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_1 {get; set;}
		
		/// <summary>
		/// GenericCompare ties each end value to its start property, so EntryID_1 = 10 with
		/// EntryID_2 = 5 fails with the message given.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EntryID")]
        [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2 {get; set;}
		
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="BirthsFK")]
        [GenericCompare(CompareToPropertyName="BirthsFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public int? BirthsFK_2 {get; set;}
		
		[Display(Name="Amount")]
		[DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName="Amount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public decimal? Amount_2 {get; set;}
		
		[Display(Name="DueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName="DueDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
		public DateTime? DueDate_2 {get; set;}
		
		[Display(Name="WebGUID")]
		[MaxLength(50)]
		public string WebGUID_2 {get; set;}
		
		[Display(Name="Notes")]
		[MaxLength(150)]
		public string Notes_2 {get; set;}
	}
}
