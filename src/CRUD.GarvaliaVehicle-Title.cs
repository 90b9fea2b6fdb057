/*
 * GarvaliaVehicle reads and writes plus one filtered GarvaliaTracking read. Create, Edit and
 * Delete first await BusinessLogic.ValidateBeforePost. Edit and Delete then call the private
 * GarvaliaVehicle(GarvaliaVehicle), which loads the stored row, requires a matching SysRowVersion
 * and can refuse an updater who is not the creator. The writes pass text fragments for the
 * Consts.Tbl.GarvaliaVehicle table to Utils.I, Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GarvaliaVehicle
        public static async Task<List<GarvaliaVehicle>> GarvaliaVehicle(int EntryID)
        {
            // EntryID is an int in invariant form, so the WHERE text is digits only.
            SqlDataReader RD = await Utils.V("SELECT * FROM " + Consts.Tbl.GarvaliaVehicle + " WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GarvaliaVehicle(RD);
        }
        #region igub
        public static async Task<List<GarvaliaVehicle>> GarvaliaVehicle()
        {
            // An empty first argument with the default page number and size gives the first
            // default page from ALL.
            SqlDataReader RD = await Utils.V(Models.GarvaliaVehicle.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GarvaliaVehicle(RD);
        }

        public static async Task<List<GarvaliaVehicle>> Create(GarvaliaVehicle E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Create);
            string c = "", f = "", v = "", fv = "", S = "";
            // c builds an AND condition from PlateNumberFull, IssuedBy and GarvaliaDeviceFK; f, fv
            // and S hold the column names, literals and assignments.
            v = Utils.valNull(E.PlateNumberFull); c = c + " AND PlateNumberFull=" + v; f += ", PlateNumberFull"; fv += ", " + v; S = S + ", PlateNumberFull=" + v;
            v = Utils.valNull(E.IssuedBy.ToString(), true); c = c + " AND IssuedBy=" + v; f += ", IssuedBy"; fv += ", " + v; S = S + ", IssuedBy=" + v;
            v = Utils.valNull(E.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true); c = c + " AND GarvaliaDeviceFK=" + v; f += ", GarvaliaDeviceFK"; fv += ", " + v; S = S + ", GarvaliaDeviceFK=" + v;
            v = Utils.valNull(Utils.ToDateString(E.DateStopped)); f += ", DateStopped"; fv += ", " + v; S = S + ", DateStopped=" + v;

            v = Utils.valNull(E.CreatedBy.ToString(), true); f += ", CreatedBy"; fv += ", " + v; S = S + ", CreatedBy=" + v;
            v = Utils.valNull(Utils.ToDateString(E.CreatedOn)); f += ", CreatedOn"; fv += ", " + v; S = S + ", CreatedOn=" + v;
            // On create, UpdatedBy and UpdatedOn are always NULL and IsDeleted 0, whatever was
            // posted.
            v = "NULL"; f += ", UpdatedBy"; fv += ", " + v; S = S + ", UpdatedBy=" + v;
            v = "NULL"; f += ", UpdatedOn"; fv += ", " + v; S = S + ", UpdatedOn=" + v;
            v = "0"; f += ", IsDeleted"; fv += ", " + v; S = S + ", IsDeleted=" + v;
            // Substring(2) drops the leading ", " from each list, and Substring(5) drops " AND "
            // from the condition, so Utils.I gets "PlateNumberFull=... AND IssuedBy=...".
            SqlDataReader RD = await Utils.I(Consts.Tbl.GarvaliaVehicle, f.Substring(2), fv.Substring(2), S.Substring(2), c.Substring(5));
            return DTO.GarvaliaVehicle(RD);
        }
        public static async Task<List<GarvaliaVehicle>> Edit(GarvaliaVehicle E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Edit);
            string c = "", v = "", f = "", P = "";
            v = Utils.valNull(E.EntryID.ToString(CultureInfo.InvariantCulture), true); c = c + " AND EntryID=" + v;
            // The stored row is loaded after validation; a missing row, a version mismatch or a
            // failed permission check throws before any change is built.
            GarvaliaVehicle OldE = await CRUD.GarvaliaVehicle(E);
            v = Utils.valNull(E.PlateNumberFull); P = Utils.valNull(OldE.PlateNumberFull); if (v != P) f = f + ", PlateNumberFull=" + v;
            v = Utils.valNull(E.IssuedBy.ToString(), true); P = Utils.valNull(OldE.IssuedBy.ToString(), true); if (v != P) f = f + ", IssuedBy=" + v;
            v = Utils.valNull(E.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true); P = Utils.valNull(OldE.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true); if (v != P) f = f + ", GarvaliaDeviceFK=" + v;
            v = Utils.valNull(Utils.ToDateString(E.DateStopped)); P = Utils.valNull(Utils.ToDateString(OldE.DateStopped)); if (v != P) f = f + ", DateStopped=" + v;
            v = Utils.valNull(E.UpdatedBy.ToString(), true); P = Utils.valNull(OldE.UpdatedBy.ToString(), true); if (v != P) f = f + ", UpdatedBy=" + v;
            v = Utils.valNull(Utils.ToDateString(E.UpdatedOn)); P = Utils.valNull(Utils.ToDateString(OldE.UpdatedOn)); if (v != P) f = f + ", UpdatedOn=" + v;
            v = Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true); P = Utils.valNull(OldE.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (v != P) f = f + ", IsDeleted=" + v;
            // When no formatted value differs, nothing is written and null is returned.
            if (f == "")
                return null;
            // c.Substring(5) turns " AND EntryID=7" into "EntryID=7", which becomes the row
            // condition for Utils.K.
            SqlDataReader RD = await Utils.K(Consts.Tbl.GarvaliaVehicle, f.Substring(2), c.Substring(5).Replace(" AND", " WHERE"));
            return DTO.GarvaliaVehicle(RD);
        }
        public static async Task<int> Delete(GarvaliaVehicle E)
        {
            await BusinessLogic.ValidateBeforePost(E, Utils.CrudAction.Delete);
            string c = "", e = "";
            // This call is made for its checks: a missing row, a version mismatch or a refused
            // permission throws before the delete.
            GarvaliaVehicle OldE = await CRUD.GarvaliaVehicle(E);
            e = E.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(e)) e = "NULL"; c = c + " AND EntryID=" + e;

            // Utils.M gets the table and "EntryID=n", and its int result is returned as is.
            return await Utils.M(Consts.Tbl.GarvaliaVehicle, c.Substring(5).Replace(" AND", " WHERE"));
        }
        private static async Task<GarvaliaVehicle> GarvaliaVehicle(GarvaliaVehicle E)
        {
            List<GarvaliaVehicle> L = await CRUD.GarvaliaVehicle(E.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Record not found.");
            GarvaliaVehicle OldE = L[0];
            if (OldE.SysRowVersion != E.SysRowVersion) throw new Exception("Record has been changed by another user.");
            // Permission is checked only when the updater is known and is not the stored creator.
            if (E.UpdatedBy.HasValue && OldE.CreatedBy.HasValue && OldE.CreatedBy.Value != E.UpdatedBy.Value)
            {
                // Any non-deleted Config row whose AdminUserFK is the updater lets the change
                // through without further checks.
                List<Config> Cfg = await DTO.Config(" WHERE AdminUserFK=" + E.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                if (Cfg != null && Cfg.Count > 0)
                    return OldE;
                // Session ids fall back to the text NULL when absent; a page number and size of 1
                // ask for at most the one creator row.
                List<UserData> U = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", @EntryID=" + OldE.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // A creator who is missing, inactive or deleted skips the CanEditRecordOf check,
                // so the change is allowed.
                if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                {
                    // dbo.CanEditRecordOf gets the updater and creator ids; an empty result or a
                    // first value of "0" refuses the edit.
                    DataTable DT = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + E.UpdatedBy.Value.ToString() + ", " + OldE.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit this record.");
                }
            }
            return OldE;
        }
        #endregion igub
        #endregion
        #region GarvaliaTracking
        public static async Task<List<GarvaliaTracking>> GarvaliaTracking(string Title, int PageNumber, int PageSize, string Condition)
        {
            // Condition must pass IsFilterCondition and is appended with no space added, so it
            // must begin with its own separator.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader RD = await Utils.V(Models.GarvaliaTracking.ALL(Title, PageNumber, PageSize) + Condition);
            return DTO.GarvaliaTracking(RD);
        }
        #endregion
    }
}
