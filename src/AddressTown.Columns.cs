using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{   
    // Table: dbo.tbAddressTown

    #if REPEAT // built in AddressTown.Mapped.cs
    [Table("tbAddressTown", Schema="dbo")]
    #endif
    public partial class AddressTown
    {   
        public AddressTown()
        { // Constructor
        }
        
        #if REPEAT // built in AddressTown.Mapped.cs
        static string sysDataSP = "";
        #endif
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " N'AddressTown-List', "
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
                + Utils.valNull(search) + ", "
                + pageNo.ToString(CultureInfo.InvariantCulture) + ", "
                + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'AddressTown-ListAny', "
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
                + Utils.valNull(search) + ", "
                + "'First', "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'AddressTown-ListAny', "
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
                + Utils.valNull(search) + ", "
                + "'Last', "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'AddressTown-ListAny', "
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
                + Utils.valNull(search) + ", "
                + "'Previous', "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'AddressTown-ListAny', "
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
                + Utils.valNull(search) + ", "
                + "'Next', "
                + id.ToString(CultureInfo.InvariantCulture);
        }
        
        #region Model Props
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID
		{
			get;
			set;
		}

		[Display(Name = "Address State")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[ForeignKey("AddressStateAddressStateFK")]
		public int AddressStateFK
		{
			get;
			set;
		}

		[Display(Name = "LGA")]
		[MaxLength(50)]
		public string LGA
		{
			get;
			set;
		}

		[Display(Name = "Town Name")]
		[MaxLength(250)]
		[Required]
		[DataType(DataType.MultilineText)]
		public string TownName
		{
			get;
			set;
		}

		[Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get;
			set;
		}

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn
		{
			get;
			set;
		}

		[Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get;
			set;
		}

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
		{
			get;
			set;
		}

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted
		{
			get;
			set;
		}

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion
		{
			get;
			set;
		}

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef
		{
			get;
			set;
		}
        #endregion

        #region Public Methods
        public string _ModelName
        {
            get { return "AddressTown"; }
        }
        public string _TableName
        {
            get { return "dbo.tbAddressTown"; }
        }
        public string _SelectSQL
        {
            get { return ""; }
        }

        #if REPEAT // built in AddressTown.Mapped.cs
        public override string ToString() 
	    {
		    return ToStringUrlParameters(false).Replace("\"", "'").Replace("\\", "\\\\").Replace("&quot;", "");
	    }
	    public string ToStringJson(bool withParents = true)
	    {
		   return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("\\", "\\\\").Replace("&quot;", "&dquo;").Replace("\r", "\\r").Replace("\n", "\\n");
	    }
	    public string ToStringUrlParameters(bool withParents = false)
	    {
		    return	 "RALRAREXEntryID=" + (this.EntryID < 1 ? "-1" : this.EntryID.ToString()  + "")
					+ ((this.AddressStateFK >= 1) ? (withParents ? ("&amp;AddressStateFK=" + AddressStateAddressStateFK.ToStringUrlParameters(withParents) ) : ("&amp;AddressStateFK=" + this.AddressStateFK.ToString()  + "")) : "")
					+  (string.IsNullOrEmpty(this.LGA) ? "&amp;LGA=" : ("&amp;LGA=" + this.LGA + ""))
					+  (string.IsNullOrEmpty(this.TownName) ? "&amp;TownName=" : ("&amp;TownName=" + this.TownName + ""))
					+ ((!this.CreatedBy.HasValue) ? "&amp;CreatedBy=" : ("&amp;CreatedBy=" + this.CreatedBy.ToString() + ""))
					+ ((!this.CreatedOn.HasValue) ? "&amp;CreatedOn=" : ("&amp;CreatedOn=" + this.CreatedOn.ToString() + ""))
					+ ((!this.UpdatedBy.HasValue) ? "&amp;UpdatedBy=" : ("&amp;UpdatedBy=" + this.UpdatedBy.ToString() + ""))
					+ ((!this.UpdatedOn.HasValue) ? "&amp;UpdatedOn=" : ("&amp;UpdatedOn=" + this.UpdatedOn.ToString() + ""))
					+ "&amp;IsDeleted="						+ this.IsDeleted.ToString() + ""
					+ "&amp;SysRowVersion="					+ this.SysRowVersion.ToString() + ""
					+  (string.IsNullOrEmpty(this.SysRef) ? "&amp;SysRef=" : ("&amp;SysRef=" + this.SysRef + ""))
					+ "&amp;";
	    }
	    public string ToStringUrl()
	    {
		    return ToStringUrlParameters(false).Replace("RALRAREXEntryID=", "").Replace("&amp;", "").Replace("&quot;", "");
	    }
        #endif
        #endregion
        
        #region Navigation
        public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressTownFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.AddressBookCustomer("SELECT * FROM tbAddressBookCustomer WHERE AddressTownFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressTownFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.AddressBookEmployee("SELECT * FROM tbAddressBookEmployee WHERE AddressTownFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressTownFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.AddressBookUser("SELECT * FROM tbAddressBookUser WHERE AddressTownFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressTownFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.AddressLocation("SELECT * FROM tbAddressLocation WHERE AddressTownFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<AddressStreet>> AddressStreetAddressTownFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.AddressStreet("SELECT * FROM tbAddressStreet WHERE AddressTownFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<Employee>> EmployeeBirthTownFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.Employee("SELECT * FROM tbEmployee WHERE BirthTownFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<JobAirfare>> JobAirfareStartLocationFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.JobAirfare("SELECT * FROM JobAirfare WHERE StartLocationFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<JobAirfare>> JobAirfareEndLocationFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.JobAirfare("SELECT * FROM JobAirfare WHERE EndLocationFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceShippedFroms (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.JobCustomsClearance("SELECT * FROM tbJobCustomsClearance WHERE ShippedFrom=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<LicensedCustomer>> LicensedCustomerActivityLocationFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.LicensedCustomer("SELECT * FROM LicensedCustomer WHERE ActivityLocationFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<NoncorporateWorkHistory>> NoncorporateWorkHistoryWorkPlaces (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.NoncorporateWorkHistory("SELECT * FROM NoncorporateWorkHistory WHERE WorkPlace=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<TaxAuthority>> TaxAuthorityAddressTownFKs (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.TaxAuthority("SELECT * FROM tbTaxAuthority WHERE AddressTownFK=" + this.EntryID.ToString() + sqlFilter + ";");
        }
        public virtual async Task<ICollection<Vacancylocation>> VacancylocationLocations (string sqlFilter = "")
        {
			if (sqlFilter.Trim() != "" && ! sqlFilter.Trim().ToLower().StartsWith("order by"))
				sqlFilter = " " + sqlFilter;

            return await DTO.Vacancylocation("SELECT * FROM tbVacancylocation WHERE Location=" + this.EntryID.ToString() + sqlFilter + ";");
        }

        #if REPEAT // built in AddressTown.Mapped.cs
        AddressState addressStateAddressStateFK;
        #endif

        #if REPEAT // built in AddressTown.Mapped.cs
        [ForeignKey("AddressStateFK")]
        [InverseProperty("AddressTownAddressStateFKs")]
        public virtual AddressState AddressStateAddressStateFK
        {
            get {
                return this.AddressStateFK >= 1 ? addressStateAddressStateFK ?? (addressStateAddressStateFK = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID=" + this.AddressStateFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif

        #endregion
    }
}
