/*
 * Maps one row of the attachment table to an object whose data annotations drive MVC form
 * validation and entity mapping, and turns that row into text and SQL command strings.
 * ToStringUrlParameters is the one serializer: it writes HTML quote entities and ampersand
 * separators, and ToString, ToStringJson and ToStringUrl rewrite that output by string
 * replacement. The two navigation properties load their parent rows through DTO queries on first
 * read and cache them in private fields. All the static command builders share one
 * stored-procedure name held in a static field, so setting SysDataSP changes every command built
 * afterwards, for all instances.
 */
using System.Linq;
using System;
using System.IO;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using DataType = System.ComponentModel.DataAnnotations.DataType;
using HiddenInputAttribute = System.Web.Mvc.HiddenInputAttribute;

namespace ErpWeb.Services.Models
{
    [Table("tbCaseFilingAttachment", Schema = "dbo")]
    public class CaseFilingAttachment
    {
        private int _EntryID;
        private int _CaseFilingFK;
        private String _Filename;
        private Int32? _FileSize;
        private String _MimeType;
        private String _Notes;
        private Int32? _AttachmentType;
        private CaseFiling _CaseFilingCaseFilingFK;
        private CaseFilingAttachmentType _CaseFilingAttachmentTypeAttachmentType;
        /// <summary>
        /// Shared by ALL and the four Row builders, and static, so a value set through SysDataSP
        /// holds for every later call in the process, not for one instance.
        /// </summary>
        private static String _SysDataSP = "SysDataSP_CaseFilingAttachment_RowIt";

        // ------------------------------------------------------------------------

        public CaseFilingAttachment(){}

        // ------------------------------------------------------------------------

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID {
            get => _EntryID; set { _EntryID = value; }
        }

        /// <summary>
        /// Required, but values below 1 count as "no parent": the serializer leaves the key out and
        /// CaseFilingCaseFilingFK returns null without querying.
        /// </summary>
        [Display(Name="Case Filing")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CaseFilingCaseFilingFK")]
        public int CaseFilingFK {
            get => _CaseFilingFK; set { _CaseFilingFK = value; }
        }

        [MaxLength(250)]
        [Display(Name="Filename")]
        [Required]
        [DataType(DataType.MultilineText)]
        public string Filename {
            get => _Filename; set { _Filename = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="File Size")]
        public int? FileSize {
            get => _FileSize; set { _FileSize = value; }
        }

        [MaxLength(150)]
        [Display(Name="Mime Type")]
        public string MimeType {
            get => _MimeType; set { _MimeType = value; }
        }

        [MaxLength(150)]
        [Display(Name="Notes")]
        public string Notes {
            get => _Notes; set { _Notes = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name= "Attachment Type")]
        public int? AttachmentType {
            get => _AttachmentType; set { _AttachmentType = value; }
        }

        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Unlike the nullable fields, this and IsDeleted are always written by
        /// ToStringUrlParameters, even when they hold 0 or false.
        /// </summary>
        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// No serializer below includes this property, so its content never appears in the string
        /// forms.
        /// </summary>
        public string Base64Data { get; set; }

        // ------------------------------------------------------------------------

        public string _ModelName {
            get { return "CaseFilingAttachment"; }
        }
        public string _TableName {
            get { return "tbCaseFilingAttachment"; }
        }
        public string _SelectSQL {
            // Has no WHERE clause, so it selects every row of the table, including rows with
            // IsDeleted set.
            get { return "SELECT * FROM [dbo].[tbCaseFilingAttachment]"; }
        }

        // ------------------------------------------------------------------------

        public override String ToString() {
            // Every ampersand is removed, including the one that opens each "&quot;" entity. With
            // EntryID 5 and other fields at their defaults, the result is "%7Bquot;EntryIDquot;:
            // quot;5quot;quot;IsDeletedquot;: quot;Falsequot;quot;SysRowVersionquot;:
            // quot;0quot;%7D".
            return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("&", "");
        }
        public String ToStringJson(bool withParents=true){
            // The replacement order matters. Entities become real quotes first, so their
            // ampersands are not turned into commas. Then "&}" drops the trailing separator before
            // each closing brace, and only then do the remaining separators become commas. With
            // EntryID 5 this gives {"EntryID": "5","IsDeleted": "False","SysRowVersion": "0"}. The
            // default here is withParents true, unlike the other serializers.
            return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("&}", "}").Replace("&", ",").Replace("\r\n","");
        }

        /// <summary>
        /// Each present field is written as &amp;quot;Name&amp;quot;:
        /// &amp;quot;value&amp;quot;&amp; in a fixed order, and null, empty or below-1 keys are
        /// left out. With withParents set, each key is replaced by the parent's own output, which
        /// reads the navigation property and so may run a query. If that lookup finds no row, the
        /// property is null and the nested call throws. Dates use the current culture's ToString,
        /// not the dd-MMM-yyyy display format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "{"+
                (EntryID < 1 ? "" : "&quot;EntryID&quot;: &quot;"+EntryID.ToString()+"&quot;&")+
                (CaseFilingFK < 1 ? "" :
                (withParents ? "&quot;CaseFilingCaseFilingFK&quot;: "+CaseFilingCaseFilingFK.ToStringUrlParameters(withParents)+"&" :
                "&quot;CaseFilingFK&quot;: &quot;"+CaseFilingFK.ToString()+"&quot;&"))+
                (string.IsNullOrEmpty(Filename) ? "" : "&quot;Filename&quot;: &quot;"+Filename+"&quot;&")+
                (FileSize == null ? "" : "&quot;FileSize&quot;: &quot;"+FileSize.ToString()+"&quot;&")+
                (string.IsNullOrEmpty(MimeType) ? "" : "&quot;MimeType&quot;: &quot;"+MimeType+"&quot;&")+
                (string.IsNullOrEmpty(Notes) ? "" : "&quot;Notes&quot;: &quot;"+Notes+"&quot;&")+
                (AttachmentType == null ? "" :
                    (withParents ? "&quot;CaseFilingAttachmentTypeAttachmentType&quot;: "+CaseFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&" :
                    "&quot;AttachmentType&quot;: &quot;"+AttachmentType.ToString()+"&quot;&"))+
                (CreatedBy == null ? "" : "&quot;CreatedBy&quot;: &quot;"+CreatedBy.ToString()+"&quot;&")+
                (CreatedOn == null ? "" : "&quot;CreatedOn&quot;: &quot;"+CreatedOn.ToString()+"&quot;&")+
                (UpdatedBy == null ? "" : "&quot;UpdatedBy&quot;: &quot;"+UpdatedBy.ToString()+"&quot;&")+
                (UpdatedOn == null ? "" : "&quot;UpdatedOn&quot;: &quot;"+UpdatedOn.ToString()+"&quot;&")+
                "&quot;IsDeleted&quot;: &quot;"+IsDeleted.ToString()+"&quot;&"+
                "&quot;SysRowVersion&quot;: &quot;"+SysRowVersion.ToString()+"&quot;&"+
                (string.IsNullOrEmpty(SysRef) ? "" : "&quot;SysRef&quot;: &quot;"+SysRef+"&quot;&")+
            "}";
        }

