/*
 * Creates, updates, deletes and reads IcePaymentEscrowAttachmentType rows. Create assembles
 * several parallel text lists from the entity in one column order and passes them to Utils.I.
 * Update and Delete first call the private IcePaymentEscrowAttachmentType(p) overload, which
 * reloads the stored row and enforces both the SysRowVersion match and the cross-user permission
 * check. Only after that do they build the change list for Utils.K or the EntryID condition for
 * Utils.M. Every write path runs BusinessLogic.ValidateBeforePost first, so a validation failure
 * stops the call before any SQL is built.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
        /// <summary>
        /// Each field adds to sColumns and sValues at the same position, so the two lists must stay
        /// aligned. sFilterPrms holds only the type name, which becomes the last argument passed to
        /// Utils.I.
        /// </summary>
        public static async Task<List<IcePaymentEscrowAttachmentType>> Create(IcePaymentEscrowAttachmentType p)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string sColumns = "";
            string sFilterPrms = "";
            string pCheck = "";
            string sValues = "";
            string sPrms = "";

            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.IcePaymentEscrowAttachmentTypeName);
            sFilterPrms += " and IcePaymentEscrowAttachmentTypeName=" + pCheck;
            sValues += ", " + pCheck;
            sColumns += ", IcePaymentEscrowAttachmentTypeName";
            sPrms += ",IcePaymentEscrowAttachmentTypeName=" + pCheck;

            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sValues += ", " + pCheck;
            sColumns += ", IsRequired";
            sPrms += ",IsRequired=" + pCheck;

            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.CreatedBy.ToString(), true);
            sValues += ", " + pCheck;
            sColumns += ", CreatedBy";
            sPrms += ",CreatedBy=" + pCheck;

            pCheck = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.CreatedOn));
            sValues += ", " + pCheck;
            sColumns += ", CreatedOn";
            sPrms += ",CreatedOn=" + pCheck;

            // A new row always starts with no UpdatedBy or UpdatedOn and with IsDeleted 0,
            // whatever the caller set on those properties.
            pCheck = "null";
            sValues += ", " + pCheck;
            sColumns += ", UpdatedBy";
            sPrms += ",UpdatedBy=" + pCheck;

            pCheck = "null";
            sValues += ", " + pCheck;
            sColumns += ", UpdatedOn";
            sPrms += ",@p_UpdatedOn='" + pCheck;

            pCheck = "0";
            sValues += ", " + pCheck;
            sColumns += ", IsDeleted";
            sPrms += ",IsDeleted=" + pCheck;

            // Substring(2) drops the leading ", " of the column and value lists, Substring(1)
            // drops the leading "," of sPrms, and Substring(5) drops the leading " and " of the
            // filter. The filter also has any &quot; entity turned back into a double quote.
            return DTO.IcePaymentEscrowAttachmentType(await ErpWeb.Services.MyCode.Utils.I("IcePaymentEscrowAttachmentType", sColumns.Substring(2), sValues.Substring(2), sPrms.Substring(1), sFilterPrms.Substring(5).Replace("&quot;","\"")));
        }

        /// <summary>
        /// Only columns whose formatted value differs from the stored row are sent; if none differ,
        /// the method returns null without writing.
        /// </summary>
        public static async Task<List<IcePaymentEscrowAttachmentType>> Update(IcePaymentEscrowAttachmentType p)
        {
            string sPrms = "";
            string sFilterPrms = "";
            string pCheck;

            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            sPrms = "";
            sFilterPrms = "";
            pCheck = "";

            // Loaded before the comparisons; throws on a missing row, a SysRowVersion mismatch or
            // a refused cross-user edit, so nothing is written in those cases.
            IcePaymentEscrowAttachmentType f = await IcePaymentEscrowAttachmentType(p);
            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sFilterPrms += " AND EntryID = " + pCheck;
            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.IcePaymentEscrowAttachmentTypeName);
            string dIcePaymentEscrowAttachmentTypeName = ErpWeb.Services.MyCode.Utils.valNull(f.IcePaymentEscrowAttachmentTypeName);
            if (pCheck != dIcePaymentEscrowAttachmentTypeName)
            {
                sPrms += ",IcePaymentEscrowAttachmentTypeName=" + pCheck;
            }
            // IsRequired true in both copies formats to the same text, for example, and adds
            // nothing to sPrms.
            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string dIsRequired = ErpWeb.Services.MyCode.Utils.valNull(f.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (pCheck != dIsRequired)
            {
                sPrms += ",IsRequired=" + pCheck;
            }
            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.UpdatedBy.ToString(), true);
            string dUpdatedBy = ErpWeb.Services.MyCode.Utils.valNull(f.UpdatedBy.ToString(), true);
            if (pCheck != dUpdatedBy)
            {
                sPrms += ",UpdatedBy=" + pCheck;
            }
            pCheck = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.UpdatedOn));
            string dUpdatedOn = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(f.UpdatedOn));
            if (pCheck != dUpdatedOn)
            {
                sPrms += ",UpdatedOn=" + pCheck;
            }
            pCheck = ErpWeb.Services.MyCode.Utils.valNull(p.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            dIcePaymentEscrowAttachmentTypeName = ErpWeb.Services.MyCode.Utils.valNull(f.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (pCheck != dIcePaymentEscrowAttachmentTypeName)
            {
                sPrms += ",IsDeleted=" + pCheck;
            }


            if (sPrms == "")
			{
				return null;
			}
			else
			{
				// sPrms keeps its leading comma until here, where Substring(1) removes it; the
				// EntryID condition loses its leading " AND " through Substring(5).
				return DTO.IcePaymentEscrowAttachmentType(await ErpWeb.Services.MyCode.Utils.K("IcePaymentEscrowAttachmentType",sPrms.Substring(1), sFilterPrms.Substring(5).Replace("&quot;","\"")));
			}}

		public static async Task<int> Delete(IcePaymentEscrowAttachmentType p)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string sPrms = "";
			string EntryID;
			{
// Awaited for its checks, so a missing, stale or unauthorised row throws before Utils.M is
// reached.
var withBlock=await IcePaymentEscrowAttachmentType(p);
			EntryID = p.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(EntryID))
			{
				EntryID = "null";
			}
			// Only EntryID forms the condition: EntryID 12 gives " AND EntryID = 12", which is
			// trimmed to "EntryID = 12" below.
			sPrms = sPrms + " AND EntryID = " + EntryID;
			}

			return await ErpWeb.Services.MyCode.Utils.M("IcePaymentEscrowAttachmentType",sPrms.Substring(5).Replace("&quot;","\""));
		}

		/// <summary>
		/// Gate for Update and Delete that returns the stored row or throws; it never writes.
		/// </summary>
		private static async Task<IcePaymentEscrowAttachmentType> IcePaymentEscrowAttachmentType(IcePaymentEscrowAttachmentType p)
		{
			List<IcePaymentEscrowAttachmentType> list = await IcePaymentEscrowAttachmentType(p.EntryID);
			// Count != 1 rejects both a missing EntryID and duplicate rows for it.
			if (list == null || list.Count != 1)
			{
				throw new System.Exception("The record could not be found.");
			}
			IcePaymentEscrowAttachmentType current = list[0];
			// The caller's SysRowVersion must match the stored one, so a copy loaded before
			// another user's save is rejected.
			if (current.SysRowVersion != p.SysRowVersion)
			{
				throw new System.Exception("The record has been changed by another user.");
			}
			// Only an edit by someone other than the creator is checked; if either id is unset,
			// the stored row is returned without further lookups.
			if (p.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != p.UpdatedBy.Value)
			{
				// Any Config row for the editor with key EditOthersRecords grants the edit at once
				// and skips the database function.
				List<Config> config = await DTO.Config("UserID=" + p.UpdatedBy.Value.ToString() + " and ConfigKey='EditOthersRecords'");
				if (config != null && config.Count > 0)
				{
					return current;
				}
				List<UserData> users = await DTO.UserData("UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + current.CreatedBy.Value.ToString() + "&PageNo=" + 1.ToString() + "&PageSize=" + 1.ToString());
				// A creator who is missing, inactive or deleted leaves the edit allowed without
				// consulting the database function.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select dbo.CanEditRecordOf(" + p.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
					// The database function CanEditRecordOf decides for the editor and creator
					// pair; no row, or a result of "0", refuses the change.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
					{
						throw new System.Exception("You are not allowed to change this record.");
					}
				}
			}
			return current;
		}

		public static async Task<List<IcePaymentEscrowAttachmentType>> IcePaymentEscrowAttachmentType(int EntryID)
		{
			return DTO.IcePaymentEscrowAttachmentType(await ErpWeb.Services.MyCode.Utils.V("select * from IcePaymentEscrowAttachmentType where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		public static async Task<List<IcePaymentEscrowAttachmentType>> IcePaymentEscrowAttachmentType(string EntryID)
		{
			// Input equal to "null" in any case bypasses the 150-character limit; longer text
			// throws.
			if (EntryID.ToLower() != "null" && EntryID.Length > 150)
			{
				throw new System.Exception("textbox length exceeded.");
			}
			// Single quotes in EntryID are doubled before it reaches SingleQuotesExceptNull, so
			// a'b becomes a''b.
			return DTO.IcePaymentEscrowAttachmentType(await ErpWeb.Services.MyCode.Utils.V("select * from IcePaymentEscrowAttachmentType where IcePaymentEscrowAttachmentTypeID IN (select IcePaymentEscrowAttachmentTypeID from IcePaymentEscrowAttachmentType where EntryID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(EntryID.Replace("'", "''"))));

		}

		public static async Task<List<IcePaymentEscrowAttachmentType>> ListIcePaymentEscrowAttachmentType()
		{
			// Uses the default page number and size from Utils, so only one page of rows is
			// returned.
			return DTO.IcePaymentEscrowAttachmentType(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IcePaymentEscrowAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
		}
	}
}
