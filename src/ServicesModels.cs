using System.Linq;
using System.Globalization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Loan_Search
	{
		#if REPEAT // built in Loan_Search.cs
		public int? EntryID_1 { get; set; }
		public int? BankNameFK_1 { get; set; }
		public int? FacilityTypeFK_1 { get; set; }
		public int? DaysTenor_1 { get; set; }
		public int? GracePeriod_1 { get; set; }
		public decimal? LoanAmount_1 { get; set; }
		public DateTime? DateGranted_1 { get; set; }
		public DateTime? DateDrawn_1 { get; set; }
		public DateTime? DateRepaymentStart_1 { get; set; }
		public DateTime? MaturityDate_1 { get; set; }
		public decimal? InterestRate_1 { get; set; }
		public decimal? UpfrontCharges_1 { get; set; }
		public int? RepaymentFrequencyFK_1 { get; set; }
		public int? LoanPrincipalPostingFK_1 { get; set; }
		public int? LoanRepaymentPostingFK_1 { get; set; }
		public int? LoanInterestPostingFK_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? BankNameFK_2 { get; set; }
		public int? FacilityTypeFK_2 { get; set; }
		public int? DaysTenor_2 { get; set; }
		public int? GracePeriod_2 { get; set; }
		public decimal? LoanAmount_2 { get; set; }
		public DateTime? DateGranted_2 { get; set; }
		public DateTime? DateDrawn_2 { get; set; }
		public DateTime? DateRepaymentStart_2 { get; set; }
		public DateTime? MaturityDate_2 { get; set; }
		public decimal? InterestRate_2 { get; set; }
		public decimal? UpfrontCharges_2 { get; set; }
		public int? RepaymentFrequencyFK_2 { get; set; }
		public int? LoanPrincipalPostingFK_2 { get; set; }
		public int? LoanRepaymentPostingFK_2 { get; set; }
		public int? LoanInterestPostingFK_2 { get; set; }
		public string Notes_2 { get; set; }
		private string SysDataSP = "crudSysDataLoan";
		#endif

		public Loan_Search()
		{

		}

		#if REPEAT // built in Loan_Search.cs
		public string Search()
		{
			return "Exec " + SysDataSP + " @Stmt='R10'" +
				",@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				(BankNameFK_1 == null ? "" : ",@BankNameFK_1 = " + Utils.valNull(BankNameFK_1.ToString(), true)) +
				(BankNameFK_2 == null ? "" : ",@BankNameFK_2 = " + Utils.valNull(BankNameFK_2.ToString(), true)) +
				(FacilityTypeFK_1 == null ? "" : ",@FacilityTypeFK_1 = " + Utils.valNull(FacilityTypeFK_1.ToString(), true)) +
				(FacilityTypeFK_2 == null ? "" : ",@FacilityTypeFK_2 = " + Utils.valNull(FacilityTypeFK_2.ToString(), true)) +
				(DaysTenor_1 == null ? "" : ",@DaysTenor_1 = " + Utils.valNull(DaysTenor_1.ToString(), true)) +
				(DaysTenor_2 == null ? "" : ",@DaysTenor_2 = " + Utils.valNull(DaysTenor_2.ToString(), true)) +
				(GracePeriod_1 == null ? "" : ",@GracePeriod_1 = " + Utils.valNull(GracePeriod_1.ToString(), true)) +
				(GracePeriod_2 == null ? "" : ",@GracePeriod_2 = " + Utils.valNull(GracePeriod_2.ToString(), true)) +
				(LoanAmount_1 == null ? "" : ",@LoanAmount_1 = " + Utils.valNull(LoanAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(LoanAmount_2 == null ? "" : ",@LoanAmount_2 = " + Utils.valNull(LoanAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(DateGranted_1 == null ? "" : ",@DateGranted_1 = " + Utils.valNull(Utils.ToDateString(DateGranted_1))) +
				(DateGranted_2 == null ? "" : ",@DateGranted_2 = " + Utils.valNull(Utils.ToDateString(DateGranted_2))) +
				(DateDrawn_1 == null ? "" : ",@DateDrawn_1 = " + Utils.valNull(Utils.ToDateString(DateDrawn_1))) +
				(DateDrawn_2 == null ? "" : ",@DateDrawn_2 = " + Utils.valNull(Utils.ToDateString(DateDrawn_2))) +
				(DateRepaymentStart_1 == null ? "" : ",@DateRepaymentStart_1 = " + Utils.valNull(Utils.ToDateString(DateRepaymentStart_1))) +
				(DateRepaymentStart_2 == null ? "" : ",@DateRepaymentStart_2 = " + Utils.valNull(Utils.ToDateString(DateRepaymentStart_2))) +
				(MaturityDate_1 == null ? "" : ",@MaturityDate_1 = " + Utils.valNull(Utils.ToDateString(MaturityDate_1))) +
				(MaturityDate_2 == null ? "" : ",@MaturityDate_2 = " + Utils.valNull(Utils.ToDateString(MaturityDate_2))) +
				(InterestRate_1 == null ? "" : ",@InterestRate_1 = " + Utils.valNull(InterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(InterestRate_2 == null ? "" : ",@InterestRate_2 = " + Utils.valNull(InterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(UpfrontCharges_1 == null ? "" : ",@UpfrontCharges_1 = " + Utils.valNull(UpfrontCharges_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(UpfrontCharges_2 == null ? "" : ",@UpfrontCharges_2 = " + Utils.valNull(UpfrontCharges_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(RepaymentFrequencyFK_1 == null ? "" : ",@RepaymentFrequencyFK_1 = " + Utils.valNull(RepaymentFrequencyFK_1.ToString(), true)) +
				(RepaymentFrequencyFK_2 == null ? "" : ",@RepaymentFrequencyFK_2 = " + Utils.valNull(RepaymentFrequencyFK_2.ToString(), true)) +
				(LoanPrincipalPostingFK_1 == null ? "" : ",@LoanPrincipalPostingFK_1 = " + Utils.valNull(LoanPrincipalPostingFK_1.ToString(), true)) +
				(LoanPrincipalPostingFK_2 == null ? "" : ",@LoanPrincipalPostingFK_2 = " + Utils.valNull(LoanPrincipalPostingFK_2.ToString(), true)) +
				(LoanRepaymentPostingFK_1 == null ? "" : ",@LoanRepaymentPostingFK_1 = " + Utils.valNull(LoanRepaymentPostingFK_1.ToString(), true)) +
				(LoanRepaymentPostingFK_2 == null ? "" : ",@LoanRepaymentPostingFK_2 = " + Utils.valNull(LoanRepaymentPostingFK_2.ToString(), true)) +
				(LoanInterestPostingFK_1 == null ? "" : ",@LoanInterestPostingFK_1 = " + Utils.valNull(LoanInterestPostingFK_1.ToString(), true)) +
				(LoanInterestPostingFK_2 == null ? "" : ",@LoanInterestPostingFK_2 = " + Utils.valNull(LoanInterestPostingFK_2.ToString(), true)) +
				(Notes_1 == null ? "" : ",@Notes_1 = " + Utils.valNull(Notes_1));
		}
		#endif
	}
	[Table("tbLoanPurpose", Schema = "dbo")]
	public class LoanPurpose
	{
		public int EntryID { get; set; }
		public string LoanPurposeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public int? PayItemFK { get; set; }
		public string SysRef { get; set; }

		public string _ModelName { get { return "LoanPurpose"; } }
		public string _TableName { get { return "tbLoanPurpose"; } }
		public string _SelectSQL { get { return "SELECT * FROM viLoanPurpose WHERE EntryID=@@ where-cond order-by"; } }


		private PayItem K;
		private static string SysDataSP = "crudSysDataLoan";

		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("&", ", ").Replace("=", "?").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", "?").Replace("{\"", "{").Replace("\":", "':").Replace("\"\"", "null");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			string parms = "?" +
				(EntryID < 1 ? "EntryID=0&" : "EntryID=" + EntryID.ToString() + "&") +
				(string.IsNullOrEmpty(LoanPurposeName) ? "LoanPurposeName=&" : "LoanPurposeName=" + LoanPurposeName + "&") +
				(CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
				(CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
				(UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(PayItemFK == null ? "" : withParents ? "PayItemPayItemFK=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&" : "PayItemFK=" + PayItemFK.ToString() + "&") +
				(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
				"endline=.oOo.";
			return parms;
		}
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
					.Replace("?", "").Replace("endline=.oOo.", "").Replace("&", "");
		}

		[InverseProperty("LoanPurposePayItemFKs")]
		[ForeignKey("PayItemFK")]
		public virtual PayItem PayItemPayItemFK
		{
			get
			{
				return PayItemFK == null ? null : K ?? (K = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID=" + PayItemFK.ToString()).FirstOrDefault());
			}
		}


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " @Stmt='R10'" +
				",@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				" ,@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				" ,@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Stmt='R10'" +
				",@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				" ,@firstRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Stmt='R10'" +
				",@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				" ,@lastRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Stmt='R10'" +
				",@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				" ,@previousRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Stmt='R10'" +
				",@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				",@Search=" + Utils.valNull(search) +
				" ,@nextRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public virtual async Task<ICollection<StaffLoanRequest>> StaffLoanRequestLoanPurposeFKs(string sqlFilter = "")
		{
			string search = sqlFilter;
			return await Task.FromResult<ICollection<StaffLoanRequest>>(DTO.StaffLoanRequest_X("SELECT * FROM tbStaffLoanRequest WHERE LoanPurposeFK=" + EntryID + (search.Length == 0 ? "" : " AND " + search)));
		}

	}

	public class LoanPurpose_Search
	{
		public int? EntryID_1 { get; set; }
		public string LoanPurposeName_1 { get; set; }
		public int? PayItemFK_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string LoanPurposeName_2 { get; set; }
		public int? PayItemFK_2 { get; set; }
		private string SysDataSP = "crudSysDataLoan";

		public LoanPurpose_Search()
		{

		}

		public string Search()
		{
			return "Exec " + SysDataSP + " @Stmt='R10'" +
				",@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
				(EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				(LoanPurposeName_1 == null ? "" : ",@LoanPurposeName_1 = " + Utils.valNull(LoanPurposeName_1)) +
				(PayItemFK_1 == null ? "" : ",@PayItemFK_1 = " + Utils.valNull(PayItemFK_1.ToString(), true)) +
				(PayItemFK_2 == null ? "" : ",@PayItemFK_2 = " + Utils.valNull(PayItemFK_2.ToString(), true));
		}
	}
}
