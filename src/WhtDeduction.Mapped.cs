using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWhtDeduction", Schema = "dbo")]
    public partial class WhtDeduction
    {
        private Customer customerTaxPayer;
        private AddressState addressStateStateOfResidence;
        private Currency currencyCurrencyFK;

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        
        [ForeignKey("CustomerTaxPayer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Payer")]
        [Required]
        public int TaxPayer { get; set; }

        [Required]
        [Display(Name = "State Of Residence")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int StateOfResidence { get; set; }

        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        [Required]
        [Display(Name = "Date Deducted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateDeducted { get; set; }

        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [MaxLength(50)]
        [Display(Name = "Reference")]
        public string Reference { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(400)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        #if REPEAT // built in WhtDeduction.cs
        public string _ModelName { get { return "WhtDeduction"; } }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public string _TableName { get { return "tbWhtDeduction"; } }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public string _SelectSQL { get { return "SELECT * FROM WhtDeduction"; } }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"?", @"{").Replace(@"&", @""",""").Replace(@"=", @""":"""); ;
        }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"?", @"{").Replace(@"&", @""",""").Replace(@"=", @""":""").Replace(@"Sys_ERP_Entities.dbo.SplitMerge","")
               .Replace(@"dbo.", @"").Replace(@"""}}", @"""}");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&"
                + (this.TaxPayer < 1 ? "" : withParents ? "TaxPayer=CustomerTaxPayer=" + CustomerTaxPayer.ToStringUrlParameters(withParents) + "&" : "TaxPayer=" + TaxPayer.ToString() + "&")
                + (this.StateOfResidence < 1 ? "" : withParents ? "StateOfResidence=AddressStateStateOfResidence=" + AddressStateStateOfResidence.ToStringUrlParameters(withParents) + "&" : "StateOfResidence=" + StateOfResidence.ToString() + "&")
                + (this.CurrencyFK == null ? "" : withParents ? "CurrencyFK=CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
                +"DateDeducted=" + DateDeducted.ToString()+"&"
                + "CreatedBy=" + (this.CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (this.CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (this.UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (this.UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
                +"IsDeleted="+IsDeleted.ToString()+"&"
                +"SysRowVersion="+SysRowVersion.ToString()+"&"
                + "SysRef=" + (String.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef) + "&"
                + "Reference=" + (String.IsNullOrEmpty(this.Reference) ? "" : this.Reference) + "&"
                + "Notes=" + (String.IsNullOrEmpty(this.Notes) ? "" : this.Notes + "&");
        }

        #if REPEAT // built in WhtDeduction.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"?", "").Replace(@"&", "");
        }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public async virtual Task<ICollection<WhtDeductionAttachment>> WhtDeductionAttachmentWhtDeductionFKs(string sqlFilter = "")
        {
            return await DTO.WhtDeductionAttachment("?tblName=WhtDeductionAttachment&WhtDeductionFK=" + this.EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public async virtual Task<ICollection<WhtOnBankInterest>> WhtOnBankInterestWhtDeductionFKs(string sqlFilter = "")
        {
            return await DTO.WhtOnBankInterest("?tblName=WhtOnBankInterest&WhtDeductionFK=" + this.EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public async virtual Task<ICollection<WhtOnContract>> WhtOnContractWhtDeductionFKs(string sqlFilter = "")
        {
            return await DTO.WhtOnContract("?tblName=WhtOnContract&WhtDeductionFK=" + this.EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public async virtual Task<ICollection<WhtOnDividend>> WhtOnDividendWhtDeductionFKs(string sqlFilter = "")
        {
            return await DTO.WhtOnDividend("?tblName=WhtOnDividend&WhtDeductionFK=" + this.EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public async virtual Task<ICollection<WhtOnRent>> WhtOnRentWhtDeductionFKs(string sqlFilter = "")
        {
            return await DTO.WhtOnRent("?tblName=WhtOnRent&WhtDeductionFK=" + this.EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in WhtDeduction.cs
        public async virtual Task<ICollection<WhtRemittance>> WhtRemittanceWhtDeductionFKs(string sqlFilter = "")
        {
            return await DTO.WhtRemittance("?tblName=WhtRemittance&WhtDeductionFK=" + this.EntryID + sqlFilter);
        }
        #endif

        [InverseProperty("WhtDeductionTaxPayers")]
        [ForeignKey("TaxPayer")]
        public virtual Customer CustomerTaxPayer
        {
            get
            {
                
                return this.TaxPayer >=1? customerTaxPayer ?? (customerTaxPayer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.TaxPayer.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("StateOfResidence")]
        [InverseProperty("WhtDeductionStateOfResidences")]
        public virtual AddressState AddressStateStateOfResidence
        {
            get
            {
                
                return this.StateOfResidence >=1? addressStateStateOfResidence ?? (addressStateStateOfResidence = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID = " + this.StateOfResidence.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("CurrencyFK")]
        [InverseProperty("WhtDeductionCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                
                return this.CurrencyFK != null? currencyCurrencyFK ?? (currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault()) : null;
            }
        }

        public static string SysDataSP { private get; set; } = @"zsp_SysData";

        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC "
                 + SysDataSP
                 +@" @pWhat='All',@pTblName='WhtDeduction',@pUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)
                 +@",@pSessionID='"+Utils.GetSessionValue(Sessions.SessionID)
                 +@"',@pSearch='"+(search ?? "").Replace("'", "''")
                 +@"',@pPageNo="+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                 +@",@pPageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        static public string RowFirst(int id, string search = "")
        {
            return @"EXEC "
                  + SysDataSP
                  + @" @pWhat='RowFirst',@pTblName='WhtDeduction',@pUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)
                  + @",@pSessionID='" + Utils.GetSessionValue(Sessions.SessionID)
                  + @"',@pSearch='" + (search ?? "").Replace("'", "''")
                  + @"',@pRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }

        static public string RowLast(int id, string search = "")
        {
            return @"EXEC "
                  + SysDataSP
                  + @" @pWhat='RowLast',@pTblName='WhtDeduction',@pUserEntryID="+Utils.GetSessionValue(Sessions.UserEntryID)
                  + @",@pSessionID='" + Utils.GetSessionValue(Sessions.SessionID)
                  + @"',@pSearch='" + (search ?? "").Replace("'", "''")
                  + @"',@pRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        static public string RowPrevious(int id, string search = "")
        {
            return @"EXEC "
                  + SysDataSP
                  + @" @pWhat='RowPrevious',@pTblName='WhtDeduction',@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                  + @",@pSessionID='" + Utils.GetSessionValue(Sessions.SessionID)
                  + @"',@pSearch='" + (search ?? "").Replace("'", "''")
                  + @"',@pRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        static public string RowNext(int id, string search = "")
        {
            return @"EXEC "
                  + SysDataSP
                  + @" @pWhat='RowNext',@pTblName='WhtDeduction',@pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                  + @",@pSessionID='" + Utils.GetSessionValue(Sessions.SessionID)
                  + @"',@pSearch='" + (search ?? "").Replace("'", "''")
                  + @"',@pRowId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    }
}
