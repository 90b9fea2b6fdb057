/*
 * Holds one row of dbo.tbSchoolAttachmentType and renders it as text. ToStringUrlParameters builds
 * a chain of &Name=value pairs, and ToString, ToStringJson and ToStringUrl rewrite that chain in
 * different ways. SchoolAttachmentAttachmentTypes fetches the school attachments whose
 * AttachmentType column holds this EntryID. The static query builders and
 * SchoolAttachmentType_Search.Search return SQL text that calls the table function named in
 * SysDataSP, passing a key made from the session's user ID and session ID. Because SysDataSP is
 * static on SchoolAttachmentType, changing it affects all later ALL and Row* calls from any
 * request.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using static System.Net.Mime.MediaTypeNames;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolAttachmentType", Schema = "dbo")]
    public class SchoolAttachmentType { public SchoolAttachmentType() {


			}

        public int EntryID { get; set; }
        public string SchoolAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
		
		private static string sysDataSP = "sysDataSP";
		public string _ModelName {  get { return "SchoolAttachmentType"; } }
        public string _TableName {  get { return "tbSchoolAttachmentType"; } }
        public string _SelectSQL {  get { return "select * from tbSchoolAttachmentType"; } }

        public override string ToString()
        {
            // ToStringUrlParameters runs first; afterwards any "amp;" becomes an ampersand and
            // then every ampersand is deleted, leaving the pairs unseparated.
            return ToStringUrlParameters().Replace("amp;", "&").Replace("ChildObjects=&", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, the ampersand separators stay. Braces inside values are
            // percent-encoded as %7B and %7D.
            return ToStringUrlParameters(withParents).Replace("amp;", "&").Replace("ChildObjects=&", "").Replace("{","%7B").Replace("}", "%7D").Replace("&amp%3b", "");
        }
	
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Missing values become placeholders: EntryID 0 or below becomes 0, and an empty name
            // or null audit field becomes -1. Booleans print as True/False, so IsRequired false
            // with EntryID 3 starts &EntryID=3&SchoolAttachmentTypeName=...&IsRequired=False.
            return (EntryID < 1 ? "&EntryID=0" : "&EntryID=" + EntryID.ToString() + "") +
                 (String.IsNullOrEmpty(SchoolAttachmentTypeName) ? "&SchoolAttachmentTypeName=-1" : "&SchoolAttachmentTypeName=" + SchoolAttachmentTypeName + "") +
                 "&IsRequired=" + IsRequired +
                 "" +
                 (!CreatedBy.HasValue ? "&CreatedBy=-1" : "&CreatedBy=" + CreatedBy + "") +
                 (!CreatedOn.HasValue ? "&CreatedOn=-1" : "&CreatedOn=" + CreatedOn + "") +
                 (!UpdatedBy.HasValue ? "&UpdatedBy=-1" : "&UpdatedBy=" + UpdatedBy + "") +
                 (!UpdatedOn.HasValue ? "&UpdatedOn=-1" : "&UpdatedOn=" + UpdatedOn + "") +
                 "&IsDeleted=" + IsDeleted +
                 "&SysRowVersion=" + SysRowVersion +
                 ""
                ;
        }

        public string ToStringUrl()
        {
            // For an empty name the -1 placeholder pair is removed before all ampersands are
            // stripped.
            return ToStringUrlParameters().Replace("&EntryID=-1", "").Replace("&SchoolAttachmentTypeName=-1", "").Replace("&", "");
        }

            #region Models

        
        public async virtual Task<ICollection<ErpWeb.Services.Models.SchoolAttachment>> SchoolAttachmentAttachmentTypes(string sqlFilter = "")
        {             
            // An invalid filter throws before the query exists. A non-empty filter is appended
            // with AND, e.g. EntryID 4 plus filter X gives ... WHERE AttachmentType=4 AND X.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var objItem = this;
            // The assembled SQL goes to DTO.SchoolAttachment, and its awaited result is returned
            // as is.
            return await DTO.SchoolAttachment("SELECT * FROM tbSchoolAttachment WHERE AttachmentType=" + objItem.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }


        #endregion Models
        /// <summary>
        /// Only the setter is public, so outside code can change the function name but never read
        /// it back.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        /// <summary>
        /// With no arguments this produces ...,'ALL',1,25), i.e. page 1 of 25 rows;
        /// InvariantCulture fixes how both numbers are written.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "SELECT * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "." + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'ALL'," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }

        /// <summary>
        /// The four Row* builders share one shape: session key, search, a mode name, then the id
        /// that navigation starts from.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return "SELECT * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "." + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'RowFirst'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }

        public static string RowLast(int id, string search = "")
        { return "SELECT * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "." + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'RowLast'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }

        public static string RowPrevious(int id, string search = "")
        { return "SELECT * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "." + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'RowPrevious'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }

        public static string RowNext(int id, string search = "")
        { return "SELECT * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "." + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'RowNext'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")"; }

    }

    /// <summary>
    /// Model binding skips SysDataSP, and each search object keeps its own instance copy of the
    /// function name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SchoolAttachmentType_Search
    {
        public int? EntryID_1 { get; set; }
        public string SchoolAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SchoolAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }

		private string sysDataSP = "sysDataSP";
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public string Search()
        {
			// The session key is quoted; the other four values pass through Utils.valNull in the
			// order EntryID_1, EntryID_2, SchoolAttachmentTypeName_1, IsRequired_1.
			return "SELECT * from " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID) + "." + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(EntryID_1?.ToString(), true)+ 
				"," + Utils.valNull(EntryID_2?.ToString(), true)+ 
				"," + Utils.valNull(SchoolAttachmentTypeName_1, false)+ 
				"," + Utils.valNull(IsRequired_1?.ToString(), true) + ")";
		}
    }
	
}
