/*
 * Builds the command text that runs a PDF search stored procedure, taking its filters from an
 * MVC-bound search form. Each column has a _1 and a _2 property, and for EntryID and FieldCount
 * these act as a start and end pair. Validation attributes check the bound values. Search then
 * joins the procedure name, the current session's user and session IDs, and one named parameter
 * for each filter that is set.
 */
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means request values cannot change the procedure name; only
    /// code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Pdf_Search
    {
        #region Attribute

        /// <summary>
        /// The getter is private, so only Search reads this value. The public setter lets calling
        /// code pick another procedure before calling Search.
        /// </summary>
        public string SysDataSP { private get; set; } = "uspPdf_Search_Web";


        /// <summary>
        /// EntryID_1 is the lower bound of the EntryID range. EntryID_2 is checked against it
        /// further down.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "PdfFileName")]
        public string PdfFileName_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileVersion")]
        public string FileVersion_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DownloadLink")]
        public string DownloadLink_1 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InstructionsLink")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string InstructionsLink_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "FieldCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FieldCount_1 { get; set; }

        /// <summary>
        /// GenericCompare makes EntryID_2 valid only when it is greater than or equal to EntryID_1.
        /// For example, a start of 5 with an end of 3 fails with this message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "PdfFileName")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string PdfFileName_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "FileVersion")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string FileVersion_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DownloadLink")]
        public string DownloadLink_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InstructionsLink")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string InstructionsLink_2 { get; set; }

        /// <summary>
        /// FieldCount_2 has the same end-of-range rule, checked against FieldCount_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "FieldCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FieldCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FieldCount_2 { get; set; }
        #endregion

        #region "call sp Searching"
        public string Search()
        {
            // The user ID goes in as the session returns it, while the session ID goes through
            // SingleQuotesExceptNull. A filter is skipped only when it is null, so an empty string
            // in a string field is still sent as a parameter. valNull receives true for the int
            // fields and false for the string fields.
            return SysDataSP +
                  " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                  " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                  (!EntryID_1.HasValue ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                  (!EntryID_2.HasValue ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                  (PdfFileName_1 == null ? "" : " ,@PdfFileName_1 = " + Utils.valNull(PdfFileName_1.ToString(), false)) +
                  (PdfFileName_2 == null ? "" : " ,@PdfFileName_2 = " + Utils.valNull(PdfFileName_2.ToString(), false)) +
                  (FileVersion_1 == null ? "" : " ,@FileVersion_1 = " + Utils.valNull(FileVersion_1.ToString(), false)) +
                  (FileVersion_2 == null ? "" : " ,@FileVersion_2 = " + Utils.valNull(FileVersion_2.ToString(), false)) +
                  (DownloadLink_1 == null ? "" : " ,@DownloadLink_1 = " + Utils.valNull(DownloadLink_1.ToString(), false)) +
                  (DownloadLink_2 == null ? "" : " ,@DownloadLink_2 = " + Utils.valNull(DownloadLink_2.ToString(), false)) +
                  (Notes_1 == null ? "" : " ,@Notes_1 = " + Utils.valNull(Notes_1.ToString(), false)) +
                  (Notes_2 == null ? "" : " ,@Notes_2 = " + Utils.valNull(Notes_2.ToString(), false)) +
                  (InstructionsLink_1 == null ? "" : " ,@InstructionsLink_1 = " + Utils.valNull(InstructionsLink_1.ToString(), false)) +
                  (InstructionsLink_2 == null ? "" : " ,@InstructionsLink_2 = " + Utils.valNull(InstructionsLink_2.ToString(), false)) +
                  (!FieldCount_1.HasValue ? "" : " ,@FieldCount_1 = " + Utils.valNull(FieldCount_1.ToString(), true))+
                  (!FieldCount_2.HasValue ? "" : " ,@FieldCount_2 = " + Utils.valNull(FieldCount_2.ToString(), true))
              ;
        }
        #endregion

    }
}
