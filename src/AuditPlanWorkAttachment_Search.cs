/*
 * Holds the search form for attachment records and turns it into the text of a stored-procedure
 * call with filter conditions. Numeric columns each get a start field (suffix _1) and an end field
 * (suffix _2) that form an inclusive range. Text columns get substring filters. Validation
 * attributes check the form input before Search is called. Search puts the procedure name held in
 * SysDataSP first, adds the current user and session values from Utils.GetSessionValue, and then
 * appends one AND line for each filled field.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC binding keeps request data from setting the procedure name, so
    /// it keeps its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AuditPlanWorkAttachment_Search //_SearchPara
    {
        /// <summary>
        /// Fields ending in _1 are range starts for numeric columns and the search pattern for text
        /// columns; a null value leaves that column unfiltered.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }      //property

        [Display(Name = "AuditPlanWorkFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuditPlanWorkFK_1 { get; set; }      //property

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }      //property

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }      //property

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }      //property

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }      //property

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }      //property

        /// <summary>
        /// Fields ending in _2 are inclusive range ends; GenericCompare checks each one against its
        /// matching _1 field with greater-than-or-equal.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }      //property

        [Display(Name = "AuditPlanWorkFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AuditPlanWorkFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AuditPlanWorkFK_2 { get; set; }      //property

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }      //property

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }      //property

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }      //property

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }      //property

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }      //property
		/// <summary>
		/// The getter is private, so within this class only Search reads the procedure name.
		/// </summary>
		public string SysDataSP { private get; set; } = "sp_DataPager";
        /// <summary>
        /// Returns the command as a string without executing it.
        /// </summary>
        public string Search()
        {
            // Each null field adds nothing to the text. For example, EntryID_1 = 5 with EntryID_2
            // null adds only a new line "AND EntryID >= " followed by the valNull result for "5".
            // Text filters place the valNull result between '%' on both sides for a LIKE substring
            // match. Every appended condition starts with a newline and AND, so the conditions
            // follow the leading arguments in the order written here.
            return "EXECUTE " + SysDataSP + " [ID] " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) +
                 (!EntryID_1.HasValue ? "" : "\nAND EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) +
                 (!EntryID_2.HasValue ? "" : "\nAND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) +
                 (!AuditPlanWorkFK_1.HasValue ? "" : "\nAND AuditPlanWorkFK >= " + Utils.valNull(AuditPlanWorkFK_1.ToString(), true)) +
                 (!AuditPlanWorkFK_2.HasValue ? "" : "\nAND AuditPlanWorkFK <= " + Utils.valNull(AuditPlanWorkFK_2.ToString(), true)) +
                 (Filename_1 == null ? "" : "\nAND Filename like '%' + " + Utils.valNull(Filename_1) + " + '%'") +

                 (!FileSize_1.HasValue ? "" : "\nAND FileSize >= " + Utils.valNull(FileSize_1.ToString(), true)) +
                 (!FileSize_2.HasValue ? "" : "\nAND FileSize <= " + Utils.valNull(FileSize_2.ToString(), true)) +
                 (MimeType_1 == null ? "" : "\nAND MimeType like '%' + " + Utils.valNull(MimeType_1) + " + '%'") +

                 (Notes_1 == null ? "" : "\nAND Notes like '%' + " + Utils.valNull(Notes_1) + " + '%'") +

                 (!AttachmentType_1.HasValue ? "" : "\nAND AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                 (!AttachmentType_2.HasValue ? "" : "\nAND AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
