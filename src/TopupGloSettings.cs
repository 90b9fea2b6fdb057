/*
 * Maps rows of dbo.tbTopupGloSettings, a key/value settings table with audit columns, a
 * soft-delete flag and a row version. ToStringUrlParameters renders the fields as query-style
 * text, and ToString, ToStringJson and ToStringUrl reshape that text by string replacement. The
 * static methods build SQL text that selects from the object named in SysDataSP, passing the
 * session's user id and session id read through Utils. TopupGloTransSettingsFKs loads child
 * transaction rows by this entry's EntryID.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using System.Threading.Tasks;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using ErpWeb.Services.MyCode;

	[Table("tbTopupGloSettings", Schema = "dbo")]
	public class TopupGloSettings
	{
		public int EntryID { get; set; }
		public string SettingsKey { get; set; }
		public string SettingsValue { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }

		/// <summary>
		/// Name of the database object that ALL and the Row methods select from; it is static, so
		/// every instance shares it.
		/// </summary>
		private static string SysDataSP = "dbo.ws_MagicSearch";

		public string _ModelName
		{
			get { return "TopupGloSettings"; }
		}

		public string _TableName
		{
			get { return "tbTopupGloSettings"; }
		}

		public string _SelectSQL
		{
			get { return "select * from [dbo].[tbTopupGloSettings] "; }
		}


		public override string ToString()
		{
			// Turns the '|' before Status and SysRowVersion into '&' and drops the leading '?',
			// giving an '&'-joined list such as
			// '&EntryID=5&SettingsKey=k&...&Status=False&SysRowVersion=0'.
			return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("|","&").Replace("?", "");
		}

		public string ToStringJson(bool withParents=true)
		{
			// After '|' has become '&', the Status key is renamed to _Status, and ModelName to
			// _ModelName where it occurs.
			return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("|", "&").Replace("|Id=", "|_Id=").Replace("Status=", "_Status=").Replace("ModelName=", "_ModelName=");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{

			// EntryID appears only when it is 1 or more, but every other field always emits its
			// key, with an empty value when null or empty; IsDeleted is written as Status after a
			// '|'. For example, EntryID=5 and SettingsKey="k" with the rest unset gives
			// '?&EntryID=5&SettingsKey=k&SettingsValue=&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=|Status=False|SysRowVersion=0'.
			var url =
 "" +
"?"+
""+(EntryID >= 1? "&EntryID=" + EntryID +"":"")+
""+(string.IsNullOrEmpty(SettingsKey)? "&SettingsKey=":"&SettingsKey=" + SettingsKey+"")+
""+(string.IsNullOrEmpty(SettingsValue)? "&SettingsValue=":"&SettingsValue=" + SettingsValue+"")+
""+(CreatedBy == null ? "&CreatedBy=" :"&CreatedBy=" + CreatedBy+"")+
""+(CreatedOn == null ? "&CreatedOn=" :"&CreatedOn=" + CreatedOn+"")+
""+(UpdatedBy == null ? "&UpdatedBy=" :"&UpdatedBy=" + UpdatedBy+"")+
""+(UpdatedOn == null ? "&UpdatedOn=" :"&UpdatedOn=" + UpdatedOn+"")+
"|Status="+IsDeleted+""+
"|SysRowVersion="+SysRowVersion+""+
"";
			return url;
		}

        public string ToStringUrl()
        {
            // Removing every '&' runs the pairs together, so '|' is left only before Status and
            // SysRowVersion.
            return ToStringUrlParameters(false).Replace("?", "").Replace("|ModelName=TopupGloSettings", "").Replace("&", "");
        }


		/// <summary>
		/// Retrieves related TopupGloTrans recordset from the TopupGloSettings.EntryID
		/// </summary>
		/// <returns cref="TopupGloTrans"></returns>
		public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransSettingsFKs(string sqlFilter="")
		{
			// CRUD.IsFilterCondition checks the filter before it is added to the SQL text, and a
			// rejected filter throws instead of running a query.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// An empty filter adds nothing, so every row whose SettingsFK equals this EntryID is
			// returned.
			if (!string.IsNullOrEmpty(sqlFilter)) sqlFilter = " AND " + sqlFilter;
			// EntryID is bound as the @EntryID parameter rather than joined into the text, and the
			// rows are converted by DTO.TopupGloTrans.
			return DTO.TopupGloTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTopupGloTrans] WHERE SettingsFK=@EntryID" + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
        /// <summary>
        /// Arguments, in order: the session user id unquoted, the session id quoted unless null,
        /// NULL, the search text through Utils.valNull, then page number and page size in invariant
        /// culture. For example, pageNo 2 with pageSize 25 ends the text with ',2,25)'.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return 
			"select * from "+SysDataSP+ "(" +
			""+Utils.GetSessionValue(Sessions.UserEntryID)+"," +
			""+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+","+ 
			"NULL,"+
		     Utils.valNull(search) + "," +
			pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
			pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Uses the same session and search arguments as ALL, then adds a fragment naming
        /// TopupGloSettings.EntryID with the given id; RowLast, RowPrevious and RowNext build the
        /// same text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
			return 
			"select * from "+SysDataSP+ "(" +
			""+Utils.GetSessionValue(Sessions.UserEntryID)+"," +
			""+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+","+ 
			"NULL,"+
			"" + Utils.valNull(search) + "," +
			"'|@TopupGloSettings.EntryID='+cast(" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
			return 
			"select * from "+SysDataSP+ "(" +
			""+Utils.GetSessionValue(Sessions.UserEntryID)+"," +
			""+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+","+ 
			"NULL,"+
			"" + Utils.valNull(search) + "," +
			"'|@TopupGloSettings.EntryID='+cast(" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
			return 
			"select * from "+SysDataSP+ "(" +
			""+Utils.GetSessionValue(Sessions.UserEntryID)+"," +
			""+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+","+ 
			"NULL," +
			"" + Utils.valNull(search) + "," +
			"'|@TopupGloSettings.EntryID='+cast(" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
			return 
			"select * from "+SysDataSP+ "(" +
			""+Utils.GetSessionValue(Sessions.UserEntryID)+"," +
			""+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+","+ 
			"NULL," +
			"" + Utils.valNull(search) + "," +
			"'|@TopupGloSettings.EntryID='+cast(" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
