/*
 * Reads LandLayout records, and inserts or updates LandSizeUnit records, by building SQL text,
 * handing it to the ET helpers and mapping the returned reader through the DTO methods. The read
 * methods differ only in the query they pass: by entry id, by name, paged, paged with one column
 * equal to an integer, or paged with a caller-supplied condition. Writes first run
 * BusinessLogic.ValidateBeforePost. The update then loads the stored row through
 * LandSizeUnit_Validate_Common_Edit_Delete, which checks row version and edit rights, and sends
 * only the columns whose formatted value differs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ET = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Loads the stored LandLayout for item.EntryID and throws unless exactly one row exists
        /// and its SysRowVersion equals the submitted one, so an edit made from stale data is
        /// rejected. When the editor is not the creator, a non-empty Config result allows the edit
        /// at once. Otherwise rights are checked only if the creator's user lookup returns an
        /// active, non-deleted row. The stored row, not the submitted one, is returned.
        /// </summary>
        private async static Task<LandLayout> GetForEdit(LandLayout item) {
            List<LandLayout> items = await CRUD.LandLayout(item.EntryID);
            if (items == null || items.Count != 1) { throw new Exception(global::A.OTWB.B(1492669)); }
            LandLayout current = items[0];
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // Runs only when UpdatedBy and CreatedBy are both set and differ; an owner editing
            // their own row, or a row with either id missing, skips every rights lookup.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value) {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0) return current;
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + ET.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ET.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // An empty user result, or a first user that is inactive or deleted, skips the
                // rights query, so the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                    DataTable rights = await ET.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, a table with no rows, or a first cell matching that text
                    // blocks the edit.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }
        public async static Task<List<LandLayout>> LandLayout_All() {
            SqlDataReader reader = await ET.V(ErpWeb.Services.Models.LandLayout.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.LandLayout(reader);
        }
        public async static Task<List<LandLayout>> LandLayout(int entryId) {
            SqlDataReader reader = await ET.V(global::A.OTWB.B(2719023) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.LandLayout(reader);
        }
        public async static Task<List<LandLayout>> LandLayout_ByName(string name) {
            // The 50-character limit is waived when the lowercased name equals that text; a null
            // name throws a NullReferenceException at ToLower.
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 50) { throw new Exception(global::A.OTWB.B(2719130)); }
            SqlDataReader reader = await ET.V(global::A.OTWB.B(2719241) + ET.SingleQuotesExceptNull(name));
            return DTO.LandLayout(reader);
        }
        public async static Task<List<LandLayout>> LandLayout_Paged(string filter, int pageNo, int pageSize) {
            SqlDataReader reader = await ET.V(ErpWeb.Services.Models.LandLayout.ALL(filter, pageNo, pageSize));
            return DTO.LandLayout(reader);
        }
        public async static Task<List<LandLayout>> LandLayout_Filter(string filter, string column, int value, int pageNo, int pageSize) {
            // The column name is appended into the query text, so it must pass IsColumnName first;
            // the value is formatted with the invariant culture.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader reader = await ET.V(ErpWeb.Services.Models.LandLayout.ALL(filter, pageNo, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.LandLayout(reader);
        }
        public async static Task<List<LandLayout>> LandLayout_Where(string filter, int pageNo, int pageSize, string condition) {
            // The condition is appended unchanged after the paged query, so IsFilterCondition must
            // accept it before anything is sent.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ET.V(ErpWeb.Services.Models.LandLayout.ALL(filter, pageNo, pageSize) + condition);
            return DTO.LandLayout(reader);
        }
        /// <summary>
        /// Collects four pieces in one pass over the fields: the column list, the value list, an
        /// assignment list, and a where condition built from LandSizeUnitName alone. All four are
        /// then passed to I. The last three columns are not taken from item but set to fixed texts.
        /// </summary>
        public async static Task<List<LandSizeUnit>> LandSizeUnit_Insert(LandSizeUnit item) {
            await BusinessLogic.ValidateBeforePost(item,  ET.CrudAction.Create);
            string columns="";string where = "";string value = "";string values="";string assignments="";
            value = valNull(item.LandSizeUnitName); where += global::A.OTWB.B(2719354) + value; values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2719403);
            assignments += global::A.OTWB.B(2719440) + value;
            // valNull is called with true for the numeric CreatedBy and without it for the name
            // and the date.
            value = valNull(item.CreatedBy.ToString(), true); values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments += global::A.OTWB.B(1492308) + value;
            value = valNull(ET.ToDateString(item.CreatedOn)); values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments += global::A.OTWB.B(1492360) + value;
            value = global::A.OTWB.B(1525); values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments += global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525); values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments += global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534); values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments += global::A.OTWB.B(1492516) + value;
            // Substring(2) and Substring(5) cut a fixed number of leading characters. This works
            // only because the first append to each list added exactly that prefix, so reordering
            // or removing the first field changes what gets cut.
            SqlDataReader reader = await ET.I(global::A.OTWB.B(2719483), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LandSizeUnit(reader);
        }
        /// <summary>
        /// Sends only the columns that changed. Each column's submitted and stored values go
        /// through the same valNull call and are compared as strings. For example, if only
        /// LandSizeUnitName changed, assignments holds one entry and UpdatedBy, UpdatedOn and
        /// IsDeleted are left untouched.
        /// </summary>
        public async static Task<List<LandSizeUnit>> LandSizeUnit_Update(LandSizeUnit item) {
            await BusinessLogic.ValidateBeforePost(item,  ET.CrudAction.Edit);
            string assignments="";string where = "";string value = "";string oldValue = "";
            // Throws if the record is missing, was changed since it was read, or the editor lacks
            // rights; the row it returns is the baseline for the comparisons below.
            LandSizeUnit current= await CRUD.LandSizeUnit_Validate_Common_Edit_Delete(item);
            
            // The condition holds only EntryID, because the row version was already compared
            // during validation.
            value = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true); where += global::A.OTWB.B(1492638) + value;
            value = valNull(item.LandSizeUnitName);
            oldValue = valNull(current.LandSizeUnitName);
            if(value != oldValue) assignments += global::A.OTWB.B(2719440) + value;
            value = valNull(item.UpdatedBy.ToString(), true);
            oldValue = valNull(current.UpdatedBy.ToString(), true);
            if(value != oldValue) assignments += global::A.OTWB.B(1492412) + value;
            value = valNull(ET.ToDateString(item.UpdatedOn));
            oldValue = valNull(ET.ToDateString(current.UpdatedOn));
            if(value != oldValue) assignments += global::A.OTWB.B(1492464) + value;
            value = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(value != oldValue) assignments += global::A.OTWB.B(1492516) + value;
            // When nothing changed, no statement is sent and null is returned instead of a list,
            // so callers must handle null.
            if (assignments == "") return null;
            SqlDataReader reader = await ET.K(global::A.OTWB.B(2719483), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.LandSizeUnit(reader);
        }
    }
}
