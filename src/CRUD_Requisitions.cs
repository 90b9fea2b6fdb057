/*
 * Reads goods received notes and guards writes to them and to group members. Each read method
 * builds a command string, passes it to MyCode.Utils.V and hands the returned SqlDataReader to
 * DTO.GoodsReceivedNotes. The goods-received-note POST writes nothing. It reloads the stored row,
 * requires a matching row version, and may reject an edit made by someone other than the creator,
 * then returns the stored row. The group-member POST validates first, then builds four parallel
 * strings field by field and passes them to MyCode.Utils.I.
 */
namespace ErpWeb.Services.Models
{
    using System.Globalization;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        public static async Task<GoodsReceivedNotes> POST(GoodsReceivedNotes grn)
        {
            System.Collections.Generic.List<GoodsReceivedNotes> objs = await CRUD.GoodsReceivedNotes(grn.EntryID);
            GoodsReceivedNotes old;

            // Exactly one stored row must match the EntryID, so both a missing record and
            // duplicate rows throw here.
            if (objs != null && objs.Count == 1) { old = objs[0]; } else { throw new System.Exception(A.OTWB.B(1492669)); }
            // Optimistic concurrency check: if another save changed SysRowVersion after the caller
            // loaded its copy, the submitted version no longer matches and the edit is rejected.
            if (old.SysRowVersion != grn.SysRowVersion) { throw new System.Exception(A.OTWB.B(1492740)); }

            // The group check runs only when both IDs are present and differ. For example,
            // UpdatedBy 8 against CreatedBy 7 continues, while 7 against 7 skips to the return.
            if (grn.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != grn.UpdatedBy.Value)
            {
                System.Collections.Generic.List<Config> configs = await DTO.Config(A.OTWB.B(14533) + grn.UpdatedBy.Value.ToString() + A.OTWB.B(14705));

                // Any Config row returned for a lookup built from the editor's ID skips the whole
                // group check.
                if (configs == null || configs.Count == 0)
                {
                    // Session values fall back to the same default fragment used elsewhere when
                    // missing. The creator's ID selects whose user record is loaded.
                    System.Collections.Generic.List<UserData> users = await DTO.UserData(
                        A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                        A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                        A.OTWB.B(393186) + old.CreatedBy.Value.ToString() +
                        A.OTWB.B(16452) +
                            1.ToString() +
                        A.OTWB.B(16477) +
                            1.ToString());

                    // The shared-group requirement applies only when the creator's record is
                    // found, active and not deleted. Otherwise the edit passes.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        System.Data.DataTable dt = await MyCode.Utils.GetDTAsync(
                            A.OTWB.B(1492892) + grn.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + old.CreatedBy.Value.ToString() + A.OTWB.B(1492969)
                            , false, "", "");

                        // Check if at least one of the user belongs to the same user group
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == A.OTWB.B(1534))
                        {
                            throw new System.Exception(A.OTWB.B(1492988)); ;
                        }

                        dt = null;
                    }

