using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class HotelStays_Search
    {
        public string Search()
        {
            return "Select * from " + SysDataSP + "_SearchHotelStays(" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ") Where 1 = 1"
            + (EntryID_1 == null ? "" : " And EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : " And EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
            + (Hotel_1 == null ? "" : " And Hotel >= " + Utils.valNull(Hotel_1.ToString(), true))
            + (Hotel_2 == null ? "" : " And Hotel <= " + Utils.valNull(Hotel_2.ToString(), true))
            + (Guest_1 == null ? "" : " And Guest >= " + Utils.valNull(Guest_1.ToString(), true))
            + (Guest_2 == null ? "" : " And Guest <= " + Utils.valNull(Guest_2.ToString(), true))
            + (Checkin_1 == null ? "" : " And Checkin >= " + Utils.valNull(Utils.ToDateString(Checkin_1)))
            + (Checkin_2 == null ? "" : " And Checkin <= " + Utils.valNull(Utils.ToDateString(Checkin_2)))
            + (Checkout_1 == null ? "" : " And Checkout >= " + Utils.valNull(Utils.ToDateString(Checkout_1)))
            + (Checkout_2 == null ? "" : " And Checkout <= " + Utils.valNull(Utils.ToDateString(Checkout_2)))
            + (Identification_1 == null ? "" : " And Identification >= " + Utils.valNull(Identification_1.ToString(), true))
            + (Identification_2 == null ? "" : " And Identification <= " + Utils.valNull(Identification_2.ToString(), true));
        }

        public HotelStays_Search() { }

        #if REPEAT // built in HotelStays_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? Hotel_1 { get; set; }
        public int? Hotel_2 { get; set; }
        public int? Guest_1 { get; set; }
        public int? Guest_2 { get; set; }
        public DateTime? Checkin_1 { get; set; }
        public DateTime? Checkin_2 { get; set; }
        public DateTime? Checkout_1 { get; set; }
        public DateTime? Checkout_2 { get; set; }
        public int? Identification_1 { get; set; }
        public int? Identification_2 { get; set; }
        public string SysDataSP = "[RenraTraAuth]";
        #endif

    }

}
