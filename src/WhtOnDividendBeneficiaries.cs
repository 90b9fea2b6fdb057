using System.Linq;
using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	// tbWhtOnDividend

	public partial class WhtOnDividend_Search
	{
		private string _Sys_NView = "COALESCE(vwWhtOnDividend.EntryID, CAST(-999 AS INT)) AS EntryID, vwWhtOnDividend.WhtDeductionFK, vwWhtOnDividend.CompanyNotificationDate, vwWhtOnDividend.DividendDeclaredBy, vwWhtOnDividend.Shareholding, vwWhtOnDividend.StartPeriod, vwWhtOnDividend.EndPeriod, vwWhtOnDividend.DividendAmount, vwWhtOnDividend.DividendPaymentDate, vwWhtOnDividend.Registrar, vwWhtOnDividend.WhtDeducted, vwWhtOnDividend.CreatedBy, vwWhtOnDividend.CreatedOn, vwWhtOnDividend.UpdatedBy, vwWhtOnDividend.UpdatedOn, vwWhtOnDividend.IsDeleted, vwWhtOnDividend.SysRowVersion, CAST(vwWhtOnDividend.EntryID AS VARCHAR) AS SysRef";
		public WhtOnDividend_Search() { }


		public string Search()
		{
			return "EXEC " + SysDataSP + "_Search " +
				"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(WhtDeductionFK_1 == null ? "" : ", @WhtDeductionFK_1=" + Utils.valNull(WhtDeductionFK_1.ToString(), true)) +
				(WhtDeductionFK_2 == null ? "" : ", @WhtDeductionFK_2=" + Utils.valNull(WhtDeductionFK_2.ToString(), true)) +
				(DividendDeclaredBy_1 == null ? "" : ", @DividendDeclaredBy_1=" + Utils.valNull(DividendDeclaredBy_1.ToString(), true)) +
				(DividendDeclaredBy_2 == null ? "" : ", @DividendDeclaredBy_2=" + Utils.valNull(DividendDeclaredBy_2.ToString(), true)) +
				(Shareholding_1 == null ? "" : ", @Shareholding_1=" + Utils.valNull(Shareholding_1.ToString(), true)) +
				(Shareholding_2 == null ? "" : ", @Shareholding_2=" + Utils.valNull(Shareholding_2.ToString(), true)) +
				(StartPeriod_1 == null ? "" : ", @StartPeriod_1=" + Utils.valNull(Utils.ToDateString(StartPeriod_1))) +
				(StartPeriod_2 == null ? "" : ", @StartPeriod_2=" + Utils.valNull(Utils.ToDateString(StartPeriod_2))) +
				(EndPeriod_1 == null ? "" : ", @EndPeriod_1=" + Utils.valNull(Utils.ToDateString(EndPeriod_1))) +
				(EndPeriod_2 == null ? "" : ", @EndPeriod_2=" + Utils.valNull(Utils.ToDateString(EndPeriod_2))) +
				(DividendAmount_1 == null ? "" : ", @DividendAmount_1=" + Utils.valNull(DividendAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(DividendAmount_2 == null ? "" : ", @DividendAmount_2=" + Utils.valNull(DividendAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(DividendPaymentDate_1 == null ? "" : ", @DividendPaymentDate_1=" + Utils.valNull(Utils.ToDateString(DividendPaymentDate_1))) +
				(DividendPaymentDate_2 == null ? "" : ", @DividendPaymentDate_2=" + Utils.valNull(Utils.ToDateString(DividendPaymentDate_2))) +
				(Registrar_1 == null ? "" : ", @Registrar_1=" + Utils.valNull(Registrar_1.ToString(), true)) +
				(Registrar_2 == null ? "" : ", @Registrar_2=" + Utils.valNull(Registrar_2.ToString(), true)) +
				(WhtDeducted_1 == null ? "" : ", @WhtDeducted_1=" + Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(WhtDeducted_2 == null ? "" : ", @WhtDeducted_2=" + Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				;
		}
	}

	// tbWhtOnDividendBeneficiaries

	[Table("tbWhtOnDividendBeneficiaries", Schema = "dbo")]
	public partial class WhtOnDividendBeneficiaries
	{
		private static string _Sys_NView = "COALESCE(vwWhtOnDividendBeneficiaries.EntryID, CAST(-999 AS INT)) AS EntryID, vwWhtOnDividendBeneficiaries.WhtOnDividendFK, vwWhtOnDividendBeneficiaries.Beneficiary, vwWhtOnDividendBeneficiaries.StateOfResidence, vwWhtOnDividendBeneficiaries.DividendAmount, vwWhtOnDividendBeneficiaries.WhtDeducted, vwWhtOnDividendBeneficiaries.BillDetailsFK, vwWhtOnDividendBeneficiaries.CreatedBy, vwWhtOnDividendBeneficiaries.CreatedOn, vwWhtOnDividendBeneficiaries.UpdatedBy, vwWhtOnDividendBeneficiaries.UpdatedOn, vwWhtOnDividendBeneficiaries.IsDeleted, vwWhtOnDividendBeneficiaries.SysRowVersion, CAST(vwWhtOnDividendBeneficiaries.EntryID AS VARCHAR) AS SysRef";
		public string _ModelName { get { return "WhtOnDividendBeneficiaries"; } }
		public string _TableName { get { return "tbWhtOnDividendBeneficiaries"; } }
		public string _SelectSQL { get { return "SELECT tbWhtOnDividendBeneficiaries.EntryID, tbWhtOnDividendBeneficiaries.WhtOnDividendFK, tbWhtOnDividendBeneficiaries.Beneficiary, tbWhtOnDividendBeneficiaries.StateOfResidence, tbWhtOnDividendBeneficiaries.DividendAmount, tbWhtOnDividendBeneficiaries.WhtDeducted, tbWhtOnDividendBeneficiaries.BillDetailsFK, tbWhtOnDividendBeneficiaries.CreatedBy, tbWhtOnDividendBeneficiaries.CreatedOn, tbWhtOnDividendBeneficiaries.UpdatedBy, tbWhtOnDividendBeneficiaries.UpdatedOn, tbWhtOnDividendBeneficiaries.IsDeleted, tbWhtOnDividendBeneficiaries.SysRowVersion FROM dbo.tbWhtOnDividendBeneficiaries"; } }

		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("[", "{").Replace("]", "}").Replace("'", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("[", "{").Replace("]", "}").Replace(": Nothing", ": null").Replace(": ", ": \"").Replace("\n", "\",\n");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				(EntryID < 1 ? "@EntryID=null" : "@EntryID=" + EntryID.ToString() + "") +
				(WhtOnDividendFK < 1 ? "" : withParents ? ", @WhtOnDividendFK=" + WhtOnDividendWhtOnDividendFK.ToStringUrlParameters(withParents) : ", @WhtOnDividendFK=" + WhtOnDividendFK.ToString() + "") +
				(Beneficiary == null ? "" : withParents ? ", @Beneficiary=" + CustomerBeneficiary.ToStringUrlParameters(withParents) : ", @Beneficiary=" + Beneficiary.ToString() + "") +
				(StateOfResidence == null ? "" : withParents ? ", @StateOfResidence=" + AddressStateStateOfResidence.ToStringUrlParameters(withParents) : ", @StateOfResidence=" + StateOfResidence.ToString() + "") +
				(DividendAmount == null ? ", @DividendAmount=null" : ", @DividendAmount=" + DividendAmount.ToString() + "") +
				(WhtDeducted == null ? ", @WhtDeducted=null" : ", @WhtDeducted=" + WhtDeducted.ToString() + "") +
				(BillDetailsFK == null ? "" : withParents ? ", @BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) : ", @BillDetailsFK=" + BillDetailsFK.ToString() + "") +
				(CreatedBy == null ? ", @CreatedBy=null" : ", @CreatedBy=" + CreatedBy.ToString() + "") +
				(CreatedOn == null ? ", @CreatedOn=null" : ", @CreatedOn=" + CreatedOn.ToString() + "") +
				(UpdatedBy == null ? ", @UpdatedBy=null" : ", @UpdatedBy=" + UpdatedBy.ToString() + "") +
				(UpdatedOn == null ? ", @UpdatedOn=null" : ", @UpdatedOn=" + UpdatedOn.ToString() + "") +
				", @IsDeleted=" + IsDeleted.ToString() +
				", @SysRowVersion=" + SysRowVersion.ToString() +
				(string.IsNullOrEmpty(SysRef) ? ", @SysRef=null" : ", @SysRef=" + SysRef + "");
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace(", ", "").Replace("@", "");
		}

		//FKs [4]
		
		[InverseProperty("WhtOnDividendBeneficiariesWhtOnDividendFKs")]
		[ForeignKey("WhtOnDividendFK")]
		public virtual WhtOnDividend WhtOnDividendWhtOnDividendFK {
			get { return WhtOnDividendFK < 1 ? null : _WhtOnDividendWhtOnDividendFK == null ? _WhtOnDividendWhtOnDividendFK = DTO.WhtOnDividend_X("SELECT * FROM tbWhtOnDividend WHERE EntryID = " + WhtOnDividendFK.ToString()).FirstOrDefault() : _WhtOnDividendWhtOnDividendFK; }
		}
		private WhtOnDividend _WhtOnDividendWhtOnDividendFK;

		[ForeignKey("Beneficiary")]
		[InverseProperty("WhtOnDividendBeneficiariesBeneficiarys")]
		public virtual Customer CustomerBeneficiary {
			get { return Beneficiary == null ? null : _CustomerBeneficiary == null ? _CustomerBeneficiary = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + Beneficiary.ToString()).FirstOrDefault() : _CustomerBeneficiary; }
		}
		private Customer _CustomerBeneficiary;

		[ForeignKey("StateOfResidence")]
		[InverseProperty("WhtOnDividendBeneficiariesStateOfResidences")]
		public virtual AddressState AddressStateStateOfResidence {
			get { return StateOfResidence == null ? null : _AddressStateStateOfResidence == null ? _AddressStateStateOfResidence = DTO.AddressState_X("SELECT * FROM tbAddressState WHERE EntryID = " + StateOfResidence.ToString()).FirstOrDefault() : _AddressStateStateOfResidence; }
		}
		private AddressState _AddressStateStateOfResidence;

		[ForeignKey("BillDetailsFK")]
		[InverseProperty("WhtOnDividendBeneficiariesBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK {
			get { return BillDetailsFK == null ? null : _BillDetailsBillDetailsFK == null ? _BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault() : _BillDetailsBillDetailsFK; }
		}
		private BillDetails _BillDetailsBillDetailsFK;

		//end of FKs

		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "_Search @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "_Search @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryIDShift=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "_Search @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryIDShift=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "_Search @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryIDShift=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "_Search @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @EntryIDShift=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? Beneficiary { get; set; }
		public int? BillDetailsFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public decimal? DividendAmount { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public int? StateOfResidence { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public decimal? WhtDeducted { get; set; }
		public int WhtOnDividendFK { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	public partial class WhtOnDividendBeneficiaries_Search
	{
		private string _Sys_NView = "COALESCE(vwWhtOnDividendBeneficiaries.EntryID, CAST(-999 AS INT)) AS EntryID, vwWhtOnDividendBeneficiaries.WhtOnDividendFK, vwWhtOnDividendBeneficiaries.Beneficiary, vwWhtOnDividendBeneficiaries.StateOfResidence, vwWhtOnDividendBeneficiaries.DividendAmount, vwWhtOnDividendBeneficiaries.WhtDeducted, vwWhtOnDividendBeneficiaries.BillDetailsFK, vwWhtOnDividendBeneficiaries.CreatedBy, vwWhtOnDividendBeneficiaries.CreatedOn, vwWhtOnDividendBeneficiaries.UpdatedBy, vwWhtOnDividendBeneficiaries.UpdatedOn, vwWhtOnDividendBeneficiaries.IsDeleted, vwWhtOnDividendBeneficiaries.SysRowVersion, CAST(vwWhtOnDividendBeneficiaries.EntryID AS VARCHAR) AS SysRef";
		#if REPEAT // built in WhtOnDividendBeneficiaries_Search.cs
		public WhtOnDividendBeneficiaries_Search() { }
		#endif


		#if REPEAT // built in WhtOnDividendBeneficiaries_Search.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + "_Search " +
				"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
				(WhtOnDividendFK_1 == null ? "" : ", @WhtOnDividendFK_1=" + Utils.valNull(WhtOnDividendFK_1.ToString(), true)) +
				(WhtOnDividendFK_2 == null ? "" : ", @WhtOnDividendFK_2=" + Utils.valNull(WhtOnDividendFK_2.ToString(), true)) +
				(Beneficiary_1 == null ? "" : ", @Beneficiary_1=" + Utils.valNull(Beneficiary_1.ToString(), true)) +
				(Beneficiary_2 == null ? "" : ", @Beneficiary_2=" + Utils.valNull(Beneficiary_2.ToString(), true)) +
				(StateOfResidence_1 == null ? "" : ", @StateOfResidence_1=" + Utils.valNull(StateOfResidence_1.ToString(), true)) +
				(StateOfResidence_2 == null ? "" : ", @StateOfResidence_2=" + Utils.valNull(StateOfResidence_2.ToString(), true)) +
				(DividendAmount_1 == null ? "" : ", @DividendAmount_1=" + Utils.valNull(DividendAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(DividendAmount_2 == null ? "" : ", @DividendAmount_2=" + Utils.valNull(DividendAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(WhtDeducted_1 == null ? "" : ", @WhtDeducted_1=" + Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(WhtDeducted_2 == null ? "" : ", @WhtDeducted_2=" + Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				(BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
				(BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) 
				;
		}
		#endif
	}
}
