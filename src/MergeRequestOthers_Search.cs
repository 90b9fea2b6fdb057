using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class MergeRequestOthers_Search
    {
        #if REPEAT // built in MergeRequestOthers_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "prSelectMergeRequestOthersJSON";
        #endif


        #if REPEAT // built in MergeRequestOthers_Search.Criteria.cs
        public string Search()
        {
            return "Exec "
                + SysDataSP
                +" @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID) + "," 
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "")
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "")
                + (!ObjectsFK_1.HasValue ? "" : " ,@ObjectsFK_1 = " + Utils.valNull(ObjectsFK_1.ToString(), true) + "")
                + (!ObjectsFK_2.HasValue ? "" : " ,@ObjectsFK_2 = " + Utils.valNull(ObjectsFK_2.ToString(), true) + "")
                + (OldValue_1 == null ? "" : " ,@OldValue_1 = N" + Utils.valNull(OldValue_1))
                + (NewValue_1 == null ? "" : " ,@NewValue_1 = N" + Utils.valNull(NewValue_1))
                + (!OldEntryId_1.HasValue ? "" : " ,@OldEntryId_1 = " + Utils.valNull(OldEntryId_1.ToString(), true) + "")
                + (!OldEntryId_2.HasValue ? "" : " ,@OldEntryId_2 = " + Utils.valNull(OldEntryId_2.ToString(), true) + "")
                + (!NewEntryId_1.HasValue ? "" : " ,@NewEntryId_1 = " + Utils.valNull(NewEntryId_1.ToString(), true) + "")
                + (!NewEntryId_2.HasValue ? "" : " ,@NewEntryId_2 = " + Utils.valNull(NewEntryId_2.ToString(), true) + "")
                + (ReasonForMerge_1 == null ? "" : " ,@ReasonForMerge_1 = N" + Utils.valNull(ReasonForMerge_1))
                + (!ReviewedBy_1.HasValue ? "" : " ,@ReviewedBy_1 = " + Utils.valNull(ReviewedBy_1.ToString(), true) + "")
                + (!ReviewedBy_2.HasValue ? "" : " ,@ReviewedBy_2 = " + Utils.valNull(ReviewedBy_2.ToString(), true) + "")
                + (!ReviewedOn_1.HasValue ? "" : " ,@ReviewedOn_1 = " + Utils.valNull(ReviewedOn_1.ToDateString()))
                + (!ReviewedOn_2.HasValue ? "" : " ,@ReviewedOn_2 = " + Utils.valNull(ReviewedOn_2.ToDateString()))
                + (!ApprovedBy_1.HasValue ? "" : " ,@ApprovedBy_1 = " + Utils.valNull(ApprovedBy_1.ToString(), true) + "")
                + (!ApprovedBy_2.HasValue ? "" : " ,@ApprovedBy_2 = " + Utils.valNull(ApprovedBy_2.ToString(), true) + "")
                + (!ApprovedOn_1.HasValue ? "" : " ,@ApprovedOn_1 = " + Utils.valNull(ApprovedOn_1.ToDateString()))
                + (!ApprovedOn_2.HasValue ? "" : " ,@ApprovedOn_2 = " + Utils.valNull(ApprovedOn_2.ToDateString()))
                + (!EmployeeQueriesFK_1.HasValue ? "" : " ,@EmployeeQueriesFK_1 = " + Utils.valNull(EmployeeQueriesFK_1.ToString(), true) + "")
                + (!EmployeeQueriesFK_2.HasValue ? "" : " ,@EmployeeQueriesFK_2 = " + Utils.valNull(EmployeeQueriesFK_2.ToString(), true) + "")
            + "";
        }
        #endif

        #if REPEAT // built in MergeRequestOthers_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public string OldValue_1 { get; set; }
        public string NewValue_1 { get; set; }
        public int? OldEntryId_1 { get; set; }
        public int? OldEntryId_2 { get; set; }
        public int? NewEntryId_1 { get; set; }
        public int? NewEntryId_2 { get; set; }
        public string ReasonForMerge_1 { get; set; }
        public int? ReviewedBy_1 { get; set; }
        public int? ReviewedBy_2 { get; set; }
        public DateTime? ReviewedOn_1 { get; set; }
        public DateTime? ReviewedOn_2 { get; set; }
        public int? ApprovedBy_1 { get; set; }
        public int? ApprovedBy_2 { get; set; }
        public DateTime? ApprovedOn_1 { get; set; }
        public DateTime? ApprovedOn_2 { get; set; }
        public int? EmployeeQueriesFK_1 { get; set; }
        public int? EmployeeQueriesFK_2 { get; set; }
        #endif




    }
}
