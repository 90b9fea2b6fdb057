/*
 * Reads TaxAuditProcessingAction rows through ALL-based paged queries or fixed command text from
 * OP, and deletes one row after validation. Delete runs BusinessLogic.ValidateBeforePost, then
 * Validate, which reloads the row by EntryID through the private single-id lookup, rejects a
 * changed SysRowVersion and applies a Config, user and role check when the updater differs from
 * the creator. Every query result goes through Utils.V and is mapped by DTO.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Gets a list of all TaxAuditProcessingAction in the database.
        /// </summary>
        /// <returns>List of TaxAuditProcessingAction</returns>
        public static async Task<List<TaxAuditProcessingAction>> TaxAuditProcessingAction(string Inputs, int page, int pagesize)
        {
            // The filter text and paging values go straight to ALL, and its output is run
            // unchanged.
            var cmd = ErpWeb.Services.Models.TaxAuditProcessingAction.ALL(Inputs, page, pagesize);
            var dr = await ErpWeb.Services.MyCode.Utils.V(cmd);
            return DTO.TaxAuditProcessingAction(dr);
        }

        /// <summary>
        /// Gets a specific TaxAuditProcessingAction by col from the database.
        /// </summary>
        /// <returns>Single TaxAuditProcessingAction as List</returns>
        public static async Task<List<TaxAuditProcessingAction>> TaxAuditProcessingActionSearch(string value, string parameter, string UID)
        {
            // Each argument must either equal OP.D after lower-casing or parse as an int. The
            // checks run in order, so only the first failing argument's exception is thrown, and
            // the command is built only when all three pass.
            if (value.ToLower() != OP.D && !int.TryParse(value, out _))
            {
                throw new Exception(OP.E);
            }
            else if (parameter.ToLower() != OP.D && !int.TryParse(parameter, out _))
            {
                throw new Exception(OP.F);
            }
            else if (UID.ToLower() != OP.D && !int.TryParse(UID, out _))
            {
                throw new Exception(OP.G);
            }
            // The three checked strings are joined between fixed OP fragments.
            var cmd = OP.AQ + value + OP.I + parameter + OP.J + UID;
            var dr = await ErpWeb.Services.MyCode.Utils.V(cmd);
            return DTO.TaxAuditProcessingAction(dr);
        }
        /// <summary>
        /// Gets a specific TaxAuditProcessingAction by multi param(Search) from the database.
        /// </summary>
        /// <returns>Single TaxAuditProcessingAction as List</returns>
        public static async Task<List<TaxAuditProcessingAction>> TaxAuditProcessingActionSearch(string whr, int page, int pagesize, string UID)
        {
            // UID is appended to the ALL output as it is, with no separator added.
            var cmd = ErpWeb.Services.Models.TaxAuditProcessingAction.ALL(whr, page, pagesize) + UID;
            var dr = await ErpWeb.Services.MyCode.Utils.V(cmd);
            return DTO.TaxAuditProcessingAction(dr);
        }
        /// <summary>
        /// Gets TaxAuditProcessingAction by multi param(Search) from the database.
        /// </summary>
        /// <returns>List of TaxAuditProcessingAction</returns>
        public static async Task<List<TaxAuditProcessingAction>> TaxAuditProcessingActionSearch(string whr, string UID, int ID, int page, int pagesize)
        {
            // UID and ID are placed after the ALL output between OP.K and OP.L, with ID formatted
            // in the invariant culture.
            var cmd = ErpWeb.Services.Models.TaxAuditProcessingAction.ALL(whr, page, pagesize) + OP.K + UID + OP.L + ID.ToString(CultureInfo.InvariantCulture);
            var dr = await ErpWeb.Services.MyCode.Utils.V(cmd);
            return DTO.TaxAuditProcessingAction(dr);
        }

        /// <summary>
        /// Deletes the specified TaxAuditProcessingAction from the database.
        /// </summary>
        /// <param name="TaxAuditProcessingAction">The TaxAuditProcessingAction to Delete.</param>
        /// <returns>Number of records deleted</returns>
        public static async Task<int> Delete(TaxAuditProcessingAction TaxAuditProcessingAction)
        {
            // Business validation runs before Validate, so a rejection there stops the delete
            // before any lookup.
            await BusinessLogic.ValidateBeforePost(TaxAuditProcessingAction, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string UID = "", EntryID = "";
            // Validate throws on a missing row, a changed SysRowVersion or a failed creator check,
            // which stops the delete.
            TaxAuditProcessingAction ltPage = await Validate(TaxAuditProcessingAction);
            EntryID = TaxAuditProcessingAction.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = OP.D;
            }
            // UID is always empty here, so cmd starts with OP.P. Substring(5) drops its first five
            // characters before Replace is applied and the text is passed with the OP.Q fragment
            // to Utils.M.
            var cmd = UID + OP.P + EntryID;
            var i = await ErpWeb.Services.MyCode.Utils.M(OP.Q, cmd.Substring(5).Replace(OP.R, OP.S));
            return i;
        }
        /// <summary>
        /// Gets a specific TaxAuditProcessingAction from the database.
        /// </summary>
        /// <param name="ID">The unique ID of the TaxAuditProcessingAction to retrieve.</param>
        /// <returns>TaxAuditProcessingAction</returns>
        private static async Task<List<TaxAuditProcessingAction>> TaxAuditProcessingAction(int ID)
        {
            // The id is formatted in the invariant culture and appended to OP.AM.
            var cmd = OP.AM + ID.ToString(CultureInfo.InvariantCulture);
            var dr = await ErpWeb.Services.MyCode.Utils.V(cmd);
            return DTO.TaxAuditProcessingAction(dr);
        }
        /// <summary>
        /// Does the validation of SysRowVersion.
        /// </summary>
        /// <param name="TaxAuditProcessingAction">The TaxAuditProcessingAction to Delete.</param>
        /// <returns>TaxAuditProcessingAction</returns>
        private static async Task<TaxAuditProcessingAction> Validate(TaxAuditProcessingAction TaxAuditProcessingAction)
        {
            // Reloads the stored row through the private int overload and requires exactly one
            // match.
            var p = await CRUD.TaxAuditProcessingAction(TaxAuditProcessingAction.EntryID);
            if (p == null || p.Count != 1) throw new Exception(OP.T);
            var oldP = p[0];
            // Because this is else-if, a SysRowVersion mismatch throws before the creator check is
            // reached.
            if (oldP.SysRowVersion != TaxAuditProcessingAction.SysRowVersion) throw new Exception(OP.U);
            else if (TaxAuditProcessingAction.UpdatedBy.HasValue && oldP.CreatedBy.HasValue && oldP.CreatedBy.Value != TaxAuditProcessingAction.UpdatedBy.Value)
            {
                // Any Config row for the updater accepts the stored row at once and skips the user
                // and role checks.
                List<Config> columns = await DTO.Config(OP.V + TaxAuditProcessingAction.UpdatedBy.Value.ToString() + OP.W);
                if (columns != null && columns.Count > 0)
                {
                    return oldP;
                }
                // Convert.ToInt32(true) yields 1, so both trailing values are the text "1".
                var user = await DTO.UserData(OP.X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OP.D) + OP.Y + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OP.D) + OP.Z + oldP.CreatedBy.Value.ToString() + OP.AA + Convert.ToInt32(true).ToString(CultureInfo.InvariantCulture) + OP.AB + Convert.ToInt32(true).ToString(CultureInfo.InvariantCulture));
                if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                {
                    // When the user row is active and not deleted, this role query gets both ids.
                    // The method throws when the table is null, empty, or its first cell equals
                    // OP.H.
                    System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OP.AC + TaxAuditProcessingAction.UpdatedBy.Value.ToString() + OP.AD + oldP.CreatedBy.Value.ToString() + OP.AE, false, OP.AF, OP.AG);
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OP.H) throw new Exception(OP.AH);
                    dt = null;
                }
                columns = null;
                user = null;
            }

            // Returns the stored row so the caller works against the saved values.
            return oldP;
        }
        #region Queries
        /// <summary>
        /// Gets a list of all TaxAuditProcessingAction in the database.
        /// </summary>
        /// <returns>List of TaxAuditProcessingAction</returns>
        private static async Task<List<TaxAuditProcessingAction>> TaxAuditProcessingAction()
        {
            // Uses an empty filter with the default paging.
            var cmd = ErpWeb.Services.Models.TaxAuditProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            var dr = await ErpWeb.Services.MyCode.Utils.V(cmd);
            return DTO.TaxAuditProcessingAction(dr);
        }
        #endregion
    }
}
#pragma warning restore CS1591
