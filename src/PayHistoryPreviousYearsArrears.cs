using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{

	[Table("tbPayHistoryPreviousYearsArrears", Schema = "dbo")]
	public partial class PayHistoryPreviousYearsArrears
	{

		public string ToStringUrlParameters(
			bool withParents = false)
		{
			return ""
				+ "&EntryID=" + (EntryID < 1 ? "" : EntryID + "&")
				+ (EmployeeFK < 1 ? ("") : (withParents
					? ("&EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&")
					: ("&EmployeeFK=" + EmployeeFK + "&")))
				+ (PayItemFK < 1 ? ("") : (withParents
					? ("&PayItemPayItemFK=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&")
					: ("&PayItemFK=" + PayItemFK + "&")))
				+ "&pYear=" + (pYear < 1 ? ("") : pYear + "&")
				+ "&pMonth=" + (pMonth < 1 ? ("") : pMonth + "&")
				+ "&Amount=" + (Amount < 1M ? ("") : Amount + "&")
				+ (CurrencyFK == null ? ("") : (withParents
					? ("&CurrencyCurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&")
					: ("&CurrencyFK=" + CurrencyFK + "&")))
				+ (CustomerBankAccountFK == null ? ("") : (withParents
					? ("&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&")
					: ("&CustomerBankAccountFK=" + CustomerBankAccountFK + "&")))
				+ (DeductionBeneficiaryFK == null ? ("") : (withParents
					? ("&CustomerDeductionBeneficiaryFK=" + CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "&")
					: ("&DeductionBeneficiaryFK=" + DeductionBeneficiaryFK + "&")))
				+ (DeductionBeneficiaryAccountFK == null ? ("") : (withParents
					? ("&CustomerBankAccountDeductionBeneficiaryAccountFK=" + CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + "&")
					: ("&DeductionBeneficiaryAccountFK=" + DeductionBeneficiaryAccountFK + "&")))
				+ (PayItemDeductionBeneficiaryFK == null ? ("") : (withParents
					? ("&PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK=" + PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "&")
					: ("&PayItemDeductionBeneficiaryFK=" + PayItemDeductionBeneficiaryFK + "&")))
				+ (PayItemScheduleFK == null ? ("") : (withParents
					? ("&PayItemSchedulePayItemScheduleFK=" + PayItemSchedulePayItemScheduleFK.ToStringUrlParameters(withParents) + "&")
					: ("&PayItemScheduleFK=" + PayItemScheduleFK + "&")))
				+ "&CreatedBy=" + (CreatedBy == null ? ("") : CreatedBy + "&")
				+ "&CreatedOn=" + (CreatedOn == null ? ("") : CreatedOn + "&")
				+ "&UpdatedBy=" + (UpdatedBy == null
					? ""
					: UpdatedBy + "&")
				+ "&UpdatedOn=" + (UpdatedOn == null
					? ""
					: UpdatedOn + "&")
				+ "&IsDeleted=" + (IsDeleted) + "&"
				+ "&SysRowVersion=" + (SysRowVersion) + "&"
				+ "&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")
				+ "&_End=1";
		}



		#region related entities

		/// <summary>
		/// EmployeeEmployeeFK
		/// </summary>
		private Employee _EmployeeEmployeeFK;

		/// <summary>
		/// PayItemPayItemFK
		/// </summary>
		private PayItem _PayItemPayItemFK;

		/// <summary>
		/// CurrencyCurrencyFK
		/// </summary>
		private Currency _CurrencyCurrencyFK;

		/// <summary>
		/// CustomerBankAccountCustomerBankAccountFK
		/// </summary>
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

		/// <summary>
		/// CustomerDeductionBeneficiaryFK
		/// </summary>
		private Customer _CustomerDeductionBeneficiaryFK;

		/// <summary>
		/// CustomerBankAccountDeductionBeneficiaryAccountFK
		/// </summary>
		private CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK;

		/// <summary>
		/// PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK
		/// </summary>
		private PayItemDeductionBeneficiary _PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK;

		/// <summary>
		/// PayItemSchedulePayItemScheduleFK
		/// </summary>
		private PayItemSchedule _PayItemSchedulePayItemScheduleFK;

		#endregion

	}
}
