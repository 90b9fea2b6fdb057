using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
#pragma warning disable 0168 // unreferenced variables
#pragma warning disable 0219 // assigned and not used 

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// - [Entity Class (AddressState)] Table = AddressState
    /// - Principal Table = AddressState (AddressStateState)
    /// </summary>
    #if REPEAT // built in AddressState.Mapped.cs
    [Table("tbAddressState", Schema = "dbo")]
    #endif
    public partial class AddressState 
    {
        #region Constructor
        public AddressState() {}
        #endregion

        #region Static
        public static string SysDataSP { private get; set; } = "_GetsystemData '" + "@" + "', '" + "@" + "', '" + "@" + "', 'Services_Logic.AddressState.System'";
        private static string SearchValue(string search)
        {
            return (Convert.ToString(Utils.valNull(search)) ?? "").Replace("\"", "\"\"");
        }
        #if REPEAT // built in AddressState.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"Exec " + SysDataSP + @" 
                ""All"", '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"'
                , """ + SearchValue(search) 
                + @""", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $@"Exec " + SysDataSP + @" 
                ""RowFirst"", '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"'
                , """ + SearchValue(search) 
                + @""", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"Exec " + SysDataSP + @" 
                ""RowLast"", '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"'
                , """ + SearchValue(search) 
                + @""", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"Exec " + SysDataSP + @" 
                ""RowPrevious"", '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"'
                , """ + SearchValue(search) 
                + @""", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"Exec " + SysDataSP + @" 
                ""RowNext"", '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"'
                , """ + SearchValue(search) 
                + @""", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"";
        }
        #endif
        #endregion

        #region Properties
        /*
        * Reference 
        * - https://msdn.microsoft.com/en-us/library/System.ComponentModel.DataAnnotations.aspx
        */
        #region System
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion
        #region Table Columns
        [Required]
        [Display(Name = "Address Country")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("AddressCountryAddressCountryFK")]
        public int AddressCountryFK { get; set; }

        [Required]
        [MaxLength(150)]
        [Display(Name = "State Name")]
        public string StateName { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        #endregion
        #region Table Relations (Scripted for tables with up to 3 relations) (Please do not modify the following 5 Lines)
        
        /// <summary>
        /// - Table = AddressCountry
        /// </summary>
        #if REPEAT // built in AddressState.Mapped.cs
        private AddressCountry _AddressCountryAddressCountryFK;
        [ForeignKey("AddressCountryFK")]
        [InverseProperty("AddressStateAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK 
        {
            get
            {
                if (AddressCountryFK < 1) { return null; }
                if (_AddressCountryAddressCountryFK == null) { _AddressCountryAddressCountryFK = Models.DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + AddressCountryFK.ToString() ).FirstOrDefault(); }

                return _AddressCountryAddressCountryFK; 
            }
        }
        #endif
        #endregion
        #endregion

        #region Json Schema
        #if REPEAT // built in AddressState.Mapped.cs
        public string _ModelName { get { return "AddressState"; } }
        public string _TableName { get { return "[AddressState]"; } }
        public string _SelectSQL { get { return @"Select * From [AddressState]"; } }
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace(@"""""""", @"""").Replace("?", "") ;
        }
        #endif
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", ", ").Replace(@"""""""", @"""")
                .Replace(":", @""":""").Replace(", ", @""", """).Replace(" =", @""":");
        }
        #if REPEAT // built in AddressState.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" 
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") 
            + (AddressCountryFK < 1 ? "" : withParents ? "AddressCountryAddressCountryFK=" + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + "&" : "AddressCountryFK=" + AddressCountryFK.ToString() + "&") 
            + (string.IsNullOrEmpty(StateName) ? "" : "StateName=" + StateName + "&") 
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") 
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") 
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
            + "IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString()
            + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") 
            + "";
        }
        public string ToStringUrl() // Used for url get parameters (not NULL Values)
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("&","");
        }
        #endif
        #endregion

        #region Table Child Relations (Do not modify the following lines) //<TableRelations>
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = AddressBookCustomer, Table = AddressBookCustomer<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = AddressBookCustomerAddressStateFKs<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.AddressBookCustomer>> AddressBookCustomerAddressStateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.AddressBookCustomer("Select * From AddressBookCustomer Where (AddressStateFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = AddressBookEmployee, Table = AddressBookEmployee<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = AddressBookEmployeeAddressStateFKs<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.AddressBookEmployee>> AddressBookEmployeeAddressStateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.AddressBookEmployee("Select * From AddressBookEmployee Where (AddressStateFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = AddressBookUser, Table = AddressBookUser<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = AddressBookUserAddressStateFKs<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.AddressBookUser>> AddressBookUserAddressStateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.AddressBookUser("Select * From AddressBookUser Where (AddressStateFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = AddressLocation, Table = AddressLocation<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = AddressLocationAddressStateFKs<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.AddressLocation>> AddressLocationAddressStateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.AddressLocation("Select * From AddressLocation Where (AddressStateFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = AddressTown, Table = AddressTown<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = AddressTownAddressStateFKs<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.AddressTown>> AddressTownAddressStateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.AddressTown("Select * From AddressTown Where (AddressStateFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = Corporate, Table = Corporate<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = CorporateIncorporationStates<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.Corporate>> CorporateIncorporationStates(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.Corporate("Select * From Corporate Where (IncorporationStateFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = CorporateIdentification, Table = CorporateIdentification<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = CorporateIdentificationStateOfIssues<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.CorporateIdentification>> CorporateIdentificationStateOfIssues(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.CorporateIdentification("Select * From CorporateIdentification Where (StateOfIssueFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = DrivingLicense, Table = DrivingLicense<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = DrivingLicenseStateOfIssues<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.DrivingLicense>> DrivingLicenseStateOfIssues(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.DrivingLicense("Select * From DrivingLicense Where (StateOfIssueFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = Employee, Table = Employee<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = EmployeeStateOfResidenceFKs<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.Employee>> EmployeeStateOfResidenceFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.Employee("Select * From Employee Where (StateOfResidenceFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = Noncorporate, Table = Noncorporate<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = NoncorporateStateOfBirths<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.Noncorporate>> NoncorporateStateOfBirths(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.Noncorporate("Select * From Noncorporate Where (StateOfBirthFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = NoncorporateIdentification, Table = NoncorporateIdentification<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = NoncorporateIdentificationStateOfIssues<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.NoncorporateIdentification>> NoncorporateIdentificationStateOfIssues(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.NoncorporateIdentification("Select * From NoncorporateIdentification Where (StateOfIssueFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = TaxAuthority, Table = TaxAuthority<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = TaxAuthorityAddressStateFKs<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.TaxAuthority>> TaxAuthorityAddressStateFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.TaxAuthority("Select * From TaxAuthority Where (AddressStateFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = WhtOnBankInterest, Table = WhtOnBankInterest<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = WhtOnBankInterestStateOfResidences<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.WhtOnBankInterest>> WhtOnBankInterestStateOfResidences(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.WhtOnBankInterest("Select * From WhtOnBankInterest Where (StateOfResidenceFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = WhtOnContract, Table = WhtOnContract<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = WhtOnContractStateOfResidences<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.WhtOnContract>> WhtOnContractStateOfResidences(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.WhtOnContract("Select * From WhtOnContract Where (StateOfResidenceFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        /// <summary>
        /// - This is a GENERATED EntityClass/Model from SQLServer Database<br />
        /// - Clsss = WhtOnDividendBeneficiaries, Table = WhtOnDividendBeneficiaries<br />
        /// - Related to Principal Entity = AddressState (AddressStateState) via Property = WhtOnDividendBeneficiariesStateOfResidences<br />
        /// </summary>
        /// <param name="sqlFilter">Additional filters and conditions can be added inside</param>
        public virtual async Task<ICollection<Models.WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiariesStateOfResidences(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order")) { sqlFilter = " AND " + sqlFilter; }
            return await Models.DTO.WhtOnDividendBeneficiaries("Select * From WhtOnDividendBeneficiaries Where (StateOfResidenceFK = " + EntryID.ToString() + sqlFilter + ")");
        }
        #endregion
    }
}
