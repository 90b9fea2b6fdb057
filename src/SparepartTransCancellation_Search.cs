using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class SparepartTransCancellation_Search
    {
        public SparepartTransCancellation_Search()
        {
        }

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? SparepartTransFK_1 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? QuantityReturned_1 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public DateTime? ReturnedDate_1 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? ReturnedTo_1 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? IcePaymentFK_1 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? SparepartTransFK_2 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? QuantityReturned_2 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public DateTime? ReturnedDate_2 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? ReturnedTo_2 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public int? IcePaymentFK_2 { get; set; }
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public string SysDataSP { private get; set; } = A.OTWB.B(1285378);
        #endif

        #if REPEAT // built in SparepartTransCancellation_Search.Criteria.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1 == null ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (SparepartTransFK_1 == null ? "" : A.OTWB.B(1282110) + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransFK_1.ToString(), true)) + (SparepartTransFK_2 == null ? "" : A.OTWB.B(1282159) + ErpWeb.Services.MyCode.Utils.valNull(SparepartTransFK_2.ToString(), true)) + (QuantityReturned_1 == null ? "" : A.OTWB.B(1285443) + ErpWeb.Services.MyCode.Utils.valNull(QuantityReturned_1.ToString(), true)) + (QuantityReturned_2 == null ? "" : A.OTWB.B(1285492) + ErpWeb.Services.MyCode.Utils.valNull(QuantityReturned_2.ToString(), true)) + (ReturnedDate_1 == null ? "" : A.OTWB.B(1285541) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReturnedDate_1))) + (ReturnedDate_2 == null ? "" : A.OTWB.B(1285582) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReturnedDate_2))) + (ReturnedTo_1 == null ? "" : A.OTWB.B(1285623) + ErpWeb.Services.MyCode.Utils.valNull(ReturnedTo_1.ToString(), true)) + (ReturnedTo_2 == null ? "" : A.OTWB.B(1285660) + ErpWeb.Services.MyCode.Utils.valNull(ReturnedTo_2.ToString(), true)) + (Notes_1 == null ? "" : A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (IcePaymentFK_1 == null ? "" : A.OTWB.B(213422) + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) + (IcePaymentFK_2 == null ? "" : A.OTWB.B(213463) + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true));
        }
        #endif
    }
}
