/*
 * Maps a row of dbo.tbPortLocation with data annotations and builds the SQL text that is run
 * against it. The static methods compose exec strings for one shared stored procedure: one for a
 * paged list and four for first, last, previous and next row navigation, each carrying the
 * session's user and session IDs. Instances turn themselves into brace-delimited key/value text in
 * several forms, all derived from ToStringUrlParameters. Child and parent rows are fetched through
 * DTO helpers with SQL built from EntryID or AddressLocationFK, and the address parent is cached
 * after its first read.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbPortLocation", Schema = "dbo")]
    public class PortLocation
    {
        /// <summary>
        /// Cache behind AddressLocationAddressLocationFK; it stays null until that getter first
        /// runs with AddressLocationFK set.
        /// </summary>
        private AddressLocation _AddressLocationAddressLocationFK;

        public PortLocation() { }

        /// <summary>
        /// Static, so one value is shared by every caller in the process; setting SysDataSP
        /// redirects all later ALL and Row* strings, not just those of one instance.
        /// </summary>
        private static string _sysDataSP = "INIT_DB.PortLocation";

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but only this
        /// class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Returns the statement text only and runs nothing. pageNo and pageSize use the invariant
        /// culture, so pageNo 2 and pageSize 25 always render as "2" and "25" whatever the thread
        /// culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " exec " + SysDataSP
                + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @CurrentPage = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same prefix and differ only in
        /// which named parameter carries id, so exactly one navigation parameter is ever sent.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowLast(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public static string RowNext(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search = " + Utils.valNull(search)
                + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }

        public override string ToString()
        {
            // The opening brace becomes "@{", then every double quote becomes "{". For example
            // {"EntryID":"5",} becomes @{{EntryID{:{5{,}. withParents stays false here, so the
            // parent address is never loaded.
            return ToStringUrlParameters().Replace("{", "@{").Replace("\"", "{").Replace("\",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // This defaults withParents to true, so a set AddressLocationFK loads the address row.
            // After the brace and quote swaps, square brackets become parentheses and every
            // closing brace is dropped, so {"EntryID":"5",} ends as @{{EntryID{:{5{,
            return ToStringUrlParameters(withParents).Replace("{", "@{").Replace("\"", "{").Replace("[", "(").Replace("]", ")").Replace("}", "");
        }

        //PK
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        // Read by BusinessLogic.PortLocation-TalviniaItems.cs; not columns of this table
        public string LocationCode { get; set; }
        /// <summary>
        /// Nullable, so rows with no port give null rather than 0.
        /// </summary>
        public int? PortFK { get; set; }


        //Columns
        [Required()]
        [Display(Name = "Port Location Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string PortLocationName { get; set; }

        /// <summary>
        /// Pairs with the ForeignKey on AddressLocationAddressLocationFK, so the int column and the
        /// navigation property describe one relationship.
        /// </summary>
        [Display(Name = "Address Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("AddressLocationAddressLocationFK")]
        public int? AddressLocationFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field, so the value shown on load travels back with an edit.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        //Non-Columns

        public string _ModelName { get { return "PortLocation"; } }
        public string _TableName { get { return "tbPortLocation"; } }
        /// <summary>
        /// The text is fixed: the EntryID inside it is a SQL identifier and not this instance's
        /// EntryID value.
        /// </summary>
        public string _SelectSQL { get { return "select PortLocation.* from code.PortLocation_X( EntryID, null, null) PortLocation"; } }

        //Helper functions
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Only EntryID values of 1 or more are written, so an unsaved row with EntryID 0 gives
            // no EntryID pair. Empty strings and null values are left out, while IsDeleted and
            // SysRowVersion are always written. Every pair ends with a comma, so the text closes
            // with ",}". With withParents and AddressLocationFK set, the parent's own unquoted
            // object replaces the FK number. Dates use the current culture's format.
            return "{"
            + (EntryID >= 1 ? "\"EntryID\":\"" + EntryID.ToString() + "\"," : "")
            + (string.IsNullOrEmpty(PortLocationName) ? "" : "\"PortLocationName\":\"" + PortLocationName + "\",")
            + (!AddressLocationFK.HasValue ? "" :
                (withParents
                    ? ("\"AddressLocationAddressLocationFK\":" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "" + ",")
                    : "\"AddressLocationFK\":\"" + AddressLocationFK.ToString() + "\","))
            + (!CreatedBy.HasValue ? ("") : ("\"CreatedBy\":\"" + CreatedBy.ToString() + "\","))
            + (!CreatedOn.HasValue ? ("") : ("\"CreatedOn\":\"" + CreatedOn.ToString() + "\","))
            + (!UpdatedBy.HasValue ? ("") : ("\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\","))
            + (!UpdatedOn.HasValue ? ("") : ("\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\","))
            + "\"IsDeleted\":\"" + IsDeleted + "\","
            + "\"SysRowVersion\":\"" + SysRowVersion + "\","
            + (string.IsNullOrEmpty(SysRef) ? ("") : ("\"SysRef\":\"" + SysRef + "\","))
            + "}";
        }

        public string ToStringUrl()
        {
            // Strips the braces and every quote-comma pair, so
            // {"EntryID":"5","IsDeleted":"False",} becomes "EntryID":"5"IsDeleted":"False.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\",", "");
        }

        //Children
        public async virtual Task<ICollection<CustomsDuty>> CustomsDutyArrivalPorts(string sqlFilter = "")
        {
            // sqlFilter is appended after a single space, so it must continue the WHERE clause.
            // For example, with EntryID 7 and "AND IsDeleted = 0", the query is SELECT * FROM
            // tbCustomsDuty WHERE arrivalPort = 7 AND IsDeleted = 0.
            return DTO.CustomsDuty_X("SELECT * FROM tbCustomsDuty WHERE arrivalPort = " + this.EntryID.ToString() + " " + sqlFilter);
        }

        public async virtual Task<ICollection<TalviniaApplication>> TalviniaApplicationPortLocationFKs(string sqlFilter = "")
        {
            return DTO.TalviniaApplication_X("SELECT * FROM tbTalviniaApplication WHERE portLocationFK = " + this.EntryID.ToString() + " " + sqlFilter);
        }

        /// <summary>
        /// tbShipment points at ports twice, so origin and destination are fetched by separate
        /// methods on different columns.
        /// </summary>
        public async virtual Task<ICollection<Shipment>> ShipmentOriginPorts(string sqlFilter = "")
        {
            return DTO.Shipment_X("SELECT * FROM tbShipment WHERE originPort = " + this.EntryID.ToString() + " " + sqlFilter);
        }

        public async virtual Task<ICollection<Shipment>> ShipmentDestinationPorts(string sqlFilter = "")
        {
            return DTO.Shipment_X("SELECT * FROM tbShipment WHERE destinationPort = " + this.EntryID.ToString() + " " + sqlFilter);
        }


        //Parents
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("PortLocationAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                // Returns null without a query when AddressLocationFK has no value. Otherwise the
                // first read stores FirstOrDefault of the query result, and later reads return the
                // stored object even if AddressLocationFK has since changed.
                return (AddressLocationFK.HasValue ? _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.AddressLocationFK.ToString()).FirstOrDefault()) : null);
            }
        }

    }
}
