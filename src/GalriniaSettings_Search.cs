/*
 * Builds the text of an EXEC statement for the stored procedure in SysDataSP, which defaults to
 * GalriniaSettingsList. Search always passes the session user and session values, then adds each
 * non-null filter.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class GalriniaSettings_Search
	{
		#region Properties
		string _SysDataSP = "GalriniaSettingsList";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion Properties

		#region Methods
		public string Search()
		{
			string sql_search = "";
			sql_search
				= "EXEC " + SysDataSP
				+ " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (SettingsName_1 == null ? "" : ",@SettingsName_1=" + MyCode.Utils.valNull(SettingsName_1))
			;

            return sql_search;
        }//method
        #endregion Methods

        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SettingsName_1 { get; set; }
    }//class
}//namespace
