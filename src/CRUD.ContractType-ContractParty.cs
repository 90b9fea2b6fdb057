namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        public static async Task<List<ContractType>> ContractType() => DTO.ContractType(await MyCode.Utils.V(Models.ContractType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));

        /// <summary>
        /// EntryID is formatted with InvariantCulture so the number text does not depend on the
        /// current culture; GetCurrentForChange relies on this lookup.
        /// </summary>
        public static async Task<List<ContractType>> ContractType(int entryID) => DTO.ContractType(await MyCode.Utils.V(global::A.OTWB.B(2596203) + entryID.ToString(CultureInfo.InvariantCulture)));

        public static async Task<List<ContractType>> Save(ContractType m)
        {
            var entry = m;
            await BusinessLogic.ValidateBeforePost(entry, MyCode.Utils.CrudAction.Create);
            // Four accumulators are built column by column: q, vals and vals2 get a piece for
            // every column, while flds gets one only for ContractTypeName, so the last argument to
            // Utils.I covers just that column.
            var q = "";
            var flds = "";
            var vals = "";
            var vals2 = "";
            var col = "";
            col = MyCode.Utils.valNull(entry.ContractTypeName);
            flds = flds + global::A.OTWB.B(2596037) + col;
            vals = vals + global::A.OTWB.B(2226) + col;
            q = q + global::A.OTWB.B(2596086);
            vals2 = vals2 + global::A.OTWB.B(2596123) + col;
            // The true flag goes to valNull for numeric columns such as CreatedBy and EntryID, and
            // not for text or date values, the same pattern used across these files.
            col = MyCode.Utils.valNull(entry.CreatedBy.ToString(), true);
            vals = vals + global::A.OTWB.B(2226) + col;
            q = q + global::A.OTWB.B(1492285);
            vals2 = vals2 + global::A.OTWB.B(1492308) + col;
            col = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entry.CreatedOn));
            vals = vals + global::A.OTWB.B(2226) + col;
            q = q + global::A.OTWB.B(1492337);
            vals2 = vals2 + global::A.OTWB.B(1492360) + col;
            // The last three columns take fixed constants instead of values from the entry, so
            // whatever the caller set for them is ignored on insert.
            col = global::A.OTWB.B(1525);
            vals = vals + global::A.OTWB.B(2226) + col;
            q = q + global::A.OTWB.B(1492389);
            vals2 = vals2 + global::A.OTWB.B(1492412) + col;
            col = global::A.OTWB.B(1525);
            vals = vals + global::A.OTWB.B(2226) + col;
            q = q + global::A.OTWB.B(1492441);
            vals2 = vals2 + global::A.OTWB.B(1492464) + col;
            col = global::A.OTWB.B(1534);
            vals = vals + global::A.OTWB.B(2226) + col;
            q = q + global::A.OTWB.B(1492493);
            vals2 = vals2 + global::A.OTWB.B(1492516) + col;
            // Arguments go as table, q, vals, vals2, then flds, with a fixed number of leading
            // characters trimmed from each; the Replace on the last one is the same step applied
            // to the key condition in Update and Delete.
            var ud = await MyCode.Utils.I(global::A.OTWB.B(2596166), q.Substring(2), vals.Substring(2), vals2.Substring(2), flds.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var dt = DTO.ContractType(ud);
            return dt;
        }

        public static async Task<List<ContractType>> Update(ContractType m)
        {
            var obj = m;
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Edit);
            var q = "";
            var vals = "";
            var col = "";
            var val = "";
            // Loads the stored row and runs the version and rights checks, so a failure throws
            // before anything is written; the loaded copy is the baseline for change detection.
            var old = await GetCurrentForChange(obj);
            // vals carries only the EntryID condition that selects the row and is trimmed by five
            // characters when handed to Utils.K.
            col = MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + global::A.OTWB.B(1492638) + col;
            // Each column is formatted the same way for the new and stored copies and appended to
            // q only when the text differs, so only changed columns are written; CreatedBy and
            // CreatedOn are never part of an update. Example: renaming the type while UpdatedBy,
            // UpdatedOn and IsDeleted stay equal leaves one entry in q.
            col = MyCode.Utils.valNull(obj.ContractTypeName);
            val = MyCode.Utils.valNull(old.ContractTypeName);
            if (col != val)
            q = q + global::A.OTWB.B(2596123) + col;
            col = MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
            val = MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (col != val)
            q = q + global::A.OTWB.B(1492412) + col;
            col = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.UpdatedOn));
            val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(old.UpdatedOn));
            if (col != val)
            q = q + global::A.OTWB.B(1492464) + col;
            col = MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val = MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (col != val)
            q = q + global::A.OTWB.B(1492516) + col;
            // With no changed column no command is sent and null is returned rather than an empty
            // list, so callers must handle null.
            if (q == "")
            {
                return null;
            }

            var ud = await MyCode.Utils.K(global::A.OTWB.B(2596166), q.Substring(2), vals.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ContractType(ud);
        }

        public static async Task<int> Delete(ContractType m)
        {
            var obj = m;
            await BusinessLogic.ValidateBeforePost(obj, MyCode.Utils.CrudAction.Delete);
            var q = "";
            var isDone = -1;
            // Its exceptions for a missing row, a stale SysRowVersion or failed rights stop the
            // delete before Utils.M runs.
            await GetCurrentForChange(obj);
            var wh = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(wh))
            {
                wh = global::A.OTWB.B(1525);
            }

            q = q + global::A.OTWB.B(1492638) + wh;
            isDone = await MyCode.Utils.M(global::A.OTWB.B(2596166), q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return isDone;
        }

        /// <summary>
        /// Enforces optimistic concurrency: the caller's SysRowVersion must equal the stored one.
        /// Extra checks run only when UpdatedBy and the stored CreatedBy are both set and differ. A
        /// Config row for the updater returns at once; otherwise a user lookup built from the
        /// session user, the session ID and the creator decides whether the authorization query
        /// runs. That query throws when it returns no rows or its first cell equals a fixed
        /// constant.
        /// </summary>
        private static async Task<ContractType> GetCurrentForChange(ContractType m)
        {
            var list = await CRUD.ContractType(m.EntryID);
            // Zero rows and more than one row are both treated as not found.
            if (list == null || list.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            var current = list[0];
            if (current.SysRowVersion != m.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            if (m.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != m.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                {
                    return current;
                }

                var users = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // If this lookup returns nothing, or an inactive or deleted user, the
                // authorization query is skipped and the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return current;
        }

        public static async Task<List<ContractParty>> ContractParty(string entryID, int pageNo, int pageSize)
            => DTO.ContractParty(await MyCode.Utils.V(Models.ContractParty.ALL(entryID, pageNo, pageSize)));

        /// <summary>
        /// The throw expression inside the concatenation fires before Utils.V is called when
        /// IsColumnName rejects the name; fieldValue is an int, formatted with InvariantCulture.
        /// </summary>
        public static async Task<List<ContractParty>> ContractParty(string entryID, string fieldName, int fieldValue, int pageNo, int pageSize)
            => DTO.ContractParty(await MyCode.Utils.V(Models.ContractParty.ALL(entryID, pageNo, pageSize) + global::A.OTWB.B(1493668) + (IsColumnName(fieldName) ? fieldName : throw new ArgumentException("Invalid column name.", nameof(fieldName))) + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// extraParameters is appended as-is once IsFilterCondition accepts it; rejected text
        /// throws a plain Exception, not the ArgumentException the column overload uses.
        /// </summary>
        public static async Task<List<ContractParty>> ContractParty(string entryID, int pageNo, int pageSize, string extraParameters)
            => DTO.ContractParty(await MyCode.Utils.V(Models.ContractParty.ALL(entryID, pageNo, pageSize) + (IsFilterCondition(extraParameters) ? extraParameters : throw new System.Exception("Invalid filter"))));
    }
}
