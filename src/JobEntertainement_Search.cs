using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
   public   partial class JobEntertainement_Search
    {
        #region Properties
        #if REPEAT // built in JobEntertainement_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "ErpDb.SysData";
        #endif

        #region Comment 
        #if REPEAT // built in JobEntertainement_Search.Criteria.cs
        public Int32? EntryID_1 { get; set; }
        public Int32? EntryID_2 { get; set; }
        public Int32? JobFK_1 { get; set; }
        public Int32? JobFK_2 { get; set; }
        public Int32? NoncorporateFK_1 { get; set; }
        public Int32? NoncorporateFK_2 { get; set; }
        public Decimal? Amount_1 { get; set; }
        public Decimal? Amount_2 { get; set; }
        public Int32? CurrencyFK_1 { get; set; }
        public Int32? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_1 { get; set; }
        public string Reference_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public Int32? CostAllocation_1 { get; set; }
        public Int32? CostAllocation_2 { get; set; }
        public Int32? ItemCount_1 { get; set; }
        public Int32? ItemCount_2 { get; set; }
        #endif
        #endregion

        #endregion Properties       

        #region Public methods
        public   string Search()
        {
            var sql = "Select * From " + SysDataSP
                + ".Search_JobEntertainement(" +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"

                + (EntryID_1 == null ?   "" : ", @EntryID_1 = " +ErpWeb.Services.MyCode.Utils.valNull( EntryID_1.ToString(), true))
                + (EntryID_2 == null ?   "" : ", @EntryID_2 = " +ErpWeb.Services.MyCode.Utils.valNull( EntryID_2.ToString(), true))
                + (JobFK_1 == null ?   "" : ", @JobFK_1 = " +ErpWeb.Services.MyCode.Utils.valNull( JobFK_1.ToString(), true))
                + (JobFK_2 == null ?   "" : ", @JobFK_2 = " +ErpWeb.Services.MyCode.Utils.valNull( JobFK_2.ToString(), true))
                + (NoncorporateFK_1 == null ?   "" : ", @NoncorporateFK_1 = " +ErpWeb.Services.MyCode.Utils.valNull( NoncorporateFK_1.ToString(), true))
                + (NoncorporateFK_2 == null ?   "" : ", @NoncorporateFK_2 = " +ErpWeb.Services.MyCode.Utils.valNull( NoncorporateFK_2.ToString(), true))
                + (Amount_1 == null ?   "" : ", @Amount_1 = " +ErpWeb.Services.MyCode.Utils.valNull( Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ?   "" : ", @Amount_2 = " +ErpWeb.Services.MyCode.Utils.valNull( Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ?   "" : ", @CurrencyFK_1 = " +ErpWeb.Services.MyCode.Utils.valNull( CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ?   "" : ", @CurrencyFK_2 = " +ErpWeb.Services.MyCode.Utils.valNull( CurrencyFK_2.ToString(), true))
                + (TransDate_1 == null ?   "" : ", @TransDate_1 = " +ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)))
                + (TransDate_2 == null ?   "" : ", @TransDate_2 = " +ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)))
                + (Reference_1 == null ?   "" : ", @Reference_1 = " +ErpWeb.Services.MyCode.Utils.valNull( Reference_1, false))
                + (Notes_1 == null ?   "" : ", @Notes_1 = " +ErpWeb.Services.MyCode.Utils.valNull( Notes_1, false))
                + (CostAllocation_1 == null ?   "" : ", @CostAllocation_1 = " +ErpWeb.Services.MyCode.Utils.valNull( CostAllocation_1.ToString(), true))
                + (CostAllocation_2 == null ?   "" : ", @CostAllocation_2 = " +ErpWeb.Services.MyCode.Utils.valNull( CostAllocation_2.ToString(), true))
                + (ItemCount_1 == null ?   "" : ", @ItemCount_1 = " +ErpWeb.Services.MyCode.Utils.valNull( ItemCount_1.ToString(), true))
                + (ItemCount_2 == null ?   "" : ", @ItemCount_2 = " +ErpWeb.Services.MyCode.Utils.valNull( ItemCount_2.ToString(), true))
                + ")"
                  ;

            return  sql;
        }


        #endregion Public methods

    }
}
