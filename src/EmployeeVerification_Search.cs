/*
 * Holds the filter values for a search over employee verification records and turns them into one
 * command string. Each numeric and date field comes as a start (_1) and end (_2) property, and
 * every such _2 property carries a GenericCompare attribute that names its _1 partner. Data
 * annotation attributes check the values during model validation. Search then reads the filled
 * properties and two session values and joins them after the procedure name held in SysDataSP. The
 * class keeps no other state, so each call to Search reflects the current property values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public  partial class EmployeeVerification_Search
	{

		/// <summary>
		/// The regex on a nullable int is checked against the value's text form, so only digit
		/// strings pass and a minus sign fails. A null value passes the check.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? EntryID_1 { get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? EmployeeFK_1 { get; set; }

		[Display(Name = "VerifiedByFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? VerifiedByFK_1 { get; set; }

		/// <summary>
		/// ApplyFormatInEditMode makes edit boxes use the same day-month abbreviation-year format
		/// as read-only display, not the default date format.
		/// </summary>
		[Display(Name = "VerifiedOn")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? VerifiedOn_1 { get; set; }

		[Display(Name = "VerificationModeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? VerificationModeFK_1 { get; set; }

		/// <summary>
		/// MaxLength rejects text longer than 150 characters; a null value passes.
		/// </summary>
		[Display(Name = "HashKey")]
		[MaxLength(150)]
		public string HashKey_1 { get; set; }

		/// <summary>
		/// Nullable so that an empty choice means no filter rather than false, because Search
		/// leaves out null values.
		/// </summary>
		[Display(Name = "IsVerifiedOk")]
		public bool? IsVerifiedOk_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }

		[Display(Name = "VerificationRoleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
		public int? VerificationRoleFK_1 { get; set; }
		/// <summary>
		/// Upper bound of the EntryID range. GenericCompare is given EntryID_1 and
		/// GreaterThanOrEqual, which pairs this property with the start value above.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EmployeeFK_2 { get; set; }

		[Display(Name = "VerifiedByFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VerifiedByFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VerifiedByFK_2 { get; set; }

		/// <summary>
		/// Same pairing for dates: VerifiedOn_2 is set against VerifiedOn_1, so the two act as a
		/// from–to date window.
		/// </summary>
		[Display(Name = "VerifiedOn")]
		[GenericCompare(CompareToPropertyName = "VerifiedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? VerifiedOn_2 { get; set; }

		[Display(Name = "VerificationModeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VerificationModeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VerificationModeFK_2 { get; set; }

		[Display(Name = "HashKey")]
		[MaxLength(150)]
		public string HashKey_2 { get; set; }

		[Display(Name = "IsVerifiedOk")]
		public bool? IsVerifiedOk_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }

		[Display(Name = "VerificationRoleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VerificationRoleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VerificationRoleFK_2 { get; set; }

		/// <summary>
		/// Defaults to SysData_GetAll. The class-level Bind Exclude stops model binding from
		/// filling it from request data, so only code can change it.
		/// </summary>
		string sysDataSP = "SysData_GetAll";
		public string SysDataSP
		{
			// The getter is private, so outside code can replace the prefix but only Search reads
			// it.
			private get { return sysDataSP; }
			set { this.sysDataSP = value; }
		}

		public string Search() 
		{
			// Numbers pass through ToString and dates through Utils.ToDateString before valNull.
			// Text uses the valNull overload with false. IsVerifiedOk_1 becomes "True" or "False"
			// via bool.ToString.
			string strSearch = SysDataSP + " @Action ='ListSearch'" + ",@UserIDFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			 + (this.EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString())) 
			 + (this.EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString())) 
			 + (this.EmployeeFK_1 == null ? "" : ",@EmployeeFK_1=" + Utils.valNull(this.EmployeeFK_1.ToString())) 
			 + (this.EmployeeFK_2 == null ? "" : ",@EmployeeFK_2=" + Utils.valNull(this.EmployeeFK_2.ToString())) 
			 + (this.VerifiedByFK_1 == null ? "" : ",@VerifiedByFK_1=" + Utils.valNull(this.VerifiedByFK_1.ToString())) 
			 + (this.VerifiedByFK_2 == null ? "" : ",@VerifiedByFK_2=" + Utils.valNull(this.VerifiedByFK_2.ToString())) 
			 + (this.VerifiedOn_1 == null ? "" : ",@VerifiedOn_1=" + Utils.valNull(Utils.ToDateString(this.VerifiedOn_1))) 
			 + (this.VerifiedOn_2 == null ? "" : ",@VerifiedOn_2=" + Utils.valNull(Utils.ToDateString(this.VerifiedOn_2))) 
			 + (this.VerificationModeFK_1 == null ? "" : ",@VerificationModeFK_1=" + Utils.valNull(this.VerificationModeFK_1.ToString())) 
			 + (this.VerificationModeFK_2 == null ? "" : ",@VerificationModeFK_2=" + Utils.valNull(this.VerificationModeFK_2.ToString())) 
			 + (this.HashKey_1 == null ? "" : ",@HashKey_1=" + Utils.valNull(this.HashKey_1, false)) 
			 + (this.IsVerifiedOk_1 == null ? "" : ",@IsVerifiedOk_1=" + Utils.valNull(this.IsVerifiedOk_1.ToString())) 
			 + (this.Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(this.Notes_1, false)) 
			 + (this.VerificationRoleFK_1 == null ? "" : ",@VerificationRoleFK_1=" + Utils.valNull(this.VerificationRoleFK_1.ToString())) 
			 + (this.VerificationRoleFK_2 == null ? "" : ",@VerificationRoleFK_2=" + Utils.valNull(this.VerificationRoleFK_2.ToString())) 
			;
			// The string is only returned; the caller runs it.
			return strSearch;
		}
	}
}
