namespace ErpWeb.Services.Models
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using ErpWeb.Services.MyCode;

  public partial class CacSharesTransfer_Search
  {
      public CacSharesTransfer_Search()
      {
      }

      private string _SysDataSP = "erpCacSharesTransferSearch";
      #if REPEAT // built in CacSharesTransfer_Search.Criteria.cs
      public string SysDataSP
      {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
      }
      #endif

      #if REPEAT // built in CacSharesTransfer_Search.Criteria.cs
      public string Search()
      {
        return "exec "+ SysDataSP +
        "\r\n@UserEntryFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "\r\n,@SessionsFK="+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)

            + (!this.EntryID_1.HasValue ? "" : "\r\n,@EntryID_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
            + (!this.EntryID_2.HasValue ? "" : "\r\n,@EntryID_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
            + (!this.CacCompanyFK_1.HasValue ? "" : "\r\n,@CacCompanyFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.CacCompanyFK_1.ToString(), true))
            + (!this.CacCompanyFK_2.HasValue ? "" : "\r\n,@CacCompanyFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.CacCompanyFK_2.ToString(), true))
            + (!this.DivestingShareholderFK_1.HasValue ? "" : "\r\n,@DivestingShareholderFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.DivestingShareholderFK_1.ToString(), true))
            + (!this.DivestingShareholderFK_2.HasValue ? "" : "\r\n,@DivestingShareholderFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.DivestingShareholderFK_2.ToString(), true))
            + (!this.InvestingShareholderFK_1.HasValue ? "" : "\r\n,@InvestingShareholderFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.InvestingShareholderFK_1.ToString(), true))
            + (!this.InvestingShareholderFK_2.HasValue ? "" : "\r\n,@InvestingShareholderFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.InvestingShareholderFK_2.ToString(), true))
            + (!this.QuantityTransferred_1.HasValue ? "" : "\r\n,@QuantityTransferred_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.QuantityTransferred_1.ToString(), true))
            + (!this.QuantityTransferred_2.HasValue ? "" : "\r\n,@QuantityTransferred_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.QuantityTransferred_2.ToString(), true))
            + (!this.TransferDate_1.HasValue ? "" : "\r\n,@TransferDate_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransferDate_1)))
            + (!this.TransferDate_2.HasValue ? "" : "\r\n,@TransferDate_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransferDate_2)))
            + (!this.FilingDate_1.HasValue ? "" : "\r\n,@FilingDate_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.FilingDate_1)))
            + (!this.FilingDate_2.HasValue ? "" : "\r\n,@FilingDate_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.FilingDate_2)))
            + (!this.FiledBy_1.HasValue ? "" : "\r\n,@FiledBy_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.FiledBy_1.ToString(), true))
            + (!this.FiledBy_2.HasValue ? "" : "\r\n,@FiledBy_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.FiledBy_2.ToString(), true))
            + (!this.DateConfirmed_1.HasValue ? "" : "\r\n,@DateConfirmed_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateConfirmed_1)))
            + (!this.DateConfirmed_2.HasValue ? "" : "\r\n,@DateConfirmed_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateConfirmed_2)))
            + (!this.ConfirmedBy_1.HasValue ? "" : "\r\n,@ConfirmedBy_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.ConfirmedBy_1.ToString(), true))
            + (!this.ConfirmedBy_2.HasValue ? "" : "\r\n,@ConfirmedBy_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.ConfirmedBy_2.ToString(), true))
            + (!this.BillDetailsFK_1.HasValue ? "" : "\r\n,@BillDetailsFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(), true))
            + (!this.BillDetailsFK_2.HasValue ? "" : "\r\n,@BillDetailsFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(), true))
          + "";
      }
      #endif
  }
}
