/*
 * Holds the shared pre-write check for street valuations, the insert and update of towns, and the
 * valuation reads. Update loads the stored valuation and compares row versions; when another user
 * is the updater, it decides through up to three queries whether the change is allowed, and Edit
 * and Delete call it before writing. Post and AddressTownUpdate run
 * BusinessLogic.ValidateBeforePost, then build SQL fragments field by field; the update writes
 * only changed fields and rereads the town through TownFullDetailsV. The valuation reads differ
 * only in how they build the query given to Utils.V, and all convert the reader with
 * DTO.AddressStreetValuation.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record so callers can compare against it, and writes nothing. The
        /// lookup by EntryID must give exactly one record and SysRowVersion must match the
        /// caller's, or it throws.
        /// </summary>
        public static async Task<AddressStreetValuation> Update(AddressStreetValuation Object)
        {
            List<AddressStreetValuation> list;
            AddressStreetValuation currentRecord;
            list = (await AddressStreetValuation(Object.EntryID));
            if (list == null || list.Count != 1)
                throw (new Exception("Record not found"));

            currentRecord = list[0];
            if (currentRecord.SysRowVersion != Object.SysRowVersion)
                throw (new Exception("Object has been changed by another user, Refresh Please !"));
            //Admin Start
            if (Object.UpdatedBy.HasValue && currentRecord.CreatedBy.HasValue && currentRecord.CreatedBy.Value != Object.UpdatedBy.Value)
            {
                List<Config> config;
                // A config row lets the updater through at once. It needs profile EntryID equal to
                // UpdatedBy and either RoleFK 1, 190 in the comma-separated LogID, or 40 in Tag.
                // The four patterns cover the whole value and the first, last or middle item, so
                // LogID "12,190,7" matches '%,190,%' while "1190" matches none.
                config = (await DTO.Config("tblUserProfile.EntryID=" + Object.UpdatedBy.Value.ToString() + " and (RoleFK=1 or (tblUserProfile.LogID=190 or tblUserProfile.LogID like '%,190' or tblUserProfile.LogID like '190,%' or tblUserProfile.LogID like '%,190,%') or (tblUserProfile.Tag=40 or tblUserProfile.Tag like '%,40' or tblUserProfile.Tag like '40,%' or tblUserProfile.Tag like '%,40,%') )"));
                if (config == null || config.Count == 0)
                {
                    List<UserData> userData;
                    // Without config rows, looks for the creator's profile. It is joined to the
                    // task definition whose TaskID equals the session's SessionID value,
                    // restricted to the session's user entry, and needs the group right Entry to
                    // be 1 or IsAdmin to be 1.
                    userData = await DTO.UserData("select * from tblUserProfile inner join sys_TaskDefinition on sys_TaskDefinition.LogID=tblUserProfile.LogID and sys_TaskDefinition.TaskID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + " and tblUserProfile.EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and tblUserProfile.UserID=" + currentRecord.CreatedBy.Value.ToString() + " and (( select [Entry] from sys_TaskGroupRights_v_3 where  sys_TaskDefinition.GroupFK = sys_TaskGroupRights_v_3.TaskGroupFK and TaskID =TaskFK and UserFK =tblUserProfile.EntryID )=" + 1.ToString() + " or IsAdmin = " + 1.ToString() + ")");
                    // If no active, non-deleted row comes back, the check ends here without an
                    // error and the record is returned.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        DataTable adjacentCreator;
                        // Counts profile pairs on the same LogID where the creator's
                        // AdjacentToUnder equals the updater's Role_AdjacentTo. The two must share
                        // an EntryID or the creator must have IsViewAll = 1, and the creator must
                        // be active and not deleted.
                        adjacentCreator = await MyCode.Utils.GetDTAsync("select count(*) from tblUserProfile u1 inner join tblUserProfile u2 ON u1.[AdjacentToUnder]=u2.[Role_AdjacentTo] and u1.LogID=u2.LogID and u2.UserID=" + Object.UpdatedBy.Value.ToString() + " and u1.UserID=" + currentRecord.CreatedBy.Value.ToString() + " AND (u1.EntryID =u2.EntryID or u1.IsViewAll=1) and (u1.IsActive=1 and u1.IsDeleted=0)");
                        // A missing table, no rows or a count of "0" refuses the change.
                        if (adjacentCreator == null || adjacentCreator.Rows.Count == 0 || adjacentCreator.Rows[0][0].ToString() == "0")
                        {
                            throw (new Exception("Operation Not Allowed."));
                        }
                        adjacentCreator = null;
                    }
                    userData = null;
                }
                config = null;
            }
            //Admin End
            return currentRecord;
        }
        /// <summary>
        /// The duplicate test uses AddressStateFK, LGA and TownName. CreatedBy and CreatedOn come
        /// from the object, while UpdatedOn and IsActive are written as null and IsDeleted as 0;
        /// UpdatedBy is not among the columns.
        /// </summary>
        public static async Task<List<AddressTown>> Post(AddressTown Object)
        {
            await BusinessLogic.ValidateBeforePost(Object, Utils.CrudAction.Create);
            string insertNames = "";
            string duplicateCheck = "";
            string insertNamesWithoutUpdateValue = "";
            string insertValues = "";
            String valueToAdd = "";

            valueToAdd = Utils.valNull(Object.AddressStateFK.ToString(CultureInfo.InvariantCulture), true);
            duplicateCheck += " and [AddressStateFK]=" + valueToAdd;
            insertNames += ", [AddressStateFK]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [AddressStateFK]=" + valueToAdd;

            valueToAdd = Utils.valNull(Object.LGA);
            duplicateCheck += " and [LGA]=" + valueToAdd;
            insertNames += ", [LGA]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [LGA]=" + valueToAdd;

            valueToAdd = Utils.valNull(Object.TownName);
            duplicateCheck += " and [TownName]=" + valueToAdd;
            insertNames += ", [TownName]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [TownName]=" + valueToAdd;

            valueToAdd = Utils.valNull(Object.CreatedBy.ToString(), true);
            insertNames += ", [CreatedBy]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [CreatedBy]=" + valueToAdd;

            valueToAdd = Utils.valNull(Utils.ToDateString(Object.CreatedOn));
            insertNames += ", [CreatedOn]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [CreatedOn]=" + valueToAdd;

            valueToAdd = "null";
            insertNames += ", [UpdatedOn]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [UpdatedOn]=" + valueToAdd;

            valueToAdd = "null";
            insertNames += ", [IsActive]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [IsActive]=" + valueToAdd;

            valueToAdd = "0";
            insertNames += ", [IsDeleted]";
            insertValues += ", " + valueToAdd;
            insertNamesWithoutUpdateValue += ", [IsDeleted]=" + valueToAdd;


            SqlDataReader reader;
            // Substring(2) removes the leading ", " of the name, value and assignment lists, and
            // Substring(5) the leading " and " of the test. The test then starts with
            // "[AddressStateFK]=" followed by the state value.
            reader = await Utils.I("AddressTown", insertNames.Substring(2), insertValues.Substring(2), insertNamesWithoutUpdateValue.Substring(2), duplicateCheck.Substring(5).Replace("],[", ", "));
            return (DTO.AddressTown(reader));
        }
        public static async Task<List<AddressStreetValuation>> AddressStreetValuation()
        {
            SqlDataReader reader;
            // Uses an empty where-clause with the default page number and size.
            reader = await Utils.V(ErpWeb.Services.Models.AddressStreetValuation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.AddressStreetValuation(reader));
        }
        public static async Task<List<AddressStreetValuation>> AddressStreetValuation(string s, int startPage, int pageSize)
        {
            SqlDataReader reader;
            reader = await Utils.V(ErpWeb.Services.Models.AddressStreetValuation.ALL(s, startPage, pageSize));
            return (DTO.AddressStreetValuation(reader));
        }
        public static async Task<List<AddressStreetValuation>> AddressStreetValuation(string g, string boxID)
        {

            SqlDataReader reader;
            // Each argument must be the text null in any case or parse as an int, so the exec line
            // holds only those values. For example, ("5", "NULL") gives "exec Procs_ScrollableData
            // N'' ,1 ,200 ,5,NULL", with the first three arguments fixed.
            if (g.ToLower() != "null" && !int.TryParse(g, out int outInt))
                throw (new Exception("Invalid Search Value"));
            if (boxID.ToLower() != "null" && !int.TryParse(boxID, out outInt))
                throw (new Exception("Invalid Search Value"));
            reader = await Utils.V("exec Procs_ScrollableData N'' ,1 ,200 ," + g + "," + boxID);
            return (DTO.AddressStreetValuation(reader));
        }
        public static async Task<List<AddressStreetValuation>> AddressStreetValuation(string Skip, string field, int value, int pageSize, int startPage)
        {
            SqlDataReader reader;
            // field must pass IsColumnName because it is written into the text as a name; value is
            // appended as an int in invariant form.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            // ALL receives startPage before pageSize, the reverse of this method's parameter
            // order.
            reader = await Utils.V(ErpWeb.Services.Models.AddressStreetValuation.ALL(Skip, startPage, pageSize) + " AND " + field + "=" + value.ToString(CultureInfo.InvariantCulture));
            return (DTO.AddressStreetValuation(reader));
        }
        public static async Task<List<AddressStreetValuation>> AddressStreetValuation(string Skip, int pageSize, int startPage, string where)
        {
            // The where text must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader reader;
            reader = await Utils.V(ErpWeb.Services.Models.AddressStreetValuation.ALL(Skip, startPage, pageSize) + where);
            return (DTO.AddressStreetValuation(reader));
        }
        /// <summary>
        /// Makes the same lookup and row-version test as Update, but no permission check. Each
        /// column is then added to the SET text only when it differs from the stored row.
        /// </summary>
        public static async Task<List<AddressTown>> AddressTownUpdate(AddressTown c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Update);
            try
            {
                AddressTown objectBeforChange;
                AddressTown props;
                List<AddressTown> list;
                list = (await AddressTown(c.EntryID));
                if (list == null || list.Count != 1)
                    throw (new Exception("Record not found"));

                objectBeforChange = list[0];
                if (objectBeforChange.SysRowVersion != c.SysRowVersion)
                    throw (new Exception("Object has been changed by another user, Refresh Please !"));

                // props is computed from c and the stored row before the next lines overwrite c's
                // audit fields, so its values do not reflect those changes.
                props = c - objectBeforChange;
                string s = "";
                string ss;
                // The caller's CreatedBy and CreatedOn are cleared and UpdatedBy and UpdatedOn are
                // set here, so the later comparisons use these values rather than the ones sent.
                c.CreatedBy = null;
                c.CreatedOn = null;
                c.UpdatedBy = Utils.UpdatedBy;
                c.UpdatedOn = DateTime.Now;

                // AddressStateFK is compared directly, without a props test.
                if (objectBeforChange.AddressStateFK != c.AddressStateFK)
                {
                    ss = Utils.valNull(c.AddressStateFK.ToString(), true);
                    s += ", [AddressStateFK]=" + ss;
                }

                // LGA and TownName are written only when the props value, the new value and the
                // change are all non-null and the text differs.
                if (props.LGA != null && c.LGA != null && objectBeforChange.LGA != c.LGA)
                {
                    ss = Utils.valNull(c.LGA);
                    s += ", [LGA]=" + ss;
                }

                if (props.TownName != null && c.TownName != null && objectBeforChange.TownName != c.TownName)
                {
                    ss = Utils.valNull(c.TownName);
                    s += ", [TownName]=" + ss;
                }

                if (props.CreatedBy.HasValue && objectBeforChange.CreatedBy != c.CreatedBy)
                {
                    ss = Utils.valNull(c.CreatedBy.ToString(), true);
                    s += ", [CreatedBy]=" + ss;
                }

                if (props.CreatedOn.HasValue && objectBeforChange.CreatedOn != c.CreatedOn)
                {
                    ss = Utils.valNull(Utils.ToDateString(c.CreatedOn));
                    s += ", [CreatedOn]=" + ss;
                }

                if (props.UpdatedBy.HasValue && objectBeforChange.UpdatedBy != c.UpdatedBy)
                {
                    ss = Utils.valNull(c.UpdatedBy.ToString(), true);
                    s += ", [UpdatedBy]=" + ss;
                }

                if (props.UpdatedOn.HasValue && objectBeforChange.UpdatedOn != c.UpdatedOn)
                {
                    ss = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
                    s += ", [UpdatedOn]=" + ss;
                }

                if (props.IsActive.HasValue && objectBeforChange.IsActive != c.IsActive)
                {
                    ss = Utils.valNull(c.IsActive.ToString());
                    s += ", [IsActive]=" + ss;
                }
                if (props.IsDeleted.HasValue && objectBeforChange.IsDeleted != c.IsDeleted)
                {
                    ss = Utils.valNull(c.IsDeleted.ToString());
                    s += ", [IsDeleted]=" + ss;
                }

                // With no changed column nothing is written, but the town is still reread. The
                // update's condition names TownPK and the caller's SysRowVersion.
                if (s != "")
                    await Utils.R("AddressTown", s.Substring(2), "[TownPK]=" + c.TownPK.ToString() + " And [SysRowVersion]=" + c.SysRowVersion);
                // c.TownPK.Value throws InvalidOperationException when TownPK is null, and it does
                // so after any write has already run.
                return (await TownFullDetailsV(c.TownPK.Value));
            }
            catch (Exception Ex) { throw (Ex); }
        }
        /// <summary>
        /// Selects at most one row (TOP 1) and also returns EntryID as TownPK; Update relies on
        /// this lookup to find its record.
        /// </summary>
        public static async Task<List<AddressStreetValuation>> AddressStreetValuation(int EntryID)
        {
            SqlDataReader reader;
            reader = await Utils.V("Select TOP 1 *,tblAddressTown.EntryID AS TownPK From tblAddressTown Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return (DTO.AddressStreetValuation(reader));
        }
    }
}
