/*
 * Holds the search criteria for plot survey attachments and turns them into the text of a
 * stored-procedure call. Fields ending _1 and _2 form start and end pairs, and data annotations
 * check them once MVC has bound them from a request. Search then puts the session user and session
 * ID first and appends a named parameter for each non-null criterion it handles.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotSurveyAttachment_Search
    {
#pragma warning disable 1591

        /// <summary>
        /// Default procedure that the generated EXEC targets; it is read and replaced only through
        /// SysDataSP.
        /// </summary>
        private string sysDataSP = "dbo.udspPlotSurveyAttachment_SYSData";

        /// <summary>
        /// The digits-only pattern accepts values like 42 and rejects signed input such as -1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PlotSurveyFK")]
        public int? PlotSurveyFK_1 { get; set; }

        /// <summary>
        /// Text criteria are capped by MaxLength, here 250 characters, before Search sees them.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare is given EntryID_1 and GreaterThanOrEqual, so a range of 8 to 3 is
        /// reported with the end-value message.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
       [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PlotSurveyFK")]
       [GenericCompare(CompareToPropertyName = "PlotSurveyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PlotSurveyFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

       [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

#pragma warning restore 1591

        /// <summary>
        /// The class-level Bind attribute keeps this out of model binding and the getter is
        /// private, so only code holding the instance can redirect Search to another procedure.
        /// </summary>
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        public string Search()
        {
            // The session parameters open the call, so each optional fragment begins with its own
            // comma. Numeric values go through valNull with true and text values with false. With
            // only PlotSurveyFK_1 = 7 set, the text is EXEC, the procedure name and the two
            // session parameters, then ", @PlotSurveyFK_1 = " and valNull of "7".
            string sql = @"EXEC " + SysDataSP
              + " @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
              + ", @SessionSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")
              + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")
              + (PlotSurveyFK_1 != null ? ", @PlotSurveyFK_1 = " + Utils.valNull(PlotSurveyFK_1.ToString(), true) : "")
              + (PlotSurveyFK_2 != null ? ", @PlotSurveyFK_2 = " + Utils.valNull(PlotSurveyFK_2.ToString(), true) : "")
              + (Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1, false) : "")
              + (FileSize_1 != null ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) : "")
              + (FileSize_2 != null ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) : "")
              + (MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1, false) : "")
              + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, false) : "")
              + (AttachmentType_1 != null ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) : "")
              + (AttachmentType_2 != null ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) : "")
               ;
            // Returns only the text; executing it is left to the caller.
            return sql;

        }

    }
}
