using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// When the object is serialized into a string, 
    /// the output format is controlled in this part.
    /// </summary>
    [Table("tbLinkType", Schema = "dbo")]
    public class LinkType
    {
        private static string sysDataSP = "dbo.spSysData";

        /// <summary> Stored procedure used for data retrieval </summary>
        public static string SysDataSP { get { return sysDataSP; } }

        public int EntryID { get; set; }
        public string LinkTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        /// <summary> Name of the Table/Model </summary>
        public string _ModelName { get { return "LinkType"; } }
        /// <summary> DB Table Name </summary>
        public string _TableName { get { return "tbLinkType"; } }

        /// <summary> Select SQL Statement Tags </summary>
        public string _SelectSQL { get { return "SELECT EntryID,LinkTypeName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion FROM dbo.tbLinkType WHERE IsDeleted=0"; } }
        /// <summary>
        /// Keep in mind that this function formats the output 
        /// completely different mainly because the toString() 
        /// function is also used in the interface and so must 
        /// be kept easily readible.
        /// </summary>
        /// <returns>Output a URL encoded string</returns>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("'", "%27").Replace(" ", "%20").Replace("&", "");
        }
        /// <summary>
        /// Advanced and specialised encoding of the string so it can be sent as a single JSON string.
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("'", "%27").Replace(" ", "%20");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string output = @"&EntryID=" + ((EntryID < 1) ? 0 : EntryID) + "&LinkTypeName=" + ((!string.IsNullOrEmpty(LinkTypeName)) ? LinkTypeName : "") + "&CreatedBy=" + ((!CreatedBy.HasValue) ? 0 : CreatedBy) + "&CreatedOn=" + ((!CreatedOn.HasValue) ? 0 : CreatedOn) + "&UpdatedBy=" + ((!UpdatedBy.HasValue) ? 0 : UpdatedBy) + "&UpdatedOn=" + ((!UpdatedOn.HasValue) ? 0 : UpdatedOn) + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "";

            return output;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&EntryID=", "").Replace("&LinkTypeName=", "").Replace("&CreatedBy=", "").Replace("&CreatedOn=", "").Replace("&UpdatedBy=", "").Replace("&UpdatedOn=", "").Replace("&IsDeleted=", "").Replace("&SysRowVersion=", "");
        }

        /* #region ChildLookups */
        /// <summary>
        /// Gets a list of CorporateLink rows that point to this LinkType table through the FK_CorporateLink_LinkType relationship
        /// </summary>
        /// <param name="sqlFilter">Leave blank to show all CorporateLink items, or add search parameters here</param>
        /// <returns>A list of CorporateLink items or an empty list, if nothing found</returns>
        public virtual async Task<ICollection<CorporateLink>> CorporateLinkLinkTypeFKs(string sqlFilter = "")
        {
            return await DTO.CorporateLink($"exec {new CorporateLink()._SelectSQL} NULL, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518")}', {EntryID}");
        }
        /// <summary>
        /// Gets a list of LinkBook rows that point to this LinkType table through the FK_LinkBook_LinkType relationship
        /// </summary>
        /// <param name="sqlFilter">Leave blank to show all LinkBook items, or add search parameters here</param>
        /// <returns>A list of LinkBook items or an empty list, if nothing found</returns>
        public virtual async Task<ICollection<LinkBook>> LinkBookLinkTypeFKs(string sqlFilter = "")
        {
            return await DTO.LinkBook($"exec {new LinkBook()._SelectSQL} NULL, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518")}', {EntryID}");
        }
        /// <summary>
        /// Gets a list of NoncorporateLink rows that point to this LinkType table through the FK_NoncorporateLink_LinkType relationship
        /// </summary>
        /// <param name="sqlFilter">Leave blank to show all NoncorporateLink items, or add search parameters here</param>
        /// <returns>A list of NoncorporateLink items or an empty list, if nothing found</returns>
        public virtual async Task<ICollection<NoncorporateLink>> NoncorporateLinkLinkTypeFKs(string sqlFilter = "")
        {
            return await DTO.NoncorporateLink($"exec {new NoncorporateLink()._SelectSQL} NULL, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518")}', {EntryID}");
        }
        /* #endregion ChildLookups */

        #region " Stored Procedures for data manipulation & retrieval "
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @" @Mode=N'SYSDATA.LinkType.ALL', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"', @sid='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"'
,@search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Mode=N'SYSDATA.LinkType.ALL', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"', @sid='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"'
,@search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @FirstRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Mode=N'SYSDATA.LinkType.ALL', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"', @sid='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"'
,@search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @LastRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Mode=N'SYSDATA.LinkType.ALL', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"', @sid='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"'
,@search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PreviousRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @" @Mode=N'SYSDATA.LinkType.ALL', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"', @sid='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"'
,@search=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @NextRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        #endregion
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LinkType_Search
    {
        private string sysDataSP = "dbo.spSysData";

        public int? EntryID_1 { get; set; }
        public string LinkTypeName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string LinkTypeName_2 { get; set; }

        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }

        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @Mode=N'SYSDATA.LinkType.ALL', @UserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"', @sid='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "cf5d3d37-12e1-4f2e-bf62-47aaf2415518") + @"'" + ((EntryID_1.HasValue) ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") + ((EntryID_2.HasValue) ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "")
+ ((LinkTypeName_1!=null) ? ", @LinkTypeName_1=N" + ErpWeb.Services.MyCode.Utils.valNull(LinkTypeName_1, false) : "");
        }
    }
}
