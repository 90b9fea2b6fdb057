using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbContractAward", Schema = "dbo")]
    public partial class ContractAward
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    int? _ParentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    string _ContractName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime _AwardDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    int _ContractAwardTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    decimal _TotalContractSum;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    decimal? _VatAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    decimal? _WhtAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    decimal? _OtherTaxAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime _ExpectedStartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime _ExpectedEndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime? _ActualStartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime? _ActualEndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
	    int _AwardedBy;
        static string _SysDataSP = "SysData";
        ContractAward _ContractAwardParentFK;        
        ContractAwardType _ContractAwardTypeContractAwardTypeFK;        
        Customer _CustomerAwardedBy;

        [Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        [ForeignKey("ContractAwardParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Parent")]
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        [Required]
		[MaxLength(400)]
        [DataType(DataType.MultilineText)]
        [Display(Name="Contract Name")]
        public string ContractName { get { return _ContractName; } set { _ContractName = value; } }
        [Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Award Date")]
        public DateTime AwardDate { get { return _AwardDate; } set { _AwardDate = value; } }
        [Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Contract Award Type")]
        public int ContractAwardTypeFK { get { return _ContractAwardTypeFK; } set { _ContractAwardTypeFK = value; } }
        [Required]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="Total Contract Sum")]
        public decimal TotalContractSum { get { return _TotalContractSum; } set { _TotalContractSum = value; } }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="Vat Amount")]
        public decimal? VatAmount { get { return _VatAmount; } set { _VatAmount = value; } }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="Wht Amount")]
        public decimal? WhtAmount { get { return _WhtAmount; } set { _WhtAmount = value; } }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name="Other Tax Amount")]
        public decimal? OtherTaxAmount { get { return _OtherTaxAmount; } set { _OtherTaxAmount = value; } }
        [Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Expected Start Date")]
        public DateTime ExpectedStartDate { get { return _ExpectedStartDate; } set { _ExpectedStartDate = value; } }
        [Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Expected End Date")]
        public DateTime ExpectedEndDate { get { return _ExpectedEndDate; } set { _ExpectedEndDate = value; } }
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Actual Start Date")]
        public DateTime? ActualStartDate { get { return _ActualStartDate; } set { _ActualStartDate = value; } }
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Actual End Date")]
        public DateTime? ActualEndDate { get { return _ActualEndDate; } set { _ActualEndDate = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Created On")]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        [DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Updated On")]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        [Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Awarded By")]
        public int AwardedBy { get { return _AwardedBy; } set { _AwardedBy = value; } }
        public string _ModelName { get { return "ContractAward"; } }
        public string _TableName { get { return "tbContractAward"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbContractAward "; } }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?EntryID=", "P").Replace("&Action=Select", "S").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?EntryID=", "P").Replace("&Action=Select", "S").Replace("ModelName=", "@").Replace("Controller=", "@").Replace("&", " ");
        }
        #if REPEAT // built in ContractAward.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (_EntryID < 1 ? "0" : _EntryID.ToString()) +  "&" + (!_ParentFK.HasValue ? "" : withParents ? "ParentFK=" + ContractAwardParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + _ParentFK.ToString() + "&") + (string.IsNullOrEmpty(_ContractName) ? "ContractName=" + "&" : "ContractName=" + _ContractName + "&") + "AwardDate=" + _AwardDate.ToString() + "&" + (_ContractAwardTypeFK < 1 ? "" : withParents ? "ContractAwardTypeFK=" + ContractAwardTypeContractAwardTypeFK.ToStringUrlParameters(withParents) + "&" : "ContractAwardTypeFK=" + _ContractAwardTypeFK.ToString() + "&") + (_TotalContractSum == 0 ? "TotalContractSum=" + "&" : "TotalContractSum=" + _TotalContractSum.ToString() + "&") + (!_VatAmount.HasValue ? "VatAmount=" + "&" : "VatAmount=" + _VatAmount.ToString() + "&") + (!_WhtAmount.HasValue ? "WhtAmount=" + "&" : "WhtAmount=" + _WhtAmount.ToString() + "&") + (!_OtherTaxAmount.HasValue ? "OtherTaxAmount=" + "&" : "OtherTaxAmount=" + _OtherTaxAmount.ToString() + "&") + "ExpectedStartDate=" + _ExpectedStartDate.ToString() + "&" + "ExpectedEndDate=" + _ExpectedEndDate.ToString() + "&" + (!_ActualStartDate.HasValue ? "ActualStartDate=" + "&" : "ActualStartDate=" + _ActualStartDate.ToString() + "&") + (!_ActualEndDate.HasValue ? "ActualEndDate=" + "&" : "ActualEndDate=" + _ActualEndDate.ToString() + "&") + (!_CreatedBy.HasValue ? "CreatedBy=" + "&" : "CreatedBy=" + _CreatedBy.ToString() + "&") + (!_CreatedOn.HasValue ? "CreatedOn=" + "&" : "CreatedOn=" + _CreatedOn.ToString() + "&") + (!_UpdatedBy.HasValue ? "UpdatedBy=" + "&" : "UpdatedBy=" + _UpdatedBy.ToString() + "&") + (!_UpdatedOn.HasValue ? "UpdatedOn=" + "&" : "UpdatedOn=" + _UpdatedOn.ToString() + "&") + "IsDeleted=" + _IsDeleted.ToString() + "&" + "SysRowVersion=" + _SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(_SysRef) ? "SysRef=" + "&" : "SysRef=" + _SysRef + "&") + (_AwardedBy < 1 ? "" : withParents ? "AwardedBy=" + CustomerAwardedBy.ToStringUrlParameters(withParents) + "&" : "AwardedBy=" + _AwardedBy.ToString() + "&") + "Action=Select";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("Action=Select", "").Replace("&", "");
        }
        /// <summary>
        /// One to Many 
        /// </summary>
        #if REPEAT // built in ContractAward.cs
        public virtual async Task<ICollection<ContractAward>> ContractAwardParentFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.ContractAward(_SelectSQL + " WHERE ParentFK=" + _EntryID + (sqlFilter.Trim().ToLower().StartsWith("order") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
        }
        #endif
        
        /// <summary>
        /// One to Many 
        /// </summary>
        #if REPEAT // built in ContractAward.cs
        public virtual async Task<ICollection<ContractAwardee>> ContractAwardeeContractAwardFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.ContractAwardee(new ContractAwardee()._SelectSQL + " WHERE ContractAwardFK=" + _EntryID + (sqlFilter.Trim().ToLower().StartsWith("order") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
        }
        #endif
        
        /// <summary>
        /// One to Many 
        /// </summary>
        #if REPEAT // built in ContractAward.cs
        public virtual async Task<ICollection<Job>> JobContractAwardFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("order"))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            return await DTO.Job(new Job()._SelectSQL + " WHERE ContractAwardFK=" + _EntryID + (sqlFilter.Trim().ToLower().StartsWith("order") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID"));
        }
        [InverseProperty("ContractAwardParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual ContractAward ContractAwardParentFK
        { 
            get
            {
                return ParentFK==null ? null : _ContractAwardParentFK ?? (_ContractAwardParentFK=DTO.ContractAward_X("SELECT * FROM tbContractAward WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault());
            }
        }
        [InverseProperty("ContractAwardContractAwardTypeFKs")]
        [ForeignKey("ContractAwardTypeFK")]
        public virtual ContractAwardType ContractAwardTypeContractAwardTypeFK
        { 
            get
            {
                return ContractAwardTypeFK < 1 ? null : _ContractAwardTypeContractAwardTypeFK ?? (_ContractAwardTypeContractAwardTypeFK=DTO.ContractAwardType_X("SELECT * FROM tbContractAwardType WHERE EntryID=" + ContractAwardTypeFK.ToString()).FirstOrDefault());
            }
        }
        [InverseProperty("ContractAwardAwardedBys")]
        [ForeignKey("AwardedBy")]
        public virtual Customer CustomerAwardedBy
        { 
            get
            {
                return AwardedBy < 1 ? null : _CustomerAwardedBy ?? (_CustomerAwardedBy=DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + AwardedBy.ToString()).FirstOrDefault());
            }
        }
        #endif

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL (string search="", int pageNo=1, int pageSize=25)
        {
            return "EXEC " + ContractAward.SysDataSP + " 'ModelName=ContractAward&UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst (int id, string search="")
        {
            return "EXEC " + ContractAward.SysDataSP + " 'ModelName=ContractAward&UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast (int id, string search="")
        {
            return "EXEC " + ContractAward.SysDataSP + " 'ModelName=ContractAward&UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&Action=Last&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious (int id, string search="")
        {
            return "EXEC " + ContractAward.SysDataSP + " 'ModelName=ContractAward&UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&Action=Previous&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext (int id, string search="")
        {
            return "EXEC " + ContractAward.SysDataSP + " 'ModelName=ContractAward&UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + Utils.valNull(search) + "&Action=Next&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
