/*
 * Holds the search criteria for billed vehicle attachment records and turns them into the text of
 * a stored procedure call. Each searchable column has a _1 and a _2 property, and for numeric
 * columns these are start and end bounds that the data annotations validate. The procedure name
 * lives in SysDataSP, which must be set in code before Search is called, because model binding is
 * told to skip it. Search reads the session user and session values through Utils and appends only
 * the criteria that were supplied.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP keeps request data from naming the procedure, so the caller has to
    /// assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BilledVehicleAttachment_Search
    {
        // Methods
        public BilledVehicleAttachment_Search() { }

        /// <summary>
        /// The pattern allows digits only, so a negative value such as -3 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BilledVehicleFK")]
        public int? BilledVehicleFK_1 { get; set; }

        /// <summary>
        /// MaxLength limits the text to 250 characters, and Filename_2 repeats the same limit.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// The end bound is compared to EntryID_1 with GreaterThanOrEqual, so a range of 10 to 5 is
        /// rejected while 5 to 5 passes. The other numeric _2 properties follow the same pattern.
        /// </summary>
        [Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BilledVehicleFK")]
        [GenericCompare(CompareToPropertyName = "BilledVehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BilledVehicleFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        private string _SysDataSP = "";
        /// <summary>
        /// The getter is private, so only Search reads the procedure name; outside code can set it
        /// but not read it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Search
            return "EXEC " + this.SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!this.EntryID_1.HasValue ? "" : @", @EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                (!this.EntryID_2.HasValue ? "" : @", @EntryID2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                (!this.BilledVehicleFK_1.HasValue ? "" : @", @BilledVehicleFK=" + Utils.valNull(this.BilledVehicleFK_1.ToString(), true)) +
                (!this.BilledVehicleFK_2.HasValue ? "" : @", @BilledVehicleFK2=" + Utils.valNull(this.BilledVehicleFK_2.ToString(), true)) +
                (this.Filename_1 == null ? "" : @", @Filename=" + Utils.valNull(this.Filename_1, false)) +
                (!this.FileSize_1.HasValue ? "" : @", @FileSize=" + Utils.valNull(this.FileSize_1.ToString(), true)) +
                (!this.FileSize_2.HasValue ? "" : @", @FileSize2=" + Utils.valNull(this.FileSize_2.ToString(), true)) +
                (this.MimeType_1 == null ? "" : @", @MimeType=" + Utils.valNull(this.MimeType_1, false)) +
                (this.Notes_1 == null ? "" : @", @Notes=" + Utils.valNull(this.Notes_1, false)) +
                (!this.AttachmentType_1.HasValue ? "" : @", @AttachmentType=" + Utils.valNull(this.AttachmentType_1.ToString(), true)) +
                (!this.AttachmentType_2.HasValue ? "" : @", @AttachmentType2=" + Utils.valNull(this.AttachmentType_2.ToString(), true));
        } //eof

    } //eoc

} //eon
