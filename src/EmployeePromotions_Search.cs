using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class EmployeePromotions_Search
	{
		#if REPEAT // built in EmployeePromotions_Search.Criteria.cs
		private string SysDataSP = "SYS_DATA_SP_PLACEHOLDER";
		#endif

		#if REPEAT // built in EmployeePromotions_Search.Criteria.cs
		public System.Nullable<int>   EntryID_1 { get; set; }
		public System.Nullable<int>   EntryID_2 { get; set; }
		public System.Nullable<int>   EmployeeFK_1 { get; set; }
		public System.Nullable<int>   EmployeeFK_2 { get; set; }
		public System.Nullable<int>   FromGLFK_1 { get; set; }
		public System.Nullable<int>   FromGLFK_2 { get; set; }
		public System.Nullable<int>   ToGLFK_1 { get; set; }
		public System.Nullable<int>   ToGLFK_2 { get; set; }
		public System.Nullable<System.DateTime>   EffectiveDate_1 { get; set; }
		public System.Nullable<System.DateTime>   EffectiveDate_2 { get; set; }
		public string   Notes_1 { get; set; }
		public string   Notes_2 { get; set; }
		public System.Nullable<int>   FromRankFK_1 { get; set; }
		public System.Nullable<int>   FromRankFK_2 { get; set; }
		public System.Nullable<int>   ToRankFK_1 { get; set; }
		public System.Nullable<int>   ToRankFK_2 { get; set; }
		public System.Nullable<int>   ReviewedBy_1 { get; set; }
		public System.Nullable<int>   ReviewedBy_2 { get; set; }
		public System.Nullable<System.DateTime>   ReviewedOn_1 { get; set; }
		public System.Nullable<System.DateTime>   ReviewedOn_2 { get; set; }
		public System.Nullable<int>   ApprovedBy_1 { get; set; }
		public System.Nullable<int>   ApprovedBy_2 { get; set; }
		public System.Nullable<System.DateTime>   ApprovedOn_1 { get; set; }
		public System.Nullable<System.DateTime>   ApprovedOn_2 { get; set; }
		public System.Nullable<byte>   ChangesCount_1 { get; set; }
		public System.Nullable<byte>   ChangesCount_2 { get; set; }
		#endif

		#if REPEAT // built in EmployeePromotions_Search.Criteria.cs
		public string Search()
		{
            return "EmployeePromotions_List @SysDataSP=" + SysDataSP + ", @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @CallerSessionID = "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
              + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
              + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
              + (!EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
              + (!EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
              + (!FromGLFK_1.HasValue ? "" : ", @FromGLFK_1=" + Utils.valNull(FromGLFK_1.ToString(), true))
              + (!FromGLFK_2.HasValue ? "" : ", @FromGLFK_2=" + Utils.valNull(FromGLFK_2.ToString(), true))
              + (!ToGLFK_1.HasValue ? "" : ", @ToGLFK_1=" + Utils.valNull(ToGLFK_1.ToString(), true))
              + (!ToGLFK_2.HasValue ? "" : ", @ToGLFK_2=" + Utils.valNull(ToGLFK_2.ToString(), true))
              + (!EffectiveDate_1.HasValue ? "" : ", @EffectiveDate_1=" + Utils.valNull(Utils.ToDateString(EffectiveDate_1)))
              + (!EffectiveDate_2.HasValue ? "" : ", @EffectiveDate_2=" + Utils.valNull(Utils.ToDateString(EffectiveDate_2)))
              + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
              + (!FromRankFK_1.HasValue ? "" : ", @FromRankFK_1=" + Utils.valNull(FromRankFK_1.ToString(), true))
              + (!FromRankFK_2.HasValue ? "" : ", @FromRankFK_2=" + Utils.valNull(FromRankFK_2.ToString(), true))
              + (!ToRankFK_1.HasValue ? "" : ", @ToRankFK_1=" + Utils.valNull(ToRankFK_1.ToString(), true))
              + (!ToRankFK_2.HasValue ? "" : ", @ToRankFK_2=" + Utils.valNull(ToRankFK_2.ToString(), true))
              + (!ReviewedBy_1.HasValue ? "" : ", @ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), true))
              + (!ReviewedBy_2.HasValue ? "" : ", @ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), true))
              + (!ReviewedOn_1.HasValue ? "" : ", @ReviewedOn_1=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1)))
              + (!ReviewedOn_2.HasValue ? "" : ", @ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2)))
              + (!ApprovedBy_1.HasValue ? "" : ", @ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true))
              + (!ApprovedBy_2.HasValue ? "" : ", @ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true))
              + (!ApprovedOn_1.HasValue ? "" : ", @ApprovedOn_1=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1)))
              + (!ApprovedOn_2.HasValue ? "" : ", @ApprovedOn_2=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2)))
              + (!ChangesCount_1.HasValue ? "" : ", @ChangesCount_1=" + Utils.valNull(ChangesCount_1.ToString(), true))
              + (!ChangesCount_2.HasValue ? "" : ", @ChangesCount_2=" + Utils.valNull(ChangesCount_2.ToString(), true))
                ;
        }
		#endif
   }
}
