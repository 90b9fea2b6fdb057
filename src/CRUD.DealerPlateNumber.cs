/*
 * Creates, updates, deletes and reads DealerPlateNumber rows by assembling SQL text, with every
 * fixed fragment taken from OTWB.B by numeric index. Update and Delete first call GetCurrent,
 * which throws unless exactly one stored row matches, its SysRowVersion equals the record's and
 * the editor passes the rights rules. Update writes only fields that differ and returns null when
 * none do. The three read overloads pass query text to Utils.V and map the result through
 * DTO.DealerPlateNumber.
 */
namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Builds columns, values, updates and where in a single pass, so every list gets its
        /// fields in the same order. The fragment at index 2226 precedes each entry in values, and
        /// the per-field prefixes are trimmed off the front of each list before Utils.I is called.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<DealerPlateNumber>> Add(DealerPlateNumber record) {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            // Only IssuedBy and IssuedTo are added to where, so the condition passed to Utils.I
            // involves just these two fields.
            value = MyCode.Utils.valNull(record.IssuedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1811269) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1768101);
            updates = updates + global::A.OTWB.B(1768122) + value;
            value = MyCode.Utils.valNull(record.IssuedTo.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1782069) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1782102);
            updates = updates + global::A.OTWB.B(1782123) + value;
            // IssuedAt, like IssuedBy and IssuedTo, is formatted with the invariant culture and
            // the two-argument valNull form. Reference and Notes use the one-argument form.
            value = MyCode.Utils.valNull(record.IssuedAt.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2221826);
            updates = updates + global::A.OTWB.B(2221847) + value;
            value = MyCode.Utils.valNull(record.Reference);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1962711);
            updates = updates + global::A.OTWB.B(1962734) + value;
            value = MyCode.Utils.valNull(record.Notes);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1493949);
            updates = updates + global::A.OTWB.B(1493964) + value;

            value = MyCode.Utils.valNull(record.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;
            // The next three values are fixed fragments, not taken from record. The first two
            // share index 1525 and the third uses 1534.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;

            // Staff is added after the fixed fields, so it ends every list.
            value = MyCode.Utils.valNull(record.Staff.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2221874);
            updates = updates + global::A.OTWB.B(2221889) + value;

            // Substring(2) trims the leading fragment of columns, values and updates, and
            // Substring(5) trims that of where. Replace then turns every 1492606 fragment in the
            // condition into the 1492621 fragment.
            var dr = await MyCode.Utils.I(global::A.OTWB.B(2221910), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var result = DTO.DealerPlateNumber(dr);
            return result;
        }

        /// <summary>
        /// Compares each editable field with the stored row after identical valNull formatting and
        /// appends only those that differ, keyed by EntryID. CreatedBy and CreatedOn are never
        /// compared, so an update leaves them as stored.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<DealerPlateNumber>> Update(DealerPlateNumber record) {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Edit);

            string sets = "";
            string where = "";
            string value = "";
            string oldValue = "";
            // GetCurrent throws on a missing row, a SysRowVersion mismatch or missing rights, so
            // no SET text is built for such a record.
            DealerPlateNumber loaded = await GetCurrent(record);
            DealerPlateNumber existing = loaded;
            loaded = null;
            // EntryID goes only into where; it is never compared or set.
            value = MyCode.Utils.valNull(record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + value;
            value = MyCode.Utils.valNull(record.IssuedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(existing.IssuedBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue) {
                // The SET fragments use the same indices as the updates list in Add, so a changed
                // field is written with the same text in both paths.
                sets = sets + global::A.OTWB.B(1768122) + value;
            }
            value = MyCode.Utils.valNull(record.IssuedTo.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(existing.IssuedTo.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(1782123) + value;
            value = MyCode.Utils.valNull(record.IssuedAt.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(existing.IssuedAt.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(2221847) + value;
            value = MyCode.Utils.valNull(record.Reference);
            oldValue = MyCode.Utils.valNull(existing.Reference);
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(1962734) + value;
            value = MyCode.Utils.valNull(record.Notes);
            oldValue = MyCode.Utils.valNull(existing.Notes);
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(1493964) + value;
            value = MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(1492412) + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(1492464) + value;
            value = MyCode.Utils.valNull(record.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(1492516) + value;
            value = MyCode.Utils.valNull(record.Staff.ToString(), true);
            oldValue = MyCode.Utils.valNull(existing.Staff.ToString(), true);
            if (value != oldValue)
                sets = sets + global::A.OTWB.B(2221889) + value;
            // An empty sets means no field changed, and the caller gets null without a database
            // call.
            if (sets == "")
                return null;
            // The SET list and key condition are trimmed and rewritten the same way as in Add
            // before Utils.K is called.
            var dr = await MyCode.Utils.K(global::A.OTWB.B(2221910), sets.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var result = DTO.DealerPlateNumber(dr);
            return result;
        }

        /// <summary>
        /// GetCurrent is awaited only for its checks and its result is discarded; a throw there
        /// stops the delete. Returns the integer from Utils.M.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(DealerPlateNumber record) {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Delete);

            string where = "";

            string entryId = "";

            await GetCurrent(record);

            // For EntryID 42, where becomes the 1492638 fragment followed by 42, and Substring(5)
            // trims its front before Utils.M.
            entryId = record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = global::A.OTWB.B(1525);
            where = where + global::A.OTWB.B(1492638) + entryId;

            var affected = await MyCode.Utils.M(global::A.OTWB.B(2221910), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return affected;
        }

        /// <summary>
        /// Shared guard for Update and Delete: exactly one stored row, a matching SysRowVersion,
        /// then rights. The rights part runs only when both UpdatedBy and CreatedBy are set and
        /// differ, and it returns the stored row at the first rule that allows the change.
        /// </summary>
        private static async System.Threading.Tasks.Task<DealerPlateNumber> GetCurrent(DealerPlateNumber record) {
            var list = await DealerPlateNumber(record.EntryID);
            if (list == null || list.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            var current = list[0];

            if (current.SysRowVersion != record.SysRowVersion)
            {
                throw new System.Exception(global::A.OTWB.B(1492740));
            }

            // Same ids, or either id missing, skips the rights part. For example, CreatedBy 7 with
            // UpdatedBy 7 goes straight to the final return.
            if (record.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != record.UpdatedBy.Value) {
                // Any matching Config row for the editor's id allows the change without further
                // checks.
                var configs = await DTO.Config(global::A.OTWB.B(14533) + record.UpdatedBy.Value + global::A.OTWB.B(14705));

                if (configs != null && configs.Count > 0)
                    return current;
                // The session values fall back to the 1525 fragment when absent, and the literal 1
                // is appended twice as a fixed value.
                var users = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(393186) + current.CreatedBy.Value +
                    global::A.OTWB.B(16452) + 1 +
                    global::A.OTWB.B(16477) + 1);
                // No matching active, undeleted user row ends the check with success, not an
                // error.
                if (users == null || users.Count <= 0 || !users[0].IsActive || users[0].IsDeleted)
                    return current;

                // The query is built from both the editor and creator ids, and only the first cell
                // of the first row decides.
                var table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + record.UpdatedBy.Value + global::A.OTWB.B(2226) +
                    current.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");

                // Throws when the query returns nothing or that cell equals the 1534 fragment.
                if ((table == null) || (table.Rows.Count == 0) || (table.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                {
                    throw new System.Exception(global::A.OTWB.B(1492988));
                }
            }

            return current;
        }

        /// <summary>
        /// Passes an empty filter with PageNumberDefault and PageSizeDefault in the positions where
        /// the last overload passes startIndex and pageSize.
        /// </summary>
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<DealerPlateNumber>> DealerPlateNumber() {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.DealerPlateNumber.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            var list = DTO.DealerPlateNumber(dr);
            return list;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<DealerPlateNumber>> DealerPlateNumber(int EntryID) {
            // The id is appended as invariant-culture digits to the 2221957 fragment. GetCurrent
            // needs this to yield exactly one row.
            var dr = await MyCode.Utils.V(global::A.OTWB.B(2221957) + EntryID.ToString(
                System.Globalization.CultureInfo.InvariantCulture));
            var list = DTO.DealerPlateNumber(dr);
            return list;
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<DealerPlateNumber>> DealerPlateNumber(string Filter1,
                int startIndex, int pageSize) {
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.DealerPlateNumber.ALL(Filter1, startIndex, pageSize));
            var list = DTO.DealerPlateNumber(dr);
            return list;
        }
    }
}
