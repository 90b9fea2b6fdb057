/*
 * Writes and reads vehicle billing data by building SQL text and passing it to Utils helpers.
 * BilledVehicleCreate assembles column, value, assignment and match lists for Utils.I.
 * VehicleUsageCategoryDelete removes a row through Utils.M, and the query overloads feed Utils.V
 * and map the reader through DTO. Before deleting, the delete path runs Authorize, which reloads
 * the row by EntryID and checks the row version and the acting user's rights. Caller-supplied
 * WHERE fragments are screened by IsFilterCondition, and a column name by a character check,
 * before they are appended to a generated ALL query.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //CREATE
        public static async Task<List<BilledVehicle>> BilledVehicleCreate(BilledVehicle b)
        {
            // Validation runs first, so a rejected item never reaches the string building below.
            await BusinessLogic.ValidateBeforePost(b, Utils.CrudAction.Create);

            string ColumnNames = "", Where = "", param = "", ColumnValues = "", Params = "";

            // Each line formats one property and appends it to up to four accumulators:
            // ColumnNames, ColumnValues, Params and, for the first four fields only, Where.
            // VehicleFK, BilledVehicleClassFK, BillGroupFK and DateStarted are therefore the only
            // values in the condition passed to Utils.I. DateStopped, Notes and the audit fields
            // are written but are not part of Where.
            param = Utils.valNull(b.VehicleFK.ToString(CultureInfo.InvariantCulture), true); Where += global::A.OTWB.B(1577094) + param; ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1529957); Params += global::A.OTWB.B(1529980) + param;
            param = Utils.valNull(b.BilledVehicleClassFK.ToString(), true); Where += global::A.OTWB.B(1771466) + param; ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1771523); Params += global::A.OTWB.B(1771568) + param;
            param = Utils.valNull(b.BillGroupFK.ToString(CultureInfo.InvariantCulture), true); Where += global::A.OTWB.B(1591648) + param; ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1591687); Params += global::A.OTWB.B(1591714) + param;
            param = Utils.valNull(Utils.ToDateString(b.DateStarted)); Where += global::A.OTWB.B(1494544) + param; ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1494583); Params += global::A.OTWB.B(1494610) + param;
            param = Utils.valNull(Utils.ToDateString(b.DateStopped)); ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1494682); Params += global::A.OTWB.B(1494709) + param;
            param = Utils.valNull(b.Notes); ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1493949); Params += global::A.OTWB.B(1493964) + param;
            param = Utils.valNull(b.CreatedBy.ToString(), true); ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1492285); Params += global::A.OTWB.B(1492308) + param;
            param = Utils.valNull(Utils.ToDateString(b.CreatedOn)); ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1492337); Params += global::A.OTWB.B(1492360) + param;
            // The last three columns take fixed literal values instead of item properties, so
            // whatever the item holds for them is ignored on create.
            param = global::A.OTWB.B(1525); ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1492389); Params += global::A.OTWB.B(1492412) + param;
            param = global::A.OTWB.B(1525); ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1492441); Params += global::A.OTWB.B(1492464) + param;
            param = global::A.OTWB.B(1534); ColumnValues += global::A.OTWB.B(2226) + param; ColumnNames += global::A.OTWB.B(1492493); Params += global::A.OTWB.B(1492516) + param;

            // A fixed number of leading characters is cut from each accumulator (2, or 5 for
            // Where), and a replacement is applied to Where before Utils.I runs. The resulting
            // reader is mapped into a list by DTO.BilledVehicle.
            var square = await Utils.I(global::A.OTWB.B(1771619), ColumnNames.Substring(2), ColumnValues.Substring(2), Params.Substring(2), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.BilledVehicle(square);
        }

        //DELETE
        public static async Task<int> VehicleUsageCategoryDelete(VehicleUsageCategory t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Delete);

            string Where = "", param = "";

            // Authorize is awaited for its checks. It throws on a missing row, a stale
            // SysRowVersion or a refused user, and any of these stops the delete before Utils.M
            // runs.
            var roww = await CRUD.Authorize(t);

            param = t.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(param)) param = global::A.OTWB.B(1525);
            Where += global::A.OTWB.B(1492638) + param;

            // The int from Utils.M is passed straight back to the caller.
            int NewID = await Utils.M(global::A.OTWB.B(1771054), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return NewID;
        }

        //AUTHORIZE
        private static async Task<VehicleUsageCategory> Authorize(VehicleUsageCategory t)
        {
            // The row is reloaded with a parameterized query, and anything other than exactly one
            // result is treated as an error.
            List<VehicleUsageCategory> c = await CRUD.VehicleUsageCategory(t.EntryID);
            if (c == null || c.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            var roww = c[0];

            // SysRowVersion must equal the value the caller read, so a row changed since then
            // cannot be deleted.
            if (roww.SysRowVersion != t.SysRowVersion) throw new Exception("Concurrency error.");
            // Extra checks apply only when UpdatedBy and CreatedBy are both set and differ. A user
            // acting on their own row, or on a row with no creator, passes here.
            if (t.UpdatedBy.HasValue && roww.CreatedBy.HasValue && roww.CreatedBy.Value != t.UpdatedBy.Value)
            {
                List<Config> CanCRUD = await DTO.Config("AND (AllowDelete = 1 OR AllowUpdate = 1) AND MenuInfo = " + t.UpdatedBy.Value.ToString() + "");
                // Any matching Config row grants access at once and skips the remaining checks.
                if (CanCRUD != null && CanCRUD.Count > 0) return roww;

                List<UserData> CanpCCRUD = await DTO.UserData("EXEC dbo.[usp_ValidateUser] " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + roww.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                // The interlock function is consulted only when the creator lookup returns an
                // active, undeleted user. If that lookup is empty or the user is inactive, the row
                // is returned without it.
                if (CanpCCRUD != null && CanpCCRUD.Count > 0 && CanpCCRUD[0].IsActive && !CanpCCRUD[0].IsDeleted)
                {
                    var Validation = await Utils.GetDTAsync("SELECT dbo.ufn_ValidterminateWithInterlocks(" + t.UpdatedBy.Value.ToString() + "," + roww.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, no rows, or a first cell of "0" all count as refusal.
                    if (Validation == null || Validation.Rows.Count == 0 || Validation.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("User not authorized for this item.");
                    }
                }
            }
            return roww;
        }

        //WHERE
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategoryWhere(string Where)
        {
            // The raw Where text is appended to the generated query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            var square = await Utils.V(ErpWeb.Services.Models.VehicleUsageCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault) + Where);
            return DTO.VehicleUsageCategory(square);
        }

        //WHERE by name and id
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategoryWhere(string Name, string SequenceID)
        {
            int ID;
            // Name is capped at 250 characters and SequenceID must parse as an int, unless either
            // one equals a fixed marker after lower-casing. ToLower throws if either argument is
            // null.
            if (Name.ToLower() != global::A.OTWB.B(1525) && Name.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1771188));
            }
            if (SequenceID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SequenceID, out ID))
            {
                throw new Exception(global::A.OTWB.B(1516294));
            }
            // Name is quoted through SingleQuotesExceptNull, while SequenceID, already checked
            // above, is inserted as it is.
            var square = await Utils.V(global::A.OTWB.B(1771318) + Utils.SingleQuotesExceptNull(Name) + global::A.OTWB.B(1516751) + SequenceID + global::A.OTWB.B(1508159));
            return DTO.VehicleUsageCategory(square);
        }

        //Where ALL
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategoryWhereAll(int SequenceID)
        {
            // SequenceID is an int, so invariant formatting yields plain digits such as 42.
            var square = await Utils.V("SELECT a.* FROM dbo.[VehicleUsageCategory] a WHERE a.SequenceID = " + SequenceID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleUsageCategory(square);
        }

        //Where ALL Filtered
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategoryWhereAllFiltered(string InstallationFK, int PageStart, int PageEnd)
        {
           // Only the ALL query built from the installation filter and page bounds is run; nothing
           // is appended to it.
           var square = await Utils.V(ErpWeb.Services.Models.VehicleUsageCategory.ALL(InstallationFK,PageStart,PageEnd));
           return DTO.VehicleUsageCategory(square);
        }

        //Where ALL Filtered by column
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategoryWhereAllFiltered(string InstallationFK, string Column, int Value, int PageStart, int PageEnd)
        {
            // Column may be null or empty; otherwise every character must be a letter, digit,
            // underscore, dot or square bracket. For example "a.[SequenceID]" passes, while
            // "a.ID;x" fails at the semicolon and throws ArgumentException.
            if (!string.IsNullOrEmpty(Column) && Column.Any(ch => !(char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']')))
            {
                throw new ArgumentException("Invalid column name.", "Column");
            }
            // The column name and the integer value are joined to the ALL query with two fixed
            // fragments, and Value uses invariant formatting.
            var square = await Utils.V(ErpWeb.Services.Models.VehicleUsageCategory.ALL(InstallationFK, PageStart, PageEnd) + global::A.OTWB.B(1493668) + Column + global::A.OTWB.B(1493675) + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleUsageCategory(square);
        }

        //Where ALL Filtered with clause
        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategoryWhereAllFiltered(string InstallationFK, int PageStart, int PageEnd, string Where)
        {
            // This is the same IsFilterCondition gate as the single-argument overload, here with
            // an installation filter and explicit paging.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            var square = await Utils.V(ErpWeb.Services.Models.VehicleUsageCategory.ALL(InstallationFK, PageStart, PageEnd) + Where);
            return DTO.VehicleUsageCategory(square);
        }

        public static async Task<List<VehicleUsageCategory>> VehicleUsageCategory(int EntryID)
        {
            // Authorize relies on this lookup. EntryID is bound as @EntryID, and the list is empty
            // when no row matches.
            return DTO.VehicleUsageCategory(await Utils.V("SELECT * FROM tbVehicleUsageCategory WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
