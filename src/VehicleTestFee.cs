/*
 * Maps one vehicle test fee row of dbo.tbVehicleTestFee, carrying the MVC validation and display
 * rules for each column. ToStringUrlParameters builds a query-style text of every field, and
 * ToString, ToStringJson and ToStringUrl are all derived from it by text replacement. Navigation
 * properties load a parent row on first read through a DTO query and keep it for the life of the
 * instance. Static methods build EXEC strings for one shared stored procedure, filling in the user
 * and database from session values.
 */
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    //VehicleTestFee Entities Model I/O
    [Table("tbVehicleTestFee", Schema = "dbo")]
    public class VehicleTestFee
    {

        // ================================   PROPERTIES FIELDS
        #region PropertiesFields

        // Autogenerate Properties
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey name pairs this key with the VehicleClassVehicleClassFK navigation
        /// property below; Required together with a value below 1 also drops the key from
        /// ToStringUrlParameters.
        /// </summary>
        [Required]
        [Display(Name = "Vehicle Class")]
        [ForeignKey("VehicleClassVehicleClassFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VehicleClassFK { get; set; }

        /// <summary>
        /// With this format, 12.5 shows as 12.50, in edit forms as well as in display.
        /// </summary>
        [Display(Name = "Test Fee")]
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal TestFee { get; set; }

        /// <summary>
        /// Nullable, so a null currency is left out of ToStringUrlParameters entirely and
        /// CurrencyCurrencyFK returns null without a query.
        /// </summary>
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        [Display(Name = "Fee Frequency")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int FeeFrequencyFK { get; set; }

        /// <summary>
        /// The date shows as day, abbreviated month and four-digit year, in edit mode as well.
        /// </summary>
        [Display(Name = "Start Date")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// A null expiry is written as an empty "[]" marker rather than being omitted, unlike the
        /// nullable keys.
        /// </summary>
        [Display(Name = "Expiry Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate { get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput makes MVC views render this value as a hidden field, so it goes back with
        /// the form without being shown.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// MaxLength(150) limits both validation and the column size that the model declares.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        // AutoGenerate Model for Reporting/Lists --------------
        public string _ModelName { get { return "VehicleTestFee"; } }
        /// <summary>
        /// This must match the Table attribute above.
        /// </summary>
        public string _TableName { get { return "tbVehicleTestFee"; } }
        /// <summary>A hidden string of the program: the query CRUD.VehicleTestFee-VehicleTestAttachmentType.cs reads fees by entry and date with. Declared only so that its
        /// caller compiles; it is not decoded or written here, so it throws when read (as A.OTWB does).</summary>
        public static string PAGE { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// Lists the columns in property order with no WHERE clause, so every row is read,
        /// including those with IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return "select EntryID, VehicleClassFK, TestFee, CurrencyFK, FeeFrequencyFK, StartDate, ExpiryDate, PostingChartFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from tbVehicleTestFee"; } }
        /// <summary>
        /// For example, "?EntryID=5&amp;TestFee=[]&amp;" becomes "?5|TestFee=|"; the leading "?" is
        /// kept.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("EntryID=", "").Replace("&", "|").Replace("[]", ""); }
        /// <summary>
        /// Replacing "=[" before "=" matters: "ExpiryDate=[]" becomes "ExpiryDate:{}", whereas the
        /// reverse order would give "ExpiryDate\":\"[}". With parents, each nested parent text also
        /// loses its own "EntryID=".
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("EntryID=", "").Replace("&", "|").Replace("=[", ":{").Replace("]", "}").Replace("=", "\":\""); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys below 1 or null are omitted, while other empty values become "[]"; decimals and
            // dates use the current culture. With withParents, each present key is replaced by its
            // parent's own text in brackets, which triggers the lazy loads below. The text ends in
            // "&" only when SysRef is set.
            string ps =
              "?" +
              "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "[]&") +
              (VehicleClassFK < 1 ? "" : withParents ? "VehicleClassFK=[" + VehicleClassVehicleClassFK.ToStringUrlParameters(withParents) + "]&" : "VehicleClassFK=" + VehicleClassFK.ToString() + "&") +
              "TestFee=" + (TestFee == 0 ? "[]&" : TestFee.ToString() + "&") +
              (CurrencyFK == null ? "" : withParents ? "CurrencyFK=[" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "]&" : "CurrencyFK=" + CurrencyFK.ToString() + "&") +
              (FeeFrequencyFK < 1 ? "" : withParents ? "FeeFrequencyFK=[" + FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents) + "]&" : "FeeFrequencyFK=" + FeeFrequencyFK.ToString() + "&") +
              "StartDate=" + StartDate.ToString() + "&" +
              "ExpiryDate=" + (ExpiryDate == null ? "[]&" : ExpiryDate.ToString() + "&") +
              (PostingChartFK == null ? "" : withParents ? "PostingChartFK=[" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "]&" : "PostingChartFK=" + PostingChartFK.ToString() + "&") +
              "CreatedBy=" + (CreatedBy == null ? "[]&" : CreatedBy.ToString() + "&") +
              "CreatedOn=" + (CreatedOn == null ? "[]&" : CreatedOn.ToString() + "&") +
              "UpdatedBy=" + (UpdatedBy == null ? "[]&" : UpdatedBy.ToString() + "&") +
              "UpdatedOn=" + (UpdatedOn == null ? "[]&" : UpdatedOn.ToString() + "&") +
              "IsDeleted=" + IsDeleted.ToString() + "&" +
              "SysRowVersion=" + SysRowVersion.ToString() + "&" +
              "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "[]" : SysRef + "&") +
              "";
            return ps;
        }
        /// <summary>
        /// Removing every "&amp;" joins the pairs with no separator, for example
        /// "EntryID=5VehicleClassFK=2".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("[]", "").Replace("&", ""); }

        // Entity Nav Props --------------
        #region Entity Nav Props

        private VehicleClass VehicleClassVehicleClassFK_SingleItem;
        /// <summary>
        /// These caches are never cleared, so after an FK changes, its property keeps returning the
        /// first parent it loaded.
        /// </summary>
        private Currency CurrencyCurrencyFK_SingleItem;
        private Frequency FrequencyFeeFrequencyFK_SingleItem;
        private PostingChart PostingChartPostingChartFK_SingleItem;

        [ForeignKey("VehicleClassFK")]
        [InverseProperty("VehicleTestFeeVehicleClassFKs")]
        public virtual VehicleClass VehicleClassVehicleClassFK
        {
            // When no row matches, FirstOrDefault stores null, so each later read queries again.
            get { return VehicleClassFK >= 1 ? (VehicleClassVehicleClassFK_SingleItem == null ? (VehicleClassVehicleClassFK_SingleItem = DTO.VehicleClass_X("SELECT * FROM tbVehicleClass WHERE EntryId=" + VehicleClassFK.ToString()).FirstOrDefault()) : VehicleClassVehicleClassFK_SingleItem) : null; }
        }
        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleTestFeeCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            // A null CurrencyFK returns null without touching the cache.
            get { return CurrencyFK != null ? (CurrencyCurrencyFK_SingleItem == null ? (CurrencyCurrencyFK_SingleItem = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryId=" + CurrencyFK.ToString()).FirstOrDefault()) : CurrencyCurrencyFK_SingleItem) : null; }
        }
        [ForeignKey("FeeFrequencyFK")]
        [InverseProperty("VehicleTestFeeFeeFrequencyFKs")]
        public virtual Frequency FrequencyFeeFrequencyFK
        {
            // Same pattern as VehicleClassVehicleClassFK: a key below 1 gives null, and a found
            // row is cached.
            get { return FeeFrequencyFK >= 1 ? (FrequencyFeeFrequencyFK_SingleItem == null ? (FrequencyFeeFrequencyFK_SingleItem = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryId=" + FeeFrequencyFK.ToString()).FirstOrDefault()) : FrequencyFeeFrequencyFK_SingleItem) : null; }
        }
        [ForeignKey("PostingChartFK")]
        [InverseProperty("VehicleTestFeePostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            // PostingChartFK is nullable, so only null, and not 0, skips the query.
            get { return PostingChartFK != null ? (PostingChartPostingChartFK_SingleItem == null ? (PostingChartPostingChartFK_SingleItem = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryId=" + PostingChartFK.ToString()).FirstOrDefault()) : PostingChartPostingChartFK_SingleItem) : null; }
        }

        #endregion Entity Nav Props 

        #endregion PropertiesFields

        // ================================   SPROCS
        #region Sprocs

        static string sysDataSP = "k_sys_Data_Vehicle";
        /// <summary>
        /// Static and shared by every instance and thread: setting it changes the procedure for all
        /// later ALL and Row calls, and its getter is private to this class.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        static string SqlSearch(string search) { return (search + "").Replace("'", "''"); }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @function='all', @userId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @db='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search='" + SqlSearch(search) + "' , @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @function='first', @userId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @db='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search='" + SqlSearch(search) + "', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @function='last', @userId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @db='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search='" + SqlSearch(search) + "', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @function='previous', @userId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @db='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search='" + SqlSearch(search) + "', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// Numbers are formatted with the invariant culture here, unlike the culture-dependent
        /// values in ToStringUrlParameters.
        /// </summary>
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @function='next', @userId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @db='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search='" + SqlSearch(search) + "', @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        #endregion Sprocs

    }


}
