using System.Linq;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbLucBilling", Schema = "dbo")]
	public partial class LucBilling
	{
		// Primary Key
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID {get; set;}

		// Foreign Keys
		[ForeignKey("LucChargeLucChargeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Luc Charge")]
		public int LucChargeFK {get; set;}

		// Fields
		[DataType(DataType.Currency)]
		[Display(Name = "Amount Due")]
		[Required]
		public decimal AmountDue {get; set;}

		[Display(Name = "Due Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime DueDate {get; set;}

		[Display(Name = "Web GUID")]
		[MaxLength(50)]
		public string WebGUID {get; set;}

		[Required]
		[Display(Name = "Fully Paid?")]
		public bool IsFullyPaid {get; set;}


		// SysFields
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		// Navigational Properties
		public virtual async Task<ICollection<LucPayments>> LucPaymentsLucBillingFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "")
			{
				if (!sqlFilter.Trim().ToLower().StartsWith("and"))
				{
					sqlFilter = "and " + sqlFilter;
				}
			}
			List<LucPayments> data = await DTO.LucPayments("SELECT * FROM tbLucPayments WHERE LucBillingFK = " + this.EntryID.ToString() + sqlFilter);
			return data;
		}

		// Lazy Loading Properties
		private LucCharge _LucChargeLucChargeFK;
		[ForeignKey("LucChargeFK")]
		[InverseProperty("LucBillingLucChargeFKs")]
		public virtual LucCharge LucChargeLucChargeFK
		{
			get
			{
				if (_LucChargeLucChargeFK == null)
				{
					_LucChargeLucChargeFK = DTO.LucCharge("SELECT * FROM tbLucCharge WHERE EntryID = " + LucChargeFK.ToString()).Result.FirstOrDefault();
				}
				return _LucChargeLucChargeFK;
			}
		}


		private static string _SysDataSP = ConfigurationManager.AppSettings["SysDataSP"].Split('|')[15];
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		// Generic Search Functions for Fields - Database Agnostic
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return SysDataSP + "spGet" + typeof(LucBilling).Name + "s " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowFirst(int id, string search = "")
		{
			return SysDataSP + "spGet" + typeof(LucBilling).Name + "s " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", true, " + id.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowLast(int id, string search = "")
		{
			return SysDataSP + "spGet" + typeof(LucBilling).Name + "s " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", false, " + id.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowPrevious(int id, string search = "")
		{
			return SysDataSP + "spGet" + typeof(LucBilling).Name + "s " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", false, " + id.ToString(CultureInfo.InvariantCulture) ;
		}
		public static string RowNext(int id, string search = "")
		{
			return SysDataSP + "spGet" + typeof(LucBilling).Name + "s " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", true, " + id.ToString(CultureInfo.InvariantCulture) ;
		}
	} // Class End

	//-------------------------------------------------------------------------------------------------------------------------------------------------
	// To Search the object - Searches a range between the Start and End values, Inclusive
	// Range Fields are given by two properties. Reference <field>_1 and <field>_2

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LucBilling_Search
	{
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "LucChargeFK")]
		public int? LucChargeFK_1 { get; set; }
		[Display(Name = "AmountDue")]
		[DataType(DataType.Currency)]
		public decimal? AmountDue_1 { get; set; }
		[Display(Name = "DueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate_1 { get; set; }
		[Display(Name = "WebGUID")]
        [MaxLength(50)]
		public string WebGUID_1 { get; set; }
		[Display(Name = "IsFullyPaid")]
		public bool? IsFullyPaid_1 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LucChargeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "LucChargeFK")]
		public int? LucChargeFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "AmountDue")]
		[DataType(DataType.Currency)]
		public decimal? AmountDue_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate_2 { get; set; }
		[Display(Name = "WebGUID")]
	    [MaxLength(50)]
		public string WebGUID_2 { get; set; }
		[Display(Name = "IsFullyPaid")]
		public bool? IsFullyPaid_2 { get; set; }

		// Generic Search Functions - Database Agnostic
		private string _SysDataSP = ConfigurationManager.AppSettings["SysDataSP"].Split('|')[15];
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		#if REPEAT // built in LucBilling_Search.cs
		public string Search()
		{
			return SysDataSP + "spGet" + typeof(LucBilling).Name + "_Search " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
			", " + Utils.valNull(EntryID_1.ToString(), isNum: true) + ", " + Utils.valNull(EntryID_2.ToString(), isNum: true) + 
			", " + Utils.valNull(LucChargeFK_1.ToString(), isNum: true) + ", " + Utils.valNull(LucChargeFK_2.ToString(), isNum: true) + 
			", " + Utils.valNull(AmountDue_1.HasValue ? AmountDue_1.Value.ToString(CultureInfo.InvariantCulture) : "", isNum: true) + ", " + Utils.valNull(AmountDue_2.HasValue ? AmountDue_2.Value.ToString(CultureInfo.InvariantCulture) : "", isNum: true) + 
			", " + Utils.valNull(DueDate_1.ToDateString()) + ", " + Utils.valNull(DueDate_2.ToDateString()) + 
			", " + Utils.valNull(WebGUID_1) + ", " + Utils.valNull(IsFullyPaid_1.ToString(), isNum: true) 
			;
		}
		#endif
	} // Class End
}
