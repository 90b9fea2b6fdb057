/*
 * Holds optional pairs of criteria for the four key columns of tbProjectReportCC and turns those
 * that are set into EXEC text for tbProjectReportCC_Search, using the same session-based prefix as
 * ProjectReportCC.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    public  class ProjectReportCC_Search 
    {
        public int? EntryID_1 { get; set; }
        public int? ProjectFK_1 { get; set; }
        public int? ReportingFrequencyFK_1 { get; set; }
        public int? ReportTo_1 { get; set; }

        public int? EntryID_2 { get; set; }
        public int? ProjectFK_2 { get; set; }
        public int? ReportingFrequencyFK_2 { get; set; }
        public int? ReportTo_2 { get; set; }

        /// <summary>
        /// An instance field, unlike the static one in ProjectReportCC, but with the same procedure
        /// name.
        /// </summary>
        private string SysDataSP = "tbProjectReportCC_Search";

        /// <summary>
        /// Criteria are appended in a fixed order: EntryID_1, EntryID_2, then each pair of the
        /// other keys. Each criterion that is set adds ", NULL, " followed by valNull(value, true).
        /// Unset ones add nothing, so with every criterion null the command carries only its three
        /// leading arguments.
        /// </summary>
        public string Search()
        {

              return @"EXEC "+ SysDataSP + @" sp_Search, N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+@"', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +

                  (EntryID_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) +
                  (EntryID_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                  (ProjectFK_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ProjectFK_1.ToString(), true)) +
                  (ProjectFK_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ProjectFK_2.ToString(), true)) +
                  (ReportingFrequencyFK_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ReportingFrequencyFK_1.ToString(), true)) +
                  (ReportingFrequencyFK_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ReportingFrequencyFK_2.ToString(), true)) +
                  (ReportTo_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ReportTo_1.ToString(), true)) +
                  (ReportTo_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ReportTo_2.ToString(), true))
                ;
        }
    }
}
