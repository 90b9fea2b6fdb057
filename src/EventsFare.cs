/*
 * Holds one tbEventsFare row and turns it into text: a query-string form, a tilde-separated form
 * and a quoted key/value form, all derived from ToStringUrlParameters. Parent rows (event, ticket
 * type, location, currency) are loaded by SQL through DTO the first time each parent property is
 * read, then cached in private fields. The static methods build stored-procedure call strings
 * whose name is sp plus the shared static SysDataSP, so that value must be set before they are
 * called; every call carries the current session's user and session IDs.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbEventsFare", Schema = "dbo")]
    public partial class EventsFare
    {
        #region Public Member Variables

        /// <summary>
        /// Caches for the parent properties below; once a parent is found it is kept, so a later
        /// change to its key still returns the earlier parent.
        /// </summary>
        private Events _eventsEventsFK;
        private TicketType _ticketTypeTicketTypeFK;
        private AddressLocation _addressLocationEventsLocation;
        private Currency _currencyCurrencyFK;
        private static string _modelName = "EventsFare";

        // Constructor
        public EventsFare()
        {
        }

        // Public Functions
        public string _ModelName { get { return "EventsFare"; } }
        public string _TableName { get { return "tbEventsFare"; } }
        public string _SelectSQL { get { return "select * from xEventsFare"; } }

        public override string ToString()
        {
            // Drops the leading ? and turns each & into ~; with EntryID 5, EventsFK 2,
            // TicketTypeFK 3 and other fields at their defaults, the result is
            // ~EntryID=5~EventsFK=2~TicketTypeFK=3~IsDeleted=False~SysRowVersion=0.
            return ToStringUrlParameters().Replace("&", "~")
                .Replace("EventsFare", "EventsFare")
                .Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents, so each set parent key is replaced by that parent's own
            // fields, read through the lazy properties; double quotes become single quotes, then
            // each = becomes ":" and each ~ becomes ",", yielding quoted pairs without surrounding
            // braces.
            return ToStringUrlParameters(withParents).Replace("&", "~")
                .Replace("EventsFare", "EventsFare")
                .Replace("\"", "'")
                .Replace("=", "\":\"")
                .Replace("~", "\",\"");
        }

        // Returns the object serialized as a URL Parameters
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with ? and adds an &name=value pair per field; keys below 1, a zero
            // FareAmount and null CurrencyFK, CreatedBy, CreatedOn, UpdatedBy or UpdatedOn are
            // left out, while IsDeleted and SysRowVersion are always written. With withParents, a
            // set key becomes the parent's own parameter string followed by ~.
            return "?" +
            (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
            (EventsFK < 1 ? "" : (withParents ? "&EventsEventsFK=" + EventsEventsFK.ToStringUrlParameters(withParents) + "~" : "&EventsFK=" + EventsFK.ToString() + "")) +
            (TicketTypeFK < 1 ? "" : (withParents ? "&TicketTypeTicketTypeFK=" + TicketTypeTicketTypeFK.ToStringUrlParameters(withParents) + "~" : "&TicketTypeFK=" + TicketTypeFK.ToString() + "")) +
            (EventsLocation < 1 ? "" : (withParents ? "&AddressLocationEventsLocation=" + AddressLocationEventsLocation.ToStringUrlParameters(withParents) + "~" : "&EventsLocation=" + EventsLocation.ToString() + "")) +
            (FareAmount == 0 ? "" : "&FareAmount=" + FareAmount.ToString() + "") +
            (CurrencyFK == null ? "" : (withParents ? "&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "~" : "&CurrencyFK=" + CurrencyFK.ToString() + "")) +
            (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") +
            (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") +
            (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") +
            (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") +
            "&IsDeleted=" + IsDeleted.ToString() +
            "&" + "SysRowVersion=" + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
            + "";
        }

        // Returns the URL to GET the object
        public string ToStringUrl()
        {
            // Still begins with & because only the ? is removed.
            return ToStringUrlParameters().Replace("?", "");
        }

        // PARENT Properties
        [ForeignKey("EventsFK")]
        [InverseProperty("EventsFareEventsFKs")]
        public virtual Events EventsEventsFK
        {
            get
            {
                // A key below 1 means no parent, so no query runs.
                if (EventsFK < 1) return null;
                // Queries once and keeps the first row; if nothing matches, the cache stays null
                // and the query runs again on the next read.
                return _eventsEventsFK ?? (_eventsEventsFK = DTO.Events_X("SELECT * FROM tbEvents WHERE EntryID=" + EventsFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("EventsFareTicketTypeFKs")]
        [ForeignKey("TicketTypeFK")]
        public virtual TicketType TicketTypeTicketTypeFK
        {
            get
            {
                // TicketTypeFK is nullable, so both null and values below 1 mean no parent.
                if (TicketTypeFK == null || TicketTypeFK < 1) return null;
                return _ticketTypeTicketTypeFK ?? (_ticketTypeTicketTypeFK = DTO.TicketType_X("SELECT * FROM tbTicketType WHERE EntryID=" + TicketTypeFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("EventsLocation")]
        [InverseProperty("EventsFareEventsLocations")]
        public virtual AddressLocation AddressLocationEventsLocation
        {
            get
            {
                // EventsLocation is a plain int, so 0 counts as no location.
                if (EventsLocation < 1) return null;
                return _addressLocationEventsLocation ?? (_addressLocationEventsLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + EventsLocation.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("EventsFareCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Only null is checked, so a CurrencyFK of 0 still runs a lookup.
                if (CurrencyFK == null) return null;
                return _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
            }
        }
        #endregion Public Member Variables

        /* Generic CRUD functions
         * ______________________________________________________
         * ALL:       returns all records (SEARCH & PAGING)
         * RowFirst:  returns the first record (by id)
         * RowLast:   returns the last record (by id)
         * RowNext:   returns the next record based on the given id parameters
         * RowPrevious returns the previous record based on the given id parameters
         */

        public static string ALL(string search = "", int pageNo = 1 , int pageSize = 25)
        {
            // Builds a paged listing call; with the defaults it ends in ,@PageNo=1,@PageSize=25,
            // both numbers formatted with the invariant culture.
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Has no paging; the given id is added as @Id2 in invariant-culture form after the
            // search value.
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id2=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id2=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id2=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "sp" + SysDataSP + " "
                + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ",@Search=" + Utils.valNull(search)
                + ",@Id2=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public int EntryID { get; set; }
        public string EventFareCode { get; set; }
        public string EventFareName { get; set; }
        public int? EventID_FK { get; set; }
        /// <summary>
        /// Non-nullable key; 0 counts as unset in ToStringUrlParameters and in the EventsEventsFK
        /// getter.
        /// </summary>
        public int EventsFK { get; set; }
        public int EventsLocation { get; set; }
        /// <summary>
        /// A zero amount is omitted from every serialized form.
        /// </summary>
        public decimal FareAmount { get; set; }
        public bool IsDeleted { get; set; }
        public int? SeatTypeID_FK { get; set; }
        /// <summary>
        /// Static, so one value is shared by every EventsFare and read by ALL and the Row methods
        /// as the procedure suffix after sp.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Written into every serialized form, even when 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Checked for both null and values below 1 by TicketTypeTicketTypeFK.
        /// </summary>
        public int? TicketTypeFK { get; set; }
        public int? TicketTypeID_FK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public decimal EventsFareAmt { get; set; }
    }
}
