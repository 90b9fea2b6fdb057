using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxPayerIdentification", Schema = "dbo")]
    public partial class TaxPayerIdentification
    {
        #region BASE_VARIABLE
        public static string SysDataSP { private get; set; } = $"{Sessions.DefaultSysDataSP}";
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Tax Payer")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("TaxPayerTaxPayerFK")]
        public int TaxPayerFK { get; set; }

        [Required, Display(Name = "Identification Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int IdentificationTypeFK { get; set; }

        [Display(Name = "Issued By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy { get; set; }

        [Display(Name = "Ref Code")]
        [MaxLength(50)]
        public string RefCode { get; set; }

        [Display(Name = "Issued Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? IssuedDate { get; set; }

        [Display(Name = "Expiry Date"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate { get; set; }

        [Display(Name = "State Of Issue")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StateOfIssue { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion

        #region EXTENDED_VARIABLE
        private TaxPayer _taxPayerTaxPayerFK;
        private IdentificationType _identificationTypeIdentificationTypeFK;
        private Corporate _corporateIssuedBy;
        private AddressState _addressStateStateOfIssue;

        #if REPEAT // built in TaxPayerIdentification.cs
        [ForeignKey("TaxPayerFK")]
        [InverseProperty("TaxPayerIdentificationTaxPayerFKs")]
        public virtual TaxPayer TaxPayerTaxPayerFK { get { if (_taxPayerTaxPayerFK == null) _taxPayerTaxPayerFK = DTO.TaxPayer($"@pEntryID={TaxPayerFK}").Result.FirstOrDefault(); return _taxPayerTaxPayerFK; } }
        #endif

        #if REPEAT // built in TaxPayerIdentification.cs
        [ForeignKey("IdentificationTypeFK")]
        [InverseProperty("TaxPayerIdentificationIdentificationTypeFKs")]
        public virtual IdentificationType IdentificationTypeIdentificationTypeFK { get { if (_identificationTypeIdentificationTypeFK == null) _identificationTypeIdentificationTypeFK = DTO.IdentificationType($"@pEntryID={IdentificationTypeFK}").Result.FirstOrDefault(); return _identificationTypeIdentificationTypeFK; } }
        #endif

        #if REPEAT // built in TaxPayerIdentification.cs
        [ForeignKey("IssuedBy")]
        [InverseProperty("TaxPayerIdentificationIssuedBys")]
        public virtual Corporate CorporateIssuedBy { get { if (_corporateIssuedBy == null && IssuedBy != null) _corporateIssuedBy = DTO.Corporate($"@pEntryID={IssuedBy}").Result.FirstOrDefault(); return _corporateIssuedBy; } }
        #endif

        #if REPEAT // built in TaxPayerIdentification.cs
        [ForeignKey("StateOfIssue")]
        [InverseProperty("TaxPayerIdentificationStateOfIssues")]
        public virtual AddressState AddressStateStateOfIssue { get { if (_addressStateStateOfIssue == null && StateOfIssue != null) _addressStateStateOfIssue = DTO.AddressState($"@pEntryID={StateOfIssue}").Result.FirstOrDefault(); return _addressStateStateOfIssue; } }
        #endif
        #endregion

        #region GENERATED_CODE_EXTENDED

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"EXEC {SysDataSP}
        @pEntryStaffID = {Utils.GetSessionValue(Sessions.UserEntryID)}
       ,@pSessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'{Utils.valNull(search)}{$@" " +
                        $@",@pPageNo={pageNo }" +
                        $@",@pPageSize={pageSize }"}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"EXEC {SysDataSP}  
        @pEntryStaffID = {Utils.GetSessionValue(Sessions.UserEntryID)}
       ,@pSessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'{Utils.valNull(search)}
            " + $@",@pFirstEntryID = {id}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"EXEC {SysDataSP}  
        @pEntryStaffID = {Utils.GetSessionValue(Sessions.UserEntryID)}
       ,@pSessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'{Utils.valNull(search)}
            " + $@",@pLastEntryID = {id}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"EXEC {SysDataSP}  
        @pEntryStaffID = {Utils.GetSessionValue(Sessions.UserEntryID)}
       ,@pSessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'{Utils.valNull(search)}
            " + $@",@pPreviousEntryID = {id}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"EXEC {SysDataSP}  
        @pEntryStaffID = {Utils.GetSessionValue(Sessions.UserEntryID)}
       ,@pSessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'{Utils.valNull(search)}
            " + $@",@pNextEntryID = {id}";
        }


        #endregion
    }
}
