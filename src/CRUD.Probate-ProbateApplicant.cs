/*
 * Reads and writes Probate and ProbateApplicant records by building query text from OTWB.B
 * fragments and caller values, running it through Utils helpers, and mapping each returned
 * SqlDataReader with the matching DTO method. The two Probate overloads page through Probate.ALL.
 * One adds a key-column equality and the other adds a caller filter, and each input is screened
 * before it is spliced in. Add, Edit and Delete each start with BusinessLogic.ValidateBeforePost.
 * Edit and Delete then call ProbateApplicantCheck, which reloads the stored row through the
 * parameterised ProbateApplicant(int) read and applies the row-version and creator rules before
 * anything is written.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<Probate>> Probate(string search, string keyColumn, int keyValue, int page, int pageSize)
        {
            // keyColumn is spliced straight into the query text between two fixed fragments, so it
            // must pass IsColumnName first. keyValue is an int formatted with the invariant
            // culture, so it adds only digits and possibly a sign.
            if (!IsColumnName(keyColumn)) throw new ArgumentException("Invalid column name.", nameof(keyColumn));
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.Probate.ALL(search, page, pageSize)
                + global::A.OTWB.B(1493668) + keyColumn + global::A.OTWB.B(1493675)
                + keyValue.ToString(CultureInfo.InvariantCulture));

            List<Probate> rtn = DTO.Probate(dr);

            return rtn;
        }

        public static async Task<List<Probate>> Probate(string search, int page, int pageSize, string whereclause)
        {
            // The whereclause is appended verbatim after the paged base query, so it is screened
            // by IsFilterCondition. A rejection throws a plain Exception, not an ArgumentException
            // as in the key-column overload.
            if (!IsFilterCondition(whereclause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.Probate.ALL(search, page, pageSize) + whereclause);

            List<Probate> rtn = DTO.Probate(dr);

            return rtn;
        }

        public static async Task<List<ProbateApplicant>> ProbateApplicant()
        {
            // Uses an empty search and the default page number and size, so it returns one default
            // page rather than every row.
            SqlDataReader dr = await Utils.GetDataReaderAsync(ErpWeb.Services.Models.ProbateApplicant.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<ProbateApplicant> rtn = DTO.ProbateApplicant(dr);

            return rtn;
        }

        public static async Task<List<ProbateApplicant>> ProbateApplicantAdd(ProbateApplicant item)
        {
            // Validation is awaited before any text is built, so if it throws, nothing below runs.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // Four accumulators grow in step. S is a filter over ProbateFK and Applicant only, U
            // holds the values, V the column names and W the assignments, and F holds the current
            // field's value.
            string V = "", S = "", F = "", U = "", W = "";

            // A null ProbateFK becomes null through ?. and is then handed to valNull with its flag
            // set, the same normalisation Edit applies before comparing.
            F = item.ProbateFK?.ToString(CultureInfo.InvariantCulture);
            F = Utils.valNull(F, true);
            S = S + global::A.OTWB.B(2013221) + F;
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(2013256);
            W = W + global::A.OTWB.B(2013279) + F;

            F = item.Applicant?.ToString(CultureInfo.InvariantCulture);
            F = Utils.valNull(F, true);
            S = S + global::A.OTWB.B(1973113) + F;
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(1973148);
            W = W + global::A.OTWB.B(1973171) + F;

            // RelationshipToDeceased goes into the values, columns and assignments but not into S,
            // so only ProbateFK and Applicant appear in the filter.
            F = item.RelationshipToDeceased?.ToString(CultureInfo.InvariantCulture);
            F = Utils.valNull(F, true);
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(2013494);
            W = W + global::A.OTWB.B(2013543) + F;

            F = item.CreatedBy.ToString();
            F = Utils.valNull(F, true);
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(1492285);
            W = W + global::A.OTWB.B(1492308) + F;

            F = Utils.ToDateString(item.CreatedOn);
            F = Utils.valNull(F);
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(1492337);
            W = W + global::A.OTWB.B(1492360) + F;

            // The last three columns take fixed fragments instead of item fields. The first two
            // share one fragment and the third uses another, so whatever the item holds for these
            // columns is ignored here.
            F = global::A.OTWB.B(1525);
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(1492389);
            W = W + global::A.OTWB.B(1492412) + F;

            F = global::A.OTWB.B(1525);
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(1492441);
            W = W + global::A.OTWB.B(1492464) + F;

            F = global::A.OTWB.B(1534);
            U = U + global::A.OTWB.B(2226) + F;
            V = V + global::A.OTWB.B(1492493);
            W = W + global::A.OTWB.B(1492516) + F;

            // Each list loses its first two characters and the filter its first five, which
            // removes what the first appended fragment put in front. The filter also gets one
            // fixed substitution before Utils.I runs with the table fragment.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2812141), V.Substring(2), U.Substring(2), W.Substring(2), S.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.ProbateApplicant(dr);
        }

        public static async Task<List<ProbateApplicant>> ProbateApplicantEdit(ProbateApplicant item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            // V collects only the assignments that changed and S the EntryID filter. F holds the
            // new value and G the stored one, and both go through the same valNull call so they
            // are compared in the same form.
            string V = "", S = "", F = "", G = "";
            // ProbateApplicantCheck throws on a missing row, a row-version mismatch or a failed
            // creator permission check, so it must succeed before any field is compared.
            ProbateApplicant original = await ProbateApplicantCheck(item);

            F = item.EntryID.ToString(CultureInfo.InvariantCulture);
            F = Utils.valNull(F, true);
            S = S + global::A.OTWB.B(1492638) + F;

            // Example: stored ProbateFK 5 and item ProbateFK 5 give equal strings and add nothing.
            // If the item has 6, the ProbateFK assignment fragment and the normalised 6 are
            // appended to V.
            F = Utils.valNull(item.ProbateFK?.ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull(original.ProbateFK?.ToString(CultureInfo.InvariantCulture), true);
            if (F != G) V = V + global::A.OTWB.B(2013279) + F;

            F = Utils.valNull(item.Applicant?.ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull(original.Applicant?.ToString(CultureInfo.InvariantCulture), true);
            if (F != G) V = V + global::A.OTWB.B(1973171) + F;

            F = Utils.valNull(item.RelationshipToDeceased?.ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull(original.RelationshipToDeceased?.ToString(CultureInfo.InvariantCulture), true);
            if (F != G) V = V + global::A.OTWB.B(2013543) + F;

            // Of the audit fields only UpdatedBy, UpdatedOn and IsDeleted are compared, so Edit
            // never writes CreatedBy or CreatedOn.
            F = Utils.valNull(item.UpdatedBy.ToString(), true);
            G = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (F != G) V = V + global::A.OTWB.B(1492412) + F;

            F = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            G = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (F != G) V = V + global::A.OTWB.B(1492464) + F;

            F = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            G = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F != G) V = V + global::A.OTWB.B(1492516) + F;

            // When no field differs, the method returns null without calling the database, so
            // callers must handle null as well as a list.
            if ("" == V) return null;

            // Only the changed assignments and the EntryID filter reach Utils.K, trimmed and
            // substituted the same way as in Add.
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2812141), V.Substring(2), S.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.ProbateApplicant(dr);
        }

        public static async Task<int> ProbateApplicantDelete(ProbateApplicant item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string V = "", F = "";
            // The call is made for its checks: it throws on a missing row, a version mismatch or a
            // failed permission check, and any of these stops the delete.
            ProbateApplicant original = await ProbateApplicantCheck(item);
            F = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(F)) F = global::A.OTWB.B(1525);
            V = V + global::A.OTWB.B(1492638) + F;

            // Utils.M gets the table fragment and the trimmed, substituted EntryID filter, and its
            // integer result is returned unchanged.
            int rtn = await Utils.M(global::A.OTWB.B(2812141), V.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rtn;
        }

        public static async Task<ProbateApplicant> ProbateApplicantCheck(ProbateApplicant item)
        {
            // Reloads the row by EntryID with a SqlParameter. Zero rows and several rows both
            // throw.
            List<ProbateApplicant> list = await CRUD.ProbateApplicant(item.EntryID);
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            ProbateApplicant original = list[0];
            // The stored SysRowVersion must equal the one the caller holds, so an item read before
            // another save is rejected.
            if (!(original.SysRowVersion == item.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ. An item updated by its creator, or one where either id is missing, returns
            // the original straight away.
            if (item.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // If the updater has any Config row, the original is returned at once and the
                // creator checks are skipped.
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return original;
                }
                else
                {
                    // Looks up the creator's user data, passing the session's user id and session
                    // id (a fixed fragment when either is missing) and two literal 1 values.
                    List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                                                                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) +
                                                                    original.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                    // The permission query runs only when a user row comes back for the creator
                    // and that user is active and not deleted. Otherwise the update is allowed
                    // through.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the permission query returns no rows, or when its first cell
                        // equals the fixed fragment that the insert methods write as their last
                        // column value.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }

                    config = null;
                    users = null;
                }
            }

            return original;
        }

        public static async Task<List<ProbateApplicant>> ProbateApplicant(int EntryID)
        {
            // This is the single read used by the check, and it passes EntryID as the @EntryID
            // parameter rather than splicing it into the text.
            return DTO.ProbateApplicant(await Utils.V("SELECT * FROM [dbo].[tbProbateApplicant] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
