/*
 * Holds the filter values of a customer attachment search form and turns them into one SQL text
 * that runs a stored procedure. Model binding fills the numeric and text properties, the
 * validation attributes check them, and Search then reads them, together with the user and session
 * values, to build the command. Only filters that are not null are appended, so an empty form
 * yields a call carrying just the query ID, user and session. SysDataSP picks which procedure is
 * named and defaults to the value set in the field below.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using ErpWeb.Services;

#endregion

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerAttachment_Search
    {
        #region Constructors

        /// <summary>
        /// Nothing is set here: every filter starts as null and the procedure name comes from the
        /// field initializer.
        /// </summary>
        public CustomerAttachment_Search()
        {
        }

        /// <summary>
        /// Default procedure name put into the EXECUTE text; the Bind attribute on the class
        /// excludes SysDataSP, so model binding does not set it from request data.
        /// </summary>
        private String sysProcDataSP = "prSecFetchSysData_v101";

        #endregion

        #region Properties

        /// <summary>
        /// Properties ending in _1 hold the lower bound of a numeric range or the value of a text
        /// filter; the regular expression accepts only digits.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// Properties ending in _2 hold upper bounds and share the display name of their _1
        /// partner; GenericCompare rejects an end below its start, for example EntryID_1 = 10 with
        /// EntryID_2 = 4.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP
        {
            // The getter is private, so only code in this class, such as Search, reads the
            // procedure name, while callers may still set it.
            private get { return sysProcDataSP; }
            set { sysProcDataSP = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the command as a string and does not run it, so the caller decides when and how
        /// it is executed.
        /// </summary>
        public String Search()
        {
            // Each nullable filter adds ", @Name = value" only when it is set, with numbers
            // passing true and text passing false as the second argument of Utils.valNull. For
            // example, EntryID_1 = 5 with everything else null gives the base call on the default
            // procedure followed by ", @EntryID_1 = " and whatever Utils.valNull returns for "5".
            // The parameter names written here must match those the procedure declares, and the
            // leading comma on each piece relies on @SessionID always coming first.
            return
                "EXECUTE	[dbo].[" + SysDataSP + "] " +
                "@QueryID = 'CustomerAttachment_Search', " +
                "@UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ((EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                ((EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                ((CustomerFK_1 == null) ? "" : ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), true)) +
                ((CustomerFK_2 == null) ? "" : ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true)) +
                ((Filename_1 == null) ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false)) +
                ((FileSize_1 == null) ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true)) +
                ((FileSize_2 == null) ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true)) +
                ((MimeType_1 == null) ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false)) +
                ((Notes_1 == null) ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false)) +
                ((AttachmentType_1 == null) ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) +
                ((AttachmentType_2 == null) ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true));
        }

        #endregion
    }
}
