using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search filter for table tbVisitorAttachmentType.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VisitorAttachmentType_Search
	{
		//Declare variables
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string VisitorAttachmentTypeName_1 { get; set; }
		public bool? IsRequired_1 { get; set; }
		private string _ModelName = A.OTWB.B(681265);

		/// <summary>
		/// Create Sql String to filter data.
		/// </summary>  
		public string Search()
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (VisitorAttachmentTypeName_1 == null ? "" : A.OTWB.B(681320) + Utils.valNull(VisitorAttachmentTypeName_1, false)) + (IsRequired_1 == null ? "" : A.OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), true));
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
