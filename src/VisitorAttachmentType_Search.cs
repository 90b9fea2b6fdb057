using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search filter for table tbVisitorAttachmentType.
	/// </summary>
	public partial class VisitorAttachmentType_Search
	{
		//Declare variables
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string VisitorAttachmentTypeName_1 { get; set; }
		public bool? IsRequired_1 { get; set; }
		private string _ModelName = AC.Q(681265);

		/// <summary>
		/// Create Sql String to filter data.
		/// </summary>  
		public string Search()
		{
			return AC.Q(5722) + SysDataSP + AC.Q(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + AC.Q(16392) + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : AC.Q(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : AC.Q(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (VisitorAttachmentTypeName_1 == null ? "" : AC.Q(681320) + Utils.valNull(VisitorAttachmentTypeName_1, false)) + (IsRequired_1 == null ? "" : AC.Q(25044) + Utils.valNull(IsRequired_1.ToString(), true));
		}
	}
}
