/*
 * Builds the text of an exec call to a stored procedure from nullable search filters. Model
 * validation checks the filters first. Search() then appends one named parameter for each non-null
 * filter, after the entity name and the session user and session IDs. Numeric filters come in
 * _1/_2 pairs that act as lower and upper bounds, and text filters map to string-matching
 * parameters. The procedure name defaults to spSys_Data_All and is excluded from MVC model
 * binding.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    // ----------------------------------------
    // Model VehicleAttachment_Search
    // ----------------------------------------
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleAttachment_Search
    {
        // Additional Methods
        string sysDataSP = "spSys_Data_All";
        /// <summary>
        /// The getter is private, so code outside the class can set the procedure name but cannot
        /// read it back.
        /// </summary>
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        /// <summary>
        /// Returns only the command text; running it is left to the caller.
        /// </summary>
        public string Search() {
            // Filters are appended in a fixed order. Each numeric pair feeds IntMinN/IntMaxN, with
            // N counting up per pair: EntryID is 1, VehicleFK 2, FileSize 3 and AttachmentType 4.
            // A null filter adds nothing, so for EntryID_1 = 5 with every other filter null, the
            // text ends with ", @IntMin1=" followed by Utils.valNull("5", true). Session values
            // fall back to "1" when unset. The second valNull argument is true for numeric fields
            // and false for text fields.
            return $"exec {SysDataSP} '{nameof(VehicleAttachment)}', @UserID={Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}" +
            (EntryID_1 == null ? "" : $", @IntMin1={Utils.valNull (EntryID_1.ToString(), true)}") +
            (EntryID_2 == null ? "" : $", @IntMax1={Utils.valNull (EntryID_2.ToString(), true)}") +
            (VehicleFK_1 == null ? "" : $", @IntMin2={Utils.valNull (VehicleFK_1.ToString(), true)}") +
            (VehicleFK_2 == null ? "" : $", @IntMax2={Utils.valNull (VehicleFK_2.ToString(), true)}") +
            (Filename_1 == null ? "" : $", @StringMatching1={Utils.valNull (Filename_1, false)}") +
            (FileSize_1 == null ? "" : $", @IntMin3={Utils.valNull (FileSize_1.ToString(), true)}") +
            (FileSize_2 == null ? "" : $", @IntMax3={Utils.valNull (FileSize_2.ToString(), true)}") +
            (MimeType_1 == null ? "" : $", @StringMatching2={Utils.valNull (MimeType_1, false)}") +
            (Notes_1 == null ? "" : $", @StringMatching3={Utils.valNull (Notes_1, false)}") +
            (AttachmentType_1 == null ? "" : $", @IntMin4={Utils.valNull (AttachmentType_1.ToString(), true)}") +
            (AttachmentType_2 == null ? "" : $", @IntMax4={Utils.valNull (AttachmentType_2.ToString(), true)}") +
           "";
        }
        // Data Members

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an upper bound below the lower bound named in
        /// CompareToPropertyName, so a range of 10 to 3 fails validation while an equal pair
        /// passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "VehicleFK")]
        public int? VehicleFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "VehicleFK")]
        [GenericCompare(CompareToPropertyName="VehicleFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleFK_2 { get; set; }

        /// <summary>
        /// MaxLength caps input at 250 characters before Search() passes it to valNull.
        /// </summary>
        [MaxLength(250)] // SS=250
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [MaxLength(250)] // SS=250
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)] // SS=150
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(150)] // SS=150
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(150)] // SS=150
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [MaxLength(150)] // SS=150
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // Integer      
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

    }
}
