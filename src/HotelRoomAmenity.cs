/*
 * Entity model for a row of tbHotelRoomAmenity that links a hotel room to an amenity, with supply
 * and removal dates, audit fields and a soft-delete flag. Data annotations drive MVC validation
 * and display, while the Entity Framework attributes map the key and the two foreign keys. The
 * parent room and amenity records load lazily through DTO query helpers and are cached in private
 * fields. The same helpers fetch the child maintenance rows. Static helpers build EXEC strings for
 * the stored procedure named by SysDataSP, passing the current user and session from session
 * state, for paging and row navigation.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbHotelRoomAmenity", Schema = "dbo")]
    public class HotelRoomAmenity
    {
        /// <summary>
        /// Cache for the room lookup. It is filled on the first successful read of
        /// HotelRoomHotelRoomFK and returned as-is afterwards, so a later change to HotelRoomFK
        /// does not reload it.
        /// </summary>
        private HotelRoom _HotelRoomHotelRoomFK;
        /// <summary>
        /// Cache for the amenity lookup, filled and reused the same way as the room cache.
        /// </summary>
        private HotelAmenity _HotelAmenityHotelAmenityFK;

        /// <summary>
        /// Identity column, so the database assigns the value on insert and a new record holds 0
        /// until it is saved. ToStringUrlParameters treats any value below 1 as unset and writes an
        /// empty EntryID.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute pairs this key with the HotelRoomHotelRoomFK navigation
        /// property. A value below 1 makes that lookup return null and drops the key from
        /// ToStringUrlParameters.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Hotel Room")]
        [Required]
        [ForeignKey("HotelRoomHotelRoomFK")]
        public int HotelRoomFK { get; set; }

        /// <summary>
        /// Unlike HotelRoomFK, this key's pairing with its navigation property is declared only on
        /// HotelAmenityHotelAmenityFK.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Hotel Amenity")]
        [Required]
        public int HotelAmenityFK { get; set; }

        /// <summary>
        /// Because ApplyFormatInEditMode is true, the dd-MMM-yyyy format also applies in edit
        /// fields, not only on display.
        /// </summary>
        [Display(Name = "Date Supplied")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Required]
        public DateTime DateSupplied { get; set; }

        /// <summary>
        /// Nullable. A null value is still written by ToStringUrlParameters, as an empty
        /// HotelRoomAmenity_DateRemoved entry.
        /// </summary>
        [Display(Name = "Date Removed")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateRemoved { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so the value travels back with form posts.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #region UI Methods
        public string _ModelName
        {
            get
            {
                return "HotelRoomAmenity";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbHotelRoomAmenity";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [HotelRoomAmenity_X] (@UserFK, @SessionFK)";
            }
        }

        /// <summary>
        /// Takes the ToStringUrlParameters text without parents, turns braces into square brackets
        /// and removes every ampersand. Fields therefore run together, e.g.
        /// [HotelRoomAmenity_EntryID=5HotelRoomAmenity_HotelRoomFK=2...].
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true here, so both lookup properties are read and the database
        /// may be queried. Braces become brackets, double quotes become single quotes, each colon
        /// is wrapped in single quotes and semicolons become colons.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("\"", "\'").Replace(":", "\':\'").Replace(";", ":");
        }
        /// <summary>
        /// Builds '{key=value&amp;...}' with every key prefixed HotelRoomAmenity_. Foreign keys
        /// below 1 are left out entirely, while null or empty optional fields still appear with an
        /// empty value. With withParents, each foreign key's value is the parent's own
        /// ToStringUrlParameters output, which nests braces. Example: EntryID 0, HotelRoomFK 2,
        /// HotelAmenityFK 0 and no parents gives
        /// '{HotelRoomAmenity_EntryID=&amp;HotelRoomAmenity_HotelRoomFK=2&amp;HotelRoomAmenity_DateSupplied=...'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + (this.EntryID >= 1 ? "HotelRoomAmenity_EntryID=" + this.EntryID + "&" : "HotelRoomAmenity_EntryID=&") + (this.HotelRoomFK < 1 ? "" : withParents ? "HotelRoomAmenity_HotelRoomFK=" + this.HotelRoomHotelRoomFK.ToStringUrlParameters(withParents) + "&" : "HotelRoomAmenity_HotelRoomFK=" + this.HotelRoomFK + "&") + (this.HotelAmenityFK < 1 ? "" : withParents ? "HotelRoomAmenity_HotelAmenityFK=" + this.HotelAmenityHotelAmenityFK.ToStringUrlParameters(withParents) + "&" : "HotelRoomAmenity_HotelAmenityFK=" + this.HotelAmenityFK + "&") + "HotelRoomAmenity_DateSupplied=" + this.DateSupplied + "&" + (this.DateRemoved.HasValue ? "HotelRoomAmenity_DateRemoved=" + this.DateRemoved + "&" : "HotelRoomAmenity_DateRemoved=&") + (String.IsNullOrEmpty(this.Notes) ? "HotelRoomAmenity_Notes=&" : "HotelRoomAmenity_Notes=" + this.Notes + "&") + (this.CreatedBy.HasValue ? "HotelRoomAmenity_CreatedBy=" + this.CreatedBy + "&" : "HotelRoomAmenity_CreatedBy=&") + (this.CreatedOn.HasValue ? "HotelRoomAmenity_CreatedOn=" + this.CreatedOn + "&" : "HotelRoomAmenity_CreatedOn=&") + (this.UpdatedBy.HasValue ? "HotelRoomAmenity_UpdatedBy=" + this.UpdatedBy + "&" : "HotelRoomAmenity_UpdatedBy=&") + (this.UpdatedOn.HasValue ? "HotelRoomAmenity_UpdatedOn=" + this.UpdatedOn + "&" : "HotelRoomAmenity_UpdatedOn=&") + "HotelRoomAmenity_IsDeleted=" + this.IsDeleted + "&HotelRoomAmenity_SysRowVersion=" + this.SysRowVersion + "&" + (String.IsNullOrEmpty(this.SysRef) ? "HotelRoomAmenity_SysRef=&" : "HotelRoomAmenity_SysRef=" + this.SysRef + "&") + "}";
        }
        /// <summary>
        /// Strips only the leading '{HotelRoomAmenity_', the closing brace and the ampersands, so
        /// every key after the first keeps its prefix.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{HotelRoomAmenity_", "").Replace("}", "").Replace("&", "");
        }
        #endregion

        #region Related Records
        /// <summary>
        /// The filter is checked by CRUD.IsFilterCondition first, and an Exception is thrown if it
        /// is rejected. Example: EntryID 7 with filter 'IsDeleted=0' queries tbHotelRoomAmenityMtce
        /// WHERE HotelRoomAmenityFK=7 AND IsDeleted=0. An empty filter leaves only the key
        /// condition.
        /// </summary>
        public virtual async Task<ICollection<HotelRoomAmenityMtce>> HotelRoomAmenityMtceHotelRoomAmenityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.HotelRoomAmenityMtce_X("SELECT * FROM tbHotelRoomAmenityMtce WHERE HotelRoomAmenityFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endregion

        #region LookUps
        [ForeignKey("HotelRoomFK")]
        [InverseProperty("HotelRoomAmenityHotelRoomFKs")]
        public virtual HotelRoom HotelRoomHotelRoomFK
        {
            get
            {
                // A key below 1 returns null without any query. Otherwise the first matching row
                // is loaded once and cached. If no row matches, the cache stays null, so the next
                // read queries again.
                if (HotelRoomFK >= 1)
                    return _HotelRoomHotelRoomFK ?? (_HotelRoomHotelRoomFK = DTO.HotelRoom_X("SELECT * FROM tbHotelRoom WHERE EntryID=" + this.HotelRoomFK).FirstOrDefault());
                else
                    return null;
            }
        }
        [ForeignKey("HotelAmenityFK")]
        [InverseProperty("HotelRoomAmenityHotelAmenityFKs")]
        public virtual HotelAmenity HotelAmenityHotelAmenityFK
        {
            get
            {
                // Same lazy, cached lookup as the room, run against tbHotelAmenity.
                if (HotelAmenityFK >= 1)
                    return _HotelAmenityHotelAmenityFK ?? (_HotelAmenityHotelAmenityFK = DTO.HotelAmenity_X("SELECT * FROM tbHotelAmenity WHERE EntryID=" + this.HotelAmenityFK).FirstOrDefault());
                else
                    return null;
            }
        }
        #endregion

        #region DTO Methods
        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure for every caller of ALL
        /// and the Row methods in the process. Only this class can read it.
        /// </summary>
        private static string _SysDataSP = "HotelRoomAmenity_X2";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Arguments go in the order user, session, search, page number, page size. Numbers are
        /// formatted with the invariant culture, so the text does not depend on the server locale.
        /// Example: pageNo 2 and pageSize 25 end the string with ', 2, 25'.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC dbo." + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the same argument layout as ALL, but puts a fixed negative code where the page
        /// number goes and the row id where the page size goes. RowLast, RowPrevious and RowNext
        /// differ only in that code.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC dbo." + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -8008, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC dbo." + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -8009, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC dbo." + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -8500, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC dbo." + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", -8501, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        public int AmenityFK { get; set; }
    }
}
