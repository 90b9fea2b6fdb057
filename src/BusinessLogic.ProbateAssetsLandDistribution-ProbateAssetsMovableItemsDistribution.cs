/*
 * Sends email and SMS notices about probate asset records (land distributions, life insurance
 * policies and their distributions, and movable items) after a create, edit or delete. Each
 * four-argument overload looks up an email address and a mobile number from the record's table
 * name and EntryID. When an email address is found, it builds an HTML body of labelled fields
 * separated by <BR> and mails it, passing the current user's email as the second address. When a
 * mobile number is found, it sends a short SMS that carries only the heading text. C# picks the
 * overload from the record's static type, so each record class gets its own field list.
 */
using ErpWeb.Services.MyCode;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Data.Entity;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
		#region ProbateAssetsLandDistribution

		public async Task UpdateDistributionMailBox(ProbateAssetsLandDistribution p, ErpWeb.Services.MyCode.Utils.CrudAction action, string sync_account_name, bool setCompleted)
		{
			// The client name appears in both the mail subject and the SMS; only the subject
			// uppercases it.
			string ClientName = MyCode.Utils.GetClientName();

			// Both start empty and are replaced by the tuple returned for this table and entry;
			// whichever stays empty skips its channel below.
			string Email = "";
			string Mobile = "";
			(Email, Mobile) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Mobile);

			// The email and SMS checks are independent, so a record can trigger email only, SMS
			// only, both or neither.
			if (Email != "")
			{
				switch (action)
				{
					case MyCode.Utils.CrudAction.Create:
						break;
					case MyCode.Utils.CrudAction.Edit:
						break;
					case MyCode.Utils.CrudAction.Delete:
						break;
				}

				// Every field ends in <BR>, so each label starts a new line when the body is
				// rendered as HTML.
				var s = "ID: " + p.EntryID.ToString() + "<BR>";

				// At most one of these three lines is added for a given action; any other action
				// value adds no author line. Delete reads UpdatedBy, as Edit does.
				if (action == MyCode.Utils.CrudAction.Create) s = s + "Created By: " + p.CreatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Edit) s = s + "Updated By: " + p.UpdatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Delete) s = s + "Deleted By: " + p.UpdatedBy.ToString() + "<BR>";

				s = s + "Probate Land: " + p.ProbateAssetsLandFK.ToString() + "<BR>";
				s = s + "Probate Relatives: " + p.ProbateRelativesFK.ToString() + "<BR>";
				// With "#,##0.00", an amount of 1234.5 prints as "1,234.50"; the separators follow
				// the current culture.
				s = s + "Amount Due: " + p.AmountDue.ToString("#,##0.00") + "<BR>";

				// The Sys Ref line is skipped only for null, so an empty SysRef still adds a bare
				// "Sys Ref: " line.
				if (p.SysRef != null) s = s + "Sys Ref: " + p.SysRef + "<BR>";

				var To = Email;
				// Fetched on every send, after the body is built; it goes next to the recipient in
				// the SendMail call.
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(To, UserEmail, "", "", s, "[ERP.NET] " + ClientName.ToUpper() + ": Probate: Assets Land: Distribution", true, "");
			}
			if (Mobile != "")
			{
				// The SMS holds no record fields, only the prefixed heading.
				await MyCode.Utils.SendSMS(Mobile, "[ERP.NET] " + ClientName + ": Probate: Assets Land: Distribution");
			}

		}

		#endregion

		#region ProbateAssetsLifeInsurancePolicy
		public async Task UpdateMailBox(ProbateAssetsLifeInsurancePolicy p, ErpWeb.Services.MyCode.Utils.CrudAction action)
		{
			switch (action)
			{
				case MyCode.Utils.CrudAction.Create:
					break;
				case MyCode.Utils.CrudAction.Edit:
					break;
				case MyCode.Utils.CrudAction.Delete:
					break;
			}
		}

		/// <summary>
		/// Follows the land distribution flow, but the body lists the probate, broker and valuation
		/// fields of a policy.
		/// </summary>
		public async Task UpdateMailBox(ProbateAssetsLifeInsurancePolicy p, ErpWeb.Services.MyCode.Utils.CrudAction action, string sync_account_name, bool setCompleted)
		{
			string ClientName = MyCode.Utils.GetClientName();

			string Email = "";
			string Mobile = "";
			(Email, Mobile) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Mobile);

			if (Email != "")
			{
				switch (action)
				{
					case MyCode.Utils.CrudAction.Create:
						break;
					case MyCode.Utils.CrudAction.Edit:
						break;
					case MyCode.Utils.CrudAction.Delete:
						break;
				}

				var s = "ID: " + p.EntryID.ToString() + "<BR>";

				if (action == MyCode.Utils.CrudAction.Create) s = s + "Created By: " + p.CreatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Edit) s = s + "Updated By: " + p.UpdatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Delete) s = s + "Deleted By: " + p.UpdatedBy.ToString() + "<BR>";

				s = s + "Probate: " + p.ProbateFK.ToString() + "<BR>";
				s = s + "Life Insurance Broker: " + p.CorporateFK.ToString() + "<BR>";
				// Unlike AmountDue, the valuation uses default ToString with no format pattern, so
				// it has no fixed decimals or grouping.
				s = s + "Current Valuation: " + p.CurrentValuation.ToString() + "<BR>";
				// Notes, like the attachment below, appear only when present.
				if (p.Notes != null) s = s + "Notes: " + p.Notes + "<BR>";
				// The attachment key goes through the same "#,##0.00" pattern, so a value of 1234
				// prints as "1,234.00".
				if (p.ProbateAttachmentFK.HasValue) s = s + "Probate Attachment: " + p.ProbateAttachmentFK.Value.ToString("#,##0.00") + "<BR>";

				if (p.SysRef != null) s = s + "Sys Ref: " + p.SysRef + "<BR>";

				var To = Email;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(To, UserEmail, "", "", s, "[ERP.NET] " + ClientName.ToUpper() + ": Probate: Assets: Life Insurance Policy", true, "");
			}
			if (Mobile != "")
			{
				await MyCode.Utils.SendSMS(Mobile, "[ERP.NET] " + ClientName + ": Probate: Assets: Life Insurance Policy");
			}

		}
		#endregion

		#region ProbateAssetsLifeInsurancePolicyDistribution

		public async Task UpdateDistributionMailBox(ProbateAssetsLifeInsurancePolicyDistribution p, ErpWeb.Services.MyCode.Utils.CrudAction action)
		{
			switch (action)
			{
				case MyCode.Utils.CrudAction.Create:
					break;
				case MyCode.Utils.CrudAction.Edit:
					break;
				case MyCode.Utils.CrudAction.Delete:
					break;
			}
		}

		/// <summary>
		/// Distribution notices for a policy: the body names the policy, the relative and the
		/// amount due, rather than valuation fields.
		/// </summary>
		public async Task UpdateDistributionMailBox(ProbateAssetsLifeInsurancePolicyDistribution p, ErpWeb.Services.MyCode.Utils.CrudAction action, string sync_account_name, bool setCompleted)
		{
			string ClientName = MyCode.Utils.GetClientName();

			string Email = "";
			string Mobile = "";
			(Email, Mobile) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Mobile);

			if (Email != "")
			{
				switch (action)
				{
					case MyCode.Utils.CrudAction.Create:
						break;
					case MyCode.Utils.CrudAction.Edit:
						break;
					case MyCode.Utils.CrudAction.Delete:
						break;
				}

				var s = "ID: " + p.EntryID.ToString() + "<BR>";

				if (action == MyCode.Utils.CrudAction.Create) s = s + "Created By: " + p.CreatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Edit) s = s + "Updated By: " + p.UpdatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Delete) s = s + "Deleted By: " + p.UpdatedBy.ToString() + "<BR>";

				// Each label is followed by the raw key value, not a looked-up name.
				s = s + "Probate: Assets: Life Insurance Policy: " + p.ProbateAssetsLifeInsurancePolicyFK.ToString() + "<BR>";
				s = s + "Probate Relatives: " + p.ProbateRelativesFK.ToString() + "<BR>";
				s = s + "Amount Due: " + p.AmountDue.ToString("#,##0.00") + "<BR>";

				if (p.SysRef != null) s = s + "Sys Ref: " + p.SysRef + "<BR>";

				var To = Email;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				await MyCode.Utils.SendMail(To, UserEmail, "", "", s, "[ERP.NET] " + ClientName.ToUpper() + ": Probate: Assets Life Insurance Policy: Distribution", true, "");
			}
			if (Mobile != "")
			{
				await MyCode.Utils.SendSMS(Mobile, "[ERP.NET] " + ClientName + ": Probate: Assets: Life Insurance Policy: Distribution");
			}

		}

		#endregion



		#region ProbateAssetsMovableItems

		public async Task UpdateMailBox(ProbateAssetsMovableItems p, ErpWeb.Services.MyCode.Utils.CrudAction action)
		{
			switch (action)
			{
				case MyCode.Utils.CrudAction.Create:
					break;
				case MyCode.Utils.CrudAction.Edit:
					break;
				case MyCode.Utils.CrudAction.Delete:
					break;
			}
		}

		/// <summary>
		/// Movable items notices; the body mirrors the policy notice, with an item description in
		/// place of the broker.
		/// </summary>
		public async Task UpdateMailBox(ProbateAssetsMovableItems p, ErpWeb.Services.MyCode.Utils.CrudAction action, string sync_account_name, bool setCompleted)
		{
			string ClientName = MyCode.Utils.GetClientName();

			string Email = "";
			string Mobile = "";
			(Email, Mobile) = await MyCode.Utils.GetEmailSmsAddress(p._TableName, p.EntryID, Email, Mobile);

			if (Email != "")
			{
				switch (action)
				{
					case MyCode.Utils.CrudAction.Create:
						break;
					case MyCode.Utils.CrudAction.Edit:
						break;
					case MyCode.Utils.CrudAction.Delete:
						break;
				}

				var s = "ID: " + p.EntryID.ToString() + "<BR>";

				if (action == MyCode.Utils.CrudAction.Create) s = s + "Created By: " + p.CreatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Edit) s = s + "Updated By: " + p.UpdatedBy.ToString() + "<BR>";
				if (action == MyCode.Utils.CrudAction.Delete) s = s + "Deleted By: " + p.UpdatedBy.ToString() + "<BR>";

				s = s + "Probate: " + p.ProbateFK.ToString() + "<BR>";
				// The description line is left out entirely when ItemDescription is null.
				if (p.ItemDescription != null) s = s + "Item Description: " + p.ItemDescription + "<BR>";
				s = s + "Current Valuation: " + p.CurrentValuation.ToString() + "<BR>";
				if (p.Notes != null) s = s + "Notes: " + p.Notes + "<BR>";
				// The attachment line is added only when the nullable key has a value, using the
				// same grouped decimal format.
				if (p.ProbateAttachmentFK.HasValue) s = s + "Probate Attachment: " + p.ProbateAttachmentFK.Value.ToString("#,##0.00") + "<BR>";

				if (p.SysRef != null) s = s + "Sys Ref: " + p.SysRef + "<BR>";

				var To = Email;
				var UserEmail = await CommonBusinessLogic.GetUserEmail();
				// The subject joins the fixed prefix, the uppercased client name and the asset
				// heading.
				await MyCode.Utils.SendMail(To, UserEmail, "", "", s, "[ERP.NET] " + ClientName.ToUpper() + ": Probate: Assets: Movable Items", true, "");
			}
			if (Mobile != "")
			{
				await MyCode.Utils.SendSMS(Mobile, "[ERP.NET] " + ClientName + ": Probate: Assets: Movable Items");
			}

		}

		#endregion

		#region ProbateAssetsMovableItemsDistribution

		/// <summary>
		/// This overload takes only the record and the action; none of its branches reads p or
		/// sends anything.
		/// </summary>
		public async Task UpdateDistributionMailBox(ProbateAssetsMovableItemsDistribution p, ErpWeb.Services.MyCode.Utils.CrudAction action)
		{
			switch (action)
			{
				case MyCode.Utils.CrudAction.Create:
					break;
				case MyCode.Utils.CrudAction.Edit:
					break;
				case MyCode.Utils.CrudAction.Delete:
					break;
			}

		}

		#endregion
	}
}
