using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.Data.SqlClient;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsZbGetStatementTrans_Search
    {
        private string _SysDataSP = "SysData.SP";

        public WsZbGetStatementTrans_Search()
        {
        }

        #if REPEAT // built in WsZbGetStatementTrans_Search.Criteria.cs
        public string Search()
        {
            return (this.SysDataSP + " WSZB.WsZbGetStatementTrans_Search" +
                " @pUsrEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ";@pSessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                (((this.EntryID_1) == null) ? "" : (";@pEntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))) +
                (((this.EntryID_2) == null) ? "" : (";@pEntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))) +
                (((this.WsZbGetStatementFK_1) == null) ? "" : (";@pWsZbGetStatementFK_1=" + Utils.valNull(this.WsZbGetStatementFK_1.ToString(), true))) +
                (((this.WsZbGetStatementFK_2) == null) ? "" : (";@pWsZbGetStatementFK_2=" + Utils.valNull(this.WsZbGetStatementFK_2.ToString(), true))) +
                ((this.ReferenceNo_1 == null) ? "" : (";@pReferenceNo_1=" + Utils.valNull(this.ReferenceNo_1, false))) +
                (((this.TransDate_1) == null) ? "" : (";@pTransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1)))) +
                (((this.TransDate_2) == null) ? "" : (";@pTransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2)))) +
                (((this.ValueDate_1) == null) ? "" : (";@pValueDate_1=" + Utils.valNull(Utils.ToDateString(this.ValueDate_1)))) +
                (((this.ValueDate_2) == null) ? "" : (";@pValueDate_2=" + Utils.valNull(Utils.ToDateString(this.ValueDate_2)))) +
                ((this.DrCr_1 == null) ? "" : (";@pDrCr_1=" + Utils.valNull(this.DrCr_1, false))) +
                (((this.Amt_1) == null) ? "" : (";@pAmt_1=" + Utils.valNull(this.Amt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.Amt_2) == null) ? "" : (";@pAmt_2=" + Utils.valNull(this.Amt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.DebitAmt_1) == null) ? "" : (";@pDebitAmt_1=" + Utils.valNull(this.DebitAmt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.DebitAmt_2) == null) ? "" : (";@pDebitAmt_2=" + Utils.valNull(this.DebitAmt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.CreditAmt_1) == null) ? "" : (";@pCreditAmt_1=" + Utils.valNull(this.CreditAmt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.CreditAmt_2) == null) ? "" : (";@pCreditAmt_2=" + Utils.valNull(this.CreditAmt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.Uncleared_1) == null) ? "" : (";@pUncleared_1=" + Utils.valNull(this.Uncleared_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.Uncleared_2) == null) ? "" : (";@pUncleared_2=" + Utils.valNull(this.Uncleared_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.DrBalance_1) == null) ? "" : (";@pDrBalance_1=" + Utils.valNull(this.DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.DrBalance_2) == null) ? "" : (";@pDrBalance_2=" + Utils.valNull(this.DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.CrBalance_1) == null) ? "" : (";@pCrBalance_1=" + Utils.valNull(this.CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                (((this.CrBalance_2) == null) ? "" : (";@pCrBalance_2=" + Utils.valNull(this.CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) +
                ((this.Description_1 == null) ? "" : (";@pDescription_1=" + Utils.valNull(this.Description_1, false))) +
                ((this.Ptid_1 == null) ? "" : (";@pPtid_1=" + Utils.valNull(this.Ptid_1, false))) +
                ((this.PosterID_1 == null) ? "" : (";@pPosterID_1=" + Utils.valNull(this.PosterID_1, false))) +
                ((this.PosterName_1 == null) ? "" : (";@pPosterName_1=" + Utils.valNull(this.PosterName_1, false))) +
                ((this.TranCode_1 == null) ? "" : (";@pTranCode_1=" + Utils.valNull(this.TranCode_1, false))) +
                ((this.ItemType_1 == null) ? "" : (";@pItemType_1=" + Utils.valNull(this.ItemType_1, false))) +
                ((this.OriginID_1 == null) ? "" : (";@pOriginID_1=" + Utils.valNull(this.OriginID_1, false))) +
                ((this.CheckNo_1 == null) ? "" : (";@pCheckNo_1=" + Utils.valNull(this.CheckNo_1, false))) +
                ((this.ParentPtid_1 == null) ? "" : (";@pParentPtid_1=" + Utils.valNull(this.ParentPtid_1, false))) +
                ((this.SupervisorID_1 == null) ? "" : (";@pSupervisorID_1=" + Utils.valNull(this.SupervisorID_1, false))) +
                ((this.TfrAcctNo_1 == null) ? "" : (";@pTfrAcctNo_1=" + Utils.valNull(this.TfrAcctNo_1, false))) +
                ((this.TfrAcctType_1 == null) ? "" : (";@pTfrAcctType_1=" + Utils.valNull(this.TfrAcctType_1, false))) +
                ((this.PostingBranchNo_1 == null) ? "" : (";@pPostingBranchNo_1=" + Utils.valNull(this.PostingBranchNo_1, false))) +
                ((this.PostingBranchName_1 == null) ? "" : (";@pPostingBranchName_1=" + Utils.valNull(this.PostingBranchName_1, false))) +
                (((this.PostingTime_1) == null) ? "" : (";@pPostingTime_1=" + Utils.valNull(Utils.ToDateString(this.PostingTime_1)))) +
                (((this.PostingTime_2) == null) ? "" : (";@pPostingTime_2=" + Utils.valNull(Utils.ToDateString(this.PostingTime_2)))) +
                ((this.ChannelID_1 == null) ? "" : (";@pChannelID_1=" + Utils.valNull(this.ChannelID_1, false))) +
                ((this.TransPartyBankSortcode_1 == null) ? "" : (";@pTransPartyBankSortcode_1=" + Utils.valNull(this.TransPartyBankSortcode_1, false))) +
                ((this.TransPartyBankAccountNumber_1 == null) ? "" : (";@pTransPartyBankAccountNumber_1=" + Utils.valNull(this.TransPartyBankAccountNumber_1, false))) +
                ((this.TransPartyEmailCsv_1 == null) ? "" : (";@pTransPartyEmailCsv_1=" + Utils.valNull(this.TransPartyEmailCsv_1, false))) +
                ((this.TransPartyPhoneCsv_1 == null) ? "" : (";@pTransPartyPhoneCsv_1=" + Utils.valNull(this.TransPartyPhoneCsv_1, false))) +
                (((this.TransPartyBankAccountFK_1) == null) ? "" : (";@pTransPartyBankAccountFK_1=" + Utils.valNull(this.TransPartyBankAccountFK_1.ToString(), true))) +
                (((this.TransPartyBankAccountFK_2) == null) ? "" : (";@pTransPartyBankAccountFK_2=" + Utils.valNull(this.TransPartyBankAccountFK_2.ToString(), true))));
        }
        #endif

        public string SysDataSP
        {
            set
            {
                this._SysDataSP = value;
            }
            private get
            {
                return this._SysDataSP;
            }
        }
    }
}
