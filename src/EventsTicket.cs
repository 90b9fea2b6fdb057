/*
 * Maps one ticket row and turns it into text in several forms. ToStringUrlParameters does the core
 * work: it joins a fixed opening string, one fragment per column and a fixed closing string.
 * ToString, ToStringJson and ToStringUrl only rewrite that output with string replacements. The
 * two navigation properties load the related activity and ticket type through DTO lookups on first
 * use and cache them in private fields, and ToStringUrlParameters(true) reads them to nest each
 * parent's own text. The static ALL and Row* methods build paged and row-navigation request
 * strings from the shared static SysDataSP and the current session.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    [Table("tbEventsTicket", Schema = "dbo")]
    public partial class EventsTicket
    {
        /// <summary>
        /// Cache for EventsActivityEventsActivityFK. It is filled on the first read while
        /// EventsActivityFK is at least 1 and is then returned on later reads without a new lookup.
        /// </summary>
        private EventsActivity  eventsActivity;

        /// <summary>
        /// Cache for TicketTypeTicketTypeFK, filled the same way when TicketTypeFK has a value.
        /// </summary>
        private TicketType  ticketType;

        private static string sysDataSP = OTWB.B(412540);

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL return fixed strings from OTWB.B and never depend
        /// on the instance's data.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return OTWB.B(412090);
            }
        }

        public string _TableName
        {
            get
            {
                return OTWB.B(412115);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return OTWB.B(412144);
            }
        }

        /// <summary>
        /// Uses the form of ToStringUrlParameters without parents, so no related rows are loaded.
        /// The last Replace deletes every OTWB.B(6461), which is the separator appended after each
        /// populated field.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        /// <summary>
        /// Unlike ToString, withParents defaults to true here, so a call with no argument reads
        /// both navigation properties and may trigger their lookups. The first two replacements
        /// match ToString's and three more follow. Replace runs in order over the whole string, so
        /// a later replacement also sees text produced by an earlier one.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // There are twenty slots. Slots 0 and 19 are fixed bookends, and slots 1 to 12 and 18
            // are per-field fragments. Slots 13 to 17 write IsDeleted and SysRowVersion, which are
            // not nullable and so always appear.
            string[] array = new string[20];
            array[0] = OTWB.B(8419);
            string[] value = array;
            string obj;
            // EntryID counts as set only when it is 1 or more. A value of 0 or below gives the
            // alternate fragment OTWB.B(15109) instead of a number.
            if (this.EntryID >= 1) {
                obj=OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461);
            }
            else
            {
                obj = OTWB.B(15109);
            }
            value[1] = obj;
            // Null and empty strings are treated alike and both give the alternate fragment, so an
            // empty DeviceID looks the same in the output as a missing one.
            value[2] = 
                string.IsNullOrEmpty(this.DeviceID)
                ? OTWB.B(204709) 
                : OTWB.B(204682) + this.DeviceID + OTWB.B(6461);
            value[3] = string.IsNullOrEmpty(this.TagId)
                ? OTWB.B(272192)
                : OTWB.B(272171) + this.TagId + OTWB.B(6461);
            // With withParents true, the parent's own ToStringUrlParameters(withParents) is nested
            // between OTWB.B(412254) and OTWB.B(3607). This reads the navigation property and can
            // issue a lookup. With withParents false, only the key value is written. An
            // EventsActivityFK below 1 gives an empty slot in both cases.
            value[4] =
                this.EventsActivityFK < 1 ? "" : withParents
                ? OTWB.B(412254) + this.EventsActivityEventsActivityFK.ToStringUrlParameters(withParents) + OTWB.B(3607)
                : OTWB.B(412211) + this.EventsActivityFK.ToString() + OTWB.B(6461);
            // Makes the same choice as the activity slot but tests TicketTypeFK.HasValue. An unset
            // TicketTypeFK gives "" rather than an alternate fragment, unlike the scalar fields.
            value[5] =
                !this.TicketTypeFK.HasValue ? "" : withParents
                ? OTWB.B(411587) + this.TicketTypeTicketTypeFK.ToStringUrlParameters(withParents) + OTWB.B(3607)
                : OTWB.B(411552) + this.TicketTypeFK.ToString() + OTWB.B(6461);
            value[6] = 
                !this.AmountPaid.HasValue
                ? OTWB.B(282837) 
                : OTWB.B(282806) + this.AmountPaid.ToString() + OTWB.B(6461);
            value[7] = 
                !this.TransactionFee.HasValue
                ? OTWB.B(412336)
                : OTWB.B(412297) + this.TransactionFee.ToString() + OTWB.B(6461);
            value[8] = string.IsNullOrEmpty(this.TicketID)
                ? OTWB.B(412404)
                : OTWB.B(412377) + this.TicketID + OTWB.B(6461);
            value[9] =
                !this.CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461);
            // CreatedOn and UpdatedOn use DateTime's default ToString, so their text depends on
            // the current culture.
            value[10] =
                !this.CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461);
            value[11] =
                !this.UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461);
            value[12] = 
                !this.UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461);
            value[13] = OTWB.B(16108);
            // bool.ToString writes "True" or "False".
            value[14] = this.IsDeleted.ToString();
            value[15] = OTWB.B(16137);
            // Slots 13 to 17 build this fragment by hand, so value[17] must close SysRowVersion
            // with the separator OTWB.B(6461) that the other fields add inline.
            value[16] = this.SysRowVersion.ToString();
            value[17] = OTWB.B(6461);
            value[18] = string.IsNullOrEmpty(this.SysRef)
                ? OTWB.B(16199)
                : OTWB.B(16176) + this.SysRef + OTWB.B(6461);
            value[19] = OTWB.B(16224);
            return string.Concat(value);
        }

        /// <summary>
        /// Removes OTWB.B(8419), OTWB.B(16224) and OTWB.B(6461) everywhere in the string, not only
        /// at the ends. A field value that contains one of these strings loses that text too.
        /// </summary>
        public string ToStringUrl() {
            return this.ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        [ForeignKey("EventsActivityFK")]
        [InverseProperty("EventsTicketEventsActivityFKs")]
        public virtual EventsActivity EventsActivityEventsActivityFK {
            get
            {
                EventsActivity result;
                // Worked example: with EventsActivityFK = 7, the first read calls
                // DTO.EventsActivity_X with OTWB.B(412433) + "7" and keeps the first result. Later
                // reads return that object whatever EventsActivityFK holds by then. If no row
                // comes back, the field stays null and the next read queries again.
                if (this.EventsActivityFK >= 1)
                {
                    if (this.eventsActivity == null)
                    {
                        this.eventsActivity = DTO.EventsActivity_X(OTWB.B(412433) + this.EventsActivityFK.ToString()).FirstOrDefault();
                    }

                    result = this.eventsActivity;
                }
                else
                {
                    result = null;
                }

                return result;
            }
        }

        [ForeignKey("TicketTypeFK")]
        [InverseProperty("EventsTicketTicketTypeFKs")]
        public virtual TicketType TicketTypeTicketTypeFK
        {
            get
            {
                TicketType result;
                // Loads through DTO.TicketType_X with OTWB.B(411764) plus the key. Caching and the
                // retry after a null result work as in the activity property.
                if (this.TicketTypeFK.HasValue)
                {
                    if (this.ticketType == null)
                    {
                        this.ticketType = DTO.TicketType_X(OTWB.B(411764) + this.TicketTypeFK.ToString()).FirstOrDefault();
                    }

                    result = this.ticketType;
                }
                else
                {
                    result = null;
                }

                return result;
            }
        }

        /// <summary>
        /// SysDataSP is static, so every caller shares one value. pageNo and pageSize (defaults 1
        /// and 25) are formatted with InvariantCulture, so their digits never depend on the server
        /// culture. search passes through Utils.valNull before it is appended.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's header and search part. They
        /// differ only in the marker placed before id: OTWB.B(16506), 16535, 16562 or 16597. For
        /// example, RowNext(42) ends with OTWB.B(16597) + "42".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        public decimal? AmountPaid { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DeviceID { get; set; }
        public int EntryID { get; set; }
        public int? EventID_FK { get; set; }
        public int EventsActivityFK { get; set; }
        public bool IsDeleted { get; set; }
        public int? SeatID_FK { get; set; }
        /// <summary>
        /// Static, so a single value serves ALL and every Row* method for all instances.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string TagId { get; set; }
        public string TicketID { get; set; }
        public int? TicketTypeFK { get; set; }
        public int? TicketTypeID_FK { get; set; }
        public decimal? TransactionFee { get; set; }
        public int? TripID_FK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int? UserID_FK { get; set; }
        public string EventTicketNo { get; set; }
        public decimal SeatHoldAmt { get; set; }
    }
}
