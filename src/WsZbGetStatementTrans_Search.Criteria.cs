using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    //database search criteria model class
    public partial class WsZbGetStatementTrans_Search
    {
        #if REPEAT // built in WsZbGetStatementTrans_Search.cs
        public string SysDataSP { private get; set; } = ErpWeb.Services.MyCode.ErpItem.RelationName("");
        #endif

        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public int? EntryID_1 { get; set; }
[Display(Name = "WsZbGetStatementFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public int? WsZbGetStatementFK_1 { get; set; }
[Display(Name = "ReferenceNo")][MaxLength(50)]public string ReferenceNo_1 { get; set; }
[Display(Name = "TransDate")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public DateTime? TransDate_1 { get; set; }
[Display(Name = "ValueDate")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public DateTime? ValueDate_1 { get; set; }
[Display(Name = "DrCr")][MaxLength(10)]public string DrCr_1 { get; set; }
[Display(Name = "Amt")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]public decimal? Amt_1 { get; set; }
[Display(Name = "DebitAmt")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]public decimal? DebitAmt_1 { get; set; }
[Display(Name = "CreditAmt")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]public decimal? CreditAmt_1 { get; set; }
[Display(Name = "Uncleared")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]public decimal? Uncleared_1 { get; set; }
[Display(Name = "DrBalance")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]public decimal? DrBalance_1 { get; set; }
[Display(Name = "CrBalance")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]public decimal? CrBalance_1 { get; set; }
[Display(Name = "Description")][MaxLength(250)]public string Description_1 { get; set; }
[Display(Name = "Ptid")][MaxLength(20)]public string Ptid_1 { get; set; }
[Display(Name = "PosterID")][MaxLength(20)]public string PosterID_1 { get; set; }
[Display(Name = "PosterName")][MaxLength(150)]public string PosterName_1 { get; set; }
[Display(Name = "TranCode")][MaxLength(50)]public string TranCode_1 { get; set; }
[Display(Name = "ItemType")][MaxLength(10)]public string ItemType_1 { get; set; }
[Display(Name = "OriginID")][MaxLength(10)]public string OriginID_1 { get; set; }
[Display(Name = "CheckNo")][MaxLength(20)]public string CheckNo_1 { get; set; }
[Display(Name = "ParentPtid")][MaxLength(20)]public string ParentPtid_1 { get; set; }
[Display(Name = "SupervisorID")][MaxLength(20)]public string SupervisorID_1 { get; set; }
[Display(Name = "TfrAcctNo")][MaxLength(50)]public string TfrAcctNo_1 { get; set; }
[Display(Name = "TfrAcctType")][MaxLength(50)]public string TfrAcctType_1 { get; set; }
[Display(Name = "PostingBranchNo")][MaxLength(20)]public string PostingBranchNo_1 { get; set; }
[Display(Name = "PostingBranchName")][MaxLength(150)]public string PostingBranchName_1 { get; set; }
[Display(Name = "PostingTime")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]public DateTime? PostingTime_1 { get; set; }
[Display(Name = "ChannelID")][MaxLength(20)]public string ChannelID_1 { get; set; }
[Display(Name = "TransPartyBankSortcode")][MaxLength(50)]public string TransPartyBankSortcode_1 { get; set; }
[Display(Name = "TransPartyBankAccountNumber")][MaxLength(50)]public string TransPartyBankAccountNumber_1 { get; set; }
[Display(Name = "TransPartyEmailCsv")][MaxLength(800)]public string TransPartyEmailCsv_1 { get; set; }
[Display(Name = "TransPartyPhoneCsv")][MaxLength(800)]public string TransPartyPhoneCsv_1 { get; set; }
[Display(Name = "TransPartyBankAccountFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]public int? TransPartyBankAccountFK_1 { get; set; }
        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public int? EntryID_2 { get; set; }
[Display(Name = "WsZbGetStatementFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "WsZbGetStatementFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public int? WsZbGetStatementFK_2 { get; set; }
[Display(Name = "ReferenceNo")][MaxLength(50)]public string ReferenceNo_2 { get; set; }
[Display(Name = "TransDate")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public DateTime? TransDate_2 { get; set; }
[Display(Name = "ValueDate")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public DateTime? ValueDate_2 { get; set; }
[Display(Name = "DrCr")][MaxLength(10)]public string DrCr_2 { get; set; }
[Display(Name = "Amt")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "Amt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public decimal? Amt_2 { get; set; }
[Display(Name = "DebitAmt")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "DebitAmt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public decimal? DebitAmt_2 { get; set; }
[Display(Name = "CreditAmt")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "CreditAmt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public decimal? CreditAmt_2 { get; set; }
[Display(Name = "Uncleared")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "Uncleared_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public decimal? Uncleared_2 { get; set; }
[Display(Name = "DrBalance")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "DrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public decimal? DrBalance_2 { get; set; }
[Display(Name = "CrBalance")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "CrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public decimal? CrBalance_2 { get; set; }
[Display(Name = "Description")][MaxLength(250)]public string Description_2 { get; set; }
[Display(Name = "Ptid")][MaxLength(20)]public string Ptid_2 { get; set; }
[Display(Name = "PosterID")][MaxLength(20)]public string PosterID_2 { get; set; }
[Display(Name = "PosterName")][MaxLength(150)]public string PosterName_2 { get; set; }
[Display(Name = "TranCode")][MaxLength(50)]public string TranCode_2 { get; set; }
[Display(Name = "ItemType")][MaxLength(10)]public string ItemType_2 { get; set; }
[Display(Name = "OriginID")][MaxLength(10)]public string OriginID_2 { get; set; }
[Display(Name = "CheckNo")][MaxLength(20)]public string CheckNo_2 { get; set; }
[Display(Name = "ParentPtid")][MaxLength(20)]public string ParentPtid_2 { get; set; }
[Display(Name = "SupervisorID")][MaxLength(20)]public string SupervisorID_2 { get; set; }
[Display(Name = "TfrAcctNo")][MaxLength(50)]public string TfrAcctNo_2 { get; set; }
[Display(Name = "TfrAcctType")][MaxLength(50)]public string TfrAcctType_2 { get; set; }
[Display(Name = "PostingBranchNo")][MaxLength(20)]public string PostingBranchNo_2 { get; set; }
[Display(Name = "PostingBranchName")][MaxLength(150)]public string PostingBranchName_2 { get; set; }
[Display(Name = "PostingTime")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)][GenericCompare(CompareToPropertyName = "PostingTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public DateTime? PostingTime_2 { get; set; }
[Display(Name = "ChannelID")][MaxLength(20)]public string ChannelID_2 { get; set; }
[Display(Name = "TransPartyBankSortcode")][MaxLength(50)]public string TransPartyBankSortcode_2 { get; set; }
[Display(Name = "TransPartyBankAccountNumber")][MaxLength(50)]public string TransPartyBankAccountNumber_2 { get; set; }
[Display(Name = "TransPartyEmailCsv")][MaxLength(800)]public string TransPartyEmailCsv_2 { get; set; }
[Display(Name = "TransPartyPhoneCsv")][MaxLength(800)]public string TransPartyPhoneCsv_2 { get; set; }
[Display(Name = "TransPartyBankAccountFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")][GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]public int? TransPartyBankAccountFK_2 { get; set; }

        //search function returns "Search Criteria" to be apploed on main model
        public string Search()
        {
            return "[" + SysDataSP + "].[WsZbGetStatementTrans_Search] @" 
                + "PermID = " + Utils.GetSessionValue(Sessions.UserEntryID)
 
                + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                + (!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) 
                + (!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) 
                + (!WsZbGetStatementFK_1.HasValue ? "" : ",@WsZbGetStatementFK_1 = " + Utils.valNull(WsZbGetStatementFK_1.ToString(), true)) 
                + (!WsZbGetStatementFK_2.HasValue ? "" : ",@WsZbGetStatementFK_2 = " + Utils.valNull(WsZbGetStatementFK_2.ToString(), true)) 
                + (ReferenceNo_1 == null ? "" : ",@ReferenceNo_1 = " + Utils.valNull(ReferenceNo_1, false)) 
                + (!TransDate_1.HasValue ? "" :",@TransDate_1 = "+ Utils.valNull(Utils.ToDateString(TransDate_1))) 
                + (!TransDate_2.HasValue ? "" :",@TransDate_2 = "+ Utils.valNull(Utils.ToDateString(TransDate_2))) 
                + (!ValueDate_1.HasValue ? "" :",@ValueDate_1 = "+ Utils.valNull(Utils.ToDateString(ValueDate_1))) 
                + (!ValueDate_2.HasValue ? "" :",@ValueDate_2 = "+ Utils.valNull(Utils.ToDateString(ValueDate_2))) 
                + (DrCr_1 == null ? "" : ",@DrCr_1 = " + Utils.valNull(DrCr_1, false)) 
                + (!Amt_1.HasValue ? "" : ",@Amt_1 = " + Utils.valNull(Amt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!Amt_2.HasValue ? "" : ",@Amt_2 = " + Utils.valNull(Amt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!DebitAmt_1.HasValue ? "" : ",@DebitAmt_1 = " + Utils.valNull(DebitAmt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!DebitAmt_2.HasValue ? "" : ",@DebitAmt_2 = " + Utils.valNull(DebitAmt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!CreditAmt_1.HasValue ? "" : ",@CreditAmt_1 = " + Utils.valNull(CreditAmt_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!CreditAmt_2.HasValue ? "" : ",@CreditAmt_2 = " + Utils.valNull(CreditAmt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!Uncleared_1.HasValue ? "" : ",@Uncleared_1 = " + Utils.valNull(Uncleared_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!Uncleared_2.HasValue ? "" : ",@Uncleared_2 = " + Utils.valNull(Uncleared_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!DrBalance_1.HasValue ? "" : ",@DrBalance_1 = " + Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!DrBalance_2.HasValue ? "" : ",@DrBalance_2 = " + Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!CrBalance_1.HasValue ? "" : ",@CrBalance_1 = " + Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (!CrBalance_2.HasValue ? "" : ",@CrBalance_2 = " + Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                + (Description_1 == null ? "" : ",@Description_1 = " + Utils.valNull(Description_1, false)) 
                + (Ptid_1 == null ? "" : ",@Ptid_1 = " + Utils.valNull(Ptid_1, false)) 
                + (PosterID_1 == null ? "" : ",@PosterID_1 = " + Utils.valNull(PosterID_1, false)) 
                + (PosterName_1 == null ? "" : ",@PosterName_1 = " + Utils.valNull(PosterName_1, false)) 
                + (TranCode_1 == null ? "" : ",@TranCode_1 = " + Utils.valNull(TranCode_1, false)) 
                + (ItemType_1 == null ? "" : ",@ItemType_1 = " + Utils.valNull(ItemType_1, false)) 
                + (OriginID_1 == null ? "" : ",@OriginID_1 = " + Utils.valNull(OriginID_1, false)) 
                + (CheckNo_1 == null ? "" : ",@CheckNo_1 = " + Utils.valNull(CheckNo_1, false)) 
                + (ParentPtid_1 == null ? "" : ",@ParentPtid_1 = " + Utils.valNull(ParentPtid_1, false)) 
                + (SupervisorID_1 == null ? "" : ",@SupervisorID_1 = " + Utils.valNull(SupervisorID_1, false)) 
                + (TfrAcctNo_1 == null ? "" : ",@TfrAcctNo_1 = " + Utils.valNull(TfrAcctNo_1, false)) 
                + (TfrAcctType_1 == null ? "" : ",@TfrAcctType_1 = " + Utils.valNull(TfrAcctType_1, false)) 
                + (PostingBranchNo_1 == null ? "" : ",@PostingBranchNo_1 = " + Utils.valNull(PostingBranchNo_1, false)) 
                + (PostingBranchName_1 == null ? "" : ",@PostingBranchName_1 = " + Utils.valNull(PostingBranchName_1, false)) 
                + (!PostingTime_1.HasValue ? "" :",@PostingTime_1 = "+ Utils.valNull(Utils.ToDateString(PostingTime_1))) 
                + (!PostingTime_2.HasValue ? "" :",@PostingTime_2 = "+ Utils.valNull(Utils.ToDateString(PostingTime_2))) 
                + (ChannelID_1 == null ? "" : ",@ChannelID_1 = " + Utils.valNull(ChannelID_1, false)) 
                + (TransPartyBankSortcode_1 == null ? "" : ",@TransPartyBankSortcode_1 = " + Utils.valNull(TransPartyBankSortcode_1, false)) 
                + (TransPartyBankAccountNumber_1 == null ? "" : ",@TransPartyBankAccountNumber_1 = " + Utils.valNull(TransPartyBankAccountNumber_1, false)) 
                + (TransPartyEmailCsv_1 == null ? "" : ",@TransPartyEmailCsv_1 = " + Utils.valNull(TransPartyEmailCsv_1, false)) 
                + (TransPartyPhoneCsv_1 == null ? "" : ",@TransPartyPhoneCsv_1 = " + Utils.valNull(TransPartyPhoneCsv_1, false)) 
                + (!TransPartyBankAccountFK_1.HasValue ? "" : ",@TransPartyBankAccountFK_1 = " + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true)) 
                + (!TransPartyBankAccountFK_2.HasValue ? "" : ",@TransPartyBankAccountFK_2 = " + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true)) 
                ;
        }
    }
}
