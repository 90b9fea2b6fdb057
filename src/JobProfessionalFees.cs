using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbJobProfessionalFees", Schema = "dbo")]
    public partial class JobProfessionalFees
    {
        public JobProfessionalFees()
        {

        }

        public string _ModelName { get { return "JobProfessionalFees"; } }
        public string _TableName { get { return "JobProfessionalFees"; } }
        public string _SelectSQL { get { return "entryid"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "-").Replace("?", "").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "-").Replace("?", "").Replace("\"", @"""""").Replace(@"\", @"\\").Replace("\r", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&entryid=" + EntryID + "")
                + (JobFK < 1 ? "" : withParents ? "&JobJobFK=" + JobJobFK.ToStringUrlParameters(withParents) + "" : "&jobfk=" + JobFK + "")
                + (ServiceProvider < 1 ? "" : withParents ? "&CustomerServiceProvider=" + CustomerServiceProvider.ToStringUrlParameters(withParents) + "" : "&serviceprovider=" + ServiceProvider + "")
                + (ServiceTypeFK < 1 ? "" : withParents ? "&ServiceTypeServiceTypeFK=" + ServiceTypeServiceTypeFK.ToStringUrlParameters(withParents) + "" : "&servicetypefk=" + ServiceTypeFK + "")
                + (TeamSize < 1 ? "" : "&teamsize=" + TeamSize + "")
                + (TurnOver == null ? "" : "&turnover=" + TurnOver + "")
                + (BillingRate == null ? "" : "&billingrate=" + BillingRate + "")
                + (BillingFrequencyFK == null ? "" : withParents ? "&FrequencyBillingFrequencyFK=" + FrequencyBillingFrequencyFK.ToStringUrlParameters(withParents) + "" : "&billingfrequencyfk=" + BillingFrequencyFK + "")
                + (Amount < (decimal)1.0 ? "" : "&amount=" + Amount + "")
                + (CurrencyFK == null ? "" : withParents ? "&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "" : "&currencyfk=" + CurrencyFK + "")
                + "&transdate=" + TransDate + ""
                + (string.IsNullOrEmpty(Reference) ? "&reference=" + Reference : "&reference=" + Reference + "")
                + (string.IsNullOrEmpty(Notes) ? "&notes=" + Notes : "&notes=" + Notes + "")
                + (CostAllocation == null ? "" : withParents ? "&JobCostAllocation=" + JobCostAllocation.ToStringUrlParameters(withParents) + "" : "&costallocation=" + CostAllocation + "")
                + (ItemCount == null ? "&itemcount=" + ItemCount : "&itemcount=" + ItemCount + "")
                + (CreatedBy == null ? "&createdby=" + CreatedBy : "&createdby=" + CreatedBy + "")
                + (CreatedOn == null ? "&createdon=" + CreatedOn : "&createdon=" + CreatedOn + "")
                + (UpdatedBy == null ? "&updatedby=" + UpdatedBy : "&updatedby=" + UpdatedBy + "")
                + (UpdatedOn == null ? "&updatedon=" + UpdatedOn : "&updatedon=" + UpdatedOn + "")
                + "&isdeleted=" + IsDeleted
                + "&sysrowversion=" + SysRowVersion + ""
                + (string.IsNullOrEmpty(SysRef) ? "&sysref=" + SysRef : "&sysref=" + SysRef + "")
                + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "");
        }

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("JobFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobProfessionalFeesJobFKs")]
        public virtual Job JobJobFK
        {
            get { if (JobFK < 1) return null; return _JobJobFK ?? (_JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK).FirstOrDefault()); }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _JobFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _ServiceProvider;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _ServiceTypeFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte _TeamSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _TurnOver;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _BillingRate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillingFrequencyFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal _Amount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Reference;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CostAllocation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ItemCount;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        private Job _JobJobFK;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ServiceProvider")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobProfessionalFeesServiceProviders")]
        public virtual Customer CustomerServiceProvider
        {
            get { if (ServiceProvider < 1) return null; return _CustomerServiceProvider ?? (_CustomerServiceProvider = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ServiceProvider).FirstOrDefault()); }
        }

        private Customer _CustomerServiceProvider;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ServiceTypeFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobProfessionalFeesServiceTypeFKs")]
        public virtual ServiceType ServiceTypeServiceTypeFK
        {
            get { if (ServiceTypeFK < 1) return null; return _ServiceTypeServiceTypeFK ?? (_ServiceTypeServiceTypeFK = DTO.ServiceType_X("SELECT * FROM tbServiceType WHERE EntryID = " + ServiceTypeFK).FirstOrDefault()); }
        }

        private ServiceType _ServiceTypeServiceTypeFK;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillingFrequencyFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobProfessionalFeesBillingFrequencyFKs")]
        public virtual Frequency FrequencyBillingFrequencyFK
        {
            get { if (BillingFrequencyFK == null) return null; return _FrequencyBillingFrequencyFK ?? (_FrequencyBillingFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + BillingFrequencyFK).FirstOrDefault()); }
        }

        private Frequency _FrequencyBillingFrequencyFK;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobProfessionalFeesCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { if (CurrencyFK == null) return null; return _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault()); }
        }

        private Currency _CurrencyCurrencyFK;

        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CostAllocation")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobProfessionalFeesCostAllocations")]
        public virtual Job JobCostAllocation
        {
            get { if (CostAllocation == null) return null; return _JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + CostAllocation).FirstOrDefault()); }
        }

        private Job _JobCostAllocation;

        private static string _SysDataSP = "dbo.SP_FB_ALL";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'DataPaging', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'DataRowFirst', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'DataRowLast', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'DataRowPrevious', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'DataRowNext', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + @", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public int? BillingFrequencyFK { get { return _BillingFrequencyFK; } set { _BillingFrequencyFK = value; } }
        public decimal? BillingRate { get { return _BillingRate; } set { _BillingRate = value; } }
        public int? CostAllocation { get { return _CostAllocation; } set { _CostAllocation = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int Id { get; set; }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
        public int JobFK { get { return _JobFK; } set { _JobFK = value; } }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string Reference { get { return _Reference; } set { _Reference = value; } }
        public int ServiceProvider { get { return _ServiceProvider; } set { _ServiceProvider = value; } }
        public int ServiceTypeFK { get { return _ServiceTypeFK; } set { _ServiceTypeFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public byte TeamSize { get { return _TeamSize; } set { _TeamSize = value; } }
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public decimal? TurnOver { get { return _TurnOver; } set { _TurnOver = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobProfessionalFees_Search
    {
        #if REPEAT // built in JobProfessionalFees_Search.cs
        public JobProfessionalFees_Search() { }
        #endif

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _JobFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _JobFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ServiceProvider_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ServiceProvider_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ServiceTypeFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ServiceTypeFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte? _TeamSize_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte? _TeamSize_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _TurnOver_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _TurnOver_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _BillingRate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _BillingRate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillingFrequencyFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillingFrequencyFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Reference_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Reference_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CostAllocation_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CostAllocation_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ItemCount_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ItemCount_2;

        private string _SysDataSP = "dbo.SP_FB_ALL";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in JobProfessionalFees_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " 'DataSearch', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 != null ? ", EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2 == null ? "" : ", EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (JobFK_1 == null ? "" : ", JobFK >= " + Utils.valNull(JobFK_1.ToString(), true))
                + (JobFK_2 == null ? "" : ", JobFK <= " + Utils.valNull(JobFK_2.ToString(), true))
                + (ServiceProvider_1 == null ? "" : ", ServiceProvider >= " + Utils.valNull(ServiceProvider_1.ToString(), true))
                + (ServiceProvider_2 == null ? "" : ", ServiceProvider <= " + Utils.valNull(ServiceProvider_2.ToString(), true))
                + (ServiceTypeFK_1 == null ? "" : ", ServiceTypeFK >= " + Utils.valNull(ServiceTypeFK_1.ToString(), true))
                + (ServiceTypeFK_2 == null ? "" : ", ServiceTypeFK <= " + Utils.valNull(ServiceTypeFK_2.ToString(), true))
                + (TeamSize_1 == null ? "" : ", TeamSize >= " + Utils.valNull(TeamSize_1.ToString(), true))
                + (TeamSize_2 == null ? "" : ", TeamSize <= " + Utils.valNull(TeamSize_2.ToString(), true))
                + (TurnOver_1 == null ? "" : ", TurnOver >= " + Utils.valNull(TurnOver_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (TurnOver_2 == null ? "" : ", TurnOver <= " + Utils.valNull(TurnOver_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (BillingRate_1 == null ? "" : ", BillingRate >= " + Utils.valNull(BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (BillingRate_2 == null ? "" : ", BillingRate <= " + Utils.valNull(BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (BillingFrequencyFK_1 == null ? "" : ", BillingFrequencyFK >= " + Utils.valNull(BillingFrequencyFK_1.ToString(), true))
                + (BillingFrequencyFK_2 == null ? "" : ", BillingFrequencyFK <= " + Utils.valNull(BillingFrequencyFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", Amount >= " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", Amount <= " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ", CurrencyFK >= " + Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ", CurrencyFK <= " + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (TransDate_1 == null ? "" : ", TransDate >= " + Utils.valNull(Utils.ToDateString(TransDate_1)))
                + (TransDate_2 == null ? "" : ", TransDate <= " + Utils.valNull(Utils.ToDateString(TransDate_2)))
                + (Reference_1 == null ? "" : ", Reference LIKE " + Utils.valNull(Reference_1, false))
                + (Notes_1 == null ? "" : ", Notes LIKE " + Utils.valNull(Notes_1, false))
                + (CostAllocation_1 == null ? "" : ", CostAllocation >= " + Utils.valNull(CostAllocation_1.ToString(), true))
                + (CostAllocation_2 == null ? "" : ", CostAllocation <= " + Utils.valNull(CostAllocation_2.ToString(), true))
                + (ItemCount_1 == null ? "" : ", ItemCount >= " + Utils.valNull(ItemCount_1.ToString(), true))
                + (ItemCount_2 == null ? "" : ", ItemCount <= " + Utils.valNull(ItemCount_2.ToString(), true))
                + ""
            ;
        }
        #endif
    }
}
