using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    // --------------------------------------------------
    // Search Model Entities Begin
    // --------------------------------------------------

    #region WsElvedorAccountBalanceAll_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorAccountBalanceAll_Search
    {
        #if REPEAT // built in WsElvedorAccountBalanceAll.File.cs
        public int? EntryID_1 { get; set; }
        public int? WsElvedorApiFK_1 { get; set; }
        public string BatchId_1 { get; set; }
        public string CustomerId_1 { get; set; }
        public string Username_1 { get; set; }
        public string Password_1 { get; set; }
        public string Hash_1 { get; set; }
        public int? Count_1 { get; set; }
        public string Responsecode_1 { get; set; }
        public string Responsedesc_1 { get; set; }
        public int? SenderFK_1 { get; set; }
        public DateTime? DateConfirmed_1 { get; set; }
        public int? CustomerMandateFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorAccountBalanceAll.File.cs
        public int? EntryID_2 { get; set; }
        public int? WsElvedorApiFK_2 { get; set; }
        public string BatchId_2 { get; set; }
        public string CustomerId_2 { get; set; }
        public string Username_2 { get; set; }
        public string Password_2 { get; set; }
        public string Hash_2 { get; set; }
        public int? Count_2 { get; set; }
        public string Responsecode_2 { get; set; }
        public string Responsedesc_2 { get; set; }
        public int? SenderFK_2 { get; set; }
        public DateTime? DateConfirmed_2 { get; set; }
        public int? CustomerMandateFK_2 { get; set; }
        #endif

        string _SysDataSP = "dbSp";

        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }


        public WsElvedorAccountBalanceAll_Search() { }
        public string Search()
        {
            return
                "EXECUTE " + SysDataSP + ".Search"
                + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))

                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))

                + (WsElvedorApiFK_1 == null ? "" : ", @WsElvedorApiFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true))
                + (WsElvedorApiFK_2 == null ? "" : ", @WsElvedorApiFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true))

                + (BatchId_1 == null ? "" : ", @BatchId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false))
                + (CustomerId_1 == null ? "" : ", @CustomerId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1, false))
                + (Username_1 == null ? "" : ", @Username_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Username_1, false))
                + (Password_1 == null ? "" : ", @Password_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Password_1, false))
                + (Hash_1 == null ? "" : ", @Hash_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false))
                + (Count_1 == null ? "" : ", @Count_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Count_1.ToString(), true))
                + (Count_2 == null ? "" : ", @Count_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Count_2.ToString(), true))
                + (Responsecode_1 == null ? "" : ", @Responsecode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false))
                + (Responsedesc_1 == null ? "" : ", @Responsedesc_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false))
                + (SenderFK_1 == null ? "" : ", @SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true))
                + (SenderFK_2 == null ? "" : ", @SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true))
                + (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)))
                + (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)))
                + (CustomerMandateFK_1 == null ? "" : ", @CustomerMandateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true))
                + (CustomerMandateFK_2 == null ? "" : ", @CustomerMandateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true))


                ;
        }
    }
    #endregion
    // --------------------------------------------------
    // Search Model Entities End
    // --------------------------------------------------



    // --------------------------------------------------
    // Model Entities Begin
    // --------------------------------------------------

    #region WsElvedorAccountBalanceAllTrans
    [Table("tbWsElvedorAccountBalanceAllTrans", Schema = "dbo")]
    public class WsElvedorAccountBalanceAllTrans
    {
        public int EntryID { get; set; }
        public int WsElvedorAccountBalanceAllFK { get; set; }
        public decimal? DrLedgerBal { get; set; }
        public decimal? CrLedgerBal { get; set; }
        public string Ccy { get; set; }
        public string AccountNumber { get; set; }
        public DateTime BalDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public decimal? DrAvailBal { get; set; }
        public decimal? CrAvailBal { get; set; }

        private WsElvedorAccountBalanceAll _WsElvedorAccountBalanceAllWsElvedorAccountBalanceAllFK;

        private static string _SysDataSP = "dbSp";
        public string _ModelName
        {
            get { return "WsElvedorAccountBalanceAllTrans"; }
        }
        public string _TableName
        {
            get { return "tbWsElvedorAccountBalanceAllTrans"; }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.viWsElvedorAccountBalanceAllTrans";
            }
        }

        /// <summary>The select of _SelectSQL up to its WHERE, for the conditions of CRUD.WsElvedorAccountBalanceAllTrans.cs.</summary>
        public static string QS
        {
            get { return "SELECT * FROM dbo.viWsElvedorAccountBalanceAllTrans WHERE"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(Environment.NewLine, "<br/>").Replace("'", "\\'").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(Environment.NewLine, "<br/>").Replace("'", "\\'").Replace("}", "}<br/>").Replace("[", "").Replace("]", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "&"
                + "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&"
                + (WsElvedorAccountBalanceAllFK < 1 ? "" : (withParents ? "WsElvedorAccountBalanceAllWsElvedorAccountBalanceAllFK=" + WsElvedorAccountBalanceAllWsElvedorAccountBalanceAllFK.ToStringUrlParameters(withParents) + "&" : "WsElvedorAccountBalanceAllFK=" + this.WsElvedorAccountBalanceAllFK.ToString() + "&"))
                + "DrLedgerBal=" + (this.DrLedgerBal == null ? "" : this.DrLedgerBal.ToString()) + "&"
                + "CrLedgerBal=" + (this.CrLedgerBal == null ? "" : this.CrLedgerBal.ToString()) + "&"
                + "Ccy=" + (string.IsNullOrEmpty(this.Ccy) ? "" : this.Ccy) + "&"
                + "AccountNumber=" + (string.IsNullOrEmpty(this.AccountNumber) ? "" : this.AccountNumber) + "&"
                + "BalDate=" + this.BalDate + "&"
                + "CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + (this.IsDeleted) + "&"
                + "SysRowVersion=" + (this.SysRowVersion) + "&"
                + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef) + "&"
                + "DrAvailBal=" + (this.DrAvailBal == null ? "" : this.DrAvailBal.ToString()) + "&"
                + "CrAvailBal=" + (this.CrAvailBal == null ? "" : this.CrAvailBal.ToString()) + "&"
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "");
        }
        [InverseProperty("WsElvedorAccountBalanceAllTransWsElvedorAccountBalanceAllFKs")]
        [ForeignKey("WsElvedorAccountBalanceAllFK")]
        public virtual WsElvedorAccountBalanceAll WsElvedorAccountBalanceAllWsElvedorAccountBalanceAllFK
        {
            get
            {
                if (WsElvedorAccountBalanceAllFK < 1)
                    return null;
                if (_WsElvedorAccountBalanceAllWsElvedorAccountBalanceAllFK == null)
                    _WsElvedorAccountBalanceAllWsElvedorAccountBalanceAllFK = DTO.WsElvedorAccountBalanceAll_X("SELECT * FROM tbWsElvedorAccountBalanceAll WHERE EntryID = " + WsElvedorAccountBalanceAllFK.ToString()).FirstOrDefault();
                return _WsElvedorAccountBalanceAllWsElvedorAccountBalanceAllFK;
            }
        }
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXECUTE " + SysDataSP + ".Search"
                + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                + ", @SearchValue = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                "EXECUTE " + SysDataSP + ".Search"
                + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                + ", @SearchValue = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return
                "EXECUTE " + SysDataSP + ".Search"
                + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                + ", @SearchValue = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXECUTE " + SysDataSP + ".Search"
                + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                + ", @SearchValue = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return
                "EXECUTE " + SysDataSP + ".Search"
                + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
                + ", @SearchValue = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    #endregion

    #region WsElvedorAccountBalanceAllTrans_Search
    public partial class WsElvedorAccountBalanceAllTrans_Search
    {
        #if REPEAT // built in WsElvedorAccountBalanceAllTrans_Search.cs
        public int? EntryID_1 { get; set; }
        public int? WsElvedorAccountBalanceAllFK_1 { get; set; }
        public decimal? DrLedgerBal_1 { get; set; }
        public decimal? CrLedgerBal_1 { get; set; }
        public string Ccy_1 { get; set; }
        public string AccountNumber_1 { get; set; }
        public DateTime? BalDate_1 { get; set; }
        public decimal? DrAvailBal_1 { get; set; }
        public decimal? CrAvailBal_1 { get; set; }
        #endif

        #if REPEAT // built in WsElvedorAccountBalanceAllTrans_Search.cs
        public int? EntryID_2 { get; set; }
        public int? WsElvedorAccountBalanceAllFK_2 { get; set; }
        public decimal? DrLedgerBal_2 { get; set; }
        public decimal? CrLedgerBal_2 { get; set; }
        public string Ccy_2 { get; set; }
        public string AccountNumber_2 { get; set; }
        public DateTime? BalDate_2 { get; set; }
        public decimal? DrAvailBal_2 { get; set; }
        public decimal? CrAvailBal_2 { get; set; }
        #endif

        string _SysDataSP = "dbSp";

        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }


        #if REPEAT // built in WsElvedorAccountBalanceAllTrans_Search.cs
        public WsElvedorAccountBalanceAllTrans_Search() { }
        #endif
        public string Search()
        {
            return
                "EXECUTE " + SysDataSP + ".Search"
                + " @SysUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SysSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))

                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))

                + (WsElvedorAccountBalanceAllFK_1 == null ? "" : ", @WsElvedorAccountBalanceAllFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorAccountBalanceAllFK_1.ToString(), true))
                + (WsElvedorAccountBalanceAllFK_2 == null ? "" : ", @WsElvedorAccountBalanceAllFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorAccountBalanceAllFK_2.ToString(), true))

                + (DrLedgerBal_1 == null ? "" : ", @DrLedgerBal_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DrLedgerBal_2 == null ? "" : ", @DrLedgerBal_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrLedgerBal_1 == null ? "" : ", @CrLedgerBal_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrLedgerBal_2 == null ? "" : ", @CrLedgerBal_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Ccy_1 == null ? "" : ", @Ccy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Ccy_1, false))
                + (AccountNumber_1 == null ? "" : ", @AccountNumber_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false))
                + (BalDate_1 == null ? "" : ", @BalDate_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BalDate_1)))
                + (BalDate_2 == null ? "" : ", @BalDate_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(BalDate_2)))
                + (DrAvailBal_1 == null ? "" : ", @DrAvailBal_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DrAvailBal_2 == null ? "" : ", @DrAvailBal_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrAvailBal_1 == null ? "" : ", @CrAvailBal_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CrAvailBal_2 == null ? "" : ", @CrAvailBal_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))


                ;
        }
    }
    #endregion
    // --------------------------------------------------
    // Model Entities End
    // --------------------------------------------------
}
