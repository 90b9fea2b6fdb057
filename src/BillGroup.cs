using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BillGroup.Mapped.cs
    [Table("tbBillGroup", Schema = "dbo")]
    #endif
    public partial class BillGroup
    {
        private static string _sysDataName;

        #if REPEAT // built in BillGroup.Mapped.cs
        public string _ModelName => "BillGroup";
        public string _TableName => "tbBillGroup";
        public string _SelectSQL => "exec spBillGroup_Sel ";
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?&", "?").Replace("&&", "&").Replace("&[", "");
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?&", "?").Replace("&&", "&")
                    .Replace("'", "\\'").Replace("&#", "'").Replace("&!", "&\\!");
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (EntryID >= 1 ? "&EntryID=" + EntryID + "&" : "")
                    + (string.IsNullOrEmpty(BillGroupName) ? "" : "&BillGroupName=" + BillGroupName + "&")
                    + (!DueDays.HasValue ? "" : "&DueDays=" + DueDays + "&")
                    + (!EarlyPaymentDiscountRate.HasValue ? "" : "&EarlyPaymentDiscountRate=" + EarlyPaymentDiscountRate + "&")
                    + (!LatePaymentInterestRate.HasValue ? "" : "&LatePaymentInterestRate=" + LatePaymentInterestRate + "&")
                    + (!EarlyPaymentDaysForDiscount.HasValue ? "" : "&EarlyPaymentDaysForDiscount=" + EarlyPaymentDaysForDiscount + "&")
                    + (!LatePaymentDaysForInterest.HasValue ? "" : "&LatePaymentDaysForInterest=" + LatePaymentDaysForInterest + "&")
                    + (string.IsNullOrEmpty(Notes1) ? "" : "&Notes1=" + Notes1 + "&")
                    + (string.IsNullOrEmpty(Notes2) ? "" : "&Notes2=" + Notes2 + "&")
                    + (string.IsNullOrEmpty(Notes3) ? "" : "&Notes3=" + Notes3 + "&")
                    + (string.IsNullOrEmpty(Notes4) ? "" : "&Notes4=" + Notes4 + "&")
                    + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "&")
                    + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "&")
                    + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "&")
                    + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "&")
                    + "&IsDeleted=" + IsDeleted.ToString() + "&"
                    + "&SysRowVersion=" + SysRowVersion + "&"
                    + (string.IsNullOrEmpty(Email) ? "" : "&Email=" + Email + "&")
                    + (!DepartmentFK.HasValue ? "" : !withParents ? "&DepartmentFK=" + DepartmentFK + "&" : "&&DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&]")
                    + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
                    + (!BelongsTo.HasValue ? "" : !withParents ? "&BelongsTo=" + BelongsTo + "&" : "&&NoncorporateBelongsTo=" + NoncorporateBelongsTo.ToStringUrlParameters(withParents) + "&]")
                    + (!ParentFK.HasValue ? "" : !withParents ? "&ParentFK=" + ParentFK + "&" : "&&BillGroupParentFK=" + BillGroupParentFK.ToStringUrlParameters(withParents) + "&]")
                    + "&";
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        private int _EntryID;
        private string _BillGroupName;
        private int? _DueDays;
        private decimal? _EarlyPaymentDiscountRate;
        private decimal? _LatePaymentInterestRate;
        private int? _EarlyPaymentDaysForDiscount;
        private int? _LatePaymentDaysForInterest;
        private string _Notes1;
        private string _Notes2;
        private string _Notes3;
        private string _Notes4;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _Email;
        private int? _DepartmentFK;
        private string _SysRef;
        private int? _BelongsTo;
        private int? _ParentFK;

        #if REPEAT // built in BillGroup.Mapped.cs
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string BillGroupName { get { return _BillGroupName; } set { _BillGroupName = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? DueDays { get { return _DueDays; } set { _DueDays = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public decimal? EarlyPaymentDiscountRate { get { return _EarlyPaymentDiscountRate; } set { _EarlyPaymentDiscountRate = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public decimal? LatePaymentInterestRate { get { return _LatePaymentInterestRate; } set { _LatePaymentInterestRate = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? EarlyPaymentDaysForDiscount { get { return _EarlyPaymentDaysForDiscount; } set { _EarlyPaymentDaysForDiscount = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? LatePaymentDaysForInterest { get { return _LatePaymentDaysForInterest; } set { _LatePaymentDaysForInterest = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string Notes1 { get { return _Notes1; } set { _Notes1 = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string Notes2 { get { return _Notes2; } set { _Notes2 = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string Notes3 { get { return _Notes3; } set { _Notes3 = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string Notes4 { get { return _Notes4; } set { _Notes4 = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string Email { get { return _Email; } set { _Email = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? DepartmentFK { get { return _DepartmentFK; } set { _DepartmentFK = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? BelongsTo { get { return _BelongsTo; } set { _BelongsTo = value; } }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        #endif

        private Department _DepartmentDepartmentFK;

        [ForeignKey("DepartmentFK"), InverseProperty("BillGroupDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                if (!DepartmentFK.HasValue)
                    return null;

                return _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK).FirstOrDefault());
            }
        }

        private Noncorporate _NoncorporateBelongsTo;

        [ForeignKey("BelongsTo"), InverseProperty("BillGroupBelongsTos")]
        public virtual Noncorporate NoncorporateBelongsTo
        {
            get
            {
                if (!BelongsTo.HasValue)
                    return null;

                return _NoncorporateBelongsTo ?? (_NoncorporateBelongsTo = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + BelongsTo).FirstOrDefault());
            }
        }

        private BillGroup _BillGroupParentFK;

        [ForeignKey("ParentFK"), InverseProperty("BillGroupParentFKs")]
        public virtual BillGroup BillGroupParentFK
        {
            get
            {
                if (!ParentFK.HasValue)
                    return null;

                return _BillGroupParentFK ?? (_BillGroupParentFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID=" + ParentFK).FirstOrDefault());
            }
        }

        #if REPEAT // built in BillGroup.Mapped.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP}_Select '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP}_Select '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP}_Select '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP}_Select '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP}_Select '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', {Utils.valNull(search)}, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledCacItem>> BilledCacItemBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledCacItem_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledCustomer>> BilledCustomerBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledCustomer_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledCustomerItem_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledMeter>> BilledMeterBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledMeter_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledMeterItem_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledProperty>> BilledPropertyBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledProperty_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledPropertyItem_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledStockItem>> BilledStockItemBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledStockItem_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledVehicle>> BilledVehicleBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledVehicle_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BilledVehicleItem_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BillGroup>> BillGroupParentFKs(string sqlFilter = "")
        {
            return await DTO.BillGroup_XAsync("where ParentFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BillHeader>> BillHeaderBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BillHeader_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in BillGroup.Mapped.cs
        public virtual async Task<ICollection<BillProcess>> BillProcessBillGroupFKs(string sqlFilter = "")
        {
            return await DTO.BillProcess_XAsync("where BillGroupFK=" + EntryID + sqlFilter);
        }
        #endif

        public int? BillLevelCodeFK { get; set; }
        public int? CurrencyFK { get; set; }
        // Columns read by BusinessLogic.BillComplaints-BillGroup.cs that no file declared.
        public string BillGroupDesc { get; set; }
        public decimal TotalAmt { get; set; }

        private Currency _CurrencyCurrencyFK;
        public virtual Currency CurrencyCurrencyFK => CurrencyFK.HasValue ? (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X(A.OTWB.B(190021) + CurrencyFK.ToString()).FirstOrDefault())) : null;
    }
}
