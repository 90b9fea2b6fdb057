/*
 * Maps one row of the tbHotel table to an entity with validation and display attributes, and
 * builds text and SQL around it. All the string helpers start from ToStringUrlParameters, which
 * writes key=value pairs each closed by '&', and then swap separators for route, JSON-style or
 * flat output. Child rows are read by building a SELECT on HotelFK equal to EntryID and handing it
 * to DTO. Parent objects load on first access and are cached in private fields. The static methods
 * build exec text for the procedure held in SysDataSP, taking user and session values from the
 * session and escaping the search text.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbHotel", Schema = "dbo")]
    public class Hotel
    {
        public Hotel()
        {
        }

        #region Ordinary Properties

        // This model corresponds to table [tbHotel] in the database

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// Required, at most 250 characters, and edited as multiline text.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Hotel Name")]
        [Required]
        [DataType(DataType.MultilineText)]
        public string HotelName { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property below. A value below 1 counts as
        /// no parent: the getter returns null and the URL string leaves the key out.
        /// </summary>
        [Display(Name = "Address Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("AddressLocationAddressLocationFK")]
        public int AddressLocationFK { get; set; }

        /// <summary>
        /// Carries no ForeignKey attribute itself; the link is declared on CustomerHotelOwnerFK.
        /// Values below 1 are left out of the URL string.
        /// </summary>
        [Display(Name = "Hotel Owner")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int HotelOwnerFK { get; set; }

        /// <summary>
        /// The regex checks the posted text. A null value is left out of ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Room Capacity")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RoomCapacity { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Shown as a two-digit day, abbreviated month and four-digit year, in edit mode too.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Unlike the optional fields, this is always written to the URL string, even when false.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Kept out of visible editing by HiddenInput, but always written to the URL string.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [Display(Name = "Department")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK { get; set; }


        //Model name for identifying the Model type in code
        public string _ModelName { get => typeof(Hotel).Name; }

        //Corresponding table name in DB
        public string _TableName { get => "tbHotel"; }
        /// <summary>The table the CRUD methods save to (CRUD.Hotel-GuestStay.cs).</summary>
        public const string Table = "tbHotel";

        //SQL statement that selects the rows of the table
        public string _SelectSQL => "exec [dbo].[spHotelALL] ";
        #endregion

        #region Utilities
        /// <summary>
        /// Turns '/' into '~' and '?' into '!' and drops every '&amp;', inside values as well. For
        /// example, "/EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;&amp;" becomes
        /// "~EntryID=5IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("/", "~")
                .Replace("?", "!")
                .Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each linked parent is nested through its own
        /// ToStringUrlParameters. Braces and commas are replaced by two-character codes, and
        /// '&amp;' is kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("/", "~")
                .Replace("?", "!")
                .Replace("{", "*&")
                .Replace("}", "^%")
                .Replace(",", "|_");
        }

        /// <summary>
        /// Keys come in a fixed order. Each optional field appears only when set, and the output
        /// always ends in "&amp;&amp;" because of the fixed '&amp;' after SysRowVersion and the
        /// final '&amp;'. With withParents, each parent getter is read, which can query the
        /// database. Dates use DateTime.ToString, so their format follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/" +
                   ((EntryID >= 1) ? ("EntryID=" + EntryID.ToString() + "&") : "") +
                   ((string.IsNullOrEmpty(HotelName)) ? "" : ("HotelName=" + HotelName + "&")) +
                   ((AddressLocationFK < 1) ? "" : (!withParents ? "AddressLocationFK=" + AddressLocationFK.ToString() + "&" : "AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&")) +
                   ((HotelOwnerFK < 1) ? "" : (!withParents ? "HotelOwnerFK=" + HotelOwnerFK.ToString() + "&" : "CustomerHotelOwnerFK=" + CustomerHotelOwnerFK.ToStringUrlParameters(withParents) + "&")) +
                   ((!RoomCapacity.HasValue) ? "" : ("RoomCapacity=" + RoomCapacity.ToString() + "&")) +
                   ((!CreatedBy.HasValue) ? "" : ("CreatedBy=" + CreatedBy.ToString() + "&")) +
                   ((!CreatedOn.HasValue) ? "" : ("CreatedOn=" + CreatedOn.ToString() + "&")) +
                   ((!UpdatedBy.HasValue) ? "" : ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
                   ((!UpdatedOn.HasValue) ? "" : ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
                   ("IsDeleted=" + IsDeleted.ToString()) +
                   ("&SysRowVersion=" + SysRowVersion.ToString()) +
                   "&" +
                   ((string.IsNullOrEmpty(SysRef)) ? "" : ("SysRef=" + SysRef + "&")) +
                   ((!DepartmentFK.HasValue) ? "" : (!withParents ? "DepartmentFK=" + DepartmentFK.ToString() + "&" : "DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&")) +
                   "&";
        }

        /// <summary>
        /// Strips '/', '&amp;' and '?', so the pairs run together. The example above gives
        /// "EntryID=5IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("/", "")
                .Replace("&", "")


                .Replace("?", "");
        }

        #endregion

        #region Collection Properties

        //child properties

        public virtual async Task<ICollection<HotelAmenity>> HotelAmenityHotelFKs(string sqlFilter = "")
        {
            // Returns the rows whose HotelFK equals this EntryID. A non-empty sqlFilter is added
            // with AND inside parentheses, and an empty one returns every child row.
            return await DTO.HotelAmenity("SELECT * FROM [dbo].[tbHotelAmenity] WHERE HotelFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        public virtual async Task<ICollection<HotelAttachment>> HotelAttachmentHotelFKs(string sqlFilter = "")
        {
            return await DTO.HotelAttachment("SELECT * FROM [dbo].[tbHotelAttachment] WHERE HotelFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        public virtual async Task<ICollection<HotelManager>> HotelManagerHotelFKs(string sqlFilter = "")
        {
            return await DTO.HotelManager("SELECT * FROM [dbo].[tbHotelManager] WHERE HotelFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        public virtual async Task<ICollection<HotelRating>> HotelRatingHotelFKs(string sqlFilter = "")
        {
            return await DTO.HotelRating("SELECT * FROM [dbo].[tbHotelRating] WHERE HotelFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
        }

        public virtual async Task<ICollection<HotelRoomCategory>> HotelRoomCategoryHotelFKs(string sqlFilter = "")
        {
            // Unlike the other child loaders, the filter goes through CRUD.IsFilterCondition first
            // and throws when that returns false. The check runs even for an empty filter, and the
            // filter is appended without parentheses.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.HotelRoomCategory("SELECT * FROM tbHotelRoomCategory WHERE HotelFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }



        //parent properties

        private AddressLocation _AddressLocationAddressLocationFK;

        [ForeignKey("AddressLocationFK")]
        [InverseProperty("HotelAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            // With a key below 1, returns null without a query. Otherwise the first read queries
            // tbAddressLocation and caches the result. The cache is not tied to the key, so
            // changing AddressLocationFK later still returns the old object. A null result is not
            // cached, so the next read queries again.
            get => AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK = _AddressLocationAddressLocationFK ??
                (DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.AddressLocationFK.ToString())).FirstOrDefault();
        }


        private Customer _CustomerHotelOwnerFK;

        [ForeignKey("HotelOwnerFK")]
        [InverseProperty("HotelHotelOwnerFKs")]
        public virtual Customer CustomerHotelOwnerFK
        {
            // Uses the same lazy, cached lookup against tbCustomer, keyed by HotelOwnerFK.
            get => HotelOwnerFK < 1 ? null : _CustomerHotelOwnerFK = _CustomerHotelOwnerFK ??
                (DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.HotelOwnerFK.ToString())).FirstOrDefault();
        }


        private Department _DepartmentDepartmentFK;

        [ForeignKey("DepartmentFK")]
        [InverseProperty("HotelDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            // Tests only HasValue, so a DepartmentFK of 0 still runs a query. Otherwise it works
            // like the other parent getters.
            get => (!DepartmentFK.HasValue) ? null : _DepartmentDepartmentFK = _DepartmentDepartmentFK ??
                (DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + this.DepartmentFK.ToString())).FirstOrDefault();
        }


        #endregion

        /// <summary>
        /// Shared by every static SQL builder below.
        /// </summary>
        private static string _SysDataSP = "spHotelALL";

        /// <summary>
        /// Anyone can set this, but only this class can read it. Because it is static, a new value
        /// applies to all later calls in the process.
        /// </summary>
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit in a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; null becomes empty.
        /// </summary>
        private static string SqlTextLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Produces "spHotelALL 'user', 'session', 'search', 1, 25" with the defaults. Only the
        /// search text is escaped, and the session values go in as returned. The numbers use the
        /// invariant culture so they always print as plain digits.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', '" + Utils.GetSessionValue(Sessions.SessionID) +
                "', '" + SqlTextLiteral(search) +
                "', " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', '" + Utils.GetSessionValue(Sessions.SessionID) +
                "', '" + SqlTextLiteral(search) +
                "', @first = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', '" + Utils.GetSessionValue(Sessions.SessionID) +
                "', '" + SqlTextLiteral(search) +
                "', @last = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', '" + Utils.GetSessionValue(Sessions.SessionID) +
                "', '" + SqlTextLiteral(search) +
                "', @previous = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', '" + Utils.GetSessionValue(Sessions.SessionID) +
                "', '" + SqlTextLiteral(search) +
                "', @next = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
