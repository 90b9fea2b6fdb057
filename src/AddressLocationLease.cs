/*
 * Maps one lease row of dbo.tbAddressLocationLease for data annotations and MVC forms, and links
 * it to an address location, customers in several roles, bill details, and check and payment
 * records. Each link is a key property paired with a read-only getter. On first access the getter
 * runs a SQL lookup through DTO and caches the row in a private field. ToStringUrlParameters turns
 * the fields into query-string text and can embed the linked objects' own text in place of their
 * keys. ToString, ToStringJson and ToStringUrl each rewrite that one string. Static members build
 * EXEC command text for paged listing and row-to-row navigation from session values and the shared
 * SysDataSP setting.
 */
using System.Linq;
using System;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressLocationLease", Schema = "dbo")]
    public class AddressLocationLease
    {
        /// <summary>
        /// Caches behind the navigation getters further down. Each starts null and is set only when
        /// its key is set and the lookup returns a row. Nothing here clears them, so after a key
        /// changes, the getter still returns the object loaded for the old key.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;
        private Customer _CustomerLandlordFK;
        private Customer _CustomerTenantFK;
        private BillDetails _BillDetailsBillDetailsFK;
        private Customer _CustomerLeaseAgentFK;
        private Customer _CustomerLeaseLawyerFK;
        private IceCheck _IceCheckTotalRentalAmountIceCheckFK;
        private IcePayment _IcePaymentAgencyFeesIcePaymentFK;
        private IcePayment _IcePaymentLegalFeesIcePaymentFK;
        private IcePayment _IcePaymentWhtIcePaymentFK;

        /// <summary>
        /// Leaves every property at its default: required keys are 0, nullable fields are null,
        /// IsDeleted is false and TenancyStartDate is DateTime.MinValue.
        /// </summary>
        public AddressLocationLease()
        {
            ;
        }

        /// <summary>
        /// The database assigns this identity value, so it stays 0 on an unsaved object.
        /// ToStringUrlParameters leaves it out whenever it is below 1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// The ForeignKey attribute names the navigation property that resolves this key. For the
        /// required int keys (this one, LandlordFK and TenantFK), a value below 1 counts as unset:
        /// the getter returns null and the serialiser leaves the key out.
        /// </summary>
        [ForeignKey("AddressLocationAddressLocationFK")]
        [Display(Name = "Address Location")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int AddressLocationFK { get; set; }
        [Display(Name = "Landlord")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int LandlordFK { get; set; }
        [Display(Name = "Tenant")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int TenantFK { get; set; }
        /// <summary>
        /// Non-nullable, so ToStringUrlParameters always writes it, even on a new object where it
        /// still holds DateTime.MinValue.
        /// </summary>
        [Display(Name = "Tenancy Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime TenancyStartDate { get; set; }
        [Display(Name = "Tenancy End Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TenancyEndDate { get; set; }
        [Display(Name = "Total Rental Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TotalRentalAmount { get; set; }
        [Display(Name = "Date Registered")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRegistered { get; set; }
        [Display(Name = "Stamp Duty")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? StampDuty { get; set; }
        /// <summary>
        /// The optional keys from here on are nullable. For them, only HasValue decides whether
        /// they are used, so a stored 0 is still serialised and still triggers a lookup for EntryID
        /// = 0.
        /// </summary>
        [Display(Name = "Bill Details")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// _SelectSQL only returns rows where this is 0 (false). The serialisers always write it,
        /// as True or False.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Hidden in edit forms so that it round-trips with the posted model. The serialisers
        /// always write it, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        [Display(Name = "Lease Agent")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LeaseAgentFK { get; set; }
        [Display(Name = "Lease Lawyer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LeaseLawyerFK { get; set; }
        [Display(Name = "Agency Fees")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AgencyFees { get; set; }
        [Display(Name = "Legal Fees")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? LegalFees { get; set; }
        [Display(Name = "Wht")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Wht { get; set; }
        [Display(Name = "Total Rental Amount Ice Check")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TotalRentalAmountIceCheckFK { get; set; }
        [Display(Name = "Agency Fees Ice Payment")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AgencyFeesIcePaymentFK { get; set; }
        [Display(Name = "Legal Fees Ice Payment")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LegalFeesIcePaymentFK { get; set; }
        [Display(Name = "Wht Ice Payment")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WhtIcePaymentFK { get; set; }

        /// <summary>
        /// Fixed identifier for the model, independent of the table name in the Table attribute.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "AddressLocationLease";
            }
        }

        public string _TableName
        {
            get
            {
                return "AddressLocationLease";
            }
        }

        /// <summary>
        /// A composite-format template: the caller must fill {0} with a user login id, for example
        /// via string.Format. It returns only leases reachable through a live tbUserAccessData row
        /// for that user, and both that access row and the lease itself must have IsDeleted = 0.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"
SELECT t3.* 
FROM tbUserAccessData t1 
INNER JOIN tbAddressLocationLease t3 ON t3.EntryID = t1.AddressLocationLeaseFK
WHERE t1.UserLoginFK = {0} AND t1.IsDeleted = 0 AND t3.IsDeleted = 0";
            }
        }

        /// <summary>
        /// Compact form: spaces become %20 and every &amp; is removed, so pairs run together. For
        /// example, "?EntryID=5&amp;IsDeleted=False&amp;" becomes "?EntryID=5IsDeleted=False".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(" ", "%20").Replace("?&", "?").Replace("&", "");
        }

        /// <summary>
        /// Unlike the other wrappers, this defaults withParents to true, so linked objects are
        /// nested. The replacements run in order: spaces become %20 first, then each &amp; becomes
        /// the literal &lt;%26&gt;, then %24 becomes STRPARAM1 and %22 becomes %5C%22. A %24 or %22
        /// already in a value is therefore rewritten too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(" ", "%20").Replace("?&", "?").Replace("&", "<%26>").Replace("%24", "STRPARAM1").Replace("%22", "%5C%22");
        }

        /// <summary>
        /// Builds "?name=value&amp;" pairs in a fixed field order, and every pair ends with &amp;,
        /// including the last. With withParents false, keys appear as numbers. With withParents
        /// true, each set key is replaced by the linked object's own ToStringUrlParameters(true)
        /// text, which starts with its own "?". That reads the navigation getter (possibly a
        /// database query) and needs the linked row to exist.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Empty strings and unset values are skipped entirely rather than written as empty
            // pairs. Dates and decimals use the current culture's ToString, so separators and date
            // layout depend on the server culture. Notes and SysRef are inserted unescaped, so an
            // & or = inside them becomes part of the query-string syntax.
            string qs = "?" +
                (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                (this.AddressLocationFK < 1 ? "" : withParents ? "AddressLocationFK=" + this.AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + this.AddressLocationFK.ToString() + "&") +
                (this.LandlordFK < 1 ? "" : withParents ? "LandlordFK=" + this.CustomerLandlordFK.ToStringUrlParameters(withParents) + "&" : "LandlordFK=" + this.LandlordFK.ToString() + "&") +
                (this.TenantFK < 1 ? "" : withParents ? "TenantFK=" + this.CustomerTenantFK.ToStringUrlParameters(withParents) + "&" : "TenantFK=" + this.TenantFK.ToString() + "&") +
                "TenancyStartDate=" + this.TenancyStartDate.ToString() + "&" +
                (!this.TenancyEndDate.HasValue ? "" : "TenancyEndDate=" + this.TenancyEndDate.ToString() + "&") +
                (!this.TotalRentalAmount.HasValue ? "" : "TotalRentalAmount=" + this.TotalRentalAmount.ToString() + "&") +
                (!this.DateRegistered.HasValue ? "" : "DateRegistered=" + this.DateRegistered.ToString() + "&") +
                (!this.StampDuty.HasValue ? "" : "StampDuty=" + this.StampDuty.ToString() + "&") +
                (!this.BillDetailsFK.HasValue ? "" : withParents ? "BillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + this.BillDetailsFK.ToString() + "&") +
                (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") +
                (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
                (!this.LeaseAgentFK.HasValue ? "" : withParents ? "LeaseAgentFK=" + this.CustomerLeaseAgentFK.ToStringUrlParameters(withParents) + "&" : "LeaseAgentFK=" + this.LeaseAgentFK.ToString() + "&") +
                (!this.LeaseLawyerFK.HasValue ? "" : withParents ? "LeaseLawyerFK=" + this.CustomerLeaseLawyerFK.ToStringUrlParameters(withParents) + "&" : "LeaseLawyerFK=" + this.LeaseLawyerFK.ToString() + "&") +
                (!this.AgencyFees.HasValue ? "" : "AgencyFees=" + this.AgencyFees.ToString() + "&") +
                (!this.LegalFees.HasValue ? "" : "LegalFees=" + this.LegalFees.ToString() + "&") +
                (!this.Wht.HasValue ? "" : "Wht=" + this.Wht.ToString() + "&") +
                (!this.TotalRentalAmountIceCheckFK.HasValue ? "" : withParents ? "TotalRentalAmountIceCheckFK=" + this.IceCheckTotalRentalAmountIceCheckFK.ToStringUrlParameters(withParents) + "&" : "TotalRentalAmountIceCheckFK=" + this.TotalRentalAmountIceCheckFK.ToString() + "&") +
                (!this.AgencyFeesIcePaymentFK.HasValue ? "" : withParents ? "AgencyFeesIcePaymentFK=" + this.IcePaymentAgencyFeesIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "AgencyFeesIcePaymentFK=" + this.AgencyFeesIcePaymentFK.ToString() + "&") +
                (!this.LegalFeesIcePaymentFK.HasValue ? "" : withParents ? "LegalFeesIcePaymentFK=" + this.IcePaymentLegalFeesIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "LegalFeesIcePaymentFK=" + this.LegalFeesIcePaymentFK.ToString() + "&") +
                (!this.WhtIcePaymentFK.HasValue ? "" : withParents ? "WhtIcePaymentFK=" + this.IcePaymentWhtIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "WhtIcePaymentFK=" + this.WhtIcePaymentFK.ToString() + "&") +
                "";
            return qs;
        }

        /// <summary>
        /// Strips the leading ?, all spaces and every &amp;, leaving a bare run such as
        /// "EntryID=5AddressLocationFK=3TenancyStartDate=01/02/2020…". Spaces inside dates and
        /// notes are lost, not encoded.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace(" ", "").Replace("&", "");
        }

        [ForeignKey("AddressLocationFK")]
        [InverseProperty("AddressLocationLeaseAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                // The guard returns null for keys below 1 without querying. Otherwise it returns
                // the cached object, or runs a single-row SELECT by EntryID and caches the first
                // result. When no row matches, FirstOrDefault gives null, nothing is cached, and
                // the query runs again on the next access.
                return (this.AddressLocationFK >= 1) ? _AddressLocationAddressLocationFK ?? (this._AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.AddressLocationFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [InverseProperty("AddressLocationLeaseLandlordFKs")]
        [ForeignKey("LandlordFK")]
        public virtual Customer CustomerLandlordFK
        {
            get
            {
                // Same lazy pattern as the address location getter, keyed on LandlordFK against
                // tbCustomer. TenantFK, LeaseAgentFK and LeaseLawyerFK also resolve through
                // tbCustomer, each with its own cache field, so the same customer id in two roles
                // is fetched twice.
                return (this.LandlordFK >= 1) ? _CustomerLandlordFK ?? (this._CustomerLandlordFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.LandlordFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("TenantFK")]
        [InverseProperty("AddressLocationLeaseTenantFKs")]
        public virtual Customer CustomerTenantFK
        {
            get
            {
                return (this.TenantFK >= 1) ? _CustomerTenantFK ?? (this._CustomerTenantFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.TenantFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("AddressLocationLeaseBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // Nullable-key variant: the guard tests only HasValue, so BillDetailsFK = 0 still
                // issues a query for EntryID = 0. The nullable's ToString gives plain digits,
                // since it only runs when a value is present.
                return (this.BillDetailsFK.HasValue) ? _BillDetailsBillDetailsFK ?? (this._BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [InverseProperty("AddressLocationLeaseLeaseAgentFKs")]
        [ForeignKey("LeaseAgentFK")]
        public virtual Customer CustomerLeaseAgentFK
        {
            get
            {
                return (this.LeaseAgentFK.HasValue) ? _CustomerLeaseAgentFK ?? (this._CustomerLeaseAgentFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.LeaseAgentFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("LeaseLawyerFK")]
        [InverseProperty("AddressLocationLeaseLeaseLawyerFKs")]
        public virtual Customer CustomerLeaseLawyerFK
        {
            get
            {
                return (this.LeaseLawyerFK.HasValue) ? _CustomerLeaseLawyerFK ?? (this._CustomerLeaseLawyerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.LeaseLawyerFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("TotalRentalAmountIceCheckFK")]
        [InverseProperty("AddressLocationLeaseTotalRentalAmountIceCheckFKs")]
        public virtual IceCheck IceCheckTotalRentalAmountIceCheckFK
        {
            get
            {
                // Resolves the check record for the total rental amount through tbIceCheck. The
                // three payment getters below use tbIcePayment for the agency fees, legal fees and
                // Wht amounts respectively.
                return (this.TotalRentalAmountIceCheckFK.HasValue) ? _IceCheckTotalRentalAmountIceCheckFK ?? (this._IceCheckTotalRentalAmountIceCheckFK = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID = " + this.TotalRentalAmountIceCheckFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("AgencyFeesIcePaymentFK")]
        [InverseProperty("AddressLocationLeaseAgencyFeesIcePaymentFKs")]
        public virtual IcePayment IcePaymentAgencyFeesIcePaymentFK
        {
            get
            {
                return (this.AgencyFeesIcePaymentFK.HasValue) ? _IcePaymentAgencyFeesIcePaymentFK ?? (this._IcePaymentAgencyFeesIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + this.AgencyFeesIcePaymentFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [InverseProperty("AddressLocationLeaseLegalFeesIcePaymentFKs")]
        [ForeignKey("LegalFeesIcePaymentFK")]
        public virtual IcePayment IcePaymentLegalFeesIcePaymentFK
        {
            get
            {
                return (this.LegalFeesIcePaymentFK.HasValue) ? _IcePaymentLegalFeesIcePaymentFK ?? (this._IcePaymentLegalFeesIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + this.LegalFeesIcePaymentFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("WhtIcePaymentFK")]
        [InverseProperty("AddressLocationLeaseWhtIcePaymentFKs")]
        public virtual IcePayment IcePaymentWhtIcePaymentFK
        {
            get
            {
                return (this.WhtIcePaymentFK.HasValue) ? _IcePaymentWhtIcePaymentFK ?? (this._IcePaymentWhtIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + this.WhtIcePaymentFK.ToString()).FirstOrDefault()) : null;
            }
        }
        /// <summary>
        /// Static and shared by every instance and request. It can be set from outside, but only
        /// this class can read it. The value is put verbatim after EXEC in every command builder
        /// below, so changing it changes all of them at once.
        /// </summary>
        public static string SysDataSP { private get; set; } = "(select dbo.getSysData())";

        /// <summary>
        /// Returns command text and does not execute it. Arguments in order: the fixed list name
        /// 'ALLAddressLocationLease', null, the session user id (default "0"), the session id
        /// wrapped by SingleQuotesExceptNull, the search text passed through valNull, then page
        /// number and page size. For example, ALL("", 2, 25) ends in ", 2, 25". Invariant culture
        /// keeps the numbers as plain digits in any server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'ALLAddressLocationLease', null, " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Same leading arguments as ALL, but the caller's id goes where ALL puts the page
            // number, and no further argument follows.
            return "EXEC " + SysDataSP + " 'ALLAddressLocationLease', null, " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Passes 999999 in the sixth position with the id seventh. RowPrevious and RowNext use
            // the same layout with -1 and 1, so the four row methods differ only in that sixth
            // argument and in whether the id comes after it.
            return "EXEC " + SysDataSP + " 'ALLAddressLocationLease', null, " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 999999, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowNext except for -1 in place of 1 before the id, for example "…, -1,
            // 42" for id 42.
            return "EXEC " + SysDataSP + " 'ALLAddressLocationLease', null, " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Emits "…, 1, <id>". The id is formatted with invariant culture, like the paging
            // numbers in ALL.
            return "EXEC " + SysDataSP + " 'ALLAddressLocationLease', null, " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
