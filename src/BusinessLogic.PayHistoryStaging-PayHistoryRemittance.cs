/*
 * Three private async methods of the BusinessLogic partial class send notifications about a
 * changed pay-history record. Each one passes the entity's table name and entry ID to
 * Utils.GetEmailSmsAddress to get an email address and a mobile number. If an email address comes
 * back, the method builds a body from OTWB.B text fragments and entity values and mails it from
 * the current user's address. If a mobile number comes back, it sends a short SMS. Every call is
 * awaited in turn, and the only state shared between the methods is the static helpers.
 */
using A;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		
		#region PayHistoryStaging

		/// <summary>
		/// Builds the staging-record message. Create adds CreatedBy, while Edit and Delete add
		/// UpdatedBy. Any other action adds no user line.
		/// </summary>
		private async Task UpdateEmailAndSmsPayHistoryStaging(PayHistoryStaging pEntity, Utils.CrudAction pCrudAction)
		{
			// Read once and used twice: upper-cased in the email subject and unchanged in the SMS
			// text.
			string clientName = Utils.GetClientName();
			// Both start empty and are replaced by the tuple that the lookup returns. The later
			// comparisons with "" decide whether the email, the SMS, both or neither are sent.
			string email = "";
			string mobileNumber = "";

			(email, mobileNumber) = await Utils.GetEmailSmsAddress(pEntity._TableName, pEntity.EntryID, email, mobileNumber);
			// Skips building and sending the email when the lookup returned an empty email value.
			if (email != "")
			{
				string body = OTWB.B(3707382);
				// Every field follows the same pattern: a label fragment, then the value, then the
				// OTWB.B(1490130) fragment that ends each entry.
				body = body + OTWB.B(2951020) + pEntity.EntryID.ToString() + OTWB.B(1490130);
				// At most one of these three branches matches for a given action.
				if (pCrudAction == Utils.CrudAction.Create)
					body = body + OTWB.B(2951041) + pEntity.CreatedBy.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Edit)
					body = body + OTWB.B(2951066) + pEntity.UpdatedBy.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Delete)
					body = body + OTWB.B(2951089) + pEntity.UpdatedBy.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(2969802) + pEntity.PayItemFK.ToString() + OTWB.B(1490130);
				// The format string from OTWB.B(1485974) is also used below for each nullable key,
				// so numeric fields are formatted the same way.
				body = body + OTWB.B(2953101) + pEntity.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// The middle name and its separator are added only when MiddleName is not null.
				// For example, First "A", Middle null, Last "B" gives A, separator, B.
				// EmployeeEmployeeFK must be loaded, because it is dereferenced without a check.
				body = body + OTWB.B(2967043) + pEntity.EmployeeFK.ToString() + OTWB.B(9524) + pEntity.EmployeeEmployeeFK.FirstName + OTWB.B(2154) + ((pEntity.EmployeeEmployeeFK.MiddleName != null) ? (pEntity.EmployeeEmployeeFK.MiddleName + OTWB.B(2154)) : "") + pEntity.EmployeeEmployeeFK.LastName + OTWB.B(1490130);
				body = body + OTWB.B(3060129) + pEntity.PayGradeFK.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3063023) + pEntity.pYear.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3081184) + pEntity.pMonth.ToString() + OTWB.B(1490130);
				// Optional keys are added only when HasValue is true, so absent ones leave no line
				// in the body.
				if (pEntity.DeductionBeneficiaryAccountFK.HasValue)
				{
					body = body + OTWB.B(3163862) + pEntity.DeductionBeneficiaryAccountFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.PayGradeAmountFK.HasValue)
				{
					body = body + OTWB.B(3707534) + pEntity.PayGradeAmountFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.PayItemDeductionBeneficiaryFK.HasValue)
				{
					body = body + OTWB.B(3707571) + pEntity.PayItemDeductionBeneficiaryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.PayItemScheduleFK.HasValue)
				{
					body = body + OTWB.B(3707107) + pEntity.PayItemScheduleFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.PayGradeEmployeeFK.HasValue)
				{
					body = body + OTWB.B(3706944) + pEntity.PayGradeEmployeeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				// Unlike the nullable keys above, EmployeeStagingFK is always written.
				body = body + OTWB.B(3707636) + pEntity.EmployeeStagingFK.ToString() + OTWB.B(1490130);
				if (pEntity.SysRef != null)
					body = body + OTWB.B(2951187) + pEntity.SysRef + OTWB.B(1490130);
				string toAddress = email;
				// The current user's email is passed as the second argument to SendMail, next to
				// the looked-up recipient.
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject is a shared prefix, the upper-cased client name and a suffix
				// specific to this record type.
				await Utils.SendMail(toAddress, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3707673), true, "");
				toAddress = null;
				userEmail = null;
				body = null;
			}

			// Runs whether or not an email was sent.
			if (mobileNumber != "")
			{
				// The SMS carries only the client name between two fragments and no entity fields.
				await Utils.SendSMS(mobileNumber, OTWB.B(3707710) + clientName + OTWB.B(2951288), "", OTWB.B(9421));
			}
		}

		#endregion

		#region PayHistoryPreviousYearsArrears

		/// <summary>
		/// Same flow as the staging method, but with a different set of fields. It adds currency,
		/// customer bank account and deduction beneficiary, and it has no pay grade or staging
		/// keys.
		/// </summary>
		private async Task UpdateEmailAndSmsPayHistoryPreviousYearsArrears(PayHistoryPreviousYearsArrears pEntity, Utils.CrudAction pCrudAction, string pName, bool pIsEmployee)
		{
			string clientName = Utils.GetClientName();
			string email = "";
			string mobileNumber = "";

			(email, mobileNumber) = await Utils.GetEmailSmsAddress(pEntity._TableName, pEntity.EntryID, email, mobileNumber);
			if (email != "")
			{
				string body = OTWB.B(3707801);
				body = body + OTWB.B(2951020) + pEntity.EntryID.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Create)
					body = body + OTWB.B(2951041) + pEntity.CreatedBy.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Edit)
					body = body + OTWB.B(2951066) + pEntity.UpdatedBy.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Delete)
					body = body + OTWB.B(2951089) + pEntity.UpdatedBy.ToString() + OTWB.B(1490130);
				// The name is built the same way as in the staging method, and EmployeeEmployeeFK
				// must be loaded here too.
				body = body + OTWB.B(2967043) + pEntity.EmployeeFK.ToString() + OTWB.B(9524) + pEntity.EmployeeEmployeeFK.FirstName + OTWB.B(2154) + ((pEntity.EmployeeEmployeeFK.MiddleName != null) ? (pEntity.EmployeeEmployeeFK.MiddleName + OTWB.B(2154)) : "") + pEntity.EmployeeEmployeeFK.LastName + OTWB.B(1490130);
				body = body + OTWB.B(2969802) + pEntity.PayItemFK.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3063023) + pEntity.pYear.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(3081184) + pEntity.pMonth.ToString() + OTWB.B(1490130);
				body = body + OTWB.B(2953101) + pEntity.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// When CurrencyFK has a value, CurrencyCurrencyFK is dereferenced for its name, so
				// it must be loaded as well.
				if (pEntity.CurrencyFK.HasValue)
					body = body + OTWB.B(2961605) + pEntity.CurrencyFK.ToString() + OTWB.B(9524) + pEntity.CurrencyCurrencyFK.CurrencyName + OTWB.B(1490130);
				if (pEntity.CustomerBankAccountFK.HasValue)
				{
					body = body + OTWB.B(2953659) + pEntity.CustomerBankAccountFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.DeductionBeneficiaryFK.HasValue)
				{
					body = body + OTWB.B(3163786) + pEntity.DeductionBeneficiaryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.DeductionBeneficiaryAccountFK.HasValue)
				{
					body = body + OTWB.B(3163862) + pEntity.DeductionBeneficiaryAccountFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.PayItemDeductionBeneficiaryFK.HasValue)
				{
					body = body + OTWB.B(3707571) + pEntity.PayItemDeductionBeneficiaryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.PayItemScheduleFK.HasValue)
				{
					body = body + OTWB.B(3707107) + pEntity.PayItemScheduleFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.SysRef != null)
					body = body + OTWB.B(2951187) + pEntity.SysRef + OTWB.B(1490130);
				string toAddress = email;
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				// Only the subject suffix fragment differs from the other two methods.
				await Utils.SendMail(toAddress, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3707983), true, "");
				toAddress = null;
				userEmail = null;
				body = null;
			}

			if (mobileNumber != "")
			{
				// The SMS prefix fragment is specific to this record type. The suffix and the last
				// argument match the other methods.
				await Utils.SendSMS(mobileNumber, OTWB.B(3708046) + clientName + OTWB.B(2951288), "", OTWB.B(9421));
			}
		}

		#endregion
		
		#region PayHistoryRemittance

		/// <summary>
		/// Remittance variant: it adds the customer name, net amount, deduction flags and payroll
		/// process reference.
		/// </summary>
		private async Task UpdateEmailAndSmsPayHistoryRemittance(PayHistoryRemittance pEntity, Utils.CrudAction pCrudAction, string pName, bool pIsEmployee)
		{
			string clientName = Utils.GetClientName();
			string email = "";
			string mobileNumber = "";

			(email, mobileNumber) = await Utils.GetEmailSmsAddress(pEntity._TableName, pEntity.EntryID, email, mobileNumber);
			if (email != "")
			{
				string body = OTWB.B(3708167);
				body = body + OTWB.B(2951020) + pEntity.EntryID.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Create)
					body = body + OTWB.B(2951041) + pEntity.CreatedBy.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Edit)
					body = body + OTWB.B(2951066) + pEntity.UpdatedBy.ToString() + OTWB.B(1490130);
				if (pCrudAction == Utils.CrudAction.Delete)
					body = body + OTWB.B(2951089) + pEntity.UpdatedBy.ToString() + OTWB.B(1490130);
				// The corporate and noncorporate checks are independent of each other. If both
				// keys are set, two customer lines with the same label are added; if neither is
				// set, none is. CustomerCustomerFK itself must be loaded.
				if (pEntity.CustomerCustomerFK.CorporateFK.HasValue)
					body = body + OTWB.B(2951530) + pEntity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + OTWB.B(1490130);
				if (pEntity.CustomerCustomerFK.NoncorporateFK.HasValue)
					body = body + OTWB.B(2951530) + pEntity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + OTWB.B(1490130);
				// Same name assembly as in the other two methods.
				body = body + OTWB.B(2967043) + pEntity.EmployeeFK.ToString() + OTWB.B(9524) + pEntity.EmployeeEmployeeFK.FirstName + OTWB.B(2154) + ((pEntity.EmployeeEmployeeFK.MiddleName != null) ? (pEntity.EmployeeEmployeeFK.MiddleName + OTWB.B(2154)) : "") + pEntity.EmployeeEmployeeFK.LastName + OTWB.B(1490130);
				// NetAmount uses the same numeric format string as the nullable keys.
				body = body + OTWB.B(3708325) + pEntity.NetAmount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// Booleans are written with bool.ToString, giving "True" or "False".
				body = body + OTWB.B(3708350) + pEntity.IsDeductionBeneficiary.ToString() + OTWB.B(1490130);
				// PayRollProcessFK is always written, without the shared format string.
				body = body + OTWB.B(3059933) + pEntity.PayRollProcessFK.ToString() + OTWB.B(1490130);
				if (pEntity.IcePaymentFK.HasValue)
				{
					body = body + OTWB.B(2969975) + pEntity.IcePaymentFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				body = body + OTWB.B(3082299) + pEntity.IsDeduction.ToString() + OTWB.B(1490130);
				if (pEntity.SysRef != null)
					body = body + OTWB.B(2951187) + pEntity.SysRef + OTWB.B(1490130);
				// PayItemFK is nullable in this entity, so it is written only when present. In the
				// other two methods it is always written.
				if (pEntity.PayItemFK.HasValue)
				{
					body = body + OTWB.B(2969802) + pEntity.PayItemFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.SuspensionTypeFK.HasValue)
				{
					body = body + OTWB.B(3597468) + pEntity.SuspensionTypeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				if (pEntity.PaymentCount.HasValue)
				{
					// PaymentCount is optional and is formatted like the keys when present.
					body = body + OTWB.B(2969430) + pEntity.PaymentCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}

				string toAddress = email;
				string userEmail = await CommonBusinessLogic.GetUserEmail();
				// Sends with the remittance-specific subject suffix.
				await Utils.SendMail(toAddress, userEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3708399), true, "");
				toAddress = null;
				userEmail = null;
				body = null;
			}

			if (mobileNumber != "")
			{
				// Sent whenever a mobile number was found, independent of the email branch.
				await Utils.SendSMS(mobileNumber, OTWB.B(3708442) + clientName + OTWB.B(2951288), "", OTWB.B(9421));
			}
		}

		#endregion
    }
}
