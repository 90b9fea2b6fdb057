/*
 * Entity model for the dbo.tbVehicleRoadWorthinessFee table. Each row holds a fee amount for a
 * vehicle class, with currency, frequency, start and expiry dates, a posting chart and audit
 * columns. Data annotations drive validation, display formatting and key mapping. Four read-only
 * navigation properties load their parent rows through DTO queries and cache them in private
 * fields. ToStringUrlParameters builds a "?name=value&...?" string, and the other ToString forms
 * rewrite its characters. The static methods build request strings for the procedure named in
 * SysDataSP, carrying the session's user and session ids.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

// ReSharper disable InconsistentNaming
#region ErpWeb.Services.Models
// ReSharper disable once CheckNamespace
namespace ErpWeb.Services.Models {
    [Table("tbVehicleRoadWorthinessFee", Schema = "dbo")]
    public class VehicleRoadWorthinessFee {

    /// <summary>
    /// Caches for the navigation getters. Null means not loaded yet. A lookup that finds no row
    /// stores null again, so the next read queries again.
    /// </summary>
    private VehicleClass _VehicleClassVehicleClassFK;
    private Currency _CurrencyCurrencyFK;
    private Frequency _FrequencyFeeFrequencyFK;
    private PostingChart _PostingChartPostingChartFK;

    public VehicleRoadWorthinessFee() {}

    #region "columns"

    /// <summary>
    /// Generated by the database, so a new unsaved instance holds 0, which ToStringUrlParameters
    /// writes as an empty value.
    /// </summary>
    [Key]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int EntryID { get; set; }

    /// <summary>
    /// The navigation getter and the serializer both treat values below 1 as having no parent.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ForeignKey("VehicleClassVehicleClassFK")]
    [Required]
    [Display(Name = "Vehicle Class")]
    public int VehicleClassFK { get; set; }

    /// <summary>
    /// Shown with two decimals, e.g. 1250.5 displays as "1250.50". A zero fee is written as an
    /// empty value when serialized.
    /// </summary>
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Currency)]
    [Required]
    [Display(Name = "Road Worthiness Fee")]
    public decimal RoadWorthinessFee { get; set; }

    /// <summary>
    /// Null means no currency, and CurrencyCurrencyFK then returns null without querying.
    /// </summary>
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Currency")]
    public int? CurrencyFK { get; set; }

    [Display(Name = "Fee Frequency")]
    [Required]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int FeeFrequencyFK { get; set; }

    /// <summary>
    /// Displayed as dd-MMM-yyyy. Serialization uses the default DateTime.ToString format.
    /// </summary>
    [Required]
    [Display(Name = "Start Date")]
    [DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime StartDate { get; set; }

    /// <summary>
    /// As a non-nullable DateTime, its null comparison in ToStringUrlParameters is never true, so
    /// the date is always written.
    /// </summary>
    [DataType(DataType.Date)]
    [Required]
    [Display(Name = "Expiry Date")]
    [DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime ExpiryDate { get; set; }

    [Display(Name = "Posting Chart")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PostingChartFK { get; set; }

    /// <summary>
    /// These nullable audit columns keep their key when null but are written with an empty value.
    /// </summary>
    [Display(Name = "Created By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get; set; }

    [DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    public DateTime? CreatedOn { get; set; }

    [Display(Name = "Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get; set; }

    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Updated On")]
    public DateTime? UpdatedOn { get; set; }

    [Required]
    [Display(Name = "Deleted?")]
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Rendered as a hidden input in MVC forms, so the value round-trips through an edit post.
    /// </summary>
    [Display(Name = "Sys Row Version")]
    [System.Web.Mvc.HiddenInput]
    public long SysRowVersion { get; set; }

    /// <summary>
    /// Null and empty are both written as "SysRef=".
    /// </summary>
    [Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef { get; set; }

    #endregion

    #region "Instance attributes and methods"

    public string _ModelName { get { return "VehicleRoadWorthinessFee"; } }

    public string _TableName { get { return "tbVehicleRoadWorthinessFee"; } }

    /// <summary>
    /// Has no WHERE clause, so it selects every row of the table.
    /// </summary>
    public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehicleRoadWorthinessFee"; } }

    public override string ToString() {
    // Turns "&" into "<|" and "?" into "<\", e.g. "?EntryID=5&" becomes "<\EntryID=5<|".
    return ToStringUrlParameters().Replace("&", "<|").Replace("?", "<\\").Replace("&", "");
    }
    /// <summary>
    /// withParents defaults to true here, so foreign keys become nested parent strings. The
    /// replacements then run in order; for example, "?EntryID=5&amp;" becomes "{\EntryID:5{|", and
    /// "&lt;VehicleClassVehicleClassFK=...&gt;" becomes "{VehicleClassVehicleClassFK:...}".
    /// </summary>
    public string ToStringJson(bool withParents = true) {
        return ToStringUrlParameters(withParents)
            .Replace("&", "<|")
            .Replace("?", "<\\")
            .Replace("<", "{")
            .Replace(">", "}")
            .Replace("=", ":");
    }
    /// <summary>
    /// Scalar columns always keep their key, even with an empty value. Foreign keys below 1 or null
    /// are left out entirely. With withParents, a key is replaced by "&lt;Nav=" plus the parent's
    /// own string plus "&gt;&amp;", which loads the parent from the database. Example: EntryID 0
    /// and VehicleClassFK 3, without parents, starts "?EntryID=&amp;VehicleClassFK=3&amp;".
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) {
        return "?"
        +  "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
        +  ( VehicleClassFK < 1 ? "" : withParents ? "<VehicleClassVehicleClassFK=" + VehicleClassVehicleClassFK.ToStringUrlParameters(withParents) + ">&" : "VehicleClassFK=" + VehicleClassFK.ToString() + "&")
        +  "RoadWorthinessFee=" + (RoadWorthinessFee == 0 ? "" : RoadWorthinessFee.ToString()) + "&"
        +  (CurrencyFK==null ? "" : withParents ? "<CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ">&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
        +  ( FeeFrequencyFK < 1 ? "" : withParents ? "<FrequencyFeeFrequencyFK=" + FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents) + ">&" : "FeeFrequencyFK=" + FeeFrequencyFK.ToString() + "&")
        +  "StartDate=" + StartDate.ToString() + "&"
        +  "ExpiryDate=" + (ExpiryDate == null ? "" : ExpiryDate.ToString()) + "&"
        +  (PostingChartFK==null ? "" : withParents ? "<PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + ">&" : "PostingChartFK=" + PostingChartFK.ToString() + "&")
        +  "CreatedBy=" + (CreatedBy==null ? "" : CreatedBy.ToString()) + "&"
        +  "CreatedOn=" + (CreatedOn==null ? "" : CreatedOn.ToString()) + "&"
        +  "UpdatedBy=" + (UpdatedBy==null ? "" : UpdatedBy.ToString()) + "&"
        +  "UpdatedOn=" + (UpdatedOn==null ? "" : UpdatedOn.ToString()) + "&"
        +  "IsDeleted=" + IsDeleted + "&"
        +  "SysRowVersion=" + SysRowVersion + "&"
           +  (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
        + "?";
    }
    public string ToStringUrl() {
        // Removes every "?" and "&", so the pairs run together, e.g.
        // "EntryID=5VehicleClassFK=3...".
        return ToStringUrlParameters().Replace("?", "").Replace("?","").Replace("&","");
    }

    #endregion

    #region "Relationships"

    [ForeignKey("VehicleClassFK")]
    [InverseProperty("VehicleRoadWorthinessFeeVehicleClassFKs")]
    public virtual VehicleClass VehicleClassVehicleClassFK {
        // Below 1 returns null with no query. Otherwise it returns the cached object or runs
        // DTO.VehicleClass_X and keeps the first row. There is no setter, so the object changes
        // only through VehicleClassFK.
        get {
            return VehicleClassFK < 1 ? null :
                _VehicleClassVehicleClassFK != null ? _VehicleClassVehicleClassFK : _VehicleClassVehicleClassFK = DTO.VehicleClass_X("SELECT * FROM tbVehicleClass WHERE EntryID=" + VehicleClassFK.ToString()).FirstOrDefault();
        }
    }

    [ForeignKey("CurrencyFK")]
    [InverseProperty("VehicleRoadWorthinessFeeCurrencyFKs")]
    public virtual Currency CurrencyCurrencyFK {
        // Same pattern as VehicleClassVehicleClassFK, but the null check is on the nullable
        // CurrencyFK.
        get {
            return CurrencyFK==null ? null :
                _CurrencyCurrencyFK != null ? _CurrencyCurrencyFK : _CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault();
        }
    }

    [ForeignKey("FeeFrequencyFK")]
    [InverseProperty("VehicleRoadWorthinessFeeFeeFrequencyFKs")]
    public virtual Frequency FrequencyFeeFrequencyFK {
        // Same pattern, keyed on FeeFrequencyFK, with 0 or less meaning no frequency.
        get {
            return FeeFrequencyFK < 1 ? null :
                _FrequencyFeeFrequencyFK != null ? _FrequencyFeeFrequencyFK : _FrequencyFeeFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + FeeFrequencyFK.ToString()).FirstOrDefault();
        }
    }

    [ForeignKey("PostingChartFK")]
    [InverseProperty("VehicleRoadWorthinessFeePostingChartFKs")]
    public virtual PostingChart PostingChartPostingChartFK {
        // Same pattern, using the nullable PostingChartFK and tbPostingChart.
        get {
            return PostingChartFK==null ? null :
                _PostingChartPostingChartFK != null ? _PostingChartPostingChartFK : _PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault();
        }
    }

    #endregion

    #region "static methods"

    /// <summary>
    /// A static value shared by every instance. Its setter is public but its getter is private, so
    /// outside code can change the procedure name but not read it, and each request string built
    /// afterwards uses the new name.
    /// </summary>
    public static string SysDataSP { private get; set; } = "SP_VehicleRoadWorthinessFee";

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
        // Method=q with paging. The search text passes through Utils.valNull and then
        // Uri.EscapeDataString, and numbers use the invariant culture. Example: ALL("a b", 2)
        // gives "...&search=a%20b&pageNo=2&pageSize=25". Session values are inserted without
        // escaping.
        return $"{SysDataSP}?Method=q&UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionFK={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    public static string RowFirst(int id, string search = "") {
        // Method=f, with the current record id and search sent so the procedure can position
        // relative to them.
        return $"{SysDataSP}?Method=f&UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionFK={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowLast(int id, string search = "") {
        // Same as RowFirst with Method=l.
        return $"{SysDataSP}?Method=l&UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionFK={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowPrevious(int id, string search = "") {
        // Same as RowFirst with Method=p.
        return $"{SysDataSP}?Method=p&UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionFK={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    public static string RowNext(int id, string search = "") {
        // Same as RowFirst with Method=n.
        return $"{SysDataSP}?Method=n&UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}&SessionFK={Utils.GetSessionValue(Sessions.SessionID)}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&id={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }
    #endregion

    }
}
#endregion
