/*
 * Holds filter criteria for searching employee relatives and turns them into the text of a
 * stored-procedure call. Integer fields come in _1/_2 pairs that bound a range, and validation
 * attributes check that they hold only digits and that each end value is not below its start.
 * Search combines the configured procedure name, two session values and a named parameter for each
 * criterion that has a value, so unset filters are left out of the call.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Security.AccessControl;
using System.Web;
using System.Web.Mvc;
using System.Web.Util;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeRelatives_Search
	{
		#region Fields

		/// <summary>
		/// Start bound of the EntryID range, with EntryID_2 as the end bound; null leaves that side
		/// of the filter out of the text Search builds.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_1 {get; set; }

		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NoncorporateFK_1 {get; set; }

		[Display(Name = "RelationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RelationTypeFK_1 {get; set; }

		/// <summary>
		/// Nullable so there are three states: null omits the parameter from Search, while true or
		/// false is passed in its ToString form.
		/// </summary>
		[Display(Name = "IsDependentRelative")]
		public bool? IsDependentRelative_1 {get; set; }

		[Display(Name = "IsNextOfKin")]
		public bool? IsNextOfKin_1 {get; set; }

		/// <summary>
		/// GenericCompare checks this end value against EntryID_1 with greater-than-or-equal, so a
		/// range of 3 to 7 passes and 7 to 3 fails with the end-value message.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EmployeeFK_2 {get; set; }

		[Display(Name = "NoncorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? NoncorporateFK_2 {get; set; }

		[Display(Name = "RelationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RelationTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? RelationTypeFK_2 {get; set; }

		[Display(Name = "IsDependentRelative")]
		public bool? IsDependentRelative_2 {get; set; }

		[Display(Name = "IsNextOfKin")]
		public bool? IsNextOfKin_2 {get; set; }


		/// <summary>
		/// Name of the procedure that Search puts after "exec". The class-level Bind attribute
		/// excludes it from MVC model binding, and the private getter lets code outside this class
		/// set it but not read it back.
		/// </summary>
		public string SysDataSP { private get; set; } = "HRMS.pEmployeeRelatives_SearchBoth";

		#endregion Fields
		#region Methods

		/// <summary>
		/// Builds and returns the command text without executing it.
		/// </summary>
		public string Search()
		{
			// The two session parameters come first and are always present, read through
			// GetSessionValue with "0" as its second argument. Each later clause starts with a
			// comma, so parameters join in the order written. For example, with only EntryID_1 = 5
			// set, the text ends in ", @EntryID_1= " followed by what valNull returns for "5".
			string result = "exec " + SysDataSP 
                + " @UserEntryID = " +  ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " +  ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))

			+ (EntryID_1.HasValue ? ", @EntryID_1= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
			+ (EntryID_2.HasValue ? ", @EntryID_2= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
			+ (EmployeeFK_1.HasValue ? ", @EmployeeFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true) : "")
			+ (EmployeeFK_2.HasValue ? ", @EmployeeFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true) : "")
			+ (NoncorporateFK_1.HasValue ? ", @NoncorporateFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : "")
			+ (NoncorporateFK_2.HasValue ? ", @NoncorporateFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : "")
			+ (RelationTypeFK_1.HasValue ? ", @RelationTypeFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(RelationTypeFK_1.ToString(), true) : "")
			+ (RelationTypeFK_2.HasValue ? ", @RelationTypeFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(RelationTypeFK_2.ToString(), true) : "")
			+ (IsDependentRelative_1.HasValue ? ", @IsDependentRelative_1= " + ErpWeb.Services.MyCode.Utils.valNull(IsDependentRelative_1.ToString(), true) : "")
			+ (IsNextOfKin_1.HasValue ? ", @IsNextOfKin_1= " + ErpWeb.Services.MyCode.Utils.valNull(IsNextOfKin_1.ToString(), true) : "")
			;
			return result;
		}
		#endregion Methods
	}
}
