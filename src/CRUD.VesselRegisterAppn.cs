/*
 * Creates, edits, deletes and reads VesselRegisterAppn rows. It builds SQL fragments as text,
 * passes them to Utils.I, Utils.K, Utils.M or Utils.V, and maps the returned readers through DTO.
 * Every write first awaits BusinessLogic.ValidateBeforePost. Edit and Delete then call Read, which
 * reloads the stored row and throws on a stale SysRowVersion or a failing user check, so no SQL is
 * sent after a failed check.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create
        /// <summary>
        /// Builds four strings for one insert: SQLScript holds the column names, TempValueGrd the
        /// values in the same order, TempValueGrdHistory the column = value pairs, and SQLWrite a
        /// condition made only from VesselFK, ApplicantFK and DateSubmitted. A new column must be
        /// added to the first three strings at the same point, or the columns and values fall out
        /// of step.
        /// </summary>
        public static async Task<List<VesselRegisterAppn>> Create(VesselRegisterAppn VesselRegisterAppn)
        {
            await BusinessLogic.ValidateBeforePost(VesselRegisterAppn, Utils.CrudAction.Create);

            string SQLScript = "", SQLWrite = "", TempValue = "", TempValueGrd = "", TempValueGrdHistory = "";

            TempValue = Utils.valNull(VesselRegisterAppn.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            SQLWrite += " and VesselFK signage " + TempValue;
            TempValueGrd += ", " + TempValue;
            SQLScript += ", VesselFK";
            TempValueGrdHistory += ", vesselFK = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            SQLWrite += " and ApplicantFK signage " + TempValue;
            TempValueGrd += ", " + TempValue;
            SQLScript += ", ApplicantFK";
            TempValueGrdHistory += ", ApplicantFK = " + TempValue;

            TempValue = Utils.valNull(Utils.ToDateString(VesselRegisterAppn.DateSubmitted));
            SQLWrite += " and DateSubmitted signage " + TempValue;
            TempValueGrd += ", " + TempValue;
            SQLScript += ", DateSubmitted";
            TempValueGrdHistory += ", DateSubmitted = " + TempValue;

            TempValue = Utils.valNull(Utils.ToDateString(VesselRegisterAppn.DateCompleted));
            TempValueGrd += ", " + TempValue;
            SQLScript += ", DateCompleted";
            TempValueGrdHistory += ", DateCompleted = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.BillDetailsFK.ToString(), true);
            TempValueGrd += ", " + TempValue;
            SQLScript += ", BillDetailsFK";
            TempValueGrdHistory += ", BillDetailsFK = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.CreatedBy.ToString(), true);
            TempValueGrd += ", " + TempValue;
            SQLScript += ", CreatedBy";
            TempValueGrdHistory += ", CreatedBy = " + TempValue;

            TempValue = Utils.valNull(Utils.ToDateString(VesselRegisterAppn.CreatedOn));
            TempValueGrd += ", " + TempValue;
            SQLScript += ", CreatedOn";
            TempValueGrdHistory += ", CreatedOn = " + TempValue;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed on create, so whatever the caller set
            // on those properties is ignored.
            TempValue = "NULL";
            TempValueGrd += ", " + TempValue;
            SQLScript += ", UpdatedBy";
            TempValueGrdHistory += ", UpdatedBy = " + TempValue;

            TempValue = "NULL";
            TempValueGrd += ", " + TempValue;
            SQLScript += ", UpdatedOn";
            TempValueGrdHistory += ", UpdatedOn = " + TempValue;

            TempValue = "0";
            TempValueGrd += ", " + TempValue;
            SQLScript += ", IsDeleted";
            TempValueGrdHistory += ", IsDeleted = " + TempValue;

            // Substring(2) removes the leading comma and space from each list, and Substring(5)
            // removes the leading " and " from the condition, so " and VesselFK signage v and ..."
            // becomes "VesselFK signage v and ...".
            return DTO.VesselRegisterAppn(await Utils.I("VesselRegisterAppn", SQLScript.Substring(2), TempValueGrd.Substring(2), TempValueGrdHistory.Substring(2), SQLWrite.Substring(5).Replace("EntryID", "EntryID")));
        }
        #endregion

        #region Edit
        /// <summary>
        /// Sends only the columns whose formatted new value differs from the row that Read reloads.
        /// Both sides go through the same valNull formatting used for writing, and EntryID is the
        /// condition passed to Utils.K. CreatedBy and CreatedOn are never compared, so an edit
        /// can't change them.
        /// </summary>
        public static async Task<List<VesselRegisterAppn>> Edit(VesselRegisterAppn VesselRegisterAppn)
        {
            await BusinessLogic.ValidateBeforePost(VesselRegisterAppn, Utils.CrudAction.Edit);

            string SQLScript = "", TempValue = "", TempValueGrd = "", TempValueGrdNew = "";
            // Read throws when the row is missing, is marked deleted, or has another
            // SysRowVersion, so a stale edit stops before any comparison.
            VesselRegisterAppn previousData = await Read(VesselRegisterAppn);

            TempValue = Utils.valNull(VesselRegisterAppn.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLScript += " and EntryID = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            TempValueGrdNew = Utils.valNull(previousData.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            if (TempValue != TempValueGrdNew) TempValueGrd += ", vesselFK = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            TempValueGrdNew = Utils.valNull(previousData.ApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            if (TempValue != TempValueGrdNew) TempValueGrd += ", ApplicantFK = " + TempValue;

            TempValue = Utils.valNull(Utils.ToDateString(VesselRegisterAppn.DateSubmitted));
            TempValueGrdNew = Utils.valNull(Utils.ToDateString(previousData.DateSubmitted));
            if (TempValue != TempValueGrdNew) TempValueGrd += ", DateSubmitted = " + TempValue;

            TempValue = Utils.valNull(Utils.ToDateString(VesselRegisterAppn.DateCompleted));
            TempValueGrdNew = Utils.valNull(Utils.ToDateString(previousData.DateCompleted));
            if (TempValue != TempValueGrdNew) TempValueGrd += ", DateCompleted = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.BillDetailsFK.ToString(), true);
            TempValueGrdNew = Utils.valNull(previousData.BillDetailsFK.ToString(), true);
            if (TempValue != TempValueGrdNew) TempValueGrd += ", BillDetailsFK = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.UpdatedBy.ToString(), true);
            TempValueGrdNew = Utils.valNull(previousData.UpdatedBy.ToString(), true);
            if (TempValue != TempValueGrdNew) TempValueGrd += ", UpdatedBy = " + TempValue;

            TempValue = Utils.valNull(Utils.ToDateString(VesselRegisterAppn.UpdatedOn));
            TempValueGrdNew = Utils.valNull(Utils.ToDateString(previousData.UpdatedOn));
            if (TempValue != TempValueGrdNew) TempValueGrd += ", UpdatedOn = " + TempValue;

            TempValue = Utils.valNull(VesselRegisterAppn.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            TempValueGrdNew = Utils.valNull(previousData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (TempValue != TempValueGrdNew) TempValueGrd += ", IsDeleted = " + TempValue;

            // When nothing differs, the method returns null rather than an empty list and sends no
            // update, so callers must allow for null.
            if (TempValueGrd == "") return null;

            // If only ApplicantFK changed, TempValueGrd is ", ApplicantFK = " plus the value, and
            // Substring(2) leaves "ApplicantFK = ...". SQLScript loses its leading " and " through
            // Substring(5).
            return DTO.VesselRegisterAppn(await Utils.K("VesselRegisterAppn", TempValueGrd.Substring(2), SQLScript.Substring(5).Replace("EntryID", "EntryID")));
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes by EntryID and returns the integer from Utils.M. Read is awaited only for its
        /// checks: a missing row, a changed SysRowVersion or a failing user check throws before the
        /// delete is sent.
        /// </summary>
        public static async Task<int> Delete(VesselRegisterAppn VesselRegisterAppn)
        {
            await BusinessLogic.ValidateBeforePost(VesselRegisterAppn, Utils.CrudAction.Delete);

            string SQLScript = "", SQLWrite = "";
            VesselRegisterAppn previousData = await Read(VesselRegisterAppn);

            SQLWrite += VesselRegisterAppn.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SQLWrite)) SQLWrite = "NULL";
            SQLScript += " and EntryID = " + SQLWrite;

            return await Utils.M("VesselRegisterAppn", SQLScript.Substring(5).Replace("EntryID", "EntryID"));
        }
        #endregion

        #region Read
        /// <summary>
        /// Reloads the stored row by EntryID and returns it, not the argument, once it passes the
        /// version and user checks. Edit and Delete rely on its exceptions to abort. Anything but
        /// exactly one row counts as not found, including a row filtered out as deleted.
        /// </summary>
        public static async Task<VesselRegisterAppn> Read(VesselRegisterAppn VesselRegisterAppn)
        {
            var GetRecord = await CRUD.VesselRegisterAppn(VesselRegisterAppn.EntryID);
            if (GetRecord == null || GetRecord.Count != 1) throw new Exception("Record not found.");

            VesselRegisterAppn Record = GetRecord[0];
            if (!(Record.SysRowVersion == VesselRegisterAppn.SysRowVersion)) throw new Exception("Record version does not match.");
            // The further checks run only when updater and creator are both known and differ;
            // otherwise the stored row is returned at once.
            if (VesselRegisterAppn.UpdatedBy != null && Record.CreatedBy != null && Record.CreatedBy.Value != VesselRegisterAppn.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("Select * from [Config] (nolock) Where UserFK = '" + VesselRegisterAppn.UpdatedBy.Value.ToString() + "'");
                // Any Config row for the updating user skips the remaining checks.
                if (Configs != null && Configs.Count > 0) return Record;
                // The query requires the row to match the session user id, the session id and the
                // creator's id at the same time, plus active status and user type 1. It therefore
                // finds a row only when the session user is the creator; without one, the record
                // is returned.
                List<UserData> User = await DTO.UserData("Select u.* from dbo.[User] as u (nolock) Where u.uEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "' and u.[SessionID] = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' and u.uEntryID = '" + Record.CreatedBy.Value.ToString() + "' and u.[IsActive] = '" + 1 + "' and u.UserTypeFK = '" + 1 + "'");
                if (User == null || User.Count <= 0 || !User[0].IsActive || User[0].IsDeleted) return Record;

                DataTable dtObj = await Utils.GetDTAsync("Select u.[Menu] from dbo.Role as r (nolock) left join dbo.[Right] as u (nolock) on (r.EntryID = u.[Role]) Inner Join dbo.[User] as ur (nolock) on (r.[EntryID] = ur.[RoleFK]) where ur.uEntryID in (" + VesselRegisterAppn.UpdatedBy.Value.ToString() + ", " + Record.CreatedBy.Value.ToString() + ") and u.[Menu] = '1'", false, "", "");
                // The Menu right is read through the roles of both updater and creator. No rows,
                // or "0" in the first cell, refuses the change with this message.
                if (dtObj == null || dtObj.Rows.Count == 0 || dtObj.Rows[0][0].ToString() == "0") throw new Exception("Record status has changed.");

                dtObj = null;
                Configs = null;
                User = null;
            }

            return Record;
        }
        public static async Task<List<VesselRegisterAppn>> VesselRegisterAppn() { return DTO.VesselRegisterAppn(await Utils.V(Models.VesselRegisterAppn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        /// <summary>
        /// Rows whose IsDeleted is anything but 0 are skipped, and a NULL IsDeleted counts as 0.
        /// </summary>
        public static async Task<List<VesselRegisterAppn>> VesselRegisterAppn(int entryID) { return DTO.VesselRegisterAppn(await Utils.V("Select * from [VesselRegisterAppn] (nolock) Where ISNULL(IsDeleted, 0) = 0 and EntryID = " + entryID.ToString(CultureInfo.InvariantCulture))); }
        #endregion
    }
}
