/*
 * Holds search criteria for merchant-addition records and turns them into a JSON request string.
 * Most criteria come in pairs: the _1 property is the start of a range and the _2 property is its
 * end. Data annotations check each value when an MVC action binds it. The Bind exclusion stops
 * binding from setting SysDataSP, so the request target stays at its default unless code changes
 * it. Search() then reads SysDataSP and the session values, and adds a criterion only when it is
 * not null.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsRmtAddMerchantIn_Search
{




    /// <summary>
    /// Start of the EntryID range. A null value leaves this bound out of the request.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }


    [Display(Name = "WsRmtAddMerchantHdrFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? WsRmtAddMerchantHdrFK_1 { get; set; }


    /// <summary>
    /// Text criteria are limited only by length; MaxLength rejects input longer than the given
    /// number of characters.
    /// </summary>
    [Display(Name = "merchantId")]
    [MaxLength(500)]
    public string merchantId_1 { get; set; }


    [Display(Name = "merchantName")]
    [MaxLength(250)]
    public string merchantName_1 { get; set; }


    [Display(Name = "merchantCat")]
    [MaxLength(500)]
    public string merchantCat_1 { get; set; }


    /// <summary>
    /// The date is shown and edited as a two-digit day, an abbreviated month name and a four-digit
    /// year.
    /// </summary>
    [Display(Name = "DatePosted")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DatePosted_1 { get; set; }


    [Display(Name = "TransactionId")]
    [MaxLength(50)]
    public string TransactionId_1 { get; set; }


    [Display(Name = "MerchantFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? MerchantFK_1 { get; set; }

    /// <summary>
    /// GenericCompare checks this end bound against EntryID_1 using GreaterThanOrEqual. For
    /// example, EntryID_1 = 5 with EntryID_2 = 3 fails with the given message, while 5 and 5
    /// passes.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }


    [Display(Name = "WsRmtAddMerchantHdrFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "WsRmtAddMerchantHdrFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? WsRmtAddMerchantHdrFK_2 { get; set; }


    [Display(Name = "merchantId")]
    [MaxLength(500)]
    public string merchantId_2 { get; set; }


    [Display(Name = "merchantName")]
    [MaxLength(250)]
    public string merchantName_2 { get; set; }


    [Display(Name = "merchantCat")]
    [MaxLength(500)]
    public string merchantCat_2 { get; set; }

    /// <summary>
    /// Same range check as the numeric end bounds, applied to the DatePosted dates.
    /// </summary>
    [Display(Name = "DatePosted")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(CompareToPropertyName = "DatePosted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? DatePosted_2 { get; set; }


    [Display(Name = "TransactionId")]
    [MaxLength(50)]
    public string TransactionId_2 { get; set; }


    [Display(Name = "MerchantFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "MerchantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    public int? MerchantFK_2 { get; set; }
    /// <summary>
    /// Default target sent as TableName by Search().
    /// </summary>
    string C_RmtAddMerchantSP = "api/U_Cs_CRUD_RmtAddMerchant";
    /// <summary>
    /// The setter is public and the getter is private, so outside code can change the target but
    /// only this class can read it.
    /// </summary>
    public string SysDataSP { private get { return C_RmtAddMerchantSP; } set { C_RmtAddMerchantSP = value; } }
    public string Search()
    {
        // Builds the JSON by string concatenation. The fixed head holds the function name, the
        // target and the session user and session IDs, each read with an empty-string default.
        // Every optional term starts with its own comma, so any mix of criteria gives correct
        // separators. Numeric criteria pass true to Utils.valNull and strings pass false; dates go
        // through Utils.ToDateString first. For example, with only EntryID_1 set, one EntryID_1
        // member is added before the closing brace.
        return "{\"Function\":\"Search\",\"TableName\":\"" + SysDataSP + "\",\"SessionUserEntryID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID,"") + "\",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID, "" ) + "\"" +
        (EntryID_1 != null ? "," + "\"EntryID_1\":" + Utils.valNull((EntryID_1).ToString(), true)  : "")+
        (EntryID_2 != null ? "," + "\"EntryID_2\":" + Utils.valNull((EntryID_2).ToString(), true)  : "")+
        (WsRmtAddMerchantHdrFK_1 != null ? "," + "\"WsRmtAddMerchantHdrFK_1\":" + Utils.valNull((WsRmtAddMerchantHdrFK_1).ToString(), true)  : "")+
        (WsRmtAddMerchantHdrFK_2 != null ? "," + "\"WsRmtAddMerchantHdrFK_2\":" + Utils.valNull((WsRmtAddMerchantHdrFK_2).ToString(), true)  : "")+
        (merchantId_1 != null ? "," + "\"merchantId_1\":" + Utils.valNull(merchantId_1, false)  : "")+
        (merchantName_1 != null ? "," + "\"merchantName_1\":" + Utils.valNull(merchantName_1, false)  : "")+
        (merchantCat_1 != null ? "," + "\"merchantCat_1\":" + Utils.valNull(merchantCat_1, false)  : "")+
        (DatePosted_1 != null ? "," + "\"DatePosted_1\":" + Utils.valNull(Utils.ToDateString(DatePosted_1))  : "")+
        (DatePosted_2 != null ? "," + "\"DatePosted_2\":" + Utils.valNull(Utils.ToDateString(DatePosted_2))  : "")+
        (TransactionId_1 != null ? "," + "\"TransactionId_1\":" + Utils.valNull(TransactionId_1, false)  : "")+
        (MerchantFK_1 != null ? "," + "\"MerchantFK_1\":" + Utils.valNull((MerchantFK_1).ToString(), true)  : "")+
        (MerchantFK_2 != null ? "," + "\"MerchantFK_2\":" + Utils.valNull((MerchantFK_2).ToString(), true)  : "") + "}";
    }



}
}
