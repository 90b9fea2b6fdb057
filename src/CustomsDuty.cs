/*
 * Models one customs duty row of dbo.tbCustomsDuty, with validation and display attributes for MVC
 * forms and lookups against an OData service. Parent records (shipment, shipper, country, port,
 * currency, clearing agent, bank transaction and its object) are loaded lazily through DTO lookups
 * on the nullable key columns and kept in private fields. Child vehicles are fetched over HTTP on
 * each call. The string helpers flatten field values into one parameter string, optionally nesting
 * each parent's own string, and derive the other forms from it by text replacement. Static helpers
 * build exec statements for a shared stored procedure, adding the current session's user and
 * session id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The schema-qualified table mapping must match the _TableName value below, which the helpers
    /// report as plain text.
    /// </summary>
    [Table("tbCustomsDuty", Schema="dbo")]
    public class CustomsDuty
    {
        /// <summary>
        /// Backing caches for the foreign navigation properties. Each stays null until its property
        /// is first read with a non-null key and the lookup finds a row.
        /// </summary>
        private ItemShipment _itemShipmentItemShipmentFK;
        private Customer _customerShipperFK;
        private AddressCountry _addressCountrySourceCountryFK;
        private PortLocation _portLocationArrivalPort;
        private Currency _currencyCurrencyFK;
        private Customer _customerClearingAgent;
        private BankTransaction _bankTransactionBankTransactionFK;
        private BankTransactionObject _bankTransactionObjectBankTransactionObjectFK;

        /// <summary>
        /// The parameterless constructor leaves all keys null and parents unloaded, so nothing is
        /// fetched until a navigation property is read.
        /// </summary>
        public CustomsDuty()
        {
        }


        /// <summary>
        /// Default value: 0
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = @"Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } = 0; // int

        /// <summary>
        /// Default value: ('')
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Display(Name = @"AWB")]
        public string AWB { get; set; } // varchar (50)

        /// <summary>
        /// The digits-only pattern is checked against the value's text form, so a negative key
        /// fails validation. The ForeignKey attribute pairs this column with the
        /// ItemShipmentItemShipmentFK navigation property.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Item Shipment")]
        [ForeignKey("ItemShipmentItemShipmentFK")]
        public int? ItemShipmentFK { get; set; } // int

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Shipper")]
        public int? ShipperFK { get; set; } // int

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Source Country")]
        public int? SourceCountryFK { get; set; } // int

        /// <summary>
        /// Dates are shown and edited as day, abbreviated month and four-digit year, for example
        /// 05-Mar-2024, because ApplyFormatInEditMode also applies the format to edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Arrival Date")]
        public DateTime? ArrivalDate { get; set; } // datetime

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Arrival Port")]
        public int? ArrivalPort { get; set; } // int

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Assessed Date")]
        public DateTime? AssessedDate { get; set; } // datetime

        /// <summary>
        /// Rendered with two decimals in display and edit mode, matching the decimal(18,2) column;
        /// 12.5 shows as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Assessed Duty")]
        public decimal? AssessedDuty { get; set; } // decimal(18,2)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Currency")]
        public int? CurrencyFK { get; set; } // int

        /// <summary>
        /// ClearingAgent holds a customer key, resolved by CustomerClearingAgent below through the
        /// same customer lookup the shipper uses.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Clearing Agent")]
        public int? ClearingAgent { get; set; } // int

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Created By")]
        public int? CreatedBy { get; set; } // int

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Created On")]
        public DateTime? CreatedOn { get; set; } // datetime

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Updated By")]
        public int? UpdatedBy { get; set; } // int

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Updated On")]
        public DateTime? UpdatedOn { get; set; } // datetime

        /// <summary>
        /// Default value: ((0))
        /// </summary>
        [Required]
        [Display(Name = @"Deleted?")]
        public bool IsDeleted { get; set; } = false; // bit

        /// <summary>
        /// Default value: ((0))
        /// </summary>
        [HiddenInput]
        [Display(Name = @"Sys Row Version")]
        public long SysRowVersion { get; set; } = 0; // timestamp (8)

        /// <summary>
        /// SysRef is optional, unlike AWB; an empty value is written as "SysRef eq null" by
        /// ToStringUrlParameters.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = @"Sys Ref")]
        public string SysRef { get; set; } // varchar (150)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Bank Transaction")]
        public int? BankTransactionFK { get; set; } // int

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"Bank Transaction Object")]
        public int? BankTransactionObjectFK { get; set; } // int



        #region Reverse Navigation

        /// <summary>
        /// Child VehicleCustomsDutyFKs where [tbVehicle].[CustomsDutyFK] point to this entity (Many-To-One).
        /// </summary>
        public virtual async Task<ICollection<Vehicle>> VehicleCustomsDutyFKs(string sqlFilter = "")
        {
            // The child filter matches tbVehicle.CustomsDutyFK to this row's EntryID, and any
            // extra sqlFilter is appended after an ampersand only when it is not exactly the empty
            // string. For EntryID 12 and sqlFilter "$top=5" the path ends with "CustomsDutyFK eq
            // 12&$top=5".
            var url = $@"{ErpWeb.Services.MyCode.Utils.ODataServiceUrl}/tbVehicle?$filter=CustomsDutyFK eq {EntryID}" + (sqlFilter == "" ? "" : ("&" + sqlFilter));
            // Every call issues a new HTTP request; unlike the parent properties, the result is
            // not cached on the instance.
            return await ErpWeb.Services.MyCode.Utils.HttpGet<ICollection<Vehicle>>(url);
        }
        #endregion
        #region Foreign Navigation

        /// <summary>
        /// Parent ItemShipmentItemShipmentFK pointed by [CustomsDuty].([ItemShipmentFK]) (Many-To-One).
        /// </summary>
        [ForeignKey("ItemShipmentFK")]
        [InverseProperty("CustomsDutyItemShipmentFKs")]
        public virtual ItemShipment ItemShipmentItemShipmentFK => ItemShipmentFK == null ? null : _itemShipmentItemShipmentFK ?? (_itemShipmentItemShipmentFK = DTO.ItemShipment_X($@"&$filter=EntryID eq { ItemShipmentFK }").FirstOrDefault());

        /// <summary>
        /// Parent CustomerShipperFK pointed by [CustomsDuty].([ShipperFK]) (Many-To-One).
        /// </summary>
        [ForeignKey("ShipperFK")]
        [InverseProperty("CustomsDutyShipperFKs")]
        public virtual Customer CustomerShipperFK => ShipperFK == null ? null : _customerShipperFK ?? (_customerShipperFK = DTO.Customer_X($@"&$filter=EntryID eq { ShipperFK }").FirstOrDefault());

        /// <summary>
        /// Parent AddressCountrySourceCountryFK pointed by [CustomsDuty].([SourceCountryFK]) (Many-To-One).
        /// </summary>
        [ForeignKey("SourceCountryFK")]
        [InverseProperty("CustomsDutySourceCountryFKs")]
        public virtual AddressCountry AddressCountrySourceCountryFK => SourceCountryFK == null ? null : _addressCountrySourceCountryFK ?? (_addressCountrySourceCountryFK = DTO.AddressCountry_X($@"&$filter=EntryID eq { SourceCountryFK }").FirstOrDefault());

        /// <summary>
        /// Parent PortLocationArrivalPort pointed by [CustomsDuty].([ArrivalPort]) (Many-To-One).
        /// </summary>
        [ForeignKey("ArrivalPort")]
        [InverseProperty("CustomsDutyArrivalPorts")]
        public virtual PortLocation PortLocationArrivalPort => ArrivalPort == null ? null : _portLocationArrivalPort ?? (_portLocationArrivalPort = DTO.PortLocation_X($@"&$filter=EntryID eq { ArrivalPort }").FirstOrDefault());

        /// <summary>
        /// Parent CurrencyCurrencyFK pointed by [CustomsDuty].([CurrencyFK]) (Many-To-One).
        /// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("CustomsDutyCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X($@"&$filter=EntryID eq { CurrencyFK }").FirstOrDefault());

        /// <summary>
        /// Parent CustomerClearingAgent pointed by [CustomsDuty].([ClearingAgent]) (Many-To-One).
        /// </summary>
        [ForeignKey("ClearingAgent")]
        [InverseProperty("CustomsDutyClearingAgents")]
        public virtual Customer CustomerClearingAgent => ClearingAgent == null ? null : _customerClearingAgent ?? (_customerClearingAgent = DTO.Customer_X($@"&$filter=EntryID eq { ClearingAgent }").FirstOrDefault());

        /// <summary>
        /// Parent BankTransactionBankTransactionFK pointed by [CustomsDuty].([BankTransactionFK]) (Many-To-One).
        /// </summary>
        [ForeignKey("BankTransactionFK")]
        [InverseProperty("CustomsDutyBankTransactionFKs")]
        public virtual BankTransaction BankTransactionBankTransactionFK => BankTransactionFK == null ? null : _bankTransactionBankTransactionFK ?? (_bankTransactionBankTransactionFK = DTO.BankTransaction_X($@"&$filter=EntryID eq { BankTransactionFK }").FirstOrDefault());

        /// <summary>
        /// Parent BankTransactionObjectBankTransactionObjectFK pointed by [CustomsDuty].([BankTransactionObjectFK]) (Many-To-One).
        /// </summary>
        [ForeignKey("BankTransactionObjectFK")]
        [InverseProperty("CustomsDutyBankTransactionObjectFKs")]
        public virtual BankTransactionObject BankTransactionObjectBankTransactionObjectFK => BankTransactionObjectFK == null ? null : _bankTransactionObjectBankTransactionObjectFK ?? (_bankTransactionObjectBankTransactionObjectFK = DTO.BankTransactionObject_X($@"&$filter=EntryID eq { BankTransactionObjectFK }").FirstOrDefault());

        #endregion

        #region Utils
 
        /// <summary>
        /// The _ModelName, _TableName and _SelectSQL members return fixed names and read no
        /// instance state.
        /// </summary>
        public string _ModelName => @"CustomsDuty";

        public string _TableName => @"tbCustomsDuty";

        public string _SelectSQL => @"CustomsDuty_Sel";
        /// <summary>
        /// Drops the "$filter=" marker, the ampersand before EntryID and every %20, so a row with
        /// EntryID 7 and AWB X1 starts "EntryID=7&amp;AWB eq X1&amp;..." and still ends with
        /// "&amp;$format=json".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("$filter=", "").Replace("&EntryID", "EntryID").Replace("%20", "");

        /// <summary>
        /// Defaults to including parents and turns the parameter string into a comma-separated
        /// key:value list. "&amp;AWB eq X1%20" becomes ",AWB:X1%20"; the %20 markers remain here,
        /// unlike in ToString.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("$filter=", "").Replace("&EntryID", "EntryID").Replace("&", ",").Replace(" eq ", ":").Replace("AddressCountry=AddressCountry_x", "AddressCountry:AddressCountry_x");

        /// <summary>
        /// Emits one ampersand-led segment per column in a fixed order, each value followed by %20.
        /// Missing scalar values are written as "eq null", but a null foreign key is omitted
        /// entirely. With withParents, each set key is replaced by the parent's own parameter
        /// string, recursively, so each set key must resolve to a parent record because the method
        /// is called on the lookup result.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
 + $@"&$filter="
 + (EntryID >= 1 ? $@"&EntryID={ EntryID }%20" : $@"&EntryID eq null")
 + (string.IsNullOrEmpty(AWB) ? $@"&AWB eq null" : (@"&AWB eq " + AWB + "%20"))
 + (!ItemShipmentFK.HasValue ? "" : withParents ? $@"&ItemShipment={ ItemShipmentItemShipmentFK.ToStringUrlParameters(withParents) }%20" : $@"&ItemShipmentFK={ ItemShipmentFK }%20")
 + (!ShipperFK.HasValue ? "" : withParents ? $@"&CustomerShipperFK={ CustomerShipperFK.ToStringUrlParameters(withParents) }%20" : $@"&ShipperFK={ ShipperFK }%20")
 + (!SourceCountryFK.HasValue ? "" : withParents ? $@"&AddressCountrySourceCountryFK={ AddressCountrySourceCountryFK.ToStringUrlParameters(withParents) }%20" : $@"&SourceCountryFK={ SourceCountryFK }%20")
 + (!ArrivalDate.HasValue ? $@"&ArrivalDate eq null" : @"&ArrivalDate eq " + ArrivalDate + "%20")
 + (!ArrivalPort.HasValue ? "" : withParents ? $@"&PortLocationArrivalPort={ PortLocationArrivalPort.ToStringUrlParameters(withParents) }%20" : $@"&ArrivalPort={ ArrivalPort }%20")
 + (!AssessedDate.HasValue ? $@"&AssessedDate eq null" : @"&AssessedDate eq " + AssessedDate + "%20")
 + (!AssessedDuty.HasValue ? $@"&AssessedDuty eq null" : @"&AssessedDuty eq " + AssessedDuty + "%20")
 + (!CurrencyFK.HasValue ? "" : withParents ? $@"&CurrencyCurrencyFK={ CurrencyCurrencyFK.ToStringUrlParameters(withParents) }%20" : $@"&CurrencyFK={ CurrencyFK }%20")
 + (!ClearingAgent.HasValue ? "" : withParents ? $@"&CustomerClearingAgent={ CustomerClearingAgent.ToStringUrlParameters(withParents) }%20" : $@"&ClearingAgent={ ClearingAgent }%20")
 + (!CreatedBy.HasValue ? $@"&CreatedBy eq null" : @"&CreatedBy eq " + CreatedBy + "%20")
 + (!CreatedOn.HasValue ? $@"&CreatedOn eq null" : @"&CreatedOn eq " + CreatedOn + "%20")
 + (!UpdatedBy.HasValue ? $@"&UpdatedBy eq null" : @"&UpdatedBy eq " + UpdatedBy + "%20")
 + (!UpdatedOn.HasValue ? $@"&UpdatedOn eq null" : @"&UpdatedOn eq " + UpdatedOn + "%20")
 + $@"&IsDeleted={ IsDeleted }%20"
 + $@"&SysRowVersion={ SysRowVersion }%20"
 + (string.IsNullOrEmpty(SysRef) ? $@"&SysRef eq null" : (@"&SysRef eq " + SysRef + "%20"))
 + (!BankTransactionFK.HasValue ? "" : withParents ? $@"&BankTransactionBankTransactionFK={ BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) }%20" : $@"&BankTransactionFK={ BankTransactionFK }%20")
 + (!BankTransactionObjectFK.HasValue ? "" : withParents ? $@"&BankTransactionObjectBankTransactionObjectFK={ BankTransactionObjectBankTransactionObjectFK.ToStringUrlParameters(withParents) }%20" : $@"&BankTransactionObjectFK={ BankTransactionObjectFK }%20")
 + "&$format=json"
;
        }

        /// <summary>
        /// Strips the same markers as ToString and also the trailing "&amp;$format=json", leaving
        /// only the column segments.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace("$filter=", "").Replace("&$format=json", "").Replace("%20", "");

        #endregion

        #region Static CRUD methods

        /// <summary>
        /// Static, so the procedure name is shared by every instance and request; setting SysDataSP
        /// changes all exec strings built afterwards.
        /// </summary>
        private static string _sysDataSP = "SysData_Sel";

        public static string SysDataSP
        {
            get { return _sysDataSP; } set { _sysDataSP = value; }
        }

        /// <summary>
        /// Formats with the invariant culture, so numbers keep a dot separator, and doubles each
        /// single quote so the text stays inside one quoted literal: O'Neil becomes O''Neil. A null
        /// value yields an empty string.
        /// </summary>
        private static string SqlText(object value) => Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");

        /// <summary>
        /// Only builds the statement text; the caller runs it. The arguments are session user,
        /// session id, the literal entity name, the quoted search text, then page number and page
        /// size. With pageNo 2 and pageSize 50 the statement ends ", 2, 50".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
            $"exec " + SysDataSP + " '" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "'" + @",'" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "'" + @",'CustomsDuty'" + @",'" + SqlText(search) + "        '" + @", " + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture) + @"";


        /// <summary>
        /// The row-navigation builders share ALL's leading arguments but pass a fixed negative
        /// code, -1 here and -2, -3, -4 in the next three, where ALL passes the page number,
        /// followed by the given id instead of a page size.
        /// </summary>
        public static string RowFirst(int id, string search = "") => $"exec " + SysDataSP + " '" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "'" + @",'" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "'" + @",'CustomsDuty'" + @",'" + SqlText(search) + "        '" + @",-1," + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => $"exec " + SysDataSP + " '" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "'" + @",'" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "'" + @",'CustomsDuty'" + @",'" + SqlText(search) + "        '" + @",-2," + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => $"exec " + SysDataSP + " '" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "'" + @",'" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "'" + @",'CustomsDuty'" + @",'" + SqlText(search) + "        '" + @",-3," + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => $"exec " + SysDataSP + " '" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "'" + @",'" + SqlText(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "'" + @",'CustomsDuty'" + @",'" + SqlText(search) + "        '" + @",-4," + id.ToString(CultureInfo.InvariantCulture);

        #endregion
        /// <summary>
        /// These trailing properties have no validation or display attributes and are not written
        /// by ToStringUrlParameters, so none of the string forms carry them. The non-nullable ones
        /// start as DateTime.MinValue, 0 or false.
        /// </summary>
        public DateTime ApprovalDate { get; set; }
        public int? ApprovedBy { get; set; }
        public int AsycudaDocumentFK { get; set; }
        public int? ConsignmentPagingFK { get; set; }
        public DateTime? DutyDate { get; set; }
        public bool IsApproved { get; set; }
        public int? ManifestDocumentFK { get; set; }
        public int? MonthCleared { get; set; }
        public int TalviniaApplicationFK { get; set; }
        public int? TradePolicyFK { get; set; }
        public string ClearedBy { get; set; }
        public string TestedBy { get; set; }
        public bool isTestOnly { get; set; }
    }

}
