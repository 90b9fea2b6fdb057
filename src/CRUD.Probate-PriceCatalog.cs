/*
 * Handles Probate inserts and updates, PriceCatalog lookups, and a pre-update check for
 * PriceCatalog rows. ProbateUpdate reloads the stored row through ProbateByKey, rejects a missing
 * row or a stale SysRowVersion, and sends only changed fields to Utils.I with a key from
 * Probate.KEY. ProbateInsert builds a column list, a value list, an assignment list, and a match
 * condition on DeathsFK and Applicant. ValidatePriceCatalogUpdate applies the same checks as the
 * other entities: exactly one row, a matching version, and Config, user and role checks when the
 * editor differs from the creator. PriceCatalogByFields checks each text argument before building
 * its query.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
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
        /// <summary>The stored row of the probate (by its EntryID), or null when there is not exactly one.</summary>
        private static async Task<Probate> ProbateByKey(Probate probate)
        {
            // EntryID is passed as a SqlParameter here rather than appended to the query text.
            List<Probate> rows = DTO.Probate(await Utils.V("SELECT * FROM dbo.tbProbate WHERE EntryID = @EntryID", new SqlParameter("@EntryID", probate.EntryID)));
            // Zero or several rows both give null. ProbateUpdate treats null the same way as a
            // version conflict.
            return rows == null || rows.Count != 1 ? null : rows[0];
        }

        /// <summary>
        /// Returns the stored catalog row when every check passes. It throws with a fixed message
        /// for a missing or duplicate row, a version conflict, or a failed role check.
        /// </summary>
        public static async Task<PriceCatalog> ValidatePriceCatalogUpdate(PriceCatalog catalog)
        {
            List<PriceCatalog> catalogs;
            PriceCatalog current;
            catalogs = await PriceCatalog(catalog.EntryID);
            if (catalogs == null || catalogs.Count != 1) throw new Exception("تعذر قراءة بيانات قائمة الأسعار");
            current = catalogs[0];
            if (current.SysRowVersion != catalog.SysRowVersion) throw new Exception("تعذر تحديث قائمة الأسعار - القائمة تم تحديثها بواسطة مستخدم أخر");
            // The extra checks run only when both ids are present and differ. The same user, or a
            // missing id, returns the stored row directly.
            if (catalog.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != catalog.UpdatedBy.Value)
            {
                List<Config> configs;
                // The Config query places the editor's id between two fixed fragments. Any
                // returned row skips the remaining checks entirely.
                configs = await DTO.Config(A.OTWB.B(14533) + catalog.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // The user and role checks run only when no Config row was found.
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users;
                    // The query requires the current session's user id and session id, and the
                    // creator's id, with the active flag 1 and the deleted flag 0.
                    users = await DTO.UserData("SELECT * FROM [userData] WHERE [userData].[UserEntryID] = '" + GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + "' AND [userData].[SessionID] = '" + GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + "' AND [userData].[UserEntryID] = '" + current.CreatedBy.Value.ToString() + "' AND [userData].[IsActive] = " + 1.ToString() + " AND [userData].[IsDeleted] = " + 0.ToString());
                    // The role query runs only when the first returned row is active and not
                    // deleted.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable roles;
                        // The role query places the editor's id and the creator's id between fixed
                        // fragments.
                        roles = await GetDTAsync(A.OTWB.B(1492892) + catalog.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        // Throws when the role query returns no row or its first cell is "0". Any
                        // other value lets the update continue.
                        if (roles == null || roles.Rows.Count == 0 || roles.Rows[0][0].ToString() == "0") throw new Exception("ليس لديك صلاحية التعديل على عرض سعر تم إنشائه بواسطة مستخدم أخر");
                    }
                }
            }

            // The stored row is returned, not the incoming catalog, so the caller can compare the
            // old values with the new ones.
            return current;
        }

        public static async Task<List<PriceCatalog>> PriceCatalogList()
        {
            SqlDataReader reader;
            // Uses an empty search with the default page number and size.
            reader = await V(ErpWeb.Services.Models.PriceCatalog.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PriceCatalog(reader);
        }

        public static async Task<List<PriceCatalog>> PriceCatalogHierarchy(int entryId)
        {
            SqlDataReader reader;
            // Appends the invariant-culture entryId to a fixed query prefix.
            reader = await V(A.OTWB.B(2809791) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.PriceCatalog(reader);
        }

        /// <summary>
        /// Each argument must either equal the fixed A.OTWB.B(1525) string in lowercase or parse as
        /// its type. The parsed results are discarded, and the original strings are what go into
        /// the query.
        /// </summary>
        public static async Task<List<PriceCatalog>> PriceCatalogByFields(string catalogNo, string behaviorId, string ownerId, string createdOn, string updatedOn)
        {
            SqlDataReader reader;
            int number;
            DateTime date;
            // A null argument throws NullReferenceException at ToLower. Example: catalogNo "12"
            // parses and passes; "1.5" fails int.TryParse and throws.
            if (catalogNo.ToLower() != A.OTWB.B(1525) && !int.TryParse(catalogNo, out number))
            {
                throw new Exception("قيمة رقم القائمة المحدد غير صحيحة");
            }

            if (behaviorId.ToLower() != A.OTWB.B(1525) && !int.TryParse(behaviorId, out number))
            {
                throw new Exception("قيمة رقم سلوك الكيان المحدد غير صحيحة");
            }

            if (ownerId.ToLower() != A.OTWB.B(1525) && !int.TryParse(ownerId, out number))
            {
                throw new Exception("قيمة رقم كيان المالك المحدد غير صحيحة");
            }

            // The dates use DateTime.TryParse with the current culture. Whether a string like
            // "03/04/2020" is accepted can therefore depend on the server locale.
            if (createdOn.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(createdOn, out date))
            {
                throw new Exception("قيمة تاريخ انشاء المحدد غير صحيحة");
            }

            if (updatedOn.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(updatedOn, out date))
            {
                throw new Exception("قيمة تاريخ اخر تحديث للكيان المحدد غير صحيحة");
            }

            // The number arguments are inserted unquoted and the two dates inside single quotes.
            // For example, catalogNo "12" gives "CatalogNO = 12".
            reader = await V("SELECT * FROM [STDPriceCatalog] WHERE CatalogNO = " + catalogNo + " AND SysBehaviorID = " + behaviorId + " AND HSysOwnerID = " + ownerId + " AND SysCreatedOn = '" + createdOn + "' AND SysUpdatedOn = '" + updatedOn + "';");
            return DTO.PriceCatalog(reader);
        }

        public static async Task<List<PriceCatalog>> PriceCatalogSearch(string search, int page, int pageSize)
        {
            SqlDataReader reader;
            // Both the search text and the paging values go straight to PriceCatalog.ALL.
            reader = await V(ErpWeb.Services.Models.PriceCatalog.ALL(search, page, pageSize));
            return DTO.PriceCatalog(reader);
        }

        public static async Task<List<PriceCatalog>> PriceCatalogByOwner(string search, string ownerType, int ownerId, int page, int pageSize)
        {
            SqlDataReader reader;
            // ownerType is appended without quotes. ownerId is an int written with the invariant
            // culture.
            reader = await V(ErpWeb.Services.Models.PriceCatalog.ALL(search, page, pageSize) + " AND [SysOwnerType] = " + ownerType + " AND [HSysOwnerID] = " + ownerId.ToString(CultureInfo.InvariantCulture));
            return DTO.PriceCatalog(reader);
        }

        public static async Task<List<PriceCatalog>> PriceCatalogFiltered(string search, int page, int pageSize, string condition)
        {
            // The condition must pass IsFilterCondition. It is then appended directly after ALL's
            // output.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader;
            reader = await V(ErpWeb.Services.Models.PriceCatalog.ALL(search, page, pageSize) + condition);
            return DTO.PriceCatalog(reader);
        }

        /// <summary>
        /// Validation runs before any string is built. Every field then adds to values, columns and
        /// assignments in the same order, while only DeathsFK and Applicant add to uniqueCondition.
        /// </summary>
        public static async Task<List<Probate>> ProbateInsert(Probate probate)
        {
            string columns;
            string uniqueCondition;
            string value;
            string values;
            string assignments;
            SqlDataReader reader;
            await BusinessLogic.ValidateBeforePost(probate, CrudAction.Create);
            columns = "";
            uniqueCondition = "";
            value = "";
            values = "";
            assignments = "";
            // DeathsFK is the first of the two fields in the match condition. It uses the
            // invariant culture and passes the second argument of Utils.valNull.
            value = Utils.valNull(probate.DeathsFK.ToString(CultureInfo.InvariantCulture), true);
            uniqueCondition = uniqueCondition + A.OTWB.B(2498537) + value;
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2498570);
            assignments = assignments + A.OTWB.B(2498591) + value;
            value = Utils.valNull(Utils.ToDateString(probate.ApplicationDate));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1737496);
            assignments = assignments + A.OTWB.B(1737531) + value;
            value = Utils.valNull(Utils.ToDateString(probate.GrantDate));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2810578);
            assignments = assignments + A.OTWB.B(2810601) + value;
            // Nullable fields use the parameterless ToString, which gives "" for null before
            // Utils.valNull.
            value = Utils.valNull(probate.GrantedByJudge.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2810630);
            assignments = assignments + A.OTWB.B(2810663) + value;
            value = Utils.valNull(probate.Notes);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1493949);
            assignments = assignments + A.OTWB.B(1493964) + value;
            value = Utils.valNull(probate.BillDetailsFK.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1547161);
            assignments = assignments + A.OTWB.B(1547192) + value;
            // Applicant is the second field in the match condition; it follows the same pattern as
            // DeathsFK.
            value = Utils.valNull(probate.Applicant.ToString(CultureInfo.InvariantCulture), true);
            uniqueCondition = uniqueCondition + A.OTWB.B(1973113) + value;
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1973148);
            assignments = assignments + A.OTWB.B(1973171) + value;
            value = Utils.valNull(probate.CreatedBy.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492285);
            assignments = assignments + A.OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(probate.CreatedOn));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492337);
            assignments = assignments + A.OTWB.B(1492360) + value;
            // UpdatedBy, UpdatedOn and IsDeleted take fixed A.OTWB.B values instead of values from
            // the probate, so a new row never carries the caller's update stamps.
            value = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492389);
            assignments = assignments + A.OTWB.B(1492412) + value;
            value = A.OTWB.B(1525);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492441);
            assignments = assignments + A.OTWB.B(1492464) + value;
            value = A.OTWB.B(1534);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(1492493);
            assignments = assignments + A.OTWB.B(1492516) + value;
            value = Utils.valNull(probate.ApplicationReviewedBy.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2810702);
            assignments = assignments + A.OTWB.B(2810749) + value;
            value = Utils.valNull(Utils.ToDateString(probate.ApplicationReviewedOn));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2810802);
            assignments = assignments + A.OTWB.B(2810849) + value;
            value = Utils.valNull(probate.ApplicationApprovedByRegistrar.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2810902);
            assignments = assignments + A.OTWB.B(2810967) + value;
            value = Utils.valNull(Utils.ToDateString(probate.ApplicationApprovedOn));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811038);
            assignments = assignments + A.OTWB.B(2811085) + value;
            value = Utils.valNull(probate.GrantByCommissionerOfOaths.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811138);
            assignments = assignments + A.OTWB.B(2811195) + value;
            value = Utils.valNull(probate.DistributionReviewedBy.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811258);
            assignments = assignments + A.OTWB.B(2811307) + value;
            value = Utils.valNull(Utils.ToDateString(probate.DistributionReviewedOn));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811362);
            assignments = assignments + A.OTWB.B(2811411) + value;
            value = Utils.valNull(probate.DistributionApprovedByJudge.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811466);
            assignments = assignments + A.OTWB.B(2811525) + value;
            value = Utils.valNull(Utils.ToDateString(probate.DistributionApprovedOn));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811590);
            assignments = assignments + A.OTWB.B(2811639) + value;
            value = Utils.valNull(Utils.ToDateString(probate.DistributionCompletedOn));
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811694);
            assignments = assignments + A.OTWB.B(2811745) + value;
            value = Utils.valNull(probate.DistributionConfirmedBy.ToString(), true);
            values = values + A.OTWB.B(2226) + value;
            columns = columns + A.OTWB.B(2811802);
            assignments = assignments + A.OTWB.B(2811853) + value;
            // Substring(2) strips each list's first two characters and Substring(5) strips the
            // match condition's first five. The condition then goes through a Replace with two
            // fixed strings before everything is passed to Utils.I.
            reader = await I(A.OTWB.B(2811910), columns.Substring(2), values.Substring(2), assignments.Substring(2), uniqueCondition.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.Probate(reader);
        }

        /// <summary>
        /// Steps run in order: validate with CrudAction.Update, reload and check the version, build
        /// lists of the changed fields only, then pass them with the Probate.KEY key to Utils.I.
        /// </summary>
        public static async Task<List<Probate>> ProbateUpdate(Probate probate)
        {
            string columns;
            string assignments;
            string values;
            string value;
            Probate current;
            SqlDataReader reader;
            await BusinessLogic.ValidateBeforePost(probate, CrudAction.Update);
            current = await ProbateByKey(probate);
            // A missing row and a version mismatch raise the same exception, so the caller cannot
            // tell them apart from the message.
            if (current == null || current.SysRowVersion != probate.SysRowVersion)
            {
                throw new Exception("تعذر تحديث البيانات - تم تحديث السجل بواسطة مستخدم أخر");
            }

            // The three strings start empty and grow only in the blocks whose field changed.
            columns = "";
            assignments = "";
            values = "";

            // Fields are compared by value with !=, and nullable comparisons treat null against
            // null as equal. Example: a stored GrantDate of null against an edited date counts as
            // a change and adds a block.
            if (current.DeathsFK != probate.DeathsFK)
            {
                value = Utils.valNull(probate.DeathsFK.ToString(CultureInfo.InvariantCulture), true);
                assignments = assignments + A.OTWB.B(2498537) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2498570);
            }

            if (probate.ApplicationDate != current.ApplicationDate)
            {
                value = Utils.valNull(Utils.ToDateString(probate.ApplicationDate));
                assignments = assignments + A.OTWB.B(1737496) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(1737565);
            }

            if (probate.GrantDate != current.GrantDate)
            {
                value = Utils.valNull(Utils.ToDateString(probate.GrantDate));
                assignments = assignments + A.OTWB.B(2810578) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812070);
            }

            if (probate.GrantedByJudge != current.GrantedByJudge)
            {
                value = Utils.valNull(probate.GrantedByJudge.ToString(), true);
                assignments = assignments + A.OTWB.B(2810630) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812099);
            }

            // Notes is compared with string !=, which is ordinal and case-sensitive. "abc" against
            // "ABC" therefore counts as a change.
            if (probate.Notes != current.Notes)
            {
                value = Utils.valNull(probate.Notes);
                assignments = assignments + A.OTWB.B(1493949) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812128);
            }

            if (current.BillDetailsFK != probate.BillDetailsFK)
            {
                value = Utils.valNull(probate.BillDetailsFK.ToString(), true);
                assignments = assignments + A.OTWB.B(1547161) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(1547189);
            }

            if (current.Applicant != probate.Applicant)
            {
                value = Utils.valNull(probate.Applicant.ToString(CultureInfo.InvariantCulture), true);
                assignments = assignments + A.OTWB.B(1973113) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(1973145);
            }

            // CreatedBy and CreatedOn are compared like the other fields, so an update can rewrite
            // them when the client sends different values.
            if (current.CreatedBy != probate.CreatedBy)
            {
                value = Utils.valNull(probate.CreatedBy.ToString(), true);
                assignments = assignments + A.OTWB.B(1492285) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(1492361);
            }

            if (current.CreatedOn != probate.CreatedOn)
            {
                value = Utils.valNull(Utils.ToDateString(probate.CreatedOn));
                assignments = assignments + A.OTWB.B(1492337) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(1492413);
            }

            // UpdatedBy and UpdatedOn are added only when they differ from the stored values, so
            // an unchanged stamp is not rewritten.
            if (current.UpdatedBy != probate.UpdatedBy)
            {
                value = Utils.valNull(probate.UpdatedBy.ToString(), true);
                assignments = assignments + A.OTWB.B(1492441) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(1492517);
            }

            if (current.UpdatedOn != probate.UpdatedOn)
            {
                value = Utils.valNull(Utils.ToDateString(probate.UpdatedOn));
                assignments = assignments + A.OTWB.B(2812157) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812194);
            }

            if (current.ApplicationReviewedBy != probate.ApplicationReviewedBy)
            {
                value = Utils.valNull(probate.ApplicationReviewedBy.ToString(), true);
                assignments = assignments + A.OTWB.B(2810702) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812291);
            }

            if (current.ApplicationReviewedOn != probate.ApplicationReviewedOn)
            {
                value = Utils.valNull(Utils.ToDateString(probate.ApplicationReviewedOn));
                assignments = assignments + A.OTWB.B(2810802) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812313);
            }

            if (current.ApplicationApprovedByRegistrar != probate.ApplicationApprovedByRegistrar)
            {
                value = Utils.valNull(probate.ApplicationApprovedByRegistrar.ToString(), true);
                assignments = assignments + A.OTWB.B(2810902) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812334);
            }

            if (current.ApplicationApprovedOn != probate.ApplicationApprovedOn)
            {
                value = Utils.valNull(Utils.ToDateString(probate.ApplicationApprovedOn));
                assignments = assignments + A.OTWB.B(2811038) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812363);
            }

            if (current.GrantByCommissionerOfOaths != probate.GrantByCommissionerOfOaths)
            {
                value = Utils.valNull(probate.GrantByCommissionerOfOaths.ToString(), true);
                assignments = assignments + A.OTWB.B(2811138) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812396);
            }

            if (current.DistributionReviewedBy != probate.DistributionReviewedBy)
            {
                value = Utils.valNull(probate.DistributionReviewedBy.ToString(), true);
                assignments = assignments + A.OTWB.B(2811258) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812425);
            }

            if (current.DistributionReviewedOn != probate.DistributionReviewedOn)
            {
                value = Utils.valNull(Utils.ToDateString(probate.DistributionReviewedOn));
                assignments = assignments + A.OTWB.B(2811362) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812456);
            }

            if (current.DistributionApprovedByJudge != probate.DistributionApprovedByJudge)
            {
                value = Utils.valNull(probate.DistributionApprovedByJudge.ToString(), true);
                assignments = assignments + A.OTWB.B(2811466) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812515);
            }

            if (current.DistributionApprovedOn != probate.DistributionApprovedOn)
            {
                value = Utils.valNull(Utils.ToDateString(probate.DistributionApprovedOn));
                assignments = assignments + A.OTWB.B(2811590) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812554);
            }

            if (current.DistributionCompletedOn != probate.DistributionCompletedOn)
            {
                value = Utils.valNull(Utils.ToDateString(probate.DistributionCompletedOn));
                assignments = assignments + A.OTWB.B(2811694) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812598);
            }

            if (current.DistributionConfirmedBy != probate.DistributionConfirmedBy)
            {
                value = Utils.valNull(probate.DistributionConfirmedBy.ToString(), true);
                assignments = assignments + A.OTWB.B(2811802) + value;
                values = values + A.OTWB.B(2226) + value;
                columns = columns + A.OTWB.B(2812635);
            }

            // When no field changed, columns is still empty and Substring(2) throws
            // ArgumentOutOfRangeException before Utils.I is called. Otherwise the key comes from
            // Probate.KEY, not from an accumulated condition.
            reader = await Utils.I(A.OTWB.B(2812672), columns.Substring(2), values.Substring(2), assignments.Substring(2), ErpWeb.Services.Models.Probate.KEY(probate));
            return DTO.Probate(reader);
        }

        public static async Task<List<PriceCatalog>> PriceCatalog(int EntryID)
        {
            // Passes EntryID as a SqlParameter. ValidatePriceCatalogUpdate uses this lookup and
            // expects exactly one row back.
            return DTO.PriceCatalog(await Utils.V("SELECT * FROM [dbo].[tbPriceCatalog] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
