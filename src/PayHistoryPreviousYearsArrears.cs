using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{

	#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
	[Table("tbPayHistoryPreviousYearsArrears", Schema = "dbo")]
	#endif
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
				+ "&Amount=" + (Amount == 0M ? ("") : Amount + "&")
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
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private Employee _EmployeeEmployeeFK;
		#endif

		/// <summary>
		/// PayItemPayItemFK
		/// </summary>
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private PayItem _PayItemPayItemFK;
		#endif

		/// <summary>
		/// CurrencyCurrencyFK
		/// </summary>
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private Currency _CurrencyCurrencyFK;
		#endif

		/// <summary>
		/// CustomerBankAccountCustomerBankAccountFK
		/// </summary>
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
		#endif

		/// <summary>
		/// CustomerDeductionBeneficiaryFK
		/// </summary>
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private Customer _CustomerDeductionBeneficiaryFK;
		#endif

		/// <summary>
		/// CustomerBankAccountDeductionBeneficiaryAccountFK
		/// </summary>
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK;
		#endif

		/// <summary>
		/// PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK
		/// </summary>
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private PayItemDeductionBeneficiary _PayItemDeductionBeneficiaryPayItemDeductionBeneficiaryFK;
		#endif

		/// <summary>
		/// PayItemSchedulePayItemScheduleFK
		/// </summary>
		#if REPEAT // built in PayHistoryPreviousYearsArrears.Mapped.cs
		private PayItemSchedule _PayItemSchedulePayItemScheduleFK;
		#endif

		#endregion

	}
}
