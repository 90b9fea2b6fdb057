using System;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CustomerIndustryClassification_Search
    {
        
        private int? _EntryID_1;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public int?  EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
        #endif

        private int? _EntryID_2;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public int?  EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        #endif

        private int? _CustomerFK_1;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public int?  CustomerFK_1 { get => _CustomerFK_1; set => _CustomerFK_1 = value; }
        #endif

        private int? _CustomerFK_2;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public int?  CustomerFK_2 { get => _CustomerFK_2; set => _CustomerFK_2 = value; }
        #endif

        private DateTime? _DateStarted_1;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public DateTime?  DateStarted_1 { get => _DateStarted_1; set => _DateStarted_1 = value; }
        #endif

        private DateTime? _DateStarted_2;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public DateTime?  DateStarted_2 { get => _DateStarted_2; set => _DateStarted_2 = value; }
        #endif

        private int? _IndustryClassificationFK_1;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public int?  IndustryClassificationFK_1 { get => _IndustryClassificationFK_1; set => _IndustryClassificationFK_1 = value; }
        #endif

        private int? _IndustryClassificationFK_2;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public int?  IndustryClassificationFK_2 { get => _IndustryClassificationFK_2; set => _IndustryClassificationFK_2 = value; }
        #endif

        private DateTime? _DateStopped_1;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public DateTime?  DateStopped_1 { get => _DateStopped_1; set => _DateStopped_1 = value; }
        #endif

        private DateTime? _DateStopped_2;
        #if REPEAT // built in CustomerIndustryClassification.cs
        public DateTime?  DateStopped_2 { get => _DateStopped_2; set => _DateStopped_2 = value; }
        #endif

        #if REPEAT // built in CustomerIndustryClassification.cs
        private string _SysDataSP = "[CustomerIndustryClassification]";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif


        #if REPEAT // built in CustomerIndustryClassification.cs
        public CustomerIndustryClassification_Search()
        { }
        #endif


        #if REPEAT // built in CustomerIndustryClassification.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " " +
                   "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ( (EntryID_1 == null)?"":",@EntryID_1=" +Utils.valNull(EntryID_1.ToString(),true) ) +
                   ( (EntryID_2 == null)?"":",@EntryID_2=" +Utils.valNull(EntryID_2.ToString(),true) ) +
                   ( (CustomerFK_1 == null)?"":",@CustomerFK_1=" +Utils.valNull(CustomerFK_1.ToString(),true) ) +
                   ( (CustomerFK_2 == null)?"":",@CustomerFK_2=" +Utils.valNull(CustomerFK_2.ToString(),true) ) +
                   ( (IndustryClassificationFK_1 == null)?"":",@IndustryClassificationFK_1=" +Utils.valNull(IndustryClassificationFK_1.ToString(),true) ) +
                   ( (IndustryClassificationFK_2 == null)?"":",@IndustryClassificationFK_2=" +Utils.valNull(IndustryClassificationFK_2.ToString(),true) ) +
                   ( (DateStarted_1 == null)?"":",@DateStarted_1=" +Utils.valNull(Utils.ToDateString(DateStarted_1)) ) +
                   ( (DateStarted_2 == null)?"":",@DateStarted_2=" +Utils.valNull(Utils.ToDateString(DateStarted_2)) ) +
                   ( (DateStopped_1 == null)?"":",@DateStopped_1=" +Utils.valNull(Utils.ToDateString(DateStopped_1)) ) +
                   ( (DateStopped_2 == null)?"":",@DateStopped_2=" +Utils.valNull(Utils.ToDateString(DateStopped_2)) );
        }
        #endif
    }
}
