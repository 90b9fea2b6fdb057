using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobMedical_Search {
        #if REPEAT // built in Job.medical_Models.cs
        public int? EntryID_1 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? Hospital_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public string Reference_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? CostAllocation_1 { get; set; }
        public int? ItemCount_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? Hospital_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? CostAllocation_2 { get; set; }
        public int? ItemCount_2 { get; set; }
        #endif
        public JobMedical_Search() { }
        #if REPEAT // built in Job.medical_Models.cs
        private string _SysDataSP = "SYS_DATA_SP";
        #endif
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        #if REPEAT // built in Job.medical_Models.cs
        public string Search() { return "DECLARE @p_SysData_OUT NVARCHAR(MAX);EXEC " + SysDataSP + " @p_UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ", @p_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @p_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (!JobFK_1.HasValue ? "" : ", @p_JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true)) + (!JobFK_2.HasValue ? "" : ", @p_JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true)) + (!NoncorporateFK_1.HasValue ? "" : ", @p_NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)) + (!NoncorporateFK_2.HasValue ? "" : ", @p_NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)) + (!Hospital_1.HasValue ? "" : ", @p_Hospital_1 = " + Utils.valNull(Hospital_1.ToString(), true)) + (!Hospital_2.HasValue ? "" : ", @p_Hospital_2 = " + Utils.valNull(Hospital_2.ToString(), true)) + (!Amount_1.HasValue ? "" : ", @p_Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!Amount_2.HasValue ? "" : ", @p_Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CurrencyFK_1.HasValue ? "" : ", @p_CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) + (!CurrencyFK_2.HasValue ? "" : ", @p_CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) + (!TransDate_1.HasValue ? "" : ", @p_TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1))) + (!TransDate_2.HasValue ? "" : ", @p_TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2))) + (Reference_1 == null ? "" : ", @p_Reference_1 = " + Utils.valNull(Reference_1, false)) + (Notes_1 == null ? "" : ", @p_Notes_1 = " + Utils.valNull(Notes_1, false)) + (!CostAllocation_1.HasValue ? "" : ", @p_CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true)) + (!CostAllocation_2.HasValue ? "" : ", @p_CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true)) + (!ItemCount_1.HasValue ? "" : ", @p_ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true)) + (!ItemCount_2.HasValue ? "" : ", @p_ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true)); }
        #endif
    }
}
