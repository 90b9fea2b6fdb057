using System;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TellerValidation_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get; set; }
		
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 {get; set; }
		
		[Display(Name = "TellerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TellerFK_1 {get; set; }
		
		[Display(Name = "TellerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TellerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? TellerFK_2 {get; set; }
		
		[Display(Name = "ValidationDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? ValidationDate_1 {get; set; }
		
		[Display(Name = "ValidationDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "ValidationDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? ValidationDate_2 {get; set; }
		
		[Display(Name = "EncryptedValidationCode")]
		[MaxLength(50)]
		public string EncryptedValidationCode_1 {get; set; }
		
		[Display(Name = "EncryptedValidationCode")]
		[MaxLength(50)]
		public string EncryptedValidationCode_2 {get; set; }
		
		[Display(Name = "TimeSentBySms")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? TimeSentBySms_1 {get; set; }
		
		[Display(Name = "TimeSentBySms")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "TimeSentBySms_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? TimeSentBySms_2 {get; set; }
		
		[Display(Name = "TimeSentByEmail")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? TimeSentByEmail_1 {get; set; }
		
		[Display(Name = "TimeSentByEmail")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "TimeSentByEmail_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? TimeSentByEmail_2 {get; set; }
		
		[Display(Name = "FirstTimeConfirmed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? FirstTimeConfirmed_1 {get; set; }
		
		[Display(Name = "FirstTimeConfirmed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "FirstTimeConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? FirstTimeConfirmed_2 {get; set; }
		
		[Display(Name = "LastTimeConfirmed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? LastTimeConfirmed_1 {get; set; }
		
		[Display(Name = "LastTimeConfirmed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "LastTimeConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? LastTimeConfirmed_2 {get; set; }
		
		[Display(Name = "AttemptCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttemptCount_1 {get; set; }
		
		[Display(Name = "AttemptCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AttemptCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? AttemptCount_2 {get; set; }
		
		public string SysDataSP
		{
			private get {return m_SysDataSP;}
			set {m_SysDataSP = value;}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string m_SysDataSP = "sys_data_search_criteria";
		
		
		#if REPEAT // built in TellerValidation_Search.cs
		public string Search()
		{
			return "EXECUTE " + SysDataSP + "  '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" 
					+ (!EntryID_1.HasValue ? "" : " ,@EntryID>=" + Utils.valNull(EntryID_1.ToString(), true))
						+ (!EntryID_2.HasValue ? "" : " ,@EntryID<=" + Utils.valNull(EntryID_2.ToString(), true))
						+ (!TellerFK_1.HasValue ? "" : " ,@TellerFK>=" + Utils.valNull(TellerFK_1.ToString(), true))
						+ (!TellerFK_2.HasValue ? "" : " ,@TellerFK<=" + Utils.valNull(TellerFK_2.ToString(), true))
						+ (!ValidationDate_1.HasValue ? "" : " ,@ValidationDate>=" + Utils.valNull(Utils.ToDateString(ValidationDate_1)))
						+ (!ValidationDate_2.HasValue ? "" : " ,@ValidationDate<=" + Utils.valNull(Utils.ToDateString(ValidationDate_2)))
						+ (EncryptedValidationCode_1 == null ? "" : " ,@EncryptedValidationCode=" + Utils.valNull(EncryptedValidationCode_1, false))
						+ (!TimeSentBySms_1.HasValue ? "" : " ,@TimeSentBySms>=" + Utils.valNull(Utils.ToDateString(TimeSentBySms_1)))
						+ (!TimeSentBySms_2.HasValue ? "" : " ,@TimeSentBySms<=" + Utils.valNull(Utils.ToDateString(TimeSentBySms_2)))
						+ (!TimeSentByEmail_1.HasValue ? "" : " ,@TimeSentByEmail>=" + Utils.valNull(Utils.ToDateString(TimeSentByEmail_1)))
						+ (!TimeSentByEmail_2.HasValue ? "" : " ,@TimeSentByEmail<=" + Utils.valNull(Utils.ToDateString(TimeSentByEmail_2)))
						+ (!FirstTimeConfirmed_1.HasValue ? "" : " ,@FirstTimeConfirmed>=" + Utils.valNull(Utils.ToDateString(FirstTimeConfirmed_1)))
						+ (!FirstTimeConfirmed_2.HasValue ? "" : " ,@FirstTimeConfirmed<=" + Utils.valNull(Utils.ToDateString(FirstTimeConfirmed_2)))
						+ (!LastTimeConfirmed_1.HasValue ? "" : " ,@LastTimeConfirmed>=" + Utils.valNull(Utils.ToDateString(LastTimeConfirmed_1)))
						+ (!LastTimeConfirmed_2.HasValue ? "" : " ,@LastTimeConfirmed<=" + Utils.valNull(Utils.ToDateString(LastTimeConfirmed_2)))
						+ (!AttemptCount_1.HasValue ? "" : " ,@AttemptCount>=" + Utils.valNull(AttemptCount_1.ToString(), true))
						+ (!AttemptCount_2.HasValue ? "" : " ,@AttemptCount<=" + Utils.valNull(AttemptCount_2.ToString(), true));
		}
		#endif
	}
}
