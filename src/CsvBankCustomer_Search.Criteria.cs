/*
 * Collects the filter values of a CsvBankCustomer search form and turns them into one command
 * string: a routine name followed by named parameters. Numeric and date fields come in pairs. The
 * _1 property is the start of a range and the _2 property is the end, and GenericCompare on each
 * _2 points back at its _1. Text fields reach Search through a single parameter built from the _1
 * value. MVC binds and validates the posted form into these properties first. Search then reads
 * them on each call, starting with SysDataSP and the session's user and session IDs.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;

namespace ErpWeb.Services.Models{
 [Bind(Exclude = "SysDataSP")]
 public partial class CsvBankCustomer_Search   {
   [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "EntryID")]        public int? EntryID_1 { get; set; }      
      [Display(Name = "BankName")]
      [MaxLength(150)]
      public string BankName_1 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "CbnCode")]        public int? CbnCode_1 { get; set; }      

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "ReportingDate")]    [DataType(DataType.Date)]    public DateTime?  ReportingDate_1 { get; set; }      
      [Display(Name = "AccountName")]
      [MaxLength(250)]
      public string AccountName_1 { get; set; }
      
      [Display(Name = "Nuban")]
      [MaxLength(50)]
      public string Nuban_1 { get; set; }
      
      [Display(Name = "AccountNumber")]
      [MaxLength(50)]
      public string AccountNumber_1 { get; set; }
      
      [Display(Name = "AccountCurrency")]
      [MaxLength(3)]
      public string AccountCurrency_1 { get; set; }
      

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "DateOpened")]    [DataType(DataType.Date)]    public DateTime?  DateOpened_1 { get; set; }      
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "DateClosed")]    [DataType(DataType.Date)]    public DateTime?  DateClosed_1 { get; set; }      
      /// <summary>
      /// Held as a decimal and displayed with format 0., which rounds to whole units and prints no
      /// decimal separator, so 12345.6 shows as 12346. Search writes it with the invariant culture,
      /// so the separator is a period whatever the request culture is.
      /// </summary>
      [Display(Name = "SignatoryBVN")]
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
      public decimal? SignatoryBVN_1 { get; set; }
      
      [Display(Name = "SignatoryFullname")]
      [MaxLength(250)]
      public string SignatoryFullname_1 { get; set; }
      
      [Display(Name = "SignatoryIdDoc")]
      [MaxLength(50)]
      public string SignatoryIdDoc_1 { get; set; }
      
      [Display(Name = "SignatoryIdDocNumber")]
      [MaxLength(50)]
      public string SignatoryIdDocNumber_1 { get; set; }
      

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "SignatoryIdDocExpiryDate")]    [DataType(DataType.Date)]    public DateTime?  SignatoryIdDocExpiryDate_1 { get; set; }      
      [Display(Name = "SignatoryTIN")]
      [MaxLength(50)]
      public string SignatoryTIN_1 { get; set; }
      

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "SignatoryStartedDate")]    [DataType(DataType.Date)]    public DateTime?  SignatoryStartedDate_1 { get; set; }      

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "SignatoryStoppedDate")]    [DataType(DataType.Date)]    public DateTime?  SignatoryStoppedDate_1 { get; set; }      
      [Display(Name = "SignatoryEmail")]
      [MaxLength(150)]
      public string SignatoryEmail_1 { get; set; }
      
      [Display(Name = "SignatoryPhone")]
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
      public decimal? SignatoryPhone_1 { get; set; }
      
      [Display(Name = "SignatoryAddress")]
      [MaxLength(250)]
      public string SignatoryAddress_1 { get; set; }
      
      [Display(Name = "CompanyReg")]
      [MaxLength(50)]
      public string CompanyReg_1 { get; set; }
      
      [Display(Name = "CompanyFullname")]
      [MaxLength(250)]
      public string CompanyFullname_1 { get; set; }
      
      [Display(Name = "CompanyTIN")]
      [MaxLength(50)]
      public string CompanyTIN_1 { get; set; }
      

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "CompanyStartedDate")]    [DataType(DataType.Date)]    public DateTime?  CompanyStartedDate_1 { get; set; }      

      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "CompanyStoppedDate")]    [DataType(DataType.Date)]    public DateTime?  CompanyStoppedDate_1 { get; set; }      
      [Display(Name = "CompanyEmail")]
      [MaxLength(150)]
      public string CompanyEmail_1 { get; set; }
      
      [Display(Name = "CompanyPhone")]
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
      public decimal? CompanyPhone_1 { get; set; }
      
      [Display(Name = "CompanyAddress")]
      [MaxLength(250)]
      public string CompanyAddress_1 { get; set; }
      
      [Display(Name = "Notes")]
      [MaxLength(250)]
      public string Notes_1 { get; set; }
      
      [Display(Name = "ErrorMessage")]
      [MaxLength(250)]
      public string ErrorMessage_1 { get; set; }
      

      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "CustomerId")]
      public int? CustomerId_1 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "EmailId")]
      public int? EmailId_1 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "PhoneId")]
      public int? PhoneId_1 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "EntryID")]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "EntryID_1")]
      public int? EntryID_2 { get; set; }         
      [Display(Name = "BankName")]
      [MaxLength(150)]
      public string BankName_2 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "CbnCode")]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "CbnCode_1")]
      public int? CbnCode_2 { get; set; }         
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "ReportingDate")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "ReportingDate_1")]
      public DateTime? ReportingDate_2 { get; set; }         
      [Display(Name = "AccountName")]
      [MaxLength(250)]
      public string AccountName_2 { get; set; }
      [Display(Name = "Nuban")]
      [MaxLength(50)]
      public string Nuban_2 { get; set; }
      [Display(Name = "AccountNumber")]
      [MaxLength(50)]
      public string AccountNumber_2 { get; set; }
      [Display(Name = "AccountCurrency")]
      [MaxLength(3)]
      public string AccountCurrency_2 { get; set; }
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "DateOpened")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "DateOpened_1")]
      public DateTime? DateOpened_2 { get; set; }         
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "DateClosed")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "DateClosed_1")]
      public DateTime? DateClosed_2 { get; set; }         
      /// <summary>
      /// Upper SignatoryBVN bound, compared with SignatoryBVN_1; both ends reach Search as
      /// invariant-culture decimal text.
      /// </summary>
      [Display(Name = "SignatoryBVN")]
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "SignatoryBVN_1")]
      public decimal? SignatoryBVN_2 { get; set; }      
      [Display(Name = "SignatoryFullname")]
      [MaxLength(250)]
      public string SignatoryFullname_2 { get; set; }
      [Display(Name = "SignatoryIdDoc")]
      [MaxLength(50)]
      public string SignatoryIdDoc_2 { get; set; }
      [Display(Name = "SignatoryIdDocNumber")]
      [MaxLength(50)]
      public string SignatoryIdDocNumber_2 { get; set; }
      /// <summary>
      /// Upper SignatoryIdDocExpiryDate bound, compared with SignatoryIdDocExpiryDate_1.
      /// </summary>
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "SignatoryIdDocExpiryDate")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "SignatoryIdDocExpiryDate_1")]
      public DateTime? SignatoryIdDocExpiryDate_2 { get; set; }         
      [Display(Name = "SignatoryTIN")]
      [MaxLength(50)]
      public string SignatoryTIN_2 { get; set; }
      /// <summary>
      /// Upper SignatoryStartedDate bound, compared with SignatoryStartedDate_1.
      /// </summary>
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "SignatoryStartedDate")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "SignatoryStartedDate_1")]
      public DateTime? SignatoryStartedDate_2 { get; set; }         
      /// <summary>
      /// Upper SignatoryStoppedDate bound, compared with SignatoryStoppedDate_1.
      /// </summary>
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "SignatoryStoppedDate")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "SignatoryStoppedDate_1")]
      public DateTime? SignatoryStoppedDate_2 { get; set; }         
      [Display(Name = "SignatoryEmail")]
      [MaxLength(150)]
      public string SignatoryEmail_2 { get; set; }
      [Display(Name = "SignatoryPhone")]
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "SignatoryPhone_1")]
      public decimal? SignatoryPhone_2 { get; set; }      
      [Display(Name = "SignatoryAddress")]
      [MaxLength(250)]
      public string SignatoryAddress_2 { get; set; }
      [Display(Name = "CompanyReg")]
      [MaxLength(50)]
      public string CompanyReg_2 { get; set; }
      [Display(Name = "CompanyFullname")]
      [MaxLength(250)]
      public string CompanyFullname_2 { get; set; }
      [Display(Name = "CompanyTIN")]
      [MaxLength(50)]
      public string CompanyTIN_2 { get; set; }
      /// <summary>
      /// Upper CompanyStartedDate bound, compared with CompanyStartedDate_1.
      /// </summary>
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "CompanyStartedDate")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "CompanyStartedDate_1")]
      public DateTime? CompanyStartedDate_2 { get; set; }         
      /// <summary>
      /// Upper CompanyStoppedDate bound, compared with CompanyStoppedDate_1.
      /// </summary>
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "CompanyStoppedDate")]    [DataType(DataType.Date)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "CompanyStoppedDate_1")]
      public DateTime? CompanyStoppedDate_2 { get; set; }         
      [Display(Name = "CompanyEmail")]
      [MaxLength(150)]
      public string CompanyEmail_2 { get; set; }
      [Display(Name = "CompanyPhone")]
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "CompanyPhone_1")]
      public decimal? CompanyPhone_2 { get; set; }      
      [Display(Name = "CompanyAddress")]
      [MaxLength(250)]
      public string CompanyAddress_2 { get; set; }
      [Display(Name = "Notes")]
      [MaxLength(250)]
      public string Notes_2 { get; set; }
      [Display(Name = "ErrorMessage")]
      [MaxLength(250)]
      public string ErrorMessage_2 { get; set; }
      [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "CustomerId")]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "CustomerId_1")]
      public int? CustomerId_2 { get; set; }
       [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "EmailId")]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "EmailId_1")]
      public int? EmailId_2 { get; set; }
       /// <summary>
       /// Upper PhoneId bound, compared with PhoneId_1; it is the last parameter Search appends.
       /// </summary>
       [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
      [Display(Name = "PhoneId")]      
      [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName = "PhoneId_1")]
      public int? PhoneId_2 { get; set; }
       
    
/// <summary>
/// Name placed at the very start of the text Search returns. It defaults to GetCsvBankCustomer and
/// can be replaced through the setter before Search is called.
/// </summary>
private string _SysDataSP = "GetCsvBankCustomer";
/// <summary>
/// The class-level Bind attribute excludes SysDataSP from MVC model binding, so a posted field of
/// that name is not copied in and only code calls the setter. The private getter keeps reads inside
/// the class.
/// </summary>
public string SysDataSP
{
    private get
    {
        return _SysDataSP;
    }
    set
    {
        // Any value is stored as given, including null or empty, and the next Search call uses it
        // unchanged as the leading name.
        _SysDataSP = value;
    }
}
    /// <summary>
    /// Builds the text anew on each call from the current property values. It does not check
    /// ModelState or compare any _1 with its _2, so it sends whatever the properties hold, even an
    /// end below its start.
    /// </summary>
    public String Search()
    {
    // For example, with only EntryID_1 = 5 and Nuban_1 = "" set, the result is built in this
    // order. It starts with SysDataSP, then " @SessionUserID=" and the session user value, then ",
    // ", then " @SessionSessionID=" and the session ID value. Next come ", @EntryID1=" with
    // valNull("5", true) and ", @Nuban=" with valNull("", false); every unset filter adds nothing.
    // Each parameter carries its own leading comma, so any of them can be left out without
    // breaking the list.
    return  
  SysDataSP +
  " @SessionUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID , "") +  ", " +
  " @SessionSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID , "") +  
 (EntryID_1.HasValue ? ", @EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
 (EntryID_2.HasValue ? ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
((BankName_1 == null ? "" : ", @BankName=" + ErpWeb.Services.MyCode.Utils.valNull(BankName_1, false))) +
 (CbnCode_1.HasValue ? ", @CbnCode1=" + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_1.ToString(), true) : "") +
 (CbnCode_2.HasValue ? ", @CbnCode2=" + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_2.ToString(), true) : "") +
(ReportingDate_1.HasValue ? ", @ReportingDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportingDate_1)) : "")  +
(ReportingDate_2.HasValue ? ", @ReportingDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReportingDate_2)) : "")   +
((AccountName_1 == null ? "" : ", @AccountName=" + ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false))) +
((Nuban_1 == null ? "" : ", @Nuban=" + ErpWeb.Services.MyCode.Utils.valNull(Nuban_1, false))) +
((AccountNumber_1 == null ? "" : ", @AccountNumber=" + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false))) +
((AccountCurrency_1 == null ? "" : ", @AccountCurrency=" + ErpWeb.Services.MyCode.Utils.valNull(AccountCurrency_1, false))) +
(DateOpened_1.HasValue ? ", @DateOpened1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_1)) : "")  +
(DateOpened_2.HasValue ? ", @DateOpened2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOpened_2)) : "")   +
(DateClosed_1.HasValue ? ", @DateClosed1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_1)) : "")  +
(DateClosed_2.HasValue ? ", @DateClosed2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateClosed_2)) : "")   +
 (SignatoryBVN_1.HasValue ? ", @SignatoryBVN1=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryBVN_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
 (SignatoryBVN_2.HasValue ? ", @SignatoryBVN2=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryBVN_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
((SignatoryFullname_1 == null ? "" : ", @SignatoryFullname=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryFullname_1, false))) +
((SignatoryIdDoc_1 == null ? "" : ", @SignatoryIdDoc=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryIdDoc_1, false))) +
((SignatoryIdDocNumber_1 == null ? "" : ", @SignatoryIdDocNumber=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryIdDocNumber_1, false))) +
(SignatoryIdDocExpiryDate_1.HasValue ? ", @SignatoryIdDocExpiryDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryIdDocExpiryDate_1)) : "")  +
(SignatoryIdDocExpiryDate_2.HasValue ? ", @SignatoryIdDocExpiryDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryIdDocExpiryDate_2)) : "")   +
((SignatoryTIN_1 == null ? "" : ", @SignatoryTIN=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryTIN_1, false))) +
(SignatoryStartedDate_1.HasValue ? ", @SignatoryStartedDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStartedDate_1)) : "")  +
(SignatoryStartedDate_2.HasValue ? ", @SignatoryStartedDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStartedDate_2)) : "")   +
(SignatoryStoppedDate_1.HasValue ? ", @SignatoryStoppedDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStoppedDate_1)) : "")  +
(SignatoryStoppedDate_2.HasValue ? ", @SignatoryStoppedDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SignatoryStoppedDate_2)) : "")   +
((SignatoryEmail_1 == null ? "" : ", @SignatoryEmail=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryEmail_1, false))) +
 (SignatoryPhone_1.HasValue ? ", @SignatoryPhone1=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
 (SignatoryPhone_2.HasValue ? ", @SignatoryPhone2=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
((SignatoryAddress_1 == null ? "" : ", @SignatoryAddress=" + ErpWeb.Services.MyCode.Utils.valNull(SignatoryAddress_1, false))) +
((CompanyReg_1 == null ? "" : ", @CompanyReg=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyReg_1, false))) +
((CompanyFullname_1 == null ? "" : ", @CompanyFullname=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyFullname_1, false))) +
((CompanyTIN_1 == null ? "" : ", @CompanyTIN=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyTIN_1, false))) +
(CompanyStartedDate_1.HasValue ? ", @CompanyStartedDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStartedDate_1)) : "")  +
(CompanyStartedDate_2.HasValue ? ", @CompanyStartedDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStartedDate_2)) : "")   +
(CompanyStoppedDate_1.HasValue ? ", @CompanyStoppedDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStoppedDate_1)) : "")  +
(CompanyStoppedDate_2.HasValue ? ", @CompanyStoppedDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(CompanyStoppedDate_2)) : "")   +
((CompanyEmail_1 == null ? "" : ", @CompanyEmail=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyEmail_1, false))) +
 (CompanyPhone_1.HasValue ? ", @CompanyPhone1=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
 (CompanyPhone_2.HasValue ? ", @CompanyPhone2=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
((CompanyAddress_1 == null ? "" : ", @CompanyAddress=" + ErpWeb.Services.MyCode.Utils.valNull(CompanyAddress_1, false))) +
((Notes_1 == null ? "" : ", @Notes=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))) +
((ErrorMessage_1 == null ? "" : ", @ErrorMessage=" + ErpWeb.Services.MyCode.Utils.valNull(ErrorMessage_1, false))) +
 (CustomerId_1.HasValue ? ", @CustomerId1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1.ToString(), true) : "") +
 (CustomerId_2.HasValue ? ", @CustomerId2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_2.ToString(), true) : "") +
 (EmailId_1.HasValue ? ", @EmailId1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailId_1.ToString(), true) : "") +
 (EmailId_2.HasValue ? ", @EmailId2=" + ErpWeb.Services.MyCode.Utils.valNull(EmailId_2.ToString(), true) : "") +
 (PhoneId_1.HasValue ? ", @PhoneId1=" + ErpWeb.Services.MyCode.Utils.valNull(PhoneId_1.ToString(), true) : "") +
 (PhoneId_2.HasValue ? ", @PhoneId2=" + ErpWeb.Services.MyCode.Utils.valNull(PhoneId_2.ToString(), true) : "") 
;
    }
    
}
}
