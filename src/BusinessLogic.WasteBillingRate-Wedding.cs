/*
 * Sends change notifications and runs customer checks for waste billing rates, waste charges,
 * waste trucks and weddings. Each mail method asks MyCode.Utils.GetEmailSmsAddress for a mail
 * string and an SMS string for the record's table and EntryID. It then builds the mail body by
 * concatenating text fetched by number from OTWB.B, with each field followed by the fragment
 * OTWB.B(1490130), and sends it through MyCode.Utils.SendMail. The SMS is sent separately through
 * MyCode.Utils.SendSMS. The other methods await CommonBusinessLogic.ValidateCustomer on the
 * related customer records.
 */
using System;
using System.Threading.Tasks;
using System.Net.Mail;
using System.Web;
using System.Web.WebPages;
using ErpWeb.Services;
using System.Web.Security;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		/// <summary>
		/// Mails a summary of a waste billing rate after a create, edit or delete, then sends an
		/// SMS if one is configured for the record.
		/// </summary>
		public static async Task NotifyWasteBillingRate(WasteBillingRate obj, CrudAction crudAction)
		{
			string sClientName = MyCode.Utils.GetClientName();
			string sSubject = "";
			string sSubjectSms = "";
			(sSubject, sSubjectSms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sSubject, sSubjectSms);
			// An empty mail string means no mail is built or sent, but the SMS step below still
			// runs on its own test.
			if (sSubject != "")
			{
				string sBody = OTWB.B(3821403);
				sBody = sBody + OTWB.B(2951020) + obj.EntryID.ToString() + OTWB.B(1490130);
				// These three tests are exclusive. Create reports CreatedBy, while Edit and Delete
				// both report UpdatedBy. Any other CrudAction adds no audit line.
				if (crudAction == CrudAction.Create)
				{
					sBody = sBody + OTWB.B(2951041) + obj.CreatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == CrudAction.Edit)
				{
					sBody = sBody + OTWB.B(2951066) + obj.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == CrudAction.Delete)
				{
					sBody = sBody + OTWB.B(2951089) + obj.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				sBody = sBody + OTWB.B(3376872) + obj.AddressStreetFk.ToString() + OTWB.B(1490130);
				sBody = sBody + OTWB.B(3221368) + obj.PropertyUsageFK.ToString() + OTWB.B(1490130);
				// Optional fields are appended only when set, so a rate with no MaximumOccupants,
				// EndDate, FrequencyFK or SysRef gives a shorter body rather than blank entries.
				if (obj.MaximumOccupants.HasValue)
				{
					sBody = sBody + OTWB.B(3821553) + obj.MaximumOccupants.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				sBody = sBody + OTWB.B(3821592) + obj.BillRate.ToString() + OTWB.B(1490130);
				sBody = sBody + OTWB.B(2956435) + obj.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (obj.EndDate.HasValue)
				{
					sBody = sBody + OTWB.B(2956460) + obj.EndDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				}
				if (obj.FrequencyFK.HasValue)
				{
					// Both the frequency key and the FrequencyName read through the
					// FrequencyFrequencyFK navigation are shown, separated by ": ".
					sBody = sBody + OTWB.B(2956412) + obj.FrequencyFK.ToString() + ": " + obj.FrequencyFrequencyFK.FrequencyName + OTWB.B(1490130);
				}
				if (obj.SysRef != null)
				{
					sBody = sBody + OTWB.B(2951187) + obj.SysRef + OTWB.B(1490130);
				}
				string result = sSubject;
				string email = await CommonBusinessLogic.GetUserEmail();
				// The mail string from GetEmailSmsAddress is the first argument and the current
				// user's email, from GetUserEmail, is the second. The subject-like argument joins
				// the upper-cased client name between two fragments.
				await MyCode.Utils.SendMail(result, email, "", "", sBody, OTWB.B(1490557) + sClientName.ToUpper() + OTWB.B(3821615), true, "");
				result = (email = (sBody = null));
			}
			// The SMS is sent whenever the SMS string is non-empty, whether or not a mail went
			// out.
			if (sSubjectSms != "")
			{
				await MyCode.Utils.SendSMS(sSubjectSms, OTWB.B(3821650) + sClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
		}
		/// <summary>
		/// Only validates the occupant customer. It sends nothing and ignores crudAction.
		/// </summary>
		public static async Task NotifyWasteCharge(WasteCharge obj, CrudAction crudAction)
		{
			await CommonBusinessLogic.ValidateCustomer(obj.CustomerOccupantFK);
		}
		/// <summary>
		/// Follows the same mail-then-SMS sequence as NotifyWasteBillingRate, with the body listing
		/// the charge's location, occupant, usage, amounts and dates.
		/// </summary>
		public static async Task NotifyWasteChargeByMail(WasteCharge obj, CrudAction crudAction, string sInfo, bool bOption)
		{
			string sClientName = MyCode.Utils.GetClientName();
			string sSubject = "";
			string sSubjectSms = "";
			(sSubject, sSubjectSms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sSubject, sSubjectSms);
			if (sSubject != "")
			{
				string sBody = OTWB.B(3821739);
				sBody = sBody + OTWB.B(2951020) + obj.EntryID.ToString() + OTWB.B(1490130);
				if (crudAction == CrudAction.Create)
				{
					sBody = sBody + OTWB.B(2951041) + obj.CreatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == CrudAction.Edit)
				{
					sBody = sBody + OTWB.B(2951066) + obj.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == CrudAction.Delete)
				{
					sBody = sBody + OTWB.B(2951089) + obj.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				// The location line joins the raw key with the text
				// CommonBusinessLogic.GetAddressLocation returns for the linked location record.
				sBody = sBody + OTWB.B(2984329) + obj.AddressLocationFK.ToString() + ": " + CommonBusinessLogic.GetAddressLocation(obj.AddressLocationAddressLocationFK) + OTWB.B(1490130);
				sBody = sBody + OTWB.B(3678556) + obj.OccupantFK.ToString() + OTWB.B(1490130);
				sBody = sBody + OTWB.B(3221368) + obj.PropertyUsageFK.ToString() + OTWB.B(1490130);
				if (obj.ActualOccupants.HasValue)
				{
					sBody = sBody + OTWB.B(3821877) + obj.ActualOccupants.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				sBody = sBody + OTWB.B(2956435) + obj.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (obj.EndDate.HasValue)
				{
					sBody = sBody + OTWB.B(2956460) + obj.EndDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				}
				// AmountDue and DueDate are always included. They use the same number and date
				// formats, OTWB.B(1485974) and OTWB.B(2953735), as the optional count and date
				// fields.
				sBody = sBody + OTWB.B(3018885) + obj.AmountDue.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				sBody = sBody + OTWB.B(2954471) + obj.DueDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (obj.BillDetailsFK.HasValue)
				{
					sBody = sBody + OTWB.B(2969724) + obj.BillDetailsFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (obj.SysRef != null)
				{
					sBody = sBody + OTWB.B(2951187) + obj.SysRef + OTWB.B(1490130);
				}
				string result = sSubject;
				string email = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(result, email, "", "", sBody, OTWB.B(1490557) + sClientName.ToUpper() + OTWB.B(3821914), true, "");
				result = (email = (sBody = null));
			}
			if (sSubjectSms != "")
			{
				await MyCode.Utils.SendSMS(sSubjectSms, OTWB.B(3821939) + sClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
		}
		/// <summary>
		/// The owner customer is validated only when OwnerFK has a value, so a truck with no owner
		/// skips the check.
		/// </summary>
		public static async Task NotifyWasteTruck(WasteTruck obj, CrudAction crudAction)
		{
			if (obj.OwnerFK.HasValue)
			{
				await CommonBusinessLogic.ValidateCustomer(obj.CustomerOwnerFK);
			}
		}
		/// <summary>
		/// Same flow as the other mail methods. The body adds the vehicle key, plus capacity and
		/// owner key only when they are present.
		/// </summary>
		public static async Task NotifyWasteTruckByMail(WasteTruck obj, CrudAction crudAction, string sInfo, bool bOption)
		{
			string sClientName = MyCode.Utils.GetClientName();
			string sSubject = "";
			string sSubjectSms = "";
			(sSubject, sSubjectSms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sSubject, sSubjectSms);
			if (sSubject != "")
			{
				string sBody = OTWB.B(3822016);
				sBody = sBody + OTWB.B(2951020) + obj.EntryID.ToString() + OTWB.B(1490130);
				if (crudAction == CrudAction.Create)
				{
					sBody = sBody + OTWB.B(2951041) + obj.CreatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == CrudAction.Edit)
				{
					sBody = sBody + OTWB.B(2951066) + obj.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				if (crudAction == CrudAction.Delete)
				{
					sBody = sBody + OTWB.B(2951089) + obj.UpdatedBy.ToString() + OTWB.B(1490130);
				}
				sBody = sBody + OTWB.B(2977671) + obj.VehicleFK.ToString() + OTWB.B(1490130);
				if (obj.Capacity.HasValue)
				{
					sBody = sBody + OTWB.B(3030365) + obj.Capacity.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (obj.OwnerFK.HasValue)
				{
					sBody = sBody + OTWB.B(3015394) + obj.OwnerFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				}
				if (obj.SysRef != null)
				{
					sBody = sBody + OTWB.B(2951187) + obj.SysRef + OTWB.B(1490130);
				}
				string result = sSubject;
				string email = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(result, email, "", "", sBody, OTWB.B(1490557) + sClientName.ToUpper() + OTWB.B(3822152), true, "");
				result = (email = (sBody = null));
			}
			if (sSubjectSms != "")
			{
				await MyCode.Utils.SendSMS(sSubjectSms, OTWB.B(3822175) + sClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
			}
		}
		/// <summary>
		/// Each of the five awaits runs only after the previous one completes, so an exception from
		/// one validation stops the later ones.
		/// </summary>
		public static async Task NotifyWedding(Wedding obj, CrudAction crudAction)
		{
			// The five parties are checked with the defaults, each awaited in turn.
			await CommonBusinessLogic.ValidateCustomer(obj.CorporateRegistry);
			await CommonBusinessLogic.ValidateCustomer(obj.NoncorporateGroom);
			await CommonBusinessLogic.ValidateCustomer(obj.NoncorporateBride);
			await CommonBusinessLogic.ValidateCustomer(obj.NoncorporateOfficiating);
			await CommonBusinessLogic.ValidateCustomer(obj.CustomerApplicant);
		}
    }
}
