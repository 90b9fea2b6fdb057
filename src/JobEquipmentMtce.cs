using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    [Table("tbJobEquipmentMtce", Schema = "dbo")]
	public partial class JobEquipmentMtce
	{
		// EntryID
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		// JobFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _JobFK;

		// EquipmentFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EquipmentFK;

		// AddressLocationFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _AddressLocationFK;

		// MaintenanceTypeFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _MaintenanceTypeFK;

		// ServiceProviderFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ServiceProviderFK;

		// Amount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _Amount;

		// CurrencyFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK;

		// TransDate
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _TransDate;

		// Reference
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference;

		// Notes
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;

		// CreatedBy
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		// CreatedOn
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		// UpdatedBy
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		// UpdatedOn
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		// IsDeleted
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		// SysRowVersion
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		// SysRef
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		// CostAllocation
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation;

		// ItemCount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount;

		private Job _JobJobFK;
		private Equipment _EquipmentEquipmentFK;
		private AddressLocation _AddressLocationAddressLocationFK;
		private MaintenanceType _MaintenanceTypeMaintenanceTypeFK;
		private Customer _CustomerServiceProviderFK;
		private Currency _CurrencyCurrencyFK;
		private Job _JobCostAllocation;

		public JobEquipmentMtce()
		{
		}

        static string _SysDataSP = "dbo.sp_tbJobEquipmentMtce";
        public String _ModelName
        {
            get { return "JobEquipmentMtce"; }
        }

        public String _TableName
        {
            get { return "tbJobEquipmentMtce"; }
        }

        public String _SelectSQL
        {
            get { return "SELECT A.* From dbo.tbJobEquipmentMtce A"; }
        }

        public override string ToString()
		{
			string s;
            s = ToStringUrlParameters(false);

            s = s.Replace("\"", "\\\"");
            s = s.Replace("\n", " ");
            s = s.Replace("&", "");

            return s;
		}

        public string ToStringJson(bool withParents = true)
        {
            string s;
            s = ToStringUrlParameters(withParents);
            s = s.Replace("\"", "\\\"");
            s = s.Replace("\n", " ");
            s = s.Replace("&quot;", "\\\"");
            s = s.Replace("&lt;", "<");
            s = s.Replace("&gt;", ">");

            return s;
        }

        public string ToStringUrlParameters(bool withParents = false)
		{
            string s = "";

            s = s + "";
            s = s + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&");
            s = s + (JobFK < 1 ? "" : (withParents ? "JobJobFK={" + JobJobFK.ToStringUrlParameters(withParents) + "}&": "JobFK=" + JobFK.ToString() + "&"));
            s = s + (EquipmentFK < 1 ? "" : (withParents ? "EquipmentEquipmentFK={" + EquipmentEquipmentFK.ToStringUrlParameters(withParents) + "}&": "EquipmentFK=" + EquipmentFK.ToString() + "&"));
            s = s + (AddressLocationFK < 1 ? "" : (withParents ? "AddressLocationAddressLocationFK={" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}&": "AddressLocationFK=" + AddressLocationFK.ToString() + "&"));
            s = s + (MaintenanceTypeFK < 1 ? "" : (withParents ? "MaintenanceTypeMaintenanceTypeFK={" + MaintenanceTypeMaintenanceTypeFK.ToStringUrlParameters(withParents) + "}&": "MaintenanceTypeFK=" + MaintenanceTypeFK.ToString() + "&"));
            s = s + (ServiceProviderFK < 1 ? "" : (withParents ? "CustomerServiceProviderFK={" + CustomerServiceProviderFK.ToStringUrlParameters(withParents) + "}&": "ServiceProviderFK=" + ServiceProviderFK.ToString() + "&"));
            s = s + (Amount == decimal.Zero ? "Amount=&" : "Amount=" + Amount.ToString() + "&");
            s = s + (CurrencyFK == null ? "" : (withParents ? "CurrencyCurrencyFK={" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}&": "CurrencyFK=" + CurrencyFK.ToString() + "&"));
            s = s + "TransDate=" + (TransDate.ToString() + "&");
            s = s + (string.IsNullOrEmpty(Reference) ? "Reference=&" : "Reference=" + Reference + "&");
            s = s + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&");
            s = s + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&");
            s = s + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&");
            s = s + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&");
            s = s + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&");
            s = s + "IsDeleted=" + (IsDeleted.ToString() + "&");
            s = s + "SysRowVersion=" + (SysRowVersion.ToString() + "&");
            s = s + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&");
            s = s + (CostAllocation == null ? "" : (withParents ? "JobCostAllocation={" + JobCostAllocation.ToStringUrlParameters(withParents) + "}&": "CostAllocation=" + CostAllocation.ToString() + "&"));
            s = s + (ItemCount == null ? "ItemCount=&" : "ItemCount=" + ItemCount.ToString() + "&");
            s = s + "";

            return s;
		}

        public string ToStringUrl()
		{
			string s;
            s = ToStringUrlParameters(false);

            s = s.Replace("\n", "");
            s = s.Replace("EntryID=&", "");
            s = s.Replace("&", "");

            return s;
		}

		[InverseProperty("JobEquipmentMtceJobFKs")]
		[ForeignKey("JobFK")]
		public virtual Job JobJobFK
		{
			get
			{
				Job j = JobFK < 1 ? null : this._JobJobFK ?? (this._JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault());
				return j;
			}
		}

		[InverseProperty("JobEquipmentMtceEquipmentFKs")]
		[ForeignKey("EquipmentFK")]
		public virtual Equipment EquipmentEquipmentFK
		{
			get
			{
				Equipment e = EquipmentFK < 1 ? null : this._EquipmentEquipmentFK ?? (this._EquipmentEquipmentFK = DTO.Equipment_X("SELECT * FROM tbEquipment WHERE EntryID = " + EquipmentFK.ToString()).FirstOrDefault());
				return e;
			}
		}

		[ForeignKey("AddressLocationFK")]
		[InverseProperty("JobEquipmentMtceAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK
		{
			get
			{
				AddressLocation a = AddressLocationFK < 1 ? null : this._AddressLocationAddressLocationFK ?? (this._AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault());
				return a;
			}
		}

		[InverseProperty("JobEquipmentMtceMaintenanceTypeFKs")]
		[ForeignKey("MaintenanceTypeFK")]
		public virtual MaintenanceType MaintenanceTypeMaintenanceTypeFK
		{
			get
			{
				MaintenanceType m = MaintenanceTypeFK < 1 ? null : this._MaintenanceTypeMaintenanceTypeFK ?? (this._MaintenanceTypeMaintenanceTypeFK = DTO.MaintenanceType_X("SELECT * FROM tbMaintenanceType WHERE EntryID = " + MaintenanceTypeFK.ToString()).FirstOrDefault());
				return m;
			}
		}

		[InverseProperty("JobEquipmentMtceServiceProviderFKs")]
		[ForeignKey("ServiceProviderFK")]
		public virtual Customer CustomerServiceProviderFK
		{
			get
			{
				Customer c = ServiceProviderFK < 1 ? null : this._CustomerServiceProviderFK ?? (this._CustomerServiceProviderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ServiceProviderFK.ToString()).FirstOrDefault());
				return c;
			}
		}

		[InverseProperty("JobEquipmentMtceCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				Currency c = CurrencyFK == null ? null : this._CurrencyCurrencyFK ?? (this._CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault());
				return c;
			}
		}

		[ForeignKey("CostAllocation")]
		[InverseProperty("JobEquipmentMtceCostAllocations")]
		public virtual Job JobCostAllocation
		{
			get
			{
				Job j = CostAllocation == null ? null : this._JobCostAllocation ?? (this._JobCostAllocation = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + CostAllocation.ToString()).FirstOrDefault());
				return j;
			}
		}


		#region business DataSP

        public static String SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        {

            return "EXEC " + SysDataSP + @" 'SELECT' 
				,@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + @"
				,@SessionID =     " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + @"
				,@Where = " + Utils.valNull(search) + @"
				,@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @"
				,@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + @"";
        }

        public static string RowFirst(Int32 id, string search = "")
        {

            return "EXEC " + SysDataSP + @" 'SELECT' 
				,@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + @"
				,@SessionID =     " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + @"
				,@Where = " + Utils.valNull(search) + @" 
                ,@FirstRow= " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }

        public static string RowLast(Int32 id, string search = "")
        {

            return "EXEC " + SysDataSP + @" 'SELECT' 
				,@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + @"
				,@SessionID =     " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + @"
				,@Where = " + Utils.valNull(search) + @" 
                ,@LastRow= " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }

        public static string RowPrevious(Int32 id, string search = "")
        {

            return "EXEC " + SysDataSP + @" 'SELECT' 
				,@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + @"
				,@SessionID =     " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + @"
				,@Where = " + Utils.valNull(search) + @" 
                ,@PreviousRow= " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }

        public static string RowNext(Int32 id, string search = "")
        {

            return "EXEC " + SysDataSP + @" 'SELECT' 
				,@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + @"
				,@SessionID =     " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + @"
				,@Where = " + Utils.valNull(search) + @" 
                ,@NextRow= " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }

        #endregion

		public int AddressLocationFK { get { return _AddressLocationFK; } set { _AddressLocationFK = value; } }
		public decimal Amount { get { return _Amount; } set { _Amount = value; } }
		public int? CostAllocation { get { return _CostAllocation; } set { _CostAllocation = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public int EquipmentFK { get { return _EquipmentFK; } set { _EquipmentFK = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int? ItemCount { get { return _ItemCount; } set { _ItemCount = value; } }
		public int JobFK { get { return _JobFK; } set { _JobFK = value; } }
		public int MaintenanceTypeFK { get { return _MaintenanceTypeFK; } set { _MaintenanceTypeFK = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public string Reference { get { return _Reference; } set { _Reference = value; } }
		public int ServiceProviderFK { get { return _ServiceProviderFK; } set { _ServiceProviderFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}

    public partial class JobEquipmentMtce_Search
    {
        #region Properties
		// EntryID
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		// JobFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _JobFK_2;

		// EquipmentFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EquipmentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EquipmentFK_2;

		// AddressLocationFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AddressLocationFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AddressLocationFK_2;

		// MaintenanceTypeFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _MaintenanceTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _MaintenanceTypeFK_2;

		// ServiceProviderFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ServiceProviderFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ServiceProviderFK_2;

		// Amount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_2;

		// CurrencyFK
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_2;

		// TransDate
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _TransDate_2;

		// Reference
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_2;

		// Notes
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_2;

		// CostAllocation
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CostAllocation_2;

		// ItemCount
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ItemCount_2;

        #endregion

        #if REPEAT // built in JobEquipmentMtce_Search.cs
        String _SysDataSP = "dbo.sp_tbJobEquipmentMtce";
        public String SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            string _search = "";
            _search = _search + "EXEC " + SysDataSP + @" 'SELECT'
				,@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + @"
				,@SessionID =     " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0"))
                + (EntryID_1 == null ? "" : @"
				,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : @"
				,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (JobFK_1 == null ? "" : @"
				,@JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true))
				+ (JobFK_2 == null ? "" : @"
				,@JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true))
                + (EquipmentFK_1 == null ? "" : @"
				,@EquipmentFK_1 = " + Utils.valNull(EquipmentFK_1.ToString(), true))
				+ (EquipmentFK_2 == null ? "" : @"
				,@EquipmentFK_2 = " + Utils.valNull(EquipmentFK_2.ToString(), true))
                + (AddressLocationFK_1 == null ? "" : @"
				,@AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true))
				+ (AddressLocationFK_2 == null ? "" : @"
				,@AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true))
                + (MaintenanceTypeFK_1 == null ? "" : @"
				,@MaintenanceTypeFK_1 = " + Utils.valNull(MaintenanceTypeFK_1.ToString(), true))
				+ (MaintenanceTypeFK_2 == null ? "" : @"
				,@MaintenanceTypeFK_2 = " + Utils.valNull(MaintenanceTypeFK_2.ToString(), true))
                + (ServiceProviderFK_1 == null ? "" : @"
				,@ServiceProviderFK_1 = " + Utils.valNull(ServiceProviderFK_1.ToString(), true))
				+ (ServiceProviderFK_2 == null ? "" : @"
				,@ServiceProviderFK_2 = " + Utils.valNull(ServiceProviderFK_2.ToString(), true))
                + (Amount_1 == null ? "" : @"
				,@Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Amount_2 == null ? "" : @"
				,@Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : @"
				,@CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true))
				+ (CurrencyFK_2 == null ? "" : @"
				,@CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true))
                + (TransDate_1 == null ? "" : @"
				,@TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)))
				+ (TransDate_2 == null ? "" : @"
				,@TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)))
                + (Reference_1 == null ? "" : @"
				,@Reference_1 = " + Utils.valNull(Reference_1, false))
				+ (Notes_1 == null ? "" : @"
				,@Notes_1 = " + Utils.valNull(Notes_1, false))
                + (CostAllocation_1 == null ? "" : @"
				,@CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true))
				+ (CostAllocation_2 == null ? "" : @"
				,@CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true))
                + (ItemCount_1 == null ? "" : @"
				,@ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true))
				+ (ItemCount_2 == null ? "" : @"
				,@ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true));
            return _search;
        }
        #endif
    }
}
