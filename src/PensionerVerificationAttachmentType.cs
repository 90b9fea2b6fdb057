/*
 * Describes one attachment type as a row of dbo.tbPensionerVerificationAttachmentType and builds
 * text commands for the tsPensionerVerificationAttachmentType_Select procedure.
 * ToStringUrlParameters is the single source for the flat pair text, and ToString, ToStringJson
 * and ToStringUrl only rewrite its markers. The static builders and the search class both start
 * their command with the current user's entry ID and session ID read from session state. The
 * paging and navigation numbers are formatted with the invariant culture, so the digits do not
 * depend on locale. The search class adds only the filters that are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table attribute ties the class to its dbo table, and the attachment list below is found
    /// through the AttachmentType column on attachment rows.
    /// </summary>
    [Table("tbPensionerVerificationAttachmentType", Schema = "dbo")]
    public class PensionerVerificationAttachmentType
    {
        /// <summary>
        /// The static command builders put this procedure name inside brackets after exec.
        /// </summary>
        private static string SysDataSP = @"tsPensionerVerificationAttachmentType_Select";

        /// <summary>
        /// These names are fixed strings, so they stay the same for every instance.
        /// </summary>
        public string _ModelName { get { return "PensionerVerificationAttachmentType"; } }
        public string _TableName { get { return "tbPensionerVerificationAttachmentType"; } }
        public string _SelectSQL { get { return "[dbo].[tsPensionerVerificationAttachmentType_Select]"; } }

        public override string ToString()
        {
            // After "|" becomes "&" and every "&" is removed, all pairs run together with no
            // separator, and the closing "]" is kept.
            return this.ToStringUrlParameters().Replace("|", "&").Replace("?[", "").Replace("&", "");
        }

        /// <summary>
        /// withParents is passed on, but the builder in this type has no parent reference that
        /// reads it.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Markers are swapped in this order: "|" becomes "&", "?[" is dropped, and each "="
            // becomes ":". The "&" separators are kept between pairs.
            return this.ToStringUrlParameters(withParents).Replace("|", "&").Replace("?[", "").Replace("=", ":").Replace(@"""]","\"}").Replace(@"""","\"");
        }

        /// <summary>
        /// An unset value is written as "|Name=" and a set value as "Name=value&amp;". EntryID
        /// below 1 counts as unset. IsRequired, IsDeleted and SysRowVersion are always written with
        /// the "|" form in front. For example, EntryID 5 with the name "Photo" starts as
        /// "?[EntryID=5&amp;PensionerVerificationAttachmentTypeName=Photo&amp;|IsRequired=IsRequired=False&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $@"?["
                + (this.EntryID < 1 ? $@"|EntryID=" : "EntryID=" + this.EntryID + "&")
                + (string.IsNullOrEmpty(this.PensionerVerificationAttachmentTypeName) ? $@"|PensionerVerificationAttachmentTypeName=" :  "PensionerVerificationAttachmentTypeName=" + this.PensionerVerificationAttachmentTypeName +  "&") + ""
                + $@"|IsRequired=" +  "IsRequired=" +  IsRequired + "&"
                + (this.CreatedBy == null ? $@"|CreatedBy=" :  "CreatedBy=" + this.CreatedBy +  "&") + ""
                + (this.CreatedOn == null ? $@"|CreatedOn=" :  "CreatedOn=" + this.CreatedOn +  "&") + ""
                + (this.UpdatedBy == null ? $@"|UpdatedBy=" :  "UpdatedBy=" + this.UpdatedBy +  "&") + ""
                + (this.UpdatedOn == null ? $@"|UpdatedOn=" :  "UpdatedOn=" + this.UpdatedOn +  "&") + ""
                + $@"|IsDeleted=" +  "IsDeleted=" +  IsDeleted + "&"
                + $@"|SysRowVersion=" +  "SysRowVersion=" +  SysRowVersion + "&"
                + $@"]";
        }

        public string ToStringUrl()
        {
            // The last pair always ends with "&" before "]", so removing "&]" trims the end. The
            // "|" markers for unset values stay in the result.
            return this.ToStringUrlParameters().Replace("?[", "").Replace("&]", "").Replace("&", "");
        }


        /// <summary>
        /// pk
        /// </summary>
        public int EntryID { get; set; }


        /// <summary>
        /// PensionerVerificationAttachmentTypeName
        /// </summary>
        [MaxLength(100)]
        [Column(TypeName="nvarchar(100)")]
        public string PensionerVerificationAttachmentTypeName { get; set; }


        /// <summary>
        /// IsRequired
        /// </summary>
        public bool IsRequired { get; set; }

        /// <summary>
        /// Inverse Property
        /// </summary>
        public virtual async Task<ICollection<PensionerVerificationAttachment>> PensionerVerificationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // sqlFilter is placed before the AttachmentType pair, so it must use the same pair
            // syntax. For example, EntryID 7 with an empty filter sends "?[|AttachmentType=7&]".
            // No await is used, so the returned task completes once the call returns.
            return (DTO.PensionerVerificationAttachment_X("?["+ sqlFilter + "|AttachmentType=" + this.EntryID + "&]"));
        }


        /// <summary>
        /// created_by
        /// </summary>
        public int? CreatedBy { get; set; }


        /// <summary>
        /// created_on
        /// </summary>
        public DateTime? CreatedOn { get; set; }


        /// <summary>
        /// updated_by
        /// </summary>
        public int? UpdatedBy { get; set; }


        /// <summary>
        /// updated_on
        /// </summary>
        public DateTime? UpdatedOn { get; set; }


        /// <summary>
        /// is_deleted
        /// </summary>
        public bool IsDeleted { get; set; }


        /// <summary>
        /// sys_row_version
        /// </summary>
        public long SysRowVersion { get; set; }


        /// <summary>
        /// Data Service Procedure
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowFirst(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowLast(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        /// <summary>
        /// Data Service Procedure 
        /// </summary>
        public static string RowNext(int id, string search = "") { return $@"exec [{SysDataSP}]" + $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + MyCode.Utils.valNull(search) + "&Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }

    /// <summary>
    /// Holds optional filters for the attachment type select, where _1 and _2 are the from and to
    /// bounds. Any filter left null is left out of the command.
    /// </summary>
    public class PensionerVerificationAttachmentType_Search
    {
        /// <summary>
        /// This is an instance copy of the same procedure name, read only by Search.
        /// </summary>
        private string SysDataSP = @"tsPensionerVerificationAttachmentType_Select";
        public PensionerVerificationAttachmentType_Search(){ }

        public string Search()
        {
            // Pairs are added in a fixed order after the session pairs: EntryID bounds, then the
            // name, then IsRequired. Numbers and booleans are turned into strings and passed to
            // valNull with true, while the name is passed with false. For example, with only
            // EntryID_1 set to 3, the command ends with "&EntryID_1=" followed by valNull's result
            // for "3".
            return $@"exec [{SysDataSP}]" 
				+ $@" '?[" + "EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + $@"" + (this.EntryID_1 == null ? "" : "&EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(),true)) + ""
				 + $@"" + (this.EntryID_2 == null ? "" : "&EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(),true)) + ""
				 + $@"" + (this.PensionerVerificationAttachmentTypeName_1 == null ? "" : "&PensionerVerificationAttachmentTypeName_1=" + MyCode.Utils.valNull(this.PensionerVerificationAttachmentTypeName_1,false)) + ""
				 + $@"" + (this.IsRequired_1 == null ? "" : "&IsRequired_1=" + MyCode.Utils.valNull(this.IsRequired_1.ToString(),true)) + ""; 
        }

        /// <summary>
        /// pk from
        /// </summary>
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// PensionerVerificationAttachmentTypeName
        /// </summary>
        public string PensionerVerificationAttachmentTypeName_1 { get; set; }

        /// <summary>
        /// IsRequired
        /// </summary>
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// pk to
        /// </summary>
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// PensionerVerificationAttachmentTypeName
        /// </summary>
        public string PensionerVerificationAttachmentTypeName_2 { get; set; }

        /// <summary>
        /// IsRequired
        /// </summary>
        public bool? IsRequired_2 { get; set; }
    }
}
