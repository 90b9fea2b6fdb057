/*
 * Maps one tbTalviniaItems row: a waiver percentage requested and optionally granted for a
 * shipment item under an application, plus audit fields, a soft-delete flag and a row version. The
 * string methods all build on ToStringUrlParameters, which lists the fields as key=value& pairs;
 * ToString, ToStringUrl and ToStringJson then rewrite that text. Two navigation properties load
 * the parent application and the shipment item on first access through DTO query helpers and cache
 * them on the instance. The static builders ALL and Row* return call text that starts from the
 * shared static SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Talvinia Items - Talvinia Application Item Part Numbers to be Waived
    /// </summary>
    [Table("tbTalviniaItems", Schema = "dbo")]
    public class TalviniaItems
    {
        /// <summary>
        /// Id
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Talvinia Application
        /// </summary>
        [Display(Name = "Talvinia Application")]
        [ForeignKey("TalviniaApplicationTalviniaApplicationFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TalviniaApplicationFK { get; set; }

        /// <summary>
        /// Shipment Items
        /// </summary>
        [Display(Name = "Shipment Items")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ShipmentItemsFK { get; set; }

        /// <summary>
        /// Percent Waiver Requested
        /// </summary>
        [Display(Name = "Percent Waiver Requested")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal PercentWaiverRequested { get; set; }

        /// <summary>
        /// Percent Waiver Granted
        /// </summary>
        [Display(Name = "Percent Waiver Granted")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PercentWaiverGranted { get; set; }

        /// <summary>
        /// Created By
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Updated By
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Indicate that this row is deleted
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// For tracking and validation of record changes
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput(DisplayValue = true)]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Any reference that makes sense for specific business context, either user entered or system generated
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        #region "Placeholders for the keys to be used in all possible methods invoked by this model"

        /// <summary>
        /// Fixed model key with no setter. It returns the same text for every instance.
        /// </summary>
        public string _ModelName { get { return "TalviniaItems"; } }

        /// <summary>
        /// Fixed table name, matching the Table attribute on the class.
        /// </summary>
        public string _TableName { get { return "tbTalviniaItems"; } }

        /// <summary>
        /// Fixed select text. It is independent of the static SysDataSP, so assigning SysDataSP
        /// does not change what this returns.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM dbo.fn_TalviniaItems"; } }

        #endregion


        /// <summary>
        /// To string of this record's URL parameters
        /// </summary>
        /// <returns>URL parameters without separators</returns>
        public override string ToString()
        {
            // Renders fields without parents, renames the EntryID key to Id, and removes every
            // "&". Pairs therefore run together after the leading "?". Example: EntryID 7 and
            // TalviniaApplicationFK 3 give "?Id=7TalviniaApplicationFK=3PercentWaiverRequested=…".
            return ToStringUrlParameters(withParents: false).Replace("EntryID=", "Id=").Replace("TalviniaApplicationTalviniaApplicationFK=", "TalviniaApplicationFK=").Replace("&", "");
        }

        /// <summary>
        /// To Json encoded string
        /// </summary>
        /// <param name="withParents">Recursive Nested Json building if true</param>
        /// <returns>Json encoded string</returns>
        public string ToStringJson(bool withParents = true)
        {
            // The key renames must run before "=" is rewritten, otherwise "EntryID=" would no
            // longer match. Trace: "?EntryID=7&" becomes "?Id=7&", then "?Id\":\"7&", then
            // "{\"Id\":\"7&", and finally the "&" turns into "\",\"". Every "?" and "&" in the
            // text is converted, including any inside embedded parent strings when withParents is
            // true.
            var Result = this.ToStringUrlParameters(withParents)
                .Replace("EntryID=", "Id=").Replace("TalviniaApplicationTalviniaApplicationFK=", "TalviniaApplicationFK=")
               .Replace("=", "\":\"").Replace("?", "{\"").Replace("&", "\",\""); // URL string to Json format
            // Values are placed between quotes as produced by ToString, so numbers and booleans
            // also come out as JSON strings.
            return Result;
        }


        /// <summary>
        /// To HTML encoded URL string
        /// </summary>
        /// <param name="withParents">Recursive Query String building if true</param>
        /// <returns>HTML encoded URL string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds "?" followed by key=value& pairs in fixed order, so the result always ends
            // with "&". Keys handle empty values differently. EntryID below 1,
            // PercentWaiverRequested of 0, null nullables and an empty SysRef all keep the key
            // with an empty value. The two foreign keys below 1 are left out entirely. With
            // withParents true, the navigation properties are read, which can run a query each,
            // and the parent's own string is embedded. Dates and decimals use ToString in the
            // current culture.
            return
                      "?" +
                      (this.EntryID < 1 ? "EntryID=&" : "EntryID=" + this.EntryID.ToString() + "&") +
                      (this.TalviniaApplicationFK < 1 ? "" : (withParents ?
                       "TalviniaApplicationTalviniaApplicationFK=" + TalviniaApplicationTalviniaApplicationFK.ToStringUrlParameters(withParents) + "&" : "TalviniaApplicationFK=" + this.TalviniaApplicationFK.ToString() + "&")
                       ) +
                      (this.ShipmentItemsFK < 1 ? "" : (withParents ?
                       "ShipmentItemsShipmentItemsFK=" + ShipmentItemsShipmentItemsFK.ToStringUrlParameters(withParents) + "&" : "ShipmentItemsFK=" + this.ShipmentItemsFK.ToString() + "&")
                       ) +
                      (this.PercentWaiverRequested == 0m ? "PercentWaiverRequested=&" : "PercentWaiverRequested=" + this.PercentWaiverRequested.ToString() + "&") +
                      (!this.PercentWaiverGranted.HasValue ? "PercentWaiverGranted=&" :
                      "PercentWaiverGranted=" + this.PercentWaiverGranted.ToString() + "&"
                      ) +
                      (!this.CreatedBy.HasValue ? "CreatedBy=&" :
                      "CreatedBy=" + this.CreatedBy.ToString() + "&"
                      ) +
                      (!this.CreatedOn.HasValue ? "CreatedOn=&" :
                      "CreatedOn=" + this.CreatedOn.ToString() + "&"
                      ) +
                      (!this.UpdatedBy.HasValue ? "UpdatedBy=&" :
                      "UpdatedBy=" + this.UpdatedBy.ToString() + "&"
                      ) +
                      (!this.UpdatedOn.HasValue ? "UpdatedOn=&" :
                      "UpdatedOn=" + this.UpdatedOn.ToString() + "&"
                      ) +
                      "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                      "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                      (string.IsNullOrEmpty(SysRef) ? "SysRef=&" :
                      "SysRef=" + this.SysRef + "&"
                      ) +

                        ""
                        + "";
        }

        /// <summary>
        /// To HTML encoded URL string
        /// </summary>
        /// <returns>HTML encoded URL string</returns>
        public string ToStringUrl()
        {
            // Strips the "?" and every "&" from the parent-free parameter string. Example: EntryID
            // 7 gives text starting "EntryID=7" with the next key joined straight on.
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "");
        }


        /// <summary>
        /// Cache behind TalviniaApplicationTalviniaApplicationFK. The getter returns null when the
        /// key is below 1. Otherwise it stores the first row from DTO.TalviniaApplication_X for an
        /// EntryID query built from the key. If that query finds nothing, the field stays null and
        /// the next access queries again. Once set, the cached object stays even if
        /// TalviniaApplicationFK is later changed.
        /// </summary>
        private TalviniaApplication _talviniaApplicationTalviniaApplicationFK;

        /// <summary>
        /// FK Object for this record
        /// </summary>
        [ForeignKey("TalviniaApplicationFK")]
        [InverseProperty("TalviniaItemsTalviniaApplicationFKs")]
        public virtual TalviniaApplication TalviniaApplicationTalviniaApplicationFK { get { return TalviniaApplicationFK < 1 ? null : (_talviniaApplicationTalviniaApplicationFK ?? (_talviniaApplicationTalviniaApplicationFK = DTO.TalviniaApplication_X("SELECT * FROM tbTalviniaApplication WHERE EntryID=" + TalviniaApplicationFK.ToString()).FirstOrDefault())); } }


        /// <summary>
        /// Cache behind ShipmentItemsShipmentItemsFK, following the same rules: null for a key
        /// below 1, a query through DTO.ShipmentItems_X on the first access, and a repeat query
        /// whenever no row was found.
        /// </summary>
        private ShipmentItems _shipmentItemsShipmentItemsFK;

        /// <summary>
        /// FK Object for this record
        /// </summary>
        [ForeignKey("ShipmentItemsFK")]
        [InverseProperty("TalviniaItemsShipmentItemsFKs")]
        public virtual ShipmentItems ShipmentItemsShipmentItemsFK { get { return ShipmentItemsFK < 1 ? null : (_shipmentItemsShipmentItemsFK ?? (_shipmentItemsShipmentItemsFK = DTO.ShipmentItems_X("SELECT * FROM tbShipmentItems WHERE EntryID=" + ShipmentItemsFK.ToString()).FirstOrDefault())); } }


        /// <summary>
        /// Stored Procedure SQL Select Command text call
        /// </summary>
        private static string _sysDataSP = @"SELECT * FROM dbo.fn_TalviniaItems";

        /// <summary>
        /// The Stored Procedure name call for the Model SQL Select Command
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }


        /// <summary>
        /// SQL Select Command where parameters are supply by the optional parameters that we pass to this method
        /// </summary>
        /// <param name="search">Search string</param>
        /// <param name="pageNo">Page No</param>
        /// <param name="pageSize">Page Size</param>
        /// <returns>String Text to be used in the SQL Select command</returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Writes static SysDataSP, "(", the session user entry ID, then the session ID,
            // followed by @search, @pageNo and @pageSize. The "N" sits directly before whatever
            // Utils.valNull returns for search, the T-SQL prefix for a Unicode literal. The page
            // numbers use InvariantCulture, so pageNo 2 and pageSize 25 always give
            // ",@pageNo=2,@pageSize=25". Because SysDataSP is static, assigning it changes the
            // text for every caller.
            return @"" + (SysDataSP) + @"(" +
            @"" + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @"" +
            @"," + Utils.GetSessionValue(Sessions.SessionID, @"0") +
             @",@search=N" + Utils.valNull(search) +
             @",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
             @",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"" +
             "";
        }


        /// <summary>
        /// SQL Select Command text where parameters are supply by the optional parameters that we pass to this method
        /// </summary>
        /// <param name="id">Row ID</param>
        /// <param name="search">Search string</param>
        /// <returns>String Text to be used in the SQL Select command</returns>
        public static string RowFirst(int id, string search = "")
        {
            // Writes the session values, @search, then @id with id formatted in InvariantCulture.
            // For example, id 42 ends the text with ",@id=42".
            return @"" + (SysDataSP) + @"(" +
            @"" + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @"" +
            @"," + Utils.GetSessionValue(Sessions.SessionID, @"0") +
             @",@search=N" + Utils.valNull(search) +
             @",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"" +
             "";
        }

        /// <summary>
        /// SQL Select Command where parameters are supply by the optional parameters that we pass to this method
        /// </summary>
        /// <param name="id">Row ID</param>
        /// <param name="search">Search string</param>
        /// <returns>String Text to be used in the SQL Select command</returns>
        public static string RowLast(int id, string search = "")
        {
            // Emits the same parameter sequence as RowFirst: the two session values, @search, then
            // @id.
            return @"" + (SysDataSP) + @"(" +
            @"" + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @"" +
            @"," + Utils.GetSessionValue(Sessions.SessionID, @"0") +
             @",@search=N" + Utils.valNull(search) +
             @",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"" +
             "";
        }

        /// <summary>
        /// SQL Select Command where parameters are supply by the optional parameters that we pass to this method
        /// </summary>
        /// <param name="id">Row ID</param>
        /// <param name="search">Search string</param>
        /// <returns>String Text to be used in the SQL Select command</returns>
        public static string RowPrevious(int id, string search = "")
        {
            // Writes the two session values, @search and @id in the same order as the other row
            // builders. An id of 0 is written as ",@id=0".
            return @"" + (SysDataSP) + @"(" +
            @"" + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @"" +
            @"," + Utils.GetSessionValue(Sessions.SessionID, @"0") +
             @",@search=N" + Utils.valNull(search) +
             @",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"" +
             "";
        }

        /// <summary>
        /// SQL Select Command where parameters are supply by the optional parameters that we pass to this method
        /// </summary>
        /// <param name="id">Row ID</param>
        /// <param name="search">Search string</param>
        /// <returns>String Text to be used in the SQL Select command</returns>
        public static string RowNext(int id, string search = "")
        {
            // Uses the same parameter layout: session user entry ID, session ID, @search with its
            // N prefix, then @id in InvariantCulture.
            return @"" + (SysDataSP) + @"(" +
            @"" + Utils.GetSessionValue(Sessions.UserEntryID, @"0") + @"" +
            @"," + Utils.GetSessionValue(Sessions.SessionID, @"0") +
             @",@search=N" + Utils.valNull(search) +
             @",@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"" +
             "";
        }
    }

}
