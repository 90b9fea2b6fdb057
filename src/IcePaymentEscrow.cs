using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbIcePaymentEscrow", Schema = "dbo")]
	public class IcePaymentEscrow
	{
		public IcePaymentEscrow() { }
		
		public string _ModelName { get { return "IcePaymentEscrow"; } }
		public string _TableName { get { return "tbIcePaymentEscrow"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbIcePaymentEscrow"; } }
		
		private static string sysDataSP = "sp_data";
		public static string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		public override string ToString() { return ToStringUrlParameters().Replace(@"\","%5C").Replace("\n","?").Replace("&",""); }
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"\","%5C").Replace("\n","?").Replace(@"\","%5C").Replace("0 OR ","").Replace("SELECT * FROM","");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				(EntryID < 1 ? "" : 
					"EntryID=" + EntryID.ToString() + "&") +
				(IcePaymentFK < 1 ? "" : withParents
					? "IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&"
					: "IcePaymentIcePaymentFK=" + IcePaymentFK.ToString() + "&") +
				(BeneficiaryFK < 1 ? "" : withParents
					? "CustomerBeneficiaryFK=" + CustomerBeneficiaryFK.ToStringUrlParameters(withParents) + "&"
					: "CustomerBeneficiaryFK=" + BeneficiaryFK.ToString() + "&") +
				"ExpectedDisbursementDate=" + ExpectedDisbursementDate.ToString() + "&" +
				(!ProcessingFee.HasValue ? "" : 
					"ProcessingFee=" + ProcessingFee.ToString() + "&") +
				(String.IsNullOrEmpty(EscrowReferenceGuid) ? "" : 
					"EscrowReferenceGuid=" + EscrowReferenceGuid + "&") +
				"IsAgreeWithTC=" + IsAgreeWithTC.ToString() + "&" +
				(!ActualDisbursementDate.HasValue ? "" : 
					"ActualDisbursementDate=" + ActualDisbursementDate.ToString() + "&") +
				(!IceCheckFK.HasValue ? "" : withParents
					? "IceCheckIceCheckFK=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "&"
					: "IceCheckIceCheckFK=" + IceCheckFK.ToString() + "&") +
				"IsDisputed=" + IsDisputed.ToString() + "&" +
				(!CreatedBy.HasValue ? "" : 
					"CreatedBy=" + CreatedBy.ToString() + "&") +
				(!CreatedOn.HasValue ? "" : 
					"CreatedOn=" + CreatedOn.ToString() + "&") +
				(!UpdatedBy.HasValue ? "" : 
					"UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(!UpdatedOn.HasValue ? "" : 
					"UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : 
					"SysRef=" + SysRef + "&") +
				"";
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}

		public int EntryID { get; set; }
		public int IcePaymentFK { get; set; }
		public int BeneficiaryFK { get; set; }
		public DateTime ExpectedDisbursementDate { get; set; }
		public decimal? ProcessingFee { get; set; }
		public string EscrowReferenceGuid { get; set; }
		public bool IsAgreeWithTC { get; set; }
		public DateTime? ActualDisbursementDate { get; set; }
		public int? IceCheckFK { get; set; }
		public bool IsDisputed { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		public virtual async Task<ICollection<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachmentIcePaymentEscrowFKs(string sqlFilter = "")
		{
			return DTO.IcePaymentEscrowAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbIcePaymentEscrowAttachment] WHERE IcePaymentEscrowFK=@EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
		private IcePayment icePayment;
		[ForeignKey("IcePaymentFK")]
		[InverseProperty("IcePaymentEscrowIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK
		{
			get
			{
				return IcePaymentFK < 1 ? null : (icePayment
					= icePayment ?? DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK.ToString()).FirstOrDefault());
			}
		}
		private Customer beneficiary;
		[ForeignKey("BeneficiaryFK")]
		[InverseProperty("IcePaymentEscrowBeneficiaryFKs")]
		public virtual Customer CustomerBeneficiaryFK
		{
			get
			{
				return BeneficiaryFK < 1 ? null : (beneficiary
					= beneficiary ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + BeneficiaryFK.ToString()).FirstOrDefault());
			}
		}
		private IceCheck iceCheck;
		[ForeignKey("IceCheckFK")]
		[InverseProperty("IcePaymentEscrowIceCheckFKs")]
		public virtual IceCheck IceCheckIceCheckFK
		{
			get
			{
				return !IceCheckFK.HasValue ? null : (iceCheck
					= iceCheck ?? DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID=" + IceCheckFK.ToString()).FirstOrDefault());
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + IcePaymentEscrow.SysDataSP +
				" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
				", @FilterWhereClause=" + Utils.valNull(search) +
				", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + IcePaymentEscrow.SysDataSP +
				" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
				", @FilterWhereClause=" + Utils.valNull(search) + ", @Row=1" +
				", @I=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + IcePaymentEscrow.SysDataSP +
				" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
				", @FilterWhereClause=" + Utils.valNull(search) + ", @Row=2" +
				", @I=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + IcePaymentEscrow.SysDataSP +
				" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
				", @FilterWhereClause=" + Utils.valNull(search) + ", @Row=3" +
				", @I=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + IcePaymentEscrow.SysDataSP +
				" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
				", @FilterWhereClause=" + Utils.valNull(search) + ", @Row=4" +
				", @I=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public int AccountPaidIntoFK { get; set; }
		public decimal AmountPaid { get; set; }
		public DateTime? ApiCheckDate { get; set; }
		public DateTime? ApiConfirmedDate { get; set; }
		public decimal? BalanceFromBank { get; set; }
		public int BankPaidIntoFK { get; set; }
		public string BankUniqueID { get; set; }
		public string Clientname { get; set; }
		public int? CurrencyFK { get; set; }
		private Currency currency;
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				return !CurrencyFK.HasValue ? null : (currency
					= currency ?? DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault());
			}
		}
		public int? CustomerMandateFK { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public int? Eid { get; set; }
		public int? IppFundingAccountFK { get; set; }
		public bool IsWithdrawal { get; set; }
		public int ObjectsFK { get; set; }
		public int? PayerAccountFK { get; set; }
		public int? PayerFK { get; set; }
		public DateTime PaymentDate { get; set; }
		public int PaymentModeFK { get; set; }
		public string PaymentReference { get; set; }
		public int? PostedBy { get; set; }
		public string ipAddress { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class IcePaymentEscrow_Search
	{
		#if REPEAT // built in IcePaymentEscrow_Search.cs
		public int? EntryID_1 { get; set; }
		public int? IcePaymentFK_1 { get; set; }
		public int? BeneficiaryFK_1 { get; set; }
		public DateTime? ExpectedDisbursementDate_1 { get; set; }
		public decimal? ProcessingFee_1 { get; set; }
		public string EscrowReferenceGuid_1 { get; set; }
		public bool? IsAgreeWithTC_1 { get; set; }
		public DateTime? ActualDisbursementDate_1 { get; set; }
		public int? IceCheckFK_1 { get; set; }
		public bool? IsDisputed_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? IcePaymentFK_2 { get; set; }
		public int? BeneficiaryFK_2 { get; set; }
		public DateTime? ExpectedDisbursementDate_2 { get; set; }
		public decimal? ProcessingFee_2 { get; set; }
		public string EscrowReferenceGuid_2 { get; set; }
		public bool? IsAgreeWithTC_2 { get; set; }
		public DateTime? ActualDisbursementDate_2 { get; set; }
		public int? IceCheckFK_2 { get; set; }
		public bool? IsDisputed_2 { get; set; }
		#endif
		
		private string sysDataSP = "sp_data";
		public string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		public string Search()
		{
			return "EXEC " + SysDataSP +
				" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +
				(!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull((EntryID_1).ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull((EntryID_2).ToString(), true)) +
				(!IcePaymentFK_1.HasValue ? "" : ", @IcePaymentFK_1=" + Utils.valNull((IcePaymentFK_1).ToString(), true)) +
				(!IcePaymentFK_2.HasValue ? "" : ", @IcePaymentFK_2=" + Utils.valNull((IcePaymentFK_2).ToString(), true)) +
				(!BeneficiaryFK_1.HasValue ? "" : ", @BeneficiaryFK_1=" + Utils.valNull((BeneficiaryFK_1).ToString(), true)) +
				(!BeneficiaryFK_2.HasValue ? "" : ", @BeneficiaryFK_2=" + Utils.valNull((BeneficiaryFK_2).ToString(), true)) +
				(!ExpectedDisbursementDate_1.HasValue ? "" : ", @ExpectedDisbursementDate_1=" + Utils.valNull(Utils.ToDateString(ExpectedDisbursementDate_1))) +
				(!ExpectedDisbursementDate_2.HasValue ? "" : ", @ExpectedDisbursementDate_2=" + Utils.valNull(Utils.ToDateString(ExpectedDisbursementDate_2))) +
				(!ProcessingFee_1.HasValue ? "" : ", @ProcessingFee_1=" + Utils.valNull((ProcessingFee_1)?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(!ProcessingFee_2.HasValue ? "" : ", @ProcessingFee_2=" + Utils.valNull((ProcessingFee_2)?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(EscrowReferenceGuid_1 == null ? "" : ", @EscrowReferenceGuid_1=" + Utils.valNull((EscrowReferenceGuid_1).ToString(), false)) +
				(!IsAgreeWithTC_1.HasValue ? "" : ", @IsAgreeWithTC_1=" + Utils.valNull((IsAgreeWithTC_1).ToString(), true)) +
				(!ActualDisbursementDate_1.HasValue ? "" : ", @ActualDisbursementDate_1=" + Utils.valNull(Utils.ToDateString(ActualDisbursementDate_1))) +
				(!ActualDisbursementDate_2.HasValue ? "" : ", @ActualDisbursementDate_2=" + Utils.valNull(Utils.ToDateString(ActualDisbursementDate_2))) +
				(!IceCheckFK_1.HasValue ? "" : ", @IceCheckFK_1=" + Utils.valNull((IceCheckFK_1).ToString(), true)) +
				(!IceCheckFK_2.HasValue ? "" : ", @IceCheckFK_2=" + Utils.valNull((IceCheckFK_2).ToString(), true)) +
				(!IsDisputed_1.HasValue ? "" : ", @IsDisputed_1=" + Utils.valNull((IsDisputed_1).ToString(), true)) +
				"";
		}
	}
}
