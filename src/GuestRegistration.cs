/*
 * Defines the guest registration entity mapped to dbo.tbGuestRegistration, plus a companion search
 * model. Each registration points to one guest booking and one guest, and optionally to an
 * identification record and a bill-to customer. Parent records load lazily through DTO lookups and
 * are cached in private fields. Child collections are fetched again on every call, using SQL text
 * that carries this row's EntryID. Static members build command strings for paging and record
 * navigation from session values, and GuestRegistration_Search builds a similar string holding
 * only the range filters that were filled in.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for one registration row. The attributes drive both the Entity Framework table
    /// mapping and MVC validation and display.
    /// </summary>
    [Table("tbGuestRegistration", Schema = "dbo")]
    public class GuestRegistration
    {
        #region "Variables and Properties"

        /// <summary>
        /// Cache filled on the first successful read of GuestBookingGuestBookingFK. Once set, it is
        /// returned as is, whatever later changes are made to GuestBookingFK.
        /// </summary>
        private GuestBooking guestBooking;
        /// <summary>
        /// Cache for NoncorporateGuest, filled and kept under the same rule as guestBooking.
        /// </summary>
        private Noncorporate noncorporate;
        /// <summary>
        /// Cache for NoncorporateIdentificationGuestIdentification, filled and kept under the same
        /// rule as guestBooking.
        /// </summary>
        private NoncorporateIdentification noncorporateIdentification;
        /// <summary>
        /// Cache for CustomerBillTo, filled and kept under the same rule as guestBooking.
        /// </summary>
        private Customer customer;

        /// <summary>
        /// The database assigns this identity value. ToStringUrlParameters writes the id only when
        /// it is 1 or more, and emits a different fragment otherwise.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get; set; } //EntryID (Primary key)

        /// <summary>
        /// The ForeignKey attribute names the navigation property rather than a column. Values
        /// below 1 make that property return null and leave the booking out of
        /// ToStringUrlParameters.
        /// </summary>
        [ForeignKey("GuestBookingGuestBookingFK")]
        [Required]      // Guest Booking
        [Display(Name = "Guest Booking")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int GuestBookingFK { get; set; } //GuestBookingFK

        /// <summary>
        /// Required, and read through NoncorporateGuest. It is not written by
        /// ToStringUrlParameters, so none of the string forms carry it.
        /// </summary>
        [Display(Name = "Guest")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int Guest { get; set; } //Guest

        /// <summary>
        /// Null means no identification. The navigation property then returns null without a query,
        /// and no fragment is emitted for it.
        /// </summary>
        [Display(Name = "Guest Identification")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GuestIdentification { get; set; } //GuestIdentification

        /// <summary>
        /// Null means no bill-to customer. CustomerBillTo then returns null and the string forms
        /// skip the field.
        /// </summary>
        [Display(Name = "Bill To")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillTo { get; set; } //BillTo

        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [MaxLength(250)]  // Notes
        public string Notes { get; set; } //Notes

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } //CreatedBy

        /// <summary>
        /// Shown as day, abbreviated month name and four-digit year, in edit forms as well as on
        /// display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]  // Created On
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; } //CreatedOn

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } //UpdatedBy

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]  // Updated On
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; } //UpdatedOn

        /// <summary>
        /// Always written by ToStringUrlParameters, including when false, through bool.ToString.
        /// </summary>
        [Required]      // Deleted?
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } //IsDeleted

        /// <summary>
        /// Rendered as a hidden input so its value makes the round trip through edit forms. It is
        /// always written by ToStringUrlParameters.
        /// </summary>
        [HiddenInput]  // Sys Row Version
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } //SysRowVersion

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]  // Sys Ref
        public string SysRef { get; set; } //SysRef
        #endregion
        #region "Map functions"
        public string _ModelName
        {
            get
            {
                return A.OTWB.B(809229);
            }
        }

        public string _TableName
        {
            get
            {
                return A.OTWB.B(809264);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return A.OTWB.B(809303);
            }
        }

        #endregion  // Map functions
        #region "To String"
        /// <summary>
        /// Uses the form without parents, then applies three replacements in order. The last one
        /// deletes every copy of the string that ToStringUrlParameters appends after most field
        /// values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }

        /// <summary>
        /// withParents defaults to true here, so each present parent is nested through its own
        /// ToStringUrlParameters, which can start DTO lookups. The five replacements run in order,
        /// and each one sees the output of the one before.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        /// <summary>
        /// Builds one fragment per field, between an opening and a closing string. Foreign keys
        /// that are below 1 or null add nothing. Null or empty Notes, audit and SysRef fields add
        /// an alternative fragment instead. With withParents true, a key is replaced by its
        /// parent's own string, recursively. If that parent lookup finds no row, the navigation
        /// property is null and the nested call throws NullReferenceException. For example, EntryID
        /// 7 with GuestBookingFK 0 yields an id fragment carrying 7 and no booking fragment.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419)
                + (this.EntryID >= 1 ? A.OTWB.B(15084) + this.EntryID + A.OTWB.B(6461) : A.OTWB.B(15109))
                + (this.GuestBookingFK < 1 ? "" : withParents ? A.OTWB.B(809419) + this.GuestBookingGuestBookingFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(809380) + this.GuestBookingFK + A.OTWB.B(6461))
                + (!this.GuestIdentification.HasValue ? "" : withParents ? A.OTWB.B(809507) + this.NoncorporateIdentificationGuestIdentification.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(809458) + this.GuestIdentification + A.OTWB.B(6461))
                + (!this.BillTo.HasValue ? "" : withParents ? A.OTWB.B(808904) + this.CustomerBillTo.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(808881) + this.BillTo + A.OTWB.B(6461))
                + (string.IsNullOrEmpty(this.Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + this.Notes + A.OTWB.B(6461))
                + (!this.CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + this.CreatedBy + A.OTWB.B(6461))
                + (!this.CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + this.CreatedOn + A.OTWB.B(6461))
                + (!this.UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + this.UpdatedBy + A.OTWB.B(6461))
                + (!this.UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + this.UpdatedOn + A.OTWB.B(6461))
                + A.OTWB.B(16108) + this.IsDeleted.ToString()
                + A.OTWB.B(16137) + this.SysRowVersion + A.OTWB.B(6461)
                + (string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461))
                + A.OTWB.B(16224);
        }

        /// <summary>
        /// Starts from the form without parents and strips the opening string, the closing string
        /// and the per-field terminator, leaving only the joined field fragments.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }

        #endregion //ToString()
        #region "Child Models"

        /// <summary>
        /// Takes a base SQL text and puts the caller's sqlFilter in place of a placeholder string.
        /// It then appends a clause carrying this EntryID and runs the result through
        /// DTO.GuestBookingAmenity. Nothing is cached, so each call reaches the data layer again.
        /// For an unsaved row, EntryID 0 is appended just the same.
        /// </summary>
        public virtual async Task<ICollection<GuestBookingAmenity>> GuestBookingAmenityGuestRegistrationFKs(string sqlFilter = "")
        {
            string _sql = A.OTWB.B(4444);
            _sql = _sql.Replace(A.OTWB.B(19296), sqlFilter);
            _sql += A.OTWB.B(16439) + this.EntryID + A.OTWB.B(530996);
            return await DTO.GuestBookingAmenity(_sql);
        }

        /// <summary>
        /// Works like GuestBookingAmenityGuestRegistrationFKs, but with a different base text, and
        /// the result comes from DTO.GuestStay.
        /// </summary>
        public virtual async Task<ICollection<GuestStay>> GuestStayGuestRegistrationFKs(string sqlFilter = "")
        {
            string _sql = A.OTWB.B(4440);
            _sql = _sql.Replace(A.OTWB.B(19296), sqlFilter);
            _sql += A.OTWB.B(16439) + this.EntryID + A.OTWB.B(530996);
            return await DTO.GuestStay(_sql);
        }
        #endregion
        #region "Parent Models"

        /// <summary>
        /// Returns null for keys below 1 without querying. Otherwise it queries DTO.GuestBooking_X
        /// with a prefix plus the key and keeps the first row. A lookup that finds nothing leaves
        /// the cache null, so the next read queries again.
        /// </summary>
        [InverseProperty("GuestRegistrationGuestBookingFKs")]
        [ForeignKey("GuestBookingFK")]
        public virtual GuestBooking GuestBookingGuestBookingFK
        {
            get
            {
                return this.GuestBookingFK >= 1 ? this.guestBooking ??
                    (this.guestBooking = DTO.GuestBooking_X(A.OTWB.B(809556) + this.GuestBookingFK).FirstOrDefault())
                : null;
            }
        }

        /// <summary>
        /// Follows the same rule as GuestBookingGuestBookingFK. Guest is required, yet a value of 0
        /// still yields null here.
        /// </summary>
        [InverseProperty("GuestRegistrationGuests")]
        [ForeignKey("Guest")]
        public virtual Noncorporate NoncorporateGuest
        {
            get
            {
                return this.Guest >= 1 ? this.noncorporate ??
                    (this.noncorporate = DTO.Noncorporate_X(A.OTWB.B(179161) + this.Guest).FirstOrDefault())
                : null;
            }
        }

        /// <summary>
        /// Tests only HasValue, not a lower bound, so a stored 0 or a negative value still sends a
        /// query. Misses are not cached.
        /// </summary>
        [InverseProperty("GuestRegistrationGuestIdentifications")]
        [ForeignKey("GuestIdentification")]
        public virtual NoncorporateIdentification NoncorporateIdentificationGuestIdentification
        {
            get
            {
                return this.GuestIdentification.HasValue ? this.noncorporateIdentification ??
                    (this.noncorporateIdentification = DTO
                        .NoncorporateIdentification_X(A.OTWB.B(434087) + this.GuestIdentification).FirstOrDefault())
                : null;
            }
        }

        /// <summary>
        /// Same pattern as NoncorporateIdentificationGuestIdentification, using DTO.Customer_X and
        /// the BillTo value.
        /// </summary>
        [InverseProperty("GuestRegistrationBillTos")]
        [ForeignKey("BillTo")]
        public virtual Customer CustomerBillTo
        {
            get
            {
                return this.BillTo.HasValue ? this.customer ??
                    (this.customer = DTO.Customer_X(A.OTWB.B(182262) + this.BillTo).FirstOrDefault())
                : null;
            }
        }

        #endregion
        #region "SP from model"

        /// <summary>
        /// Static, so one value is shared by every instance and request in the process. Setting
        /// SysDataSP changes the string used by ALL and every Row method from then on.
        /// </summary>
        private static System.String sysDataSP = A.OTWB.B(809659);

        /// <summary>
        /// The getter is private, so only this class can read the value back. Outside code can only
        /// replace it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        /// <summary>
        /// Command string made of SysDataSP, the session user id and session id, the search text
        /// passed through Utils.valNull, and the paging numbers. The numbers use the invariant
        /// culture, so pageNo 2 and pageSize 25 always appear as 2 and 25.
        /// </summary>
        public static string ALL(System.String search = "", System.Int32 pageNo = 1, System.Int32 pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shares the same prefix as ALL, but ends with a navigation fragment and the anchor id
        /// instead of paging values.
        /// </summary>
        public static string RowFirst(System.Int32 id, System.String search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst, with only the fragment before the id changed.
        /// </summary>
        public static string RowLast(System.Int32 id, System.String search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst, with only the fragment before the id changed.
        /// </summary>
        public static string RowPrevious(System.Int32 id, System.String search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst, with only the fragment before the id changed.
        /// </summary>
        public static string RowNext(System.Int32 id, System.String search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }

    /// <summary>
    /// Excluding SysDataSP keeps model binding from setting it from request data. Each suffix-1
    /// property is a lower bound, and the matching suffix-2 property is the upper bound.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GuestRegistration_Search
    {
        #region "Basic properties"
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public System.Int32? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GuestBookingFK")]
        public System.Int32? GuestBookingFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Guest")]
        public System.Int32? Guest_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GuestIdentification")]
        public System.Int32? GuestIdentification_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillTo")]
        public System.Int32? BillTo_1 { get; set; }

        [MaxLength(250)]  // Notes
        [Display(Name = "Notes")]
        public System.String Notes_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an upper bound smaller than EntryID_1. The same pairing applies
        /// to the other suffix-2 properties below.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GuestBookingFK")]
        [GenericCompare(CompareToPropertyName = "GuestBookingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? GuestBookingFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Guest")]
        [GenericCompare(CompareToPropertyName = "Guest_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? Guest_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GuestIdentification")]
        [GenericCompare(CompareToPropertyName = "GuestIdentification_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? GuestIdentification_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillTo")]
        [GenericCompare(CompareToPropertyName = "BillTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Int32? BillTo_2 { get; set; }

        [MaxLength(250)]  // Notes
        [Display(Name = "Notes")]
        public System.String Notes_2 { get; set; }


        /// <summary>
        /// A per-instance field, so it starts from its own initializer and is not affected by
        /// changes to the entity's static SysDataSP.
        /// </summary>
        private System.String sysDataSP = A.OTWB.B(809659);

        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }
        #endregion


        #region "Search String"
        /// <summary>
        /// Appends a fragment only for bounds that have a value, so an empty search object yields
        /// just the prefix with the session values. Numeric bounds go through Utils.valNull with
        /// true and Notes_1 with false. Notes_1 is checked only for null, so an empty string is
        /// still sent. For example, EntryID_1 set to 10 with every other bound null adds a single
        /// fragment carrying 10.
        /// </summary>
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (this.EntryID_1.HasValue ? A.OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? A.OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.GuestBookingFK_1.HasValue ? A.OTWB.B(809706) + Utils.valNull(this.GuestBookingFK_1.ToString(), true) : "") + (this.GuestBookingFK_2.HasValue ? A.OTWB.B(809751) + Utils.valNull(this.GuestBookingFK_2.ToString(), true) : "") + (this.Guest_1.HasValue ? A.OTWB.B(434306) + Utils.valNull(this.Guest_1.ToString(), true) : "") + (this.Guest_2.HasValue ? A.OTWB.B(434333) + Utils.valNull(this.Guest_2.ToString(), true) : "") + (this.GuestIdentification_1.HasValue ? A.OTWB.B(809796) + Utils.valNull(this.GuestIdentification_1.ToString(), true) : "") + (this.GuestIdentification_2.HasValue ? A.OTWB.B(809851) + Utils.valNull(this.GuestIdentification_2.ToString(), true) : "") + (this.BillTo_1.HasValue ? A.OTWB.B(809171) + Utils.valNull(this.BillTo_1.ToString(), true) : "") + (this.BillTo_2.HasValue ? A.OTWB.B(809200) + Utils.valNull(this.BillTo_2.ToString(), true) : "") + (this.Notes_1 == null ? "" : A.OTWB.B(17503) + Utils.valNull(this.Notes_1, false));
        }
        #endregion
    }
}
