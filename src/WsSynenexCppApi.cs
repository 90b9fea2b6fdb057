/*
 * Maps rows of dbo.tbWsSynenexCppApi and builds the T-SQL EXEC strings used to read them. The
 * three ToString variants all reshape the output of ToStringUrlParameters by swapping or removing
 * separators. The static builders and the merchant loader prefix every procedure with SysDataSP.
 * SysDataSP is static, so setting it once changes the schema for all instances and all later
 * calls. Every static builder sends the session's user entry and session IDs first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Threading.Tasks;
using System.Globalization;
using System.Data.Sql;
using System.Web.Mvc;
using System.Web;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbWsSynenexCppApi", Schema = "dbo")]
	public class WsSynenexCppApi
	{
		[Key]
        public int EntryID { get; set; }
        public string FunctionName { get; set; }
        public string HttpEndPoint { get; set; }
        public string HttpMethod { get; set; }
        public string XmlRoot { get; set; }
        public string XmlRootUser { get; set; }
        public string XmlRootTrans { get; set; }
        public string Notes { get; set; }
        public string HttpResponseEndPoint { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }


        /// <summary>
        /// One static copy serves every instance and thread; it starts as "dbo" until SysDataSP is
        /// assigned.
        /// </summary>
        private static string _System = "dbo";
		public string _ModelName { get { return "WsSynenexCppApi"; } }
        public string _TableName { get { return "tbWsSynenexCppApi"; } }
        public string _SelectSQL { get { return "dbo.sp_WsSynenexCppApi_rpt"; } }


        /// <summary>
        /// Deletes "=" entirely, so EntryID=5, IsDeleted=false and SysRowVersion=0 become
        /// ";EntryID5;IsDeletedFalse;SysRowVersion0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ";").Replace("?", "").Replace("=", "");
        }
        /// <summary>
        /// With the same row this gives ";EntryID:5;IsDeleted:False;SysRowVersion:0", with double
        /// quotes turned into single quotes and tabs into spaces.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ";").Replace("?", "").Replace("=", ":").Replace("\"", "'").Replace("\t", " ");
        }
        /// <summary>
        /// EntryID appears only when it is 1 or more, strings only when non-empty, and nullables
        /// only when set. IsDeleted and SysRowVersion are always appended, so the result is never
        /// empty and always starts with "&amp;". Values are inserted as they are, and CreatedOn and
        /// UpdatedOn use the current culture's date format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
		{
			return "" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (string.IsNullOrEmpty(FunctionName) ? "" : "&FunctionName=" + FunctionName + "")
                + (string.IsNullOrEmpty(HttpEndPoint) ? "" : "&HttpEndPoint=" + HttpEndPoint + "")
                + (string.IsNullOrEmpty(HttpMethod) ? "" : "&HttpMethod=" + HttpMethod + "")
                + (string.IsNullOrEmpty(XmlRoot) ? "" : "&XmlRoot=" + XmlRoot + "")
                + (string.IsNullOrEmpty(XmlRootUser) ? "" : "&XmlRootUser=" + XmlRootUser + "")
                + (string.IsNullOrEmpty(XmlRootTrans) ? "" : "&XmlRootTrans=" + XmlRootTrans + "")
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
                + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : "&HttpResponseEndPoint=" + HttpResponseEndPoint + "")
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                ;
		}

        /// <summary>
        /// Removing "&amp;" joins the pairs with no separator, e.g.
        /// "EntryID=5IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?EntryID:", "");
        }

        public virtual async Task<ICollection<WsSynenexCppMerchant>> WsSynenexCppMerchantWsSynenexCppApiFKs(string sqlFilter = "")
        {
            // Doubling quotes keeps the filter inside the single-quoted @SQLFilter literal, e.g.
            // O'Neil becomes O''Neil. An empty filter sends '', and a null filter throws here.
            sqlFilter = sqlFilter.Replace("'", "''");
            // This row's EntryID is passed as the foreign key, so an unsaved row with EntryID 0
            // asks for key 0.
            string SQLcmd = "EXEC " + SysDataSP + ".sp_WsSynenexCppApi_WsSynenexCppMerchants"
                + " @WsSynenexCppApiFK=" + EntryID.ToString()
                + ",@SQLFilter='" + sqlFilter + "'";
            DataTable DT = await Utils.GetDTAsync(SQLcmd);
            // Each DataTable row becomes one WsSynenexCppMerchant.
            return Utils.ConvertClassFromDataTable<WsSynenexCppMerchant>(DT);
        }

        /// <summary>
        /// Anyone may set the schema, but only this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return _System; } set { _System = value; } }
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + ".sp_WsSynenexCppApi_all"
				+ " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".sp_WsSynenexCppApi_all"
				+ " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ",@First=1"
                + ",@ExactID=" + id.ToString(CultureInfo.InvariantCulture) ;
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".sp_WsSynenexCppApi_all"
				+ " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ",@Last=1"
				+ ",@ExactID=" + id.ToString(CultureInfo.InvariantCulture) ;
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".sp_WsSynenexCppApi_all"
				+ " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ",@Previous=1"
				+ ",@ExactID=" + id.ToString(CultureInfo.InvariantCulture) ;
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".sp_WsSynenexCppApi_all"
				+ " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ",@Next=1"
				+ ",@ExactID=" + id.ToString(CultureInfo.InvariantCulture) ;
		}
    }
}
