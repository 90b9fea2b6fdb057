/*
 * Holds the search form for restricted IP entries and turns it into the text of a stored-procedure
 * call. Each numeric column has a _1 start and a _2 end field, with the end checked against the
 * start, and the IP address has two text fields. Search reads the current user and session from
 * the session store, then appends one named argument for each filled field.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class RestrictedIp_Search
  {
    public RestrictedIp_Search()
    {
    }

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }
    [Display(Name = "UserDataFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UserDataFK_1 { get; set; }
    [Display(Name = "CustomerFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CustomerFK_1 { get; set; }
    /// <summary>
    /// Unlike the numeric fields, this goes into Search through Utils.valNull with false, the flag
    /// string fields use, while numbers pass true.
    /// </summary>
    [Display(Name = "IpAddress")]
    [MaxLength(16)]
    public string IpAddress_1 { get; set; }
    /// <summary>
    /// byte? holds 0 to 255, so a posted value such as 300 cannot convert and model binding records
    /// an error for the field.
    /// </summary>
    [Display(Name = "Cidr")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public byte? Cidr_1 { get; set; }
    [Display(Name = "EntryCount")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public byte? EntryCount_1 { get; set; }
    [Display(Name = "NoncorporateFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? NoncorporateFK_1 { get; set; }

    /// <summary>
    /// GenericCompare ties this end bound to EntryID_1 with GreaterThanOrEqual, so a start of 10
    /// with an end of 5 gets the end-value message.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }
    [Display(Name = "UserDataFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "UserDataFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? UserDataFK_2 { get; set; }
    [Display(Name = "CustomerFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? CustomerFK_2 { get; set; }
    [Display(Name = "IpAddress")]
    [MaxLength(16)]
    public string IpAddress_2 { get; set; }
    [Display(Name = "Cidr")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Cidr_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public byte? Cidr_2 { get; set; }
    [Display(Name = "EntryCount")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryCount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public byte? EntryCount_2 { get; set; }
    [Display(Name = "NoncorporateFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "NoncorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    public int? NoncorporateFK_2 { get; set; }

    /// <summary>
    /// Bind Exclude stops model binding from filling this from a request, and the private getter
    /// leaves Search as its only reader.
    /// </summary>
    public string SysDataSP { private get; set; } = "Sp_RestrictedIp_Search";
    public string Search()
    {
      // GetSessionValue gets "NULL" as its fallback argument for both lookups, and only the
      // session ID is wrapped by SingleQuotesExceptNull.
      return " Exec " + SysDataSP + "" +
        " " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
        ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
        (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
        (UserDataFK_1 == null ? "" : ", @UserDataFK_1=" + Utils.valNull(UserDataFK_1.ToString(), true)) +
        (UserDataFK_2 == null ? "" : ", @UserDataFK_2=" + Utils.valNull(UserDataFK_2.ToString(), true)) +
        (CustomerFK_1 == null ? "" : ", @CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)) +
        (CustomerFK_2 == null ? "" : ", @CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true)) +
        (IpAddress_1 == null ? "" : ", @IpAddress_1=" + Utils.valNull(IpAddress_1, false)) +
        (Cidr_1 == null ? "" : ", @Cidr_1=" + Utils.valNull(Cidr_1.ToString(), true)) +
        (Cidr_2 == null ? "" : ", @Cidr_2=" + Utils.valNull(Cidr_2.ToString(), true)) +
        (EntryCount_1 == null ? "" : ", @EntryCount_1=" + Utils.valNull(EntryCount_1.ToString(), true)) +
        (EntryCount_2 == null ? "" : ", @EntryCount_2=" + Utils.valNull(EntryCount_2.ToString(), true)) +
        (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
        (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
        "";
    }
  }

}
