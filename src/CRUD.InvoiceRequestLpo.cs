/*
 * Edits, deletes and reads invoice request LPO rows as further static members of the partial CRUD
 * class. Edit and Delete await BusinessLogic.ValidateBeforePost and then GetExistingForUpdate.
 * That method reloads the row by EntryID, checks SysRowVersion and, when the updater is not the
 * creator, consults Config, the user record and an edit rights query. Edit compares each editable
 * column of the incoming and stored rows and sends only the assignments that differ. The read
 * overloads append fixed fragments and caller text to query text and map the reader through DTO.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Edit
        /// <summary>
        /// Updates the LPO row identified by o.EntryID. Each column is formatted the same way for o
        /// and for the stored row, and only the differing ones are added to sql. For example, if
        /// ApprovedAmount moves from 100 to 120 and nothing else changes, sql carries one
        /// assignment ending in the formatted 120, and sqlTrack holds the EntryID key.
        /// </summary>
        public async static Task<List<InvoiceRequestLpo>> Edit(InvoiceRequestLpo o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);
            {
                string sql = "", sqlTrack = "", auditValueNow = "", auditValueWas = "";
                // Throws before any comparison when the row is missing, stale or not editable by
                // o.UpdatedBy. wasRow refers to the same object under a second name.
                var ixExisting = await GetExistingForUpdate(o);
                var wasRow = ixExisting;

                // sqlTrack becomes the where clause and holds only the EntryID key.
                auditValueNow = valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
                sqlTrack += A.OTWB.B(1492638) + auditValueNow;

                // Numbers and ids go through valNull with true, while dates (via ToDateString) and
                // text go without it, so both sides of each comparison are formatted alike.
                auditValueNow = valNull(o.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
                auditValueWas = valNull(wasRow.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556399) + auditValueNow;

                auditValueNow = valNull(o.InvoiceRequestQuotesFK.ToString(CultureInfo.InvariantCulture), true);
                auditValueWas = valNull(wasRow.InvoiceRequestQuotesFK.ToString(CultureInfo.InvariantCulture), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556491) + auditValueNow;

                auditValueNow = valNull(o.ApprovedAmount.ToString(CultureInfo.InvariantCulture), true);
                auditValueWas = valNull(wasRow.ApprovedAmount.ToString(CultureInfo.InvariantCulture), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556579) + auditValueNow;

                auditValueNow = valNull(ToDateString(o.ExpectedDeliveryDate));
                auditValueWas = valNull(ToDateString(wasRow.ExpectedDeliveryDate));
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1532946) + auditValueNow;

                auditValueNow = valNull(o.CustomerBankAccountFK.ToString(), true);
                auditValueWas = valNull(wasRow.CustomerBankAccountFK.ToString(), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1494491) + auditValueNow;

                auditValueNow = valNull(o.AuthorisedBy.ToString(), true);
                auditValueWas = valNull(wasRow.AuthorisedBy.ToString(), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556647) + auditValueNow;

                auditValueNow = valNull(ToDateString(o.AuthorisedDate));
                auditValueWas = valNull(ToDateString(wasRow.AuthorisedDate));
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556715) + auditValueNow;

                auditValueNow = valNull(o.AuthorisedCode);
                auditValueWas = valNull(wasRow.AuthorisedCode);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556787) + auditValueNow;

                auditValueNow = valNull(o.ApprovedBy.ToString(), true);
                auditValueWas = valNull(wasRow.ApprovedBy.ToString(), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556851) + auditValueNow;

                auditValueNow = valNull(ToDateString(o.ApprovalDate));
                auditValueWas = valNull(ToDateString(wasRow.ApprovalDate));
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556911) + auditValueNow;

                auditValueNow = valNull(o.ApprovalCode);
                auditValueWas = valNull(wasRow.ApprovalCode);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1556975) + auditValueNow;

                // CreatedBy and CreatedOn have no branch here, so Edit never changes them.
                auditValueNow = valNull(o.UpdatedBy.ToString(), true);
                auditValueWas = valNull(wasRow.UpdatedBy.ToString(), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1492412) + auditValueNow;

                auditValueNow = valNull(ToDateString(o.UpdatedOn));
                auditValueWas = valNull(ToDateString(wasRow.UpdatedOn));
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1492464) + auditValueNow;

                auditValueNow = valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                auditValueWas = valNull(wasRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (auditValueNow != auditValueWas) sql += A.OTWB.B(1492516) + auditValueNow;

                //------ do update
                if (sql == "") return null;
                // This is reached only when some column differs; otherwise null was returned
                // above. sql loses its first two characters and sqlTrack its first five, removing
                // the separator before the first piece.
                SqlDataReader drx = await MyCode.Utils.K(A.OTWB.B(1557010),
                    sql.Substring((2)), sqlTrack.Substring((5)).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
                return DTO.InvoiceRequestLpo(drx);
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by EntryID and returns the count from MyCode.Utils.M.
        /// </summary>
        public async static Task<int> Delete(InvoiceRequestLpo o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);
            {
                string keys = "", sqlTrack = "", auditValueNow = "";
                // The returned row is not read here; the call is awaited for its exceptions, which
                // stop the delete on a missing row, a stale version or refused rights.
                var ixExisting = await GetExistingForUpdate(o);
                auditValueNow = o.EntryID.ToString(CultureInfo.InvariantCulture);
                auditValueNow = string.IsNullOrEmpty(auditValueNow) ? A.OTWB.B(1525) : auditValueNow;
                keys += A.OTWB.B(1492638) + auditValueNow;

                //------ do delete
                return await MyCode.Utils.M(A.OTWB.B(1557010), keys.Substring((5)).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            }
        }
        #endregion

        #region GetExistingForUpdate
        /// <summary>
        /// Requires exactly one row for o.EntryID and a matching SysRowVersion. When UpdatedBy and
        /// CreatedBy are both set and differ, a Config row for the updater lets the change through.
        /// Otherwise, if the creator's user is found, active and not deleted, the rights query must
        /// return a row whose first cell differs from the 1534 fragment, or this throws.
        /// </summary>
        private async static Task<InvoiceRequestLpo> GetExistingForUpdate(InvoiceRequestLpo o)
        {
            List<InvoiceRequestLpo> rows = await InvoiceRequestLpo(o.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception(A.OTWB.B(1492669));
            InvoiceRequestLpo existing = rows[0];
            if (existing.SysRowVersion != o.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            if (o.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != o.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(A.OTWB.B(14533) + o.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (config != null && config.Count > 0) return existing;

                // The session user id and session id fall back to the 1525 fragment when absent.
                List<UserData> users = await DTO.UserData(A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                    A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                    A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() +
                    A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                // If the creator is not found, inactive or deleted, the rights query is skipped
                // and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + o.UpdatedBy.Value.ToString() +
                        A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }
            return existing;
        }
        #endregion

        #region InvoiceRequestLpo
        #region InvoiceRequestLpo
        /// <summary>
        /// Reads the default first page with an empty filter.
        /// </summary>
        public async static Task<List<InvoiceRequestLpo>> InvoiceRequestLpo()
        {
            SqlDataReader dr = await MyCode.Utils.V(Models.InvoiceRequestLpo.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceRequestLpo(dr);
        }
        #endregion

        #region InvoiceRequestLpo
        public async static Task<List<InvoiceRequestLpo>> InvoiceRequestLpo(int EntryID)
        {
            // EntryID is formatted with InvariantCulture and appended to fixed query text.
            SqlDataReader dr = await MyCode.Utils.V
                (A.OTWB.B(1557057) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceRequestLpo(dr);
        }
        #endregion

        #region InvoiceRequestLpo
        public async static Task<List<InvoiceRequestLpo>> InvoiceRequestLpo(string id)
        {
            int nn;
            // id is accepted either as the 1525 fragment, compared against the lowercased id, or
            // as text that int.TryParse accepts; anything else throws before querying. A null id
            // throws at ToLower.
            if (id.ToLower() != A.OTWB.B(1525))
            {
                if (!int.TryParse(id, out nn))
                {
                    throw new Exception(A.OTWB.B(1557178));
                }
            }
            // id is appended to the fixed query text as given.
            SqlDataReader dr = await MyCode.Utils.V
                (A.OTWB.B(1557271) + id);
            return DTO.InvoiceRequestLpo(dr);
        }
        #endregion

        #region InvoiceRequestLpo
        public async static Task<List<InvoiceRequestLpo>> InvoiceRequestLpo(string filter, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await MyCode.Utils.V
                (Models.InvoiceRequestLpo.ALL(filter, pageIndex, pageSize));
            return DTO.InvoiceRequestLpo(dr);
        }
        #endregion

        #region InvoiceRequestLpo
        /// <summary>
        /// andFilter goes between two fixed fragments after the paged query text, followed by
        /// WorkFlowsFKEntry in invariant format.
        /// </summary>
        public async static Task<List<InvoiceRequestLpo>> InvoiceRequestLpo(string filter, string andFilter, int WorkFlowsFKEntry, int pageIndex, int pageSize)
        {
            SqlDataReader dr = await MyCode.Utils.V
                (Models.InvoiceRequestLpo.ALL(filter, pageIndex, pageSize) + A.OTWB.B(1493668) + andFilter +
                A.OTWB.B(1493675) + WorkFlowsFKEntry.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceRequestLpo(dr);
        }
        #endregion
        #endregion
    }
}
