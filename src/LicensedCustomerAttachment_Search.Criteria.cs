/*
 * Holds the filter values for searching licensed customer attachments and turns them into the text
 * of a call to a stored procedure. Each criterion has a _1 and a _2 form. The numeric _2 fields
 * carry GenericCompare rules requiring the end to be at least the start. Search reads the fields
 * at the moment it is called, so values set afterwards are not in the text it returned.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicensedCustomerAttachment_Search
    {
        #region [Public Properties]

        /// <summary>
        /// Per-instance procedure name that Search executes; the class-level Bind exclusion keeps
        /// request data from setting it.
        /// </summary>
        private string public_sysDataSP = "run.spLicensedCustomerAttachmentSysData";

        /// <summary>
        /// Each criterion comes as a _1 start and a _2 end, and the numeric pairs act as range
        /// bounds.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicensedCustomerFK")]
        public int? LicensedCustomerFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to require EntryID_2 to be greater than or equal to EntryID_1. The
        /// LicensedCustomerFK, FileSize and AttachmentType end fields below carry the same rule
        /// against their own start fields.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicensedCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LicensedCustomerFK")]
        public int? LicensedCustomerFK_2 { get; set; }

        /// <summary>
        /// Text end fields have only a length limit and no comparison with their start field.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }



        #endregion [Public Properties]

        #region [SortFormula]

        #endregion [SortFormula]

        #region [SP Generators]

        /// <summary>
        /// Private getter: outside code can set the name, but only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return public_sysDataSP; }
            set { public_sysDataSP = value; }
        }
        /// <summary>
        /// All four numeric pairs are sent, but of the text fields only Filename_1, MimeType_1 and
        /// Notes_1 are; no _2 text field appears in the call. Every parameter is always written,
        /// whether its property is null or not, and a null value reaches Utils.valNull as an empty
        /// string from ToString. For EntryID_1 = 7 the call gets valNull("7", isNumeric: true).
        /// </summary>
        public string Search()
        {
            return (@"
                EXEC " + SysDataSP + @"
                    @UserEntryFK						= '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
                    @sessionID							= '" + Utils.GetSessionValue(Sessions.SessionID) + @"',
    		        @EntryID_1							= " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) + @",
    		        @EntryID_2							= " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) + @",
    		        @LicensedCustomerFK_1				= " + Utils.valNull(LicensedCustomerFK_1.ToString(), isNumeric: true) + @",
    		        @LicensedCustomerFK_2				= " + Utils.valNull(LicensedCustomerFK_2.ToString(), isNumeric: true) + @",
    		        @Filename_1							= " + Utils.valNull(Filename_1) + @",
    		        @FileSize_1							= " + Utils.valNull(FileSize_1.ToString(), isNumeric: true) + @",
    		        @FileSize_2							= " + Utils.valNull(FileSize_2.ToString(), isNumeric: true) + @",
    		        @MimeType_1							= " + Utils.valNull(MimeType_1) + @",
    		        @Notes_1							= " + Utils.valNull(Notes_1) + @",
    		        @AttachmentType_1					= " + Utils.valNull(AttachmentType_1.ToString(), isNumeric: true) + @",
    		        @AttachmentType_2					= " + Utils.valNull(AttachmentType_2.ToString(), isNumeric: true));
        }
        #endregion [SP Generators]
    }
}
