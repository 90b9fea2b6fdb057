using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class DataChangeRequestUpdate_Search
    {
        #if REPEAT // built in DataChangeRequestUpdate_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public int? Eid_1 { get; set; }
        public int? Eid_2 { get; set; }
        public string ColumnName_1 { get; set; }
        public string OldValue_1 { get; set; }
        public int? ReviewedBy_1 { get; set; }
        public int? ReviewedBy_2 { get; set; }
        public DateTime? ReviewedOn_1 { get; set; }
        public DateTime? ReviewedOn_2 { get; set; }
        public int? ApprovedBy_1 { get; set; }
        public int? ApprovedBy_2 { get; set; }
        public DateTime? ApprovedOn_1 { get; set; }
        public DateTime? ApprovedOn_2 { get; set; }
        public string NewValue_1 { get; set; }
        #endif

        #if REPEAT // built in DataChangeRequestUpdate_Search.Criteria.cs
        public string SysDataSP { set; private get; } = ReferenceDefaultsSQLServer.SysDataSqlSP;
        #endif
        public string Search()
        {
            return "EXEC " + SysDataSP + " " +
                "@DataTableName = '" + GetType().Name.Replace("_Search","") + "'" + 
                ",@SkipRows = " + Utils.GetSessionValue(Sessions.UserEntryID)  +
                ",@TopRows = " + Utils.GetSessionValue(Sessions.SessionID)  +
                (EntryID_1 != null      ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null      ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ObjectsFK_1 != null    ? ", @ObjectsFK_1 = " + Utils.valNull(ObjectsFK_1.ToString(), true) : "") +
                (ObjectsFK_2 != null    ? ", @ObjectsFK_2 = " + Utils.valNull(ObjectsFK_2.ToString(), true) : "") +
                (Eid_1 != null          ? ", @Eid_1 = " + Utils.valNull(Eid_1.ToString(), true) : "") +
                (Eid_2 != null          ? ", @Eid_2 = " + Utils.valNull(Eid_2.ToString(), true) : "") +
                (ColumnName_1 != null ? ", @ColumnName_1 = " + Utils.valNull(ColumnName_1, false) : "") +
                (OldValue_1 != null ? ", @OldValue_1 = " + Utils.valNull(OldValue_1, false) : "") +
                (ReviewedBy_1 != null   ? ", @ReviewedBy_1 = " + Utils.valNull(ReviewedBy_1.ToString(), true) : "") +
                (ReviewedBy_2 != null   ? ", @ReviewedBy_2 = " + Utils.valNull(ReviewedBy_2.ToString(), true) : "") +
                (ReviewedOn_1 != null   ? ", @ReviewedOn_1 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_1)) : "") +
                (ReviewedOn_2 != null   ? ", @ReviewedOn_2 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_2)) : "") +
                (ApprovedBy_1 != null   ? ", @ApprovedBy_1 = " + Utils.valNull(ApprovedBy_1.ToString(), true) : "") +
                (ApprovedBy_2 != null   ? ", @ApprovedBy_2 = " + Utils.valNull(ApprovedBy_2.ToString(), true) : "") +
                (ApprovedOn_1 != null   ? ", @ApprovedOn_1 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_1)) : "") +
                (ApprovedOn_2 != null   ? ", @ApprovedOn_2 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_2)) : "") +
                (NewValue_1 != null ? ", @NewValue_1 = " + Utils.valNull(NewValue_1, false) : "") +
                "";
        }
    }
}
