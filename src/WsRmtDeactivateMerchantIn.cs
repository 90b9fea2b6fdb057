namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in WsRmtDeactivateMerchantIn.Mapped.cs
    [Table("tbWsRmtDeactivateMerchantIn", Schema = "dbo")]
    #endif
    public partial class WsRmtDeactivateMerchantIn
    {
        #if REPEAT // built in WsRmtDeactivateMerchantIn.Mapped.cs
        private WsRmtDeactivateMerchantHdr _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK;
        private CustomerBankAccount _CustomerBankAccountMerchantFK;
        #endif

        public WsRmtDeactivateMerchantIn()
        {

        }

        #if REPEAT // built in WsRmtDeactivateMerchantIn.Mapped.cs
        public string _ModelName => "WsRmtDeactivateMerchantIn";
        public string _TableName => "ErpView.WsRmtDeactivateMerchantIn";
        public string _SelectSQL => "SELECT * FROM [ErpView].[WsRmtDeactivateMerchantIn]";
        #endif

        #if REPEAT // built in WsRmtDeactivateMerchantIn.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&null", "&zz=yx").Replace("?null", "?").Replace("null", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&null", "&zz=yx").Replace("?null", "?").Replace("\\", @"\\").Replace("^", "&").Replace("@![a-z]", "");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?" +
                $"EntryID={(this.EntryID >= 1 ? this.EntryID.ToString() : "null")}" +
                $"{(this.WsRmtDeactivateMerchantHdrFK < 1 ? "" : withParents ? "&WsRmtDeactivateMerchantHdr=[" + this.WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK.ToStringUrlParameters(withParents) + "]" : "&WsRmtDeactivateMerchantHdrFK=" + this.WsRmtDeactivateMerchantHdrFK.ToString())}" +
                $"&merchantId={(string.IsNullOrEmpty(this.merchantId) ? "null" : this.merchantId)}" +
                $"&DatePosted={(!this.DatePosted.HasValue ? "null" : this.DatePosted.ToString())}" +
                $"&TransactionId={(string.IsNullOrEmpty(this.TransactionId) ? "null" : this.TransactionId)}" +
                $"{(this.MerchantFK < 1 ? "" : withParents ? "&CustomerBankAccount=[" + this.CustomerBankAccountMerchantFK.ToStringUrlParameters(withParents) + "]" : "&MerchantFK=" + this.MerchantFK.ToString())}" +
                $"&CreatedBy={(!this.CreatedBy.HasValue ? "null" : this.CreatedBy.ToString())}" +
                $"&CreatedOn={(!this.CreatedOn.HasValue ? "null" : this.CreatedOn.ToString())}" +
                $"&UpdatedBy={(!this.UpdatedBy.HasValue ? "null" : this.UpdatedBy.ToString())}" +
                $"&UpdatedOn={(!this.UpdatedOn.HasValue ? "null" : this.UpdatedOn.ToString())}" +
                $"&IsDeleted={this.IsDeleted}" +
                $"&SysRowVersion={this.SysRowVersion}" +
                $"&SysRef={(string.IsNullOrEmpty(this.SysRef) ? "null" : this.SysRef)}" +

            $"";
        }
        #if REPEAT // built in WsRmtDeactivateMerchantIn.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&null", "").Replace("null", "");
        }
        #endif

        [InverseProperty("WsRmtDeactivateMerchantInWsRmtDeactivateMerchantHdrFKs")]
        [ForeignKey("WsRmtDeactivateMerchantHdrFK")]
        public virtual WsRmtDeactivateMerchantHdr WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK
        {
            get
            {
                if (this.WsRmtDeactivateMerchantHdrFK >= 1)
                {
                    if (this._WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK == null)
                    {
                        // wsRmtDeactivateMerchantHdr-single
                        this._WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK = DTO.WsRmtDeactivateMerchantHdr_X("SELECT * FROM tbWsRmtDeactivateMerchantHdr WHERE EntryID = " + this.WsRmtDeactivateMerchantHdrFK.ToString()).FirstOrDefault();
                    }
                    return this._WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK;
                }
                else return null;
            }
        }

        [InverseProperty("WsRmtDeactivateMerchantInMerchantFKs")]
        [ForeignKey("MerchantFK")]
        public virtual CustomerBankAccount CustomerBankAccountMerchantFK
        {
            get
            {
                if (this.MerchantFK >= 1)
                {
                    if (this._CustomerBankAccountMerchantFK == null)
                    {
                        // customerBankAccount-single
                        this._CustomerBankAccountMerchantFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.MerchantFK.ToString()).FirstOrDefault();
                    }
                    return this._CustomerBankAccountMerchantFK;
                }
                else return null;
            }
        }

        static string sysDataSP = "web_System_Data";
        #if REPEAT // built in WsRmtDeactivateMerchantIn.Mapped.cs
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in WsRmtDeactivateMerchantIn.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantIn.ALL', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantIn.RowFirst', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantIn.RowLast', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantIn.RowPrevious', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantIn.RowNext', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif
    }
}
