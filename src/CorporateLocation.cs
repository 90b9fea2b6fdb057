/*
 * Maps one row of dbo.tbCorporateLocation and lets callers walk to related rows. Parent rows load
 * on first read of a navigation property, which builds a SELECT by string concatenation, runs it
 * through a DTO.*_X helper and caches the result in a private field. Child collections are queried
 * afresh on every call. ToStringUrlParameters is the single serializer, and ToString, ToStringJson
 * and ToStringUrl only reshape its output by text replacement. The static ALL and Row* methods
 * return EXEC command text for the procedure named by SysDataSP, built from session values; they
 * do not run it.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq.Expressions;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbCorporateLocation", Schema = "dbo")]
    public class CorporateLocation
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? corporate_location_id => EntryID;
        /// <summary>
        /// Unlike corporate_location_id, which only mirrors EntryID, this holds whatever a caller
        /// assigns.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string corporate_location_name { get; set; }

        /// <summary>
        /// Each cache is filled on the first successful read of its navigation property and is
        /// never cleared. If the key changes afterwards, the property keeps returning the row
        /// loaded first.
        /// </summary>
        private Corporate _CorporateFK;
        private AddressLocation _AddressLocationFK;
        private Customer _LandlordFK;
        private Inspection _LastInspectionFK;
        private Noncorporate _VerifiedBy;
        /// <summary>
        /// This is shared by all instances. It is placed verbatim after EXEC in every command
        /// string the static methods build.
        /// </summary>
        private static string SysDataSP = "";
        public string _ModelName { get { return "CorporateLocation"; } }
        public string _TableName { get { return "tbCorporateLocation"; } }
        /// <summary>
        /// The table is aliased as CorporateLocation, so any filter appended to this text must use
        /// that alias. Properties declared after AdjoiningStreets are not among these columns.
        /// </summary>
        public string _SelectSQL { get { return "SELECT CorporateLocation.EntryID,CorporateLocation.CorporateFK,CorporateLocation.AddressLocationFK,CorporateLocation.DateOccupied,CorporateLocation.DateVacated,CorporateLocation.IsHeadOffice,CorporateLocation.IsRegionalOffice,CorporateLocation.IsRegisteredOffice,CorporateLocation.LandlordFK,CorporateLocation.LastInspectionFK,CorporateLocation.Notes,CorporateLocation.CreatedBy,CorporateLocation.CreatedOn,CorporateLocation.UpdatedBy,CorporateLocation.UpdatedOn,CorporateLocation.IsDeleted,CorporateLocation.SysRowVersion,CorporateLocation.SysRef,CorporateLocation.LocationName,CorporateLocation.AddressVerified,CorporateLocation.VerifiedBy,CorporateLocation.AdjoiningStreets FROM dbo.tbCorporateLocation AS CorporateLocation"; } }
        /// <summary>
        /// Values below 1 count as "no row": the serializer writes EntryID=null for them.
        /// </summary>
        public int EntryID { get; set; }
        public int CorporateFK { get; set; }
        /// <summary>
        /// A key below 1 returns null without a query. Otherwise, with CorporateFK=7, the getter
        /// runs "SELECT * FROM tbCorporate WHERE EntryID=7" and keeps the first row. If no row
        /// comes back, the cache stays null and the next read queries again.
        /// </summary>
        [ForeignKey("CorporateFK"), InverseProperty("CorporateLocationCorporateFKs")]
        public virtual Corporate CorporateCorporateFK { get { return CorporateFK < 1 ? null : (_CorporateFK == null ? _CorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK.ToString()).FirstOrDefault() : _CorporateFK); } }
        public int AddressLocationFK { get; set; }
        [ForeignKey("AddressLocationFK"), InverseProperty("CorporateLocationAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK { get { return AddressLocationFK < 1 ? null : (_AddressLocationFK == null ? _AddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault() : _AddressLocationFK); } }
        public DateTime DateOccupied { get; set; }
        public DateTime? DateVacated { get; set; }
        public bool IsHeadOffice { get; set; }
        public bool IsRegionalOffice { get; set; }
        public bool IsRegisteredOffice { get; set; }
        public int? LandlordFK { get; set; }
        /// <summary>
        /// Nullable keys are tested against null rather than below 1, so LandlordFK=0 still issues
        /// a query for EntryID=0.
        /// </summary>
        [ForeignKey("LandlordFK"), InverseProperty("CorporateLocationLandlordFKs")]
        public virtual Customer CustomerLandlordFK { get { return LandlordFK == null ? null : (_LandlordFK == null ? _LandlordFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + LandlordFK.ToString()).FirstOrDefault() : _LandlordFK); } }
        public int? LastInspectionFK { get; set; }
        [ForeignKey("LastInspectionFK"), InverseProperty("CorporateLocationLastInspectionFKs")]
        public virtual Inspection InspectionLastInspectionFK { get { return LastInspectionFK == null ? null : (_LastInspectionFK == null ? _LastInspectionFK = DTO.Inspection_X("SELECT * FROM tbInspection WHERE EntryID=" + LastInspectionFK.ToString()).FirstOrDefault() : _LastInspectionFK); } }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        [Timestamp]
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string LocationName { get; set; }
        public bool AddressVerified { get; set; }
        public int? VerifiedBy { get; set; }
        [ForeignKey("VerifiedBy"), InverseProperty("CorporateLocationVerifiedBys")]
        public virtual Noncorporate NoncorporateVerifiedBy { get { return VerifiedBy == null ? null : (_VerifiedBy == null ? _VerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + VerifiedBy.ToString()).FirstOrDefault() : _VerifiedBy); } }
        public string AdjoiningStreets { get; set; }
        /// <summary>
        /// Turns "?EntryID=5&amp;IsHeadOffice=True" into "EntryID:5,IsHeadOffice:True". The
        /// replacements also hit any ?, &amp; or = inside values such as Notes.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("=", ":"); }
        /* ToStringJson
         *  so that url query parameters can be made json
         */
        public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("'", @"\'").Replace("\"", "'").Replace("T00:00:00Z", "T00:00:00Z\""); }
        /// <summary>
        /// Values are inserted as they are, with no URL encoding. Dates use the current culture's
        /// DateTime.ToString format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            // With withParents true, each non-empty key is replaced by the parent's own parameter
            // string, starting with its "?". Each parent is loaded through its navigation
            // property, and the nesting repeats up the chain. The parent object must therefore
            // exist whenever its key is set. Keys that are absent are dropped entirely rather than
            // written as null.
            return $@"?EntryID={(EntryID < 1 ? "null" : EntryID.ToString())}{(CorporateFK < 1 ? "" : withParents ? $"&CorporateFK={CorporateCorporateFK.ToStringUrlParameters(withParents)}" : $"&CorporateFK={CorporateFK.ToString()}")}{(AddressLocationFK < 1 ? "" : withParents ? $"&AddressLocationFK={AddressLocationAddressLocationFK.ToStringUrlParameters(withParents)}" : $"&AddressLocationFK={AddressLocationFK.ToString()}")}&DateOccupied={DateOccupied.ToString()}&DateVacated={(DateVacated == null ? "null" : DateVacated.ToString())}&IsHeadOffice={IsHeadOffice.ToString()}&IsRegionalOffice={IsRegionalOffice.ToString()}&IsRegisteredOffice={IsRegisteredOffice.ToString()}{(LandlordFK == null ? "" : withParents ? $"&LandlordFK={CustomerLandlordFK.ToStringUrlParameters(withParents)}" : $"&LandlordFK={LandlordFK.ToString()}")}{(LastInspectionFK == null ? "" : withParents ? $"&LastInspectionFK={InspectionLastInspectionFK.ToStringUrlParameters(withParents)}" : $"&LastInspectionFK={LastInspectionFK.ToString()}")}&Notes={(string.IsNullOrEmpty(Notes) ? "null" : Notes)}&CreatedBy={(CreatedBy == null ? "null" : CreatedBy.ToString())}&CreatedOn={(CreatedOn == null ? "null" : CreatedOn.ToString())}&UpdatedBy={(UpdatedBy == null ? "null" : UpdatedBy.ToString())}&UpdatedOn={(UpdatedOn == null ? "null" : UpdatedOn.ToString())}&IsDeleted={IsDeleted.ToString()}&SysRowVersion={SysRowVersion.ToString()}&SysRef={(string.IsNullOrEmpty(SysRef) ? "null" : SysRef)}&LocationName={(string.IsNullOrEmpty(LocationName) ? "null" : LocationName)}&AddressVerified={AddressVerified.ToString()}{(VerifiedBy == null ? "" : withParents ? $"&VerifiedBy={NoncorporateVerifiedBy.ToStringUrlParameters(withParents)}" : $"&VerifiedBy={VerifiedBy.ToString()}")}&AdjoiningStreets={(string.IsNullOrEmpty(AdjoiningStreets) ? "null" : AdjoiningStreets)}";
        }
        /// <summary>
        /// Strips every "?", "&amp;" and "null" substring, including "null" inside text values, so
        /// fields run together. For example, "?EntryID=5&amp;Notes=null" becomes "EntryID=5Notes=".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("null", "").Replace("&", ""); }
        // Foreign Keys


        public virtual async Task<ICollection<AffidavitRecipient>> AffidavitRecipientCorporateLocationFKs(string sqlFilter = "")
        { return DTO.AffidavitRecipient_X("SELECT * FROM tbAffidavitRecipient WHERE CorporateLocationFK=" + this.EntryID + sqlFilter); }

        /// <summary>
        /// The filter text is appended directly after the key comparison, so it must begin with its
        /// own connector. For example, with sqlFilter " AND IsDeleted=0" and EntryID 12, the query
        /// ends "RegisteredAddressFK=12 AND IsDeleted=0". The method contains no await, so the
        /// query finishes before the Task is returned.
        /// </summary>
        public virtual async Task<ICollection<CacRegisteredAddress>> CacRegisteredAddressRegisteredAddressFKs(string sqlFilter = "")
        { return DTO.CacRegisteredAddress_X("SELECT * FROM tbCacRegisteredAddress WHERE RegisteredAddressFK=" + this.EntryID + sqlFilter); }

        /// <summary>
        /// Uses the same pattern as above, matching on CorporateLocationFK.
        /// </summary>
        public virtual async Task<ICollection<CorporateLocationAttachment>> CorporateLocationAttachmentCorporateLocationFKs(string sqlFilter = "")
        { return DTO.CorporateLocationAttachment_X("SELECT * FROM tbCorporateLocationAttachment WHERE CorporateLocationFK=" + this.EntryID + sqlFilter); }

        /// <summary>
        /// Here the child key is HotelFK, which points at this location's EntryID.
        /// </summary>
        public virtual async Task<ICollection<HotelStays>> HotelStaysHotels(string sqlFilter = "")
        { return DTO.HotelStays_X("SELECT * FROM tbHotelStays WHERE HotelFK=" + this.EntryID + sqlFilter); }

        /// <summary>
        /// Here the child key is BenefitLocationFK.
        /// </summary>
        public virtual async Task<ICollection<InsurancePlanBenefits>> InsurancePlanBenefitsBenefitLocations(string sqlFilter = "")
        { return DTO.InsurancePlanBenefits_X("SELECT * FROM tbInsurancePlanBenefits WHERE BenefitLocationFK=" + this.EntryID + sqlFilter); }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"EXEC {SysDataSP} @paramaction=1, @EmailAddress={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @paramaction=1, @EmailAddress={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @paramaction=1, @EmailAddress={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowLast={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @paramaction=1, @EmailAddress={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"EXEC {SysDataSP} @paramaction=1, @EmailAddress={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @RowNext={id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// None of the properties from here down appear in _SelectSQL or in ToStringUrlParameters.
        /// Values set on them are therefore never serialized by this class.
        /// </summary>
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public int? CodeVerifiedBy { get; set; }
        public string ContactName { get; set; }
        public DateTime? DateCodeVerified { get; set; }
        public DateTime? DateVerificationCodeSent { get; set; }
        public bool IsActive { get; set; }
        public bool IsBranch { get; set; }
        public string LocationImageFileName { get; set; }
        public string LocationRef { get; set; }
        public int? LocationTypeFK { get; set; }
        public string Name { get; set; }
        public string PostCode { get; set; }
        public string StoreReferenceNumber { get; set; }
        public string StreetName { get; set; }
        public string Surbub { get; set; } // read by BusinessLogic.CorporateIdentification-CorporateLocation.cs
        public int? TownCityStateFK { get; set; }
        public string VerificationCode { get; set; }
        public int? StreetNo { get; set; }
        public int? UnitNo { get; set; }
    }
}
