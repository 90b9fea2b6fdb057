using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class provides a model for the table AddressCountry. AddressCountry
    /// STANDARD - Defines all countries addresses
    /// MEANING - ADDRESS
    /// </summary>
    #if REPEAT // built in AddressCountry.cs
    [Table("tbAddressCountry",Schema="dbo")]
    #endif
    public partial class AddressCountry
    {
       #region constructor, destructor, others        

        //main constructor
        public AddressCountry()
        {
        }
        #endregion

        #region fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _countryName;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _officialLanguage;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _currencyFK;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? _timezoneFromGMT;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private short? _phoneCountryCode;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _createdBy;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _updatedBy;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isDeleted;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;
[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sysRef;
private Currency _currencyCurrencyFK;


        #endregion

        #region properties

        
[DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]

[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Id")]
public int EntryID { get { return _entryID; } set { _entryID = value; } }


 [Display(Name = "Country Name")]

[Required]
 [MaxLength(150)]
public string CountryName { get { return _countryName; } set { _countryName = value; } }


 [MaxLength(150)]
[Display(Name = "Official Language")]

public string OfficialLanguage { get { return _officialLanguage; } set { _officialLanguage = value; } }


 [Display(Name = "Currency")]

[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[ForeignKey("CurrencyCurrencyFK")]

public int? CurrencyFK { get { return _currencyFK; } set { _currencyFK = value; } }


[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Timezone From GMT")]

public byte? TimezoneFromGMT { get { return _timezoneFromGMT; } set { _timezoneFromGMT = value; } }


[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Phone Country Code")]

public short? PhoneCountryCode { get { return _phoneCountryCode; } set { _phoneCountryCode = value; } }


[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "Created By")]

public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }


[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[Display(Name = "Created On")]
[DataType(DataType.Date)]

public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }


 [Display(Name = "Updated By")]

[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }


[DataType(DataType.Date)]

[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[Display(Name = "Updated On")]
public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }


[Required]

[Display(Name = "Deleted?")]
public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }


[Display(Name = "Sys Row Version")]
[HiddenInput()]
public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }


[MaxLength(150)]
[Display(Name = "Sys Ref")]

public string SysRef { get { return _sysRef; } set { _sysRef = value; } }


        #endregion

        #region reflection

        #if REPEAT // built in AddressCountry.cs
        public string _ModelName => "AddressCountry";
        #endif

        #if REPEAT // built in AddressCountry.cs
        public string _TableName => "tbAddressCountry";
        #endif

        #if REPEAT // built in AddressCountry.cs
        public string _SelectSQL => "select * from dbo.fnAddressCountry(@sysUserEntryID,@sysSessionID,null)";
        #endif

        #endregion

        #region methods
#if REPEAT // built in AddressCountry.cs
public override string ToString()
{return ToStringUrlParameters().Replace(CNST.O,CNST.P).Replace(CNST.Q,CNST.R).Replace(CNST.G, "");}
#endif
        
#if REPEAT // built in AddressCountry.cs
public string ToStringJson(bool withParents = true)
{return ToStringUrlParameters(withParents).Replace(CNST.O,CNST.P).Replace(CNST.Q,CNST.R).Replace(CNST.S,CNST.T).Replace(CNST.U,CNST.V).Replace(CNST.W,CNST.X);}
#endif

#if REPEAT // built in AddressCountry.cs
public string ToStringUrlParameters(bool withParents = false)
{return CNST.A +(EntryID >= 1? CNST.H + EntryID.ToString() + CNST.G : CNST.I) +(string.IsNullOrEmpty(CountryName)? CNST.J : CNST.E + CountryName + CNST.G) +(string.IsNullOrEmpty(OfficialLanguage)? CNST.K : CNST.F + OfficialLanguage + CNST.G) +(!CurrencyFK.HasValue ? "" :(withParents ? CNST.L + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + CNST.Z : CNST.M + CurrencyFK.ToString() + CNST.G)) +(!TimezoneFromGMT.HasValue ? CNST.N : CNST.aa + TimezoneFromGMT.ToString() + CNST.G) +(!PhoneCountryCode.HasValue ? CNST.ab : CNST.ac + PhoneCountryCode.ToString() + CNST.G) +(!CreatedBy.HasValue ? CNST.ad : CNST.ae + CreatedBy.ToString() + CNST.G) +(!CreatedOn.HasValue ? CNST.af : CNST.ag + CreatedOn.ToString() + CNST.G) +(!UpdatedBy.HasValue ? CNST.ah : CNST.ai + UpdatedBy.ToString() + CNST.G) +(!UpdatedOn.HasValue ? CNST.aj : CNST.ak + UpdatedOn.ToString() + CNST.G) +CNST.al + IsDeleted.ToString() +CNST.am + SysRowVersion.ToString() +CNST.G +(string.IsNullOrEmpty(SysRef)? CNST.an : CNST.ao + SysRef + CNST.G) +CNST.ap;}
#endif

#if REPEAT // built in AddressCountry.cs
public string ToStringUrl()
{return ToStringUrlParameters().Replace(CNST.A,"").Replace(CNST.ap,"").Replace(CNST.G,"");}
#endif

//Getting Data from related models - this link  AddressBookCustomer.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.AddressBookCustomer(CNST.B9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  AddressBookEmployee.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.AddressBookEmployee(CNST.C9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  AddressBookUser.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.AddressBookUser(CNST.D9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  AddressLocation.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.AddressLocation(CNST.E9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  AddressState.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<AddressState>> AddressStateAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.AddressState(CNST.F9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  Bank.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<Bank>> BankAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.Bank(CNST.G9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  Corporate.IncorporationCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<Corporate>> CorporateIncorporationCountrys(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.Corporate(CNST.H9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  Currency.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<Currency>> CurrencyAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.Currency(CNST.I9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  CustomerPhone.PhoneCountryCodeFK with AddressCountry.EntryID
public virtual async Task<ICollection<CustomerPhone>> CustomerPhonePhoneCountryCodeFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.CustomerPhone(CNST.J9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  CustomsDuty.SourceCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<CustomsDuty>> CustomsDutySourceCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.CustomsDuty(CNST.K9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  IdentificationType.IssueCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<IdentificationType>> IdentificationTypeIssueCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.IdentificationType(CNST.L9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  Noncorporate.NationalityFK with AddressCountry.EntryID
public virtual async Task<ICollection<Noncorporate>> NoncorporateNationalitys(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.Noncorporate(CNST.M9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  Noncorporate.PhoneCountryCodeFK with AddressCountry.EntryID
public virtual async Task<ICollection<Noncorporate>> NoncorporatePhoneCountryCodeFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.Noncorporate(CNST.N9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  NoncorporateDrivingLicense.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<NoncorporateDrivingLicense>> NoncorporateDrivingLicenseAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.NoncorporateDrivingLicense(CNST.O9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  NoncorporatePassport.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<NoncorporatePassport>> NoncorporatePassportAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.NoncorporatePassport(CNST.P9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  ShipmentItems.SourceCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<ShipmentItems>> ShipmentItemsSourceCountrys(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.ShipmentItems(CNST.Q9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  TaxAuthority.AddressCountryFK with AddressCountry.EntryID
public virtual async Task<ICollection<TaxAuthority>> TaxAuthorityAddressCountryFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.TaxAuthority(CNST.R9 + EntryID.ToString() + sqlFilter + CNST.A9);
}

//Getting Data from related models - this link  VesselFlag.FlagFK with AddressCountry.EntryID
public virtual async Task<ICollection<VesselFlag>> VesselFlagFlagFKs(string sqlFilter = "")
{
 if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(CNST.A9))
 {sqlFilter = CNST.W9 + sqlFilter;}
 return await ErpWeb.Services.Models.DTO.VesselFlag(CNST.S9 + EntryID.ToString() + sqlFilter + CNST.A9);
}


        #endregion
    }
        //Parent Models

    public partial class AddressCountry
    {
        //Parent Models
        
[InverseProperty("AddressCountryCurrencyFKs")]
 [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        { 
            get
            {
                if (CurrencyFK.HasValue)
                    return _currencyCurrencyFK?? (_currencyCurrencyFK = DTO.Currency_X(CNST.T9 + CurrencyFK.ToString()).FirstOrDefault());
                else return null;
            }
        }

        #region nonDBfields
        //sp to get the data
        static string _sysDataSP = CNST.U9;
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        //sp to get all the data
        #if REPEAT // built in AddressCountry.cs
        public static string ALL(string search = "",int pageNo = 1, int pageSize = 25)
        {return CNST.V9 + SysDataSP +CNST.W9 + Utils.GetSessionValue(Sessions.UserEntryID) +CNST.X9 + Utils.GetSessionValue(Sessions.SessionID) +CNST.Y9 + Utils.valNull(search) +CNST.Z9 + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +CNST.ca + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in AddressCountry.cs
        public static string RowFirst(int id, string search = "")
        {return CNST.V9 + SysDataSP +CNST.W9 + Utils.GetSessionValue(Sessions.UserEntryID) +CNST.X9 + Utils.GetSessionValue(Sessions.SessionID) +CNST.Y9 + Utils.valNull(search) +CNST.da + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in AddressCountry.cs
        public static string RowLast(int id, string search = "")
        {return CNST.V9 + SysDataSP +CNST.W9 + Utils.GetSessionValue(Sessions.UserEntryID) +CNST.X9 + Utils.GetSessionValue(Sessions.SessionID) +CNST.Y9 + Utils.valNull(search) +CNST.ea + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in AddressCountry.cs
        public static string RowPrevious(int id, string search = "")
        {return CNST.V9 + SysDataSP +CNST.W9 + Utils.GetSessionValue(Sessions.UserEntryID) +CNST.X9 + Utils.GetSessionValue(Sessions.SessionID) +CNST.Y9 + Utils.valNull(search) +CNST.fa + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif

        #if REPEAT // built in AddressCountry.cs
        public static string RowNext(int id, string search = "")
        {return CNST.V9 + SysDataSP +CNST.W9 + Utils.GetSessionValue(Sessions.UserEntryID) +CNST.X9 + Utils.GetSessionValue(Sessions.SessionID) +CNST.Y9 + Utils.valNull(search) +CNST.ga + id.ToString(System.Globalization.CultureInfo.InvariantCulture);}
        #endif


        #endregion
    }
}
