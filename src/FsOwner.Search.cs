using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FsOwner_Search
    {
		#region Properties
		/// <summary>
		/// EntryID_1
		/// </summary>

		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? EntryID_1 { get; set; }
		/// <summary>
		/// FullName_1
		/// </summary>

		[Display(Name = "FullName"), MaxLength(150)] public string FullName_1 { get; set; }
		/// <summary>
		/// EmailAddress_1
		/// </summary>

		[Display(Name = "EmailAddress"), MaxLength(150)] public string EmailAddress_1 { get; set; }
		/// <summary>
		/// PhoneNumber_1
		/// </summary>

		[Display(Name = "PhoneNumber"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? PhoneNumber_1 { get; set; }
		/// <summary>
		/// CustomerFK_1
		/// </summary>

		[Display(Name = "CustomerFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? CustomerFK_1 { get; set; }
		/// <summary>
		/// EntryID_2
		/// </summary>

		[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(FsOwner_Search.EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? EntryID_2 { get; set; }
		/// <summary>
		/// FullName_2
		/// </summary>

		[Display(Name = "FullName"), MaxLength(150)] public string FullName_2 { get; set; }
		/// <summary>
		/// EmailAddress_2
		/// </summary>

		[Display(Name = "EmailAddress"), MaxLength(150)] public string EmailAddress_2 { get; set; }
		/// <summary>
		/// PhoneNumber_2
		/// </summary>

		[Display(Name = "PhoneNumber"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(FsOwner_Search.PhoneNumber_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? PhoneNumber_2 { get; set; }
		/// <summary>
		/// CustomerFK_2
		/// </summary>

		[Display(Name = "CustomerFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = nameof(FsOwner_Search.CustomerFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? CustomerFK_2 { get; set; }

		#endregion

		#region Search
		public string SysDataSP { private get; set; } = "SysData";
		#if REPEAT // built in FsOwner_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP + @" 'getFsOwner', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 != null ? @",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2 != null ? @",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(FullName_1 != null ? @",@FullName_1 = " + Utils.valNull(FullName_1) : "") +
				(EmailAddress_1 != null ? @",@EmailAddress_1 = " + Utils.valNull(EmailAddress_1) : "") +
				(PhoneNumber_1 != null ? @",@PhoneNumber_1 = " + Utils.valNull(PhoneNumber_1.ToString(), true) : "") +
				(PhoneNumber_2 != null ? @",@PhoneNumber_2 = " + Utils.valNull(PhoneNumber_2.ToString(), true) : "") +
				(CustomerFK_1 != null ? @",@CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true) : "") +
				(CustomerFK_2 != null ? @",@CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true) : "") +
				"";

		}
		#endif
		#endregion
	}//Cls

}//Ns
