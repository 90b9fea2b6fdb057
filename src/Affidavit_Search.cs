using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class Affidavit_Search
    {
        #if REPEAT // built in Affidavit_Search.Criteria.cs
        public int? EntryID_1{ get; set; }
        public int? Declarant_1{ get; set; }
        public string Subject_1{ get; set; }
        public int? CommissionerForOath_1{ get; set; }
        public DateTime? DateSworn_1{ get; set; }
        public int? AffidavitTypeFK_1{ get; set; }
        public int? BillDetailsFK_1{ get; set; }
        public string Notes_1{ get; set; }
        public int? EntryID_2{ get; set; }
        public int? Declarant_2{ get; set; }
        public string Subject_2{ get; set; }
        public int? CommissionerForOath_2{ get; set; }
        public DateTime? DateSworn_2{ get; set; }
        public int? AffidavitTypeFK_2{ get; set; }
        public int? BillDetailsFK_2{ get; set; }
        public string Notes_2{ get; set; }
        #endif
        
        private string Q = "[tbAffidavit]";


        
        #if REPEAT // built in Affidavit_Search.Criteria.cs
        public string SysDataSP  {private get { return QuoteIdentifier(Q); } set { Q = value;} }
        #endif

        private static string QuoteIdentifier(string name)
        {
            if (name == null) return "";
            if (name.Length > 1 && name.StartsWith("[") && name.EndsWith("]"))
                name = name.Substring(1, name.Length - 2).Replace("]]", "]");
            return "[" + name.Replace("]", "]]") + "]";
        }

        
        public string Search()
        {
            return "EXEC ERP_Data..[App_generatedData_Search] " + SysDataSP + ","
                
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))

                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (Declarant_1 == null ? "" : ", @Declarant_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Declarant_1.ToString(), true))
                + (Declarant_2 == null ? "" : ", @Declarant_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Declarant_2.ToString(), true))
                + (Subject_1 == null ? "" : ", @Subject_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Subject_1))
                + (CommissionerForOath_1 == null ? "" : ", @CommissionerForOath_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CommissionerForOath_1.ToString(), true))
                + (CommissionerForOath_2 == null ? "" : ", @CommissionerForOath_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CommissionerForOath_2.ToString(), true))
                + (DateSworn_1 == null ? "" : ", @DateSworn_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSworn_1)))
                + (DateSworn_2 == null ? "" : ", @DateSworn_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSworn_2)))
                + (AffidavitTypeFK_1 == null ? "" : ", @AffidavitTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AffidavitTypeFK_1.ToString(), true))
                + (AffidavitTypeFK_2 == null ? "" : ", @AffidavitTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AffidavitTypeFK_2.ToString(), true))
                + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))

                ;
        }

    }

}
