using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicenseApplicationProcessing_Search
    {
        private string _sysDataSP = global::A.OTWB.B(479509);

        public LicenseApplicationProcessing_Search()
        {
        }

        public string SysDataSP
        {
            get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in LicenseApplicationProcessing_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? LicenseApplicationFK_1 { get; set; }
        public int? LicenseApplicationFK_2 { get; set; }
        public int? LicenseApplicationProcessingActionFK_1 { get; set; }
        public int? LicenseApplicationProcessingActionFK_2 { get; set; }
        public int? ActionBy_1 { get; set; }
        public int? ActionBy_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateCompleted_1 { get; set; }
        public DateTime? DateCompleted_2 { get; set; }
        public string Notes_1 { get; set; }
        #endif

        public string Search()
        {
            string entryFrom = EntryID_1.HasValue
                ? global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)
                : "";
            string entryTo = EntryID_2.HasValue
                ? global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)
                : "";
            string applicationFrom = LicenseApplicationFK_1.HasValue
                ? global::A.OTWB.B(477244) + MyCode.Utils.valNull(LicenseApplicationFK_1.ToString(), true)
                : "";
            string applicationTo = LicenseApplicationFK_2.HasValue
                ? global::A.OTWB.B(477301) + MyCode.Utils.valNull(LicenseApplicationFK_2.ToString(), true)
                : "";
            string actionFrom = LicenseApplicationProcessingActionFK_1.HasValue
                ? global::A.OTWB.B(479578) + MyCode.Utils.valNull(LicenseApplicationProcessingActionFK_1.ToString(), true)
                : "";
            string actionTo = LicenseApplicationProcessingActionFK_2.HasValue
                ? global::A.OTWB.B(479667) + MyCode.Utils.valNull(LicenseApplicationProcessingActionFK_2.ToString(), true)
                : "";
            string actionByFrom = ActionBy_1.HasValue
                ? global::A.OTWB.B(210667) + MyCode.Utils.valNull(ActionBy_1.ToString(), true)
                : "";
            string actionByTo = ActionBy_2.HasValue
                ? global::A.OTWB.B(210700) + MyCode.Utils.valNull(ActionBy_2.ToString(), true)
                : "";
            string startedFrom = DateStarted_1.HasValue
                ? global::A.OTWB.B(178282) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1))
                : "";
            string startedTo = DateStarted_2.HasValue
                ? global::A.OTWB.B(178321) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2))
                : "";
            string completedFrom = DateCompleted_1.HasValue
                ? global::A.OTWB.B(192288) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1))
                : "";
            string completedTo = DateCompleted_2.HasValue
                ? global::A.OTWB.B(192331) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2))
                : "";
            string notes = Notes_1 != null
                ? global::A.OTWB.B(17503) + MyCode.Utils.valNull(Notes_1, false)
                : "";

            return string.Concat(new[]
            {
                global::A.OTWB.B(5722),
                SysDataSP,
                global::A.OTWB.B(16373),
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)),
                global::A.OTWB.B(16392),
                MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)),
                entryFrom,
                entryTo,
                applicationFrom,
                applicationTo,
                actionFrom,
                actionTo,
                actionByFrom,
                actionByTo,
                startedFrom,
                startedTo,
                completedFrom,
                completedTo,
                notes
            });
        }
    }
}
