using System;


using System.ComponentModel.DataAnnotations.Schema;



using ErpWeb.Services.MyCode;




namespace ErpWeb.Services.Models
{
    public partial class BilledProperty_Search
    {
        #if REPEAT // built in BilledProperty_Search.Criteria.cs
        private string SysDataSP = "vBilledProperty";
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? BilledPropertyClassFK_1 { get; set; }
        public int? BilledPropertyClassFK_2 { get; set; }
        public int? BillGroupFK_1 { get; set; }
        public int? BillGroupFK_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public string Notes_1 { get; set; }
        public string PropertyRef_1 { get; set; }
        #endif

        public BilledProperty_Search() { }


        #if REPEAT // built in BilledProperty_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @User = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @Session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true))
                + (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true))
                + (BilledPropertyClassFK_1 == null ? "" : ", @BilledPropertyClassFK_1 = " + Utils.valNull(BilledPropertyClassFK_1.ToString(), true))
                + (BilledPropertyClassFK_2 == null ? "" : ", @BilledPropertyClassFK_2 = " + Utils.valNull(BilledPropertyClassFK_2.ToString(), true))
                + (BillGroupFK_1 == null ? "" : ", @BillGroupFK_1 = " + Utils.valNull(BillGroupFK_1.ToString(), true))
                + (BillGroupFK_2 == null ? "" : ", @BillGroupFK_2 = " + Utils.valNull(BillGroupFK_2.ToString(), true))
                + (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                + (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
                + (DateStopped_1 == null ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                + (DateStopped_2 == null ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
                + (PropertyRef_1 == null ? "" : ", @PropertyRef_1 = " + Utils.valNull(PropertyRef_1, false))
            ;
        }
        #endif

    }
}
