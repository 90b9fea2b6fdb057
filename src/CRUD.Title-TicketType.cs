/*
 * Reads, creates, edits and deletes Title rows, runs two TicketType list queries, and checks CRUD
 * actions. Reads build SQL text, pass it to Utils.V and map the reader with DTO.Title or
 * DTO.TicketType. Create, Edit and Delete first await BusinessLogic.ValidateBeforePost. Edit and
 * Delete then load the stored row through the private Title(Title) overload, which throws on a
 * missing row, a SysRowVersion mismatch or a refused cross-user change. Writes join fragments that
 * each start with their separator, and Substring strips the first separator before Utils.I,
 * Utils.K or Utils.M is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
      

        #region For Title
        public async static System.Threading.Tasks.Task<List<Title>> Title(string sval, int spage, int stake)
        {
            List<Title> rv = new List<Title>();
            using (var reader = await Utils.V(Models.Title.ALL(sval, spage, stake)))
            {
                rv = DTO.Title(reader);
            }
            return rv;
        }

        /// <summary>
        /// Same as the paged overload with an empty search, page 1 and 25 rows.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Title>> Title()
        {
            List<Title> rv = new List<Title>();
            using (var reader = await Utils.V(Models.Title.ALL("",1,25)))
            {
                rv = DTO.Title(reader);
            }
            return rv;
        }
        public async static System.Threading.Tasks.Task<List<Title>> Title(int EntryID, int formid)
        {
            List<Title> rv = new List<Title>();
            using (var reader = await Utils.V($"Execute [dbo].Title_Single {EntryID} , {formid} "))
            {
                rv = DTO.Title(reader);
            }
            return rv;
        }
        /// <summary>
        /// Reads straight from the Title table by EntryID. The private Title(Title) overload
        /// requires this to return exactly one row for an existing record.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Title>> Title(int EntryID)
        {
            List<Title> rv = new List<Title>();
            using (var reader = await Utils.V($"Select * from Title where EntryID = {EntryID}"))
            {
                rv = DTO.Title(reader);
            }
            return rv;
        }
        /// <summary>
        /// TitleName must be non-null, since ToLower is called on it. The text null in any letter
        /// case, such as NULL, becomes TitleName IS NULL and skips the length limit. Any other
        /// value over 20 characters throws; shorter values are compared after
        /// SingleQuotesExceptNull.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Title>> Title(string TitleName)
        {
            List<Title> rv = new List<Title>();
            if (TitleName.ToLower() != "null" && TitleName.Length > 20) throw new Exception("Invalid Title Name, it can not be longer than 20 characters");
            using (var reader = await Utils.V("Select * from Title where TitleName" + (TitleName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(TitleName))))
            {
                rv = DTO.Title(reader);
            }
            return rv;
        }
        /// <summary>
        /// Builds four parallel strings: a column list, a value list, a SET list and a key clause
        /// on TitleName only. On insert UpdatedBy and UpdatedOn are always NULL and IsDeleted is
        /// always 0, whatever the object holds.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Title>> Create(Title ocustomer)
        {
            await BusinessLogic.ValidateBeforePost(ocustomer, Utils.CrudAction.Create);
            string cols = "", vals = "", fld = "", where = "", sets = "";
            fld = Utils.valNull(ocustomer.TitleName);
            where = where + " and TitleName = " + fld;
            vals = vals + ", " + fld; cols = cols + ", " + "TitleName";
            sets = sets + ", TitleName = " + fld;
            cols = cols + ", " + "CreatedBy";
            fld = Utils.valNull(ocustomer.CreatedBy.ToString(), true);
            vals = vals + ", " + fld;
            sets = sets + ", CreatedBy = " + fld;
            cols = cols + ", " + "CreatedOn";
            fld = Utils.valNull(Utils.ToDateString(ocustomer.CreatedOn));
            vals = vals + ", " + fld;
            sets = sets + ", CreatedOn = " + fld;
            fld = "NULL";
            vals = vals + ", " + fld; cols = cols + ", " + "UpdatedBy";
            sets = sets + ", UpdatedBy = " + fld;
            fld = "NULL";
            vals = vals + ", " + fld; cols = cols + ", " + "UpdatedOn";
            sets = sets + ", UpdatedOn = " + fld;
            fld = "0";
            vals = vals + ", " + fld; cols = cols + ", " + "IsDeleted";
            sets = sets + ", IsDeleted = " + fld;
            // Each fragment starts with its separator, so Substring(2) drops the leading ", " and
            // Substring(5) the leading " and ". For example, where " and TitleName = X" becomes
            // "TitleName = X".
            using (var reader = await Utils.I("[dbo].Title", cols.Substring(2), vals.Substring(2), sets.Substring(2), where.Substring(5)))
            {
                return DTO.Title(reader);
            }
        }
        /// <summary>
        /// Sends only the columns whose valNull text differs from the stored row, keyed on EntryID.
        /// Only TitleName, UpdatedBy, UpdatedOn and IsDeleted are compared, so CreatedBy and
        /// CreatedOn never change here.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<Title>> Edit(Title ocustomer)
        {
            await BusinessLogic.ValidateBeforePost(ocustomer, Utils.CrudAction.Edit);
            string cols = "", vals = "";
            // An exception from the stored-row checks ends the edit before any SQL is built.
            Title updatedData = await CRUD.Title(ocustomer);
            Title originalData = updatedData;
            updatedData = null;
            var nval = Utils.valNull(ocustomer.EntryID.ToString(CultureInfo.InvariantCulture), true);
            vals = vals + " and EntryID = " + nval;
            /////TitleName
            string fld = Utils.valNull(ocustomer.TitleName), ofld = Utils.valNull(originalData.TitleName);
            if (fld != ofld) cols = cols + ", " + "TitleName = " + fld;
            /////UpdatedBy
            fld = Utils.valNull(ocustomer.UpdatedBy.ToString(), true);
            ofld = Utils.valNull(originalData.UpdatedBy.ToString(), true);
            if (fld != ofld) cols = cols + ", " + "UpdatedBy = " + fld;
            /////UpdatedOn
            fld = Utils.valNull(Utils.ToDateString(ocustomer.UpdatedOn));
            ofld = Utils.valNull(Utils.ToDateString(originalData.UpdatedOn));
            if (fld != ofld) cols = cols + ", " + "UpdatedOn = " + fld;
            /////delete
            fld = Utils.valNull(ocustomer.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ofld = Utils.valNull(originalData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fld != ofld) cols = cols + ", " + "IsDeleted = " + fld;

            // Returning null, not an empty list, signals that no column changed and nothing was
            // sent.
            if (cols == "") return null;
            // SingleChar is replaced by DblSingleChar in the key clause only, not in the SET list.
            using (var reader = await Utils.K("[dbo].Title", cols.Substring(2), vals.Substring(5).Replace(Utils.SingleChar, Utils.DblSingleChar)))
            {
                return DTO.Title(reader);
            }
        }
        public async static System.Threading.Tasks.Task<int> Delete(Title ocustomer)
        {
            await BusinessLogic.ValidateBeforePost(ocustomer, Utils.CrudAction.Delete);
            string where = "", id = "";
            // Called for its checks: a missing row, a changed SysRowVersion or a refused
            // cross-user change throws before the delete is sent.
            Title originalData = await CRUD.Title(ocustomer);

            /////Entry_ID	
            id = ocustomer.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "NULL";
            where = where + " and EntryID = " + id;

            return await Utils.M("[dbo].Title", where.Substring(5).Replace(Utils.SingleChar, Utils.DblSingleChar));
        }
        /// <summary>
        /// Returns the stored copy after three gates. Exactly one row must exist for the EntryID,
        /// its SysRowVersion must equal the caller's, and a change by a user other than the creator
        /// must be allowed.
        /// </summary>
        private async static System.Threading.Tasks.Task<Title> Title(Title ocustomer)
        {
            List<Title> rows = await CRUD.Title(ocustomer.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Title not found or has been removed");
            Title original = rows[0];
            if (!(original.SysRowVersion == ocustomer.SysRowVersion)) throw new Exception("Title has been changed by another user, please reload");

            /////changed by another user than the creator
            if (ocustomer.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != ocustomer.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("Select * from Config where UserEntryID = " + ocustomer.UpdatedBy.Value.ToString() + " and IsActive = 1");
                // Any active Config row for the updating user returns the stored row without the
                // owner and permission checks.
                if (config != null && config.Count > 0) return original;

                List<UserData> owner = await DTO.UserData("Execute [dbo].UserData_Single " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', " + original.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                // The permission function runs only for an active, undeleted creator. If no user
                // row comes back, or the creator is inactive or deleted, the change is allowed. No
                // result row, or a first value of 0, throws.
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    DataTable allowed = await Utils.GetDTAsync("Select [dbo].CanEditOtherUserData(" + ocustomer.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this Title");
                }
            }
            return original;
        }
        #endregion
        #region For TicketType
        /// <summary>
        /// Appends a quoted stype and the integer id to the TicketType.ALL text. A null stype
        /// becomes an empty string and each single quote is doubled, so O'Hara with id 7 appends ",
        /// 'O''Hara', 7".
        /// </summary>
        public async static System.Threading.Tasks.Task<List<TicketType>> TicketType(string sval, string stype, int id, int spage, int stake)
        {
            List<TicketType> rv = new List<TicketType>();
            using (var reader = await Utils.V(Models.TicketType.ALL(sval, spage, stake) + ", '" + (stype ?? "").Replace("'", "''") + "', " + id.ToString(CultureInfo.InvariantCulture)))
            {
                rv = DTO.TicketType(reader);
            }
            return rv;
        }
        /// <summary>
        /// sfilter must pass IsFilterCondition before it is appended; otherwise Invalid filter is
        /// thrown.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<TicketType>> TicketType(string sval, int spage, int stake, string sfilter)
        {
            if (!IsFilterCondition(sfilter)) throw new Exception("Invalid filter");
            List<TicketType> rv = new List<TicketType>();
            using (var reader = await Utils.V(Models.TicketType.ALL(sval, spage, stake) + sfilter))
            {
                rv = DTO.TicketType(reader);
            }
            return rv;
        }
        #endregion

        #region For common

        /// <summary>
        /// Create, Edit, Delete and Cancel return true. Any other value throws with the action's
        /// name, so the method never returns false.
        /// </summary>
        private static bool TableActionIsValid(Utils.CrudAction action)
        {
            bool res = false;
            switch (action)
            {
                case Utils.CrudAction.Create:
                    res = true;
                    break;
                case Utils.CrudAction.Edit:
                    res = true;
                    break;
                case Utils.CrudAction.Delete:
                    res = true;
                    break;
                case Utils.CrudAction.Cancel:
                    res = true;
                    break;
            }
            if (!res) throw new Exception(string.Concat("Invalid action '", action.ToString(), "'specified"));
            return res;
        }

        #endregion
    }
}
