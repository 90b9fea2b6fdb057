/*
 * Maps a dbo.tbAmenity row to a model with validation and display metadata, turns it into
 * ampersand-delimited parameter text, and builds stored-procedure call strings for listing,
 * paging, row navigation and filtered search. Related rows come from DTO lookups keyed by EntryID,
 * and the linked invoice item is fetched on first access and then cached on the instance. Each
 * generated call string embeds the user and session values read from Sessions, plus the procedure
 * name held in SysDataSP. Amenity_Search carries start and end range inputs, and its Search method
 * appends a filter fragment only for each value that was supplied.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for the amenity table; besides the mapped columns, it builds its own query and call
    /// strings.
    /// </summary>
    [Table("tbAmenity", Schema = "dbo")]
    public class Amenity
    {
        /// <summary>
        /// Identity key set by the database, so it stays 0 on an unsaved instance, and
        /// ToStringUrlParameters then leaves it out.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Amenity Name")]
        [Required(AllowEmptyStrings = false)]
        public string AmenityName { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required(AllowEmptyStrings = false)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input so the value survives a form round trip unchanged.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// The attribute names the InvoiceItemInvoiceItemFK navigation property, which loads the
        /// parent row from this value.
        /// </summary>
        [ForeignKey("InvoiceItemInvoiceItemFK")]
        [Display(Name = "Invoice Item")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceItemFK { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }



        #region Model Builders
        /// <summary>
        /// These three properties only forward the model name, table name and select text held in
        /// SelectSQL.
        /// </summary>
        public string _ModelName { get { return SelectSQL.mdlAmenity; } }
        public string _TableName { get { return SelectSQL.tbAmenity; } }
        public string _SelectSQL { get { return SelectSQL.Amenity; } }


        /// <summary>
        /// Retrive data in a string format like in a grid
        /// </summary>
        public override string ToString()
        {
            // Post-processes the parameter string: newlines become spaces, and quote characters
            // are swapped or removed so the text can sit inside quoted markup.
            return ToStringUrlParameters().Replace(Environment.NewLine, Strings.Space).Replace(Strings.Quote, Strings.SingleQuote).Replace(Strings.BackSlash, "");
        }
        /// <summary>
        /// Used to retrive values in order to initialise JSON object
        /// </summary>
        /// <param name="withParents">Boolean: True if parent records should be included</param>
        /// <returns>String in JSON format</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Rewrites the parameter string by chained character replacements; the order matters
            // because a later Replace acts on characters that an earlier one produced.
            return ToStringUrlParameters(withParents).Replace(Environment.NewLine, Strings.Space).Replace(Strings.Quote, Strings.SingleQuote).Replace(Strings.Colon, Strings.CommaSign).Replace(Strings.Comma(), Strings.Colon).Replace(Strings.LCurlyBracket, Strings.RCurlyBracket);
        }
        /// <summary>
        ///  Retrive data in a string format to be used as parameters in other urls eg &Quantity=10&UnitPrice=100
        /// </summary>
        /// <returns>Url string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The output starts and ends with Strings.Amp. Null nullable fields are skipped, and
            // IsDeleted and SysRowVersion are always written. Empty AmenityName and SysRef fall
            // back to constants. For example, EntryID 0 writes nothing, while EntryID 5 writes
            // EntryIDEq, then "5", then Amp. Dates use the current culture's ToString.
            return string.Concat(
                Strings.Amp,
                EntryID < 1 ? Strings.Empty : Strings.EntryIDEq + EntryID.ToString() + Strings.Amp,
                string.IsNullOrEmpty(AmenityName) ? Strings.AmenityNameEq + Constants.DefaultAmenityName + Strings.Amp : Strings.AmenityNameEq + @AmenityName + Strings.Amp,
                !CreatedBy.HasValue ? Strings.Empty : Strings.CreatedByEq + CreatedBy.ToString() + Strings.Amp,
                !CreatedOn.HasValue ? Strings.Empty : Strings.CreatedOnEq + CreatedOn.ToString() + Strings.Amp,
                !UpdatedBy.HasValue ? Strings.Empty : Strings.UpdatedByEq + UpdatedBy.ToString() + Strings.Amp,
                !UpdatedOn.HasValue ? Strings.Empty : Strings.UpdatedOnEq + UpdatedOn.ToString() + Strings.Amp,
                Strings.IsDeletedEq,
                IsDeleted.ToString(),
                Strings.Amp,
                Strings.SysRowVersionEq,
                SysRowVersion.ToString(),
                Strings.Amp,
                !InvoiceItemFK.HasValue ? "" : withParents ? Strings.InvoiceItemFKEq + InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + Strings.Amp : Strings.InvoiceItemFKEq + InvoiceItemFK.ToString() + Strings.Amp,
                string.IsNullOrEmpty(SysRef) ? Strings.SysRefEq + Constants.DefaultSysRef + Strings.Amp : Strings.SysRefEq + @SysRef + Strings.Amp,
                Strings.Amp);
        }
        /// <summary>
        /// Removes every Strings.Amp separator from the parameter string, which leaves the
        /// name=value pairs joined together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(Strings.Amp, Strings.Empty).Replace(Strings.Amp, Strings.Empty).Replace(Strings.Amp, Strings.Empty);
        }

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// The caller's sqlFilter goes in front of the fixed fragment, and EntryID is appended
        /// last; for example, EntryID 7 closes the query with "7".
        /// </summary>
        public virtual async Task<ICollection<AddressLocationAmenity>> AddressLocationAmenityAmenityFKs(string sqlFilter = "")
        {
            return await DTO.AddressLocationAmenity(sqlFilter + SelectSQL.AddressLocationAmenityFksToAmenity + EntryID.ToString());
        }
                
        public virtual async Task<ICollection<HotelAmenity>> HotelAmenityAmenityFKs(string sqlFilter = "")
        {
            return await DTO.HotelAmenity(sqlFilter + SelectSQL.HotelAmenityFksToAmenity + EntryID.ToString());
        }
                
        public virtual async Task<ICollection<SchoolActivity>> SchoolActivityActivityFKs(string sqlFilter = "")
        {
            return await DTO.SchoolActivity(sqlFilter + SelectSQL.SchoolActivityFksToActivity + EntryID.ToString());
        }

        /// <summary>
        /// Backing cache for the parent invoice item, filled on the first successful read.
        /// </summary>
        private InvoiceItem _InvoiceItemInvoiceItemFK;
        [ForeignKey("InvoiceItemFK")]
        [InverseProperty("AmenityInvoiceItemFKs")]
        public virtual InvoiceItem InvoiceItemInvoiceItemFK
        {
            get
            {
                // Returns null without querying when there is no foreign key. If the lookup finds
                // no row, the cache stays null and the next read queries again. Changing
                // InvoiceItemFK after a row was cached does not refresh it.
                if (InvoiceItemFK.HasValue) return _InvoiceItemInvoiceItemFK ?? (_InvoiceItemInvoiceItemFK = DTO.InvoiceItem_X(SelectSQL.InvoiceItem + InvoiceItemFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        
        #endregion
        #region SysData Stored Procedures
        /// <summary>
        /// Static, so one procedure name is shared by every caller of the builders below. The
        /// getter is private, so it can be set from outside but read only here.
        /// </summary>
        public static string SysDataSP { private get; set; } = Migrator.SysDataSP.amenity;

        /// <summary>
        /// Builds the paging call: the procedure name, then comma-separated quoted user id, quoted
        /// session id and quoted search text, then the unquoted page number and page size. The
        /// numbers are formatted in the invariant culture, so the digits do not depend on the
        /// server locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => ExecSP.USP_SYSApiSQLData + SysDataSP + Strings.Com + Strings.SingleQuote + Sessions.UserEntryID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + Sessions.SessionID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + search.valNull() + Strings.SingleQuote + Strings.Com + pageNo.ToString(CultureInfo.InvariantCulture) + Strings.Com + pageSize.ToString(CultureInfo.InvariantCulture);
        /// <summary>
        /// Same prefix as ALL, but the page arguments are replaced by a ValCore row-navigation
        /// marker and the reference id. RowLast, RowPrevious and RowNext differ from this one only
        /// in that marker.
        /// </summary>
        public static string RowFirst(int id, string search = "") => ExecSP.USP_SYSApiSQLData + SysDataSP + Strings.Com + Strings.SingleQuote + Sessions.UserEntryID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + Sessions.SessionID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + search.valNull() + Strings.SingleQuote + Strings.Com + @ValCore.rowFirst + Strings.Com + id.ToString(CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => ExecSP.USP_SYSApiSQLData + SysDataSP + Strings.Com + Strings.SingleQuote + Sessions.UserEntryID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + Sessions.SessionID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + search.valNull() + Strings.SingleQuote + Strings.Com + @ValCore.rowLast + Strings.Com + id.ToString(CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => ExecSP.USP_SYSApiSQLData + SysDataSP + Strings.Com + Strings.SingleQuote + Sessions.UserEntryID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + Sessions.SessionID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + search.valNull() + Strings.SingleQuote + Strings.Com + @ValCore.rowPrevious + Strings.Com + id.ToString(CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => ExecSP.USP_SYSApiSQLData + SysDataSP + Strings.Com + Strings.SingleQuote + Sessions.UserEntryID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + Sessions.SessionID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + search.valNull() + Strings.SingleQuote + Strings.Com + @ValCore.rowNext + Strings.Com + id.ToString(CultureInfo.InvariantCulture);
        #endregion
        /// <summary>
        /// Static, so any value set here is shared across all requests.
        /// </summary>
        public static int ByEntryID { get; set; }
    }
    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from request data, so the
    /// procedure name cannot come from posted form fields.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Amenity_Search
    {
        public Amenity_Search()
        {
        }
        /// <summary>
        /// The _1 properties are range starts and the _2 properties are range ends, paired by
        /// GenericCompare.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "AmenityName")]
        public string AmenityName_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceItemFK")]
        public int? InvoiceItemFK_1 { get; set; }
        /// <summary>
        /// Validation fails when this end value is below EntryID_1; for example, a start of 10 and
        /// an end of 5 is rejected.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "AmenityName")]
        [MaxLength(250)]
        public string AmenityName_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "InvoiceItemFK")]
        public int? InvoiceItemFK_2 { get; set; }

        /// <summary>
        /// Instance copy of the procedure name, private to read and shielded from binding by the
        /// class attribute.
        /// </summary>
        public string SysDataSP { private get; set; } = Migrator.SysDataSP.amenity;
        /// <summary>
        /// Each optional criterion appends its own And fragment only when it is set. For example,
        /// EntryID_1 = 3 with every other field null adds only the EntryID greater-or-equal clause.
        /// AmenityName_1 is tested with "is null", so an empty string still adds a Contains clause.
        /// Numbers go through valNull(true) and the name through valNull(false).
        /// </summary>
        public string Search() => ExecSP.USP_SYSApiSQLData + SysDataSP + Strings.Com + Strings.SingleQuote + Sessions.UserEntryID.GetSessionValue() + Strings.SingleQuote + Strings.Com + Strings.SingleQuote + Sessions.SessionID.GetSessionValue() + (!EntryID_1.HasValue ? "" : Strings.AndEntryIDGreaterThanOrEqual + EntryID_1.ToString().valNull(true)) + (EntryID_2.HasValue ? Strings.AndEntryIDLessThanOrEqual + EntryID_2.ToString().valNull(true) : "") + (AmenityName_1 is null ? "" : Strings.AndAmenityNameContains + AmenityName_1.valNull(false)) + (!InvoiceItemFK_1.HasValue ? "" : Strings.AndInvoiceItemFKGreaterThanOrEqual + InvoiceItemFK_1.ToString().valNull(true)) + (!InvoiceItemFK_2.HasValue ? "" : Strings.AndInvoiceItemFKLessThanOrEqual + InvoiceItemFK_2.ToString().valNull(true));
    }
}
