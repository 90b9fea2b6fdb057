/*
 * Data model for one guest stay row, which also builds its own SQL and text forms. Scalar
 * properties mirror table columns. Four parent objects are loaded on demand by the relationship
 * properties through DTO queries and cached in private fields, and child ratings are fetched fresh
 * on every call. ToStringUrlParameters produces the base string that ToString, ToStringJson and
 * ToStringUrl reshape with Replace calls. The static SP methods only compose EXEC text for the
 * configured procedure and do not run it.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    // ***********************************************************
    //   GuestStay
    // ***********************************************************
    [Table("tbGuestStay", Schema = "dbo")]
    public class GuestStay
    {
        /// <summary>
        /// Cache for GuestRegistrationGuestRegistrationFK; null until that property first finds a
        /// row.
        /// </summary>
        private GuestRegistration GuestRegistration_KGuestRegistrationFK;
        private HotelRoom HotelRoom_KHotelRoomFK;
        private BillingServiceItem BillingServiceItem_KBillingServiceItemFK;
        private Customer Customer_KBillTo;

        /// <summary>
        /// Leaves every key at 0 and every nullable at null, so the parent properties return null
        /// until keys are set.
        /// </summary>
        public GuestStay()
        {
        }

        /// <summary>
        /// Identity column filled by the database, so a new unsaved stay has 0 here.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The attribute names the navigation property that this key loads.
        /// </summary>
        [Required]
        [Display(Name = "Guest Registration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("GuestRegistrationGuestRegistrationFK")]
        public int GuestRegistrationFK { get; set; }

        [Required]
        [Display(Name = "Hotel Room")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int HotelRoomFK { get; set; }

        #region "Custome Model Props"
        /// <summary>
        /// Required and non-nullable, so Checkin is always written into the text forms, even when
        /// it is the default date.
        /// </summary>
        [DataType(DataType.Date)]
        [Required]
        [Display(Name = "Checkin")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime Checkin { get; set; }

        [Display(Name = "Room Rate")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RoomRate { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Checkout")]
        public DateTime? Checkout { get; set; }

        [Display(Name = "Extended Checkout?")]
        [Required]
        public bool IsExtendedCheckout { get; set; }

        [Display(Name = "Billing Service Item")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillingServiceItemFK { get; set; }

        [Display(Name = "Bill To")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillTo { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden input so the value round-trips through edit forms unchanged.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion

        public string _ModelName => "GuestStay";

        public string _TableName => "tbGuestStay";

        /// <summary>
        /// Selects every column with no filter; callers append their own WHERE text.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM tbGuestStay";

        public override string ToString()
        {
            // Turns each "&" separator into nothing, so the result is
            // "[EntryID=...HotelRoomFK=...]" with fields run together; any "?" or "&" inside Notes
            // or SysRef is also changed or removed.
            return ToStringUrlParameters().Replace("?", "&").Replace("GuestStay&", "[").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so parent objects are loaded and nested. Each "="
            // becomes the two characters :"" and each "&" becomes a comma, for example
            // EntryID="+encodeURIComponent(5)+" becomes EntryID:""+encodeURIComponent(5)+". An "="
            // inside a value is rewritten too.
            return ToStringUrlParameters(withParents).Replace("?", "&").Replace("GuestStay&", "[").Replace("=", @":""""").Replace("&", ",");
        }

        /// <summary>
        /// Every value is wrapped as "+encodeURIComponent(value)+", text meant to be spliced into a
        /// quoted script string. Fields end with "&amp;", and the whole result is enclosed in "["
        /// and "]".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var ipName = "[";
            // For EntryID 0 the key is still written, as "?EntryID=&", but with an empty value.
            ipName += "?EntryID=" + (EntryID >= 1 ? "\"+encodeURIComponent(" + (EntryID.ToString()) + ")+\"" : "") + "&";
            // A key below 1 drops the field entirely. With withParents set, the parent's own
            // string is nested in brackets. That loads the parent, and a missing row makes the
            // nested call run on null and throw.
            ipName += (GuestRegistrationFK < 1 ? "" : withParents ? "GuestRegistrationFK=GuestRegistration[" + GuestRegistrationGuestRegistrationFK.ToStringUrlParameters(withParents) + "]&" : "GuestRegistrationFK=\"+encodeURIComponent(" + GuestRegistrationFK.ToString() + ")+\"&");
            ipName += (HotelRoomFK < 1 ? "" : withParents ? "HotelRoomFK=HotelRoom[" + HotelRoomHotelRoomFK.ToStringUrlParameters(withParents) + "]&" : "HotelRoomFK=\"+encodeURIComponent(" + HotelRoomFK.ToString() + ")+\"&");
            // DateTime.ToString uses the current culture's format here, not the dd-MMM-yyyy
            // display format.
            ipName += "Checkin=" + "\"+encodeURIComponent(" + Checkin.ToString() + ")+\"" + "&";
            // Null nullables keep their key with an empty value, for example "RoomRate=&". The ==
            // "null" test only matters if ToString returns that literal text.
            ipName += "RoomRate=" + (RoomRate == null || RoomRate.ToString() == "null" ? "" : "\"+encodeURIComponent(" + RoomRate.ToString() + ")+\"") + "&";
            ipName += "Checkout=" + (Checkout == null || Checkout.ToString() == "null" ? "" : "\"+encodeURIComponent(" + Checkout.ToString() + ")+\"") + "&";
            ipName += "IsExtendedCheckout=" + "\"+encodeURIComponent(" + IsExtendedCheckout.ToString() + ")+\"" + "&";
            // The nullable keys are tested against null rather than below 1, so a value of 0 is
            // still written, and with withParents it triggers a parent lookup.
            ipName += (BillingServiceItemFK == null ? "" : withParents ? "BillingServiceItemFK=BillingServiceItem[" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "]&" : "BillingServiceItemFK=\"+encodeURIComponent(" + BillingServiceItemFK.ToString() + ")+\"&");
            ipName += (BillTo == null ? "" : withParents ? "BillTo=BillTo[" + CustomerBillTo.ToStringUrlParameters(withParents) + "]&" : "BillTo=\"+encodeURIComponent(" + BillTo.ToString() + ")+\"&");
            // Notes is inserted raw, with no quoting or escaping of its own.
            ipName += "Notes=" + (string.IsNullOrEmpty(Notes) ? "" : "\"+encodeURIComponent(" + Notes + ")+\"") + "&";
            ipName += "CreatedBy=" + (CreatedBy == null || CreatedBy.ToString() == "null" ? "" : "\"+encodeURIComponent(" + CreatedBy.ToString() + ")+\"") + "&";
            ipName += "CreatedOn=" + (CreatedOn == null || CreatedOn.ToString() == "null" ? "" : "\"+encodeURIComponent(" + CreatedOn.ToString() + ")+\"") + "&";
            ipName += "UpdatedBy=" + (UpdatedBy == null || UpdatedBy.ToString() == "null" ? "" : "\"+encodeURIComponent(" + UpdatedBy.ToString() + ")+\"") + "&";
            ipName += "UpdatedOn=" + (UpdatedOn == null || UpdatedOn.ToString() == "null" ? "" : "\"+encodeURIComponent(" + UpdatedOn.ToString() + ")+\"") + "&";
            ipName += "IsDeleted=" + "\"+encodeURIComponent(" + IsDeleted.ToString() + ")+\"" + "&";
            ipName += "SysRowVersion=" + "\"+encodeURIComponent(" + SysRowVersion.ToString() + ")+\"" + "&";
            ipName += "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : "\"+encodeURIComponent(" + SysRef + ")+\"") + "&";
            ipName += "]";
            return ipName;
        }

        /// <summary>
        /// Uses the flat form without parents. Removing the brackets and "&amp;" leaves a string
        /// that starts with "?EntryID=".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("&", "");
        }

        #region "Relationship Model Props"
        /// <summary>
        /// sqlFilter is appended directly after the id, so it must begin with a space. For example,
        /// EntryID 7 with " AND IsDeleted = 0" gives "... WHERE GuestStayFK = 7 AND IsDeleted = 0".
        /// No result is cached, so each call queries again.
        /// </summary>
        public async virtual Task<ICollection<GuestRating>> GuestRatingGuestStayFKs(string sqlFilter = "")
        {
            return DTO.GuestRating_X("SELECT * FROM tbGuestRating WHERE GuestStayFK = " + EntryID.ToString() + sqlFilter);
        }
        #endregion

        #region "Relationship Object Props"
        [ForeignKey("GuestRegistrationFK")]
        [InverseProperty("GuestStayGuestRegistrationFKs")]
        public virtual GuestRegistration GuestRegistrationGuestRegistrationFK { get
            {
                // The first successful read stores the row in the field, and later reads return it
                // without a query even if GuestRegistrationFK changes. If no row matches,
                // FirstOrDefault gives null and the next read queries again.
                return GuestRegistrationFK < 1 ? null : (GuestRegistration_KGuestRegistrationFK ?? (GuestRegistration_KGuestRegistrationFK = DTO.GuestRegistration_X("SELECT * FROM tbGuestRegistration WHERE EntryID =  " + GuestRegistrationFK.ToString()).FirstOrDefault()));
            }
        }

        [InverseProperty("GuestStayBillingServiceItemFKs")]
        [ForeignKey("BillingServiceItemFK")]
        public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK { get
            {
                // A null key returns null; any other value, including 0, runs a lookup.
                return BillingServiceItemFK == null ? null : (BillingServiceItem_KBillingServiceItemFK ?? (BillingServiceItem_KBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID =  " + BillingServiceItemFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("HotelRoomFK")]
        [InverseProperty("GuestStayHotelRoomFKs")]
        public virtual HotelRoom HotelRoomHotelRoomFK { get
            {
                // Same caching as the registration parent, with keys below 1 giving null.
                return HotelRoomFK < 1 ? null : (HotelRoom_KHotelRoomFK ?? (HotelRoom_KHotelRoomFK = DTO.HotelRoom_X("SELECT * FROM tbHotelRoom WHERE EntryID =  " + HotelRoomFK.ToString()).FirstOrDefault()));
            }
        }

        [InverseProperty("GuestStayBillTos")]
        [ForeignKey("BillTo")]
        public virtual Customer CustomerBillTo { get
            {
                // The key is named BillTo rather than following the ...FK pattern, but it loads
                // and caches the same way.
                return BillTo == null ? null : (Customer_KBillTo ?? (Customer_KBillTo = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID =  " + BillTo.ToString()).FirstOrDefault()));
            }
        }
        #endregion

        #region "SP Rows"
        /// <summary>
        /// The getter is private, so only this class reads the name, but outside code can set it to
        /// point every generated EXEC at another procedure.
        /// </summary>
        public static string SysDataSP { private get; set; } = "_GuestStay";

        /// <summary>
        /// Returns command text only. The user id is inserted as returned by the session, and the
        /// session id is passed through SingleQuotesExceptNull. The search text goes through
        /// valNull, and the page values go in as plain numbers.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // EXEC _GuestStay @UserEntryID = ?, @SessionID = ?, @Search = ?, @PageNo = ?, @PageSize = ? 
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
             ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString() + ", @PageSize = " + pageSize.ToString();
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = -2, @PageSize = " + id.ToString();
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                    ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = 2, @PageSize = " + id.ToString();
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                              ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = -1, @PageSize = " + id.ToString();
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                                              ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = 1, @PageSize = " + id.ToString();
        }
        #endregion
    }
}
