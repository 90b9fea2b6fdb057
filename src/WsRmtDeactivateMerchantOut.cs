namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in WsRmtDeactivateMerchantOut.Mapped.cs
    [Table("tbWsRmtDeactivateMerchantOut", Schema = "dbo")]
    #endif
    public partial class WsRmtDeactivateMerchantOut
    {
        #if REPEAT // built in WsRmtDeactivateMerchantOut.Mapped.cs
        private WsRmtDeactivateMerchantHdr _WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK;
        #endif

        public WsRmtDeactivateMerchantOut()
        {

        }

        #if REPEAT // built in WsRmtDeactivateMerchantOut.Mapped.cs
        public string _ModelName => "WsRmtDeactivateMerchantOut";
        public string _TableName => "ErpView.WsRmtDeactivateMerchantOut";
        public string _SelectSQL => "SELECT * FROM [ErpView].[WsRmtDeactivateMerchantOut]";
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&null", "&zz=yx").Replace("?null", "?").Replace("null", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&null", "&zz=yx").Replace("?null", "?").Replace("\\", @"\\").Replace("^", "&").Replace("@![a-z]", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?" +
                $"EntryID={(this.EntryID >= 1 ? this.EntryID.ToString() : "null")}" +
                $"{(this.WsRmtDeactivateMerchantHdrFK < 1 ? "" : withParents ? "&WsRmtDeactivateMerchantHdr=[" + this.WsRmtDeactivateMerchantHdrWsRmtDeactivateMerchantHdrFK.ToStringUrlParameters(withParents) + "]" : "&WsRmtDeactivateMerchantHdrFK=" + this.WsRmtDeactivateMerchantHdrFK.ToString())}" +
                $"&responseId={(string.IsNullOrEmpty(this.responseId) ? "null" : this.responseId)}" +
                $"&responseCode={(string.IsNullOrEmpty(this.responseCode) ? "null" : this.responseCode)}" +
                $"&status={(string.IsNullOrEmpty(this.status) ? "null" : this.status)}" +
                $"&responseDescription={(string.IsNullOrEmpty(this.responseDescription) ? "null" : this.responseDescription)}" +
                $"&CreatedBy={(!this.CreatedBy.HasValue ? "null" : this.CreatedBy.ToString())}" +
                $"&CreatedOn={(!this.CreatedOn.HasValue ? "null" : this.CreatedOn.ToString())}" +
                $"&UpdatedBy={(!this.UpdatedBy.HasValue ? "null" : this.UpdatedBy.ToString())}" +
                $"&UpdatedOn={(!this.UpdatedOn.HasValue ? "null" : this.UpdatedOn.ToString())}" +
                $"&IsDeleted={this.IsDeleted}" +
                $"&SysRowVersion={this.SysRowVersion}" +
                $"&SysRef={(string.IsNullOrEmpty(this.SysRef) ? "null" : this.SysRef)}" +

            $"";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&null", "").Replace("null", "");
        }

        [InverseProperty("WsRmtDeactivateMerchantOutWsRmtDeactivateMerchantHdrFKs")]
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

        static string sysDataSP = "web_System_Data";
        #if REPEAT // built in WsRmtDeactivateMerchantOut.Mapped.cs
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in WsRmtDeactivateMerchantOut.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantOut.ALL', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantOut.RowFirst', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantOut.RowLast', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantOut.RowPrevious', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec [{SysDataSP}] 'WsRmtDeactivateMerchantOut.RowNext', {Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))}, {Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif
    }
}
