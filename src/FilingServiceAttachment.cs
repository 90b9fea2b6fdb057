/*
 * Represents one attachment row of a filing service record and a search form for such rows, and
 * turns both into strings and request URLs. The entity's data annotations drive Entity Framework
 * mapping and MVC validation and display. Its two navigation properties fetch the parent filing
 * service and attachment type on first read through DTO lookups and keep them in private fields.
 * ToStringUrlParameters is the one serializer, and ToString, ToStringJson and ToStringUrl each
 * rework its output by text replacement. ALL, the Row* builders and the search class's Search
 * method form a "/Get_DataByteJson" URL from the procedure name in SysDataSP plus the session's
 * user and session ids.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Net.Http;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// _TableName and _SelectSQL repeat this table name as text, so renaming the table means
    /// changing all three.
    /// </summary>
    [Table("tbFilingServiceAttachment", Schema = "dbo")]
    public class FilingServiceAttachment
    {
        public FilingServiceAttachment() { }

        /// <summary>
        /// The database assigns this identity value on insert; ToStringUrlParameters treats any
        /// value below 1 as unsaved and writes EntryID=null.
        /// </summary>
        [Key,  DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey names the navigation property below. A value below 1 counts as no parent:
        /// the navigation returns null and the serializer leaves the key out.
        /// </summary>
        [Display(Name = "Filing Service"), Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("FilingServiceFilingServiceFK")]
        public int FilingServiceFK { get; set; }
        /// <summary>
        /// An empty or null filename is serialized as Filename=null rather than an empty quoted
        /// value.
        /// </summary>
        [DataType(DataType.MultilineText), MaxLength(250), Required, Display(Name = "Filename")]
        public string Filename { get; set; }
        [Display(Name = "File Size"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        [Display(Name = "Mime Type"), MaxLength(150)]
        public string MimeType { get; set; }
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes { get; set; }
        [Display(Name = "Attachment Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// The display format gives day, abbreviated month and four-digit year, but
        /// ToStringUrlParameters uses the plain DateTime ToString of the current culture instead.
        /// </summary>
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// IsDeleted and SysRowVersion are the only fields ToStringUrlParameters always writes with
        /// a value, never as null.
        /// </summary>
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput renders this as a hidden form field, so the value goes back with an edited
        /// row.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }
        [MaxLength(150),Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        /// <summary>
        /// Base64Data, IsActive and IsDefaultItem are not written by ToStringUrlParameters, so none
        /// of the string forms carry them.
        /// </summary>
        public string Base64Data { get; set; } 


        public string _ModelName { get { return "FilingServiceAttachment"; } }
        public string _TableName { get { return "dbo.tbFilingServiceAttachment"; } }
        /// <summary>
        /// The text stops at WHERE, so a condition has to be appended before it is a complete
        /// statement.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbFilingServiceAttachment WHERE"; } }

        public override string ToString()
        {
            // For EntryID 5, Filename a.pdf and no FileSize this gives
            // EntryID="5"Filename="a.pdf"FileSize=null and so on, with pairs run together because
            // every & is removed.
            return ToStringUrlParameters(false).Replace("::", "\"").Replace("'", "\"").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The "}{" merge has to run before the brace quoting, since afterwards adjacent blocks
            // would read as "\"}{\"" and no longer match.
            return ToStringUrlParameters(withParents).Replace("::", "\"").Replace("'", "\"")
                .Replace("}{", ",").Replace("{", "{\"").Replace("}", "\"}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field adds Name='value'& or Name=null&. FilingServiceFK and AttachmentType are
            // left out entirely when unset. With withParents they embed the parent's own
            // serialization inside {Prop:...}, which reads the navigation property and so may
            // start a lookup. Values are inserted as they are, so a quote, & or :: inside a value
            // goes through the callers' replacements just like the delimiters.
            return "&"
                    + ((EntryID < 1) ? "EntryID=null&" : "EntryID='" + EntryID.ToString() + "'&")
                    + ((FilingServiceFK < 1) ? "" : (withParents) ? "FilingServiceFK='{FilingServiceFilingServiceFK:" + FilingServiceFilingServiceFK.ToStringUrlParameters(withParents) + "}'&" : "FilingServiceFK='" + FilingServiceFK.ToString() + "'&")
                    + ((string.IsNullOrEmpty(Filename)) ? "Filename=null&" : "Filename='" + Filename + "'&")
                    + ((!FileSize.HasValue) ? "FileSize=null&" : "FileSize='" + FileSize.ToString() + "'&")
                    + ((string.IsNullOrEmpty(MimeType)) ? "MimeType=null&" : "MimeType='" + MimeType + "'&")
                    + ((string.IsNullOrEmpty(Notes)) ? "Notes=null&" : "Notes='" + Notes + "'&")
                    + ((!AttachmentType.HasValue) ? "" : (withParents) ? "AttachmentType='{FilingServiceAttachmentTypeAttachmentType:" + FilingServiceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}'&" : "AttachmentType='" + AttachmentType.ToString() + "'&")
                    + ((!CreatedBy.HasValue) ? "CreatedBy=null&" : "CreatedBy='" + CreatedBy.ToString() + "'&")
                    + ((!CreatedOn.HasValue) ? "CreatedOn=null&" : "CreatedOn='" + CreatedOn.ToString() + "'&")
                    + ((!UpdatedBy.HasValue) ? "UpdatedBy=null&" : "UpdatedBy='" + UpdatedBy.ToString() + "'&")
                    + ((!UpdatedOn.HasValue) ? "UpdatedOn=null&" : "UpdatedOn='" + UpdatedOn.ToString() + "'&")
                    + "IsDeleted='" + IsDeleted.ToString() + "'&SysRowVersion='" + SysRowVersion.ToString() + "'&"
                    + ((string.IsNullOrEmpty(SysRef)) ? "SysRef=null&" : "SysRef='" + SysRef + "'&")
                + "";
        }

        /// <summary>
        /// The same sample row gives EntryID=5Filename=a.pdfFileSize=null with no separator between
        /// pairs; parents are never included.
        /// </summary>
        public string ToStringUrl()
        {
            // Drops every "&" and quote and keeps the "=" signs.
            return ToStringUrlParameters(false).Replace("&", "").Replace("'", "");
        }


        //---FilingServiceFilingServiceFK---
        [InverseProperty("FilingServiceAttachmentFilingServiceFKs"), ForeignKey("FilingServiceFK")]
        public virtual FilingService FilingServiceFilingServiceFK
        {
            get
            {
                // Below 1 it returns null without a lookup. Otherwise it asks DTO.FilingService_X
                // for "FilingService?advSearch=EntryID::" plus the id and keeps the first match.
                // Because of ??, a null result is not kept, so a missing parent is looked up again
                // on every read. Once the field is filled it is returned even if FilingServiceFK
                // changes later.
                return (FilingServiceFK < 1) ? null : _FilingServiceFilingServiceFK ?? (_FilingServiceFilingServiceFK = ErpWeb.Services.Models.DTO.FilingService_X("FilingService?advSearch=EntryID::" + FilingServiceFK.ToString()).FirstOrDefault());
            }
        }
        FilingService _FilingServiceFilingServiceFK = null;

        //---FilingServiceAttachmentTypeAttachmentType---
        [InverseProperty("FilingServiceAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
        public virtual FilingServiceAttachmentType FilingServiceAttachmentTypeAttachmentType
        {
            get
            {
                // Same pattern, but the guard is only null, so an AttachmentType of 0 still runs a
                // lookup with EntryID::0.
                return (AttachmentType) == null ? null : _FilingServiceAttachmentTypeAttachmentType ?? (_FilingServiceAttachmentTypeAttachmentType = ErpWeb.Services.Models.DTO.FilingServiceAttachmentType_X("FilingServiceAttachmentType?advSearch=EntryID::" + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        FilingServiceAttachmentType _FilingServiceAttachmentTypeAttachmentType = null;

        /// <summary>
        /// Static, so one value is shared by every instance and request in the application domain;
        /// setting it changes the procedure in all later ALL and Row* URLs.
        /// </summary>
        static string _SysDataSP = "dbo.mtFilingServiceAttachment";
        static public string SysDataSP
        {
            // The private getter lets outside code set the procedure name but not read it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // With pageNo 3 and pageSize 50 the URL ends in &PageNo=3&PageSize=50. Invariant
            // culture keeps the numbers free of culture-specific formatting. Only Search is
            // URI-escaped; the procedure name and session values are inserted as they are.
            return "/Get_DataByteJson?Proc=" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same URL as ALL without paging; the row is chosen by the id parameter.
        /// </summary>
        static public string RowFirst(int id, string search = "") { return "/Get_DataByteJson?Proc=" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// RowLast, RowPrevious and RowNext differ only in the final parameter name: gotoLast,
        /// gotoPrevious and gotoNext.
        /// </summary>
        static public string RowLast(int id, string search = "") { return "/Get_DataByteJson?Proc=" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&gotoLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        static public string RowPrevious(int id, string search = "") { return "/Get_DataByteJson?Proc=" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&gotoPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        static public string RowNext(int id, string search = "") { return "/Get_DataByteJson?Proc=" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&gotoNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        public bool IsActive { get; set; }
        public bool IsDefaultItem { get; set; }
    }

    /// <summary>
    /// Excluding SysDataSP stops MVC model binding from filling it from posted form or query
    /// values, so only code can set the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class FilingServiceAttachment_Search
    {
        public FilingServiceAttachment_Search() { }

        /// <summary>
        /// Each criterion comes as a _1 start and _2 end pair; GenericCompare on the numeric _2
        /// fields requires end greater than or equal to start.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "FilingServiceFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FilingServiceFK_1 { get; set; }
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
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "FilingServiceFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FilingServiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FilingServiceFK_2 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Unlike the entity's static field, this is per instance, so setting it on one search
        /// object leaves other searches and the entity's value unchanged.
        /// </summary>
        string _SysDataSP = "dbo.mtFilingServiceAttachment";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // A pair is added only for a non-null criterion, so an empty form sends just the
            // procedure and session parameters. Numbers go through valNull(..., true) without
            // escaping, and text goes through valNull(..., false) and then EscapeDataString. For
            // the text fields only the _1 value is sent; Filename_2, MimeType_2 and Notes_2 do not
            // appear in the URL.
            return "/Get_DataByteJson?Proc=" + SysDataSP + "&UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)  + ((EntryID_1 == null) ? "" : "&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null) ? "" : "&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ((FilingServiceFK_1 == null) ? "" : "&FilingServiceFK_1=" + MyCode.Utils.valNull(FilingServiceFK_1.ToString(), true)) + ((FilingServiceFK_2 == null) ? "" : "&FilingServiceFK_2=" + MyCode.Utils.valNull(FilingServiceFK_2.ToString(), true)) + ((Filename_1 == null) ? "" : "&Filename_1=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(Filename_1, false))) + ((FileSize_1 == null) ? "" : "&FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) + ((FileSize_2 == null) ? "" : "&FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) + ((MimeType_1 == null) ? "" : "&MimeType_1=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(MimeType_1, false))) + ((Notes_1 == null) ? "" : "&Notes_1=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(Notes_1, false))) + ((AttachmentType_1 == null) ? "" : "&AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + ((AttachmentType_2 == null) ? "" : "&AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) + "";
        }
    }

 }
