/*
 * Builds an EXEC command string for a stored procedure named SysDataSP plus "WebMobileSP". It
 * passes the session user entry ID and session ID first, then one named parameter for each filter
 * property that has a value.
 */
using ErpWeb.Services.MyCode;
using System.Diagnostics.CodeAnalysis;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so it keeps "Sys" unless code assigns it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class AllegedCriminalsAttachmentType_Search
	{
		private string _SysDataSP = "Sys";
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		/// <summary>
		/// The getters are private, so bound filter values are read only by Search.
		/// </summary>
		public int? EntryID_1 { private get; set; } = null;
		public string AllegedCriminalsAttachmentTypeName_1 { private get; set; } = null;
		public bool? IsRequired_1 { private get; set; } = null;
		public int? EntryID_2 { private get; set; } = null;
		public string AllegedCriminalsAttachmentTypeName_2 { private get; set; } = null;
		public bool? IsRequired_2 { private get; set; } = null;

		public string Search()
		{
			// Null properties add nothing. For example, with only EntryID_1 = 5 set, this gives
			// "EXEC SysWebMobileSP 'user', 'session', @EntryID1 = " followed by valNull("5",
			// true).
			return "EXEC " + SysDataSP + "WebMobileSP '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
			(EntryID_1 == null ? "" : ", @EntryID1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", @EntryID2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			(AllegedCriminalsAttachmentTypeName_1 == null ? "" : ", @AllegedCriminalsAttachmentTypeName_1 = " + MyCode.Utils.valNull(AllegedCriminalsAttachmentTypeName_1, false)) +
			(IsRequired_1 == null ? "" : ", @IsRequired_1 = " + MyCode.Utils.valNull(IsRequired_1.ToString(), true)) +
			"";
		}
	}
}
