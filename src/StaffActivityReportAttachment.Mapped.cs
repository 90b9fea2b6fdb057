/*
 * Maps the tbStaffActivityReportAttachment table to an entity and builds the text used to list,
 * page through and search its rows. The entity holds column properties and two parent objects.
 * Each parent is fetched with a DTO query on first access and cached in a private field. ToString,
 * ToStringJson and ToStringUrl all reshape the output of ToStringUrlParameters. Static methods
 * build EXEC strings around a shared, settable procedure name. The companion _Search class holds
 * start and end filters and turns the ones that are set into a single EXEC call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Globalization;
using System.Net.Http;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    [Table("tbStaffActivityReportAttachment", Schema="dbo")]
    public partial class StaffActivityReportAttachment {

        /// <summary>
        /// Starts at 0 until the identity column assigns a value. Any value below 1 is left out of
        /// ToStringUrlParameters, so an unsaved row renders without an EntryID pair.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; } = 0;

        /// <summary>
        /// Values below 1 make the parent property return null without running a query.
        /// ToStringUrlParameters also skips the pair in that case.
        /// </summary>
        [Display(Name = "Staff Activity Report")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("StaffActivityReportStaffActivityReportFK")]
        public int StaffActivityReportFK { get; set; }

        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Filename { get; set; }

        /// <summary>
        /// Optional size. The digits-only pattern is applied to the string form, so a negative
        /// number fails validation.
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Nullable key to the attachment type row. When it is null, the
        /// StaffActivityReportAttachmentTypeAttachmentType property returns null and
        /// ToStringUrlParameters omits the pair.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Unlike the optional columns, IsDeleted and SysRowVersion are written by
        /// ToStringUrlParameters on every call, even when they hold false or 0.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Carries no annotations and does not appear in strSelectSQL or ToStringUrlParameters. Its
        /// value is not written by either of them.
        /// </summary>
        public string Base64Data { get; set; }

        /// <summary>
        /// These fields cache the parent objects. A lookup that finds no row stores null, so the ??
        /// in the property getter runs the query again on the next access.
        /// </summary>
        private StaffActivityReport StaffActivityReportStaffActivityReportFK_;
        private StaffActivityReportAttachmentType StaffActivityReportAttachmentTypeAttachmentType_;

        string strModelName = "StaffActivityReportAttachment";
        public string _ModelName {
            get { return strModelName; }
        }

        string strTableName = "tbStaffActivityReportAttachment";
        public string _TableName {
            get { return strTableName; }
        }

        /// <summary>
        /// The select list names every mapped column with an alias equal to its property name, but
        /// it has no WHERE or ORDER BY clause. These are instance fields, so each object carries
        /// its own copy of the three strings.
        /// </summary>
        string strSelectSQL = "SELECT \r\n                    tbStaffActivityReportAttachment.EntryID As EntryID,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.StaffActivityReportFK As StaffActivityReportFK,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.Filename As Filename,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[FileSize] As FileSize,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.MimeType As MimeType,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.Notes As Notes,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.AttachmentType As AttachmentType,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[CreatedBy] As CreatedBy,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[CreatedOn] As CreatedOn,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[UpdatedBy] As UpdatedBy,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[UpdatedOn] As UpdatedOn,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[IsDeleted] As IsDeleted,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[SysRowVersion] As SysRowVersion,\r\n\t\t\t\t\ttbStaffActivityReportAttachment.[SysRef] As SysRef\r\n\t\t\t\t\t\r\n                    FROM tbStaffActivityReportAttachment ";
        public string _SelectSQL {
            get { return strSelectSQL; }
        }

        /// <summary>
        /// Example: EntryID 5, StaffActivityReportFK 3, IsDeleted false and SysRowVersion 0 render
        /// as "EntryID: 5, StaffActivityReportFK: 3, IsDeleted: False, SysRowVersion: 0, /". Any
        /// "?", "&amp;" or "=" inside a value such as Filename is rewritten in the same way.
        /// </summary>
        public override string ToString() {
           string str = this.ToStringUrlParameters(withParents: false);
            return str.Replace("?","").Replace("&",", ").Replace("=",": ");
        }

        /// <summary>
        /// withParents defaults to true here, so rendering reads both parent properties and can run
        /// up to two queries. Parent strings are nested in place, which means their "&amp;" and "="
        /// are converted as well.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
           string strConvertToJson = this.ToStringUrlParameters(withParents: withParents);
            return strConvertToJson.Replace("&",",").Replace("=",@" : ");
        }

        // Returned string starts with '?' e.g. "?EntryID=5/"
        public string ToStringUrlParameters(bool withParents = false) {
           // Pairs are appended in column order, each followed by "&", so the final pair is
           // followed by "&" just before the closing "/".
           string strRet = "?"+ ((EntryID < 1)?"":"EntryID=" + EntryID.ToString() + "&");
            // With withParents set, the parent's own ToStringUrlParameters output, with its "?"
            // and "/", is embedded after the key in place of the number. Reading the parent here
            // loads it from the database if it is not cached yet.
            strRet += (StaffActivityReportFK < 1) ? "" : withParents ? "StaffActivityReportFK=" + StaffActivityReportStaffActivityReportFK.ToStringUrlParameters(withParents) + "&" : "StaffActivityReportFK=" + StaffActivityReportFK.ToString() + "&";
            strRet += string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&";
            strRet += !FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&";
            strRet += string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&";
            strRet += string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&";
            strRet += !AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + StaffActivityReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&";
            strRet += !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&";
            strRet += !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&";
            strRet += !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
            strRet += !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&";
            // Bool.ToString gives "True" or "False", so these pairs read IsDeleted=True or
            // IsDeleted=False.
            strRet += "IsDeleted=";
            strRet += IsDeleted.ToString();
            strRet += "&";
            strRet += "SysRowVersion=";
            strRet += SysRowVersion.ToString();
            strRet += "&";
            strRet += string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&";
            strRet += "/";
            return strRet;
        }

        /// <summary>
        /// Strips the "?", the "/" and every "&amp;", so pairs run together without separators.
        /// Example: "EntryID=5StaffActivityReportFK=3IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl() {
           string strRet = ToStringUrlParameters(withParents: false).Replace("?","").Replace("/","").Replace("&","");
            return strRet;
        }

        [ForeignKey("StaffActivityReportFK")]
        [InverseProperty("StaffActivityReportAttachmentStaffActivityReportFKs")]
        public virtual StaffActivityReport StaffActivityReportStaffActivityReportFK {
            // Loads the report with StaffActivityReportFK inlined in the WHERE text.
            // FirstOrDefault keeps the first row or null, and the result is stored in the backing
            // field.
            get {
                return (StaffActivityReportFK < 1)? null: StaffActivityReportStaffActivityReportFK_ ?? (StaffActivityReportStaffActivityReportFK_ = DTO.StaffActivityReport_X("SELECT * FROM tbStaffActivityReport WHERE EntryID = " + this.StaffActivityReportFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("StaffActivityReportAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual StaffActivityReportAttachmentType StaffActivityReportAttachmentTypeAttachmentType {

            // Same lazy pattern keyed on AttachmentType. A null key returns null without touching
            // the cache field.
            get {
                return (!AttachmentType.HasValue)? null: StaffActivityReportAttachmentTypeAttachmentType_ ?? (StaffActivityReportAttachmentTypeAttachmentType_ = DTO.StaffActivityReportAttachmentType_X("SELECT * FROM tbStaffActivityReportAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure that ALL and the Row methods use
        /// for every instance in the process. The private getter keeps callers from reading it
        /// back.
        /// </summary>
        private static string _SysDataSP = "tbStaffActivityReportAttachment_Search";
        public static string SysDataSP { private get {return _SysDataSP; } set {_SysDataSP = value; }}

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return @"DECLARE @IncludeArchived as bit = 0 " +
                "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) +
                ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            return @"DECLARE @IncludeArchived as bit = 0 " +
                "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @action = 'first', @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "") {
            return @"DECLARE @IncludeArchived as bit = 0 " +
                   "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @action = 'last' , @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "") {
            return @"DECLARE @IncludeArchived as bit = 0 " +
                   "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ",  @action = 'previous', @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "") {
            return @"DECLARE @IncludeArchived as bit = 0 " +
                   "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search = " + MyCode.Utils.valNull(search) + ", @action = 'next' , @id = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }

     [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
     public partial class StaffActivityReportAttachment_Search {

        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="StaffActivityReportFK")]
        public int? StaffActivityReportFK_1 { get; set; }

        /// <summary>
        /// For the text filters, Search() sends only the _1 property, passing false to valNull.
        /// </summary>
        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="FileSize")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// Must be greater than or equal to EntryID_1 under GenericCompare. For the numeric ranges,
        /// a start of 500 with an end of 100 fails with the end-value message.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name="StaffActivityReportFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StaffActivityReportFK_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StaffActivityReportFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_2 { get; set; }

        [Display(Name="FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes_2 { get; set; }

        [Display(Name="AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1",  OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,  ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// An instance field here, unlike the entity's static one. The Bind attribute on this class
        /// excludes SysDataSP, so a posted form cannot set it.
        /// </summary>
        private string _SysDataSP = "tbStaffActivityReportAttachment_Search";
        public string SysDataSP { private get {return _SysDataSP; } set {_SysDataSP = value; }}
        
        public string Search() {
            return  "DECLARE @IncludeArchived as bit = 0 " +
                   " " +
                   "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +  
                            ((EntryID_1 == null)? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +  
                            ((EntryID_2 == null)? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +  
                            ((StaffActivityReportFK_1 == null)? "" : ", @StaffActivityReportFK_1 = " + MyCode.Utils.valNull(StaffActivityReportFK_1.ToString(), true)) +  
                            ((StaffActivityReportFK_2 == null)? "" : ", @StaffActivityReportFK_2 = " + MyCode.Utils.valNull(StaffActivityReportFK_2.ToString(), true)) +  
                            ((Filename_1 == null)? "" : ", @Filename_1 = " + MyCode.Utils.valNull(Filename_1, false))  +
                            ((FileSize_1 == null)? "" : ", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +  
                            ((FileSize_2 == null)? "" : ", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +  
                            ((MimeType_1 == null)? "" : ", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1, false))  +
                            ((Notes_1 == null)? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false))  +
                            ((AttachmentType_1 == null)? "" : ", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +  
                            ((AttachmentType_2 == null)? "" : ", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))  
                            +"";
        }
      }

} // Namespace
