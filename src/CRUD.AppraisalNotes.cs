/*
 * Reads, creates, updates and deletes AppraisalNotes rows and decides whether a change may go
 * ahead. Reads build SQL text and map the reader through DTO.AppraisalNotes. Create, update and
 * delete first await BusinessLogic.ValidateBeforePost. Update and delete then call
 * ValidateAppraisalNotes, which loads the stored row and throws on a missing row or a changed
 * SysRowVersion. When the editor differs from the creator, it also runs config and user lookups
 * that can throw. The writes go through Utils.I, Utils.K and Utils.M with comma-joined column,
 * value and assignment texts built here.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
	    public static async Task<List<AppraisalNotes>> AppraisalNotes()
	    {
	        // Passes an empty first argument and the default page number and size from Utils to
	        // AppraisalNotes.ALL.
	        var reader = await Utils.V(ErpWeb.Services.Models.AppraisalNotes.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AppraisalNotes(reader);
	    }

	    public static async Task<List<AppraisalNotes>> AppraisalNotes(int entryId)
	    {
	        // InvariantCulture keeps the id's digits and sign the same whatever the server culture
	        // is.
	        var reader = await Utils.V(@"Select * from AppraisalNotes where EntryID=" + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.AppraisalNotes(reader);
	    }

        /// <summary>
        /// Builds four texts in step. columns, values and assignments each get a comma-prefixed
        /// fragment per field. where gets a chain of " AND " conditions on AppraisalFK and the
        /// three flags only. Notes, CreatedBy and CreatedOn are written but not matched on.
        /// </summary>
        public static async Task<List<AppraisalNotes>> CreateAppraisalNotes(AppraisalNotes entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            string columns = "", where = "", value = string.Empty, values = string.Empty, assignments = string.Empty;
            value = Utils.valNull(entity.AppraisalFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND AppraisalNotes.AppraisalFK = " + value;
            values = values + "," + value;
            columns = columns + ",AppraisalFK";
            assignments = assignments + ",AppraisalFK=" + value;
            value = Utils.valNull(entity.Notes);
            values = values + "," + value;
            columns = columns + ",Notes";
            assignments = assignments + ",Notes=" + value;
            value = Utils.valNull(entity.IsHodNotes.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND AppraisalNotes.IsHodNotes = " + value;
            values = values + "," + value;
            columns = columns + ",IsHodNotes";
            assignments = assignments + ",IsHodNotes=" + value;
            value = Utils.valNull(entity.IsHhrmdNotes.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND AppraisalNotes.IsHhrmdNotes = " + value;
            values = values + "," + value;
            columns = columns + ",IsHhrmdNotes";
            assignments = assignments + ",IsHhrmdNotes=" + value;
            value = Utils.valNull(entity.IsMdNotes.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND AppraisalNotes.IsMdNotes = " + value;
            values = values + "," + value;
            columns = columns + ",IsMdNotes";
            assignments = assignments + ",IsMdNotes=" + value;
            value = Utils.valNull(entity.CreatedBy.ToString(), true);
            values = values + "," + value;
            columns = columns + ",CreatedBy";
            assignments = assignments + ",CreatedBy=" + value;
            value = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            values = values + "," + value;
            columns = columns + ",CreatedOn";
            assignments = assignments + ",CreatedOn=" + value;
            // UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0 here, whatever
            // the entity holds.
            value = "null";
            values = values + "," + value;
            columns = columns + ",UpdatedBy";
            assignments = assignments + ",UpdatedBy=" + value;
            value = "null";
            values = values + "," + value;
            columns = columns + ",UpdatedOn";
            assignments = assignments + ",UpdatedOn=" + value;
            value = "0";
            values = values + "," + value;
            columns = columns + ",IsDeleted";
            assignments = assignments + ",IsDeleted=" + value;
            // Substring(1) drops the leading comma of the three lists, and Substring(5) drops the
            // five-character " AND " that starts where. For example, " AND x = 1 AND y = 2"
            // becomes "x = 1 AND y = 2".
            var reader = await Utils.I(@"AppraisalNotes", columns.Substring(1), values.Substring(1), assignments.Substring(1), where.Substring(5).Replace("EntryID", "AppraisalNotes.EntryID"));
            return DTO.AppraisalNotes(reader);
        }

        /// <summary>
        /// Loads the stored row through ValidateAppraisalNotes, then compares each editable field
        /// after identical formatting on both sides and collects only the differing ones into
        /// changes. CreatedBy and CreatedOn are never compared, so an update cannot alter them.
        /// </summary>
        public static async Task<List<AppraisalNotes>> UpdateAppraisalNotes(AppraisalNotes entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            string changes = "", where = "", newValue = string.Empty, oldValue = string.Empty;
            AppraisalNotes existing = await Models.CRUD.ValidateAppraisalNotes(entity);
            newValue = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + ",EntryID=" + newValue;
            newValue = Utils.valNull(entity.AppraisalFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.AppraisalFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ",AppraisalFK=" + newValue;
            newValue = Utils.valNull(entity.Notes);
            oldValue = Utils.valNull(existing.Notes);
            if (newValue != oldValue) changes = changes + ",Notes=" + newValue;
            newValue = Utils.valNull(entity.IsHodNotes.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsHodNotes.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ",IsHodNotes=" + newValue;
            newValue = Utils.valNull(entity.IsHhrmdNotes.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsHhrmdNotes.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ",IsHhrmdNotes=" + newValue;
            newValue = Utils.valNull(entity.IsMdNotes.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsMdNotes.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ",IsMdNotes=" + newValue;
            newValue = Utils.valNull(entity.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + ",UpdatedBy=" + newValue;
            newValue = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) changes = changes + ",UpdatedOn=" + newValue;
            newValue = Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + ",IsDeleted=" + newValue;

            // If no field differs, no write is made and the result is null rather than an empty
            // list.
            if (changes == "") return null;
            var reader = await Utils.K("AppraisalNotes", changes.Substring(1), where.Substring(1).Replace("EntryID", "AppraisalNotes.EntryID"));
            return DTO.AppraisalNotes(reader);
        }

        public static async Task<int> DeleteAppraisalNotes(AppraisalNotes entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            string where = "", key = "";
            // The returned row is not kept. The call makes a missing row, a changed SysRowVersion
            // or a refused editor throw before Utils.M runs.
            await Models.CRUD.ValidateAppraisalNotes(entity);
            key = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key)) key = "null";
            where = where + ",EntryID=" + key;
            return await Utils.M(@"AppraisalNotes", where.Substring(1).Replace("EntryID", "AppraisalNotes.EntryID"));
        }

	    /// <summary>
	    /// Returns the stored row when the change may proceed. The editor check runs only when
	    /// UpdatedBy and CreatedBy both have values and differ. For example, it runs with UpdatedBy
	    /// 7 and CreatedBy 3, and is skipped when UpdatedBy is null or equal to CreatedBy.
	    /// </summary>
	    public static async Task<AppraisalNotes> ValidateAppraisalNotes(AppraisalNotes entity)
	    {
            var list = await Models.CRUD.AppraisalNotes(entity.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("Invalid AppraisalNotes EntryID");
            AppraisalNotes existing = list[0];
            if (existing.SysRowVersion != entity.SysRowVersion)
                throw new Exception("You cannot edit/delete now. Data is updated by someone else.");
            if (entity.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // If this filter finds any Config row, the check ends and the change goes through.
                List<Config> configs = await Models.DTO.Config("and ConfigType='security' and varname='AppraisalNotesUpdateByOtherUsers'" +
                                                               entity.UpdatedBy.Value.ToString() + "");
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> users = await Models.DTO.UserData("Role join RoleMenu on Role.EntryID=RoleMenu.RoleFK join Menu on RoleMenu.MenuFK=Menu.EntryID left outer join UserRole on(Role.EntryID = UserRole.RoleFK and UserRole.UserFK = " +
                                                         Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                         ") left outer join [user] on([user].entryid = " +
                                                         Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                         "), (" + existing.CreatedBy.Value.ToString() +
                                                         " <> isnull(UserRole.UserFK, 0) or Menu.IsAdmin = 1) and Menu.entryid <> 1 and [user].isActive = " +
                                                         (1).ToString() + " and [user].isdeleted = " +
                                                         (1).ToString());
                    // The further lookup runs only when the first user row is active and not
                    // deleted. A null or empty list, or a first row that fails this test, lets the
                    // change through.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync(@"select 1 from User where entryid=" +
                                                              entity.UpdatedBy.Value.ToString() + "~" +
                                                              existing.CreatedBy.Value.ToString() +
                                                              " and Exists(select 1 from Role ,Site where [User].RoleFK=Role.EntryID and [User].SiteFK=site.EntryID and (1=1))",
                                                              false, "", "");
                        // The change is refused when the lookup gives no table, no rows, or a
                        // first cell whose text is "0".
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() ==
                            "0")
                        {
                            throw new Exception("You cannot edit/delete now. Data is updated by someone else.");
                        }
                    }
                }
            }
            return existing;
        }
    }
}
