using System.Globalization;
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in LicenseFee.Generated.cs
    [Table("tbLicenseFee",Schema="dbo")]
    #endif
    public partial class LicenseFee 
    {
		[Display(Name = "Id")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
		public  int EntryID {get; set;}

		[Display(Name = "Licensed Customer")]
		[ForeignKey("LicensedCustomerLicensedCustomerFK")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
		public  int LicensedCustomerFK {get; set;}
		
		[Display(Name = "Amount Due")]
		[Required]
		[DataType(DataType.Currency)]            
		public  decimal AmountDue {get; set;}
		
		[Display(Name = "Due Date")]
		[DataType(DataType.Date) ]           
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Required]
		public DateTime DueDate {get; set;}
		
		[MaxLength (50)]
		[Display(Name = "Web GUID")]
		public  string WebGUID {get; set;}
		
		[Display(Name = "Fully Paid?")]
		[Required]
		public  bool IsFullyPaid {get; set;}
		
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
		public  Nullable<int> CreatedBy {get; set;}
		
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date) ]           
		[Display(Name = "Created On")]
		public Nullable<DateTime> CreatedOn {get; set;}
		
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
		public  Nullable<int> UpdatedBy {get; set;}
		
		[DataType(DataType.Date) ]           
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Updated On")]
		public Nullable<DateTime> UpdatedOn {get; set;}
		
		[Display(Name = "Deleted?")]
		[Required]
		public  bool IsDeleted {get; set;}
		
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public  long SysRowVersion {get; set;}
		
		[MaxLength (150)]
		[Display(Name = "Sys Ref")]
		public  string SysRef {get; set;}

        // Virtual Fields
        public async virtual Task<ICollection<LicenseFeePayments>> LicenseFeePaymentsLicenseFeeFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

        	if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
               sqlFilter = " and " + sqlFilter;

            return await DTO.LicenseFeePayments("SELECT * FROM tbLicenseFeePayments WHERE LicenseFeeFK = " + this.EntryID.ToString() + sqlFilter + @" ");
        }

        public async virtual Task<ICollection<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentVehicleLicenseFeeFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
        	if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
               sqlFilter = " and " + sqlFilter;

            return await DTO.VehicleLicenseFeeAttachment("SELECT * FROM VehicleLicenseFeeAttachment WHERE VehicleLicenseFeeFK = " + this.EntryID.ToString() + sqlFilter + @" ");
        }

        public async virtual Task<ICollection<VehicleLicenseFeePayments>> VehicleLicenseFeePaymentsVehicleLicenseFeeFKs(string sqlFilter = "") 
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
               sqlFilter = " and " + sqlFilter;

            return await DTO.VehicleLicenseFeePayments(" and VehicleLicenseFeeFK = " + this.EntryID.ToString() + sqlFilter + @" ");
        }

        private LicensedCustomer _licensedCustomerLicensedCustomerFK; 
        
        #if REPEAT // built in LicenseFee.Generated.cs
        [ForeignKey("LicensedCustomerFK")]
        [InverseProperty("LicenseFeeLicensedCustomerFKs")]
        public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK {
            get
            { 
				return _licensedCustomerLicensedCustomerFK ?? (_licensedCustomerLicensedCustomerFK = DTO.LicensedCustomer(" and EntryID = " + LicensedCustomerFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif
        
        
        private static string _sysDataSP = "LicenseFee_SysDataSP";
        
        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }
      
        #if REPEAT // built in LicenseFee.Generated.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " +
                SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Criteria=" + Utils.valNull(search) +
                ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseFee.Generated.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " +
                SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Criteria=" + Utils.valNull(search) +
                ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseFee.Generated.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " +
                SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Criteria=" + Utils.valNull(search) +
                ",@EntryIDMax=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseFee.Generated.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " +
                SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Criteria=" + Utils.valNull(search) +
                ",@EntryIDPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicenseFee.Generated.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " +
                SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ",@Criteria=" + Utils.valNull(search) +
                ",@EntryIDNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif



        
    }

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LicenseFee_Search
	{

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
		public  Nullable<int> EntryID_1 {get; set;}

		[Display(Name = "LicensedCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
		public  Nullable<int> LicensedCustomerFK_1 {get; set;}
		
		[Display(Name = "AmountDue")]
		[DataType(DataType.Currency)]            
		public  Nullable<decimal> AmountDue_1 {get; set;}
		
		[Display(Name = "DueDate")]
		[DataType(DataType.Date) ]           
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public  Nullable<DateTime> DueDate_1 {get; set;}
		
		[MaxLength (50)]
		[Display(Name = "WebGUID")]
		public  string WebGUID_1 {get; set;}
		
		[Display(Name = "IsFullyPaid")]
		public  Nullable<bool> IsFullyPaid_1 {get; set;}
		

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public  Nullable<int> EntryID_2 {get; set;}

		[Display(Name = "LicensedCustomerFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]               
        [GenericCompare(CompareToPropertyName = "LicensedCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public  Nullable<int> LicensedCustomerFK_2 {get; set;}
		
		[Display(Name = "AmountDue")]
		[DataType(DataType.Currency)]            
        [GenericCompare(CompareToPropertyName = "AmountDue_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public  Nullable<decimal> AmountDue_2 {get; set;}
		
		[Display(Name = "DueDate")]
		[DataType(DataType.Date) ]           
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public  Nullable<DateTime> DueDate_2 {get; set;}
		
		[MaxLength (50)]
		[Display(Name = "WebGUID")]
		public  string WebGUID_2 {get; set;}
		
		[Display(Name = "IsFullyPaid")]
		public  Nullable<bool> IsFullyPaid_2 {get; set;}


		private string _sysDataSP = "LicenseFee_SysDataSP";
        
        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        #if REPEAT // built in LicenseFee.Generated.cs
        public string Search()
        {
            return "EXEC " +
                SysDataSP +
                " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                      ",@EntryID_1=" +  Utils.valNull(EntryID_1.ToString(), true)  +@",@EntryID_2=" +  Utils.valNull(EntryID_2.ToString(), true)  +
	  ",@LicensedCustomerFK_1=" +  Utils.valNull(LicensedCustomerFK_1.ToString(), true)  +@",@LicensedCustomerFK_2=" +  Utils.valNull(LicensedCustomerFK_2.ToString(), true)  +
	  ",@AmountDue_1=" +  Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)  +@",@AmountDue_2=" +  Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)  +
	  ",@DueDate_1=" +   Utils.valNull(Utils.ToDateString(DueDate_1))   +@",@DueDate_2=" +   Utils.valNull(Utils.ToDateString(DueDate_2))   +
	  ",@WebGUID_1=" +   Utils.valNull(WebGUID_1, false)   +
	  ",@IsFullyPaid_1=" +  Utils.valNull(IsFullyPaid_1.ToString(), true) 
	   ;
        }
        #endif
    }
}
