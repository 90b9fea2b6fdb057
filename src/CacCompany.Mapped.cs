using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCacCompany", Schema = "dbo")]
    public partial class CacCompany
    {

        private int _EntryID;
        private string _CompanyName;
        private decimal _RcNo;
        private DateTime _RegistrationDate;
        private string _AddressLocation;
        private string _AddressCity;
        private string _AddressState;
        private int? _AddressLocationFK;
        private bool _IsPublicQuoted;
        private DateTime? _DelistedDate;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private int? _CorporateFK;
        private int? _IncorporationTypeFK;
        private AddressLocation _AddressLocationAddressLocationFK;
        private Corporate _CorporateCorporateFK;
        private IncorporationType _IncorporationTypeIncorporationTypeFK;

        public CacCompany()
        {
        }

        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get => _EntryID;
            set => _EntryID = value;
        }

        [MaxLength(850)]
        [Required]
        [Display(Name = "Company Name")]
        [DataType(DataType.MultilineText)]
        public string CompanyName
        {
            get => _CompanyName;
            set => _CompanyName = value;
        }

        [Required]
        [Display(Name = "Rc No")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal RcNo
        {
            get => _RcNo;
            set => _RcNo = value;
        }

        [Required]
        [Display(Name = "Registration Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime RegistrationDate
        {
            get => _RegistrationDate;
            set => _RegistrationDate = value;
        }

        [MaxLength(550)]
        [Display(Name = "Address Location")]
        [DataType(DataType.MultilineText)]
        public string AddressLocation
        {
            get => _AddressLocation;
            set => _AddressLocation = value;
        }

        [MaxLength(150)]
        [Display(Name = "Address City")]
        public string AddressCity
        {
            get => _AddressCity;
            set => _AddressCity = value;
        }

        [MaxLength(100)]
        [Display(Name = "Address State")]
        public string AddressState
        {
            get => _AddressState;
            set => _AddressState = value;
        }

        [Display(Name = "Address Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("AddressLocationAddressLocationFK")]
        public int? AddressLocationFK
        {
            get => _AddressLocationFK;
            set => _AddressLocationFK = value;
        }

        [Required]
        [Display(Name = "Public Quoted?")]
        public bool IsPublicQuoted
        {
            get => _IsPublicQuoted;
            set => _IsPublicQuoted = value;
        }

        [Display(Name = "Delisted Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DelistedDate
        {
            get => _DelistedDate;
            set => _DelistedDate = value;
        }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get => _CreatedBy;
            set => _CreatedBy = value;
        }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get => _CreatedOn;
            set => _CreatedOn = value;
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get => _UpdatedBy;
            set => _UpdatedBy = value;
        }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get => _UpdatedOn;
            set => _UpdatedOn = value;
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get => _IsDeleted;
            set => _IsDeleted = value;
        }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get => _SysRowVersion;
            set => _SysRowVersion = value;
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get => _SysRef;
            set => _SysRef = value;
        }

        [Display(Name = "Corporate")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateFK
        {
            get => _CorporateFK;
            set => _CorporateFK = value;
        }

        [Display(Name = "Incorporation Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncorporationTypeFK
        {
            get => _IncorporationTypeFK;
            set => _IncorporationTypeFK = value;
        }

        public string _ModelName
        {
            get
            {
                return "CacCompany";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCacCompany";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT [tbCacCompany].* FROM [tbCacCompany] ";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("+", "%2B").Replace("/", "%2F").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("+", "%2B").Replace("/", "%2F").Replace(@"""", "\"").Replace(@"_", @"\_").Replace(@"\\", @"\");
        }

        #if REPEAT // built in CacCompany.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID=" + (EntryID >= 1 ? "" + EntryID + "&" : "&")
                + "CompanyName=" + (string.IsNullOrEmpty(CompanyName) ? "&" : "" + CompanyName + "&")
                + "RcNo=" + (RcNo < 1 ? "&" : "" + RcNo + "&")
                + "RegistrationDate=" + RegistrationDate + "&"
                + "AddressLocation=" + (string.IsNullOrEmpty(AddressLocation) ? "&" : "" + AddressLocation + "&")
                + "AddressCity=" + (string.IsNullOrEmpty(AddressCity) ? "&" : "" + AddressCity + "&")
                + "AddressState=" + (string.IsNullOrEmpty(AddressState) ? "&" : "" + AddressState + "&")
                + (AddressLocationFK == null ? "" : withParents ? "AddressLocationFK={\"AddressLocation\":" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}&" : "AddressLocationFK=" + AddressLocationFK + "&")
                + "IsPublicQuoted=" + (IsPublicQuoted) + "&"
                + "DelistedDate=" + (DelistedDate == null ? "&" : "" + DelistedDate + "&")
                + "CreatedBy=" + (CreatedBy == null ? "&" : "" + CreatedBy + "&")
                + "CreatedOn=" + (CreatedOn == null ? "&" : "" + CreatedOn + "&")
                + "UpdatedBy=" + (UpdatedBy == null ? "&" : "" + UpdatedBy + "&")
                + "UpdatedOn=" + (UpdatedOn == null ? "&" : "" + UpdatedOn + "&")
                + "IsDeleted=" + (IsDeleted) + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "&" : "" + SysRef + "&")
                + (CorporateFK == null ? "" : withParents ? "CorporateFK={\"Title\":" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "}&" : "CorporateFK=" + CorporateFK + "&")
                + (IncorporationTypeFK == null ? "" : withParents ? "IncorporationTypeFK={\"Title\":" + IncorporationTypeIncorporationTypeFK.ToStringUrlParameters(withParents) + "}&" : "IncorporationTypeFK=" + IncorporationTypeFK + "&")
                + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&", "");
        }

        public virtual async Task<ICollection<CacAffiliates>> CacAffiliatesCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacAffiliates = await DTO.CacAffiliates("SELECT [tbCacAffiliates].* FROM tbCacAffiliates WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacAffiliates;
        }

        public virtual async Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacAffiliatesAdded = await DTO.CacAffiliatesAdded("SELECT * FROM [dbo].[fnCacAffiliatesAdded]() WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacAffiliatesAdded;
        }

        public virtual async Task<ICollection<CacAffiliatesRemoved>> CacAffiliatesRemovedCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacAffiliatesRemoved = await DTO.CacAffiliatesRemoved("SELECT * FROM [dbo].[fnCacAffiliatesRemoved]() WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacAffiliatesRemoved;
        }

        public virtual async Task<ICollection<CacBodMeeting>> CacBodMeetingCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacBodMeeting = await DTO.CacBodMeeting("SELECT [tbCacBodMeeting].* FROM tbCacBodMeeting WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacBodMeeting;
        }

        public virtual async Task<ICollection<CacCapitalChange>> CacCapitalChangeCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacCapitalChange = await DTO.CacCapitalChange("SELECT [tbCacCapitalChange].* FROM tbCacCapitalChange WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacCapitalChange;
        }

        public virtual async Task<ICollection<CacCompanyLien>> CacCompanyLienCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacCompanyLien = await DTO.CacCompanyLien("SELECT [tbCacCompanyLien].* FROM tbCacCompanyLien WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacCompanyLien;
        }

        public virtual async Task<ICollection<CacNameReservation>> CacNameReservationCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacNameReservation = await DTO.CacNameReservation("SELECT [tbCacNameReservation].* FROM tbCacNameReservation WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacNameReservation;
        }

        public virtual async Task<ICollection<CacReturns>> CacReturnsCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacReturns = await DTO.CacReturns("SELECT [tbCacReturns].* FROM tbCacReturns WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacReturns;
        }

        public virtual async Task<ICollection<CacShareholder>> CacShareholderCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacShareholder = await DTO.CacShareholder("SELECT [tbCacShareholder].* FROM tbCacShareholder WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacShareholder;
        }

        public virtual async Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeetingCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacShareholdersMeeting = await DTO.CacShareholdersMeeting("SELECT [tbCacShareholdersMeeting].* FROM tbCacShareholdersMeeting WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacShareholdersMeeting;
        }

        public virtual async Task<ICollection<CacSharesTransfer>> CacSharesTransferCacCompanyFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by "))
            {
                sqlFilter = "AND " + sqlFilter;
            }

            var _CacSharesTransfer = await DTO.CacSharesTransfer("SELECT [tbCacSharesTransfer].* FROM tbCacSharesTransfer WHERE CacCompanyFK=" + EntryID + sqlFilter + "");
            return _CacSharesTransfer;
        }

        [InverseProperty("CacCompanyAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual ErpWeb.Services.Models.AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                return AddressLocationFK == null ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT AddressLocation.* FROM tbAddressLocation AS AddressLocation WHERE AddressLocation.EntryID = " + AddressLocationFK).FirstOrDefault());
            }
        }

        [ForeignKey("CorporateFK")]
        [InverseProperty("CacCompanyCorporateFKs")]
        public virtual ErpWeb.Services.Models.Corporate CorporateCorporateFK
        {
            get
            {
                return CorporateFK == null ? null : _CorporateCorporateFK ?? (_CorporateCorporateFK = DTO.Corporate_X("SELECT Corporate.* FROM tbCorporate AS Corporate WHERE Corporate.EntryID = " + CorporateFK).FirstOrDefault());
            }
        }

        [InverseProperty("CacCompanyIncorporationTypeFKs")]
        [ForeignKey("IncorporationTypeFK")]
        public virtual ErpWeb.Services.Models.IncorporationType IncorporationTypeIncorporationTypeFK
        {
            get
            {
                return IncorporationTypeFK == null ? null : _IncorporationTypeIncorporationTypeFK ?? (_IncorporationTypeIncorporationTypeFK = DTO.IncorporationType_X("SELECT IncorporationType.* FROM tbIncorporationType AS IncorporationType WHERE IncorporationType.EntryID = " + IncorporationTypeFK).FirstOrDefault());
            }
        }

        private static string _SysDataSP = "dbo.[qryCacCompany]";
        public static string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @SysFirmFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SysFirmFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@Button=First,@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SysFirmFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@Button=Last,@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SysFirmFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@Button=Previous,@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @SysFirmFK =" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@Button=Next,@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

    }

}
