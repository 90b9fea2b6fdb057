using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ProbateNotice_Search
    {
        #if REPEAT // built in ProbateNotice_Inh.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateNotice_Inh.Criteria.cs
        public int? ProbateFK_1 { get; set; }
        public int? ProbateFK_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateNotice_Inh.Criteria.cs
        public DateTime? DatePublished_1 { get; set; }
        public DateTime? DatePublished_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateNotice_Inh.Criteria.cs
        public int? NewsPaperFK_1 { get; set; }
        public int? NewsPaperFK_2 { get; set; }
        #endif

        #if REPEAT // built in ProbateNotice_Inh.Criteria.cs
        public int? ProbateAttachmentFK_1 { get; set; }
        public int? ProbateAttachmentFK_2 { get; set; }
        #endif

        private string sysDataSP = "_Galviria_Data_PROBATE_NOTICE";

        #if REPEAT // built in ProbateNotice_Inh.Criteria.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif

        #if REPEAT // built in ProbateNotice_Inh.Criteria.cs
        public string Search()
        {
            return @"exec " + SysDataSP + @" 'SEARCH','" + Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + Utils.GetSessionValue(Sessions.SessionID) + @"'" + (this.EntryID_1.HasValue ? "," + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? "," + Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.ProbateFK_1.HasValue ? "," + Utils.valNull(this.ProbateFK_1.ToString(), true) : "") + (this.ProbateFK_2.HasValue ? "," + Utils.valNull(this.ProbateFK_2.ToString(), true) : "") + (this.DatePublished_1.HasValue ? "," + Utils.valNull(Utils.ToDateString(this.DatePublished_1)) : "") + (this.DatePublished_2.HasValue ? "," + Utils.valNull(Utils.ToDateString(this.DatePublished_2)) : "") + (this.NewsPaperFK_1.HasValue ? "," + Utils.valNull(this.NewsPaperFK_1.ToString(), true) : "") + (this.NewsPaperFK_2.HasValue ? "," + Utils.valNull(this.NewsPaperFK_2.ToString(), true) : "") + (this.ProbateAttachmentFK_1.HasValue ? "," + Utils.valNull(this.ProbateAttachmentFK_1.ToString(), true) : "") + (this.ProbateAttachmentFK_2.HasValue ? "," + Utils.valNull(this.ProbateAttachmentFK_2.ToString(), true) : "");
        }
        #endif
    }
}
