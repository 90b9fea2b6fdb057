using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A class which represents the Search DTO for the table WsRmtSinglePaymentReqIn.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtSinglePaymentReqIn_Search
    {        /// <summary>
        /// Gets or sets the EntryID for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the WsRmtSinglePaymentReqHdrFK for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "WsRmtSinglePaymentReqHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtSinglePaymentReqHdrFK_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the debitAccountToken for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "debitAccountToken")]
        [MaxLength(400)]
        public string debitAccountToken_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the toBank for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "toBank")]
        [MaxLength(50)]
        public string toBank_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the creditAccount for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "creditAccount")]
        [MaxLength(500)]
        public string creditAccount_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the narration for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "narration")]
        [MaxLength(250)]
        public string narration_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the amount for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? amount_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the transRef for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "transRef")]
        [MaxLength(400)]
        public string transRef_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the DatePosted for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "DatePosted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePosted_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the TransactionId for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "TransactionId")]
        [MaxLength(50)]
        public string TransactionId_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the CustomerBankAccountFK for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the EntryID for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the WsRmtSinglePaymentReqHdrFK for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "WsRmtSinglePaymentReqHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtSinglePaymentReqHdrFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsRmtSinglePaymentReqHdrFK_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the debitAccountToken for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "debitAccountToken")]
        [MaxLength(400)]
        public string debitAccountToken_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the toBank for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "toBank")]
        [MaxLength(50)]
        public string toBank_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the creditAccount for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "creditAccount")]
        [MaxLength(500)]
        public string creditAccount_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the narration for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "narration")]
        [MaxLength(250)]
        public string narration_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the amount for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? amount_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the transRef for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "transRef")]
        [MaxLength(400)]
        public string transRef_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the DatePosted for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "DatePosted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DatePosted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DatePosted_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the TransactionId for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "TransactionId")]
        [MaxLength(50)]
        public string TransactionId_2
        {
            get;
            set;
        }   
        /// <summary>
        /// Gets or sets the CustomerBankAccountFK for this WsRmtSinglePaymentReqIn.
        /// </summary>
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2
        {
            get;
            set;
        }
        private string _SysDataSP = "DECLARE @TempMaxLoginAttempts INT = 3;EXEC [asp_Sys_GetRecord] @ClientFK=@ClientFK_IN , @UserEntryFK=@UserEntryFK_IN , @SessionFK=@SessionFK_IN , @CurrentProgramVersionMajor=@CurrentProgramVersionMajor_IN , @CurrentProgramVersionMinor=@CurrentProgramVersionMinor_IN , @MaxLoginAttempts=@TempMaxLoginAttempts , @Flag=@Flag_IN";

        /// <summary>
        /// The class-level Bind(Exclude = "SysDataSP") stops model binding from filling this from
        /// request data. A posted field with this name is ignored, and the command text changes
        /// only through code that sets the property.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so other classes can replace the text but not read it back.
            // Only Search() reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Nullable numbers and dates are tested with HasValue and strings with != null, so an
            // empty string is still sent as a filter. MVC binding turns blank form fields into
            // null by default, which keeps text boxes left empty out of the string. Numbers pass
            // true to valNull and text passes false. Dates go through Utils.ToDateString before
            // valNull instead of ToString(). amount_1 and amount_2 use decimal.ToString(), which
            // follows the current thread culture, so their decimal separator depends on that
            // culture.
            return SysDataSP
 + "|@ClientFK_IN=" + Utils.GetSessionValue(Sessions.UserEntryID,@"1") + "|@UserEntryFK_IN=" + Utils.GetSessionValue(Sessions.SessionID,@"1")
+ (EntryID_1.HasValue ? "|@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
+ (EntryID_2.HasValue ? "|@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
+ (WsRmtSinglePaymentReqHdrFK_1.HasValue ? "|@WsRmtSinglePaymentReqHdrFK_1=" + Utils.valNull(WsRmtSinglePaymentReqHdrFK_1.ToString(), true) : "")
+ (WsRmtSinglePaymentReqHdrFK_2.HasValue ? "|@WsRmtSinglePaymentReqHdrFK_2=" + Utils.valNull(WsRmtSinglePaymentReqHdrFK_2.ToString(), true) : "")
+ (debitAccountToken_1 != null ? "|@debitAccountToken_1=" + Utils.valNull(debitAccountToken_1, false) : "")
+ (toBank_1 != null ? "|@toBank_1=" + Utils.valNull(toBank_1, false) : "")
+ (creditAccount_1 != null ? "|@creditAccount_1=" + Utils.valNull(creditAccount_1, false) : "")
+ (narration_1 != null ? "|@narration_1=" + Utils.valNull(narration_1, false) : "")
+ (amount_1.HasValue ? "|@amount_1=" + Utils.valNull(amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (amount_2.HasValue ? "|@amount_2=" + Utils.valNull(amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (transRef_1 != null ? "|@transRef_1=" + Utils.valNull(transRef_1, false) : "")
+ (DatePosted_1.HasValue ? "|@DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1)) : "")
+ (DatePosted_2.HasValue ? "|@DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2)) : "")
+ (TransactionId_1 != null ? "|@TransactionId_1=" + Utils.valNull(TransactionId_1, false) : "")
+ (CustomerBankAccountFK_1.HasValue ? "|@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")
+ (CustomerBankAccountFK_2.HasValue ? "|@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "");
        }
    }
}
