using System.Linq;
using System.Globalization;
using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPpcaCashBalance", Schema = "dbo")]
    public class PpcaCashBalance
    {
        // Column names that the DTO readers look up (rdr[PpcaCashBalance.keyX]).
        public const string keyAmountReceivedInPeriod = "AmountReceivedInPeriod";
        public const string keyBalanceDate = "BalanceDate";
        public const string keyBalanceOnHand = "BalanceOnHand";
        public const string keyConfirmedBy = "ConfirmedBy";
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyCustomerBankAccountFK = "CustomerBankAccountFK";
        public const string keyEntryID = "EntryID";
        public const string keyIsDeleted = "IsDeleted";
        public const string keyReconciledBy = "ReconciledBy";
        public const string keySysRef = "SysRef";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyTopupAmountInPeriod = "TopupAmountInPeriod";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        private CustomerBankAccount _customerBankAccountCustomerBankAccountFK;
        private Noncorporate _noncorporateConfirmedBy;
        private Noncorporate _noncorporateReconciledBy;

        public PpcaCashBalance() { }

        public static string SysDataSP { private get; set; } = "sysdata";

        public int EntryID { get; set; }

        public int CustomerBankAccountFK { get; set; }

        public DateTime BalanceDate { get; set; }

        public decimal BalanceOnHand { get; set; }

        public decimal? AmountReceivedInPeriod { get; set; }

        public decimal? TopupAmountInPeriod { get; set; }

        public int? ConfirmedBy { get; set; }

        public int? ReconciledBy { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        #region Model

        public string _ModelName { get { return "PpcaCashBalance"; } }

        public string _TableName { get { return "tbPpcaCashBalance"; } }

        public string _SelectSQL { get { return "SELECT * FROM tbPpcaCashBalance"; } }

        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", "&oi=").Replace(";", ""); }

        public string ToStringJson(Boolean withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&oi=").Replace(";", "").Replace("%20", " ").Replace("%25", "%"); }

        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return ""
                + "?"
                + "EntryID=" + (EntryID >= +1 ? EntryID.ToString() : "") + ";"
                + (CustomerBankAccountFK < +1 ? "" : withParents ? "CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + ";" : "CustomerBankAccountFK=" + CustomerBankAccountFK + ";")
                + "BalanceDate=#" + BalanceDate + ";"
                + "BalanceOnHand=" + (BalanceOnHand < +1 ? "" : (BalanceOnHand).ToString()) + ";"
                + "AmountReceivedInPeriod=" + (AmountReceivedInPeriod == null ? "" : (AmountReceivedInPeriod).ToString()) + ";"
                + "TopupAmountInPeriod=" + (TopupAmountInPeriod == null ? "" : (TopupAmountInPeriod).ToString()) + ";"
                + (ConfirmedBy == null ? "" : withParents ? "NoncorporateConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + ";" : "ConfirmedBy=" + ConfirmedBy + ";")
                + (ReconciledBy == null ? "" : withParents ? "NoncorporateReconciledBy=" + NoncorporateReconciledBy.ToStringUrlParameters(withParents) + ";" : "ReconciledBy=" + ReconciledBy + ";")
                + (CreatedBy == null ? "CreatedBy=;" : "CreatedBy=" + CreatedBy + ";")
                + (CreatedOn == null ? "CreatedOn=#;" : "CreatedOn=#" + CreatedOn + ";")
                + (UpdatedBy == null ? "UpdatedBy=;" : "UpdatedBy=" + UpdatedBy + ";")
                + (UpdatedOn == null ? "UpdatedOn=#;" : "UpdatedOn=#" + UpdatedOn + ";")
                + "IsDeleted=" + IsDeleted + ";"
                + "SysRowVersion=" + (SysRowVersion) + ";"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=;" : "SysRef=" + SysRef + ";")
                + "";
        }

        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace(";", "").Replace(";", ""); }

        #endregion

        #region Parents

        [ForeignKey("CustomerBankAccountFK"), InverseProperty("PpcaCashBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get { return CustomerBankAccountFK < 1 ? null : _customerBankAccountCustomerBankAccountFK ?? (_customerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK).FirstOrDefault()); }
        }

        [ForeignKey("ConfirmedBy"), InverseProperty("PpcaCashBalanceConfirmedBys")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            get { return ConfirmedBy == null ? null : _noncorporateConfirmedBy ?? (_noncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ConfirmedBy).FirstOrDefault()); }
        }

        [ForeignKey("ReconciledBy"), InverseProperty("PpcaCashBalanceReconciledBys")]
        public virtual Noncorporate NoncorporateReconciledBy
        {
            get { return ReconciledBy == null ? null : _noncorporateReconciledBy ?? (_noncorporateReconciledBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReconciledBy).FirstOrDefault()); }
        }

        #endregion

        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) { return "SELECT * FROM dbo." + SysDataSP + "('"
                                        + Utils.GetSessionValue(Sessions.UserEntryID)
                                        + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                                        + "', " + Utils.valNull(search == null ? null : search.Replace("'", "''"))
                                        + ", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                                        + "', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')"; }
        public static String RowFirst(int id, String search = "") { return "SELECT * FROM dbo." + SysDataSP + "('"
                                        + Utils.GetSessionValue(Sessions.UserEntryID)
                                        + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                                        + "', " + Utils.valNull(search == null ? null : search.Replace("'", "''"))
                                        + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')"; }
        public static String RowLast(int id, String search = "") { return "SELECT * FROM dbo." + SysDataSP + "('"
                                        + Utils.GetSessionValue(Sessions.UserEntryID)
                                        + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                                        + "', " + Utils.valNull(search == null ? null : search.Replace("'", "''"))
                                        + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')"; }
        public static String RowPrevious(int id, String search = "") { return "SELECT * FROM dbo." + SysDataSP + "('"
                                        + Utils.GetSessionValue(Sessions.UserEntryID)
                                        + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                                        + "', " + Utils.valNull(search == null ? null : search.Replace("'", "''"))
                                        + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')"; }
        public static String RowNext(int id, String search = "") { return "SELECT * FROM dbo." + SysDataSP + "('"
                                        + Utils.GetSessionValue(Sessions.UserEntryID)
                                        + "', '" + Utils.GetSessionValue(Sessions.SessionID)
                                        + "', " + Utils.valNull(search == null ? null : search.Replace("'", "''"))
                                        + ", '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "')"; }
    }

    public partial class PpcaCashBalance_Search
    {
        #if REPEAT // built in PpcaCashBalance_Search.cs
        public PpcaCashBalance_Search() { }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public String SysDataSP { private get; set; } = "sysdata";
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? CustomerBankAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public DateTime? BalanceDate_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public decimal? BalanceOnHand_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public decimal? AmountReceivedInPeriod_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public decimal? TopupAmountInPeriod_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? ConfirmedBy_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? ReconciledBy_1 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? CustomerBankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public DateTime? BalanceDate_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public decimal? BalanceOnHand_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public decimal? AmountReceivedInPeriod_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public decimal? TopupAmountInPeriod_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? ConfirmedBy_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public int? ReconciledBy_2 { get; set; }
        #endif

        #if REPEAT // built in PpcaCashBalance_Search.cs
        public String Search()
        {
            return "SELECT * FROM dbo." + SysDataSP + "('"
                + Utils.GetSessionValue(Sessions.UserEntryID)
                + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) + ""
                + (EntryID_2 == null ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) + ""
                + (CustomerBankAccountFK_1 == null ? "" : ", " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) + ""
                + (CustomerBankAccountFK_2 == null ? "" : ", " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + ""
                + (BalanceDate_1 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(BalanceDate_1)))
                + (BalanceDate_2 == null ? "" : ", " + Utils.valNull(Utils.ToDateString(BalanceDate_2)))
                + (BalanceOnHand_1 == null ? "" : ", " + Utils.valNull(BalanceOnHand_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ""
                + (BalanceOnHand_2 == null ? "" : ", " + Utils.valNull(BalanceOnHand_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ""
                + (AmountReceivedInPeriod_1 == null ? "" : ", " + Utils.valNull(AmountReceivedInPeriod_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ""
                + (AmountReceivedInPeriod_2 == null ? "" : ", " + Utils.valNull(AmountReceivedInPeriod_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ""
                + (TopupAmountInPeriod_1 == null ? "" : ", " + Utils.valNull(TopupAmountInPeriod_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ""
                + (TopupAmountInPeriod_2 == null ? "" : ", " + Utils.valNull(TopupAmountInPeriod_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ""
                + (ConfirmedBy_1 == null ? "" : ", " + Utils.valNull(ConfirmedBy_1.ToString(), true)) + ""
                + (ConfirmedBy_2 == null ? "" : ", " + Utils.valNull(ConfirmedBy_2.ToString(), true)) + ""
                + (ReconciledBy_1 == null ? "" : ", " + Utils.valNull(ReconciledBy_1.ToString(), true)) + ""
                + (ReconciledBy_2 == null ? "" : ", " + Utils.valNull(ReconciledBy_2.ToString(), true)) + "";
        }
        #endif
    }
}
