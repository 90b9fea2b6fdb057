using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsBrarerexAccountStmtTrans_Search // Search Parameters
    {
        private System.Nullable<Decimal> _Debit_1;
        private System.Nullable<Decimal> _Debit_2;
        private System.Nullable<Decimal> _Credit_1;
        private System.Nullable<Decimal> _Credit_2;
        private System.String _SysDataSP = "WsBrarerexAccountStmtTrans";

        #if REPEAT // built in WsBrarerexAccountStmtTrans_Search.Criteria.cs
        public System.String SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        #endif

        #region Fields Search
            #if REPEAT // built in WsBrarerexAccountStmtTrans_Search.Criteria.cs
            public System.Nullable<Decimal> Debit_1 { get { return this._Debit_1; } set { this._Debit_1 = value; } }
            public System.Nullable<Decimal> Debit_2 { get { return this._Debit_2; } set { this._Debit_2 = value; } }
            public System.Nullable<Decimal> Credit_1 { get { return this._Credit_1; } set { this._Credit_1 = value; } }
            public System.Nullable<Decimal> Credit_2 { get { return this._Credit_2; } set { this._Credit_2 = value; } }
            #endif
        #endregion

        public string Search()
        {
            return "EXEC " + this.SysDataSP
                + " @_CreatedBy="   + Utils.GetSessionValue(Sessions.UserEntryID) //audit trail
                + ",@_SessionID="   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                + (!EntryID_1.HasValue ? "" : ",@_EntryID_1="   + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",@_EntryID_2="   + Utils.valNull(EntryID_2.ToString(), true))
                + (!WsBrarerexAccountStmtFK_1.HasValue ? "" : ",@_WsBrarerexAccountStmtFK_1="   + Utils.valNull(WsBrarerexAccountStmtFK_1.ToString(), true))
                + (!WsBrarerexAccountStmtFK_2.HasValue ? "" : ",@_WsBrarerexAccountStmtFK_2="   + Utils.valNull(WsBrarerexAccountStmtFK_2.ToString(), true))
                + (!TransDate_1.HasValue ? "" : ",@_TransDate_1="   + Utils.valNull(Utils.ToDateString(TransDate_1)))
                + (!TransDate_2.HasValue ? "" : ",@_TransDate_2="   + Utils.valNull(Utils.ToDateString(TransDate_2)))
                + (!ValueDate_1.HasValue ? "" : ",@_ValueDate_1="   + Utils.valNull(Utils.ToDateString(ValueDate_1)))
                + (!ValueDate_2.HasValue ? "" : ",@_ValueDate_2="   + Utils.valNull(Utils.ToDateString(ValueDate_2)))
                + (!Debit_1.HasValue ? "" : ",@_Debit_1="   + Utils.valNull(Debit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!Debit_2.HasValue ? "" : ",@_Debit_2="   + Utils.valNull(Debit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!Credit_1.HasValue ? "" : ",@_Credit_1="   + Utils.valNull(Credit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!Credit_2.HasValue ? "" : ",@_Credit_2="   + Utils.valNull(Credit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!DrBalance_1.HasValue ? "" : ",@_DrBalance_1="   + Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!DrBalance_2.HasValue ? "" : ",@_DrBalance_2="   + Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrBalance_1.HasValue ? "" : ",@_CrBalance_1="   + Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!CrBalance_2.HasValue ? "" : ",@_CrBalance_2="   + Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Remarks_1 == null ? "" : ",@_Remarks_1="   + Utils.valNull(Remarks_1, false))
                + (Reference_1 == null ? "" : ",@_Reference_1="   + Utils.valNull(Reference_1, false))
                + (TransPartyBankSortcode_1 == null ? "" : ",@_TransPartyBankSortcode_1="   + Utils.valNull(TransPartyBankSortcode_1, false))
                + (TransPartyBankAccountNumber_1 == null ? "" : ",@_TransPartyBankAccountNumber_1="   + Utils.valNull(TransPartyBankAccountNumber_1, false))
                + (TransPartyEmailCsv_1 == null ? "" : ",@_TransPartyEmailCsv_1="   + Utils.valNull(TransPartyEmailCsv_1, false))
                + (TransPartyPhoneCsv_1 == null ? "" : ",@_TransPartyPhoneCsv_1="   + Utils.valNull(TransPartyPhoneCsv_1, false))
                + (BankUniqueID_1 == null ? "" : ",@_BankUniqueID_1="   + Utils.valNull(BankUniqueID_1, false))
                + (!TransPartyBankAccountFK_1.HasValue ? "" : ",@_TransPartyBankAccountFK_1="   + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true))
                + (!TransPartyBankAccountFK_2.HasValue ? "" : ",@_TransPartyBankAccountFK_2="   + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true))
                ;
        }   //Search


    }
}
