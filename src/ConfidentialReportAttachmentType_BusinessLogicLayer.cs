/*
 * Builds text forms of one attachment-type row from the mapped table and the command strings that
 * query it. Record strings start from ToStringUrlParameters and are reshaped by character
 * replacement. ALL and the Row* methods, and the search class's Search, each produce an exec
 * command for the procedure named in a SysDataSP property, passing the session's user and session
 * IDs. That property must be assigned before these builders run: concatenating null adds nothing,
 * so the command would have no procedure name. Child attachments are loaded by querying rows whose
 * AttachmentType equals EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

using System.Threading.Tasks;
using System.Net.Http;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbConfidentialReportAttachmentType", Schema = "dbo")]
    public partial class ConfidentialReportAttachmentType
    {

        static string sqlColumns = "";

        public string _ModelName { get { return "ConfidentialReportAttachmentType"; } }
        public string _TableName { get { return "tbConfidentialReportAttachmentType"; } }
        public string _SelectSQL { get { return "select EntryID,CrimeReportingAttachmentTypeName,IsRequired,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion from tbConfidentialReportAttachmentType"; } }


        public override string ToString()
        {
            // Replacing "=" also removes the separator between name and value, so
            // "?EntryID=5&IsRequired=True" becomes "EntryID5~IsRequiredTrue". Any "&", "?" or "="
            // inside the name value is rewritten in the same way.
            return ToStringUrlParameters().Replace("&", "~").Replace("?", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // "?EntryID=5&IsRequired=True" becomes "EntryID':'5','IsRequired':'True". No outer
            // quotes or braces are added, so the caller must supply them.
            return ToStringUrlParameters(withParents).Replace("&", "~").Replace("?", "").Replace("=", "':'").Replace("~", "','");
        }
        /// <summary>
        /// An EntryID below 1 and any nullable field without a value are written as the text null.
        /// Booleans print as True or False, and dates use the current culture's format. Values are
        /// not URL-encoded.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            $"?EntryID={ (EntryID < 1 ? "null" : EntryID.ToString()) }" +
            $"&CrimeReportingAttachmentTypeName={ (string.IsNullOrEmpty(CrimeReportingAttachmentTypeName) ? "null" : CrimeReportingAttachmentTypeName) }" +
            $"&IsRequired={ IsRequired.ToString() }" +
            $"&CreatedBy={ (!(CreatedBy.HasValue) ? "null" : CreatedBy.ToString()) }" +
            $"&CreatedOn={ (!(CreatedOn.HasValue) ? "null" : CreatedOn.ToString()) }" +
            $"&UpdatedBy={ (!(UpdatedBy.HasValue) ? "null" : UpdatedBy.ToString()) }" +
            $"&UpdatedOn={ (!(UpdatedOn.HasValue) ? "null" : UpdatedOn.ToString()) }" +
            $"&IsDeleted={ IsDeleted.ToString() }" +
            $"&SysRowVersion={ SysRowVersion.ToString() }"
        ;
        }
        public string ToStringUrl()
        {
            // Drops the leading "?" and every lowercase "null" text, so a missing value leaves an
            // empty parameter such as "EntryID=&".
            return ToStringUrlParameters().Replace("?", "").Replace("null", "");
        }

        public virtual async Task<ICollection < ConfidentialReportAttachment >> ConfidentialReportAttachmentAttachmentTypes(string sqlFilter = "")
        {//: Load the collection of child records using the FK
            // The DTO query runs synchronously before Task.FromResult wraps its result, and t[0]
            // is that single collection. The extra filter is wrapped in parentheses after AND, so
            // an OR inside it cannot widen the match beyond this AttachmentType.
            var t = await Task.WhenAll(
                    Task.FromResult(DTO.ConfidentialReportAttachment_X("SELECT * FROM tbConfidentialReportAttachment WHERE AttachmentType=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")))
                    ).ConfigureAwait(false);
            return t[0];
        }

        /// <summary>
        /// Page number and size are formatted with the invariant culture so digits carry no
        /// culture-specific grouping. For example, ALL("", 2, 10) ends with ", [pageNo]=2,
        /// [pageSize]=10".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " [Action]='ALL', [UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID) + ", [search]=" + Utils.valNull(search)
                + ", [pageNo]=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", [pageSize]=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext send the same Action 'ALL' and differ only in
        /// which parameter carries id, so the procedure chooses the row to return.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " [Action]='ALL', [UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID) + ", [search]=" + Utils.valNull(search)
                + ", [RowFirst]=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " [Action]='ALL', [UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID) + ", [search]=" + Utils.valNull(search)
                + ", [RowLast]=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " [Action]='ALL', [UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID) + ", [search]=" + Utils.valNull(search)
                + ", [RowPrevious]=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " [Action]='ALL', [UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID) + ", [search]=" + Utils.valNull(search)
                + ", [RowNext]=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CrimeReportingAttachmentTypeName { get; set; }
        /// <summary>
        /// A value below 1 is written as null in the parameter strings.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// This is static, so one procedure name is shared by every instance of this class. It is
        /// separate from the search class's instance property of the same name.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }


    // *** SearchObject *** //
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ConfidentialReportAttachmentType_Search
    {
        /// <summary>
        /// The _1 and _2 suffixes give each searchable column two separate filter values.
        /// </summary>
        public Int32? EntryID_1 { get; set; }
        public String CrimeReportingAttachmentTypeName_1 { get; set; }
        public Boolean? IsRequired_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public String CrimeReportingAttachmentTypeName_2 { get; set; }
        public Boolean? IsRequired_2 { get; set; }



        string sqlColumns = "";

        public ConfidentialReportAttachmentType_Search()
        {
        }

        //Very similar to ALL(), RowFirst()...: 
        public string Search()
        {
            // A filter is appended only when its property is non-null. With only EntryID_1 = 3
            // set, a single ", [EntryID_1]=" segment follows SessionID.
            return "exec " + SysDataSP + " [Action]='ALL', [UserEntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", [SessionID]=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1 == null ? "" : ", [EntryID_1]=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", [EntryID_2]=" + Utils.valNull(EntryID_2.ToString(), true))
                + (CrimeReportingAttachmentTypeName_1 == null ? "" : ", [CrimeReportingAttachmentTypeName_1]=" + Utils.valNull(CrimeReportingAttachmentTypeName_1))
                + (IsRequired_1 == null ? "" : ", [IsRequired_1]=" + Utils.valNull(IsRequired_1.ToString(), true))
                ;
        }

        /// <summary>
        /// Bind(Exclude) stops MVC model binding from filling this from request data, so code must
        /// assign it before Search is called.
        /// </summary>
        public string SysDataSP { get; set; }
    }



}
