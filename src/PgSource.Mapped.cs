using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbPgSource", Schema = "dbo")]
    public partial class PgSource
    { 
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        //nvarchar(50),null
        [MaxLength(50)]
        [Display(Name = "Id")]
        public string Id { get; set; }

        //nvarchar(50),not null
        [Required]
        [MaxLength(50)]
        [Display(Name = "Type")]
        public string Type { get; set; }

        //nvarchar(250),null
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Billing Address")]
        public string BillingAddress { get; set; }

        //nvarchar(20),null
        [MaxLength(20)]
        [Display(Name = "Phone")]
        public string Phone { get; set; }

        //int,null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Expiry Month")]
        public int? ExpiryMonth { get; set; }

        //int,null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Expiry Year")]
        public int? ExpiryYear { get; set; }

        //nvarchar(150),null
        [MaxLength(150)]
        [Display(Name = "Name")]
        public string Name { get; set; }

        //nvarchar(50),null
        [MaxLength(50)]
        [Display(Name = "Scheme")]
        public string Scheme { get; set; }

        //int,null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Last4")]
        public int? Last4 { get; set; }

        //nvarchar(150),not null
        [Required]
        [MaxLength(150)]
        [Display(Name = "Fingerprint")]
        public string Fingerprint { get; set; }

        //int,null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bin")]
        public int? Bin { get; set; }

        //bit,not null
        [Required]
        [Display(Name = "Card Type Debit?")]
        public bool IsCardTypeDebit { get; set; }

        //nvarchar(20),null
        [MaxLength(20)]
        [Display(Name = "Card Category")]
        public string CardCategory { get; set; }

        //int,null
        [ForeignKey("BankIssuerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Issuer")]
        public int? IssuerFK { get; set; }

        //int,null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Issuer Country")]
        public int? IssuerCountryFK { get; set; }

        //nvarchar(10),null
        [MaxLength(10)]
        [Display(Name = "Product ID")]
        public string ProductID { get; set; }

        //nvarchar(50),null
        [MaxLength(50)]
        [Display(Name = "Product Type")]
        public string ProductType { get; set; }

        //nvarchar(10),null
        [MaxLength(10)]
        [Display(Name = "Avs Check")]
        public string AvsCheck { get; set; }

        //nvarchar(10),null
        [MaxLength(10)]
        [Display(Name = "Cvv Check")]
        public string CvvCheck { get; set; }

        //bit,not null
        [Required]
        [Display(Name = "Payouts?")]
        public bool IsPayouts { get; set; }

        //nvarchar(10),null
        [MaxLength(10)]
        [Display(Name = "Fast Funds")]
        public string FastFunds { get; set; }

        //nvarchar(50),null
        [MaxLength(50)]
        [Display(Name = "Payment Account Reference")]
        public string PaymentAccountReference { get; set; }

        //int,null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        //date,null
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        //int,null
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        //date,null
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        //bit,not null
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        //timestamp,null
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        //nvarchar(150),null
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }



        public string _ModelName { get { return @"PgSource"; } }
        public string _TableName { get { return @"tbPgSource"; } }
        public string _SelectSQL { get { return @"SELECT PgSource.EntryID, PgSource.Id, PgSource.Type, PgSource.BillingAddress, PgSource.Phone, PgSource.ExpiryMonth, PgSource.ExpiryYear, PgSource.Name, PgSource.Scheme, PgSource.Last4, PgSource.Fingerprint, PgSource.Bin, PgSource.IsCardTypeDebit, PgSource.CardCategory, PgSource.IssuerFK, PgSource.IssuerCountryFK, PgSource.ProductID, PgSource.ProductType, PgSource.AvsCheck, PgSource.CvvCheck, PgSource.IsPayouts, PgSource.FastFunds, PgSource.PaymentAccountReference, PgSource.CreatedBy, PgSource.CreatedOn, PgSource.UpdatedBy, PgSource.UpdatedOn, PgSource.IsDeleted, PgSource.SysRowVersion, PgSource.SysRef FROM tbPgSource PgSource"; } }

        //to be used to populate combo or listbox
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(@"=", @":").Replace(@"?", @"").Replace(@"&", "");
        }
        //to be used to populate combo or listbox
        #if REPEAT // built in PgSource.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"=", @":").Replace(@"?", @"").Replace(@"&", @",").Replace(@"""null""", @"""true""").Replace(@":""""", @":null");
        }
        #endif
        //to be used in url links  
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (this.EntryID < 1 ? "" : @"&EntryID=" + EntryID + @"")
            + (string.IsNullOrEmpty(this.Id) ? "" : @"&Id=" + Id + @"")
            + (string.IsNullOrEmpty(this.Type) ? "" : @"&Type=" + Type + @"")
            + (string.IsNullOrEmpty(this.BillingAddress) ? "" : @"&BillingAddress=" + BillingAddress + @"")
            + (string.IsNullOrEmpty(this.Phone) ? "" : @"&Phone=" + Phone + @"")
            + (!this.ExpiryMonth.HasValue ? "" : @"&ExpiryMonth=" + ExpiryMonth + @"")
            + (!this.ExpiryYear.HasValue ? "" : @"&ExpiryYear=" + ExpiryYear + @"")
            + (string.IsNullOrEmpty(this.Name) ? "" : @"&Name=" + Name + @"")
            + (string.IsNullOrEmpty(this.Scheme) ? "" : @"&Scheme=" + Scheme + @"")
            + (!this.Last4.HasValue ? "" : @"&Last4=" + Last4 + @"")
            + (string.IsNullOrEmpty(this.Fingerprint) ? "" : @"&Fingerprint=" + Fingerprint + @"")
            + (!this.Bin.HasValue ? "" : @"&Bin=" + Bin + @"")
            + (@"&IsCardTypeDebit=" + this.IsCardTypeDebit + @"")
            + (string.IsNullOrEmpty(this.CardCategory) ? "" : @"&CardCategory=" + CardCategory + @"")
            + (!this.IssuerFK.HasValue ? "" : withParents ? @"&BankIssuerFK=" + BankIssuerFK?.ToStringUrlParameters(withParents) : @"&IssuerFK=" + IssuerFK + @"")
            + (!this.IssuerCountryFK.HasValue ? "" : withParents ? @"&AddressCountryIssuerCountryFK=" + AddressCountryIssuerCountryFK.ToStringUrlParameters(withParents) : @"&IssuerCountryFK=" + IssuerCountryFK + @"")
            + (string.IsNullOrEmpty(this.ProductID) ? "" : @"&ProductID=" + ProductID + @"")
            + (string.IsNullOrEmpty(this.ProductType) ? "" : @"&ProductType=" + ProductType + @"")
            + (string.IsNullOrEmpty(this.AvsCheck) ? "" : @"&AvsCheck=" + AvsCheck + @"")
            + (string.IsNullOrEmpty(this.CvvCheck) ? "" : @"&CvvCheck=" + CvvCheck + @"")
            + (@"&IsPayouts=" + this.IsPayouts + @"")
            + (string.IsNullOrEmpty(this.FastFunds) ? "" : @"&FastFunds=" + FastFunds + @"")
            + (string.IsNullOrEmpty(this.PaymentAccountReference) ? "" : @"&PaymentAccountReference=" + PaymentAccountReference + @"")
            + (!this.CreatedBy.HasValue ? "" : @"&CreatedBy=" + CreatedBy + @"")
            + (!this.CreatedOn.HasValue ? "" : @"&CreatedOn=" + CreatedOn + @"")
            + (!this.UpdatedBy.HasValue ? "" : @"&UpdatedBy=" + UpdatedBy + @"")
            + (!this.UpdatedOn.HasValue ? "" : @"&UpdatedOn=" + UpdatedOn + @"")
            + (@"&IsDeleted=" + this.IsDeleted + @"")
            + (@"&SysRowVersion=" + this.SysRowVersion + @"")
            + (string.IsNullOrEmpty(this.SysRef) ? "" : @"&SysRef=" + SysRef + @"")

            + "";
        }

        //to be used in url links  
        public string ToStringUrl()
        { 
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        //get sel with foreign key filters
        public virtual async Task<ICollection<PgPayment>> PgPaymentPgSourceFKs(string sqlFilter = "") 
        {
            string trimmedFilter = sqlFilter.Trim();
            string lowerFilter = trimmedFilter.ToLower();
            string myFilter = trimmedFilter == "" ? "" : " AND " + (lowerFilter.StartsWith("where") ? trimmedFilter.Substring(5) : lowerFilter.StartsWith("and ") ? trimmedFilter.Substring(3) : trimmedFilter);
            return await DTO.PgPayment(@"SELECT * FROM tbPgPayment WHERE IsDeleted = 0" + "  and PgSourceFK = " + this.EntryID + myFilter + @" ");
        }//get server side lookups

        private Bank _BankIssuerFK;
        private AddressCountry _AddressCountryIssuerCountryFK;

        #if REPEAT // built in PgSource.cs
        [InverseProperty("PgSourceIssuerFKs")]
        [ForeignKey("IssuerFK")]
        public virtual Bank BankIssuerFK { get { return (IssuerFK == null ? null : _BankIssuerFK = _BankIssuerFK ?? DTO.Bank_X(@" where Bank.IsDeleted = 0" + "  and Bank.EntryID = " + IssuerFK).FirstOrDefault()); } }
        #endif

        #if REPEAT // built in PgSource.cs
        [ForeignKey("IssuerCountryFK")] 
        [InverseProperty("PgSourceIssuerCountryFKs")]
        public virtual AddressCountry AddressCountryIssuerCountryFK { get { return (IssuerCountryFK == null ? null : _AddressCountryIssuerCountryFK = _AddressCountryIssuerCountryFK ?? DTO.AddressCountry_X(@" where AddressCountry.IsDeleted = 0" + "  and AddressCountry.EntryID = " + IssuerCountryFK).FirstOrDefault()); } }
        #endif


        //-------Below is needed for the DropDownListForMyModels in GenericCRUD
        private static string sysDataSP = @"sp_data_PgSource";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #if REPEAT // built in PgSource.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @"  @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @DeviceFk=" + Utils.GetSessionValue(Sessions.SessionID) + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        //to get first
        #if REPEAT // built in PgSource.cs
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"  @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @DeviceFk=" + Utils.GetSessionValue(Sessions.SessionID) + @", @Search=" + Utils.valNull(search) + @", @First=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        //to get last
        #if REPEAT // built in PgSource.cs
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"  @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @DeviceFk=" + Utils.GetSessionValue(Sessions.SessionID) + @", @Search=" + Utils.valNull(search) + @", @Last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        //to get previous
        #if REPEAT // built in PgSource.cs
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"  @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @DeviceFk=" + Utils.GetSessionValue(Sessions.SessionID) + @", @Search=" + Utils.valNull(search) + @", @Previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        //to get next
        #if REPEAT // built in PgSource.cs
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"  @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @DeviceFk=" + Utils.GetSessionValue(Sessions.SessionID) + @", @Search=" + Utils.valNull(search) + @", @Next=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
