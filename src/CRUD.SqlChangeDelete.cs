/*
 * Verifies and reads SqlChangeDelete records and inserts SqlChangeDeleteDetails rows, following
 * the same pattern as the other CRUD parts. CheckUpdate reloads the row by EntryID, requires one
 * match and an equal SysRowVersion, then checks config, user and group lookups when the updater
 * differs from the creator. The read overloads each pass one query text to Utils.V and map it with
 * DTO.SqlChangeDelete. Create fills four accumulators per field and passes the trimmed results to
 * Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// A short alias that forwards the id to global::A.OTWB.B and returns its string.
        /// </summary>
        private static string StrB(int Id) => global::A.OTWB.B(Id);

        /// <summary>
        /// The rules match VerifyRecord: exactly one stored row, the same SysRowVersion, and a
        /// permission chain only when UpdatedBy and CreatedBy both have values and differ.
        /// </summary>
        public static async Task<SqlChangeDelete> CheckUpdate(SqlChangeDelete Item)
        {
            var Tmp = await SqlChangeDelete(Item.EntryID);
            if ((Tmp == null) || (Tmp.Count != 1)) throw new Exception(StrB(1492669));
            var Row = Tmp[0];

            if (Row.SysRowVersion != Item.SysRowVersion) throw new Exception(StrB(1492740));

            if (Item.UpdatedBy.HasValue && Row.CreatedBy.HasValue && Row.CreatedBy.Value != Item.UpdatedBy.Value)
            {
                var ConfigValue = await DTO.Config(StrB(14533) +
                    Item.UpdatedBy.Value.ToString() + StrB(14705));

                // Any config row for the updater returns the stored row at once, skipping the user
                // and group queries.
                if (ConfigValue != null && ConfigValue.Count > 0)
                    return Row;
                var Auth = await DTO.UserData(StrB(393123) + Utils.GetSessionValue(Sessions.UserEntryID, StrB(1525))
                    + StrB(16392) + Utils.GetSessionValue(Sessions.SessionID, StrB(1525))
                    + StrB(393186) + Row.CreatedBy.Value.ToString()
                    + StrB(16452) + 1.ToString() + StrB(16477) + 1.ToString());

                // An empty user lookup, or an inactive or deleted first user, skips the group
                // query, and the row is returned without error.
                if (Auth != null && Auth.Count > 0
                    && Auth[0].IsActive && !Auth[0].IsDeleted)
                {
                    var Admin = await Utils.GetDTAsync(StrB(1492892) + Item.UpdatedBy.Value.ToString()
                        + StrB(2226) + Row.CreatedBy.Value.ToString() + StrB(1492969), false, "", "");
                    // Throws when the group result is missing, empty, or its first cell equals a
                    // fixed string.
                    if (Admin == null || Admin.Rows.Count == 0
                        || Admin.Rows[0][0].ToString() == StrB(1534))
                    {
                        throw new Exception(StrB(1492988));
                    }
                }
            }

            return Row;
        }

        public static async Task<List<SqlChangeDelete>> SqlChangeDelete()
        {
            var Open = await Utils.V(ErpWeb.Services.Models.SqlChangeDelete.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SqlChangeDelete(Open);
        }
        public static async Task<List<SqlChangeDelete>> SqlChangeDelete(int Id)
        {
            var Open = await Utils.V(StrB(2272420) + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.SqlChangeDelete(Open);
        }
        /// <summary>
        /// Each argument must either equal a fixed string in lower case or pass its own check. Eid
        /// must parse as int, FromCentral as DateTime in the current culture, and ExecutionResult
        /// must be at most 800 characters. For example, Eid "42" passes and "4x" throws. Parsed
        /// values are discarded.
        /// </summary>
        public static async Task<List<SqlChangeDelete>> SqlChangeDelete(string Eid, string FromCentral, string ExecutionResult)
        {
            if ((Eid.ToLower() != StrB(1525)) && (!int.TryParse(Eid, out int EidInt))) throw new Exception(StrB(2258013));
            if ((FromCentral.ToLower() != StrB(1525)) && (!DateTime.TryParse(FromCentral, out DateTime FromCentralTime))) throw new Exception(StrB(2260266));
            if ((ExecutionResult.ToLower() != StrB(1525)) && (ExecutionResult.Length > 800)) throw new Exception(StrB(2272537));

            // Eid and FromCentral go into the query as the caller's original text; only
            // ExecutionResult passes through SingleQuotesExceptNull.
            var Open = await Utils.V(StrB(2272656) + Eid + StrB(2027901) + FromCentral + StrB(2259989) + Utils.SingleQuotesExceptNull(ExecutionResult));
            return DTO.SqlChangeDelete(Open);
        }
        public static async Task<List<SqlChangeDelete>> SqlChangeDelete(string EntryIDs, int Page, int PageSize)
        {
            var Open = await Utils.V(ErpWeb.Services.Models.SqlChangeDelete.ALL(EntryIDs, Page, PageSize));
            return DTO.SqlChangeDelete(Open);
        }
        public static async Task<List<SqlChangeDelete>> SqlChangeDelete(string EntryIDs, string LoadIDs, int UserEntryID, int Page, int PageSize)
        {
            // LoadIDs is inserted as given between two fixed fragments, and UserEntryID is
            // formatted with the invariant culture.
            var Open = await Utils.V(ErpWeb.Services.Models.SqlChangeDelete.ALL(EntryIDs, Page, PageSize) + StrB(1493668) + LoadIDs + StrB(1493675) + UserEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SqlChangeDelete(Open);
        }
        public static async Task<List<SqlChangeDelete>> SqlChangeDelete(string EntryIDs, int Page, int PageSize, string OrderBy)
        {
            // OrderBy must pass IsFilterCondition before it is appended to the ALL query.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var Open = await Utils.V(ErpWeb.Services.Models.SqlChangeDelete.ALL(EntryIDs, Page, PageSize) + OrderBy);
            return DTO.SqlChangeDelete(Open);
        }

        /// <summary>
        /// Each line sets BE once and appends it to the values, columns and updates lists. Only the
        /// first four fields (SqlChangeDeleteFK, ObjectsFK, Eid, FromCentral) are also appended to
        /// WHEN.
        /// </summary>
        public static async Task<System.Collections.Generic.List<SqlChangeDeleteDetails>> Create(SqlChangeDeleteDetails Item)
        {
            await BusinessLogic.ValidateBeforePost(Item, Utils.CrudAction.Create);

            string FLD, VAL, WHE, WHEN;
            FLD = VAL = WHE = WHEN = "";
            string BE = Utils.valNull(Item.SqlChangeDeleteFK.ToString(CultureInfo.InvariantCulture), true); WHEN += StrB(2272781) + BE; VAL += StrB(2226) + BE; FLD += StrB(2272832); WHE += StrB(2272871) + BE;
            BE = Utils.valNull(Item.ObjectsFK.ToString(CultureInfo.InvariantCulture), true); WHEN += StrB(1734394) + BE; VAL += StrB(2226) + BE; FLD += StrB(1612355); WHE += StrB(1612378) + BE;
            BE = Utils.valNull(Item.Eid.ToString(CultureInfo.InvariantCulture), true); WHEN += StrB(1982371) + BE; VAL += StrB(2226) + BE; FLD += StrB(1612407); WHE += StrB(1612418) + BE;
            BE = Utils.valNull(Item.FromCentral.ToString(CultureInfo.InvariantCulture), true); WHEN += StrB(2272916) + BE; VAL += StrB(2226) + BE; FLD += StrB(2272955); WHE += StrB(2272982) + BE;
            BE = Utils.valNull(Item.ParentFK.ToString(), true); VAL += StrB(2226) + BE; FLD += StrB(1515435); WHE += StrB(1515456) + BE;
            BE = Utils.valNull(Item.ExecutedBy.ToString(), true); VAL += StrB(2226) + BE; FLD += StrB(2261014); WHE += StrB(2261039) + BE;
            BE = Utils.valNull(Item.ExecutionResult); VAL += StrB(2226) + BE; FLD += StrB(2261070); WHE += StrB(2261105) + BE;
            BE = Utils.valNull(Item.ArchiveSql); VAL += StrB(2226) + BE; FLD += StrB(2260958); WHE += StrB(2260983) + BE;
            BE = Utils.valNull(Item.CreatedBy.ToString(), true); VAL += StrB(2226) + BE; FLD += StrB(1492285); WHE += StrB(1492308) + BE;
            BE = Utils.valNull(Utils.ToDateString(Item.CreatedOn)); VAL += StrB(2226) + BE; FLD += StrB(1492337); WHE += StrB(1492360) + BE;
            // The last three columns get fixed strings rather than properties of Item.
            BE = StrB(1525); VAL += StrB(2226) + BE; FLD += StrB(1492389); WHE += StrB(1492412) + BE;
            BE = StrB(1525); VAL += StrB(2226) + BE; FLD += StrB(1492441); WHE += StrB(1492464) + BE;
            BE = StrB(1534); VAL += StrB(2226) + BE; FLD += StrB(1492493); WHE += StrB(1492516) + BE;

            // Substring(2) and Substring(5) drop the leading separators, and WHEN gets the same
            // Replace used in the other Create methods, before Utils.I runs.
            var Open = await Utils.I(StrB(2273015), FLD.Substring(2), VAL.Substring(2), WHE.Substring(2), WHEN.Substring(5).Replace(StrB(1492606), StrB(1492621)));
            return DTO.SqlChangeDeleteDetails(Open);
        }
    }
}
