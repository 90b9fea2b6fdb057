/*
 * Creates, edits and deletes attachment-type records, and reads them back by id, by name or by a
 * paged search. Each write builds comma-joined SQL fragments from the entity's fields and passes
 * them to the Utils helpers. Create, Edit and Delete all call BusinessLogic.ValidateBeforePost
 * first. Edit and Delete then load the stored row through UserDataAttachmentType(_new), which
 * enforces row-version and access rules before any SQL text is built. Reads hand their query to
 * Utils.V and turn the reader into a list through DTO.UserDataAttachmentType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four fragments in parallel. setA is the column list, setB the values in the same
        /// order, setC holds column = value pairs, and keyA holds a pair for the name alone. Every
        /// piece starts with ", ", and Substring(2) strips the first one before the call.
        /// </summary>
        public static async Task<List<UserDataAttachmentType>> InsertUserDataAttachmentType(UserDataAttachmentType _new)
        {
            // Validation runs before any SQL text is built, so an entity it rejects never reaches
            // the database call.
            await BusinessLogic.ValidateBeforePost(_new, Utils.CrudAction.Create);

            string setA = "";
            string keyA = "";
            string value = "";
            string setB = "";
            string setC = "";

            // Only the name is added to keyA, so it is the single column passed as the key
            // fragment. The string lookup overload also searches by this column.
            value = Utils.valNull(_new.UserDataAttachmentTypeName);
            keyA = keyA + ", [UserDataAttachmentTypeName] = " + value;
            setB = setB + ", " + value;
            setA = setA + ", [" + "UserDataAttachmentTypeName" + "]";
            setC = setC + ", [UserDataAttachmentTypeName] =" + value;

            // Numeric and boolean fields pass true to valNull, while the name and date calls do
            // not, so the two kinds are formatted differently.
            value = Utils.valNull(_new.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            setB = setB + ", " + value;
            setA = setA + ", [" + "IsRequired" + "]";
            setC = setC + ", [IsRequired] =" + value;

            value = Utils.valNull(_new.CreatedBy.ToString(), true);
            setB = setB + ", " + value;
            setA = setA + ", [" + "CreatedBy" + "]";
            setC = setC + ", [CreatedBy] = " + value;

            value = Utils.valNull(Utils.ToDateString(_new.CreatedOn));
            setB = setB + ", " + value;
            setA = setA + ", [" + "CreatedOn" + "]";
            setC = setC + ", [CreatedOn] = " + value;

            // UpdatedBy and UpdatedOn are always written as NULL on create, and IsDeleted as 0,
            // whatever the entity carries.
            value = "NULL";
            setB = setB + ", " + value;
            setA = setA + ", [" + "UpdatedBy" + "]";
            setC = setC + ", [UpdatedBy] = " + value;

            value = "NULL";
            setB = setB + ", " + value;
            setA = setA + ", [" + "UpdatedOn" + "]";
            setC = setC + ", [UpdatedOn] = " + value;

            value = "0";
            setB = setB + ", " + value;
            setA = setA + ", [" + "IsDeleted" + "]";
            setC = setC + ", [IsDeleted] = " + value;

            // As an example, setA ends up as "[UserDataAttachmentTypeName], [IsRequired],
            // [CreatedBy], ..." in the same order as setB's values. keyA becomes
            // "[UserDataAttachmentTypeName] = " followed by the formatted name.
            using (SqlDataReader dr = await Utils.I("UserDataAttachmentType", setA.Substring(2), setB.Substring(2), setC.Substring(2), keyA.Substring(2)))
            {
                return DTO.UserDataAttachmentType(dr);
            }
        }
        /// <summary>
        /// Loads the stored row before building the key. A missing record, a row-version mismatch
        /// or an access refusal therefore throws before anything is sent. The int result comes
        /// straight from Utils.M.
        /// </summary>
        public static async Task<int> DeleteUserDataAttachmentType(UserDataAttachmentType _new)
        {
            await BusinessLogic.ValidateBeforePost(_new, Utils.CrudAction.Delete);

            string sql = "";
            string EntryID = "";

            UserDataAttachmentType _original = await UserDataAttachmentType(_new);

            EntryID = _new.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "NULL"; } sql = sql + ", [EntryID] = " + EntryID;
            // Square brackets are removed from the key, so for EntryID 5 the fragment "[EntryID] =
            // 5" reaches Utils.M as "EntryID = 5".
            return await Utils.M("UserDataAttachmentType", sql.Substring(2).Replace("[", ""));
        } 
        /// <summary>
        /// Sends only the columns that changed. Each field of the new entity and of the stored row
        /// is formatted with the same valNull call, and a column is appended only when the two
        /// texts differ.
        /// </summary>
        public static async Task<List<UserDataAttachmentType>> UpdateUserDataAttachmentType(UserDataAttachmentType _new)
        { 
            await BusinessLogic.ValidateBeforePost(_new, Utils.CrudAction.Edit);

            string sql = "";
            string where = "";

            string EntryIDA = "";
            string UserDataAttachmentTypeNameA = "";
            string UserDataAttachmentTypeNameB = "";
            string IsRequiredA = ""; 
            string IsRequiredB = ""; 
            string UpdatedByA = "";
            string UpdatedByB = "";
            string UpdatedOnA = "";
            string UpdatedOnB = "";
            string IsDeletedA = "";
            string IsDeletedB = "";

            // Loading the original also runs the row-version and access checks, so an edit based
            // on a stale copy fails here.
            UserDataAttachmentType _original = await UserDataAttachmentType(_new);

            EntryIDA = Utils.valNull(_new.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + ", [" + "EntryID" + "] = " + EntryIDA;

            // Both sides are formatted the same way, so an unchanged name gives identical strings
            // and the column is left out of the update.
            UserDataAttachmentTypeNameA = Utils.valNull(_new.UserDataAttachmentTypeName); 
            UserDataAttachmentTypeNameB = Utils.valNull(_original.UserDataAttachmentTypeName); 
            if (UserDataAttachmentTypeNameA != UserDataAttachmentTypeNameB) sql += ", [UserDataAttachmentTypeName] =" + UserDataAttachmentTypeNameA;

            IsRequiredA = Utils.valNull(_new.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            IsRequiredB = Utils.valNull(_original.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (IsRequiredA != IsRequiredB) sql += ", [IsRequired] =" + IsRequiredA;

            // CreatedBy and CreatedOn are never compared, so this method cannot change them.
            UpdatedByA = Utils.valNull(_new.UpdatedBy.ToString(), true);
            UpdatedByB = Utils.valNull(_original.UpdatedBy.ToString(), true);
            if (UpdatedByA != UpdatedByB) sql = sql + ", [UpdatedBy] = " + UpdatedByA;

            UpdatedOnA = Utils.valNull(Utils.ToDateString(_new.UpdatedOn));
            UpdatedOnB = Utils.valNull(Utils.ToDateString(_original.UpdatedOn));
            if (UpdatedOnA != UpdatedOnB) sql = sql + ", [UpdatedOn] = " + UpdatedOnA;

            IsDeletedA = Utils.valNull(_new.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            IsDeletedB = Utils.valNull(_original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (IsDeletedA != IsDeletedB) sql = sql + ", [IsDeleted] = " + IsDeletedA;

            // If only IsRequired differs, sql is ", [IsRequired] =" plus its value, and
            // Substring(2) removes the leading separator. With no differences the method returns
            // null and makes no call.
            if (sql == "") { return null; }  // Nothing to update.
            using (SqlDataReader dr = await Utils.K("UserDataAttachmentType", sql.Substring(2), where.Substring(5).Replace("[", "")))
            {
                return DTO.UserDataAttachmentType(dr);
            }
        }
        /// <summary>
        /// Loads the stored row by EntryID and requires exactly one match. It then compares
        /// SysRowVersion to reject edits made from an outdated copy. Returns that stored row, which
        /// callers use as the baseline for comparison.
        /// </summary>
        public static async Task<UserDataAttachmentType> UserDataAttachmentType(UserDataAttachmentType _new)
        {
            List<UserDataAttachmentType> _original;
            _original = await UserDataAttachmentType(_new.EntryID);
            if (_original == null || _original.Count != 1) throw new Exception("Original Detail Not found. You trying to modify deleted item or invalid record.");
            UserDataAttachmentType o = _original[0];

            // Optimistic Concurrency Check 
            if (o.SysRowVersion != _new.SysRowVersion) throw new Exception("Original Entry has been changed by user [Null] on [Null]. You are tring to update rowid::[231]");

            // The access checks run only when both ids are present and differ. A record edited by
            // its creator, or one where either id is null, goes straight to the return.
            if (_new.UpdatedBy != null && o.CreatedBy != null && o.CreatedBy != _new.UpdatedBy)
            {
                // A user with an IsApprover config row returns at once and skips the session and
                // role checks.
                List<Config> _Config = await DTO.Config("[IsApprover] = 1 AND UserIDRF = " + _new.UpdatedBy.ToString() + "");
                if (_Config != null && _Config.Count > 0) { return o; }

                //Access Control
                List<UserData> _UserData = await DTO.UserData("SessionID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " " +
                                                        "AND BrowserAgent = " + Utils.GetSessionValue(Sessions.SessionID, "") + " " +
                                                        "AND UserID = " + o.CreatedBy.Value.ToString() + " " +
                                                        "AND IsActive = " + 1.ToString() + " " +
                                                        "AND IsDeleted = " + 0.ToString());
                // If no active, undeleted UserData row matches the session values and the creator,
                // no role query runs and the original is returned.
                if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive == true && _UserData[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT RoleType from [Role] WHERE EntryID IN (" + _new.UpdatedBy.Value.ToString() + ", " + o.CreatedBy.Value.ToString() + ")", false);
                    // The IN list holds both user ids, but only the first row's RoleType is
                    // tested. An empty result, or a first value of "0", throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You Do not have right to access, please contact to administrator.");
                    }
                    dt = null;
                }
                _UserData = null;
            }
            _original = null; 
            return o;
        }
        public static async Task<List<UserDataAttachmentType>> UserDataAttachmentType()
        {
            // Uses no search text and the default page number and size from Utils.
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.UserDataAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))) { return DTO.UserDataAttachmentType(dr); }
        }
        public static async Task<List<UserDataAttachmentType>> UserDataAttachmentType(int EntryID)
        {
            // Returns a list so that the concurrency check can insist on exactly one row.
            using (SqlDataReader dr = await Utils.V("SELECT * FROM UserDataAttachmentType WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture)))  { return DTO.UserDataAttachmentType(dr); }
        }
        public static async Task<List<UserDataAttachmentType>> UserDataAttachmentType(string PrimaryKey)
        {
            // The value "new", in any letter case, is exempt from the length rule. Any other key
            // longer than 150 characters throws before the query runs.
            if (PrimaryKey.ToLower() != "new" && PrimaryKey.Length > 150) { throw new Exception("Entry ID length is not valid."); }
            using (SqlDataReader dr = await Utils.V("SELECT * FROM UserDataAttachmentType WHERE [UserDataAttachmentTypeName] = " +  Utils.SingleQuotesExceptNull(PrimaryKey))) { return DTO.UserDataAttachmentType(dr); }
        } 
        public static async Task<List<UserDataAttachmentType>> UserDataAttachmentType(string _Search, int iPage, int pagesize)
        {
            // Passes the search text and paging values unchanged to the model's ALL builder.
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.UserDataAttachmentType.ALL(_Search, iPage, pagesize))) { return DTO.UserDataAttachmentType(dr); }
        } 
    }
}
