/*
 * Holds start (_1) and end (_2) search criteria for employee guarantors and turns the filled ones
 * into the text of an exec call with named parameters. Annotations validate the fields after
 * binding, and GenericCompare on each end field checks it against its start. Search writes the
 * current user and session IDs from Utils first, then adds one ", @Name = value" pair for each
 * criterion that is not null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
	//**********************************************************************************
	//ADO .NET Stored Procedure Calls - Search 
	//**********************************************************************************  
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeGuarantor_Search
	{

		
		/// <summary>
		/// With nothing assigned, every criterion is null, so Search produces only the two session
		/// arguments.
		/// </summary>
		public EmployeeGuarantor_Search()
		{
		}

		/// <summary>
		/// ^\d+$ tests the integer's text form, so negative values are rejected.
		/// </summary>
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
		
		
		 [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="EmployeeFK")]
		public int? EmployeeFK_1 { get; set; }
		
		
		
		 [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="Guarantor")]
		public int? Guarantor_1 { get; set; }
		
		
		
		[Display(Name="VerifiedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? VerifiedBy_1 { get; set; }
		
		
		
		/// <summary>
		/// Shown and edited as a two-digit day, an abbreviated month name and a four-digit year.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name="VerifiedOn")]
		public DateTime? VerifiedOn_1 { get; set; }
		
		
		
		/// <summary>
		/// End of the EntryID range. A value below EntryID_1, such as 3 against a start of 8, fails
		/// the GreaterThanOrEqual compare.
		/// </summary>
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1",
		 ErrorMessage = "End value must be greater than or equal to start value",
		 OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		
		
		
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1",
		 ErrorMessage = "End value must be greater than or equal to start value",
		 OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		 [Display(Name="EmployeeFK")]
		 [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EmployeeFK_2 { get; set; }
		
		
		
		[Display(Name="Guarantor")]
		[GenericCompare(CompareToPropertyName = "Guarantor_1",
		 ErrorMessage = "End value must be greater than or equal to start value",
		 OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? Guarantor_2 { get; set; }
		
		
		
		[Display(Name="VerifiedBy")]
		[GenericCompare(CompareToPropertyName = "VerifiedBy_1",
		 ErrorMessage = "End value must be greater than or equal to start value",
		 OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? VerifiedBy_2 { get; set; }
		
		
		
		/// <summary>
		/// End of the VerifiedOn range: a date earlier than VerifiedOn_1 fails validation with the
		/// message shown.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name="VerifiedOn")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "VerifiedOn_1",
		 ErrorMessage = "End value must be greater than or equal to start value",
		 OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? VerifiedOn_2 { get; set; }
		
		
		
		/// <summary>
		/// Bracketed schema and procedure name that Search uses unless code replaces it through
		/// SysDataSP.
		/// </summary>
		private string _SysDataSP = "[dbo].[pr_EmployeeGuarantor_Search]";
		
		/// <summary>
		/// Excluded from binding by the class attribute. It can be written from outside but is read
		/// only by Search.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
      
        
		public string Search()
		{
			
			// The user ID is written unquoted and the session ID goes through
			// SingleQuotesExceptNull. Each criterion is checked for null on its own, so setting
			// only EmployeeFK_2 = 7 adds just ", @EmployeeFK_2 = " followed by valNull's result
			// for "7". Dates are first turned into text by Utils.ToDateString and then passed to
			// valNull without the numeric flag, while integers pass true.
			return @"exec " + this.SysDataSP + @" @SysUserEntryID = "
			+ Utils.GetSessionValue(Sessions.UserEntryID) + ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
			+ (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1 = " + Utils.valNull(EmployeeFK_1.ToString(), true))
			+ (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2 = " + Utils.valNull(EmployeeFK_2.ToString(), true))
			+ (Guarantor_1 == null ? "" : ", @Guarantor_1 = " + Utils.valNull(Guarantor_1.ToString(), true))
			+ (Guarantor_2 == null ? "" : ", @Guarantor_2 = " + Utils.valNull(Guarantor_2.ToString(), true))
			+ (VerifiedBy_1 == null ? "" : ", @VerifiedBy_1 = " + Utils.valNull(VerifiedBy_1.ToString(), true))
			+ (VerifiedBy_2 == null ? "" : ", @VerifiedBy_2 = " + Utils.valNull(VerifiedBy_2.ToString(), true))
			+ (VerifiedOn_1 == null ? "" : ", @VerifiedOn_1 = " + Utils.valNull(Utils.ToDateString(VerifiedOn_1)))
			+ (VerifiedOn_2 == null ? "" : ", @VerifiedOn_2 = " + Utils.valNull(Utils.ToDateString(VerifiedOn_2)))
			;

		}
	}	
}
