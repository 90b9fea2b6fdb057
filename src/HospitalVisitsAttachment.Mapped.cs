/*
 * Maps rows of tbHospitalVisitsAttachment onto an entity with display and validation attributes,
 * plus a separate filter class for searching them. The entity turns its own field values into
 * key=value text, and its other text forms are string replacements on that one builder. It loads
 * its parent visit and attachment type on demand and caches them in private fields. It also builds
 * SELECT text for paging and row navigation against a source named in configuration. The filter
 * class turns optional lower and upper bounds into a WHERE clause over that same source.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [Table("tbHospitalVisitsAttachment", Schema = "dbo")]
    public partial class HospitalVisitsAttachment
    {
        public HospitalVisitsAttachment() { }
        /// <summary>
        /// Static, so the app-setting value is read once and shared by every instance and by ALL
        /// and the Row methods. If the key is missing from the configuration, the name is null and
        /// the query text starts with "SELECT * FROM (".
        /// </summary>
        public static string SysDataSP { private get; set; } = ConfigurationManager.AppSettings["_DataConnectionSP"];
        /// <summary>
        /// An identity value, so it is 0 on an unsaved row. ToStringUrlParameters leaves out any
        /// EntryID below 1.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
        public Int32 EntryID { get; set; }
        // Read by BusinessLogic.GLTrans-HospitalVisits.cs; not a column of this table
        public string Path { get; set; }

        [Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("HospitalVisitsHospitalVisitsFK"), Display(Name = "Hospital Visits")]
        public Int32 HospitalVisitsFK { get; set; }
        [Required, DataType(DataType.MultilineText), MaxLength(250), Display(Name = "Filename")]
        public string Filename { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "File Size")]
        public Int32? FileSize { get; set; }
        [MaxLength(150), Display(Name = "Mime Type")]
        public string MimeType { get; set; }
        [MaxLength(150), Display(Name = "Notes")]
        public string Notes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Attachment Type")]
        public Int32? AttachmentType { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        // Column compared by CRUD.HospitalVisits.cs that no file declared.
        public Int32? DeletedBy { get; set; }
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A hidden field, so the row version loaded with the record is posted back unchanged with
        /// the form.
        /// </summary>
        [HiddenInput, Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        /// <summary>
        /// Not listed in _SelectSQL and not written by ToStringUrlParameters.
        /// </summary>
        public string Base64Data { get; set; }

        public string _ModelName => "HospitalVisitsAttachment";
        public string _TableName => "tbHospitalVisitsAttachment";
        /// <summary>
        /// Also returns the row version cast to a separate SysRowVersionLng column. The trailing
        /// space lets a caller append a WHERE clause directly.
        /// </summary>
        public string _SelectSQL => @"SELECT EntryID, HospitalVisitsFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, CAST(SysRowVersion As Int64) SysRowVersionLng, SysRef FROM dbo.tbHospitalVisitsAttachment ";

        /// <summary>
        /// Braces stay and every '&amp;' is removed. For EntryID 5, HospitalVisitsFK 3, Filename
        /// "a.pdf", IsDeleted false and SysRowVersion 7, this gives
        /// "{EntryID=5HospitalVisitsFK=3Filename=a.pdfIsDeleted=FalseSysRowVersion=7}".
        /// </summary>
        public override string ToString() => ToStringUrlParameters(false).Replace("?{", "{").Replace("?[", "?{").Replace("&", "");
        /// <summary>
        /// Includes the parent objects by default, so reading it can run the lazy loads below. Each
        /// "?{" in the whole string, nested ones included, becomes "{". Each doubled quote becomes
        /// a single quote, and the '&amp;' separators are kept.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?{", "{").Replace("?[", "?{")
            .Replace("<br>", @"<br>").Replace(@"""""", @"""");

        /// <summary>
        /// All text forms of the entity start from this builder. Unset values are skipped: an ID
        /// below 1, a null number or date, or an empty string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            string rslt = "?{";
            rslt += EntryID < 1 ? "" : "EntryID=" + EntryID + "&";
            // With withParents, the plain foreign key is replaced by the parent visit's own
            // parameter text. Reading HospitalVisitsHospitalVisitsFK here can query the database.
            rslt += HospitalVisitsFK < 1 ? "" : withParents ? "HospitalVisitsAttachmentHospitalVisitsFK=" + HospitalVisitsHospitalVisitsFK.ToStringUrlParameters(withParents) + "&" : "HospitalVisitsFK=" + HospitalVisitsFK + "&";
            rslt += string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&";
            rslt += !FileSize.HasValue ? "" : "FileSize=" + FileSize + "&";
            rslt += string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&";
            rslt += string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&";
            rslt += !AttachmentType.HasValue ? "" : withParents ? "HospitalVisitsAttachmentAttachmentType=" + HospitalVisitsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType + "&";
            rslt += !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&";
            // Joining a DateTime into the string uses the current culture's default format, so the
            // text depends on the server culture.
            rslt += !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&";
            rslt += !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&";
            rslt += !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&";
            // IsDeleted and SysRowVersion are always written, even on a new row. A bool adds
            // "True" or "False".
            rslt += "IsDeleted=";
            rslt += IsDeleted;
            rslt += "&SysRowVersion=";
            rslt += SysRowVersion;
            rslt += "&";
            rslt += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
            rslt += "}";
            return rslt;
        }

        /// <summary>
        /// Removes "?{", every '}' and every '&amp;'. The example above becomes
        /// "EntryID=5HospitalVisitsFK=3Filename=a.pdfIsDeleted=FalseSysRowVersion=7".
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters(false).Replace("?{", "").Replace("}", "").Replace("&", "");


        /// <summary>
        /// Returns null without a query when HospitalVisitsFK is below 1. Otherwise it returns the
        /// cached visit, or loads the first matching row. If no row matches, the field stays null
        /// and the next read queries again. Once a visit is cached, changing HospitalVisitsFK to
        /// another positive ID still returns the cached one.
        /// </summary>
        [ForeignKey("HospitalVisitsFK"), InverseProperty("HospitalVisitsAttachmentHospitalVisitsFKs")]
        public virtual HospitalVisits HospitalVisitsHospitalVisitsFK => HospitalVisitsFK < 1 ? null : _HospitalVisitsHospitalVisitsFK ?? (_HospitalVisitsHospitalVisitsFK = DTO.HospitalVisits_X(@"SELECT * FROM tbHospitalVisits WHERE EntryID=" + HospitalVisitsFK).FirstOrDefault());
        HospitalVisits _HospitalVisitsHospitalVisitsFK;
        /// <summary>
        /// Returns null without a query when AttachmentType is null. It loads and caches the first
        /// matching row the same way as the parent visit above.
        /// </summary>
        [ForeignKey("AttachmentType"), InverseProperty("HospitalVisitsAttachmentAttachmentTypes")]
        public virtual HospitalVisitsAttachmentType HospitalVisitsAttachmentTypeAttachmentType => !AttachmentType.HasValue ? null : _HospitalVisitsAttachmentTypeAttachmentType ?? (_HospitalVisitsAttachmentTypeAttachmentType = DTO.HospitalVisitsAttachmentType_X(@"SELECT * FROM tbHospitalVisitsAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
        HospitalVisitsAttachmentType _HospitalVisitsAttachmentTypeAttachmentType;



        /// <summary>
        /// Selects from the configured source with the view name, the user entry ID (default "0"),
        /// the session ID (default "0", passed through SingleQuotesExceptNull), the search text and
        /// the paging values. The paging numbers use InvariantCulture, so page 2 of size 25 ends
        /// the text with ", 2, 25)".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => @"SELECT * FROM " + SysDataSP + @"('VbHospitalVisitsAttachment', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        public static string RowFirst(int id, string search = "") => @"SELECT * FROM " + SysDataSP + @"('VbHospitalVisitsAttachment', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        public static string RowLast(int id, string search = "") => @"SELECT * FROM " + SysDataSP + @"('VbHospitalVisitsAttachment', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        public static string RowPrevious(int id, string search = "") => @"SELECT * FROM " + SysDataSP + @"('VbHospitalVisitsAttachment', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        public static string RowNext(int id, string search = "") => @"SELECT * FROM " + SysDataSP + @"('VbHospitalVisitsAttachment', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", " + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";


        public DateTime? DeletedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HospitalVisitsAttachment_Search
    {
        public HospitalVisitsAttachment_Search() { }
        /// <summary>
        /// An instance property, so each filter object reads the setting when it is constructed.
        /// The Bind attribute keeps model binding from setting it from posted form values.
        /// </summary>
        public string SysDataSP { private get; set; } = ConfigurationManager.AppSettings["_DataConnectionSP"];
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "HospitalVisitsFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HospitalVisitsFK_1 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        /// <summary>
        /// GenericCompare rejects an upper bound below its matching _1 lower bound. The same rule
        /// applies to each numeric _2 property.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "HospitalVisitsFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "HospitalVisitsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? HospitalVisitsFK_2 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }


        /// <summary>
        /// "WHERE 1=1 " lets every filter start with AND. Numeric bounds add EntryID&gt;= for _1
        /// and EntryID&lt;= for _2, each only when set. Text filters use only the _1 values, as a
        /// contains match (LIKE with '%' on both sides). The column is first passed through
        /// Replace, which turns each pair of spaces into one. A run of three spaces therefore still
        /// leaves two.
        /// </summary>
        public string Search() => @"SELECT * FROM " + SysDataSP + @"('VbHospitalVisitsAttachment', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ") WHERE 1=1 "
            + (EntryID_1.HasValue ? @"AND EntryID>=" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? @"AND EntryID<=" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (HospitalVisitsFK_1.HasValue ? @"AND HospitalVisitsFK>=" + Utils.valNull(HospitalVisitsFK_1.ToString(), true) : "")
            + (HospitalVisitsFK_2.HasValue ? @"AND HospitalVisitsFK<=" + Utils.valNull(HospitalVisitsFK_2.ToString(), true) : "")
            + (Filename_1 == null ? "" : @" AND Replace(Filename,'  ',' ') LIKE '%' + " + Utils.valNull(Filename_1, false) + " + '%'")
            + (FileSize_1.HasValue ? @"AND FileSize>=" + Utils.valNull(FileSize_1.ToString(), true) : "")
            + (FileSize_2.HasValue ? @"AND FileSize<=" + Utils.valNull(FileSize_2.ToString(), true) : "")
            + (MimeType_1 == null ? "" : @" AND Replace(MimeType,'  ',' ') LIKE '%' + " + Utils.valNull(MimeType_1, false) + " + '%'")
            + (Notes_1 == null ? "" : @" AND Replace(Notes,'  ',' ') LIKE '%' + " + Utils.valNull(Notes_1, false) + " + '%'")
            + (AttachmentType_1.HasValue ? @"AND AttachmentType>=" + Utils.valNull(AttachmentType_1.ToString(), true) : "")
            + (AttachmentType_2.HasValue ? @"AND AttachmentType<=" + Utils.valNull(AttachmentType_2.ToString(), true) : "");


    }

}
