/*
 * Inserts, updates, deletes and reads ReminderPhone records, taking every SQL piece and message
 * from B, which is imported statically from A.OTWB. Each write first runs
 * BusinessLogic.ValidateBeforePost. Update and delete then run VerifyReminderPhone, which reloads
 * the row through ReminderPhone(int) and throws on a missing row, a changed SysRowVersion, or a
 * failed check query on the editor and creator ids. Writes build texts and call MyCode.Utils.I, K
 * or M. Reads hand a query to MyCode.Utils.V and map the rows with DTO.ReminderPhone.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // --------------------------------------------------
        public async static Task<List<ReminderPhone>> InsertReminderPhone(ReminderPhone item)
        // --------------------------------------------------
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);

            // The texts grow side by side. filter gathers match text for ChatUserFK and
            // PhoneNumber only, and values gathers each value behind the B(2226) separator.
            // columns holds the column pieces and updates the assignment pieces, so position n in
            // each list belongs to the same field.
            String columns, filter, value, values, updates;
            columns = filter = value = values = updates = "";

            // Invariant culture keeps the number text free of local separators. CreatedBy below
            // uses Convert.ToString without a culture.
            value = MyCode.Utils.valNull(Convert.ToString(item.ChatUserFK, CultureInfo.InvariantCulture), true);
            filter += B(1508168) + value;
            values += B(2226) + value;
            columns += B(1508205);
            updates += B(1508230) + value;

            value = MyCode.Utils.valNull(Convert.ToString(item.PhoneNumber, CultureInfo.InvariantCulture), true);
            filter += B(1629928) + value;
            values += B(2226) + value;
            columns += B(1498123);
            updates += B(1498150) + value;

            // CreatedBy and CreatedOn go into every list except filter, so they take no part in
            // matching.
            value = MyCode.Utils.valNull(Convert.ToString(item.CreatedBy), true);
            values += B(2226) + value;
            columns += B(1492285);
            updates += B(1492308) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            values += B(2226) + value;
            columns += B(1492337);
            updates += B(1492360) + value;

            // The last three columns take fixed values from B(1525) and B(1534) rather than fields
            // of item, so every new row starts out the same in them.
            value = B(1525);
            values += B(2226) + value;
            columns += B(1492389);
            updates += B(1492412) + value;

            value = B(1525);
            values += B(2226) + value;
            columns += B(1492441);
            updates += B(1492464) + value;

            value = B(1534);
            values += B(2226) + value;
            columns += B(1492493);
            updates += B(1492516) + value;

            SqlDataReader reader = await MyCode.Utils.I(B(2306083), columns.Substring(2),
                                                     values.Substring(2),
                                                     updates.Substring(2),
                                                     filter.Substring(5).Replace(B(1492606), B(1492621)));

            return DTO.ReminderPhone(reader);
        }

        // --------------------------------------------------
        public async static Task<List<ReminderPhone>> UpdateReminderPhone(ReminderPhone item)
        // --------------------------------------------------
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);

            String updates, filter, newValue, oldValue;
            updates = filter = newValue = oldValue = "";
            // VerifyReminderPhone runs before any comparison, so a missing, stale or refused row
            // throws before K. current holds the stored values.
            ReminderPhone current = await CRUD.VerifyReminderPhone(item);

            // Only EntryID selects the row to update.
            newValue = MyCode.Utils.valNull(Convert.ToString(item.EntryID, CultureInfo.InvariantCulture), true);
            filter += B(1492638) + newValue;

            newValue = MyCode.Utils.valNull(Convert.ToString(item.ChatUserFK, CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(Convert.ToString(current.ChatUserFK, CultureInfo.InvariantCulture), true);
            // A field is written only when its text differs from the stored one, using the same
            // assignment piece as insert.
            if (newValue != oldValue) updates += B(1508230) + newValue;

            newValue = MyCode.Utils.valNull(Convert.ToString(item.PhoneNumber, CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(Convert.ToString(current.PhoneNumber, CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates += B(1498150) + newValue;

            // UpdatedBy and UpdatedOn use the assignment pieces that insert fills with fixed
            // values, so those columns get real values only on update.
            newValue = MyCode.Utils.valNull(Convert.ToString(item.UpdatedBy), true);
            oldValue = MyCode.Utils.valNull(Convert.ToString(current.UpdatedBy), true);
            if (newValue != oldValue) updates += B(1492412) + newValue;

            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) updates += B(1492464) + newValue;

            newValue = MyCode.Utils.valNull(Convert.ToString(item.IsDeleted, CultureInfo.InvariantCulture), true);
            oldValue = MyCode.Utils.valNull(Convert.ToString(current.IsDeleted, CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates += B(1492516) + newValue;

            // When nothing changed, the method returns null, and Substring(2) is never reached on
            // an empty updates.
            if (updates == "")
                return null;
            SqlDataReader reader = await MyCode.Utils.K(B(2306083), updates.Substring(2), filter.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.ReminderPhone(reader);
        }

        // --------------------------------------------------
        public async static Task<int> DeleteReminderPhone(ReminderPhone item)
        // --------------------------------------------------
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);
            String filter, value;
            filter = value = "";

            // current goes unused. The call stays for its checks, which throw before M deletes the
            // row.
            ReminderPhone current = await CRUD.VerifyReminderPhone(item);
            value = Convert.ToString(item.EntryID, CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(value)) value = B(1525);
            filter += B(1492638) + value;

            return await MyCode.Utils.M(B(2306083), filter.Substring(5).Replace(B(1492606), B(1492621)));
        }

        // --------------------------------------------------
        public async static Task<ReminderPhone> VerifyReminderPhone(ReminderPhone item)
        // --------------------------------------------------
        {
            String sql = "";
            // Loads through ReminderPhone(int). Zero rows and duplicate rows both throw, so
            // rows[0] exists below.
            List<ReminderPhone> rows = await ReminderPhone(item.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception(B(1492669));

            ReminderPhone current = rows[0];
            // A differing SysRowVersion means the row changed after the caller read it.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(B(1492740));

            // Only an editor who is not the creator, with both ids set, reaches the lookups.
            // Otherwise current is returned unchecked.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(B(14533) + item.UpdatedBy.Value.ToString() + B(14705));
                // A config row for the editor skips everything inside this block, with the same
                // outcome as the early returns in the other files.
                if (configs == null || configs.Count == 0)
                {
                    // Builds the user query from the session values and the creator id. Page 1
                    // with size 1 fetches a single user row.
                    List<UserData> users = await DTO.UserData(B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) +
                                                                                B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) +
                                                                                B(393186) + current.CreatedBy.Value.ToString() + B(16452) +
                                                                                1.ToString() + B(16477) + 1.ToString());
                    // An inactive, deleted or absent user row skips the check query.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // The check query combines the editor id and the creator id, joined by the
                        // B(2226) piece.
                        sql = B(1492892) + item.UpdatedBy.Value.ToString() + B(2226) + current.CreatedBy.Value.ToString() + B(1492969);
                        System.Data.DataTable table = await MyCode.Utils.GetDTAsync(sql);
                        // Throws on no table, no rows, or a first cell equal to B(1534).
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == B(1534))
                            throw new Exception(B(1492988));
                        table = null;
                    }
                    users = null;
                }
            }
            return current;
        }

        // --------------------------------------------------
        public async static Task<List<ReminderPhone>> GetReminderPhones()
        // --------------------------------------------------
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.ReminderPhone.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.ReminderPhone(reader);
        }

        // --------------------------------------------------
        public async static Task<List<ReminderPhone>> GetTopReminderPhones(int top)
        // --------------------------------------------------
        {
            // top is appended as invariant-culture text after the B(2306122) piece.
            SqlDataReader reader = await MyCode.Utils.V(B(2306122) + top.ToString(CultureInfo.InvariantCulture));
            return DTO.ReminderPhone(reader);
        }

        // --------------------------------------------------
        public async static Task<List<ReminderPhone>> GetReminderPhonesByEntity(String EntityID, String Isdel)
        // --------------------------------------------------
        {
            int parsed;
            // Each argument must equal B(1525) after lowercasing or else parse as an int, and
            // otherwise throws with its own message. A null argument throws at ToLower. The parsed
            // number is discarded, and the original text is what gets appended.
            if (EntityID.ToLower() != B(1525) && !int.TryParse(EntityID, out parsed))
            {
                throw new Exception(B(1508448));
            }
            if (Isdel.ToLower() != B(1525) && !int.TryParse(Isdel, out parsed))
            {
                throw new Exception(B(2306235));
            }
            // B(1629928), the PhoneNumber match piece used by insert, also joins EntityID and
            // Isdel here.
            SqlDataReader reader = await MyCode.Utils.V(B(2306318) + EntityID + B(1629928) + Isdel);
            return DTO.ReminderPhone(reader);
        }
        // --------------------------------------------------
        public async static Task<List<ReminderPhone>> SearchReminderPhones(String q, int pg, int pgsz)
        // --------------------------------------------------
        {
            // q, pg and pgsz go straight to ReminderPhone.ALL.
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.ReminderPhone.ALL(q, pg, pgsz));
            return DTO.ReminderPhone(reader);
        }        

        public static async Task<List<ReminderPhone>> ReminderPhone(int EntryID)
        {
            // The id travels as the @EntryID SqlParameter instead of inside the query text.
            // VerifyReminderPhone relies on this lookup for every update and delete.
            return DTO.ReminderPhone(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbReminderPhone] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
