/*
 * Provides async read, create, edit and delete for vessel ownership application records. Each
 * method builds SQL text pieces from entry fields, hands them to Utils helpers, and maps the
 * resulting reader through DTO.VesselOwnershipAppn. Create, Edit and Delete first await
 * BusinessLogic.ValidateBeforePost. Edit and Delete then reload the stored row through the
 * single-entry VesselOwnershipAppn overload, whose row-version and user checks can stop the write.
 * Edit sends only fields whose formatted value differs from the stored one.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static A.OTWB;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Lists records by passing an empty first argument and the default page number and size to
        /// ALL, then mapping the reader into a list.
        /// </summary>
        public static async Task<List<VesselOwnershipAppn>> VesselOwnershipAppn()
        {
            try
            {
                Task<System.Data.SqlClient.SqlDataReader> r = Utils.V(ErpWeb.Services.Models.VesselOwnershipAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.VesselOwnershipAppn(await r);
            }
            catch (Exception e)
            {
                // The bare throw rethrows with the original stack trace, so callers see the
                // underlying failure unchanged.
                throw;
            }
        }
        public static async Task<List<VesselOwnershipAppn>> VesselOwnershipAppn(int entryId)
        {
            try
            {
                // The id is formatted with the invariant culture so the appended digits never
                // depend on the server's locale; for example, 42 appends "42".
                Task<System.Data.SqlClient.SqlDataReader> r = Utils.V(B(1906873) + entryId.ToString(CultureInfo.InvariantCulture));
                return DTO.VesselOwnershipAppn(await r);
            }
            catch (Exception e)
            {
                throw;
            }
        }
        public static async Task<List<VesselOwnershipAppn>> Create(VesselOwnershipAppn entry)
        {
            try
            {
                // Validation runs before any SQL text is built, so a validation exception leaves
                // nothing written.
                await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

                // fld and val go to the Fields and Values arguments, fldNVal to FieldValues, and
                // updtQry to the final argument.
                string fld;
                string val;
                string validatedVal;
                string fldNVal;
                string updtQry;

                fld = "";
                val = "";
                validatedVal = "";
                fldNVal = "";
                updtQry = "";
                // Every field follows the same pattern: format the value once through valNull,
                // then append a piece to each accumulator. Because fld and val grow in the same
                // order, the columns and values stay aligned by position.
                validatedVal = Utils.valNull(entry.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), true);
                fldNVal += B(1906218) + validatedVal;
                // Only VesselRegisterFK, ApplicantFK and DateSubmitted are appended to updtQry;
                // the later fields skip it.
                updtQry += B(1906132) + validatedVal;
                fld += B(1906181);
                val += B(2226) + validatedVal;
                validatedVal = Utils.valNull(entry.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
                fldNVal += B(1654582) + validatedVal;
                updtQry += B(1654516) + validatedVal;
                fld += B(1654555);
                val += B(2226) + validatedVal;
                validatedVal = Utils.valNull(Utils.ToDateString(entry.DateSubmitted));
                fldNVal += B(1647378) + validatedVal;
                updtQry += B(1902301) + validatedVal;
                fld += B(1647347);
                val += B(2226) + validatedVal;
                validatedVal = Utils.valNull(Utils.ToDateString(entry.DateCompleted));
                fldNVal += B(1508997) + validatedVal;
                fld += B(1508966);
                val += B(2226) + validatedVal;
                validatedVal = Utils.valNull(entry.BillDetailsFK.ToString(), true);
                fldNVal += B(1547192) + validatedVal;
                fld += B(1547161);
                val += B(2226) + validatedVal;
                validatedVal = Utils.valNull(entry.CreatedBy.ToString(), true);
                fldNVal += B(1492308) + validatedVal;
                fld += B(1492285);
                val += B(2226) + validatedVal;
                validatedVal = Utils.valNull(Utils.ToDateString(entry.CreatedOn));
                fldNVal += B(1492360) + validatedVal;
                fld += B(1492337);
                val += B(2226) + validatedVal;
                // The last three columns get fixed values from B instead of anything in entry, so
                // the caller cannot set them on create.
                validatedVal = B(1525);
                fldNVal += B(1492412) + validatedVal;
                fld += B(1492389);
                val += B(2226) + validatedVal;
                validatedVal = B(1525);
                fldNVal += B(1492464) + validatedVal;
                fld += B(1492441);
                val += B(2226) + validatedVal;
                validatedVal = B(1534);
                fldNVal += B(1492516) + validatedVal;
                fld += B(1492493);
                val += B(2226) + validatedVal;

                // Each accumulator begins with a separator. Substring(2) strips it from fld, val
                // and fldNVal, and Substring(5) strips the longer leading piece of updtQry before
                // the Replace runs.
                Task<System.Data.SqlClient.SqlDataReader> r = Utils.I(
                    B(1906822),   //  Table Name
                    fld.Substring(2),   //  Fields
                    val.Substring(2), //   Values
                    fldNVal.Substring(2),  //    FieldValues
                    updtQry.Substring(5).Replace(B(1492606), B(1492621))
                    );
                return DTO.VesselOwnershipAppn(await r);
            }
            catch(Exception e)
            {
                throw;
            }
        }
        public static async Task<List<VesselOwnershipAppn>> Edit(VesselOwnershipAppn entry)
        {
            try 
            { 
                await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);
                
                string fld;
                string val;
                string validatedVal;
                string fldNVal;

                fld = "";
                fldNVal = "";

                // Reloads the stored row through the checking overload. It throws when the row is
                // missing, the row version is stale, or the user check fails, and in each case no
                // update is sent.
                VesselOwnershipAppn dbEntry = await VesselOwnershipAppn(entry);
                
                // The where text is built from EntryID alone, and EntryID is never compared with
                // the stored row.
                validatedVal = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
                fldNVal += B(1492638) + validatedVal;

                // The incoming and stored values are formatted the same way and compared as
                // strings. For example, if ApplicantFK is 7 in both, nothing is appended for it.
                val = Utils.valNull(entry.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), true);
                validatedVal = Utils.valNull(dbEntry.VesselRegisterFK.ToString(CultureInfo.InvariantCulture), true);
                if (val != validatedVal) fld += B(1906218) + val;

                val = Utils.valNull(entry.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
                validatedVal = Utils.valNull(dbEntry.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
                if (val != validatedVal) fld += B(1654582) + val;

                val = Utils.valNull(Utils.ToDateString(entry.DateSubmitted));
                validatedVal = Utils.valNull(Utils.ToDateString(dbEntry.DateSubmitted));
                if (val != validatedVal) fld += B(1647378) + val;

                val = Utils.valNull(Utils.ToDateString(entry.DateCompleted));
                validatedVal = Utils.valNull(Utils.ToDateString(dbEntry.DateCompleted));
                if (val != validatedVal) fld += B(1508997) + val;

                val = Utils.valNull(entry.BillDetailsFK.ToString(), true);
                validatedVal = Utils.valNull(dbEntry.BillDetailsFK.ToString(), true);
                if (val != validatedVal) fld += B(1547192) + val;

                // UpdatedBy, UpdatedOn and IsDeleted use the same column pieces that Create filled
                // with fixed values.
                val = Utils.valNull(entry.UpdatedBy.ToString(), true);
                validatedVal = Utils.valNull(dbEntry.UpdatedBy.ToString(), true);
                if (val != validatedVal) fld += B(1492412) + val;

                val = Utils.valNull(Utils.ToDateString(entry.UpdatedOn));
                validatedVal = Utils.valNull(Utils.ToDateString(dbEntry.UpdatedOn));
                if (val != validatedVal) fld += B(1492464) + val;

                val = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                validatedVal = Utils.valNull(dbEntry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (val != validatedVal) fld += B(1492516) + val;

                // When no field changed, the method returns null without calling the database, so
                // callers must treat null as "nothing written" rather than as an empty list.
                if (fld == "") return null;

                // Uses the same offsets as Create: Substring(2) strips the separator from the
                // changed fields and Substring(5) strips it from the where text.
                Task<System.Data.SqlClient.SqlDataReader> r = Utils.K(
                    B(1906822),   //  Table Name
                    fld.Substring(2),   //  FieldValues
                    fldNVal.Substring(5).Replace(B(1492606), B(1492621))  //    SqlWhere
                    );
                return DTO.VesselOwnershipAppn(await r);
            }
            catch(Exception e)
            {
                throw;
            }
        }
        public static async Task<int> Delete(VesselOwnershipAppn entry)
        {
            try 
            {
                // Awaited before the reload, so a validation failure stops the delete before any
                // lookup.
                await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

                string sqlWhere;
                string validatedVal;

                sqlWhere = "";

                // This call matters for its exceptions: a missing row or a stale SysRowVersion
                // throws here, so the delete is never issued.
                VesselOwnershipAppn dbEntry = await VesselOwnershipAppn(entry);

                validatedVal = entry.EntryID.ToString(CultureInfo.InvariantCulture);

                if (string.IsNullOrEmpty(validatedVal)) validatedVal = B(1525);

                sqlWhere = sqlWhere + B(1492638) + validatedVal;

                Task<int> r = Utils.M(B(1906822), sqlWhere.Substring(5).Replace(B(1492606), B(1492621)));
                // Returns the integer produced by Utils.M unchanged.
                return await r;
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// Fetches the stored copy of entry by EntryID and applies the concurrency and user checks
        /// that Edit and Delete rely on.
        /// </summary>
        public static async Task<VesselOwnershipAppn> VesselOwnershipAppn(VesselOwnershipAppn entry)
        {
            try
            {
                List<VesselOwnershipAppn> l = await VesselOwnershipAppn(entry.EntryID);

                // Zero matches and more than one match are both rejected.
                if (l == null || !(l.Count == 1))  throw new Exception(B(1492669));

                VesselOwnershipAppn dbEntry = l[0];

                // A mismatched SysRowVersion means the caller's copy is stale, so the write is
                // refused.
                if (!(dbEntry.SysRowVersion == entry.SysRowVersion)) throw new Exception(B(1492740));

                // The extra check runs only when UpdatedBy and the stored CreatedBy are both set
                // and differ. For example, UpdatedBy 5 with CreatedBy 9 enters the check, while
                // UpdatedBy 9 skips it.
                if (entry.UpdatedBy.HasValue && dbEntry.CreatedBy.HasValue && dbEntry.CreatedBy.Value != entry.UpdatedBy.Value) {
                    List<Config> coList = await DTO.Config(B(14533) + entry.UpdatedBy.Value.ToString() + B(14705));

                    // If the config lookup on the updater's id returns any rows, the remaining
                    // user check is skipped.
                    if (coList == null || coList.Count == 0)
                    {

                        // Looks up the creator using the current session's user id and session id,
                        // with B(1525) when a session value is absent. The next check runs only if
                        // the first returned user is active and not deleted; otherwise the entry
                        // passes.
                        List<UserData> listValidUsers = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + dbEntry.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());

                        if (listValidUsers != null && listValidUsers.Count > 0 && listValidUsers[0].IsActive && !listValidUsers[0].IsDeleted)
                        {

                            DataTable dtBU = await Utils.GetDTAsync(B(1492892) + entry.UpdatedBy.Value.ToString() + B(2226) + dbEntry.CreatedBy.Value.ToString() + B(1492969), false, "", "");

                            // Throws when the query keyed on both ids returns no rows or its first
                            // cell equals B(1534).
                            if (dtBU == null || dtBU.Rows.Count == 0 || dtBU.Rows[0][0].ToString() == B(1534)) throw new Exception(B(1492988));

                            dtBU = null;
                        }

                        listValidUsers = null;

                    }
                    
                    coList = null;
                }

                // Returns the stored row, which Edit uses as the baseline for detecting changed
                // fields.
                return dbEntry;

            }
            catch (Exception e)
            {
                throw;
            }
            
        }
    }

}
