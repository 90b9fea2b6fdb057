using System.Globalization;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CsvTaxTrans.Mapped.cs
    [Table("tbCsvTaxTrans", Schema = "dbo")]
    #endif
    public partial class CsvTaxTrans
    {
        public CsvTaxTrans() { }

        #if REPEAT // built in CsvTaxTrans.Mapped.cs
        public string _ModelName => "CsvTaxTrans";
        public string _TableName => "tbCsvTaxTrans";
        public string _SelectSQL => "select * from [tbCsvTaxTrans]";
        #endif

        #if REPEAT // built in CsvTaxTrans.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace("\"", "").Replace(": ", ":").Replace(",", "");
        #endif

        #if REPEAT // built in CsvTaxTrans.Mapped.cs
        public string ToStringJson(bool withParents = true) =>
            ToStringUrlParameters(withParents).Replace("\"", "").Replace(": ", ":")
            .Replace("{", "{\"").Replace(":", "\":").Replace("}", ",\"_ModelName\":\"CsvTaxTrans\"}");
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            var url =
                "?" +
                ("EntryID=" + (EntryID < 1 ? "," : EntryID.ToString() + ",")) +
                ((CbnCode < 1) ? "" : "&CbnCode=" + CbnCode.ToString() + ",") +
                "&" + "DownloadDate=" + DownloadDate.ToString() + "," +
                ((string.IsNullOrEmpty(UniqueSystemID)) ? "" : "&UniqueSystemID=" + UniqueSystemID + ",") +
                ((string.IsNullOrEmpty(PayerNuban)) ? "" : "&PayerNuban=" + PayerNuban + ",") +
                ((string.IsNullOrEmpty(PayeeNuban)) ? "" : "&PayeeNuban=" + PayeeNuban + ",") +
                ((string.IsNullOrEmpty(CurrencyName)) ? "" : "&CurrencyName=" + CurrencyName + ",") +
                ((TransactionAmount == 0) ? "" : "&TransactionAmount=" + TransactionAmount.ToString() + ",") +
                "&" + "TransactionDate=" + TransactionDate.ToString() + "," +
                ((string.IsNullOrEmpty(TransactionNotes)) ? "" : "&TransactionNotes=" + TransactionNotes + ",") +
                ((IncomeAmount == null) ? "" : "&IncomeAmount=" + IncomeAmount.ToString() + ",") +
                ((string.IsNullOrEmpty(TaxTransRef)) ? "" : "&TaxTransRef=" + TaxTransRef + ",") +
                ((string.IsNullOrEmpty(TaxTypeName)) ? "" : "&TaxTypeName=" + TaxTypeName + ",") +
                ((TaxAmount == null) ? "" : "&TaxAmount=" + TaxAmount.ToString() + ",") +
                ((string.IsNullOrEmpty(Notes)) ? "" : "&Notes=" + Notes + ",") +
                ((CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy.ToString() + ",") +
                ((CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn.ToString() + ",") +
                ((UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + ",") +
                ((UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + ",") +
                "&" + "IsDeleted=" + IsDeleted.ToString() + "" +
                "&" + "SysRowVersion=" + SysRowVersion.ToString() + "";
            return url;
        }
        #if REPEAT // built in CsvTaxTrans.Mapped.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("="+ "", "").Replace(",", "");
        #endif

        // --- SP caller ------------------------------------------
        #if REPEAT // built in CsvTaxTrans.Mapped.cs
        static string sysDataSP = Def.BelrelioSP;
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #region======== SP Callers ==============================================
        
        #if REPEAT // built in CsvTaxTrans.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " 'dml',      null,'_SearchCsvTaxTrans'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",  " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",  " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " 'dml',      null,'_SearchCsvTaxTrans'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " 'dml',      null,'_SearchCsvTaxTrans'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " 'dml',      null,'_SearchCsvTaxTrans'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " 'dml',      null,'_SearchCsvTaxTrans'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",4," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endif

        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CsvTaxTrans_Search
    {
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        string sysDataSP = Def.BelrelioSP;
        public string Search()
        {
            var cmd = "" +
                "EXEC " + SysDataSP + " 'dml',      null,'_SearchCsvTaxTrans'," + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
                         ((!EntryID_1.HasValue) ? "" : "" + Utils.valNull(EntryID_1.ToString(), isNumeric: true)) +
                         ((!EntryID_2.HasValue) ? "" : "" + Utils.valNull(EntryID_2.ToString(), isNumeric: true)) +
                         ((!CbnCode_1.HasValue) ? "" : ",CbnCode1=" + Utils.valNull(CbnCode_1.ToString(), isNumeric: true)) +
                         ((!CbnCode_2.HasValue) ? "" : ",CbnCode2=" + Utils.valNull(CbnCode_2.ToString(), isNumeric: true)) +
                         ((!DownloadDate_1.HasValue) ? "" : ",DownloadDate1=" + Utils.valNull(Utils.ToDateString(DownloadDate_1))) +
                         ((!DownloadDate_2.HasValue) ? "" : ",DownloadDate2=" + Utils.valNull(Utils.ToDateString(DownloadDate_2))) +
                         ((UniqueSystemID_1 == null) ? "" : ",UniqueSystemID1=" + Utils.valNull(UniqueSystemID_1, isNumeric: false)) +
                         ((PayerNuban_1 == null) ? "" : ",PayerNuban1=" + Utils.valNull(PayerNuban_1, isNumeric: false)) +
                         ((PayeeNuban_1 == null) ? "" : ",PayeeNuban1=" + Utils.valNull(PayeeNuban_1, isNumeric: false)) +
                         ((CurrencyName_1 == null) ? "" : ",CurrencyName1=" + Utils.valNull(CurrencyName_1, isNumeric: false)) +
                         ((!TransactionAmount_1.HasValue) ? "" : ",TransactionAmount1=" + Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
                         ((!TransactionAmount_2.HasValue) ? "" : ",TransactionAmount2=" + Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
                         ((!TransactionDate_1.HasValue) ? "" : ",TransactionDate1=" + Utils.valNull(Utils.ToDateString(TransactionDate_1))) +
                         ((!TransactionDate_2.HasValue) ? "" : ",TransactionDate2=" + Utils.valNull(Utils.ToDateString(TransactionDate_2))) +
                         ((TransactionNotes_1 == null) ? "" : ",TransactionNotes1=" + Utils.valNull(TransactionNotes_1, isNumeric: false)) +
                         ((!IncomeAmount_1.HasValue) ? "" : ",IncomeAmount1=" + Utils.valNull(IncomeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
                         ((!IncomeAmount_2.HasValue) ? "" : ",IncomeAmount2=" + Utils.valNull(IncomeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
                         ((TaxTransRef_1 == null) ? "" : ",TaxTransRef1=" + Utils.valNull(TaxTransRef_1, isNumeric: false)) +
                         ((TaxTypeName_1 == null) ? "" : ",TaxTypeName1=" + Utils.valNull(TaxTypeName_1, isNumeric: false)) +
                         ((!TaxAmount_1.HasValue) ? "" : ",TaxAmount1=" + Utils.valNull(TaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
                         ((!TaxAmount_2.HasValue) ? "" : ",TaxAmount2=" + Utils.valNull(TaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) +
                         ((Notes_1 == null) ? "" : ",Notes1=" + Utils.valNull(Notes_1, isNumeric: false)) + "";
            return cmd;
        }
    }

}
