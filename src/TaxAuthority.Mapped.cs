using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxAuthority", Schema = "dbo")]
    public partial class TaxAuthority
    {
        private AddressCountry _AddressCountryAddressCountryFK;
        private AddressState _AddressStateAddressStateFK;
        private AddressTown _AddressTownAddressTownFK;
        private Corporate _CorporateCorporateFK;

        public TaxAuthority()
        {
        }

        #region Model Properties


        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [DataType(DataType.MultilineText)]
        [Required]
        [MaxLength(250)]
        [Display(Name = "Tax Authority Name")]
        public string TaxAuthorityName { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("AddressCountryAddressCountryFK")]
        [Display(Name = "Address Country")]
        public int AddressCountryFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Address State")]
        public int? AddressStateFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Address Town")]
        public int? AddressTownFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Corporate")]
        public int? CorporateFK { get; set; }
        #endregion Model Properties

        #region OTHER PROPERTIES
        public string _ModelName { get { return "TaxAuthority"; } }
        public string _TableName { get { return "tbTaxAuthority"; } }
        public string _SelectSQL { get { return @"SELECT *,RowVer_=CONVERT(bigint,RowVer) FROM tbTaxAuthority"; } }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("?", "[").Replace("=", "");
        }
        #if REPEAT // built in TaxAuthority.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "{").Replace("=", ":\t") + "}";
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                + (String.IsNullOrEmpty(TaxAuthorityName) ? "" : $"TaxAuthorityName={TaxAuthorityName}&")
                + (AddressCountryFK < 1 ? "" : withParents ? $"AddressCountry={AddressCountryAddressCountryFK.ToStringUrlParameters(withParents)}&" : "AddressCountryFK=" + AddressCountryFK + "&")
                + (!AddressStateFK.HasValue ? "" : withParents ? $"AddressState={AddressStateAddressStateFK.ToStringUrlParameters(withParents)}&" : "AddressStateFK=" + AddressStateFK + "&")
                + (!AddressTownFK.HasValue ? "" : withParents ? $"AddressTown={AddressTownAddressTownFK.ToStringUrlParameters(withParents)}&" : "AddressTownFK=" + AddressTownFK + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + (String.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&")
                + (!CorporateFK.HasValue ? "" : withParents ? $"Corporate={CorporateCorporateFK.ToStringUrlParameters(withParents)}&" : "CorporateFK=" + CorporateFK + "&")
                ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #endregion OTHER PROPERTIES

        #region Childs
        public virtual async Task<ICollection<AccountTax>> AccountTaxTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.AccountTax($"select * from AccountTax where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<CorporateTaxClassification>> CorporateTaxClassificationTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.CorporateTaxClassification($"select * from CorporateTaxClassification where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<CustomerTaxAuthority>> CustomerTaxAuthorityTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.CustomerTaxAuthority($"select * from CustomerTaxAuthority where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<EmployeeTaxAuthority>> EmployeeTaxAuthorityTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.EmployeeTaxAuthority($"select * from EmployeeTaxAuthority where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<JobTax>> JobTaxTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.JobTax($"select * from JobTax where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<NoncorporateTaxClassification>> NoncorporateTaxClassificationTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.NoncorporateTaxClassification($"select * from NoncorporateTaxClassification where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<TaxRate>> TaxRateTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.TaxRate($"select * from TaxRate where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<TaxRemittanceAccount>> TaxRemittanceAccountTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.TaxRemittanceAccount($"select * from TaxRemittanceAccount where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<TaxTransTaxNuban>> TaxTransTaxNubanTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.TaxTransTaxNuban($"select * from TaxTransTaxNuban where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        public virtual async Task<ICollection<UserTaxAuthority>> UserTaxAuthorityTaxAuthorityFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
                sqlFilter = "and " + sqlFilter;
            return await DTO.UserTaxAuthority($"select * from UserTaxAuthority where TaxAuthorityFK={EntryID} {sqlFilter} order by EntryID");
        }
        #endregion Childs

        #region Parents

        #if REPEAT // built in TaxAuthority.cs
        [ForeignKey("AddressCountryFK")]
        [InverseProperty("TaxAuthorityAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            get
            {
                return AddressCountryFK < 1 ? null : _AddressCountryAddressCountryFK ?? (_AddressCountryAddressCountryFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + AddressCountryFK).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in TaxAuthority.cs
        [ForeignKey("AddressStateFK")]
        [InverseProperty("TaxAuthorityAddressStateFKs")]
        public virtual AddressState AddressStateAddressStateFK
        {
            get
            {
                return !AddressStateFK.HasValue ? null : _AddressStateAddressStateFK ?? (_AddressStateAddressStateFK = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID = " + AddressStateFK).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in TaxAuthority.cs
        [ForeignKey("AddressTownFK")]
        [InverseProperty("TaxAuthorityAddressTownFKs")]
        public virtual AddressTown AddressTownAddressTownFK
        {
            get
            {
                return !AddressTownFK.HasValue ? null : _AddressTownAddressTownFK ?? (_AddressTownAddressTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID = " + AddressTownFK).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in TaxAuthority.cs
        [ForeignKey("CorporateFK")]
        [InverseProperty("TaxAuthorityCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                return !CorporateFK.HasValue ? null : _CorporateCorporateFK ?? (_CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK).FirstOrDefault());
            }
        }
        #endif

        #endregion Parents

        #region SysData
        static string _SysDataSP = "spTaxAuthoritySysData";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private static string SqlText(string value) => value?.Replace("'", "''");

        #if REPEAT // built in TaxAuthority.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + $" '{Utils.GetSessionValue(Sessions.UserEntryID)}' ,'{Utils.GetSessionValue(Sessions.SessionID)}' ,'{SqlText(search)}',{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + $" '{Utils.GetSessionValue(Sessions.UserEntryID)}' ,'{Utils.GetSessionValue(Sessions.SessionID)}' ,'{SqlText(search)}','R','FIRST',{id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + $" '{Utils.GetSessionValue(Sessions.UserEntryID)}' ,'{Utils.GetSessionValue(Sessions.SessionID)}' ,'{SqlText(search)}','R','LAST',{id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + $" '{Utils.GetSessionValue(Sessions.UserEntryID)}' ,'{Utils.GetSessionValue(Sessions.SessionID)}' ,'{SqlText(search)}','R','PREVIOUS',{id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + $" '{Utils.GetSessionValue(Sessions.UserEntryID)}' ,'{Utils.GetSessionValue(Sessions.SessionID)}' ,'{SqlText(search)}','R','NEXT',{id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #endregion SysData
    }
}
