using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class MedicalHospitalFee_Search
    {

        #if REPEAT // built in MedicalHospitalFee_Search.Criteria.cs
        public MedicalHospitalFee_Search() { }
        #endif

        #if REPEAT // built in MedicalHospitalFee_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? MedicalHospitalFK_1 { get; set; }
        public int? InvoiceItemFK_1 { get; set; }
        public int? CareGiver_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public int? FrequencyFK_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        #endif

        #if REPEAT // built in MedicalHospitalFee_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? MedicalHospitalFK_2 { get; set; }
        public int? InvoiceItemFK_2 { get; set; }
        public int? CareGiver_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? FrequencyFK_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        #endif

        #if REPEAT // built in MedicalHospitalFee_Search.Criteria.cs
        private string sysDataSP = "sp_MedicalHospitalFee_Search";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in MedicalHospitalFee_Search.Criteria.cs
        public string Search()
        {
            return
                "exec "+ SysDataSP + " @SUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID,"1") + "', @SSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + (EntryID_1 == null ? "" : (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), convertToString: true)))
                + (EntryID_2 == null ? "" : (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), convertToString: true)))
                + (MedicalHospitalFK_1 == null ? "" : (", @MedicalHospitalFK_1=" + Utils.valNull(MedicalHospitalFK_1.ToString(), convertToString: true)))
                + (MedicalHospitalFK_2 == null ? "" : (", @MedicalHospitalFK_2=" + Utils.valNull(MedicalHospitalFK_2.ToString(), convertToString: true)))
                + (InvoiceItemFK_1 == null ? "" : (", @InvoiceItemFK_1=" + Utils.valNull(InvoiceItemFK_1.ToString(), convertToString: true)))
                + (InvoiceItemFK_2 == null ? "" : (", @InvoiceItemFK_2=" + Utils.valNull(InvoiceItemFK_2.ToString(), convertToString: true)))
                + (CareGiver_1 == null ? "" : (", @CareGiver_1=" + Utils.valNull(CareGiver_1.ToString(), convertToString: true)))
                + (CareGiver_2 == null ? "" : (", @CareGiver_2=" + Utils.valNull(CareGiver_2.ToString(), convertToString: true)))
                + (Amount_1 == null ? "" : (", @Amount_1=" + Utils.valNull(Amount_1.ToString(), convertToString: true)))
                + (Amount_2 == null ? "" : (", @Amount_2=" + Utils.valNull(Amount_2.ToString(), convertToString: true)))
                + (FrequencyFK_1 == null ? "" : (", @FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), convertToString: true)))
                + (FrequencyFK_2 == null ? "" : (", @FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), convertToString: true)))
                + (CurrencyFK_1 == null ? "" : (", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), convertToString: true)))
                + (CurrencyFK_2 == null ? "" : (", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), convertToString: true)))
                + (DateStarted_1 == null ? "" : (", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))))
                + (DateStarted_2 == null ? "" : (", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))))
                + (DateStopped_1 == null ? "" : (", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))))
                + (DateStopped_2 == null ? "" : (", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))))

            ;
        }
        #endif

    }

}
