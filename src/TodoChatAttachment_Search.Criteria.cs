/*
 * Holds attachment filter values in paired _1 and _2 slots for model binding and validation, and
 * builds from them the text of an EXEC call against a procedure in the dbo schema. The numeric
 * fields carry a digits-only pattern, and on the _2 side each also has a GreaterThanOrEqual
 * comparison against its _1 partner; the text fields carry only length limits. Search reads the
 * properties in a fixed order. After the user and session values taken from the session, it
 * appends a named parameter for each property that is not null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{   
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TodoChatAttachment_Search
    {       
        #region Search Fields

        /// <summary>
        /// Lower bounds or single values; Nullable&lt;int&gt; here is the same type as the int?
        /// used by the upper bounds.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1		{ get; set; }
        [Display(Name = "TodoChatFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> TodoChatFK_1		{ get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1		{ get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize_1		{ get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1		{ get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1		{ get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType_1		{ get; set; }
        /// <summary>
        /// Upper bound for EntryID; GenericCompare ties it to EntryID_1 with GreaterThanOrEqual, so
        /// EntryID_1 = 7 with EntryID_2 = 3 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2		{ get; set; }
        [Display(Name = "TodoChatFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TodoChatFK_1")]
        public int? TodoChatFK_2		{ get; set; }
        /// <summary>
        /// The text filters have _2 slots for binding, but Search sends only Filename_1, MimeType_1
        /// and Notes_1.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2		{ get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1")]
        public int? FileSize_2		{ get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2		{ get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2		{ get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1")]
        public int? AttachmentType_2		{ get; set; }


		#endregion

        /// <summary>
        /// Bare procedure name: Search wraps it as [dbo].[name], so a value that already has a
        /// schema or brackets would end up nested inside those brackets.
        /// </summary>
        string _SysDataSP = "TodoChatAttachment_X";

		/// <summary>
		/// Writable from outside but readable only inside the class; the Bind exclusion keeps
		/// posted form data from choosing the procedure.
		/// </summary>
		public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            return "EXEC [dbo].[" + SysDataSP +
                                "] @UserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                               ",@SessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                               (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
		+ (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
		+ (TodoChatFK_1 == null ? "" : ",@TodoChatFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(TodoChatFK_1.ToString(), true))
		+ (TodoChatFK_2 == null ? "" : ",@TodoChatFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(TodoChatFK_2.ToString(), true))
		+ (Filename_1 == null ? "" : ",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
		+ (FileSize_1 == null ? "" : ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))
		+ (FileSize_2 == null ? "" : ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))
		+ (MimeType_1 == null ? "" : ",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
		+ (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
		+ (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))
		+ (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true))
		;
        }
    }

}
