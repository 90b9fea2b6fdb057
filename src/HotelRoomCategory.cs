/*
 * Holds one hotel-to-room-category record with its rates, active date range and audit fields.
 * Attributes map it to a database table and drive MVC display and validation.
 * ToStringUrlParameters builds a field-by-field text form, and ToString, ToStringJson and
 * ToStringUrl reshape that text with string replacements. The parent hotel and room category load
 * on first access through DTO and are cached per instance, while child rows are queried on a
 * background task with a filter on EntryID. Static methods build command text from the shared
 * SysDataSP value, the current session's user and session ids, the search text and paging or row
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelRoomCategory", Schema = "dbo")]
    public class HotelRoomCategory
    {
        /// <summary>
        /// Cache behind HotelHotelFK, assigned only inside that getter on first access with a
        /// HotelFK of 1 or more.
        /// </summary>
        private Hotel _hotelHotelFK;
        private RoomCategory _roomCategoryRoomCategoryFK;
        /// <summary>
        /// Static, so one value is shared by every instance; the SysDataSP setter replaces it for
        /// all later command strings.
        /// </summary>
        private static string _sysDataSP = A.OTWB.B(815417);
        #region Standard Fields
        /// <summary>
        /// Generated by the database on insert; ToStringUrlParameters treats any value below 1 as
        /// not yet saved and takes a separate branch for it.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means no parent: ToStringUrlParameters leaves the hotel out entirely and
        /// HotelHotelFK returns null without querying.
        /// </summary>
        [Display(Name = "Hotel")]
        [ForeignKey("HotelHotelFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int HotelFK { get; set; }
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Room Category")]
        public int RoomCategoryFK { get; set; }
        /// <summary>
        /// Shown with two decimals in both display and edit mode, so 12 renders as 12.00.
        /// </summary>
        [Display(Name = "Total Category Rooms")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TotalCategoryRooms { get; set; }
        [Display(Name = "Daily Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DailyRate { get; set; }
        [Display(Name = "Daily Rate Extended Check Out")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? DailyRateExtendedCheckOut { get; set; }
        [Display(Name = "Weekly Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WeeklyRate { get; set; }
        [Display(Name = "Monthly Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MonthlyRate { get; set; }
        /// <summary>
        /// Rendered as two-digit day, abbreviated month and four-digit year, in edit mode as well.
        /// </summary>
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted { get; set; }
        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }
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
        /// Not nullable, so ToStringUrlParameters always writes it, with no null branch.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats null and empty alike and takes the empty branch for both.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endregion
        [Display(Name = "Annual Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AnnualRate { get; set; }
        [Display(Name = "Hourly Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? HourlyRate { get; set; }
        [Display(Name = "Minimum Hours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinimumHours { get; set; }
        #region Additional Fields
        /// <summary>
        /// Returns the same fixed text for every instance, whatever the field values are.
        /// </summary>
        public string _ModelName
        {
            get { return A.OTWB.B(814865); }
        }
        public string _TableName
        {
            get { return A.OTWB.B(814900); }
        }
        public string _SelectSQL
        {
            get { return A.OTWB.B(814939); }
        }
        /// <summary>
        /// Starts from the form without parents and applies three replacements in order. Each
        /// Replace works on the previous result, so reordering them can change the output.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Defaults to withParents true, so it nests each parent's own text and triggers the lazy
        /// loads in HotelHotelFK and RoomCategoryRoomCategoryFK. The first two replacements match
        /// ToString, and three further ones follow.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        /// <summary>
        /// Fields are written in a fixed order, and each nullable field has one fragment for null
        /// and another for a value, the value form always closing with the same piece. Keys below 1
        /// add nothing at all rather than a null fragment. For example, EntryID 0 takes the unsaved
        /// branch, while EntryID 7 writes the value fragment, then "7", then the closing piece.
        /// Decimals and dates use the current culture's ToString, so separators and date order
        /// follow the thread culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))
                 + (HotelFK < 1 ? "" : withParents ? A.OTWB.B(811099) + HotelHotelFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(811074) + HotelFK.ToString() + A.OTWB.B(6461))
                 + (RoomCategoryFK < 1 ? "" : withParents ? A.OTWB.B(815055) + RoomCategoryRoomCategoryFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(815016) + RoomCategoryFK.ToString() + A.OTWB.B(6461))
                 + (TotalCategoryRooms == null ? A.OTWB.B(815141) : A.OTWB.B(815094) + TotalCategoryRooms.ToString() + A.OTWB.B(6461))
                 + (DailyRate == null ? A.OTWB.B(811532) : A.OTWB.B(811503) + DailyRate.ToString() + A.OTWB.B(6461))
                 + (DailyRateExtendedCheckOut == null ? A.OTWB.B(815251) : A.OTWB.B(815190) + DailyRateExtendedCheckOut.ToString() + A.OTWB.B(6461))
                 + (WeeklyRate == null ? A.OTWB.B(811594) : A.OTWB.B(811563) + WeeklyRate.ToString() + A.OTWB.B(6461))
                 + (MonthlyRate == null ? A.OTWB.B(811660) : A.OTWB.B(811627) + MonthlyRate.ToString() + A.OTWB.B(6461))
                 + (DateStarted == null ? A.OTWB.B(373343) : A.OTWB.B(177704) + DateStarted.ToString() + A.OTWB.B(6461))
                 + (DateStopped == null ? A.OTWB.B(177770) : A.OTWB.B(177737) + DateStopped.ToString() + A.OTWB.B(6461))
                 + (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))
                 + (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))
                 + (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))
                 + (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))
                 + A.OTWB.B(16108) + IsDeleted
                 + A.OTWB.B(16137) + SysRowVersion + A.OTWB.B(6461)
                 + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
                 + (AnnualRate == null ? A.OTWB.B(811726) : A.OTWB.B(811695) + AnnualRate.ToString() + A.OTWB.B(6461))
                 + (HourlyRate == null ? A.OTWB.B(811470) : A.OTWB.B(811439) + HourlyRate.ToString() + A.OTWB.B(6461))
                 + (MinimumHours == null ? A.OTWB.B(811794) : A.OTWB.B(811759) + MinimumHours.ToString() + A.OTWB.B(6461))
                 + A.OTWB.B(16224);
        }
        /// <summary>
        /// Takes the form without parents and strips three recurring fragments from it, leaving the
        /// field pieces joined together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
        }
        #endregion
        #region Relational Properties

        #region HotelRoomFKs
        /// <summary>
        /// The EntryID condition is appended after whatever filter the caller passes, so a caller's
        /// filter comes first. The combined text runs through DTO.HotelRoom_X on a thread-pool task
        /// that is awaited, which keeps the calling thread free. EntryID is written in invariant
        /// culture, so 7 always becomes "7".
        /// </summary>
        public virtual async Task<ICollection<HotelRoom>> HotelRoomHotelRoomCategoryFKs(string sqlFilter = "")
        {
            sqlFilter += string.Concat(A.OTWB.B(816473), EntryID.ToString(CultureInfo.InvariantCulture), A.OTWB.B(816498));
            return await System.Threading.Tasks.Task.Factory.StartNew(() => DTO.HotelRoom_X(sqlFilter));
        }
        #endregion HotelRoomFKs

        #region HotelRoomCategoryAttachmentFKs
        /// <summary>
        /// Follows the same pattern as HotelRoomHotelRoomCategoryFKs, with its own fragments around
        /// EntryID, and passes the filter to DTO.HotelRoomCategoryAttachment_X.
        /// </summary>
        public virtual async Task<ICollection<HotelRoomCategoryAttachment>> HotelRoomCategoryAttachmentHotelRoomCategoryFKs(string sqlFilter = "")
        {
            sqlFilter += string.Concat(A.OTWB.B(816555), EntryID.ToString(CultureInfo.InvariantCulture), A.OTWB.B(816580));
            return await System.Threading.Tasks.Task.Factory.StartNew(() => DTO.HotelRoomCategoryAttachment_X(sqlFilter));
        }
        #endregion HotelRoomCategoryAttachmentFKs
        #endregion
        #region Related Table

        /// <summary>
        /// Read-only and loaded on demand: a HotelFK below 1 returns null without a query.
        /// Otherwise the first call runs DTO.Hotel_X with a filter built from HotelFK and caches
        /// the first result. If no row is found, the cache stays null, so the next access queries
        /// again.
        /// </summary>
        [InverseProperty("HotelRoomCategoryHotelFKs")]
        [ForeignKey("HotelFK")]
        public virtual Hotel HotelHotelFK
        {
            get { return HotelFK < 1 ? null : _hotelHotelFK ?? (_hotelHotelFK = DTO.Hotel_X(A.OTWB.B(811831) + HotelFK.ToString()).FirstOrDefault()); }
        }
        /// <summary>
        /// Uses the same lazy load as HotelHotelFK, keyed on RoomCategoryFK and cached in
        /// _roomCategoryRoomCategoryFK, with the same re-query when nothing was found.
        /// </summary>
        [InverseProperty("HotelRoomCategoryRoomCategoryFKs")]
        [ForeignKey("RoomCategoryFK")]
        public virtual RoomCategory RoomCategoryRoomCategoryFK
        {
            get { return RoomCategoryFK < 1 ? null : _roomCategoryRoomCategoryFK ?? (_roomCategoryRoomCategoryFK = DTO.RoomCategory_X(A.OTWB.B(815314) + RoomCategoryFK.ToString()).FirstOrDefault()); }
        }
        #endregion Related Table

        #region Standard Methods

        /// <summary>
        /// The getter is private, so outside code can set the value but only this class reads it
        /// when building commands.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        /// <summary>
        /// Builds and returns command text only; it runs nothing. The user and session ids come
        /// from the session store on every call, and search passes through Utils.valNull. The page
        /// number and size use invariant culture, so the defaults give page 1 of 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Shares the prefix of ALL up to the search text, then adds its own fragment and the id in
        /// invariant culture, so 42 is written as "42".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Matches RowFirst except for the fragment placed before the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Matches RowFirst except for the fragment placed before the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Matches RowFirst except for the fragment placed before the id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
