/*
 * Reads ShipmentItems rows, deletes a single ShipmentItems row and inserts ShipmentItemsAttachment
 * rows. Reads build SQL, pass it to Utils.V and map the reader with DTO.ShipmentItems. The
 * overload that takes a ShipmentItems object is the delete. It validates with the Delete action,
 * then ValidateRowAccess reloads the row by EntryID, compares SysRowVersion and, for a different
 * editor, checks Config, UserData and UsersProfileAccessRights. Only then is the key passed to
 * Utils.M. The attachment insert builds column, value, set and match strings in step and passes
 * them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<ShipmentItems>> ShipmentItems() {
            // Uses an empty filter with the default page number and size.
            SqlDataReader sqlReader = await Utils.V(Models.ShipmentItems.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ShipmentItems(sqlReader);
        }
        
        public async static Task<List<ShipmentItems>> ShipmentItems(int entryID) {
            // ValidateRowAccess relies on this lookup returning exactly one row for an existing
            // EntryID.
            SqlDataReader sqlReader = await Utils.V("Select * from ShipmentItems (Nolock) where EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentItems(sqlReader);
        }

        /// <summary>
        /// S_P must be the word null or at most 500 characters long, and the other three must be
        /// null or integers. Every failure throws the same "No results found." message.
        /// </summary>
        public async static Task<List<ShipmentItems>> ShipmentItems(string S_P, string S_P_Item, string S_Freight, string S_Shipment) {
            if (S_P.ToLower() != "null" && S_P.Length > 500) {
                throw new Exception("No results found.");
            }
            if (S_P_Item.ToLower() != "null" && !Int32.TryParse(S_P_Item, out int h)) {
                throw new Exception("No results found.");
            }
            if (S_Freight.ToLower() != "null" && !Int32.TryParse(S_Freight, out int s)) {
                throw new Exception("No results found.");
            }
            if (S_Shipment.ToLower() != "null" && !Int32.TryParse(S_Shipment, out int f)) {
                throw new Exception("No results found.");
            }

            // Arguments are positional: quoted S_P, item, freight and shipment, then the fixed
            // values 1 and 25. Numeric arguments are spliced as given, so "null" reaches the
            // procedure as SQL NULL.
            SqlDataReader sqlReader = await Utils.V("exec ShipmentItems_Search " + Utils.SingleQuotesExceptNull(S_P) + "," + S_P_Item + "," + S_Freight + "," + S_Shipment + ",1,25");
            return DTO.ShipmentItems(sqlReader);
        }

        public async static Task<List<ShipmentItems>> ShipmentItems (string Filter, int p, int rows) {
            SqlDataReader sqlReader = await Utils.V(Models.ShipmentItems.ALL(Filter, p, rows));
            return DTO.ShipmentItems(sqlReader);
        }

        public async static Task<List<ShipmentItems>> ShipmentItems (string Filter, string fieldName, int fieldValue, int p, int rows) {
            // The name must start with a letter or underscore and may then hold letters, digits,
            // underscores and dots. "s.EntryID" passes and "1col" throws. An empty or null name
            // skips this check.
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) {
                throw new System.Exception("Invalid field name.");
            }
            // The condition is joined to the ALL text with " and ". For example fieldName
            // ShipmentFK and value 9 add " and ShipmentFK=9".
            SqlDataReader sqlReader = await Utils.V(Models.ShipmentItems.ALL(Filter, p, rows) + " and " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentItems(sqlReader);
        }

        public async static Task<List<ShipmentItems>> ShipmentItems (string Filter, int p, int rows, string extraWhere) {
            // The extra text is appended with no separator once IsFilterCondition accepts it.
            if (!IsFilterCondition(extraWhere)) throw new Exception("Invalid filter");
            SqlDataReader sqlReader = await Utils.V(Models.ShipmentItems.ALL(Filter, p, rows) + extraWhere);
            return DTO.ShipmentItems(sqlReader);
        }

        /// <summary>
        /// This delete overload is told apart from the reads only by its ShipmentItems parameter.
        /// It returns the integer result of Utils.M.
        /// </summary>
        public async static Task<int> ShipmentItems(ShipmentItems p) {
            string s = "";
            string SQL = "";
            
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);

            s = "";
            SQL = ""; 
            // Called for its checks: a missing, stale or forbidden row throws here, and nothing is
            // deleted.
            ShipmentItems old = await ValidateRowAccess(p);

            SQL = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SQL)) {
                SQL = "null";
            }
            // Builds " and EntryID=45" for key 45. Substring(5) strips the leading " and ", giving
            // "EntryID=45", and the Replace doubles any single quotes.
            s += " and EntryID=" + SQL;

            return await Utils.M("ShipmentItems", s.Substring(5).Replace("'", "''")); //UI process should check return value like if (x>0) {} else {show a msg to user that row cannot be deleted as it has been modified}
        }

        /// <summary>
        /// Returns the stored row once it exists exactly once, its SysRowVersion matches, and the
        /// editor either is the creator or passes the rights checks.
        /// </summary>
        private async static Task<ShipmentItems> ValidateRowAccess(ShipmentItems p) {
            List<ShipmentItems> q = await ErpWeb.Services.Models.CRUD.ShipmentItems(p.EntryID);
            if (q == null || q.Count != 1) {
                throw new System.Exception("The data row could not be found. Please reload this data and try again.");
            }
            ShipmentItems old = q[0];

            if (old.SysRowVersion != p.SysRowVersion) {
                throw new System.Exception("There is a mismatch in the version for this data. Please reload this data and try again.");
            }

            if (p.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != p.UpdatedBy.Value) {
                // The editor's id is wrapped in commas, so for id 7 a stored list ",3,7,9,"
                // matches, while "7,9," with no leading comma does not. Any match skips the
                // remaining checks.
                List<Config> cfg = await DTO.Config("select AppBypassUserSecurityInCrud from Config (NoLock) where AppBypassUserSecurityInCrud like '%," + p.UpdatedBy.Value.ToString() + ",%'");
                if (cfg != null && cfg.Count > 0) {
                    return old;
                }
                // Looks up an active, read-write UserData row for the session user and session
                // whose ClientID is the creator. Single quotes in the session id are doubled.
                List<UserData> a = await DTO.UserData("Select top 1 IsActive, IsDeleted from UserData (Nolock) where EntryID =" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") + "' and ClientID=" + old.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsReadWrite=" + 1.ToString());
                if (a != null && a.Count > 0 && a[0].IsActive && !a[0].IsDeleted) {
                    DataTable dt = await Utils.GetDTAsync("select count(*) from UsersProfileAccessRights where UserEntryID=" + p.UpdatedBy.Value.ToString() + "  and ObjectEntryID=" + old.CreatedBy.Value.ToString() + " and FieldName='ShipmentItems' and CanCreate=0", false, "", "");
                    // Only a count of exactly "1" rejects. A count of 0 or 2 passes, as does a
                    // user for whom no active UserData row was found.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") {
                        throw new System.Exception("You do not have permission to update / delete this data row. Please contact admininstrator.");
                    }
                    dt = null; //garbage collection
                }
            }

            return old;
        }

        /// <summary>
        /// ValidateBeforePost runs with the Create action before any column text is built.
        /// </summary>
        public async static Task<List<ShipmentItemsAttachment>> ShipmentItemsAttachmentInsert(ShipmentItemsAttachment p) {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string sets = "";

            value = Utils.valNull(p.ShipmentItemsFK.ToString(CultureInfo.InvariantCulture), true);
            where += " and ShipmentItemsFK=" + value;
            values += ", " + value;
            columns += ", ShipmentItemsFK";
            sets += ", ShipmentItemsFK=" + value;

            value = Utils.valNull(p.Filename);
            where += " and Filename=" + value;
            values += ", " + value;
            columns += ", Filename";
            sets += ", Filename=" + value;

            value = Utils.valNull(p.FileSize.ToString(), true);
            values += ", " + value;
            columns += ", FileSize";
            sets += ", FileSize=" + value;

            value = Utils.valNull(p.MimeType);
            values += ", " + value;
            columns += ", MimeType";
            sets += ", MimeType=" + value;

            value = Utils.valNull(p.Notes);
            values += ", " + value;
            columns += ", Notes";
            sets += ", Notes=" + value;

            value = Utils.valNull(p.AttachmentType.ToString(), true);
            values += ", " + value;
            columns += ", AttachmentType";
            sets += ", AttachmentType=" + value;

            value = Utils.valNull(p.CreatedBy.ToString(), true);
            values += ", " + value;
            columns += ", CreatedBy";
            sets += ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(p.CreatedOn));
            values += ", " + value;
            columns += ", CreatedOn";
            sets += ", CreatedOn=" + value;

            // UpdatedBy and UpdatedOn are always inserted as null. IsActive is always set to 1,
            // and no SysRowVersion value is written here.
            value = "null";
            values += ", " + value;
            columns += ", UpdatedBy";
            sets += ", UpdatedBy=" + value;

            value = "null";
            values += ", " + value;
            columns += ", UpdatedOn";
            sets += ", UpdatedOn=" + value;

            value = "1";
            values += ", " + value;
            columns += ", IsActive";
            sets += ", IsActive=" + value;

            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // the leading " and " from the match condition.
            SqlDataReader sqlReader = await Utils.I("ShipmentItemsAttachment", columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5));
            return DTO.ShipmentItemsAttachment(sqlReader);
        }
    }
}
