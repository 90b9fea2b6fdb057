using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    #region Models

    #if REPEAT // built in WsNqrResponseTrans.cs
    [Table("tbWsNqrResponseTrans", Schema = "dbo")]
    #endif
    public partial class WsNqrResponseTrans
    {
        #if REPEAT // built in WsNqrResponseTrans.cs
        public WsNqrResponseTrans()
        {
        }
        #endif

        #region Generated Public Properties        
        #if REPEAT // built in WsNqrResponseTrans.cs
        public int EntryID { get; set; }
        public int WsNqrResponseFK { get; set; }
        public int RowCnt { get; set; }
        public decimal? Amount { get; set; }
        public string Emvco_code { get; set; }
        public string InstitutionName { get; set; }
        public string M_tin { get; set; }
        public string Mch_no { get; set; }
        public string MerchantName { get; set; }
        public string Name { get; set; }
        public string OrderNo { get; set; }
        public string OrderSn { get; set; }
        public byte? OrderType { get; set; }
        public string Remark { get; set; }
        public string State { get; set; }
        public string SubMerchantName { get; set; }
        public string Sub_mch_no { get; set; }
        public string Sub_name { get; set; }
        public string Sub_no { get; set; }
        public DateTime? Time { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        #endregion

        #region Generated Table Method

        #if REPEAT // built in WsNqrResponseTrans.cs
        public string _ModelName => "base.WsNqrResponseTrans";
        public string _TableName => "tbWsNqrResponseTrans";
        public string _SelectSQL => "WsNqrResponseTrans";
        #endif

        #endregion

        #region Generated ToString

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("WsNqrResponseTrans", "ErpTrans")
                .Replace("base.ErpTrans", "ErpWeb.Services.Models.ErpTrans")
                .Replace("&", ",");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("WsNqrResponseTrans", "ErpTrans")
                .Replace("base.ErpTrans", "ErpWeb.Services.Models.ErpTrans")
                .Replace("&WImage=;", ",WImage:\"\";")
                .Replace("&", ",")
                .Replace(";", "");
        }
        #if REPEAT // built in WsNqrResponseTrans.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                (EntryID <= 0 ? "" : "&EntryID=" + EntryID + "") +
                (WsNqrResponseFK < 1 ? "" : withParents ? ("&WsNqrResponseFK=" + WsNqrResponseWsNqrResponseFK.ToStringUrlParameters(withParents) + ";") : ("&WsNqrResponseFK=" + WsNqrResponseFK + "")) +
                (RowCnt <= 0 ? "" : "&RowCnt=" + RowCnt + "") +
                (Amount == null ? "" : "&Amount=" + Amount + "") +
                (string.IsNullOrEmpty(Emvco_code) ? "" : "&Emvco_code=" + Emvco_code + "") +
                (string.IsNullOrEmpty(InstitutionName) ? "" : "&InstitutionName=" + InstitutionName + "") +
                (string.IsNullOrEmpty(M_tin) ? "" : "&M_tin=" + M_tin + "") +
                (string.IsNullOrEmpty(Mch_no) ? "" : "&Mch_no=" + Mch_no + "") +
                (string.IsNullOrEmpty(MerchantName) ? "" : "&MerchantName=" + MerchantName + "") +
                (string.IsNullOrEmpty(Name) ? "" : "&Name=" + Name + "") +
                (string.IsNullOrEmpty(OrderNo) ? "" : "&OrderNo=" + OrderNo + "") +
                (string.IsNullOrEmpty(OrderSn) ? "" : "&OrderSn=" + OrderSn + "") +
                (OrderType == null ? "" : "&OrderType=" + OrderType + "") +
                (string.IsNullOrEmpty(Remark) ? "" : "&Remark=" + Remark + "") +
                (string.IsNullOrEmpty(State) ? "" : "&State=" + State + "") +
                (string.IsNullOrEmpty(SubMerchantName) ? "" : "&SubMerchantName=" + SubMerchantName + "") +
                (string.IsNullOrEmpty(Sub_mch_no) ? "" : "&Sub_mch_no=" + Sub_mch_no + "") +
                (string.IsNullOrEmpty(Sub_name) ? "" : "&Sub_name=" + Sub_name + "") +
                (string.IsNullOrEmpty(Sub_no) ? "" : "&Sub_no=" + Sub_no + "") +
                (Time == null ? "" : "&Time=" + Time + "") +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") +
                "&IsDeleted=" + IsDeleted + "" +
                "&SysRowVersion=" + SysRowVersion + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                ";";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("WsNqrResponseTrans", "")
                .Replace(";", "")
                .Replace("&", "");
        }
        #endregion

        #region Parent Property

        #if REPEAT // built in WsNqrResponseTrans.cs
        private WsNqrResponse _WsNqrResponseWsNqrResponseFK;
        #endif

        #if REPEAT // built in WsNqrResponseTrans.cs
        [InverseProperty("WsNqrResponseTransWsNqrResponseFKs")]
        [ForeignKey("WsNqrResponseFK")]
        public virtual WsNqrResponse WsNqrResponseWsNqrResponseFK
        {
            get => WsNqrResponseFK < 1 ? null : (_WsNqrResponseWsNqrResponseFK = _WsNqrResponseWsNqrResponseFK ?? DTO.WsNqrResponse_X("SELECT * FROM tbWsNqrResponse WHERE EntryID = " + WsNqrResponseFK).FirstOrDefault());
        }
        #endif
        #endregion Parent Property

        #region Static Method

        /// <summary>
        /// Stored Procedure Name
        /// </summary>
        static string _SysDataSP = "Ws_WsNqrResponseTrans_1_x";
        #if REPEAT // built in WsNqrResponseTrans.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "sp_MoreOne " + ProcedureLiteral(SysDataSP) + 
                ", " + GetSessionValue(Sessions.UserEntryID, "0") +
                "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                "," + valNull(search) +
                "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowFirst(int id, string search = "") {
            return "sp_MoreOne " + ProcedureLiteral(SysDataSP) + 
                ", " + GetSessionValue(Sessions.UserEntryID, "0") +
                "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                "," + valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowLast(int id, string search = "") {
            return "sp_MoreOne " + ProcedureLiteral(SysDataSP) + 
                ", " + GetSessionValue(Sessions.UserEntryID, "0") +
                "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                "," + valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowPrevious(int id, string search = "") {
            return "sp_MoreOne " + ProcedureLiteral(SysDataSP) + 
                ", " + GetSessionValue(Sessions.UserEntryID, "0") +
                "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                "," + valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowNext(int id, string search = "") {
            return "sp_MoreOne " + ProcedureLiteral(SysDataSP) + 
                ", " + GetSessionValue(Sessions.UserEntryID, "0") +
                "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                "," + valNull(search) +
                "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }

        private static string ProcedureLiteral(string name)
        {
            return "'" + (name ?? "").Replace("'", "''") + "'";
        }
        #endregion Static Method
    }

    /* Seach_Model */
    public partial class WsNqrResponseTrans_Search
    {
        #region Generated Public Properties        
        #if REPEAT // built in WsNqrResponseTrans_Search.C.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsNqrResponseFK_1 { get; set; }
        public int? WsNqrResponseFK_2 { get; set; }
        public int? RowCnt_1 { get; set; }
        public int? RowCnt_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string Emvco_code_1 { get; set; }
        public string Emvco_code_2 { get; set; }
        public string InstitutionName_1 { get; set; }
        public string InstitutionName_2 { get; set; }
        public string M_tin_1 { get; set; }
        public string M_tin_2 { get; set; }
        public string Mch_no_1 { get; set; }
        public string Mch_no_2 { get; set; }
        public string MerchantName_1 { get; set; }
        public string MerchantName_2 { get; set; }
        public string Name_1 { get; set; }
        public string Name_2 { get; set; }
        public string OrderNo_1 { get; set; }
        public string OrderNo_2 { get; set; }
        public string OrderSn_1 { get; set; }
        public string OrderSn_2 { get; set; }
        public byte? OrderType_1 { get; set; }
        public byte? OrderType_2 { get; set; }
        public string Remark_1 { get; set; }
        public string Remark_2 { get; set; }
        public string State_1 { get; set; }
        public string State_2 { get; set; }
        public string SubMerchantName_1 { get; set; }
        public string SubMerchantName_2 { get; set; }
        public string Sub_mch_no_1 { get; set; }
        public string Sub_mch_no_2 { get; set; }
        public string Sub_name_1 { get; set; }
        public string Sub_name_2 { get; set; }
        public string Sub_no_1 { get; set; }
        public string Sub_no_2 { get; set; }
        public DateTime? Time_1 { get; set; }
        public DateTime? Time_2 { get; set; }
        #endif
        #endregion

        /// <summary>
        /// Stored Procedure Name
        /// </summary>
        string _SysDataSP = "Ws_WsNqrResponseTrans_1_x";
        #if REPEAT // built in WsNqrResponseTrans_Search.C.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsNqrResponseTrans_Search.C.cs
        public string Search() {
            return "sp_MoreOne " + "'" + (SysDataSP ?? "").Replace("'", "''") + "'" +
                " " + GetSessionValue(Sessions.UserEntryID, "0") +
                "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0")) +
                "" + (EntryID_1 == null ? "" : ",'EntryID-Equal," + valNull(EntryID_1.ToString(), true)) +
                "" + (EntryID_2 == null ? "" : ",'EntryID-bigEqual," + valNull(EntryID_2.ToString(), true)) +
                "" + (WsNqrResponseFK_1 == null ? "" : ",'WsNqrResponseFK-Equal," + valNull(WsNqrResponseFK_1.ToString(), true)) +
                "" + (WsNqrResponseFK_2 == null ? "" : ",'WsNqrResponseFK-bigEqual," + valNull(WsNqrResponseFK_2.ToString(), true)) +
                "" + (RowCnt_1 == null ? "" : ",'RowCnt-Equal," + valNull(RowCnt_1.ToString(), true)) +
                "" + (RowCnt_2 == null ? "" : ",'RowCnt-bigEqual," + valNull(RowCnt_2.ToString(), true)) +
                "" + (Amount_1 == null ? "" : ",'Amount-Equal," + valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                "" + (Amount_2 == null ? "" : ",'Amount-bigEqual," + valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                "" + (Emvco_code_1 == null ? "" : ",'Emvco_code-Equal," + valNull(Emvco_code_1, false)) +
                "" + (InstitutionName_1 == null ? "" : ",'InstitutionName-Equal," + valNull(InstitutionName_1, false)) +
                "" + (M_tin_1 == null ? "" : ",'M_tin-Equal," + valNull(M_tin_1, false)) +
                "" + (Mch_no_1 == null ? "" : ",'Mch_no-Equal," + valNull(Mch_no_1, false)) +
                "" + (MerchantName_1 == null ? "" : ",'MerchantName-Equal," + valNull(MerchantName_1, false)) +
                "" + (Name_1 == null ? "" : ",'Name-Equal," + valNull(Name_1, false)) +
                "" + (OrderNo_1 == null ? "" : ",'OrderNo-Equal," + valNull(OrderNo_1, false)) +
                "" + (OrderSn_1 == null ? "" : ",'OrderSn-Equal," + valNull(OrderSn_1, false)) +
                "" + (OrderType_1 == null ? "" : ",'OrderType-Equal," + valNull(OrderType_1.ToString(), true)) +
                "" + (OrderType_2 == null ? "" : ",'OrderType-bigEqual," + valNull(OrderType_2.ToString(), true)) +
                "" + (Remark_1 == null ? "" : ",'Remark-Equal," + valNull(Remark_1, false)) +
                "" + (State_1 == null ? "" : ",'State-Equal," + valNull(State_1, false)) +
                "" + (SubMerchantName_1 == null ? "" : ",'SubMerchantName-Equal," + valNull(SubMerchantName_1, false)) +
                "" + (Sub_mch_no_1 == null ? "" : ",'Sub_mch_no-Equal," + valNull(Sub_mch_no_1, false)) +
                "" + (Sub_name_1 == null ? "" : ",'Sub_name-Equal," + valNull(Sub_name_1, false)) +
                "" + (Sub_no_1 == null ? "" : ",'Sub_no-Equal," + valNull(Sub_no_1, false)) +
                "" + (Time_1 == null ? "" : ",'Time-Equal," + valNull(ToDateString(Time_1))) +
                "" + (Time_2 == null ? "" : ",'Time-bigEqual," + valNull(ToDateString(Time_2))) +
                "";
        }
        #endif
    }
    #endregion
}
