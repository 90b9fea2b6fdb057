using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema; 
using System.Web.Mvc;
using System.Net.Http;
using Newtonsoft.Json;
using System.Data.SqlClient;
using ErpWeb.Services.Controllers;
using System.Globalization; 
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbTaxAuditProcessingPaymentsBeneficiaries", Schema = "dbo")]
	public partial class TaxAuditProcessingPaymentsBeneficiaries
	{
		private int _EntryID;

		[Key()]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{ 
			get { return _EntryID; }
			set { _EntryID = value; }
		}

		private int _TaxAuditProcessingPaymentsFK;

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Tax Audit Processing Payments")]
		[ForeignKey("TaxAuditProcessingPaymentsTaxAuditProcessingPaymentsFK")]
		public int TaxAuditProcessingPaymentsFK
		{ 
			get { return _TaxAuditProcessingPaymentsFK; }
			set { _TaxAuditProcessingPaymentsFK = value; }
		}

		private int _Beneficiary;

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Beneficiary")]
		public int Beneficiary
		{ 
			get { return _Beneficiary; }
			set { _Beneficiary = value; }
		}

		private decimal _Amount;

		[Required]
		[Display(Name = "Amount")]
		[DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal Amount
		{ 
			get { return _Amount; }
			set { _Amount = value; }
		}

		private int? _CreatedBy;

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{ 
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}

		private DateTime? _CreatedOn;

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn
		{ 
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}

		private int? _UpdatedBy;

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{ 
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}

		private DateTime? _UpdatedOn;

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
		{ 
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}

		private bool _IsDeleted;

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted
		{ 
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}

		private long _SysRowVersion;

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion
		{ 
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}

		private string _SysRef;

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{ 
			get { return _SysRef; }
			set { _SysRef = value; }
		}


		private TaxAuditProcessingPayments _TaxAuditProcessingPaymentsTaxAuditProcessingPaymentsFK; 

		[InverseProperty("TaxAuditProcessingPaymentsBeneficiariesTaxAuditProcessingPaymentsFKs")]
		[ForeignKey("TaxAuditProcessingPaymentsFK")]
		public virtual TaxAuditProcessingPayments TaxAuditProcessingPaymentsTaxAuditProcessingPaymentsFK
		{
			get
			{
				return _TaxAuditProcessingPaymentsTaxAuditProcessingPaymentsFK ?? (_TaxAuditProcessingPaymentsTaxAuditProcessingPaymentsFK = DTO.TaxAuditProcessingPayments("SELECT * FROM tbTaxAuditProcessingPayments WHERE EntryID=" + TaxAuditProcessingPaymentsFK.ToString()).Result.FirstOrDefault());
			}
		}

		private TaxPayer _TaxPayerBeneficiary; 

		[InverseProperty("TaxAuditProcessingPaymentsBeneficiariesBeneficiarys")]
		[ForeignKey("Beneficiary")]
		public virtual TaxPayer TaxPayerBeneficiary
		{
			get
			{
				return _TaxPayerBeneficiary ?? (_TaxPayerBeneficiary = DTO.TaxPayer($"TaxPayerID={Beneficiary.ToString()}").Result.FirstOrDefault());
			}
		}


		#region Sys

		public static string SysDataSP { private get; set; } = "dbo.tb_TaxAuditProcessingPaymentsBeneficiaries_rest";

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{ 
			return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @SearchText={Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.cs
		public static string RowFirst(int id, string search = "")
		{ 
			return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @SearchText={Utils.valNull(search)}, @FirstEntryID={id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.cs
		public static string RowLast(int id, string search = "")
		{ 
			return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @SearchText={Utils.valNull(search)}, @LastEntryID={id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.cs
		public static string RowPrevious(int id, string search = "")
		{ 
			return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @SearchText={Utils.valNull(search)}, @PreviousToEntryID={id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries.cs
		public static string RowNext(int id, string search = "")
		{ 
			return $"EXEC {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @SearchText={Utils.valNull(search)}, @NextToEntryID={id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		#endregion Sys

	}

}
