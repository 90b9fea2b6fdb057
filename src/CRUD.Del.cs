/*
 * Loads the stored attachment that an edit or delete targets and refuses it unless exactly one row
 * exists, its row version matches the caller's copy, and a user changing someone else's record
 * either has an edit-others setting or manages the creator.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		private static async Task<CustomerTaxAuthorityAttachment> GetCustomerTaxAuthorityAttachmentForPost(CustomerTaxAuthorityAttachment newAttachment)
		{
			List<CustomerTaxAuthorityAttachment> found = await CustomerTaxAuthorityAttachment(newAttachment.EntryID);
			// Zero matches and several matches both count as not found.
			if (found == null || found.Count != 1)
				throw new Exception("Record not found.");

			CustomerTaxAuthorityAttachment oldAttachment = found[0];
			// Optimistic concurrency: a different SysRowVersion means the row changed after the
			// caller read it.
			if (oldAttachment.SysRowVersion != newAttachment.SysRowVersion)
				throw new Exception("The record has been changed by another user.");

			if (newAttachment.UpdatedBy.HasValue && oldAttachment.CreatedBy.HasValue && oldAttachment.CreatedBy.Value != newAttachment.UpdatedBy.Value)
			{
				// Any matching config row lets the updater through without the hierarchy check.
				List<Config> configs = await DTO.Config("WHERE [UserFK]=" + newAttachment.UpdatedBy.Value.ToString() + " AND [CanEditOthers]=1");
				if (configs != null && configs.Count > 0)
					return oldAttachment;

				List<UserData> users = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
					+ ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null")
					+ "', @EntryID=" + oldAttachment.CreatedBy.Value.ToString()
					+ ", @Skip=" + 1.ToString()
					+ ", @Take=" + 1.ToString());

				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM [UserHierarchy] WHERE [ManagerFK]=" + newAttachment.UpdatedBy.Value.ToString()
						+ " AND [UserFK]=" + oldAttachment.CreatedBy.Value.ToString()
						+ " AND [IsDeleted]=0", false, "", "");
					// No row or a count of "0" means there is no active manager link from the
					// updater to the creator, so the change is refused.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
						throw new Exception("You are not allowed to change this record.");
				}
			}

			return oldAttachment;
		}
	}
}
