/*
 * Builds and runs SQL for LandFeeHeader rows: two reads, a create, a field-by-field edit and a
 * delete. Each write first passes BusinessLogic.ValidateBeforePost. It then builds comma- or
 * "and"-joined fragments, each starting with a separator, and trims the first separator with
 * Substring before handing the pieces to the Utils helpers. DTO.LandFeeHeader turns the readers
 * into lists. Edit and delete go through GetExistingLandFeeHeader before anything is written: it
 * reloads the stored row, rejects a stale SysRowVersion and applies the cross-user permission
 * chain.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    public partial class CRUD
    {
        public static async Task<List<LandFeeHeader>> LandFeeHeader()
        {
            var reader = await Utils.V(Models.LandFeeHeader.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LandFeeHeader(reader);
        }

        /// <summary>
        /// Returns a list even though EntryID selects one row; GetExistingLandFeeHeader relies on
        /// the count being exactly 1. The invariant culture keeps the number text independent of
        /// the server's locale.
        /// </summary>
        public static async Task<List<LandFeeHeader>> LandFeeHeader(int EntryID)
        {
            var reader = await Utils.V("select * from LandFeeHeader where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.LandFeeHeader(reader);
        }

        /// <summary>
        /// Each field adds to up to four fragments at once: the column list, the value list, an
        /// assignment list and a match condition. Only LandFeeRef, BillDate and PlotFK join the
        /// match condition passed to Utils.I.
        /// </summary>
        public static async Task<List<LandFeeHeader>> CreateNewLandFeeHeader(LandFeeHeader Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Create);
            string Cols, Where, Val, Vals, Update;
            Cols = Where = Val = Vals = Update = "";

            Val = Utils.valNull(Obj.LandFeeRef);
            Where += " and LandFeeRef = " + Val;
            Vals += ", " + Val;
            Cols += ", LandFeeRef";
            Update += ", LandFeeRef = " + Val;

            Val = Utils.valNull(Utils.ToDateString(Obj.BillDate));
            Where += " and BillDate = " + Val;
            Vals += ", " + Val;
            Cols += ", BillDate";
            Update += ", BillDate = " + Val;

            Val = Utils.valNull(Obj.PlotFK.ToString(CultureInfo.InvariantCulture), true);
            Where += " and PlotFK = " + Val;
            Vals += ", " + Val;
            Cols += ", PlotFK";
            Update += ", PlotFK = " + Val;

            Val = Utils.valNull(Obj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            Vals += ", " + Val;
            Cols += ", CustomerFK";
            Update += ", CustomerFK = " + Val;

            Val = Utils.valNull(Obj.BillDetailsFK.ToString(), true);
            Vals += ", " + Val;
            Cols += ", BillDetailsFK";
            Update += ", BillDetailsFK = " + Val;

            Val = Utils.valNull(Obj.CreatedBy.ToString(), true);
            Vals += ", " + Val;
            Cols += ", CreatedBy";
            Update += ", CreatedBy = " + Val;

            Val = Utils.valNull(Utils.ToDateString(Obj.CreatedOn));
            Vals += ", " + Val;
            Cols += ", CreatedOn";
            Update += ", CreatedOn = " + Val;

            // On create, UpdatedBy and UpdatedOn are written as SQL null and IsDeleted as 0,
            // whatever the incoming object holds.
            Val = "null";
            Vals += ", " + Val;
            Cols += ", UpdatedBy";
            Update += ", UpdatedBy = " + Val;

            Val = "null";
            Vals += ", " + Val;
            Cols += ", UpdatedOn";
            Update += ", UpdatedOn = " + Val;

            Val = "0";
            Vals += ", " + Val;
            Cols += ", IsDeleted";
            Update += ", IsDeleted = " + Val;

            // Substring(2) drops the leading ", " and Substring(5) the leading " and ", so " and
            // LandFeeRef = X and BillDate = Y and PlotFK = Z" becomes "LandFeeRef = X and BillDate
            // = Y and PlotFK = Z"; newlines are stripped from the condition only.
            var reader = await Utils.I("LandFeeHeader", Cols.Substring(2), Vals.Substring(2), Update.Substring(2), Where.Substring(5).Replace(System.Environment.NewLine, ""));
            return DTO.LandFeeHeader(reader);
        }

        /// <summary>
        /// In each pair OldVal holds the incoming object's value and NewVal the stored row's, so
        /// the incoming value is what lands in the assignment, and only differing columns are
        /// written.
        /// </summary>
        public static async Task<List<LandFeeHeader>> EditLandFeeHeader(LandFeeHeader Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Edit);
            string Update, Result, OldVal, NewVal;
            Update = Result = OldVal = NewVal = "";

            OldVal = Utils.valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Result += " and EntryID = " + OldVal;
            // Must run before the comparisons: it supplies the stored row and throws on a missing
            // row, a SysRowVersion mismatch or a refused cross-user edit. CreatedBy and CreatedOn
            // are never compared, so an edit leaves them as stored.
            LandFeeHeader OldObj = await GetExistingLandFeeHeader(Obj);

            OldVal = Utils.valNull(Obj.LandFeeRef);
            NewVal = Utils.valNull(OldObj.LandFeeRef);
            if (OldVal != NewVal) Update += ", LandFeeRef = " + OldVal;

            OldVal = Utils.valNull(Utils.ToDateString(Obj.BillDate));
            NewVal = Utils.valNull(Utils.ToDateString(OldObj.BillDate));
            if (OldVal != NewVal) Update += ", BillDate = " + OldVal;

            OldVal = Utils.valNull(Obj.PlotFK.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(OldObj.PlotFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) Update += ", PlotFK = " + OldVal;

            OldVal = Utils.valNull(Obj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(OldObj.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) Update += ", CustomerFK = " + OldVal;

            OldVal = Utils.valNull(Obj.BillDetailsFK.ToString(), true);
            NewVal = Utils.valNull(OldObj.BillDetailsFK.ToString(), true);
            if (OldVal != NewVal) Update += ", BillDetailsFK = " + OldVal;

            OldVal = Utils.valNull(Obj.UpdatedBy.ToString(), true);
            NewVal = Utils.valNull(OldObj.UpdatedBy.ToString(), true);
            if (OldVal != NewVal) Update += ", UpdatedBy = " + OldVal;

            OldVal = Utils.valNull(Utils.ToDateString(Obj.UpdatedOn));
            NewVal = Utils.valNull(Utils.ToDateString(OldObj.UpdatedOn));
            if (OldVal != NewVal) Update += ", UpdatedOn = " + OldVal;

            OldVal = Utils.valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(OldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) Update += ", IsDeleted = " + OldVal;

            // With no changed field the method returns null rather than an empty list and sends no
            // update; callers must handle null.
            if (Update == "") return null;
            var reader = await Utils.K("LandFeeHeader", Update.Substring(2), Result.Substring(5).Replace(Environment.NewLine, ""));
            return DTO.LandFeeHeader(reader);
        }

        /// <summary>
        /// The reloaded row is discarded; the call is made only for its checks, which throw before
        /// the delete when the row is missing, stale or not editable by this user.
        /// </summary>
        public static async Task<int> DeleteLandFeeHeader(LandFeeHeader Obj)
        {
            await BusinessLogic.ValidateBeforePost(Obj, Utils.CrudAction.Delete);
            string Where, val;
            Where = "";
            await GetExistingLandFeeHeader(Obj);

            val = Obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "null";
            Where += " and EntryID = " + val;

            return await Utils.M("LandFeeHeader", Where.Substring(5).Replace(Environment.NewLine, ""));
        }

        /// <summary>
        /// When UpdatedBy and the stored CreatedBy are both set and differ, a SuperUser Config row
        /// for the updater allows the change at once. Otherwise the creator is looked up via
        /// UserData_Search with the session ids (literal null when absent). Only an active,
        /// non-deleted creator leads to dbo.CanEditUserRecords, whose missing result or "0" throws.
        /// If the creator is not found or is inactive, the change is allowed.
        /// </summary>
        private static async Task<LandFeeHeader> GetExistingLandFeeHeader(LandFeeHeader Obj)
        {
            List<LandFeeHeader> Found = await LandFeeHeader(Obj.EntryID);
            if (Found == null || Found.Count != 1) throw new Exception("Record not found.");
            LandFeeHeader OldObj = Found[0];
            if (OldObj.SysRowVersion != Obj.SysRowVersion) throw new Exception("Record has been changed by another user.");

            if (Obj.UpdatedBy.HasValue && OldObj.CreatedBy.HasValue && OldObj.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("where ConfigName = 'SuperUser' and ConfigValue = '" + Obj.UpdatedBy.Value.ToString() + "'");
                if (Configs != null && Configs.Count > 0) return OldObj;

                List<UserData> Users = await DTO.UserData("exec UserData_Search " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', '= " + OldObj.CreatedBy.Value.ToString() + "', " + 1.ToString() + ", " + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync("select dbo.CanEditUserRecords(" + Obj.UpdatedBy.Value.ToString() + ", " + OldObj.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return OldObj;
        }

    }
}
