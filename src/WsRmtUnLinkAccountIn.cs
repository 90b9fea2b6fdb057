using System.Linq;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsRmtUnLinkAccountIn", Schema = "dbo")]
    #endif
    public partial class WsRmtUnLinkAccountIn
    {
        private WsRmtUnLinkAccountHdr _wsRmtUnLinkAccountHdr;

        private static string _sysDataSP = A.OTWB.B(999608);

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public string _ModelName => A.OTWB.B(999132);
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public string _TableName => A.OTWB.B(999173);
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public string _SelectSQL => A.OTWB.B(999218);
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), string.Empty);
        }
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) + (EntryID >= 1 ? A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) + ((WsRmtUnLinkAccountHdrFK < 1) ? "" : (withParents ? (A.OTWB.B(999358) + WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : (A.OTWB.B(999301) + WsRmtUnLinkAccountHdrFK.ToString() + A.OTWB.B(6461)))) + ((!string.IsNullOrEmpty(accountToken)) ? (A.OTWB.B(999415) + accountToken + A.OTWB.B(6461)) : A.OTWB.B(999450)) + ((DatePosted == null) ? A.OTWB.B(952742) : (A.OTWB.B(591518) + DatePosted.ToString() + A.OTWB.B(6461))) + ((!CreatedBy.HasValue) ? A.OTWB.B(15897) : (A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))) + ((!CreatedOn.HasValue) ? A.OTWB.B(15957) : (A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))) + ((!UpdatedBy.HasValue) ? A.OTWB.B(16017) : (A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))) + ((!UpdatedOn.HasValue) ? A.OTWB.B(16077) : (A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : (A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))) + (string.IsNullOrEmpty(TransactionId) ? A.OTWB.B(979952) : (A.OTWB.B(979915) + TransactionId + A.OTWB.B(6461))) + A.OTWB.B(16224);
        }
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(A.OTWB.B(8419), string.Empty).Replace(A.OTWB.B(16224), string.Empty).Replace(A.OTWB.B(6461), string.Empty);
        }
        #endif

        public static string SysDataSP
        {
            private get => _sysDataSP;
            set => _sysDataSP = value;
        }

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsRmtUnLinkAccountIn.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsRmtUnLinkAccountHdrFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsRmtUnLinkAccountInWsRmtUnLinkAccountHdrFKs")]
        public virtual WsRmtUnLinkAccountHdr WsRmtUnLinkAccountHdrWsRmtUnLinkAccountHdrFK
        {
            get
            {
                WsRmtUnLinkAccountHdr Result;
                if (this.WsRmtUnLinkAccountHdrFK >= 1)
                {
                    Result = this._wsRmtUnLinkAccountHdr ?? (this._wsRmtUnLinkAccountHdr = DTO.WsRmtUnLinkAccountHdr_X(A.OTWB.B(999487) + this.WsRmtUnLinkAccountHdrFK.ToString()).FirstOrDefault());
                }
                else
                {
                    Result = null;
                }

                return Result;
            }
        }
    }
}
