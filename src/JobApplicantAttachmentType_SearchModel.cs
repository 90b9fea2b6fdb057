/*
 * Builds an exec command string for the attachment-type stored procedure, prefixing its name with
 * SysDataSP and adding session values and any criteria that are set.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
	//Search criteria for table [dbo].[tbJobApplicantAttachmentType]
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class JobApplicantAttachmentType_Search
	{
		#region Navigation Properties
		#endregion
		#region Table Properties
		public string _ModelName => "JobApplicantAttachmentType";
		public string _TableName => "[dbo].[vwJobApplicantAttachmentTypeAllNotSys]";
		#endregion Table Properties.

		#region Search function
		public string Search()
		{
			// The user entry and session arguments are positional and fall back to "-1" when the
			// session has no value, so named criteria can only follow them.
			string qParameter = @"exec " + SysDataSP + @"_JobApplicantAttachmentType_ALL " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"));

			// Each criterion is added as a named parameter only when it is non-null; unset
			// properties are left out of the call.
			qParameter = qParameter + (EntryID_1 == null ? "" : @", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true));
			qParameter = qParameter + (EntryID_2 == null ? "" : @", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true));
			qParameter = qParameter + (JobApplicantAttachmentTypeName_1 == null ? "" : @", @JobApplicantAttachmentTypeName_1=" + MyCode.Utils.valNull(JobApplicantAttachmentTypeName_1, false));
			// ToString on the nullable bool yields "True" or "False" before valNull formats it.
			qParameter = qParameter + (IsRequired_1 == null ? "" : @", @IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true));
			return qParameter;
		}
		#endregion
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
		public string JobApplicantAttachmentTypeName_1 { get; set; }
		/// <summary>
		/// Excluded from MVC binding by the class attribute, so code must assign it before Search
		/// builds the procedure name.
		/// </summary>
		public string SysDataSP { get; set; }
	}
}
