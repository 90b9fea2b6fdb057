/*
 * Holds paired _1/_2 search filters and turns the filled ones into a text command that names a
 * stored procedure. MVC model binding fills the properties from a request, and data-annotation
 * attributes validate them. Each _2 numeric or date property carries a GenericCompare attribute
 * that points at its _1 partner. Search reads the user and session IDs from session state, then
 * appends one named parameter for each non-null filter in a fixed order. SysDataSP holds the
 * procedure name and is excluded from binding, so only code can change it.
 */
using System.Globalization;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Web.Mvc.Html;
namespace ErpWeb.Services.Models
{
   	 [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   	 public partial class WsZbCibUploadServiceTrans_Search
    {
        
       /// <summary>
       /// Like every numeric filter here, the digits-only pattern allows no sign, so a typed -5
       /// fails validation and 5 passes. A null value passes validation and means this filter is
       /// left out of Search.
       /// </summary>
       [Display(Name = "EntryID")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? EntryID_1 { get; set; }
       /// <summary>
       /// This is an integer key filter, sent to Search with valNull's second argument set to true,
       /// as the other integer filters are.
       /// </summary>
       [Display(Name = "WsZbCibUploadServiceFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? WsZbCibUploadServiceFK_1 { get; set; }
       /// <summary>
       /// The display format shows two decimals in both display and edit mode, so 12.5 appears as
       /// 12.50.
       /// </summary>
       [Display(Name = "Amount")]
       [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Currency)]
       public decimal? Amount_1 { get; set; }
       /// <summary>
       /// MaxLength rejects input longer than 150 characters. Search omits a string filter only
       /// when it is null, so an empty string is still appended as a parameter.
       /// </summary>
       [Display(Name = "BeneficiaryAccount")]
       [MaxLength(150)]
       public string BeneficiaryAccount_1 { get; set; }

       /// <summary>
       /// This filter is capped at 50 characters; a 51-character value fails validation before
       /// Search is reached.
       /// </summary>
       [Display(Name = "BeneficiaryBankCode")]
       [MaxLength(50)]
       public string BeneficiaryBankCode_1 { get; set; }

       [Display(Name = "BeneficiaryName")]
       [MaxLength(250)]
       public string BeneficiaryName_1 { get; set; }

       [Display(Name = "DebitAccount")]
       [MaxLength(50)]
       public string DebitAccount_1 { get; set; }

       [Display(Name = "DebitCurrency")]
       [MaxLength(20)]
       public string DebitCurrency_1 { get; set; }

       /// <summary>
       /// The date renders as a two-digit day, an abbreviated month name and a four-digit year.
       /// Search converts it through Utils.ToDateString rather than calling ToString directly.
       /// </summary>
       [Display(Name = "Payment_Due_Date")]
       [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Date)]
       public DateTime? Payment_Due_Date_1 { get; set; }
       /// <summary>
       /// This text filter is passed to valNull with false, the flag every string filter uses here.
       /// </summary>
       [Display(Name = "TransactionRef")]
       [MaxLength(50)]
       public string TransactionRef_1 { get; set; }
       [Display(Name = "ResponseCode")]
       [MaxLength(10)]
       public string ResponseCode_1 { get; set; }
       [Display(Name = "ResponseDescription")]
       [MaxLength(250)]
       public string ResponseDescription_1 { get; set; }
       /// <summary>
       /// This is the last filter appended by Search, so its parameters close the command string.
       /// </summary>
       [Display(Name = "BeneficiaryFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? BeneficiaryFK_1 { get; set; }
    
       /// <summary>
       /// This is the end value of the EntryID pair. GenericCompare is configured against EntryID_1
       /// with GreaterThanOrEqual, and its message reports an end value below the start value.
       /// </summary>
       [Display(Name = "EntryID")]
       [RegularExpression("^\\d+$", ErrorMessage= "Please enter only numbers")]
       [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]public int? EntryID_2 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [Display(Name = "WsZbCibUploadServiceFK")]
       [GenericCompare(CompareToPropertyName = "WsZbCibUploadServiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]public int? WsZbCibUploadServiceFK_2 { get; set; }
       /// <summary>
       /// This is the upper bound of the amount range, compared against Amount_1 with the same
       /// GreaterThanOrEqual setting.
       /// </summary>
       [Display(Name = "Amount")]
       [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Currency)]
       [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]public decimal? Amount_2 { get; set; }
       [Display(Name = "BeneficiaryAccount")]
       [MaxLength(150)]
       public string BeneficiaryAccount_2 { get; set; }

       [Display(Name = "BeneficiaryBankCode")]
       [MaxLength(50)]
       public string BeneficiaryBankCode_2 { get; set; }

       [Display(Name = "BeneficiaryName")]
       [MaxLength(250)]
       public string BeneficiaryName_2 { get; set; }

       [Display(Name = "DebitAccount")]
       [MaxLength(50)]
       public string DebitAccount_2 { get; set; }

       [Display(Name = "DebitCurrency")]
       [MaxLength(20)]
       public string DebitCurrency_2 { get; set; }

       /// <summary>
       /// This is the upper date bound; its comparison target is Payment_Due_Date_1.
       /// </summary>
       [Display(Name = "Payment_Due_Date")]
       [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Date)]
       [GenericCompare(CompareToPropertyName = "Payment_Due_Date_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]public DateTime? Payment_Due_Date_2 { get; set; }
       [Display(Name = "TransactionRef")]
       [MaxLength(50)]
       public string TransactionRef_2 { get; set; }
       [Display(Name = "ResponseCode")]
       [MaxLength(10)]
       public string ResponseCode_2 { get; set; }
       [Display(Name = "ResponseDescription")]
       [MaxLength(250)]
       public string ResponseDescription_2 { get; set; }
       /// <summary>
       /// The end value of the BeneficiaryFK pair must pass both the digits-only pattern and the
       /// comparison against BeneficiaryFK_1.
       /// </summary>
       [Display(Name = "BeneficiaryFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]public int? BeneficiaryFK_2 { get; set; }
       /// <summary>
       /// The default procedure name becomes the first token of the Search result unless code
       /// assigns another.
       /// </summary>
       string _SysDataSP = "ZbCibUploadServiceTrans_SelAll";
           /// <summary>
           /// The class-level Bind attribute excludes this property, so a posted SysDataSP field
           /// cannot change which procedure is named.
           /// </summary>
           public string SysDataSP
           {
               // With a private getter, only this class and its other partial parts can read the
               // name back.
               private get  { return _SysDataSP; }
               set { _SysDataSP = value; }
           }

           public string Search()
           {
               // No Exec keyword is prepended, so the string begins with the procedure name
               // itself. The session ID is wrapped by SingleQuotesExceptNull, while the user ID is
               // appended exactly as GetSessionValue returns it.
               return 
                   SysDataSP +
                     " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                     " , @SessionID= " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   (!EntryID_1.HasValue ? "" : ", @EntryID_1= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                   (!EntryID_2.HasValue ? "" : ", @EntryID_2= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                   (!WsZbCibUploadServiceFK_1.HasValue ? "" : ", @WsZbCibUploadServiceFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(WsZbCibUploadServiceFK_1.ToString(), true)) +
                   (!WsZbCibUploadServiceFK_2.HasValue ? "" : ", @WsZbCibUploadServiceFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(WsZbCibUploadServiceFK_2.ToString(), true)) +
                   (!Amount_1.HasValue ? "" : ", @Amount_1= " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (!Amount_2.HasValue ? "" : ", @Amount_2= " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (BeneficiaryAccount_1 == null ? "" : ", @BeneficiaryAccount_1= " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryAccount_1,false)) +
                   (BeneficiaryBankCode_1 == null ? "" : ", @BeneficiaryBankCode_1= " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryBankCode_1,false)) +
                   (BeneficiaryName_1 == null ? "" : ", @BeneficiaryName_1= " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryName_1,false)) +
                   (DebitAccount_1 == null ? "" : ", @DebitAccount_1= " + ErpWeb.Services.MyCode.Utils.valNull(DebitAccount_1,false)) +
                   (DebitCurrency_1 == null ? "" : ", @DebitCurrency_1= " + ErpWeb.Services.MyCode.Utils.valNull(DebitCurrency_1,false)) +
                   (!Payment_Due_Date_1.HasValue ? "" : ", @Payment_Due_Date_1= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Payment_Due_Date_1))) +
                   (!Payment_Due_Date_2.HasValue ? "" : ", @Payment_Due_Date_2= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Payment_Due_Date_2))) +
                   (TransactionRef_1 == null ? "" : ", @TransactionRef_1= " + ErpWeb.Services.MyCode.Utils.valNull(TransactionRef_1,false)) +
                   (ResponseCode_1 == null ? "" : ", @ResponseCode_1= " + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1,false)) +
                   (ResponseDescription_1 == null ? "" : ", @ResponseDescription_1= " + ErpWeb.Services.MyCode.Utils.valNull(ResponseDescription_1,false)) +
                   (!BeneficiaryFK_1.HasValue ? "" : ", @BeneficiaryFK_1= " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryFK_1.ToString(), true)) +
                   (!BeneficiaryFK_2.HasValue ? "" : ", @BeneficiaryFK_2= " + ErpWeb.Services.MyCode.Utils.valNull(BeneficiaryFK_2.ToString(), true));;
           }

    }

 
}
