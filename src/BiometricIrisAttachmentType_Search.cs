/*
 * Holds the filter values of a search form for attachment types and turns them into a text command
 * that runs the procedure named in SysDataSP. The command passes the table name, the session's
 * user and session IDs, and then one condition for each filter that has a value.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// Excluding SysDataSP from MVC binding means request data cannot set the procedure name, so it
	/// stays "SysData" unless code assigns it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BiometricIrisAttachmentType_Search {
		private string _SysDataSP = "SysData";

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[MaxLength(150)]
		[Display(Name = "BiometricIrisAttachmentTypeName")]
		public string BiometricIrisAttachmentTypeName_1 { get; set; }

		[Display(Name = "IsRequired")]
		public Boolean? IsRequired_1 { get; set; }

		/// <summary>
		/// When validated, this upper bound must not be below EntryID_1; for example, 3 then 2
		/// fails.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[MaxLength(150)]
		[Display(Name = "BiometricIrisAttachmentTypeName")]
		public string BiometricIrisAttachmentTypeName_2 { get; set; }

		[Display(Name = "IsRequired")]
		public Boolean? IsRequired_2 { get; set; }

		/// <summary>
		/// The getter is private, so only Search reads the name.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Missing session values fall back to "-1", and filters without a value add no text.
		/// </summary>
		public string Search() {
			return "Exec " + SysDataSP + " 'tbBiometricIrisAttachmentType', " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ((EntryID_1.HasValue) ? " ,'EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "")
		 + ((EntryID_2.HasValue) ? " ,'EntryID<=" + Utils.valNull(EntryID_2.ToString(), true) : "")
		 + ((BiometricIrisAttachmentTypeName_1 != null) ? " ,'BiometricIrisAttachmentTypeName like " + Utils.valNull(BiometricIrisAttachmentTypeName_1) : "")
		 + ((IsRequired_1.HasValue) ? " ,'IsRequired=" + Utils.valNull(IsRequired_1.ToString(), true) : "");
		}
	}
}
