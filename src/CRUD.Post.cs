/*
 * Writes edits and deletions of customer tax authority attachments. Both paths validate first and
 * then use the shared loader to confirm the record, its row version and the caller's rights. The
 * edit path sends only the fields whose formatted value differs from the stored one, with EntryID
 * as the key clause.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		public static async Task<List<CustomerTaxAuthorityAttachment>> PostAsync(CustomerTaxAuthorityAttachment newAttachment)
        {
			await BusinessLogic.ValidateBeforePost(newAttachment, Utils.CrudAction.Edit);

			string sql = "";
			string changes = "";
			string oldVal = "";
            string newVal = "";
            var oldAttachment = await GetCustomerTaxAuthorityAttachmentForPost(newAttachment);
			// EntryID always goes into the key clause and is never compared. Here oldVal carries
			// the incoming value and newVal the stored one.
			oldVal = Utils.valNull(newAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
			sql += ", EntryID=" + oldVal;

			oldVal = Utils.valNull(newAttachment.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
			newVal = Utils.valNull(oldAttachment.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != newVal)
            {
				changes += ", CustomerTaxAuthorityFK=" + oldVal;
            }

			oldVal = Utils.valNull(newAttachment.Filename);
			newVal = Utils.valNull(oldAttachment.Filename);
			if (oldVal != newVal)
				changes += ", Filename=" + oldVal;

			oldVal = Utils.valNull(newAttachment.FileSize.ToString(), true);
			newVal = Utils.valNull(oldAttachment.FileSize.ToString(), true);
			if (oldVal != newVal)
				changes += ", FileSize=" + oldVal;

			oldVal = Utils.valNull(newAttachment.MimeType);
			newVal = Utils.valNull(oldAttachment.MimeType);
			if (oldVal != newVal)
				changes += ", MimeType=" + oldVal;

			oldVal = Utils.valNull(newAttachment.Notes);
			newVal = Utils.valNull(oldAttachment.Notes);
			if (oldVal != newVal)
				changes += ", Notes=" + oldVal;

			oldVal = Utils.valNull(newAttachment.AttachmentType.ToString(), true);
			newVal = Utils.valNull(oldAttachment.AttachmentType.ToString(), true);
			if (oldVal != newVal)
				changes += ", AttachmentType=" + oldVal;

			oldVal = Utils.valNull(newAttachment.UpdatedBy.ToString(), true);
			newVal = Utils.valNull(oldAttachment.UpdatedBy.ToString(), true);
			if (oldVal != newVal)
				changes += ", UpdatedBy=" + oldVal;

			// Dates are compared as the strings ToDateString yields, so any difference it does not
			// render is not treated as a change.
			oldVal = Utils.valNull(Utils.ToDateString(newAttachment.UpdatedOn));
			newVal = Utils.valNull(Utils.ToDateString(oldAttachment.UpdatedOn));
			if (oldVal != newVal)
				changes += ", UpdatedOn=" + oldVal;

			oldVal = Utils.valNull(newAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			newVal = Utils.valNull(oldAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (oldVal != newVal)
			{
				changes += ", IsDeleted=" + oldVal;
			}

			// When no field differs, nothing is written and the caller receives null instead of a
			// list.
			if (changes=="")
				return null;

            // Substring(2) strips the leading ", ", so ", Notes=a, IsDeleted=b" becomes "Notes=a,
            // IsDeleted=b". In the key clause, an empty quoted pair is turned into NULL.
            SqlDataReader rdr = await Utils.K("CustomerTaxAuthorityAttachment", changes.Substring(2), sql.Substring(2).Replace("''", "NULL"));
			return DTO.CustomerTaxAuthorityAttachment(rdr);
        }


        public static async Task<int> PostDelAsync(CustomerTaxAuthorityAttachment newAttachment)
        {
			await BusinessLogic.ValidateBeforePost(newAttachment, Utils.CrudAction.Delete);

			string changes = "";
			// Runs the same existence, row version and permission checks as an edit, and any
			// failure throws before the key is built.
			var oldAttachment = await GetCustomerTaxAuthorityAttachmentForPost(newAttachment);
			string kod = newAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(kod))
				kod = "null";
			changes += ", EntryID=" + kod;
			// As in the edit path, the leading ", " is stripped and empty quoted pairs become
			// NULL.
			return await Utils.M("CustomerTaxAuthorityAttachment", changes.Substring(2).Replace("''", "NULL"));
        }
	}
}
