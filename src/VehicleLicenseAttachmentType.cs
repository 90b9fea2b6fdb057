/*
 * Describes one row of the dbo.tbVehicleLicenseAttachmentType table and turns it into strings for
 * the database layer. The data-annotation attributes drive MVC validation and display.
 * ToStringUrlParameters is the base serializer: ToString, ToStringJson and ToStringUrl each
 * rewrite its output by plain text replacement. The static methods build "Exec" statements for the
 * stored procedure named in the shared static SysDataSP, always with the session user and session
 * ids in front. The child-record method builds a SELECT on tbVehicleLicenseAttachment keyed by
 * EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// <para>Table: VehicleLicenseAttachmentType</para>
    /// <para>Remarks:</para>
    /// </summary>
    [Table("tbVehicleLicenseAttachmentType", Schema = "dbo")]
    public class VehicleLicenseAttachmentType
    {
        /// <summary>
        /// Identity key set by the database; it stays 0 on a new instance, and the serializers
        /// below leave it out until it is at least 1.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Required and limited to 150 characters by MVC validation; ToStringUrlParameters leaves
        /// it out when it is null or empty.
        /// </summary>
        [Display(Name = "Vehicle License Attachment Type Name")]
        [MaxLength(150)]
        [Required]
        public string VehicleLicenseAttachmentTypeName { get; set; }

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// DisplayFormat only affects how the value is rendered; ToStringUrlParameters still
        /// formats it with DateTime.ToString in the current culture.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input so the value survives an edit round-trip; it is always
        /// serialized, even when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        public string _ModelName => "VehicleLicenseAttachmentType";
        public string _TableName => "[tbVehicleLicenseAttachmentType]";
        /// <summary>
        /// Selects every column of the table under the alias T1, so extra conditions can refer to
        /// T1.
        /// </summary>
        public string _SelectSQL => "Select * From [tbVehicleLicenseAttachmentType] As T1";

        /// <summary>
        /// Get model values
        /// </summary>
        public override string ToString()
        {
            // Rewrites the URL form into a pipe-separated list of name='+value pairs, for example
            // "?&EntryID=5&IsRequired=True" becomes "|EntryID='+5|IsRequired='+True". Replace acts
            // on the whole string, so any '&', '=' or '?' inside the name value is rewritten as
            // well.
            return ToStringUrlParameters().Replace("&", "|").Replace("=", "='+").Replace("?", "");
        }

        /// <summary>
        /// Get model values in array
        /// <para>Multi-records must be enclosed in '[]'</para>
        /// <para>Lookup-record must not enclosed in '[]'</para>
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Does the same rewrite as ToString. In addition, each '[' becomes the opening of a
            // "(Select * From OpenJson(" subquery, and each ']' becomes its closing "As T" text,
            // so bracketed multi-record values end up wrapped in OpenJson.
            return ToStringUrlParameters(withParents)
                .Replace("&", "|")
                .Replace("=", "='+")
                .Replace("?", "")
                .Replace("[", "''+(Select * From OpenJson(''")
                .Replace("]", "'')+'' As T)+''");
        }

        /// <summary>
        /// Get model values in URL format
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Appends an "&Name=value" pair for each field, always starting with "?". Nullable
            // fields, an empty name and an EntryID below 1 are skipped, while IsRequired,
            // IsDeleted and SysRowVersion are always written. For example, EntryID 5, name
            // "Permit", IsRequired true, IsDeleted false, SysRowVersion 0 and the rest null give
            // "?&EntryID=5&VehicleLicenseAttachmentTypeName=Permit&IsRequired=True&IsDeleted=False&SysRowVersion=0".
            return "?"
                + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "")
                + (string.IsNullOrEmpty(VehicleLicenseAttachmentTypeName) ? "" : "&VehicleLicenseAttachmentTypeName=" + VehicleLicenseAttachmentTypeName + "")
                + "&IsRequired=" + IsRequired.ToString() + ""
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString() + ""
                + "&SysRowVersion=" + SysRowVersion.ToString() + ""
                ;
        }

        /// <summary>
        /// Get model values in URL format
        /// </summary>
        public string ToStringUrl()
        {
            // Removes '?', '#' and '&', so the pairs run together with no separator. For example,
            // "?&EntryID=5&IsRequired=True" becomes "EntryID=5IsRequired=True".
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("#", "")
                .Replace("&", "");
        }

        #region Child Records
        /// <summary>
        /// Details of "VehicleLicenseAttachment" records where [VehicleLicenseAttachmentType] = [EntryID]
        /// </summary>
        public virtual async Task<ICollection<VehicleLicenseAttachment>> VehicleLicenseAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // Appends sqlFilter right after the key comparison with no separator, so a filter must
            // start with its own connector. For example, EntryID 7 with " AND IsDeleted=0" gives
            // "SELECT * FROM tbVehicleLicenseAttachment WHERE AttachmentType=7 AND IsDeleted=0".
            return DTO.VehicleLicenseAttachment_X("SELECT * FROM tbVehicleLicenseAttachment WHERE AttachmentType=" + EntryID + sqlFilter);

        }
        #endregion Child Records

        #region Static Methods
        /// <summary>
        /// Execute StoredProcedure [spSys_Data]
        /// </summary>
        public static string SysDataSP { private get; set; } = "spSys_Data";

        /// <summary>
        /// Calls [spSys_Data]  with QueryName=VehicleLicenseAttachmentType
        /// <para>Search for data using [keywordSearch] and filters.</para>
        /// <para>Does not fetch /*DetailRecords*\ hence not recommended to be used by HttpPost actions!</para>
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds "Exec <SysDataSP> 'VehicleLicenseAttachmentType', <user id>, <session id>,
            // ..." where both session lookups pass "-1" as their second argument. The session id
            // goes through SingleQuotesExceptNull. Search, pageNo and pageSize follow as
            // concatenated 'name='+value text. The numbers use the invariant culture, so pageNo 2
            // is always written as "2" whatever the thread culture. SysDataSP is static, so
            // changing it affects every later call in the process.
            return "Exec " + SysDataSP + " 'VehicleLicenseAttachmentType'," +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," +
                 ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ",'search='+''" + ErpWeb.Services.MyCode.Utils.valNull(search) + "'''" +
                ",'pageNo='+''" + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture) + "''" +
                 ",'pageSize='+''" + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Calls [spSys_Data]  with QueryName=VehicleLicenseAttachmentType_Rec
        /// <para>Search for data using [keywordSearch] and filters.</para>
        /// <para>Does not fetch /*DetailRecords*\ hence not recommended to be used by HttpPost actions!</para>
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL but with query name VehicleLicenseAttachmentType_Rec,
            // then adds the flag RowFirst=1 and Row_PK set to id. For example, id 42 ends the
            // statement with ",'RowFirst=1,Row_PK=' + '42".
            return "Exec " + SysDataSP + " 'VehicleLicenseAttachmentType_Rec'," +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," +
                 ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ",'search='+''" + ErpWeb.Services.MyCode.Utils.valNull(search) + "'''" +
                ",'RowFirst=1,Row_PK=' + '" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Calls [spSys_Data]  with QueryName=VehicleLicenseAttachmentType_Rec
        /// <para>Search for data using [keywordSearch] and filters.</para>
        /// <para>Does not fetch /*DetailRecords*\ hence not recommended to be used by HttpPost actions!</para>
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except that the flag is RowLast=1; the flag is the only thing
            // that tells the procedure which row to return relative to Row_PK.
            return "Exec " + SysDataSP + " 'VehicleLicenseAttachmentType_Rec'," +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," +
                 ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ",'search='+''" + ErpWeb.Services.MyCode.Utils.valNull(search) + "'''" +
                ",'RowLast=1,Row_PK=' + '" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Calls [spSys_Data]  with QueryName=VehicleLicenseAttachmentType_Rec
        /// <para>Search for data using [keywordSearch] and filters.</para>
        /// <para>Does not fetch /*DetailRecords*\ hence not recommended to be used by HttpPost actions!</para>
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except that the flag is RowPrevious=1, with id as the
            // reference row in Row_PK.
            return "Exec " + SysDataSP + " 'VehicleLicenseAttachmentType_Rec'," +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," +
                 ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ",'search='+''" + ErpWeb.Services.MyCode.Utils.valNull(search) + "'''" +
                ",'RowPrevious=1,Row_PK=' + '" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Calls [spSys_Data]  with QueryName=VehicleLicenseAttachmentType_Rec
        /// <para>Search for data using [keywordSearch] and filters.</para>
        /// <para>Does not fetch /*DetailRecords*\ hence not recommended to be used by HttpPost actions!</para>
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except that the flag is RowNext=1, with id as the reference
            // row in Row_PK.
            return "Exec " + SysDataSP + " 'VehicleLicenseAttachmentType_Rec'," +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," +
                 ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ",'search='+''" + ErpWeb.Services.MyCode.Utils.valNull(search) + "'''" +
                ",'RowNext=1,Row_PK=' + '" + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Static Methods
    }
}
