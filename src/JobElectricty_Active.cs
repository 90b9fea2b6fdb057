using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    #pragma warning disable 1591






    [Table("tbJobElectricty", Schema = "dbo")]
    public   partial class JobElectricty
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _jobFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _addressLocationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _metreReading;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _serviceProviderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _currencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _transDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _reference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _costAllocation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _itemCount;

        public string _SelectSQL => OTWB.B(1164363);
        public string _ModelName => $"{OTWB.B(1164305)}";
        public string _TableName => $"{OTWB.B(1164332)}";

		public override string ToString()
		{
			return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
		}

		public string ToStringUrlParameters(bool withParents = false)
        {
            return $"{OTWB.B(8419)}"
              + (EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461))
				+ (JobFK < 1 ? $"" : !withParents ? OTWB.B(226425) + JobFK.ToString() + OTWB.B(6461) : OTWB.B(226446) + JobJobFK.ToStringUrlParameters(withParents) + OTWB.B(3607))
				+ (AddressLocationFK < 1 ? $"" : withParents ? OTWB.B(243542) + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(243497) + AddressLocationFK.ToString() + OTWB.B(6461))
				+ (!MetreReading.HasValue ? OTWB.B(1164467) : OTWB.B(1164432) + MetreReading.ToString() + OTWB.B(6461))
				+ (ServiceProviderFK < 1 ? $"" : withParents ? OTWB.B(741062) + CustomerServiceProviderFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(741017) + ServiceProviderFK.ToString() + OTWB.B(6461))
				+ (Amount < 1 ? OTWB.B(26584) : OTWB.B(26561) + Amount.ToString() + OTWB.B(6461))
				+ (!CurrencyFK.HasValue ? $"" : withParents ? OTWB.B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(189114) + CurrencyFK.ToString() + OTWB.B(6461))
				+ OTWB.B(183649) + TransDate.ToString() + OTWB.B(6461)
				+ (String.IsNullOrEmpty(Reference) ? OTWB.B(352537) : OTWB.B(352508) + Reference + OTWB.B(6461))
				+ (String.IsNullOrEmpty(Notes) ? OTWB.B(15845) : OTWB.B(15824) + Notes + OTWB.B(6461))
				+ (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461))
				+ (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461))
				+ (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461))
				+ (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461))
				+ OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(6461)
				+ OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461)
				+ (String.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461))
				+ (!CostAllocation.HasValue ? $"" : withParents ? OTWB.B(1163464) + JobCostAllocation.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1163425) + CostAllocation.ToString() + OTWB.B(6461))
				+ (!ItemCount.HasValue ? OTWB.B(1163532) : OTWB.B(1163503) + ItemCount.ToString() + OTWB.B(6461))
			  + OTWB.B(16224);
        }

        public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224),"").Replace(OTWB.B(6461),"");
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) +OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) +OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) +OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) +OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) +OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string SysDataSP { private get; set; } = OTWB.B(1164504);

		private Job _jobJobFK;

		[InverseProperty("JobElectrictyJobFKs")]
		[ForeignKey("JobFK")]
		public virtual Job JobJobFK => JobFK < 1 ? null : _jobJobFK ?? (_jobJobFK = DTO.Job_X(OTWB.B(227505) + JobFK.ToString()).FirstOrDefault());

		private AddressLocation _addressLocationAddressLocationFK;

		[InverseProperty("JobElectrictyAddressLocationFKs")]
		[ForeignKey("AddressLocationFK")]
		public virtual AddressLocation AddressLocationAddressLocationFK => AddressLocationFK < 1 ? null : _addressLocationAddressLocationFK ?? (_addressLocationAddressLocationFK = DTO.AddressLocation_X(OTWB.B(243587) + AddressLocationFK.ToString()).FirstOrDefault());

		private Customer _customerServiceProviderFK;

		[InverseProperty("JobElectrictyServiceProviderFKs")]
		[ForeignKey("ServiceProviderFK")]
		public virtual Customer CustomerServiceProviderFK => ServiceProviderFK < 1 ? null : _customerServiceProviderFK ?? (_customerServiceProviderFK = DTO.Customer_X(OTWB.B(182262) + ServiceProviderFK.ToString()).FirstOrDefault());

		private Currency _currencyCurrencyFK;

		[InverseProperty("JobElectrictyCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : _currencyCurrencyFK ?? (_currencyCurrencyFK = DTO.Currency_X(OTWB.B(190021) + CurrencyFK.ToString()).FirstOrDefault());

		private Job _jobCostAllocation;

		[ForeignKey("CostAllocation")]
		[InverseProperty("JobElectrictyCostAllocations")]
		public virtual Job JobCostAllocation => CostAllocation == null ? null : _jobCostAllocation ?? (_jobCostAllocation = DTO.Job_X(OTWB.B(227505) + CostAllocation.ToString()).FirstOrDefault());

        public int AddressLocationFK { get { return _addressLocationFK; } set { _addressLocationFK = value; } }
        public decimal Amount { get { return _amount; } set { _amount = value; } }
        public int? CostAllocation { get { return _costAllocation; } set { _costAllocation = value; } }
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        public int? CurrencyFK { get { return _currencyFK; } set { _currencyFK = value; } }
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        public int? ItemCount { get { return _itemCount; } set { _itemCount = value; } }
        public int JobFK { get { return _jobFK; } set { _jobFK = value; } }
        public int? MetreReading { get { return _metreReading; } set { _metreReading = value; } }
        public string Notes { get { return _notes; } set { _notes = value; } }
        public string Reference { get { return _reference; } set { _reference = value; } }
        public int ServiceProviderFK { get { return _serviceProviderFK; } set { _serviceProviderFK = value; } }
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        public DateTime TransDate { get { return _transDate; } set { _transDate = value; } }
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
    }


    public  partial class JobElectricty_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _jobFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _addressLocationFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _metreReading1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _serviceProviderFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _amount1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _currencyFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _transDate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _reference1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _costAllocation1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _itemCount1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _jobFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _addressLocationFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _metreReading2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _serviceProviderFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _amount2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _currencyFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _transDate2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _reference2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _costAllocation2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _itemCount2;

        #if REPEAT // built in JobElectricty_Search.cs
        public string Search()
        {
          return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2.HasValue ? OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "") + (!JobFK_1.HasValue ? "" : OTWB.B(229591) + Utils.valNull(JobFK_1.ToString(), true)) + (!JobFK_2.HasValue ? "" : OTWB.B(229618) + Utils.valNull(JobFK_2.ToString(), true)) + (!AddressLocationFK_1.HasValue ? "" : OTWB.B(243792) + Utils.valNull(AddressLocationFK_1.ToString(), true)) + (!AddressLocationFK_2.HasValue ? "" : OTWB.B(243843) + Utils.valNull(AddressLocationFK_2.ToString(), true)) + (!MetreReading_1.HasValue ? "" : OTWB.B(1164543) + Utils.valNull(MetreReading_1.ToString(), true)) + (!MetreReading_2.HasValue ? "" : OTWB.B(1164584) + Utils.valNull(MetreReading_2.ToString(), true)) + (!ServiceProviderFK_1.HasValue ? "" : OTWB.B(741166) + Utils.valNull(ServiceProviderFK_1.ToString(), true)) + (!ServiceProviderFK_2.HasValue ? "" : OTWB.B(741217) + Utils.valNull(ServiceProviderFK_2.ToString(), true)) + (!Amount_1.HasValue ? "" : OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true)) + (!Amount_2.HasValue ? "" : OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true)) + (!CurrencyFK_1.HasValue ? "" : OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true)) + (!CurrencyFK_2.HasValue ? "" : OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true)) + (!TransDate_1.HasValue ? "" : OTWB.B(184220) + Utils.valNull(Utils.ToDateString(TransDate_1))) + (!TransDate_2.HasValue ? "" : OTWB.B(184255) + Utils.valNull(Utils.ToDateString(TransDate_2))) + (Reference_1 == null ? "" : OTWB.B(353255) + Utils.valNull(Reference_1, false)) + (Notes_1 == null ? "" : OTWB.B(17503) + Utils.valNull(Notes_1, false)) + (!CostAllocation_1.HasValue ? "" : OTWB.B(1163963) + Utils.valNull(CostAllocation_1.ToString(), true)) + (!CostAllocation_2.HasValue ? "" : OTWB.B(1164008) + Utils.valNull(CostAllocation_2.ToString(), true)) + (!ItemCount_1.HasValue ? "" : OTWB.B(1164053) + Utils.valNull(ItemCount_1.ToString(), true)) + (!ItemCount_2.HasValue ? "" : OTWB.B(1164088) + Utils.valNull(ItemCount_2.ToString(), true));
        }
        #endif

        #if REPEAT // built in JobElectricty_Search.cs
        public string SysDataSP { set; private get; } = OTWB.B(1164504);
        #endif

    }


    #pragma warning restore 1591
}
