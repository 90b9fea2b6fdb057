using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using ErpWeb.Services.Models; 
using ErpWeb.Services.MyCode;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Record of Lien Type
    /// </summary>
    [Table("tbLienType", Schema = "dbo")]
    public partial class LienType
    {
        public LienType()
        {
        }
        #region Properties

        /// <summary>
        /// Model name
        /// </summary>
        public string _ModelName { get { return "LienType"; } }

        /// <summary>
        /// Sql table name
        /// </summary>
        public string _TableName { get { return "tbLienType"; } }

        /// <summary>
        /// Sql server select string
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbLienType]"; } }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("Models.", "").Replace("LienType?", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Models.", "").Replace("LienType?", "?").Replace("Underlying System.Type is: ", "").Replace("\"", "'").Replace("\r", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") + 
                (string.IsNullOrEmpty(LienTypeName) ? "" : "LienTypeName=" + LienTypeName + "&") + 
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") + 
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") + 
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") + 
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") + 
                "IsDeleted=" + IsDeleted + 
                "&SysRowVersion=" + SysRowVersion ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("LienType?", "").Replace("&", "");
        }

        #endregion

        /// <summary>
        /// Get child records from CacCompanyLien filtered by a related field
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<CacCompanyLien>> CacCompanyLienLienTypeFKs(string sqlFilter = "")
        {
            return DTO.CacCompanyLien(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCacCompanyLien] WHERE LienTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))) ?? new List<CacCompanyLien>();
        }

        #region Data Access

        /// <summary>
        /// Sets Stored Procedure Name for Select
        /// </summary>
        public static string SysDataSP { private get; set; } = "_dsTables";

        /// <summary>
        /// Get string to retreive all records by pageNo and pageSize
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "/" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive first record by id
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-first/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive last record by id
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-last/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive previous record by id
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-previous/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get string to retreive next record by id
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "/" + Utils.valNull(search) + "/-next/" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string LienTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    /// <summary>
    /// For searching records of Lien Type
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LienType_Search
    {
        /// <summary>
        /// Sets Stored Procedure Name for Select
        /// </summary>
        public string SysDataSP { private get; set; } = "_dsTables";

        /// <summary>
        /// Criteria for Id > value1
        /// </summary>
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Criteria for Id < value2
        /// </summary>
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Criteria for Lien Type like value
        /// </summary>
         public string LienTypeName_1 { get; set; } 

        /// <summary>
        /// Get string for Search
        /// </summary>
        public string Search()
        {
            return "Exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
                  (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) ) +
                  (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) ) +
                  (LienTypeName_1 == null ? "" : ",@LienTypeName_1=" + Utils.valNull(LienTypeName_1, false)) 
           ;
        }
    }
}