                    users = null;
                }

                configs = null;
            }

            // Returns the stored copy, not grn, so callers see the values as they were before the
            // edit.
            return old;
        }
        public static async Task<System.Collections.Generic.List<GoodsReceivedNotes>> GoodsReceivedNotes()
        {
            // The same ALL builder used by ByItemID receives an empty item ID and the default page
            // number and size here.
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.GoodsReceivedNotes.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.GoodsReceivedNotes(rdr);
        }
        public static async Task<System.Collections.Generic.List<GoodsReceivedNotes>> GoodsReceivedNotes(int count)
        {
            // Invariant culture keeps the number free of culture-specific signs, e.g. 50 becomes
            // "50".
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(A.OTWB.B(2680682) + count.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.GoodsReceivedNotes(rdr);
        }
        public static async Task<System.Collections.Generic.List<GoodsReceivedNotes>> ByDateRange(string fromDate, string toDate)
        {
            int fromInt;
            System.DateTime ToDateTime;

            // fromDate must equal the fallback fragment, ignoring case, or parse as a whole
            // number. "30" passes, "3.5" throws. The parsed values are discarded and the original
            // strings are appended below.
            if (fromDate.ToLower() != A.OTWB.B(1525) && !int.TryParse(fromDate, out fromInt))
            {
                throw new System.Exception(A.OTWB.B(2680805));
            }
            // DateTime.TryParse uses the current culture, so what counts as a valid toDate depends
            // on the server's locale.
            if (toDate.ToLower() != A.OTWB.B(1525) && !System.DateTime.TryParse(toDate, out ToDateTime))
            {
                throw new System.Exception(A.OTWB.B(2524421));
            }

            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(
                A.OTWB.B(2680908)
                + fromDate
                + A.OTWB.B(2681086)
                + toDate
                );
            return DTO.GoodsReceivedNotes(rdr);
        }
        public static async Task<System.Collections.Generic.List<GoodsReceivedNotes>> ByItemID
            (
                string itemEntryID, int fromDays, int daysCount
            )
        {
            // fromDays and daysCount fill the same ALL arguments that the parameterless overload
            // fills with paging defaults.
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.GoodsReceivedNotes.ALL(itemEntryID, fromDays, daysCount));
            return DTO.GoodsReceivedNotes(rdr);
        }
        public static async Task<System.Collections.Generic.List<GoodsReceivedNotes>> ByItemID
            (
                string itemEntryID, string filterField, int filterValue, int fromDays, int daysCount
            )
        {
            // The column name is checked with IsColumnName before it is concatenated, and a bad
            // name throws ArgumentException naming the parameter.
            if (!IsColumnName(filterField)) throw new System.ArgumentException("Invalid column name.", nameof(filterField));
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.GoodsReceivedNotes.ALL(itemEntryID, fromDays, daysCount) + A.OTWB.B(1493668) + filterField + A.OTWB.B(1493675) + filterValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.GoodsReceivedNotes(rdr);
        }
        public static async Task<System.Collections.Generic.List<GoodsReceivedNotes>> ByGroupID
            (
                string itemEntryID, int fromDays, int daysCount, string filter
            )
        {
            // Unlike the column check, a rejected filter throws a plain Exception.
            if (!IsFilterCondition(filter)) throw new System.Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.V(Models.GoodsReceivedNotes.ALL(itemEntryID, fromDays, daysCount) + filter);
            return DTO.GoodsReceivedNotes(rdr);
        }

        public static async Task<System.Collections.Generic.List<GroupMembers>> POST(GroupMembers group)
        {
            // Validation runs for the Create action before any string is built, and its failure
            // propagates without further work.
            await BusinessLogic.ValidateBeforePost(group, MyCode.Utils.CrudAction.Create);

            // SQLInsertFields collects column fragments and tmp2 collects values in the same
            // order. SQLUpdateFields pairs each with an assignment fragment, while tmp1 receives
            // only the first three fields.
            string SQLInsertFields = ""; string tmp1 = ""; string tmp2 = ""; string value = ""; string SQLUpdateFields = "";

            // The numeric foreign keys pass true as valNull's second argument, which the date and
            // text fields omit.
            value = MyCode.Utils.valNull(group.UserGroupFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tmp1 += A.OTWB.B(1947920) + value;
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1827828);
            SQLUpdateFields += A.OTWB.B(1827855) + value;

            value = MyCode.Utils.valNull(group.UserDataFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            tmp1 += A.OTWB.B(1559877) + value;
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1559914);
            SQLUpdateFields += A.OTWB.B(1559939) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(group.DateJoined));
            tmp1 += A.OTWB.B(1845677) + value;
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1845714);
            SQLUpdateFields += A.OTWB.B(1845739) + value;

            // From DateLeft on, fields go only into the value, column and assignment strings, not
            // tmp1.
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(group.DateLeft));
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1845770);
            SQLUpdateFields += A.OTWB.B(1845791) + value;

            value = MyCode.Utils.valNull(group.Notes);
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1493949);
            SQLUpdateFields += A.OTWB.B(1493964) + value;

            value = MyCode.Utils.valNull(group.CreatedBy.ToString(), true);
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1492285);
            SQLUpdateFields += A.OTWB.B(1492308) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(group.CreatedOn));
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1492337);
            SQLUpdateFields += A.OTWB.B(1492360) + value;

            // The last three fields always take fixed fragments, whatever the group holds.
            value = A.OTWB.B(1525);
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1492389);
            SQLUpdateFields += A.OTWB.B(1492412) + value;

            value = A.OTWB.B(1525);
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1492441);
            SQLUpdateFields += A.OTWB.B(1492464) + value;

            value = A.OTWB.B(1534);
            tmp2 += A.OTWB.B(2226) + value;
            SQLInsertFields += A.OTWB.B(1492493);
            SQLUpdateFields += A.OTWB.B(1492516) + value;
            // Substring(2) drops the leading two characters of the first fragment in each list,
            // and Substring(5) drops five from tmp1 before its fragment replacement.
            System.Data.SqlClient.SqlDataReader rdr = await MyCode.Utils.I(A.OTWB.B(2681135), SQLInsertFields.Substring(2), tmp2.Substring(2), SQLUpdateFields.Substring(2), tmp1.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.GroupMembers(rdr);
        }
    }
}
