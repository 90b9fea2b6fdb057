/*
 * Maps a row of the tbJobTelephone table in the dbo schema and turns it into text.
 * ToStringUrlParameters does the serializing: it walks every column in a fixed order, and
 * ToString, ToStringJson and ToStringUrl only apply string replacements to its output. Navigation
 * properties fetch the related Job, CustomerPhone, Customer and Currency rows through DTO query
 * methods on first access and cache them per instance, so serializing with parents can start those
 * lookups. The static members build request strings from a data source name shared by every
 * instance, plus the current session's user and session IDs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbJobTelephone", Schema="dbo")]
	public partial class JobTelephone
	{
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int entryID;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int jobFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int customerPhoneFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int serviceProviderFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal amount;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> currencyFK;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime transDate;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string reference;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string notes;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> createdBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> createdOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> updatedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> updatedOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isDeleted;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long sysRowVersion;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string sysRef;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> costAllocation;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> itemCount;

		/// <summary>
		/// Cache for JobJobFK. It stays null until the getter first runs with JobFK of 1 or more.
		/// </summary>
		private ErpWeb.Services.Models.Job jobJobFK;

		private ErpWeb.Services.Models.CustomerPhone customerPhoneCustomerPhoneFK;

		private ErpWeb.Services.Models.Customer customerServiceProviderFK;

		private ErpWeb.Services.Models.Currency currencyCurrencyFK;

		/// <summary>
		/// Cache for JobCostAllocation. It is kept apart from jobJobFK because CostAllocation can
		/// point to a different Job than JobFK.
		/// </summary>
		private ErpWeb.Services.Models.Job jobCostAllocation;


    public JobTelephone()
    {
    }

    
    
    
    /// <summary>
    /// Static, so a single value is shared by every JobTelephone and is read by all the static
    /// builders below. Changing it through SysDataSP changes it for all callers.
    /// </summary>
    private static string sysDataSP = A.OTWB.B(1167158);
    
    
    /// <summary>
    /// Returns the same fixed string on every call and has no setter, so it reflects no instance
    /// state.
    /// </summary>
    public string _ModelName
    {
        get
        {
               return A.OTWB.B(1167037);
        }
    }
    
    public string _TableName
    {
        get
        {
               return A.OTWB.B(1167062);
        }
    }
    
    /// <summary>
    /// Fixed text that is not built from any property. Changing a column here will not change what
    /// ToStringUrlParameters writes.
    /// </summary>
    public string _SelectSQL
    {
        get
        {
               return A.OTWB.B(1167091);
        }
    }
    
	/// <summary>
	/// Serializes without parents, so it never starts a DTO lookup. It then rewrites two fragments
	/// and removes a third from the result.
	/// </summary>
	public override string ToString()
	{
		return this.ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
	}
	
	///<Summary>With Parents</Summary>
	public string ToStringJson(bool withParents = true)
	{
		return this.ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
	}
	
	///<Summary>With Parents</Summary>
	public string ToStringUrlParameters(bool withParents = false)
	{
		// Keys below 1 are left out entirely. An Amount below one, including 0 and negatives,
		// writes a placeholder fragment instead of the value, so 0.5 is never written. With
		// withParents, each key that is set is swapped for the parent's own ToStringUrlParameters
		// output, and the recursion reaches the parents' parents. DateTime and decimal values go
		// through ToString with the current culture.
		return A.OTWB.B(8419) + ((this.EntryID >= 1) ? A.OTWB.B(15084) + this.EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109)) + (this.JobFK < 1 ? "" : withParents ? A.OTWB.B(226446) + this.JobJobFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(226425) + this.JobFK.ToString() + A.OTWB.B(6461)) + (this.CustomerPhoneFK < 1 ? "" : withParents ? A.OTWB.B(253177) + this.CustomerPhoneCustomerPhoneFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(253136) + this.CustomerPhoneFK.ToString() + A.OTWB.B(6461)) + (this.ServiceProviderFK < 1 ? "" : withParents ? A.OTWB.B(741062) + this.CustomerServiceProviderFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(741017) + this.ServiceProviderFK.ToString() + A.OTWB.B(6461)) + ((this.Amount < decimal.One) ? A.OTWB.B(26584) : A.OTWB.B(26561) + this.Amount.ToString() + A.OTWB.B(6461)) + (!this.CurrencyFK.HasValue ? "" : withParents ? A.OTWB.B(189145) + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(189114) + this.CurrencyFK.ToString() + A.OTWB.B(6461)) + A.OTWB.B(183649) + this.TransDate.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(this.Reference) ? A.OTWB.B(352537) : A.OTWB.B(352508) + this.Reference + A.OTWB.B(6461)) + (string.IsNullOrEmpty(this.Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + this.Notes + A.OTWB.B(6461)) + ((!this.CreatedBy.HasValue) ? A.OTWB.B(15897) : A.OTWB.B(15868) + this.CreatedBy.ToString() + A.OTWB.B(6461)) + ((!this.CreatedOn.HasValue) ? A.OTWB.B(15957) : A.OTWB.B(15928) + this.CreatedOn.ToString() + A.OTWB.B(6461)) + ((!this.UpdatedBy.HasValue) ? A.OTWB.B(16017) : A.OTWB.B(15988) + this.UpdatedBy.ToString() + A.OTWB.B(6461)) + ((!this.UpdatedOn.HasValue) ? A.OTWB.B(16077) : A.OTWB.B(16048) + this.UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + this.IsDeleted.ToString() + A.OTWB.B(16137) + this.SysRowVersion.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + this.SysRef + A.OTWB.B(6461)) + (!this.CostAllocation.HasValue ? "" : withParents ? A.OTWB.B(1163464) + this.JobCostAllocation.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(1163425) + this.CostAllocation.ToString() + A.OTWB.B(6461)) + (!this.ItemCount.HasValue ? A.OTWB.B(1163532) : A.OTWB.B(1163503) + this.ItemCount.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16224);
	}
	
	public string ToStringUrl()
	{
		// Strips the opening and closing fragments and every B(6461) delimiter from the no-parent
		// output, so it depends on those markers staying in step with ToStringUrlParameters.
		return this.ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
	}

    
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobTelephoneJobFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("JobFK")]
    public virtual ErpWeb.Services.Models.Job JobJobFK
    {
        get
        {
            // Any JobFK below 1, including the default 0, counts as no job, and the getter returns
            // null without querying.
            if (this.JobFK >= 1)
            {
                
                // The load happens only while the cache is null. After that the same object is
                // returned on every read, and the getter never compares it with the current JobFK.
                if (this.jobJobFK == null)
                {
                    // FirstOrDefault yields null when nothing matches. The cache then stays null,
                    // and the next read queries again.
                    this.jobJobFK = DTO.Job_X(A.OTWB.B(227505) + this.JobFK.ToString()).FirstOrDefault();
                }
                return this.jobJobFK;
            }
            else return null;
        }
    }

    
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobTelephoneCustomerPhoneFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerPhoneFK")]
    public virtual ErpWeb.Services.Models.CustomerPhone CustomerPhoneCustomerPhoneFK
    {
        get
        {
            // On an int?, a null CustomerPhoneFK makes this comparison false, so the getter
            // returns null in that case as well.
            if (this.CustomerPhoneFK >= 1)
            {
                
                if (this.customerPhoneCustomerPhoneFK == null)
                {
                    this.customerPhoneCustomerPhoneFK = DTO.CustomerPhone_X(A.OTWB.B(253531) + this.CustomerPhoneFK.ToString()).FirstOrDefault();
                }
                return this.customerPhoneCustomerPhoneFK;
            }
            else return null;
        }
    }

    
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobTelephoneServiceProviderFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ServiceProviderFK")]
    public virtual ErpWeb.Services.Models.Customer CustomerServiceProviderFK
    {
        get
        {
            // The same lazy-load pattern, except that ServiceProviderFK points to a Customer row,
            // not a dedicated provider type.
            if ((this.ServiceProviderFK >= 1))
            {
                
                if ((this.customerServiceProviderFK == null))
                {
                    this.customerServiceProviderFK = DTO.Customer_X(A.OTWB.B(182262) + this.ServiceProviderFK.ToString()).FirstOrDefault();
                }
                return this.customerServiceProviderFK;
            }
            else return null;
        }
    }

    
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobTelephoneCurrencyFKs")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
    public virtual ErpWeb.Services.Models.Currency CurrencyCurrencyFK
    {
        get
        {
            // CurrencyFK is nullable, so having a value is the only test here, with no lower
            // bound. A CurrencyFK of 0 still queries.
            if (this.CurrencyFK.HasValue)
            {
                
                if ((this.currencyCurrencyFK == null))
                {
                    this.currencyCurrencyFK = DTO.Currency_X(A.OTWB.B(190021) + this.CurrencyFK.ToString()).FirstOrDefault();
                }
                return this.currencyCurrencyFK;
            }
            else return null;
        }
    }

    
    
    [System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobTelephoneCostAllocations")]
    [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CostAllocation")]
    public virtual ErpWeb.Services.Models.Job JobCostAllocation
    {
        get
        {
            if (this.CostAllocation.HasValue)
            {
                
                if ((this.jobCostAllocation == null))
                {
                    // Uses the same query prefix and DTO.Job_X as JobJobFK, but keyed by
                    // CostAllocation. For example, JobFK 5 with CostAllocation 9 loads two
                    // separate Job objects.
                    this.jobCostAllocation = DTO.Job_X(A.OTWB.B(227505) + this.CostAllocation.ToString()).FirstOrDefault();
                }
                return this.jobCostAllocation;
            }
            else return null;
        }
    }

    ///<summary>Data Source</summary>
    public static string SysDataSP
    {
        // The getter is private, so outside code can set the shared data source but never read it
        // back.
        private get
        {
            return sysDataSP;
        }
        set
        {
            sysDataSP = value;
        }
    }
    
    
    
    ///<summary>.ALL(search, pageNo, pageSize)</summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        // Appends the data source, then the session's user entry ID and session ID, both falling
        // back to B(1525) when absent, then the search text through valNull and the page values.
        // With the defaults, that is page 1 with 25 rows. Page numbers use the invariant culture,
        // so they format the same whatever the thread culture is. The string is only built and
        // returned here, never run.
        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    
    
    
    ///<summary>SLICE .First(id, search)</summary>
    public static string RowFirst(int id, string search = "")
    {
        // Has the same head as ALL, but replaces the paging pair with a single id after the
        // B(16506) marker. RowLast, RowPrevious and RowNext differ from this only in that marker.
        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    
    
    
    ///<summary>SLICE .Last(id, search)</summary>
    public static string RowLast(int id, string search = "")
    {
        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    
    
    
    ///<summary>SLICE .Prev(id, search)</summary>
    public static string RowPrevious(int id, string search = "")
    {
        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    
    
    
    ///<summary>SLICE .Next(id, search)</summary>
    public static string RowNext(int id, string search = "")
    {
        return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
		/// <summary>
		/// ToStringUrlParameters writes this value only when it is at least 1.
		/// </summary>
		public decimal Amount { get; set; }
		public int? CostAllocation { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CurrencyFK { get; set; }
		public int? CustomerPhoneFK { get; set; }
		/// <summary>
		/// Values below 1 serialize as the B(15109) fragment instead of an ID, which marks the row
		/// as having no key.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Null serializes as the B(1163532) fragment instead of being omitted, unlike the nullable
		/// foreign keys.
		/// </summary>
		public int? ItemCount { get; set; }
		public int JobFK { get; set; }
		public string Notes { get; set; }
		public string Reference { get; set; }
		public int ServiceProviderFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		/// <summary>
		/// Written on every serialization with no null or range check, since the type is
		/// non-nullable.
		/// </summary>
		public DateTime TransDate { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
}
}
