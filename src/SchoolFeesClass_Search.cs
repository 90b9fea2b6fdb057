using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using A;
using ErpWeb.Services.MyCode;

#nullable disable

namespace ErpWeb.Services.Models
{
    public partial class SchoolFeesClass_Search
    {
        #region Properties

        #if REPEAT // built in SchoolFeesClass_Search.Criteria.cs
        public string SysDataSP
        {
            private get => _SysDataSP;
            set
            {
                _SysDataSP = value;
            }
        }
        string _SysDataSP = OTWB.B(1231813);
        #endif

        #if REPEAT // built in SchoolFeesClass_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SchoolClassFK_1 { get; set; }
        public int? SchoolClassFK_2 { get; set; }
        public int? BillItemFK_1 { get; set; }
        public int? BillItemFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public bool? OncePerYear_1 { get; set; }
        public bool? OncePerAcademicPeriod_1 { get; set; }
        #endif
        #endregion

        #region Constructor

        public SchoolFeesClass_Search()
        {
        }
        #endregion

        #region Main SP

        #if REPEAT // built in SchoolFeesClass_Search.Criteria.cs
        public string Search() => OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? OTWB.B(110) : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? OTWB.B(110) : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!SchoolClassFK_1.HasValue ? OTWB.B(110) : OTWB.B(801939) + Utils.valNull(SchoolClassFK_1.ToString(), true)) + (!SchoolClassFK_2.HasValue ? OTWB.B(110) : OTWB.B(801982) + Utils.valNull(SchoolClassFK_2.ToString(), true)) + (!BillItemFK_1.HasValue ? OTWB.B(110) : OTWB.B(16731) + Utils.valNull(BillItemFK_1.ToString(), true)) + (!BillItemFK_2.HasValue ? OTWB.B(110) : OTWB.B(16768) + Utils.valNull(BillItemFK_2.ToString(), true)) + (!Amount_1.HasValue ? OTWB.B(110) : OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true)) + (!Amount_2.HasValue ? OTWB.B(110) : OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true)) + (!DateStarted_1.HasValue ? OTWB.B(110) : OTWB.B(178282) + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? OTWB.B(110) : OTWB.B(178321) + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (!DateStopped_1.HasValue ? OTWB.B(110) : OTWB.B(178360) + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (!DateStopped_2.HasValue ? OTWB.B(110) : OTWB.B(178399) + Utils.valNull(Utils.ToDateString(DateStopped_2))) + (!OncePerYear_1.HasValue ? OTWB.B(110) : OTWB.B(1231856) + Utils.valNull(OncePerYear_1.ToString(), true)) + (!OncePerAcademicPeriod_1.HasValue ? OTWB.B(110) : OTWB.B(1231895) + Utils.valNull(OncePerAcademicPeriod_1.ToString(), true));
        #endif
        #endregion
    }
}
