/*
 * Holds range-search criteria for courier customer attachments, as lower (_1) and upper (_2)
 * bounds, and turns them into the text of a stored-procedure call. MVC model binding fills the
 * properties, with SysDataSP excluded by the Bind attribute. The attributes check digits and
 * lengths, and the GenericCompare attributes pair each numeric _2 field with its _1 field under
 * GreaterThanOrEqual. Search then reads whatever values are set at the moment it is called, so
 * call it after binding.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierCustomerAttachment_Search
    {
        /// <summary>
        /// Leaves every criterion null, so Search on a fresh instance emits only the procedure name
        /// and its five leading arguments.
        /// </summary>
        public CourierCustomerAttachment_Search()
        {
        }

        /// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Courier Customer
        /// </summary>
        [Display(Name = "CourierCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourierCustomerFK_1 { get; set; }

        /// <summary>
        /// File Name
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        /// <summary>
        /// File Size
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        /// <summary>
        /// Mime Type
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Attachment Type
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Courier Customer
        /// </summary>
        [Display(Name = "CourierCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourierCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourierCustomerFK_2 { get; set; }

        /// <summary>
        /// File Name
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        /// <summary>
        /// File Size
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        /// <summary>
        /// Mime Type
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Attachment Type
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Defaults to "spGetData". The field is per instance, unlike a static field, so changing
        /// it affects only this search object.
        /// </summary>
        private string _SysDataSP = "spGetData";
        public string SysDataSP
        {
            // The private getter means only this class, chiefly Search, can read the name; outside
            // code can set it but not read it back.
            private get { return _SysDataSP; }
            // Form data cannot reach this setter, because the Bind attribute excludes SysDataSP;
            // only code can change which procedure is called.
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Builds and returns the command text without running it; the caller executes it.
        /// </summary>
        public string Search()
        {
            // Starts with "exec", the procedure name and five positional arguments: three empty
            // strings, then the session's user entry id and session id. Each session value is
            // fetched with "-1" as the second argument and wrapped in single quotes. The
            // positional arguments must come first, because T-SQL rejects a positional argument
            // after a named one.
            string search = "exec " +
                            SysDataSP + " " +
                            "'','','','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" +
                            Utils.GetSessionValue(Sessions.SessionID, "-1") + "'";

            // Each criterion is appended as a named parameter only when it is non-null, so omitted
            // ones are left to the procedure. Numbers go through valNull with true and text with
            // false. For example, EntryID_1 = 5 with everything else null adds only ", @EntryID_1
            // = " followed by valNull("5", true).
            search += EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true);
            search += EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true);
            search += CourierCustomerFK_1 == null ? "" : ", @CourierCustomerFK_1 = " + Utils.valNull(CourierCustomerFK_1.ToString(), true);
            search += CourierCustomerFK_2 == null ? "" : ", @CourierCustomerFK_2 = " + Utils.valNull(CourierCustomerFK_2.ToString(), true);
            // Text criteria are tested only for null, so an empty string still adds its parameter.
            search += Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1, false);
            search += FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true);
            search += FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true);
            search += MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1, false);
            search += Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false);
            search += AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true);
            search += AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true);

            // The order of the named parameters does not matter to T-SQL, because each one is
            // matched by its @name.
            return search;
        }

    }
}
