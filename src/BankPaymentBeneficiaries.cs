using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps to the dbo.tbBankPaymentBeneficiaries table. Each row links one bank payment to one
    /// payee with an amount.
    /// </summary>
    #if REPEAT // built in BankPaymentBeneficiaries.Mapped.cs
    [Table("tbBankPaymentBeneficiaries", Schema = "dbo")]
    #endif
    public partial class BankPaymentBeneficiaries
    {
        public BankPaymentBeneficiaries() { }
        /// <summary>
        /// This is static, so one value is shared by every instance and by all the address builders
        /// below. Setting it changes the route for every browse address. Only this class can read
        /// it.
        /// </summary>
        public static string SysDataSP {private  get; set; } = "spCxBankPaymentBeneficiaries";

        
        [SuppressMessage("ReSharper", "InconsistentNaming")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
       
        
        [ForeignKey("BankPaymentBankPaymentFK")]
        [Display(Name = "Bank Payment")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BankPaymentFK { get; set; }
        [Display(Name = "Beneficiary")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int Beneficiary { get; set; }
        /// <summary>
        /// Shown with two decimals in both display and edit mode, so 12.5 appears as 12.50.
        /// </summary>
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Required]
        public decimal Amount { get; set; }
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(Constants.MAX_250)]
        public string Notes { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Kept as a hidden form field so it makes the round trip through the edit form without
        /// being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(Constants.MAX_150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        /// <summary>
        /// Loaded on first read and then cached for the life of this object.
        /// </summary>
        [ForeignKey("BankPaymentFK")]
        [InverseProperty("BankPaymentBeneficiariesBankPaymentFKs")]
        public virtual BankPayment BankPaymentBankPaymentFK
        {
            get
            {
                string path = "BankPayment/BankPayment_Get?id=" + BankPaymentFK;
                // Blocks on the service call and takes the first result, so an empty result
                // throws. The cache is never cleared when BankPaymentFK changes, so the first
                // payment loaded keeps being returned.
                _ = bankPaymentBankPaymentFK ?? (bankPaymentBankPaymentFK = DTO.BankPayment(path).Result.FirstOrDefault());
                return bankPaymentBankPaymentFK;
            }
        }
        BankPayment bankPaymentBankPaymentFK;

        [ForeignKey("Beneficiary")]
        [InverseProperty("BankPaymentBeneficiariesBeneficiarys")]
        public virtual TaxPayer TaxPayerBeneficiary
        {
            get
            {
                string path = "TaxPayer/TaxPayer_Get?id=" + Beneficiary;
                // Same pattern as the payment. The first read calls the service and an empty
                // result throws. Later reads return the cached payee even after Beneficiary
                // changes.
                _ = taxPayerBeneficiary ?? (taxPayerBeneficiary = DTO.TaxPayer(path).Result.FirstOrDefault());
                return taxPayerBeneficiary;
            }
        }
        TaxPayer taxPayerBeneficiary;


        #region queries

        /// <summary>
        /// The get all query
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Missing session values fall back to "no_user". Page numbers use the invariant
            // culture so the text does not depend on the server culture. For example, pageNo 2 and
            // pageSize 25 end the address with "&pageNo=2&pageSize=25".
            return Constants.LocalAPIURL + SysDataSP + "/Browse?userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "no_user") + "&sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "no_user") + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The row first query
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL but sends no paging values. Only the current id is
            // added, as firstId.
            return Constants.LocalAPIURL + SysDataSP + "/Browse?userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "no_user") + "&sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "no_user") + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                "&firstId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The row last query
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowLast(int id, string search = "")
        {
            return Constants.LocalAPIURL + SysDataSP + "/Browse?userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "no_user") + "&sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "no_user") + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                "&lastId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The row previous query
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
        {
            // The id is sent under the beforeTenantId key, and RowNext sends it under
            // afterTenantId. Both differ from the firstId and lastId keys used above.
            return Constants.LocalAPIURL + SysDataSP + "/Browse?userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "no_user") + "&sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "no_user") + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                 "&beforeTenantId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The row next query
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
        {
            return Constants.LocalAPIURL + SysDataSP + "/Browse?userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "no_user") + "&sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "no_user") + "&search=" + HttpUtility.UrlEncode(Utils.valNull(search)) +
                 "&afterTenantId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
