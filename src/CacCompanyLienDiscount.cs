using System.Linq;
using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
namespace ErpWeb.Services.Models {
    #if REPEAT // built in CacCompanyLienDiscount.Mapped.cs
    [Table("tbCacCompanyLienDiscount", Schema = "dbo")]
    #endif
    public partial class CacCompanyLienDiscount {
        #if REPEAT // built in CacCompanyLienDiscount.Mapped.cs
        public int EntryID { get; set; }
        public int CacCompanyLienFK { get; set; }
        public DateTime ValuationDate { get; set; }
        public decimal Discount { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        private CacCompanyLien CacCompanyLienCacCompanyLienFKV;

        #if REPEAT // built in CacCompanyLienDiscount.Mapped.cs
        public CacCompanyLienDiscount() {}
        #endif

        static string SysDataSPV = "spCacCompanyLienDiscountGet";
        #if REPEAT // built in CacCompanyLienDiscount.Mapped.cs
        public string _ModelName { get { return "CacCompanyLienDiscount"; } }
        public string _TableName { get { return "tbCacCompanyLienDiscount"; } }
        public string _SelectSQL { get { return "SELECT * FROM vCacCompanyLienDiscount"; } }
        #endif

        #if REPEAT // built in CacCompanyLienDiscount.Mapped.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("?","{").Replace("&","}").Replace("=","");
        }
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}").Replace("\"\"", "\"")
            .Replace("=\"", ":\"").Replace("\"", "'");
        }
        public string ToStringUrlParameters(bool withParents = false) {
            return
                "?"+
                ((EntryID >= 1)? "&EntryID=" + EntryID + "" : "") +
                ((CacCompanyLienFK < 1) ? "": (withParents)? "&CacCompanyLienCacCompanyLienFK="+ CacCompanyLienCacCompanyLienFK.ToStringUrlParameters(withParents) + "" : "&CacCompanyLienFK=" + CacCompanyLienFK + "") +
                "&ValuationDate=" + ValuationDate + "" + 
                ((Discount == 0) ? "" : "&Discount=" + Discount + "") +
                ((string.IsNullOrEmpty(Notes)) ? "" : "&Notes=\"" + Notes + "\"") +
                ((CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy + "") +
                ((CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn + "") +
                ((UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy + "") +
                ((UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn + "") +
                "&IsDeleted=" + IsDeleted + 
                "&SysRowVersion=" + SysRowVersion + 
                ((string.IsNullOrEmpty(SysRef)) ? "" : "&SysRef=\"" + SysRef + "\"") +
                ""
            ;
        }
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("?","").Replace("\"", "").Replace("&","");
        }
        public static string SysDataSP { 
            private get { 
                return SysDataSPV; 
            } 
            set { 
                SysDataSPV = value; 
            } 
        }
        [ForeignKey("CacCompanyLienFK")]
        [InverseProperty("CacCompanyLienDiscountCacCompanyLienFKs")]
        public virtual CacCompanyLien CacCompanyLienCacCompanyLienFK { get { return (CacCompanyLienFK >= 1)? CacCompanyLienCacCompanyLienFKV  ?? (CacCompanyLienCacCompanyLienFKV = DTO.CacCompanyLien_X("SELECT * FROM tbCacCompanyLien WHERE EntryID = "+ CacCompanyLienFK).FirstOrDefault()) :  null; } }
        #endif

        public static string ALL(string search = "", 
                    int pageNo = 1, int pageSize = 25) {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pPageNo  = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            ", @pPageSize  = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }

        public static string RowFirst(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pID  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }

         public static string RowLast(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pLast  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }   

        public static string RowPrevious(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pPrevious  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }
       
        public static string RowNext(int id, string search = "") {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ", @pGetPostSearch  = " + Utils.valNull(search) + "" +
            ", @pNext  = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
            "";
        }
        public static string GET { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCompanyLienDiscount_Search {
        #if REPEAT // built in CacCompanyLienDiscount.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? CacCompanyLienFK_1 { get; set; }
        public DateTime? ValuationDate_1 { get; set; }
        public decimal? Discount_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CacCompanyLienFK_2 { get; set; }
        public DateTime? ValuationDate_2 { get; set; }
        public decimal? Discount_2 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        public CacCompanyLienDiscount_Search() {}

        string SysDataSPV = "spCacCompanyLienDiscountGet";
        public string SysDataSP { 
            private get { 
                return SysDataSPV; 
            } 
            set { 
                SysDataSPV = value; 
            } 
        }

        public string Search() {
            return "Exec " + SysDataSP + " @pUserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ", @pSessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ((EntryID_1 == null)? "" : ", @pEntryID_1  = " + Utils.valNull(EntryID_1.ToString(), true) + "") +
            ((EntryID_2 == null)? "" : ", @pEntryID_2  = " + Utils.valNull(EntryID_2.ToString(), true) + "") +
            ((CacCompanyLienFK_1 == null)? "" : ", @pCacCompanyLienFK_1  = " + Utils.valNull(CacCompanyLienFK_1.ToString(), true) + "") +
            ((CacCompanyLienFK_2 == null)? "" : ", @pCacCompanyLienFK_2  = " + Utils.valNull(CacCompanyLienFK_2.ToString(), true) + "") +
            ((ValuationDate_1 == null)? "" : ", @pValuationDate_1  = " + Utils.valNull(Utils.ToDateString(ValuationDate_1)) + "") +
            ((ValuationDate_2 == null)? "" : ", @pValuationDate_2  = " + Utils.valNull(Utils.ToDateString(ValuationDate_2)) + "") +
            ((Discount_1 == null)? "" : ", @pDiscount_1  = " + Utils.valNull(Discount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
            ((Discount_2 == null)? "" : ", @pDiscount_2  = " + Utils.valNull(Discount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "") +
            ((string.IsNullOrEmpty(Notes_1))? "" : ", @pNotes_1  = " + Utils.valNull(Notes_1) + "") +
            ((string.IsNullOrEmpty(Notes_2))? "" : ", @pNotes_2  = " + Utils.valNull(Notes_2) + "") +
            ""
            ;
        }
    }
}
