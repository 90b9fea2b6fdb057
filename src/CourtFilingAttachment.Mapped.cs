/*
 * Maps rows of dbo.tbCourtFilingAttachment to a model with validation and display attributes,
 * renders an instance as a key=value string, loads its parent court filing and attachment type
 * lazily on first access, and builds SQL text for paging and row navigation against the data
 * source named by the static SysDataSP. ToString, ToStringJson and ToStringUrl all derive from
 * ToStringUrlParameters. The static query builders read the user and session identifiers through
 * Utils on every call, so they need a live session. SysDataSP is shared by every instance and
 * request, so setting it redirects all later queries.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCourtFilingAttachment", Schema = "dbo")]
    public partial class CourtFilingAttachment
    {
        public CourtFilingAttachment()
        {
        }
        /// <summary>
        /// Default data source name used by the static query builders. Because it is static, one
        /// value serves the whole process.
        /// </summary>
        private static string _SysDataSP = "ERP_Web_WS_SysData";
        /// <summary>
        /// Anyone may set the name, but only this class can read it. A change applies to every
        /// later ALL and Row* call.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Identity key. ToStringUrlParameters treats values below 1 as unsaved and leaves the key
        /// out.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int EntryID { get; set; }
        /// <summary>
        /// Required parent key. The CourtFilingCourtFilingFK navigation only queries when this is
        /// at least 1.
        /// </summary>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CourtFilingCourtFilingFK")]
        [Display(Name = "Court Filing")]

        public int CourtFilingFK { get; set; }
        [Required]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]

        public string Filename { get; set; }
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? FileSize { get; set; }
        [MaxLength(150)]
        [Display(Name = "Mime Type")]

        public string MimeType { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]

        public string Notes { get; set; }
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]


        public int? AttachmentType { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]


        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]


        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]

        public bool IsDeleted { get; set; }
        /// <summary>
        /// Hidden in forms so that it round-trips with the record. _SelectSQL also returns it cast
        /// to BINARY(8) as text under SysRowVersionDisplay.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]

        public string SysRef { get; set; }

        /// <summary>
        /// Has no mapping attributes. _SelectSQL does not select it, and ToStringUrlParameters does
        /// not write it.
        /// </summary>
        public string Base64Data { get; set; }
        public string _ModelName
        {
            get { return "CourtFilingAttachment"; }
        }
        public string _TableName
        {
            get { return "tbCourtFilingAttachment"; }
        }
        /// <summary>
        /// Converts CreatedOn, UpdatedOn and the row version to text with SQL Server style 113. The
        /// trailing space lets a caller append a WHERE clause directly.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT EntryID,CourtFilingFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CONVERT(VARCHAR(24), CreatedOn, 113) AS CreatedOn,UpdatedBy,CONVERT(VARCHAR(24), UpdatedOn, 113) AS UpdatedOn,IsDeleted,SysRowVersion,SysRef,CONVERT(VARCHAR(24),CAST(SysRowVersion AS BINARY(8)),113) AS SysRowVersionDisplay FROM dbo.tbCourtFilingAttachment "; }
        }

        /// <summary>
        /// Uses ToStringUrlParameters without parent lookups, then strips every { and }, including
        /// any inside field values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{","").Replace("}","");
        }

        /// <summary>
        /// Defaults to withParents true, so parent parameter strings are inlined, which may trigger
        /// their lazy queries. Each = becomes : and each &amp; becomes ,. Pairs are joined with no
        /// separator, so only &amp; characters inside values change. Example: EntryID 5,
        /// CourtFilingFK 7, Filename a.pdf gives
        /// CourtFilingAttachmentEntryID:5CourtFilingFK:7Filename:a.pdfIsDeleted:FalseSysRowVersion:0.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("=", ":").Replace("&", ",");
        }

        /// <summary>
        /// Writes name=value pairs back to back. The key and parent key are skipped below 1,
        /// nullable values are skipped when null, and strings are skipped when null or empty.
        /// IsDeleted and SysRowVersion are always written. With withParents, each foreign key value
        /// becomes the parent's own parameter string, which loads the parent. If the parent row is
        /// not found, the navigation returns null and the call throws. Dates use the current
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
          return   ""
            + ("")              + (EntryID < 1 ? "" : "CourtFilingAttachmentEntryID=" + EntryID.ToString() + "")
             
            + (CourtFilingFK < 1 ? "" : withParents ? "CourtFilingFK=" + CourtFilingCourtFilingFK.ToStringUrlParameters(withParents) + "" : "CourtFilingFK=" + CourtFilingFK.ToString() + "")
            
            + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "")
            
            + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "")
            
            + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "")
            
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "")
            
            + (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + CourtFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "AttachmentType=" + AttachmentType.ToString() + "")
            
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "")
            
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "")
            
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "")
            
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "")
            
            + ("IsDeleted="+ IsDeleted.ToString())
            
            + ("SysRowVersion=" + SysRowVersion.ToString() + "")
            
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "")
            
            + ("");
        }

        /// <summary>
        /// Same as ToStringUrlParameters(false), so it never loads parents.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false);
        }


        #region Foreign Key Relation

        /// <summary>
        /// Returns null when CourtFilingFK is below 1. Otherwise the first read queries for a
        /// non-deleted tbCourtFiling row and caches it. A null result is not cached, so each read
        /// re-queries. Changing CourtFilingFK after loading keeps the old cached parent.
        /// </summary>
        [ForeignKey("CourtFilingFK")]
        [InverseProperty("CourtFilingAttachmentCourtFilingFKs")]
        public virtual CourtFiling CourtFilingCourtFilingFK
        {
            get { return (CourtFilingFK >= 1) ? _CourtFilingCourtFilingFK ?? 
(_CourtFilingCourtFilingFK = DTO.CourtFiling_X("SELECT top 1 * FROM tbCourtFiling WITH(NOLOCK) WHERE IsDeleted = 0 AND EntryID=" + CourtFilingFK.ToString()).FirstOrDefault()) :
                null; }
        }
        /// <summary>
        /// Cache behind CourtFilingCourtFilingFK, filled on first successful read.
        /// </summary>
        private CourtFiling _CourtFilingCourtFilingFK { get; set; }


        /// <summary>
        /// Unlike the court filing navigation, this one checks only HasValue, so an AttachmentType
        /// of 0 still runs a query. The same caching rules apply, including the stale cache after
        /// the key changes.
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("CourtFilingAttachmentAttachmentTypes")]
        public virtual CourtFilingAttachmentType CourtFilingAttachmentTypeAttachmentType
        {
            get { return (AttachmentType.HasValue) ? _CourtFilingAttachmentTypeAttachmentType ?? 
(_CourtFilingAttachmentTypeAttachmentType = DTO.CourtFilingAttachmentType_X("SELECT top 1 * FROM tbCourtFilingAttachmentType WITH(NOLOCK) WHERE IsDeleted = 0 AND EntryID=" + AttachmentType.ToString()).FirstOrDefault()) :
                null; }
        }
        /// <summary>
        /// Cache behind CourtFilingAttachmentTypeAttachmentType.
        /// </summary>
        private CourtFilingAttachmentType _CourtFilingAttachmentTypeAttachmentType { get; set; }

        #endregion
        #region Static Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + @"
            (
              @RequestUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",  @RequestSessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
              @RequestSearch = " + Utils.valNull(search) + @",
              @RequestQueryOption = 'All',
              @RequestPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @",
              @RequestPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) +
          @")";
        }//--

        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(@RequestUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",  @RequestSessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @RequestSearch = " + Utils.valNull(search) + @",  @RequestQueryOption = 'BeforeRowId',  @RequestTargetEntryID = " + id.ToString(CultureInfo.InvariantCulture)    + ")";
        }//----

        /// <summary>
        /// Passes the option 'AfterRowId'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(@RequestUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",  @RequestSessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @RequestSearch = " + Utils.valNull(search) + @",  @RequestQueryOption = 'AfterRowId',  @RequestTargetEntryID = " + id.ToString(CultureInfo.InvariantCulture)  + ")";
        }//----

        /// <summary>
        /// Passes the option 'PreviousRowId'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(@RequestUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",  @RequestSessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @RequestSearch = " + Utils.valNull(search) + @",  @RequestQueryOption = 'PreviousRowId',  @RequestTargetEntryID = " + id.ToString(CultureInfo.InvariantCulture)  + ")";
        }//----

        /// <summary>
        /// Passes the option 'NextRowId'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(@RequestUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",  @RequestSessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",  @RequestSearch = " + Utils.valNull(search) + @",  @RequestQueryOption = 'NextRowId',  @RequestTargetEntryID = " + id.ToString(CultureInfo.InvariantCulture)   + ")";
        }//----

        #endregion
    }
}
