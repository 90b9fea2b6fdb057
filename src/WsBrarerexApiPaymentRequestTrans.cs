using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using MyCode;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Mvc;

    [Table("tbWsBrarerexApiPaymentRequestTrans", Schema = "dbo")]
    public partial class WsBrarerexApiPaymentRequestTrans
    {
        #region Fields
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _EntryID_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _WsBrarerexApiPaymentRequestFK_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Decimal _Amount_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime _PaymentDate_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _Reference_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _Remarks_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryCode_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryName_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryAcctNumber_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryBankCode_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _ResponseDescription_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _ResponseCode_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _BeneficiaryFK_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _CreatedBy_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _UpdatedBy_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Boolean _IsDeleted_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int64 _SysRowVersion_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _SysRef_;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _PaymentStatusRef_;
        private WsBrarerexApiPaymentRequest _WsBrarerexApiPaymentRequestWsBrarerexApiPaymentRequestFK;
        private CustomerBankAccount _CustomerBankAccountBeneficiaryFK;
        #endregion
    
        public string _ModelName => "Payment Request Item";
        public string _TableName => "tbWsBrarerexApiPaymentRequestTrans";
        public string _SelectSQL => "SLCT_FROM_tbWsBrarerexApiPaymentRequestTrans";
    
        #region Constructors
        public WsBrarerexApiPaymentRequestTrans() {}
        #endregion
        
        #region ToString
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("%22", "*").Replace("%20", "{").Replace("\"", "");
        }
        public string ToStringJson(Boolean withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("%22", "*").Replace("%20", "{").Replace("&", "")
                .Replace("%3A", ":").Replace("%2C", ",");
        }        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
            (this.EntryID < 1 ? "\"EntryID\": \"\"" : "\"EntryID\": \"" + this.EntryID.ToString() + "\"") +
            (this.WsBrarerexApiPaymentRequestFK < 1 ? "" : withParents ? ",\"WsBrarerexApiPaymentRequestFK\": " + this.WsBrarerexApiPaymentRequestWsBrarerexApiPaymentRequestFK.ToStringUrlParameters(withParents) : ",\"WsBrarerexApiPaymentRequestFK\": \"" + this.WsBrarerexApiPaymentRequestFK.ToString() + "\"") +
            (this.Amount == 0 ? ",\"Amount\": \"\"" : ",\"Amount\": \"" + this.Amount.ToString() + "\"") +
            ",\"PaymentDate\": \"" + this.PaymentDate.ToString() + "\"" +
            (string.IsNullOrEmpty(this.Reference) ? ",\"Reference\": null" : ",\"Reference\": \"" + this.Reference + "\"") +
            (string.IsNullOrEmpty(this.Remarks) ? ",\"Remarks\": null" : ",\"Remarks\": \"" + this.Remarks + "\"") +
            (string.IsNullOrEmpty(this.BeneficiaryCode) ? ",\"BeneficiaryCode\": null" : ",\"BeneficiaryCode\": \"" + this.BeneficiaryCode + "\"") +
            (string.IsNullOrEmpty(this.BeneficiaryName) ? ",\"BeneficiaryName\": null" : ",\"BeneficiaryName\": \"" + this.BeneficiaryName + "\"") +
            (string.IsNullOrEmpty(this.BeneficiaryAcctNumber) ? ",\"BeneficiaryAcctNumber\": null" : ",\"BeneficiaryAcctNumber\": \"" + this.BeneficiaryAcctNumber + "\"") +
            (string.IsNullOrEmpty(this.BeneficiaryBankCode) ? ",\"BeneficiaryBankCode\": null" : ",\"BeneficiaryBankCode\": \"" + this.BeneficiaryBankCode + "\"") +
            (string.IsNullOrEmpty(this.ResponseDescription) ? ",\"ResponseDescription\": null" : ",\"ResponseDescription\": \"" + this.ResponseDescription + "\"") +
            (string.IsNullOrEmpty(this.ResponseCode) ? ",\"ResponseCode\": null" : ",\"ResponseCode\": \"" + this.ResponseCode + "\"") +
            (this.BeneficiaryFK < 1 ? "" : withParents ? ",\"BeneficiaryFK\": " + this.CustomerBankAccountBeneficiaryFK.ToStringUrlParameters(withParents) : ",\"BeneficiaryFK\": \"" + this.BeneficiaryFK.ToString() + "\"") +
            (!this.CreatedBy.HasValue ? ",\"CreatedBy\": null" : ",\"CreatedBy\": \"" + this.CreatedBy.ToString() + "\"") +
            (!this.CreatedOn.HasValue ? ",\"CreatedOn\": null" : ",\"CreatedOn\": \"" + this.CreatedOn.ToString() + "\"") +
            (!this.UpdatedBy.HasValue ? ",\"UpdatedBy\": null" : ",\"UpdatedBy\": \"" + this.UpdatedBy.ToString() + "\"") +
            (!this.UpdatedOn.HasValue ? ",\"UpdatedOn\": null" : ",\"UpdatedOn\": \"" + this.UpdatedOn.ToString() + "\"") +
            ",\"IsDeleted\": \"" + this.IsDeleted.ToString() +
            "\",\"SysRowVersion\": \"" + this.SysRowVersion.ToString() + "\"" +
            (string.IsNullOrEmpty(this.SysRef) ? ",\"SysRef\": null" : ",\"SysRef\": \"" + this.SysRef + "\"") +
            (string.IsNullOrEmpty(this.PaymentStatusRef) ? ",\"PaymentStatusRef\": null" : ",\"PaymentStatusRef\": \"" + this.PaymentStatusRef + "\"") +
            "}";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endregion
    
        #region FK
    
        [InverseProperty("WsBrarerexApiPaymentRequestTransWsBrarerexApiPaymentRequestFKs")]
        [ForeignKey("WsBrarerexApiPaymentRequestFK")]
        public virtual WsBrarerexApiPaymentRequest WsBrarerexApiPaymentRequestWsBrarerexApiPaymentRequestFK
        {
            get
            {
                return this.WsBrarerexApiPaymentRequestFK < 1 ? null : this._WsBrarerexApiPaymentRequestWsBrarerexApiPaymentRequestFK ?? (this._WsBrarerexApiPaymentRequestWsBrarerexApiPaymentRequestFK = DTO.WsBrarerexApiPaymentRequest_X("SELECT * FROM tbWsBrarerexApiPaymentRequest WHERE EntryID = " + this.WsBrarerexApiPaymentRequestFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("WsBrarerexApiPaymentRequestTransBeneficiaryFKs")]
        [ForeignKey("BeneficiaryFK")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryFK
        {
            get
            {
                return this.BeneficiaryFK < 1 ? null : this._CustomerBankAccountBeneficiaryFK ?? (this._CustomerBankAccountBeneficiaryFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.BeneficiaryFK.ToString()).FirstOrDefault());
            }
        }
        #endregion 

        #region Datasource procedure and fields

        private static string _SysDataSP_ = "SysData_X";
        public static string SysDataSP
        {
            private get { return _SysDataSP_; }
            set { _SysDataSP_ = value; }
        }
        #endregion

        #region Sysdata
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + _SysDataSP_ + @" @flag='ALL'" +
                        @",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
                        @",@ParamString=" + Utils.valNull(search) +
                        @",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        @",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + _SysDataSP_ + @" @flag='RW_FIRST'" +
                        @",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
                        @",@ParamString=" + Utils.valNull(search) +
                        @",@param1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                    ;
        }
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + _SysDataSP_ + @" @flag='RW_LAST'" +
                        @",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
                        @",@ParamString=" + Utils.valNull(search) +
                        @",@param1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @""
                        ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + _SysDataSP_ + @" @flag='RW_PREV'" +
                        @",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
                        @",@ParamString=" + Utils.valNull(search) +
                        @",@param1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @""
                        ;
        }
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + _SysDataSP_ + @" @flag='RW_NEXT'" +
                        @",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
                        @",@ParamString=" + Utils.valNull(search) +
                        @",@param1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @""
                        ;
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get; set; }
        public string BeneficiaryAcctNumber { get; set; }
        public string BeneficiaryBankCode { get; set; }
        public string BeneficiaryCode { get; set; }
        public int BeneficiaryFK { get; set; }
        public string BeneficiaryName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime PaymentDate { get; set; }
        public string PaymentStatusRef { get; set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseDescription { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WsBrarerexApiPaymentRequestFK { get; set; }
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsBrarerexApiPaymentRequestTrans_Search
    {
        #region Fields
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32? _WsBrarerexApiPaymentRequestFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32? _WsBrarerexApiPaymentRequestFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Decimal? _Amount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Decimal? _Amount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _PaymentDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.DateTime? _PaymentDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _Reference_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _Reference_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _Remarks_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _Remarks_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryCode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryAcctNumber_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryAcctNumber_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryBankCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _BeneficiaryBankCode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _ResponseDescription_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _ResponseDescription_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _ResponseCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _ResponseCode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32? _BeneficiaryFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32? _BeneficiaryFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _PaymentStatusRef_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.String _PaymentStatusRef_2;
        #endregion
    
        private string _SysDataSP_ = "SysData_X";
        public string SysDataSP
        {
            private get { return _SysDataSP_; }
            set { _SysDataSP_ = value; }
        }
        #if REPEAT // built in WsBrarerexApiPaymentRequestTrans_Search.cs
        public string Search()
        {
            return @"EXEC " + _SysDataSP_ + @" @flag='WsBrarerexApiPaymentRequestTrans_SEL_LIST'" +
                        @",@UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                        @",@SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
                        (EntryID_1 == null ? "" : @",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                        (EntryID_2 == null ? "" : @",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                        (WsBrarerexApiPaymentRequestFK_1 == null ? "" : @",@WsBrarerexApiPaymentRequestFK_1=" + Utils.valNull(WsBrarerexApiPaymentRequestFK_1.ToString(), true)) +
                        (WsBrarerexApiPaymentRequestFK_2 == null ? "" : @",@WsBrarerexApiPaymentRequestFK_2=" + Utils.valNull(WsBrarerexApiPaymentRequestFK_2.ToString(), true)) +
                        (Amount_1 == null ? "" : @",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (Amount_2 == null ? "" : @",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                        (PaymentDate_1 == null ? "" : @",@PaymentDate_1=" + Utils.valNull(Utils.ToDateString(PaymentDate_1))) +
                        (PaymentDate_2 == null ? "" : @",@PaymentDate_2=" + Utils.valNull(Utils.ToDateString(PaymentDate_2))) +
                        (Reference_1 == null ? "" : @",@Reference_1=" + Utils.valNull(Reference_1, false)) +
                        (Remarks_1 == null ? "" : @",@Remarks_1=" + Utils.valNull(Remarks_1, false)) +
                        (BeneficiaryCode_1 == null ? "" : @",@BeneficiaryCode_1=" + Utils.valNull(BeneficiaryCode_1, false)) +
                        (BeneficiaryName_1 == null ? "" : @",@BeneficiaryName_1=" + Utils.valNull(BeneficiaryName_1, false)) +
                        (BeneficiaryAcctNumber_1 == null ? "" : @",@BeneficiaryAcctNumber_1=" + Utils.valNull(BeneficiaryAcctNumber_1, false)) +
                        (BeneficiaryBankCode_1 == null ? "" : @",@BeneficiaryBankCode_1=" + Utils.valNull(BeneficiaryBankCode_1, false)) +
                        (ResponseDescription_1 == null ? "" : @",@ResponseDescription_1=" + Utils.valNull(ResponseDescription_1, false)) +
                        (ResponseCode_1 == null ? "" : @",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false)) +
                        (BeneficiaryFK_1 == null ? "" : @",@BeneficiaryFK_1=" + Utils.valNull(BeneficiaryFK_1.ToString(), true)) +
                        (BeneficiaryFK_2 == null ? "" : @",@BeneficiaryFK_2=" + Utils.valNull(BeneficiaryFK_2.ToString(), true)) +
                        (PaymentStatusRef_1 == null ? "" : @",@PaymentStatusRef_1=" + Utils.valNull(PaymentStatusRef_1, false)) +
                        ""
                        ;
        }
        #endif
    }
}
