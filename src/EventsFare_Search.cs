/*
 * Builds one text string from this object's nullable values and two session values. Search fills
 * 18 slots in a fixed order and joins them. The slots hold fragments from OTWB.B, the SysDataSP
 * property, the user entry and session IDs taken from the session, and then one slot for each
 * nullable property. A property with no value leaves its slot empty. The properties are plain
 * auto-properties, so the caller or MVC binding sets them before calling Search.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EventsFare_Search
    {
        private string sysDataSP = OTWB.B(411811);

        public EventsFare_Search()
        {
        }

        public string Search()
        {
            // Each index maps to one fixed part of the result, so reordering the assignments
            // changes the output string.
            string[] value = new string[18];
            value[0] = OTWB.B(5722);
            value[1] = SysDataSP;
            value[2] = OTWB.B(16373);
            value[3] = Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525));
            value[4] = OTWB.B(16392);
            value[5] = Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525));
            // Each property slot is a fragment plus Utils.valNull of the value's text. With
            // EntryID_1 = 5, the slot is OTWB.B(16669) followed by valNull("5", true); a null
            // EntryID_1 gives "".
            value[6] = !this.EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true);
            value[7] =
                !this.EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true);
            // name refers to the same array as value, so the write to name[8] fills value's slot
            // 8.
            string[] name = value;
            string obj;
            if (this.EventsFK_1.HasValue)
            {
                obj = OTWB.B(411307) + Utils.valNull(this.EventsFK_1.ToString(), true);
            }
            else
            {
                obj = "";
            }

            name[8] = obj;
            value[9] = !this.EventsFK_2.HasValue
                ? ""
                : OTWB.B(411340) + Utils.valNull(this.EventsFK_2.ToString(), true);
            value[10] = !this.TicketTypeFK_1.HasValue
                ? ""
                : OTWB.B(411844) + Utils.valNull(this.TicketTypeFK_1.ToString(), true);
            value[11] = !this.TicketTypeFK_2.HasValue
                ? ""
                : OTWB.B(411885) + Utils.valNull(this.TicketTypeFK_2.ToString(), true);
            value[12] = !this.EventsLocation_1.HasValue
                ? ""
                : OTWB.B(411926) + Utils.valNull(this.EventsLocation_1.ToString(), true);
            value[13] = !this.EventsLocation_2.HasValue
                ? ""
                : OTWB.B(411971) + Utils.valNull(this.EventsLocation_2.ToString(), true);
            // decimal.ToString() formats with the current thread culture, so the decimal separator
            // in these slots depends on that culture.
            value[14] = !this.FareAmount_1.HasValue
                ? ""
                : OTWB.B(412016) + Utils.valNull(this.FareAmount_1.ToString(), true);
            value[15] = !this.FareAmount_2.HasValue
                ? ""
                : OTWB.B(412053) + Utils.valNull(this.FareAmount_2.ToString(), true);
            value[16] = !this.CurrencyFK_1.HasValue
                ? ""
                : OTWB.B(190519) + Utils.valNull(this.CurrencyFK_1.ToString(), true);
            value[17] =
                !this.CurrencyFK_2.HasValue ? "" : OTWB.B(190556) + Utils.valNull(this.CurrencyFK_2.ToString(), true);
            // Empty slots add nothing to the result, so only properties that have values appear in
            // it.
            return string.Concat(value);
        }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EventsFK_1 { get; set; }
        public int? EventsFK_2 { get; set; }
        public decimal? FareAmount_1 { get; set; }
        public decimal? FareAmount_2 { get; set; }
        public string SysDataSP { get; set; }
        public int? TicketTypeFK_1 { get; set; }
        public int? TicketTypeFK_2 { get; set; }
        public int? EventsLocation_1 { get; set; }
        public int? EventsLocation_2 { get; set; }
    }
}
