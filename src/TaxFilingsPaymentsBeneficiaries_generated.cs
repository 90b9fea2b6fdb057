#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Linq;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Globalization;
	using Newtonsoft.Json;
	using System.Net.Http;
	using System.Net.Http.Headers;
	using ErpWeb.Services.MyCode;
	using ErpWeb.Services.Models;
 
	
	
	// Generated from the file: ErpWeb.Services\Models\TaxFilingsPaymentsBeneficiaries.cs


	// Generated from the file: ErpWeb.Services\Models\TaxFilingsPaymentsBeneficiaries.cs

	[System.ComponentModel.DataAnnotations.Schema.Table("tbTaxFilingsPaymentsBeneficiaries", Schema="dbo")]
	public partial class TaxFilingsPaymentsBeneficiaries
	{
		public TaxFilingsPaymentsBeneficiaries()
		{
		}
	
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[Display(Name="Id")]
		public int EntryID { get; set; }
 
		[Display(Name="Tax Filing Payments")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required()]
		[ForeignKey("TaxFilingPaymentsTaxFilingPaymentsFK")]
		public int TaxFilingPaymentsFK { get; set; }
	
		[Display(Name="Beneficiary")]
		[Required()]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int Beneficiary { get; set; }
	
		[Required()]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name="Amount")]
		public decimal Amount { get; set; }
	
		[Display(Name="Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> CreatedBy { get; set; }
	
		[Display(Name="Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
		[DataType(DataType.Date)]
		public Nullable<System.DateTime> CreatedOn { get; set; }
	
		[Display(Name="Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> UpdatedBy { get; set; }
	
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
		[DataType(DataType.Date)]
		[Display(Name="Updated On")]
		public Nullable<System.DateTime> UpdatedOn { get; set; }
	
		[Required()]
		[Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }
	
		[System.Web.Mvc.HiddenInput()]
		[Display(Name="Sys Row Version")]
		public long SysRowVersion { get; set; }
	
		[Display(Name="Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
	
		private static string sysDataSP = "prSysTaxFilingsPaymentsBeneficiaries";
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

		private static string EscapeLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
		   return "" + 
			SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
			"', @SessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + 
			"', @Search = '" + EscapeLiteral(search) + 
			"', @PageNo = '" + pageNo.ToString(CultureInfo.InvariantCulture) + 
			"', @PageSize = '" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
		}
	
		public static string RowFirst(int id, string search = "")
		{
		   return "" + 
			SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
			"', @SessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + 
			"', @Search = '" + EscapeLiteral(search) + 
			 "', @RowFirst = '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
	
		public static string RowLast(int id, string search = "")
		{
		   return "" + 
			SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
			"', @SessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + 
			"', @Search = '" + EscapeLiteral(search) + 
			 "', @RowLast = '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
	
		public static string RowPrevious(int id, string search = "")
		{
		   return "" + 
			SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
			"', @SessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + 
			"', @Search = '" + EscapeLiteral(search) + 
			 "', @RowPrevious = '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
	
		public static string RowNext(int id, string search = "")
		{
		   return "" + 
			SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
			"', @SessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + 
			"', @Search = '" + EscapeLiteral(search) + 
			 "', @RowNext = '" + id.ToString(CultureInfo.InvariantCulture) + "'";
		}
	
		/* END - Sp Methods*/

				
		#region " Section: " +  New / Changed child relationships			
		/* Child Relationships*/
		// Relationship : FK_tbTaxFilingsPaymentsBeneficiaries_tbTaxFilingPayments		
		private TaxFilingPayments taxFilingPayments;
		[ForeignKey("TaxFilingPaymentsFK")]
		[InverseProperty("TaxFilingsPaymentsBeneficiariesTaxFilingPaymentsFKs")]
		public virtual TaxFilingPayments TaxFilingPaymentsTaxFilingPaymentsFK
		{
			get { 
			if (taxFilingPayments == null)
			{
				taxFilingPayments = DTO.TaxFilingPayments("SELECT * FROM tbTaxFilingPayments WHERE EntryID = " + TaxFilingPaymentsFK.ToString()).Result.FirstOrDefault();
			}
			return taxFilingPayments; }	
		}
	
		// Relationship : FK_tbTaxFilingsPaymentsBeneficiaries_tbTaxPayer		
		private TaxPayer taxPayer;
		[ForeignKey("Beneficiary")]
		[InverseProperty("TaxFilingsPaymentsBeneficiariesBeneficiarys")]
		public virtual TaxPayer TaxPayerBeneficiary
		{
			get { 
			if (taxPayer == null)
			{
				
				taxPayer = DTO.TaxPayer("SELECT * FROM tbTaxPayer WHERE EntryID = " + Beneficiary.ToString()).Result.FirstOrDefault();
			}
			return taxPayer; }	
		}
	

	
		
		#endregion
		/* END OF: New / Changed child relationships ************************************/
	}
	
	// Generated from the file: ErpWeb.Services\Models\TaxFilingsPaymentsBeneficiaries.cs

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxFilingsPaymentsBeneficiaries_Search
	{
	
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		public Nullable<int> EntryID_1 { get; set; }        
	
		[Display(Name="TaxFilingPaymentsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> TaxFilingPaymentsFK_1 { get; set; }        
	
		[Display(Name="Beneficiary")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> Beneficiary_1 { get; set; }        
	
		[Display(Name="Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public Nullable<decimal> Amount_1 { get; set; }        
	
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> EntryID_2 { get; set; }
		         

		[GenericCompare(CompareToPropertyName = "TaxFilingPaymentsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="TaxFilingPaymentsFK")]
		public Nullable<int> TaxFilingPaymentsFK_2 { get; set; }
		         

		[Display(Name="Beneficiary")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Beneficiary_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> Beneficiary_2 { get; set; }
		         

		[Display(Name="Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<decimal> Amount_2 { get; set; }
		
		private string sysDataSP = "prSysTaxFilingsPaymentsBeneficiaries";
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

		#if REPEAT // built in TaxFilingsPaymentsBeneficiaries_Search.cs
		public string Search()
		{
			return "" + 
				SysDataSP + " @UserId = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
				"', @SessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + 
					"', @EntryID_1 = '" + Utils.valNull(this.EntryID_1.ToString(), true) + 
					"', @EntryID_2 = '" + Utils.valNull(this.EntryID_2.ToString(), true) +
					"', @TaxFilingPaymentsFK_1 = '" + Utils.valNull(this.TaxFilingPaymentsFK_1.ToString(), true) + 
					"', @TaxFilingPaymentsFK_2 = '" + Utils.valNull(this.TaxFilingPaymentsFK_2.ToString(), true) + 
					"', @Beneficiary_1 = '" + Utils.valNull(this.Beneficiary_1.ToString(), true) + 
					"', @Beneficiary_2 = '" + Utils.valNull(this.Beneficiary_2.ToString(), true) +
					"', @Amount_1 = '" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
					"', @Amount_2 = " + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
		}
		public TaxFilingsPaymentsBeneficiaries_Search()
		{
		}
		#endif
	}
	
}
#pragma warning restore 1591
