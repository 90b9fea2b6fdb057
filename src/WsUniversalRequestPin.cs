using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsUniversalRequestPin", Schema = "dbo")]
    #endif
    public partial class WsUniversalRequestPin {
        #region Properties
        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public int EntryID { get; set; }
        public int WsUniversalRequestFK { get; set; }
        public string UniqueRef { get; set; }
        public decimal Amount { get; set; }
        public string PIN { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public string _ModelName { get { return nameof(WsUniversalRequestPin); } }
        #endif

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public string _TableName { get { return global::A.OTWB.B(1262597); } }
        #endif

        public string _SelectSQL { get { return @"
     SELECT 
         tbWsUniversalRequestPin.* 
     FROM 
         tbWsUniversalRequestPin "; } }

        // Override ToString
        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), ""); }
        #endif

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079)); }
        #endif

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) {
            return @"
                " + (!(EntryID >= 1) ? @"" : @"&EntryID=" + EntryID.ToString() + @" ") + @"
                " + (	WsUniversalRequestFK < 1 ? @"" : !withParents ? @"&WsUniversalRequestFK=" + WsUniversalRequestFK.ToString() + @" "
                                               : @"&WsUniversalRequestWsUniversalRequestFK=" + WsUniversalRequestWsUniversalRequestFK.ToStringUrlParameters(withParents) + @"&") + @"
                " + (string.IsNullOrEmpty(UniqueRef) ? @" " : @"&UniqueRef=" + UniqueRef + @" ") + @"
                " + (			   Amount == decimal.Zero ? @" " : @"&Amount=" + Amount.ToString() + @" ") + @"
                " + (		string.IsNullOrEmpty(PIN) ? @"" : @"&PIN=" + PIN + @" ") + @"
                " + (!CreatedBy.HasValue ? @"" : @"&CreatedBy=" + CreatedBy.ToString() + @" ") + @"
                " + (!CreatedOn.HasValue ? @"" : @"&CreatedOn=" + CreatedOn.ToString() + @" ") + @"
                " + (!UpdatedBy.HasValue ? @"" : @"&UpdatedBy=" + UpdatedBy.ToString() + @" ") + @"
                " + (	  !UpdatedOn.HasValue ? @"" : @"&UpdatedOn=" + UpdatedOn.ToString() + @" ") + @"
                &IsDeleted=" + IsDeleted.ToString() + @" 
                &SysRowVersion=" + SysRowVersion.ToString() + @" 
                " + (		   string.IsNullOrEmpty(SysRef) ? @"" : @"&SysRef=" + SysRef + @" ") + @"
                "; }
        #endif

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), ""); }
        #endif

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public virtual async Task<System.Collections.Generic.ICollection<WsUniversalRequestTrans>> WsUniversalRequestTransWsUniversalRequestPinFKs(string sqlFilter = "") { return await DTO.WsUniversalRequestTransWsUniversalRequestPinFKs(this, sqlFilter); }
        #endif

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsUniversalRequestPinWsUniversalRequestFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsUniversalRequestFK")]
        public virtual WsUniversalRequest WsUniversalRequestWsUniversalRequestFK { get { return WsUniversalRequestFK < 1 ? null : (_wsUniversalRequest ?? (_wsUniversalRequest = DTO.WsUniversalRequest_X(@"
         SELECT TOP 1 
             * 
         FROM 
             tbWsUniversalRequest 
         WHERE 
             1 = 1 " + @" 
                 AND EntryID = " + WsUniversalRequestFK.ToString()).FirstOrDefault())); } }

        #endregion Properties

        #region Private
        private WsUniversalRequest _wsUniversalRequest;
        private static string _sysDataSP = global::A.OTWB.B(1263042);
        #endregion // Private

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        #if REPEAT // built in WsUniversalRequestPin.Mapped.cs
        public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25) { return @"EXEC " + SysDataSP + @"Sp_tbWsUniversalRequestPin @SysEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @Se_SessionID = " + MyCode.Utils.valNull(Convert.ToString(MyCode.Utils.GetSessionValue(Sessions.SessionID))) + @", @Se_Search = " + MyCode.Utils.valNull(search) + @", @Se_PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @Se_PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = @"") { return @"EXEC " + SysDataSP + @"Sp_tbWsUniversalRequestPin @SysEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @Se_SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Se_Search = " + MyCode.Utils.valNull(search) + @", @Se_EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = @"") { return @"EXEC " + SysDataSP + @"Sp_tbWsUniversalRequestPin @SysEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @Se_SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Se_Search = " + MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = @"") { return @"EXEC " + SysDataSP + @"Sp_tbWsUniversalRequestPin @SysEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @Se_SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Se_Search = " + MyCode.Utils.valNull(search) + @", @Se_EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = @"") { return @"EXEC " + SysDataSP + @"Sp_tbWsUniversalRequestPin @SysEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @Se_SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Se_Search = " + MyCode.Utils.valNull(search) + @", @Se_EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }
}
