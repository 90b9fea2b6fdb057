/*
 * Holds search criteria for invoice item attachments and turns them into the text of one EXEC call
 * to a stored procedure. Numeric criteria come as start/end pairs (_1 and _2). Their attributes
 * ask for digits only and for the end value to compare greater than or equal to the start. Text
 * criteria carry maximum lengths. Search reads the user and session from session state, then
 * appends the criteria in a fixed positional order that the procedure's parameters must match.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

using static ErpWeb.Services.Models.Common;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding stops request data from setting the procedure name,
    /// so it keeps its default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InvoiceItemAttachment_Search
    {
        public InvoiceItemAttachment_Search()
        {
        }

        /// <summary>
        /// Procedure name placed after EXEC; defaults to Sys_Data.
        /// </summary>
        private string sysDataSP = "Sys_Data";

        public string SysDataSP
        {
            // The getter is private, so only this class reads the name, while callers may still
            // replace it through the public setter.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Returns command text without running it. The leading arguments are 7, the user entry ID
        /// and the session ID. Criteria follow, with numeric ones passing true to valNull and text
        /// ones passing false. Example: with only EntryID_1 = 5 set, the fourth argument is
        /// valNull("5", true), and unset values reach valNull as null through ?.ToString().
        /// </summary>
        public String Search()
		{
            return ""
            + "EXEC " + SysDataSP + " 7, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(InvoiceItemFK_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(InvoiceItemFK_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(Filename_1, false)
            + ", " + MyCode.Utils.valNull(FileSize_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(FileSize_2?.ToString(), true)
            + ", " + MyCode.Utils.valNull(MimeType_1, false)
            + ", " + MyCode.Utils.valNull(Notes_1, false)
            + ", " + MyCode.Utils.valNull(AttachmentType_1?.ToString(), true)
            + ", " + MyCode.Utils.valNull(AttachmentType_2?.ToString(), true)
            + ""
            ;
		}

		/// <summary>
		/// The digits-only pattern is checked against the value's text form, so a negative number
		/// such as -5 fails while an empty value is allowed.
		/// </summary>
		[
			Display(Name="EntryID"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? EntryID_1 { get; set; }

		[
			Display(Name="InvoiceItemFK"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? InvoiceItemFK_1 { get; set; }

		[
			MaxLength(250),
			Display(Name="Filename")
		]
		public string Filename_1 { get; set; }

		[
			Display(Name="FileSize"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? FileSize_1 { get; set; }

		[
			MaxLength(150),
			Display(Name="MimeType")
		]
		public string MimeType_1 { get; set; }

		[
			MaxLength(50),
			Display(Name="Notes")
		]
		public string Notes_1 { get; set; }

		[
			Display(Name="AttachmentType"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? AttachmentType_1 { get; set; }


		/// <summary>
		/// GenericCompare is set to compare this end value with EntryID_1 using GreaterThanOrEqual,
		/// and the other numeric _2 fields repeat this pattern with their own start fields.
		/// </summary>
		[
        	GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),
			Display(Name="EntryID"),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? EntryID_2 { get; set; }

		[
			Display(Name="InvoiceItemFK"),
        	GenericCompare(CompareToPropertyName="InvoiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? InvoiceItemFK_2 { get; set; }

		[
			MaxLength(250),
			Display(Name="Filename")
		]
		public string Filename_2 { get; set; }

		[
			Display(Name="FileSize"),
        	GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? FileSize_2 { get; set; }

		[
			MaxLength(150),
			Display(Name="MimeType")
		]
		public string MimeType_2 { get; set; }

		[
			MaxLength(50),
			Display(Name="Notes")
		]
		public string Notes_2 { get; set; }

		/// <summary>
		/// AttachmentType_2 is the last argument appended by Search, so it closes the command text.
		/// </summary>
		[
			Display(Name="AttachmentType"),
        	GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual),
            RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")
		]
		public int? AttachmentType_2 { get; set; }

    }
}
