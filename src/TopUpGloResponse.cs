using System.Linq;
using A;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models {
    [Table("tbTopUpGloResponse", Schema = "dbo")]
    public class TopUpGloResponse {
        static string SysDataSP = OTWB.B(199481);

        public int EntryID { get; set; }

        public int TopupGloTransFK { get; set; }

        public string ErsReference { get; set; }

        public string ResultCode { get; set; }

        public string ResultDescription { get; set; }

        public decimal? RequestedTopupAmount { get; set; }

        public decimal? SenderAccountBalance { get; set; }

        public string status { get; set; }

        public string Msisdn { get; set; }

        public int? PurchaseCount { get; set; }

        public string ProductDetailsSerialKey { get; set; }

        public DateTime? ProductDetailsExpiryDate { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public string _ModelName {
            get { return OTWB.B(198381); }
        }

        public string _TableName {
            get { return OTWB.B(198414); }
        }

        public string _SelectSQL {
            get { return OTWB.B(198451); }
        }

        public override string ToString() {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900))
                .Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false) {
            return OTWB.B(8419) + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) + (TopupGloTransFK < 1 ? "" : withParents ? OTWB.B(198567) + TopupGloTransTopupGloTransFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(198526) + TopupGloTransFK.ToString() + OTWB.B(6461)) + (string.IsNullOrEmpty(ErsReference) ? OTWB.B(198643) : OTWB.B(198608) + ErsReference + OTWB.B(6461)) + (string.IsNullOrEmpty(ResultCode) ? OTWB.B(198711) : OTWB.B(198680) + ResultCode + OTWB.B(6461)) + (string.IsNullOrEmpty(ResultDescription) ? OTWB.B(198789) : OTWB.B(198744) + ResultDescription + OTWB.B(6461)) + (!RequestedTopupAmount.HasValue ? OTWB.B(198887) : OTWB.B(198836) + RequestedTopupAmount.ToString() + OTWB.B(6461)) + (!SenderAccountBalance.HasValue ? OTWB.B(198991) : OTWB.B(198940) + SenderAccountBalance.ToString() + OTWB.B(6461)) + (string.IsNullOrEmpty(status) ? OTWB.B(199067) : OTWB.B(199044) + status + OTWB.B(6461)) + (string.IsNullOrEmpty(Msisdn) ? OTWB.B(199115) : OTWB.B(199092) + Msisdn + OTWB.B(6461)) + (!PurchaseCount.HasValue ? OTWB.B(189718) : OTWB.B(189681) + PurchaseCount.ToString() + OTWB.B(6461)) + (string.IsNullOrEmpty(ProductDetailsSerialKey) ? OTWB.B(199197) : OTWB.B(199140) + ProductDetailsSerialKey + OTWB.B(6461)) + (!ProductDetailsExpiryDate.HasValue ? OTWB.B(199315) : OTWB.B(199256) + ProductDetailsExpiryDate.ToString() + OTWB.B(6461)) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224);
        }

        public string ToStringUrl() {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        TopupGloTrans _TopupGloTransTopupGloTransFK;
        [InverseProperty("TopUpGloResponseTopupGloTransFKs")]
        [ForeignKey("TopupGloTransFK")]
        public virtual TopupGloTrans TopupGloTransTopupGloTransFK { get { return TopupGloTransFK < 1 ? null : _TopupGloTransTopupGloTransFK == null ? _TopupGloTransTopupGloTransFK = DTO.TopupGloTrans_X(OTWB.B(199376) + TopupGloTransFK.ToString()).FirstOrDefault() : _TopupGloTransTopupGloTransFK; } }

        // SP Select

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    // Search Class

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TopUpGloResponse_Search {
        string _SysDataSP = OTWB.B(199481);

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public int? TopupGloTransFK_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ErsReference_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ResultCode_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ResultDescription_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public decimal? RequestedTopupAmount_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public decimal? SenderAccountBalance_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string status_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string Msisdn_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public int? PurchaseCount_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ProductDetailsSerialKey_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public DateTime? ProductDetailsExpiryDate_1 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public int? TopupGloTransFK_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ErsReference_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ResultCode_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ResultDescription_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public decimal? RequestedTopupAmount_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public decimal? SenderAccountBalance_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string status_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string Msisdn_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public int? PurchaseCount_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string ProductDetailsSerialKey_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public DateTime? ProductDetailsExpiryDate_2 { get; set; }
        #endif

        #if REPEAT // built in TopUpGloResponse_Search.cs
        public string Search() {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!TopupGloTransFK_1.HasValue ? "" : OTWB.B(199526) + Utils.valNull(TopupGloTransFK_1.ToString(), true)) + (!TopupGloTransFK_2.HasValue ? "" : OTWB.B(199573) + Utils.valNull(TopupGloTransFK_2.ToString(), true)) + (ErsReference_1 == null ? "" : OTWB.B(199620) + Utils.valNull(ErsReference_1, false)) + (ResultCode_1 == null ? "" : OTWB.B(199661) + Utils.valNull(ResultCode_1, false)) + (!RequestedTopupAmount_1.HasValue ? "" : OTWB.B(199698) + Utils.valNull(RequestedTopupAmount_1.ToString(), true)) + (!RequestedTopupAmount_2.HasValue ? "" : OTWB.B(199755) + Utils.valNull(RequestedTopupAmount_2.ToString(), true)) + (!SenderAccountBalance_1.HasValue ? "" : OTWB.B(199812) + Utils.valNull(SenderAccountBalance_1.ToString(), true)) + (!SenderAccountBalance_2.HasValue ? "" : OTWB.B(199869) + Utils.valNull(SenderAccountBalance_2.ToString(), true)) + (status_1 == null ? "" : OTWB.B(199926) + Utils.valNull(status_1, false)) + (Msisdn_1 == null ? "" : OTWB.B(199955) + Utils.valNull(Msisdn_1, false)) + (!PurchaseCount_1.HasValue ? "" : OTWB.B(191049) + Utils.valNull(PurchaseCount_1.ToString(), true)) + (!PurchaseCount_2.HasValue ? "" : OTWB.B(191092) + Utils.valNull(PurchaseCount_2.ToString(), true)) + (ProductDetailsSerialKey_1 == null ? "" : OTWB.B(199984) + Utils.valNull(ProductDetailsSerialKey_1, false)) + (!ProductDetailsExpiryDate_1.HasValue ? "" : OTWB.B(200047) + Utils.valNull(Utils.ToDateString(ProductDetailsExpiryDate_1))) + (!ProductDetailsExpiryDate_2.HasValue ? "" : OTWB.B(200112) + Utils.valNull(Utils.ToDateString(ProductDetailsExpiryDate_2)));
        }
        #endif
    }
}
