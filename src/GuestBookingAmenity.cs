/*
 * Maps one row of tbGuestBookingAmenity for data-annotation validation and MVC display, linking a
 * booker, an amenity, an optional bill-to customer and an optional billing service item. Each
 * linked record is loaded on first read of its navigation property through a DTO query keyed by
 * the foreign-key value, then kept in a private field for the life of the instance.
 * ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl
 * reshape its output. The static ALL and Row* methods build EXEC command text for the procedure
 * named by SysDataSP, passing the session user and session id along with search, paging or
 * row-navigation arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    [Table("tbGuestBookingAmenity", Schema = "dbo")]
    public class GuestBookingAmenity
    {
        public GuestBookingAmenity()
        {

        }

        /// <summary>
        /// Assigned by the database identity; ToStringUrlParameters leaves out the EntryID pair
        /// while the value is below 1.
        /// </summary>
        [Key]
		[Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } 

        /// <summary>
        /// A non-nullable int, so 0 stands for no link: NoncorporateBookedBy then returns null and
        /// the serializer skips this field.
        /// </summary>
        [ForeignKey("NoncorporateBookedBy")]
		[Display(Name = "Booked By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        public int BookedBy { get; set; } 

        [Display(Name = "Hotel Amenity")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
        public int HotelAmenityFK { get; set; } 

        /// <summary>
        /// When null, Quantity is left out of the serialized string rather than written as empty.
        /// </summary>
        [Display(Name = "Quantity")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Quantity { get; set; } 

        [Display(Name = "Notes")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; } 

        /// <summary>
        /// DateStarted is always serialized, while DateStopped is written only when it has a value.
        /// </summary>
        [Display(Name = "Date Started")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [DataType(DataType.Date)]
        public DateTime DateStarted { get; set; } 

        [Display(Name = "Date Stopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped { get; set; } 

        [Display(Name = "Bill To")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillTo { get; set; } 

        [Display(Name = "Billing Service Item")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillingServiceItemFK { get; set; } 

        [Display(Name = "Created By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; } 

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } 

        [Display(Name = "Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } 

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; } 

        [Display(Name = "Deleted?")]
		[Required]
        public bool IsDeleted { get; set; } 

        /// <summary>
        /// SysRowVersion is hidden in forms but always serialized, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; } 

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; } 

		/// <summary>
		/// Cache for NoncorporateBookedBy; a query that finds no row leaves it null, so the next
		/// read queries again.
		/// </summary>
		private Noncorporate noncorporateBookedBy;

		/// <summary>
		/// With BookedBy below 1 it returns null without querying; otherwise it returns the cached
		/// object or runs the query and caches the first row, e.g. BookedBy = 7 selects from
		/// tbNoncorporate WHERE EntryID = 7.
		/// </summary>
		[ForeignKey("BookedBy")]
		[InverseProperty("GuestBookingAmenityBookedBys")]
		public virtual Noncorporate NoncorporateBookedBy { get { return BookedBy < 1 ? null : noncorporateBookedBy != null ? noncorporateBookedBy : noncorporateBookedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + BookedBy.ToString()).FirstOrDefault(); } }

		private HotelAmenity hotelAmenityHotelAmenityFK;

		/// <summary>
		/// Same pattern as NoncorporateBookedBy: HotelAmenityFK below 1 gives null, and any other
		/// value queries tbHotelAmenity once and caches the result.
		/// </summary>
		[ForeignKey("HotelAmenityFK")]
		[InverseProperty("GuestBookingAmenityHotelAmenityFKs")]
		public virtual HotelAmenity HotelAmenityHotelAmenityFK { get { return HotelAmenityFK < 1 ? null : hotelAmenityHotelAmenityFK != null ? hotelAmenityHotelAmenityFK : hotelAmenityHotelAmenityFK = DTO.HotelAmenity_X("SELECT * FROM tbHotelAmenity WHERE EntryID = " + HotelAmenityFK.ToString()).FirstOrDefault(); } }

		private Customer customerBillTo;

		/// <summary>
		/// Guards with HasValue rather than a below-1 test, so BillTo = 0 still runs the tbCustomer
		/// query.
		/// </summary>
		[ForeignKey("BillTo")]
		[InverseProperty("GuestBookingAmenityBillTos")]
		public virtual Customer CustomerBillTo { get { return !BillTo.HasValue ? null : customerBillTo != null ? customerBillTo : customerBillTo = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + BillTo.ToString()).FirstOrDefault(); } }

		private BillingServiceItem billingServiceItemBillingServiceItemFK;

		/// <summary>
		/// Like CustomerBillTo, only a null BillingServiceItemFK skips the tbBillingServiceItem
		/// lookup.
		/// </summary>
		[ForeignKey("BillingServiceItemFK")]
		[InverseProperty("GuestBookingAmenityBillingServiceItemFKs")]
		public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK { get { return !BillingServiceItemFK.HasValue ? null : billingServiceItemBillingServiceItemFK != null ? billingServiceItemBillingServiceItemFK : billingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID = " + BillingServiceItemFK.ToString()).FirstOrDefault(); } }

		public string _ModelName { get { return "GuestBookingAmenity"; } }
		public string _TableName { get { return "tbGuestBookingAmenity"; } }
		/// <summary>
		/// The text ends in WHERE, so the caller must append a condition before running it.
		/// </summary>
		public string _SelectSQL { get { return "SELECT EntryID FROM tbGuestBookingAmenity (NOLOCK) WHERE "; } }

		public override string ToString()
        {
            // Turns "&amp;" into "&", then strips every '?' and '&', including any inside Notes or
            // SysRef, so the pairs run together, e.g. "EntryID=5BookedBy=3DateStarted=...".
            return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "&").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so each linked record is nested through its own
            // ToStringUrlParameters and its leading '?' is stripped, giving e.g.
            // "EntryID=5&NoncorporateBookedBy=EntryID=7&...&".
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&amp;", "&");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every pair ends in '&', so the result carries a trailing '&'. With withParents set,
            // a foreign key is replaced by its loaded parent's parameters, which can trigger the
            // lazy queries. Dates and IsDeleted use the current culture's default ToString.
            return "?"
			+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
			+ (BookedBy < 1 ? "" : withParents ? "NoncorporateBookedBy=" + NoncorporateBookedBy.ToStringUrlParameters(withParents) + "&" : "BookedBy=" + BookedBy.ToString() + "&")
			+ (HotelAmenityFK < 1 ? "" : withParents ? "HotelAmenityHotelAmenityFK=" + HotelAmenityHotelAmenityFK.ToStringUrlParameters(withParents) + "&" : "HotelAmenityFK=" + HotelAmenityFK.ToString() + "&")
			+ (!Quantity.HasValue ? "" : "Quantity=" + Quantity.ToString() + "&")
			+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" +  Notes + "&")
			+ "DateStarted=" + DateStarted.ToString() + "&"
			+ (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&")
			+ (!BillTo.HasValue ? "" : withParents ? "CustomerBillTo=" + CustomerBillTo.ToStringUrlParameters(withParents) + "&" : "BillTo=" + BillTo.ToString() + "&")
			+ (!BillingServiceItemFK.HasValue ? "" : withParents ? "BillingServiceItemBillingServiceItemFK=" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "&" : "BillingServiceItemFK=" + BillingServiceItemFK.ToString() + "&")
			+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
			+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
			+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
			+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
			+ "IsDeleted=" + IsDeleted.ToString() + "&"
			+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" +  SysRef + "&")
			+ "";
        }

        public string ToStringUrl()
        {
            // Unlike ToString it does not first collapse "&amp;", so a value holding "&amp;" keeps
            // "amp;" after the '&' characters are removed.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Static, so one value serves every instance; it names the procedure run by ALL and the
        /// Row* methods.
        /// </summary>
        private static string sysDataSP = "dbo.erpSysData";

        public static string SysDataSP
        {
            // The getter is private, so only this class can read the name, while any caller can
            // replace it through the setter.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Defaults to page 1 with 25 rows; page numbers use the invariant culture so they stay
            // plain digits in the command text.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchValue = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Passes id as @RowFirst; the other Row* builders differ only in which named parameter
            // carries the id.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchValue = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same command as RowFirst but with the id bound to @RowLast.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchValue = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Binds the id to @RowPrevious, with the same session and search arguments as the
            // other builders.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchValue = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Binds the id to @RowNext; the search text is sent through Utils.valNull as in the
            // other builders.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchValue = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }


	}
}
