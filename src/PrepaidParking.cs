/*
 * Maps one row of the tbPrepaidParking table to an entity whose attributes drive MVC form
 * validation and display, and builds SQL text for reading it and its related rows. Scalar id
 * columns hold foreign keys, and each has a navigation property that queries the referenced row
 * through a DTO helper on first access and caches it in a private field. ToStringUrlParameters
 * writes the fields that are set as query-string pairs, and ToString, ToStringJson and ToStringUrl
 * reshape that output with character replacements. Static methods compose EXEC statements for the
 * stored procedure named by SysDataSP, passing a method code, the session user and session id,
 * search text and either paging values or a row id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Web.Mvc;
namespace ErpWeb.Services.Models  {
    [Table(name: "tbPrepaidParking", Schema = "dbo")]
    public partial class PrepaidParking
    {
        /// <summary>
        /// The database assigns this identity key. ToStringUrlParameters leaves it out when it is
        /// below 1, so an entity that has not been saved yet (0) emits no EntryID pair.
        /// </summary>
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity), Key, Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }
        /// <summary>
        /// Required. Like EntryID, it is left out of the URL parameters when it is below 1.
        /// </summary>
        [Required,Display(Name = "Parking ID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 ParkingID { get; set; }
        /// <summary>
        /// When this id is null, PrepaidParkingZonePrepaidParkingZoneFK returns null without
        /// querying, and the zone is left out of the URL parameters.
        /// </summary>
        [ForeignKeyAttribute("PrepaidParkingZonePrepaidParkingZoneFK"), Display(Name = "Prepaid Parking Zone"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PrepaidParkingZoneFK { get; set; }
        [Display(Name = "Prepaid Duration"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PrepaidDurationFK { get; set; }
        /// <summary>
        /// Shown and edited as day, abbreviated month name and four-digit year.
        /// </summary>
        [Display(Name = "End Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Holds the entryID of a tbCustomerPhone row rather than a phone number.
        /// CustomerPhoneAuthorisedPhone resolves it.
        /// </summary>
        [Display(Name = "Authorised Phone"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AuthorisedPhone { get; set; }
        /// <summary>
        /// Formatted with two decimals in both display and edit mode. A value of exactly 0 is left
        /// out of the URL parameters.
        /// </summary>
        [Required, DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name = "Face Value")]
        public Decimal FaceValue { get; set; }
        /// <summary>
        /// Same formatting and zero rule as FaceValue.
        /// </summary>
        [Required, DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency), Display(Name = "Discounted Value")]
        public Decimal DiscountedValue { get; set; }
        [Display(Name = "Currency"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CurrencyFK { get; set; }
        [Display(Name = "Bill Details"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? BillDetailsFK { get; set; }
        /// <summary>
        /// This id and PostingChartDiscountedValueFK both point into tbPostingChart. Each has its
        /// own cache field, so the two resolve and cache independently.
        /// </summary>
        [Display(Name = "Posting Chart Face Value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PostingChartFaceValueFK { get; set; }
        [Display(Name = "Posting Chart Discounted Value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PostingChartDiscountedValueFK { get; set; }
        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Always written to the URL parameters, including when false.
        /// </summary>
        [Required,Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so that it round-trips through a form post. Always written to
        /// the URL parameters, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
        public Int64 SysRowVersion { get; set; }
        /// <summary>
        /// Limited to 150 characters. It is left out of the URL parameters when it is null or
        /// empty.
        /// </summary>
        [MaxLengthAttribute(150), Display(Name = "Sys Ref")]
        public String SysRef { get; set; }
        // Columns read by BusinessLogic.ParkingZoneRate-ParkingZoneCoverage.cs that no file declared.
        public int HoaMembershipFK { get; set; }
        /// <summary>
        /// None of these columns take part in ToStringUrlParameters. The non-nullable ones keep 0
        /// or DateTime.MinValue until they are set.
        /// </summary>
        public bool? IsActive { get; set; }
        public string Notes { get; set; }
        public int? ParkingLocationFK { get; set; }
        public string ParkingReferenceNumber { get; set; }
        public int? PaymentLocation { get; set; }
        public int PrepaidParkingReceiptFK { get; set; }
        public int PrepaidParkingStatusTypesFK { get; set; }
        public DateTime StartDate { get; set; }
        public string VehiclePlateNo { get; set; }
        public string VehiclePlateNumberIndia { get; set; }
        public int VehicleTypeFK { get; set; }
        
        /// <summary>
        /// Caches for the navigation properties. The getters only test the matching id for null
        /// before using a cache, so an object that has been loaded once is returned for the rest of
        /// this instance's life.
        /// </summary>
        private PrepaidParkingZone _prepaidParkingZone;
        private PrepaidDuration _prepaidDuration;
        private CustomerPhone _customerPhone;
        private Currency _currency;
        private BillDetails _billDetails;
        private PostingChart _postingChartFaceValue;
        private PostingChart _postingChartDiscountedValue;
        
        /// <summary>
        /// Fixed metadata strings. _SelectSQL equals the initial value of SysDataSP but does not
        /// follow later changes to it.
        /// </summary>
        public string _ModelName {
            get {
                return "PrepaidParking";
            }
        }
        public string _TableName {
            get {
                return "tbPrepaidParking";
            }
        }
        public string _SelectSQL {
            get {
                return "ExecSysData_PrepaidParking";
            }
        }
        /// <summary>
        /// Trace: EntryID 7, ParkingID 3, IsDeleted false and SysRowVersion 0 give
        /// "?&amp;EntryID=7&amp;ParkingID=3&amp;IsDeleted=False&amp;SysRowVersion=0". Removing "?"
        /// and swapping "&amp;" for "|" and "=" for ":" yields
        /// "|EntryID:7|ParkingID:3|IsDeleted:False|SysRowVersion:0", with a leading pipe. The swaps
        /// also change those characters inside values such as SysRef.
        /// </summary>
        public override string ToString() {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "|").Replace("=", ":");
        }
        
        
        /// <summary>
        /// Defaults to withParents true, so every set foreign key triggers a lookup and embeds the
        /// referenced object's own parameter string. After the same swaps as ToString, "%2F" and
        /// "%22" are turned back into "/" and a double quote.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "|").Replace("=", ":").Replace("%2F", "/").Replace("%22", "\"");
        }
        
        
        /// <summary>
        /// Each field is added as "&amp;Name=value" only when it is set. Ints below 1, nulls,
        /// decimal zeros and empty strings are skipped, while IsDeleted and SysRowVersion are
        /// always written. With withParents, each set foreign key is replaced by "&amp;NavName="
        /// plus the parent's own string and a trailing "&amp;". That reads the navigation property
        /// and may query the database, and a parent lookup that finds no row leaves a null on which
        /// ToStringUrlParameters is called, which throws. Dates and decimals are converted with the
        /// current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "?" + (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID + "") + (this.ParkingID < 1 ? "" : "&ParkingID=" + this.ParkingID + "") + (!this.PrepaidParkingZoneFK.HasValue ? "" : (withParents ? "&PrepaidParkingZonePrepaidParkingZoneFK=" + this.PrepaidParkingZonePrepaidParkingZoneFK.ToStringUrlParameters(withParents) + "&" : "&PrepaidParkingZoneFK=" + this.PrepaidParkingZoneFK + "")) + (!this.PrepaidDurationFK.HasValue ? "" : (withParents ? "&PrepaidDurationPrepaidDurationFK=" + this.PrepaidDurationPrepaidDurationFK.ToStringUrlParameters(withParents) + "&" : "&PrepaidDurationFK=" + this.PrepaidDurationFK + "")) + (!this.EndDate.HasValue ? "" : "&EndDate=" + this.EndDate + "") + (!this.AuthorisedPhone.HasValue ? "" : (withParents ? "&CustomerPhoneAuthorisedPhone=" + this.CustomerPhoneAuthorisedPhone.ToStringUrlParameters(withParents) + "&" : "&AuthorisedPhone=" + this.AuthorisedPhone + "")) + (this.FaceValue == 0 ? "" : "&FaceValue=" + this.FaceValue + "") + (this.DiscountedValue == 0 ? "" : "&DiscountedValue=" + this.DiscountedValue + "") + (!this.CurrencyFK.HasValue ? "" : (withParents ? "&CurrencyCurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "&CurrencyFK=" + this.CurrencyFK + "")) + (!this.BillDetailsFK.HasValue ? "" : (withParents ? "&BillDetailsBillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "&BillDetailsFK=" + this.BillDetailsFK + "")) + (!this.PostingChartFaceValueFK.HasValue ? "" : (withParents ? "&PostingChartPostingChartFaceValueFK=" + this.PostingChartPostingChartFaceValueFK.ToStringUrlParameters(withParents) + "&" : "&PostingChartFaceValueFK=" + this.PostingChartFaceValueFK + "")) + (!this.PostingChartDiscountedValueFK.HasValue ? "" : (withParents ? "&PostingChartPostingChartDiscountedValueFK=" + this.PostingChartPostingChartDiscountedValueFK.ToStringUrlParameters(withParents) + "&" : "&PostingChartDiscountedValueFK=" + this.PostingChartDiscountedValueFK + "")) + (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy + "") + (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn + "") + (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy + "") + (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn + "") + "&IsDeleted=" + this.IsDeleted + "&SysRowVersion=" + this.SysRowVersion + "" + (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "") + "";
        }
        /// <summary>
        /// Uses the default withParents false and removes "?" and "&amp;" without inserting a
        /// separator, so pairs run together, for example "EntryID=7ParkingID=3IsDeleted=False".
        /// </summary>
        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        
        /// <summary>
        /// Queries by entryID and takes FirstOrDefault. When no row matches, null is stored, so the
        /// next access queries again. Once a row is found, it is reused.
        /// </summary>
        [ForeignKeyAttribute("PrepaidParkingZoneFK"), InverseProperty("PrepaidParkingPrepaidParkingZoneFKs")]
        public virtual PrepaidParkingZone PrepaidParkingZonePrepaidParkingZoneFK {
            get {
                return this.PrepaidParkingZoneFK == null ? null : this._prepaidParkingZone ?? (this._prepaidParkingZone = DTO.PrepaidParkingZone_X("SELECT * FROM tbPrepaidParkingZone WHERE entryID=" + this.PrepaidParkingZoneFK + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// Same lookup and caching pattern as the zone property, against tbPrepaidDuration.
        /// </summary>
        [ForeignKeyAttribute("PrepaidDurationFK"), InverseProperty("PrepaidParkingPrepaidDurationFKs")]
        public virtual PrepaidDuration PrepaidDurationPrepaidDurationFK {
            get {
                return this.PrepaidDurationFK == null ? null : this._prepaidDuration ?? (this._prepaidDuration = DTO.PrepaidDuration_X("SELECT * FROM tbPrepaidDuration WHERE entryID=" + this.PrepaidDurationFK + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// Looks up tbCustomerPhone by entryID equal to AuthorisedPhone, using the same caching
        /// pattern.
        /// </summary>
        [ForeignKeyAttribute("AuthorisedPhone"), InverseProperty("PrepaidParkingAuthorisedPhones")]
        public virtual CustomerPhone CustomerPhoneAuthorisedPhone {
            get {
                return this.AuthorisedPhone == null ? null : this._customerPhone ?? (this._customerPhone = DTO.CustomerPhone_X("SELECT * FROM tbCustomerPhone WHERE entryID=" + this.AuthorisedPhone + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// Same lookup and caching pattern, against tbCurrency.
        /// </summary>
        [ForeignKeyAttribute("CurrencyFK"), InverseProperty("PrepaidParkingCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK {
            get {
                return this.CurrencyFK == null ? null : this._currency ?? (this._currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE entryID=" + this.CurrencyFK + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// Same lookup and caching pattern, against tbBillDetails.
        /// </summary>
        [ForeignKeyAttribute("BillDetailsFK"), InverseProperty("PrepaidParkingBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK {
            get {
                return this.BillDetailsFK == null ? null : this._billDetails ?? (this._billDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE entryID=" + this.BillDetailsFK + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// Resolves the face-value posting chart into _postingChartFaceValue.
        /// </summary>
        [ForeignKeyAttribute("PostingChartFaceValueFK"), InverseProperty("PrepaidParkingPostingChartFaceValueFKs")]
        public virtual PostingChart PostingChartPostingChartFaceValueFK {
            get {
                return this.PostingChartFaceValueFK == null ? null : this._postingChartFaceValue ?? (this._postingChartFaceValue = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE entryID=" + this.PostingChartFaceValueFK + "").FirstOrDefault());
            }
        }
        /// <summary>
        /// Resolves the discounted-value posting chart into its own cache, so it never returns the
        /// face-value row for a different id.
        /// </summary>
        [ForeignKeyAttribute("PostingChartDiscountedValueFK"), InverseProperty("PrepaidParkingPostingChartDiscountedValueFKs")]
        public virtual PostingChart PostingChartPostingChartDiscountedValueFK {
            get {
                return this.PostingChartDiscountedValueFK == null ? null : this._postingChartDiscountedValue ?? (this._postingChartDiscountedValue = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE entryID=" + this.PostingChartDiscountedValueFK + "").FirstOrDefault());
            }
        }
        
        /// <summary>
        /// Child rows are matched on prepaidParkingFK equal to this EntryID, and the caller's
        /// sqlFilter text is appended after " AND ". Nothing is cached, so every call queries
        /// again.
        /// </summary>
        public virtual  async Task<ICollection<PrepaidParkingAttachment>> PrepaidParkingAttachmentPrepaidParkingFKs(string sqlFilter = "") {
            return DTO.PrepaidParkingAttachment_X("SELECT * FROM tbPrepaidParkingAttachment WHERE prepaidParkingFK=" + this.EntryID + "" + string.Concat(" AND ", sqlFilter));
        }
        
        /// <summary>
        /// Same pattern as the attachment query, against tbPrepaidParkingRecharge.
        /// </summary>
        public virtual  async Task<ICollection<PrepaidParkingRecharge>> PrepaidParkingRechargePrepaidParkingFKs(string sqlFilter = "") {
            return DTO.PrepaidParkingRecharge_X("SELECT * FROM tbPrepaidParkingRecharge WHERE prepaidParkingFK=" + this.EntryID + "" + string.Concat(" AND ", sqlFilter));
        }
        
        /// <summary>
        /// Same pattern as the attachment query, against tbPrepaidParkingVehicle.
        /// </summary>
        public virtual  async Task<ICollection<PrepaidParkingVehicle>> PrepaidParkingVehiclePrepaidParkingFKs(string sqlFilter = "") {
            return DTO.PrepaidParkingVehicle_X("SELECT * FROM tbPrepaidParkingVehicle WHERE prepaidParkingFK=" + this.EntryID + "" + string.Concat(" AND ", sqlFilter));
        }
        
        /// <summary>
        /// A static value with a private getter, so callers can redirect every builder below to
        /// another procedure but cannot read it. One assignment affects all instances and threads.
        /// </summary>
        public static string SysDataSP { private get; set; } = "ExecSysData_PrepaidParking";
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "EXEC " + PrepaidParking.SysDataSP + " @Method='AL',@SessionUserFk = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize =" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "") {
            return "EXEC " + PrepaidParking.SysDataSP + " @Method='R',@SessionUserFk = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " ,@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "") {
            return "EXEC " + PrepaidParking.SysDataSP + " @Method='RL',@SessionUserFk = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " ,@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + PrepaidParking.SysDataSP + " @Method='RP',@SessionUserFk = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " ,@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "") {
            return "EXEC " + PrepaidParking.SysDataSP + " @Method='RN',@SessionUserFk = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " ,@EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
    }
    
}