        /// <summary>
        /// Removes braces and every ampersand, so the entities also lose their leading ampersand,
        /// as in ToString, and the fields run together with no separator.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        // ------------------------------------------------------------------------
        [InverseProperty("CaseFilingAttachmentCaseFilingFKs")]
        [ForeignKey("CaseFilingFK")]
        public virtual CaseFiling CaseFilingCaseFilingFK {
            // A key below 1 returns null without a query. Otherwise the first read queries and
            // caches the parent. If the lookup finds no row, the field stays null and the next
            // read queries again. The cache is not cleared when CaseFilingFK changes, so a later
            // read still returns the parent loaded for the earlier key.
            get {
                if(CaseFilingFK < 1) return null;
                if(_CaseFilingCaseFilingFK == null)
                    _CaseFilingCaseFilingFK = DTO.CaseFiling_X("SELECT * FROM [dbo].[tbCaseFiling] WHERE [EntryID] = " + CaseFilingFK.ToString()).FirstOrDefault();
                return _CaseFilingCaseFilingFK;
            }
        }

        [InverseProperty("CaseFilingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual CaseFilingAttachmentType CaseFilingAttachmentTypeAttachmentType {
            // Same lazy load as the parent filing, keyed on a null check instead of a below-1
            // check. The cached type is likewise kept after AttachmentType changes.
            get {
                if(AttachmentType == null) return null;
                if(_CaseFilingAttachmentTypeAttachmentType == null)
                    _CaseFilingAttachmentTypeAttachmentType = DTO.CaseFilingAttachmentType_X("SELECT * FROM [dbo].[tbCaseFilingAttachmentType] WHERE [EntryID] = " + AttachmentType.ToString()).FirstOrDefault();
                return _CaseFilingAttachmentTypeAttachmentType;
            }
        }

        public static String SysDataSP {
            // The getter is private, so outside code can replace the procedure name but only this
            // class reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static String ALL(string search="", int pageNo=1, int pageSize=25) {
            return "EXEC [dbo]."+SysDataSP+" "+
                    "@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "+
                    "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', "+
                    "@Search = " + Utils.valNull(search) + ", "+
                    "@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", "+
                    "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)+"";
        }
        /// <summary>
        /// The four Row builders differ only in the parameter that carries id. Each passes the
        /// session and search values the same way as ALL, and the stored procedure decides which
        /// row comes back relative to id.
        /// </summary>
        public static String RowFirst(int id, string search="") {
            return "EXEC [dbo]."+SysDataSP+" "+
                    "@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "+
                    "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', "+
                    "@Search = " + Utils.valNull(search) + ", "+
                    "@RowFirstEntryID = "+id.ToString(CultureInfo.InvariantCulture)+"";
        }
        public static String RowLast(int id, string search="") {
            return "EXEC [dbo]."+SysDataSP+" "+
                    "@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "+
                    "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', "+
                    "@Search = " + Utils.valNull(search) + ", "+
                    "@RowLastEntryID = "+id.ToString(CultureInfo.InvariantCulture)+"";
        }
        public static String RowPrevious(int id, string search="") {
            return "EXEC [dbo]."+SysDataSP+" "+
                    "@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "+
                    "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', "+
                    "@Search = " + Utils.valNull(search) + ", "+
                    "@RowPreviousEntryID = "+id.ToString(CultureInfo.InvariantCulture)+"";
        }
        public static String RowNext(int id, string search="") {
            return "EXEC [dbo]."+SysDataSP+" "+
                    "@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "+
                    "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', "+
                    "@Search = " + Utils.valNull(search) + ", "+
                    "@RowNextEntryID = "+id.ToString(CultureInfo.InvariantCulture)+"";
        }
    }
}
