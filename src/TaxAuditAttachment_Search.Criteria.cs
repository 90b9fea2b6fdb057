using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each _1 property is the start of a range and each _2 property is the end. Only the numeric
    /// pairs are range-checked.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditAttachment_Search
    {
        public TaxAuditAttachment_Search()
        {
        }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuditFK")]
        public Int32? TaxAuditFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public Int32? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public Int32? AttachmentType_1 { get; set; }
        /// <summary>
        /// GenericCompare rejects an end value lower than EntryID_1. The same rule is applied to
        /// TaxAuditFK, FileSize and AttachmentType.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }
        [Display(Name = "TaxAuditFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxAuditFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? TaxAuditFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? AttachmentType_2 { get; set; }

        /// <summary>
        /// This is an instance field, unlike the static one on TaxAuditAttachment, so overriding it
        /// affects only this search object.
        /// </summary>
        private string _SysDataSP = "sp_tbTaxAuditAttachment_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// A start value is sent under the bare column name and an end value under the name with
        /// "_2". For example, EntryID_1 = 10 and EntryID_2 = 20 add
        /// "&amp;EntryID=10&amp;EntryID_2=20". Null numbers are left out. The text fields are
        /// tested only for null, so an empty string is still sent.
        /// </summary>
        #if REPEAT // built in TaxAuditAttachment_Search.cs
        public string Search()
        {
            return "/api/data?sp=" + SysDataSP + "&userLogin=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sessionId=" + Utils.GetSessionValue(Sessions.SessionID) +
                (!EntryID_1.HasValue ? "" : "&EntryID=" + Utils.valNull(EntryID_1.ToString(),true)) +
                (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!TaxAuditFK_1.HasValue ? "" : "&TaxAuditFK=" + Utils.valNull(TaxAuditFK_1.ToString(), true)) +
                (!TaxAuditFK_2.HasValue ? "" : "&TaxAuditFK_2=" + Utils.valNull(TaxAuditFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : "&Filename=" + Utils.valNull(Filename_1)) +
                (!FileSize_1.HasValue ? "" : "&FileSize=" + Utils.valNull(FileSize_1.ToString(), true)) +
                (!FileSize_2.HasValue ? "" : "&FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : "&MimeType=" + Utils.valNull(MimeType_1)) +
                (Notes_1 == null ? "" : "&Notes=" + Utils.valNull(Notes_1)) +
                (!AttachmentType_1.HasValue ? "" : "&AttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (!AttachmentType_2.HasValue ? "" : "&AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) +
                "";
        }
        #endif
    }
}
