/*
 * Maps rows of dbo.tbEmergencyReportAttachmentType and builds SQL text for them, which callers
 * then run. The instance helpers flatten the fields into a query-string form and reshape that text
 * for display, for a JSON-like form or for a compact form. The static methods compose EXEC calls
 * to the procedure named in SysDataSP, passing the session user and session ID, then search with
 * paging or a jump relative to a row. The search class builds the same EXEC but adds each filter
 * parameter only when it is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbEmergencyReportAttachmentType", Schema = "dbo")]
    public class EmergencyReportAttachmentType
    {
        public int EntryID { get; set; }

        public string EmergencyReportAttachmentTypeName { get; set; }

        public bool IsRequired { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        /// <summary>
        /// Static, so it is shared by every instance and thread. Assigning SysDataSP changes the
        /// procedure for all later ALL and Row calls.
        /// </summary>
        private static string _SysDataSP = $"{ConfigHelper.SpsPrefix}_Crud_EmergencyReportAttachmentType_All";

        public static string SysDataSP
        {
            get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string _ModelName
        {
            get { return "EmergencyReportAttachmentType"; }
        }

        public string _TableName
        {
            get { return "dbo.tbEmergencyReportAttachmentType"; }
        }

        public string _SelectSQL
        {
            get
            {
                return @"
SELECT m.* 
FROM tbEmergencyReportAttachmentType m
";
            }
        }

        public override string ToString()
        {
            // For EntryID 5 and name Cert this yields "EntryID5,
            // EmergencyReportAttachmentTypeNameCert, IsRequiredFalse, ...". Every "=" is removed,
            // the text ends with ", ", and any "?", "&" or "=" inside the name is altered too.
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Keeps "=" and turns the encoded quote, double quote and percent sequences into HTML
            // character references.
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ")
                .Replace("%27", "&#39;").Replace("%22", "&#34;").Replace("%25", "&#37;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 drops the EntryID segment and leaves only "?". Values are not
            // URL-encoded, null nullables render empty, and dates use the current culture's
            // format.
            return ""
            + ((EntryID >= 1) ? ("?EntryID=" + EntryID.ToString() + "&"): "?")
            + (String.IsNullOrEmpty(EmergencyReportAttachmentTypeName) ? $"EmergencyReportAttachmentTypeName=&" : $"EmergencyReportAttachmentTypeName={EmergencyReportAttachmentTypeName}&")
            + $"IsRequired={IsRequired}&"
            + $"CreatedBy={CreatedBy}&"
            + $"CreatedOn={CreatedOn}&"
            + $"UpdatedBy={UpdatedBy}&"
            + $"UpdatedOn={UpdatedOn}&"
            + $"IsDeleted={IsDeleted}&"
            + $"SysRowVersion={SysRowVersion}&";
        }

        public string ToStringUrl()
        {
            // Removes every separator, so the name=value pairs run together.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }

        public virtual async Task<ICollection<EmergencyReportAttachment>> EmergencyReportAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Selects the attachments whose AttachmentTypeFK equals this EntryID. sqlFilter is
            // appended as-is after the WHERE condition, so it must be a valid continuation such as
            // an AND clause.
            return await DTO.EmergencyReportAttachment(($@"
SELECT * FROM {new EmergencyReportAttachment()._TableName} AS m WHERE AttachmentTypeFK={EntryID} {sqlFilter};
"));
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
           // Doubling "]" keeps the procedure name a single bracketed identifier, and a null name
           // gives "[]". Page numbers use the invariant culture, so pageNo 2 and pageSize 25
           // become "@PageNumber=2, @PageSize=25".
           return $"EXEC [{SysDataSP?.Replace("]", "]]")}] " + 
				$"@UserName={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, " +
 				$"@SearchQuery={MyCode.Utils.valNull(search)}, @PageNumber={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
           // The four Row methods share this prefix and differ only in the jump parameter, which
           // carries id as the reference row.
           return $"EXEC [{SysDataSP?.Replace("]", "]]")}] " + 
				$"@UserName={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, " +
 				$"@SearchQuery={MyCode.Utils.valNull(search)}, @JumpToFirst={id.ToString(CultureInfo.InvariantCulture)}";  
        }

        public static string RowLast(int id, string search = "")
        {
           return $"EXEC [{SysDataSP?.Replace("]", "]]")}] " + 
				$"@UserName={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, " +
 				$"@SearchQuery={MyCode.Utils.valNull(search)}, @JumpToLast={id.ToString(CultureInfo.InvariantCulture)}"; 
        }

        public static string RowPrevious(int id, string search = "")
        {
           return $"EXEC [{SysDataSP?.Replace("]", "]]")}] " + 
				$"@UserName={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, " +
 				$"@SearchQuery={MyCode.Utils.valNull(search)}, @JumpToPrevious={id.ToString(CultureInfo.InvariantCulture)}"; 
        }

        public static string RowNext(int id, string search = "")
        {
           return $"EXEC [{SysDataSP?.Replace("]", "]]")}] " + 
				$"@UserName={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, " +
 				$"@SearchQuery={MyCode.Utils.valNull(search)}, @JumpToNext={id.ToString(CultureInfo.InvariantCulture)}"; 
        }


    }
    
    /// <summary>
    /// Stops model binding from filling SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class EmergencyReportAttachmentType_Search 
    {
        public string Search()
        {
            // Each filter adds " ,@Name=value" only when it is non-null. With only EntryID_1 = 3
            // set, the command ends with " ,@EntryID_1=" plus valNull("3", true). The bool filter
            // renders as True or False before valNull.
            return $"EXEC [{SysDataSP?.Replace("]", "]]")}]" +
                $" @UserName={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"

				+ ((EntryID_1 != null) ? $" ,@EntryID_1={MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")
				+ ((EntryID_2 != null) ? $" ,@EntryID_2={MyCode.Utils.valNull(EntryID_2.ToString(), true)}" : "")
				+ ((EmergencyReportAttachmentTypeName_1 != null) ? $" ,@EmergencyReportAttachmentTypeName_1={MyCode.Utils.valNull(EmergencyReportAttachmentTypeName_1, false)}" : "")
				+ ((IsRequired_1 != null) ? $" ,@IsRequired_1={MyCode.Utils.valNull(IsRequired_1.ToString(), true)}" : "")
				;
        }
		
		public int? EntryID_1 { get; set; }
		public string EmergencyReportAttachmentTypeName_1 { get; set; }
		public bool? IsRequired_1 { get; set; }
 		public int? EntryID_2 { get; set; }
		public string EmergencyReportAttachmentTypeName_2 { get; set; }
		public bool? IsRequired_2 { get; set; }

		/// <summary>
		/// An instance field, so each search object starts from the prefix-based default
		/// independently of the static name in the entity class.
		/// </summary>
		private string _SysDataSP = $"{ConfigHelper.SpsPrefix}_Crud_EmergencyReportAttachmentType_All";

		public string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

    }
}
