using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CourseRegistration_Search
    {
        #if REPEAT // built in CourseRegistration_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) +
                (CourseSchedulingFK_1 == null ? "" : ", " + Utils.valNull(CourseSchedulingFK_1.ToString(), true)) +
                (CourseSchedulingFK_2 == null ? "" : ", " + Utils.valNull(CourseSchedulingFK_2.ToString(), true)) +
                (NoncorporateFK_1 == null ? "" : ", " + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                (NoncorporateFK_2 == null ? "" : ", " + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                (CorporateFK_1 == null ? "" : ", " + Utils.valNull(CorporateFK_1.ToString(), true)) +
                (CorporateFK_2 == null ? "" : ", " + Utils.valNull(CorporateFK_2.ToString(), true)) +
                (IcePaymentFK_1 == null ? "" : ", " + Utils.valNull(IcePaymentFK_1.ToString(), true)) +
                (IcePaymentFK_2 == null ? "" : ", " + Utils.valNull(IcePaymentFK_2.ToString(), true)) +
                "";
        }
        #endif

        #if REPEAT // built in CourseRegistration_Search.Criteria.cs
        public CourseRegistration_Search()
        {
        }
        #endif

        #if REPEAT // built in CourseRegistration_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CourseSchedulingFK_1 { get; set; }
        public int? CourseSchedulingFK_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? CorporateFK_1 { get; set; }
        public int? CorporateFK_2 { get; set; }
        public int? IcePaymentFK_1 { get; set; }
        public int? IcePaymentFK_2 { get; set; }
        #endif

        #if REPEAT // built in CourseRegistration_Search.Criteria.cs
        string SysDataSP = "";
        #endif
    }
}
