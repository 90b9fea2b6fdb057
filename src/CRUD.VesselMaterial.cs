/*
 * Edits, deletes, verifies and reads VesselMaterial records through the Utils helpers. Lookups use
 * a compact query text of the form Select Table{'WHERE':{...}} rather than plain SQL. Edit and
 * Delete both call VerifyBeforeUpdate first, which reloads the stored row by EntryID and enforces
 * row-version and ownership rules before any write text is built. Edit compares each field with
 * its stored value and sends only the changed ones, returning null when nothing differs. The read
 * overloads build their text from VesselMaterial.ALL or a WHERE fragment and pass the result to
 * DTO.VesselMaterial.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each incoming field and its stored counterpart go through the same valNull call, so
        /// change detection compares formatted text. For example, if only the name changed, SQL
        /// becomes ",VesselMaterialName:" plus the value, and the leading comma is dropped before
        /// sending.
        /// </summary>
        public static async Task<List<VesselMaterial>> Edit(VesselMaterial Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            var SQL = "";
            var FIELDS = "";
            var V = "";
            var OV = "";
            var prev = await VerifyBeforeUpdate(Data);
            V = Utils.valNull(Data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // FIELDS identifies the row. EntryID is always included, changed or not, and single
            // quotes in it are turned into double quotes before the call.
            FIELDS += "," + Constants.FormFields_General_EntryID + V;
            V = Utils.valNull(Data.VesselMaterialName);
            OV = Utils.valNull(prev.VesselMaterialName);
            if (V != OV) SQL = SQL + ",VesselMaterialName:" + V;
            V = Utils.valNull(Data.UpdatedBy.ToString(), true);
            OV = Utils.valNull(prev.UpdatedBy.ToString(), true);
            if (V != OV) SQL = SQL + ",UpdatedBy:" + V;
            V = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            OV = Utils.valNull(Utils.ToDateString(prev.UpdatedOn));
            if (V != OV) SQL = SQL + ",UpdatedOn:" + V;
            V = Utils.valNull(Data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V != OV) SQL = SQL + ",IsDeleted:" + V;
            // When no field changed, nothing is sent and null is returned instead of a list, so
            // callers must handle null.
            if (SQL == "") return null;
            var dr = await Utils.K("Update", SQL.Substring(1), FIELDS.Substring(1).Replace("'", "\""));
            return DTO.VesselMaterial(dr);
        }
        /// <summary>
        /// Verifies the row version and ownership the same way Edit does. It then passes an EntryID
        /// field text to Utils.M with single quotes changed to double quotes.
        /// </summary>
        public static async Task<int> Delete(VesselMaterial Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Delete);
            var SQL = "";
            var cols = "";
            var prev = await VerifyBeforeUpdate(Data);
            cols = Data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cols))
            {
                cols = "null";
            }
            
            SQL = SQL + "," + Constants.FormFields_General_EntryID + cols;
            return await Utils.M("Update", SQL.Substring(1).Replace("'", "\""));
        }
        /// <summary>
        /// Requires exactly one row for the EntryID and an equal SysRowVersion. When UpdatedBy and
        /// CreatedBy are both set and differ, an empty Config result leads to a session-bound
        /// lookup of the creator. If that creator is active and not deleted, a UserData row for the
        /// updater must exist and its first value must not be "1". A non-empty Config result, or a
        /// creator who is inactive or deleted, lets the stored row through.
        /// </summary>
        public static async Task<VesselMaterial> VerifyBeforeUpdate(VesselMaterial Data)
        {
            var Results = await VesselMaterial(Data.EntryID);
            if (Results == null || Results.Count != 1)
                throw new Exception("No record found with this EntryID. Please make sure this record exists.");
            var DbData = Results[0];
            if (DbData.SysRowVersion != Data.SysRowVersion)
                throw new Exception("Data has changed! Please refresh the data and try again.");
            if (Data.UpdatedBy.HasValue && DbData.CreatedBy.HasValue && DbData.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                var Config = await DTO.Config("For administrators: To allow non-owners to edit, set Config ID " + Data.UpdatedBy.Value.ToString() + " to Yes in Config table.");
                if (Config == null || Config.Count == 0)
                {
                    var users = await DTO.UserData("Select UserData{'WHERE':{'AND':[{'UserID':" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "},{'SessionID':" + Utils.GetSessionValue(Sessions.SessionID, "null") + "},{'UserID':" + DbData.CreatedBy.Value.ToString() + "},{'UserTypeID':" + 1.ToString() + "},{'IsActive':" + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var rcnt = await Utils.GetDTAsync("Select UserID from UserData where EntryID=" + Data.UpdatedBy.Value.ToString() + " and UserID<>" + DbData.CreatedBy.Value.ToString() + "", false, "", "");
                        if (rcnt == null || rcnt.Rows.Count == 0 || rcnt.Rows[0][0].ToString() == "1")
                            throw new Exception("As no owner has been recorded, these records cannot be edited!");
                        rcnt = null;
                    }
                    users = null; Config = null;
                }
            }
            // Returns the database copy, so Edit compares the submitted values against what is
            // stored.
            return DbData;
        }
        public static async Task<List<VesselMaterial>> VesselMaterial()
        {
            var dr = await Utils.V(Models.VesselMaterial.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselMaterial(dr);
        }
        public static async Task<List<VesselMaterial>> VesselMaterial(int EntryID)
        {
            // EntryID is written with invariant digits into the WHERE fragment.
            var dr = await Utils.V("Select VesselMaterial{'WHERE':{'EntryID':" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselMaterial(dr);
        }
        public static async Task<List<VesselMaterial>> VesselMaterial(string VesselMaterialName)
        {
            // Names longer than 250 characters are rejected before querying, except the literal
            // text "null" in any case. A null argument fails on ToLower before the check.
            if (VesselMaterialName.ToLower() != "null" && VesselMaterialName.Length > 250) throw new Exception("Element (string) are limited to 250 characters only.");
            var dr = await Utils.V("Select VesselMaterial{'WHERE':{'VesselMaterialName':" + Utils.SingleQuotesExceptNull(VesselMaterialName));
            return DTO.VesselMaterial(dr);
        }
        public static async Task<List<VesselMaterial>> VesselMaterial(string WhereColumn, int EntryID, int Take)
        {
            var dr = await Utils.V(Models.VesselMaterial.ALL(WhereColumn, EntryID, Take));
            return DTO.VesselMaterial(dr);
        }
        /// <summary>
        /// Search is appended directly after the ALL text, so IsFilterCondition must accept it
        /// first.
        /// </summary>
        public static async Task<List<VesselMaterial>> VesselMaterial(string WhereColumn, int EntryID, int Take, string Search)
        {
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.VesselMaterial.ALL(WhereColumn, EntryID, Take) + Search);
            return DTO.VesselMaterial(dr);
        }
        public static async Task<List<VesselMaterial>> VesselMaterial(string WhereColumn, string Search, int FilterID, int EntryID, int Take)
        {
            if (!IsFilterCondition(Search)) throw new Exception("Invalid filter");
            // Adds a ",Where" clause that joins Search, the {VesselMaterialName} marker and the
            // FilterID digits with no separators between them.
            var dr = await Utils.V(Models.VesselMaterial.ALL(WhereColumn, EntryID, Take) + " ,Where" + Search + "{VesselMaterialName}" + FilterID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselMaterial(dr);
        }
    }
}
