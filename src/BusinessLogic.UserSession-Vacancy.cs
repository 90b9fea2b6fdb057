/*
 * Sends change notifications by email and SMS for user-session, user-tax-authority and vacancy
 * records after a create, edit or delete. Each notify method asks Utils.GetEmailSmsAddress for an
 * email address and a phone number tied to the record's table and EntryID. It then sends an email
 * if the address is set and, separately, an SMS if the phone number is set. The email body is
 * built by string concatenation of labelled fields, and the actor it names depends on the
 * CrudAction. The mail goes from the looked-up address, with the current user's email from
 * CommonBusinessLogic.GetUserEmail as the second address argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Collections;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using System.Diagnostics.Eventing.Reader;
using A;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task NotifyUserSessionAsync(UserSession entry, Utils.CrudAction Event)
        {
			string clientName = Utils.GetClientName();
		
			// Both values start empty and are passed to GetEmailSmsAddress, whose returned tuple
			// overwrites them; a value still empty after the call means that channel is skipped.
			string PhoneNo = "", emailaddress = "";

			(emailaddress, PhoneNo) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailaddress, PhoneNo);
			// The email and SMS branches are independent, so a record can trigger both, one or
			// neither.
			if (emailaddress != "")
			{
				string body = OTWB.B(3795130);
				body += OTWB.B(2951020) + entry.EntryID + OTWB.B(1490130);
				// These are three separate ifs. Create names CreatedBy, while Edit and Delete both
				// name UpdatedBy; any other action adds no actor line.
				if (Event == Utils.CrudAction.Create) body += OTWB.B(2951041) + entry.CreatedBy + OTWB.B(1490130);
				if (Event == Utils.CrudAction.Edit) body += OTWB.B(2951066) + entry.UpdatedBy + OTWB.B(1490130);
				if (Event == Utils.CrudAction.Delete) body += OTWB.B(2951089) + entry.UpdatedBy + OTWB.B(1490130);
				body += OTWB.B(2962220) + entry.ipAddress + OTWB.B(1490130);
				body += OTWB.B(2983181) + entry.UserDataFK + OTWB.B(1490130);
				body += OTWB.B(3795268) + entry.Logindate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				// Nullable fields such as PwdCount, LastAction, SysRef and ACLRoleFK are appended
				// only when they hold a value, so their lines are missing rather than blank.
				if (entry.PwdCount != null) body += OTWB.B(3795291) + entry.PwdCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
					
				body += OTWB.B(3795314) + entry.LastDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
				if (entry.LastAction != null) body += OTWB.B(3795337) + entry.LastAction + OTWB.B(1490130);
				body += OTWB.B(3098861) + entry.SessionID + OTWB.B(1490130);
				body += OTWB.B(3795364) + entry.IsReadOnly + OTWB.B(1490130);
				body += OTWB.B(3795389) + entry.IsSMS + OTWB.B(1490130);
				
				if (entry.SysRef != null) body += OTWB.B(2951187) + entry.SysRef + OTWB.B(1490130);
				body += OTWB.B(3795402) + entry.IsVoid + OTWB.B(1490130);
				body += OTWB.B(3795417) + entry.IsAdminRole + OTWB.B(1490130);
				body += OTWB.B(3795444) + entry.IsEmployeeRole + OTWB.B(1490130);
				if (entry.ACLRoleFK != null) body += OTWB.B(3040183) + entry.ACLRoleFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                string FromEmail = emailaddress;
				string ToBccEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject wraps the upper-cased client name, so a client name "acme" appears
				// as "ACME". No attachments are sent, because the array is empty.
				await Utils.SendMail(FromEmail, ToBccEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3795477), true, "", new string[] { });
                // The mail has already been awaited, so clearing these locals does not change what
                // was sent.
                FromEmail = null; ToBccEmail = null; body = null;
			}
			if (PhoneNo != "")
			{
				// The SMS carries only the client name between fixed pieces and includes none of
				// the record's fields.
				string smsmsg = OTWB.B(3795502);
				smsmsg += clientName;
				smsmsg += OTWB.B(2951288);
				await Utils.SendSMS(PhoneNo, smsmsg, "", OTWB.B(9421), "", "");
			}
		}

        public async Task HandleUserTaxAuthorityEventAsync(UserTaxAuthority entry, ErpWeb.Services.MyCode.Utils.CrudAction Event)
        {
			throw new Exception(OTWB.B(185514));
        }

        /// <summary>
        /// Follows the same flow as NotifyUserSessionAsync. The body lists the user and tax
        /// authority keys plus the optional tax type, start and stop dates, tax ID and SysRef.
        /// </summary>
        public async Task NotifyUserTaxAuthorityAsync(UserTaxAuthority entry, Utils.CrudAction Event, string _FaceTime, bool _FaceInPerson)
		{
			string clientName = Utils.GetClientName();

			string PhoneNo = "", emailaddress = "";
			(emailaddress, PhoneNo) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailaddress, PhoneNo);
			if (emailaddress != "")
			{
				string body = OTWB.B(3795579);
				body += OTWB.B(2951020) + entry.EntryID + OTWB.B(1490130);
				if (Event == Utils.CrudAction.Create) body += OTWB.B(2951041) + entry.CreatedBy + OTWB.B(1490130);
				if (Event == Utils.CrudAction.Edit) body += OTWB.B(2951066) + entry.UpdatedBy + OTWB.B(1490130);
				if (Event == Utils.CrudAction.Delete) body += OTWB.B(2951089) + entry.UpdatedBy + OTWB.B(1490130);
				body += OTWB.B(2983181) + entry.UserDataFK + OTWB.B(1490130);
				body += OTWB.B(2983949) + entry.TaxAuthorityFK + OTWB.B(1490130);
				if (entry.TaxTypeFK != null) body += OTWB.B(3111010) + entry.TaxTypeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
				// DateStarted and DateStopped use the same format argument as Logindate in the
				// session notification.
				if (entry.DateStarted != null) body += OTWB.B(2953706) + entry.DateStarted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (entry.DateStopped != null) body += OTWB.B(2953738) + entry.DateStopped.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
				if (entry.TaxID != null) body += OTWB.B(3575933) + entry.TaxID + OTWB.B(1490130);
				if (entry.SysRef != null) body += OTWB.B(2951187) + entry.SysRef + OTWB.B(1490130);
                string FromEmail = emailaddress;
				string ToBccEmail = await CommonBusinessLogic.GetUserEmail();
				await Utils.SendMail(FromEmail, ToBccEmail, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3795729), true, "", new string[] { });
                FromEmail = null; ToBccEmail = null; body = null;
				}
				// This SMS branch runs whether or not an email was sent above.
				if (PhoneNo != "")
				{
					string smsmsg = OTWB.B(3795764);
					smsmsg += clientName;
					smsmsg += OTWB.B(2951288);
					await Utils.SendSMS(PhoneNo, smsmsg, "", OTWB.B(9421), "", "");
				}
			}
        public async Task HandleVacancyEventAsync(Vacancy entry, ErpWeb.Services.MyCode.Utils.CrudAction Event)
		{
		}        public async Task NotifyVacancyAsync(Vacancy entry, Utils.CrudAction Event, string _FaceTime, bool _FaceInPerson)
        {
			// Follows the same email-then-SMS pattern. The vacancy body also lists the registered
			// field items and three child grids, each preceded by its item count.
			string clientName = Utils.GetClientName();

			// Here the starting values and the later emptiness tests both use OTWB.B(9589), so a
			// channel is skipped when the lookup returns that value unchanged.
			string PhoneNo = OTWB.B(9589), emailaddress = OTWB.B(9589);
			
			(emailaddress, PhoneNo) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailaddress, PhoneNo);
			if (emailaddress != OTWB.B(9589))
			{
				
				string body = OTWB.B(13899);
				body += OTWB.B(720) + entry.EntryID + OTWB.B(1770);
				if (Event == Utils.CrudAction.Create) body += OTWB.B(13981) + entry.CreatedBy + OTWB.B(1770);
				if (Event == Utils.CrudAction.Edit) body += OTWB.B(16224) + entry.UpdatedBy + OTWB.B(1770);
				if (Event == Utils.CrudAction.Delete) body += OTWB.B(16169) + entry.UpdatedBy + OTWB.B(1770);
				
				
				body += OTWB.B(17754) + entry.EndDate + OTWB.B(1770); ;
				body += OTWB.B(24542) + entry.DaysRemaining + OTWB.B(1770);
				body += OTWB.B(27902) + entry.ApprovalStatusFK + OTWB.B(1770);
				// The proof line is written only when ProofPath is set, and it then takes the GUID
				// and extension from ProofFile.
				if (entry.ProofPath != null) body += OTWB.B(20999) + entry.ProofFile.FileGuid.ToString() + OTWB.B(6191)
					+ entry.ProofFile.FileExtension + OTWB.B(1770);

				// The count in this header and the list walked below come from two separate
				// Register() calls.
				body += OTWB.B(8846) + entry.Register().Count + OTWB.B(1770) + Environment.NewLine;
				// The seed list is empty and only gives the variable its element type. The next
				// line replaces it.
				var itemArr = entry.Register().Take(0).ToList();
				itemArr = entry.Register().ToList();
				foreach (var itemx in itemArr)
				{
					body += OTWB.B(720) + itemx.DataName + OTWB.B(151);
					body += OTWB.B(6627) + itemx.DispOrder + OTWB.B(151);
					body += OTWB.B(12544) + itemx.Caption + OTWB.B(151);
					body += OTWB.B(7094) + itemx.FieldName + OTWB.B(1770);
					// After the generic item fields, FieldName is compared with the keys used for
					// the top-level lines. A match repeats that field's current value from the
					// entry; for example, an item whose FieldName equals the EndDate key gets
					// entry.EndDate appended. Unmatched names add nothing more.
					if (itemx.FieldName == OTWB.B(17754))
					{
						body += OTWB.B(11883) + entry.EndDate + OTWB.B(1770);
					}
					else if (itemx.FieldName == OTWB.B(24542))
					{
						body += OTWB.B(16553) + entry.DaysRemaining + OTWB.B(1770);
					}
					else if (itemx.FieldName == OTWB.B(27902))
					{
						body += OTWB.B(19933) + entry.ApprovalStatusFK + OTWB.B(1770);
					}
					else if (itemx.FieldName == OTWB.B(20999))
					{
						if (entry.ProofPath != null) body += OTWB.B(9996) + entry.ProofFile.FileGuid.ToString() + OTWB.B(6191)
							+ entry.ProofFile.FileExtension + OTWB.B(1770);
					}
					// Every register item ends with the same closing piece and a newline, which
					// separates items in the body.
					body += OTWB.B(2824) + Environment.NewLine;
				}

				body += OTWB.B(2044) + entry.Grid(OTWB.B(10079)).Count + OTWB.B(1770) + Environment.NewLine;
				// The one-element anonymous list only fixes the element type; the next line
				// replaces it with the grid result.
				var itemArr2 = new[] { new { ItemIndex = 0, dueFK = 0, number = 0, accured = 0, used = 0, left = 0 } }.ToList();
				itemArr2 = entry.Grid(OTWB.B(10079));
				foreach (var item2x in itemArr2)
				{
					body += OTWB.B(27970) + item2x.ItemIndex + OTWB.B(151);
					body += OTWB.B(26636) + item2x.dueFK + OTWB.B(151);
					body += OTWB.B(5830) + item2x.number + OTWB.B(151);
					body += OTWB.B(1829) + item2x.accured + OTWB.B(151);
					body += OTWB.B(25793) + item2x.used + OTWB.B(151);
					body += OTWB.B(637) + item2x.left + OTWB.B(151);
					body += OTWB.B(2824) + Environment.NewLine;
				}
				#region
				// The grid is fetched once for the header count and again for the rows that
				// follow.
				body += OTWB.B(2781) + entry.Grid(OTWB.B(1943)).Count + OTWB.B(1770) + Environment.NewLine;
				List<VacancyProcessingAction> itemArr32 = await entry.Grid(OTWB.B(1943));
				foreach (var item2x in itemArr32)
				{
					body += OTWB.B(14101) + item2x.ItemIndex + OTWB.B(151);
					body += OTWB.B(27663) + item2x.dueFK + OTWB.B(151);
					body += OTWB.B(5830) + item2x.number + OTWB.B(151);
					body += OTWB.B(1829) + item2x.accured + OTWB.B(151);
					body += OTWB.B(25793) + item2x.used + OTWB.B(151);
					body += OTWB.B(637) + item2x.left + OTWB.B(151);
					body += OTWB.B(2824) + Environment.NewLine;
				}
				#endregion
				#region
				body += OTWB.B(24038) + entry.Grid(OTWB.B(20925)).Count + OTWB.B(1770) + Environment.NewLine;
				
				// Each attachment row lists, in order, the item index, display order, attachment
				// type key, mode, date added and image value.
				ICollection<VacancyAttachment> itemArr4 = await entry.Grid(OTWB.B(20925));
				foreach (var item4x in itemArr4)
				{
					body += OTWB.B(19898) + item4x.itemIndex + OTWB.B(151);
					body += OTWB.B(27663) + item4x.displayOrder + OTWB.B(151);
					body += OTWB.B(5830) + item4x.attachmentTypeFK + OTWB.B(151);
					body += OTWB.B(1829) + item4x.mode + OTWB.B(151);
					body += OTWB.B(25793) + item4x.dateAdded + OTWB.B(151);
					body += OTWB.B(637) + item4x.docsImage + OTWB.B(1770);
					body += OTWB.B(2824) + Environment.NewLine;
				}
				#endregion
                string FromEmail = emailaddress;
				string ToBccEmail = await CommonBusinessLogic.GetUserEmail();
				// Unlike the other two methods, the blank-looking mail arguments here are
				// OTWB.B(9589) values rather than empty literals.
				await Utils.SendMail(FromEmail, ToBccEmail, OTWB.B(9589), OTWB.B(9589), body, OTWB.B(27778) + clientName.ToUpper() + OTWB.B(11147), true, OTWB.B(9589), new string[] { });
                FromEmail = null; ToBccEmail = null; body = null;
			}
			if (PhoneNo != OTWB.B(9589))
			{
				string smsmsg = OTWB.B(24045);
				smsmsg += clientName;
				smsmsg += OTWB.B(15373);
				// The fourth SendSMS argument here differs from the one the other two notify
				// methods pass.
				await Utils.SendSMS(PhoneNo, smsmsg, OTWB.B(9589), OTWB.B(5447), OTWB.B(9589), OTWB.B(9589));
			}
		}
    }
}
