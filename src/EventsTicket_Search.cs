/*
 * Builds the ticket search request string from the same fixed header and session values as
 * EventsTicket.ALL, followed by one optional fragment per filter set on this object. Numeric
 * filters come in _1/_2 pairs, and each half is written only when it has a value. The string
 * filters DeviceID_1, TagId_1 and TicketID_1 are single and are written whenever they are not
 * null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class EventsTicket_Search
    {
        /// <summary>
        /// Holds the same OTWB.B(412540) string as EventsTicket's static sysDataSP.
        /// </summary>
        private string sysDataSP = OTWB.B(412540);

        public EventsTicket_Search()
        {
        }

        public string Search()
        {
            string[] value = new string[19];
            value[0] = OTWB.B(5722);
            value[1] = SysDataSP;
            value[2] = OTWB.B(16373);
            value[3] = Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525));
            value[4] = OTWB.B(16392);
            value[5] = Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525));
            // name is the same array as value, so name[6] fills slot 6 of value.
            string[] name = value;
            string obj;
            if (this.EntryID_1.HasValue)
            {
                obj = OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true);
            }
            else
            {
                obj = "";
            }

            name[6] = obj;
            value[7] = !this.EntryID_2.HasValue
                ? ""
                : OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true);
            // String filters are checked only for null, so an empty string still adds its
            // fragment. They go through Utils.valNull with false, while numeric filters are turned
            // into text with ToString and passed with true.
            value[8] = this.DeviceID_1 == null ? "" : OTWB.B(205206) + Utils.valNull(this.DeviceID_1, false);
            value[9] = this.TagId_1 == null ? "" : OTWB.B(272468) + Utils.valNull(this.TagId_1, false);
            value[10] = !this.EventsActivityFK_1.HasValue
                ? ""
                : OTWB.B(412577) + Utils.valNull(this.EventsActivityFK_1.ToString(), true);
            value[11] = !this.EventsActivityFK_2.HasValue
                ? ""
                : OTWB.B(412626) + Utils.valNull(this.EventsActivityFK_2.ToString(), true);
            // These two slots use the same OTWB.B(411844) and OTWB.B(411885) fragments as the
            // TicketTypeFK filters in EventsFare_Search. Slots 6 and 7 likewise share its EntryID
            // fragments, OTWB.B(16669) and OTWB.B(16700).
            value[12] = !this.TicketTypeFK_1.HasValue
                ? ""
                : OTWB.B(411844) + Utils.valNull(this.TicketTypeFK_1.ToString(), true);
            value[13] = !this.TicketTypeFK_2.HasValue
                ? ""
                : OTWB.B(411885) + Utils.valNull(this.TicketTypeFK_2.ToString(), true);
            value[14] = !this.AmountPaid_1.HasValue
                ? ""
                : OTWB.B(283334) + Utils.valNull(this.AmountPaid_1.ToString(), true);
            value[15] =
                !this.AmountPaid_2.HasValue ? "" : OTWB.B(283371) + Utils.valNull(this.AmountPaid_2.ToString(), true);
            value[16] = !this.TransactionFee_1.HasValue
                ? ""
                : OTWB.B(412675) + Utils.valNull(this.TransactionFee_1.ToString(), true);
            value[17] = !this.TransactionFee_2.HasValue
                ? ""
                : OTWB.B(412720) + Utils.valNull(this.TransactionFee_2.ToString(), true);
            value[18] = this.TicketID_1 == null ? "" : OTWB.B(412765) + Utils.valNull(this.TicketID_1, false);
            // Example: with only TagId_1 = "" and AmountPaid_2 set, the result is the header, then
            // OTWB.B(272468) + Utils.valNull("", false), then OTWB.B(283371) +
            // Utils.valNull(AmountPaid_2.ToString(), true).
            return string.Concat(value);
        }
    }
}
