/*
 * Reads BuildingAttachmentType rows through overloads that each build query text, pass it to
 * Utils.V and map the result through DTO.BuildingAttachmentType. GetOriginal loads the stored row
 * through the EntryID overload and rejects missing rows and stale SysRowVersion values. When a
 * different user edits the row, it may also run access queries. The edit and delete methods for
 * BuildingAttachmentType call it before writing. Insert and Update for BuildingUnits use the same
 * accumulate-then-Substring pattern: Insert passes columns, values, assignments and a
 * duplicate-check condition to Utils.I, and Update sends only changed columns to Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Security.AccessControl;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Retrieves a List of all BuildingAttachmentType
        /// </summary>
        public static async Task<List<BuildingAttachmentType>> BuildingAttachmentType()
        {
            // An empty condition and the default page constants are passed to ALL.
            return DTO.BuildingAttachmentType(await Utils.V(ErpWeb.Services.Models.BuildingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// Retrieves a List of BuildingAttachmentType by condition, limit, offset
        /// </summary>
        public static async Task<List<BuildingAttachmentType>> BuildingAttachmentType(string condition, int limit, int offset)
        {
            return DTO.BuildingAttachmentType(await Utils.V(ErpWeb.Services.Models.BuildingAttachmentType.ALL(condition, limit, offset)));
        }
        /// <summary>
        /// Retrieves a List of BuildingAttachmentType by condition, limit, offset, OrderBy
        /// </summary>
        public static async Task<List<BuildingAttachmentType>> BuildingAttachmentType(string condition, int limit, int offset, string OrderBy)
        {
            // OrderBy must pass IsFilterCondition before it is appended.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.BuildingAttachmentType(await Utils.V(ErpWeb.Services.Models.BuildingAttachmentType.ALL(condition, limit, offset) + OrderBy));
        }
        /// <summary>
        /// Retrieves a List of BuildingAttachmentType for Key=EntryID
        /// </summary>
        public static async Task<List<BuildingAttachmentType>> BuildingAttachmentType(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so 1000 stays "1000" with no group
            // separator.
            return DTO.BuildingAttachmentType(await Utils.V("SELECT * FROM BuildingAttachmentType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Retrieves a List of BuildingAttachmentType by Key=AttachmentTypeKEY
        /// </summary>
        public static async Task<List<BuildingAttachmentType>> BuildingAttachmentType(string AttachmentTypeKEY)
        {
            // Keys over 150 characters throw KeyTooLong, unless the key equals Constants.SQLnull
            // when lower-cased.
            if (AttachmentTypeKEY.ToLower() != Constants.SQLnull && AttachmentTypeKEY.Length > 150) { throw new Exception(BuildingUnitsTexts.KeyTooLong); }
            // The literal "null", in any case, produces "IS NULL"; any other key is compared with
            // "=" after Utils.SingleQuotesExceptNull.
            return DTO.BuildingAttachmentType(await Utils.V("SELECT * FROM BuildingAttachmentType WHERE AttachmentTypeKEY" + (AttachmentTypeKEY.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(AttachmentTypeKEY))));
        }
        /// <summary>
        /// Retrieves a List of BuildingAttachmentType by condition, OrderBy, OrderByColumn, limit, offset
        /// </summary>
        public static async Task<List<BuildingAttachmentType>> BuildingAttachmentType(string condition, string OrderBy, int OrderByColumn, int limit, int offset)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // OrderBy is checked first and then followed by the column number, so "Name" with 2
            // gives " ORDER BY Name, 2".
            return DTO.BuildingAttachmentType(await Utils.V(ErpWeb.Services.Models.BuildingAttachmentType.ALL(condition, limit, offset) + " ORDER BY " + OrderBy + ", " + OrderByColumn.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Retrieves the original BuildingAttachmentType record and validates the change against it
        /// </summary>
        private static async Task<BuildingAttachmentType> GetOriginal(BuildingAttachmentType C)
        {
            //get original item, check if it exists and validate SysRowVersion
            List<BuildingAttachmentType> _O;
            BuildingAttachmentType _Original;
            // The EntryID overload is used, so the lookup matches on the primary key only.
            _O = await BuildingAttachmentType(C.EntryID);
            // Exactly one row must come back; zero rows, several rows or null throw Invalid.
            if (_O == null || _O.Count != 1) { throw new Exception(BuildingUnitsTexts.Invalid); } else { _Original = _O[0]; }
            // The caller's SysRowVersion must equal the stored one; a copy read before another
            // save throws ChangeConflict.
            if (_Original.SysRowVersion != C.SysRowVersion) throw new Exception(BuildingUnitsTexts.ChangeConflict);

            //if the record is updated by another user than its creator then validate access
            if (C.UpdatedBy.HasValue && _Original.CreatedBy.HasValue && _Original.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // This branch runs only when both UpdatedBy and the stored CreatedBy have values
                // and differ. Any Config row for the updater skips every further check.
                var cus4 = await DTO.Config("SELECT * FROM Config WHERE E=" + C.UpdatedBy.Value.ToString());
                // Without Config rows, the current session's user data is looked up for the
                // creator with add and modify rights set to 1.
                if (cus4 == null || cus4.Count == 0)
                {
                    //no config found, so fetch the access rights of the current user
                    var ac = await DTO.UserData("SELECT * FROM ViewUserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Constants.SQLnull) + " AND SessionKEY='" + Utils.GetSessionValue(Sessions.SessionID, Constants.SQLnull) + "' AND E=" + _Original.CreatedBy.Value.ToString() + " AND AddE=" + 1.ToString() + " AND ModE=" + 1.ToString());
                    //if found then validate access rules by comparing with data found at the orignal item
                    if (ac != null && ac.Count > 0 && ac[0].IsActive && !ac[0].IsDeleted)
                    {
                        // Only an active, non-deleted access row leads to this lookup. It throws
                        // AccessDenied when the union returns no rows or its first cell equals
                        // Constants.F. When no access row is found, no exception is raised.
                        DataTable AD = await Utils.GetDTAsync("SELECT LandlordKEY, CustomerKEY FROM Config WHERE E=" + C.UpdatedBy.Value.ToString() + " UNION SELECT LandlordKEY, CustomerKEY FROM Config WHERE E=" + _Original.CreatedBy.Value.ToString(), false, "", "");
                        if (AD == null || AD.Rows.Count == 0 || AD.Rows[0][0].ToString() == Constants.F) { throw new Exception(BuildingUnitsTexts.AccessDenied); }
                        AD = null;
                    }
                }
            }
            // The stored row is returned so callers can compare against it.
            return _Original;
        }
        /// <summary>
        /// Inserts a BuildingUnits record
        /// </summary>
        public static async Task<List<BuildingUnits>> Insert(BuildingUnits C)
        {
            // Insert validates with the Create action before building any text.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string Fns = string.Empty;
            string Whr = string.Empty;
            string Val = string.Empty;
            string Vls = string.Empty;
            string Ups = string.Empty;
            Val = Utils.valNull(C.BuildingFK.ToString(CultureInfo.InvariantCulture), true);
            // BuildingFK and UnitName are the only columns in the condition passed to Utils.I.
            Whr += Constants.AND + "BuildingFK=" + Val;
            Vls += Constants.SQLcomma + Val;
            Fns += Constants.SQLcomma + "BuildingFK";
            Ups += ", BuildingFK = " + Val;

            Val = Utils.valNull(C.UnitName);
            Whr += Constants.AND + "UnitName=" + Val;
            Vls += Constants.SQLcomma + Val;
            Fns += Constants.SQLcomma + "UnitName";
            Ups += ", UnitName = " + Val;

            // CreatedBy and CreatedOn come from the entity, but only in the values and
            // assignments, not in the condition.
            Val = Utils.valNull(C.CreatedBy.ToString(), true);
            Vls += Constants.SQLcomma + Val;
            Fns += Constants.SQLcomma + "CreatedBy";
            Ups += ", CreatedBy = " + Val;

            Val = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            Vls += Constants.SQLcomma + Val;
            Fns += Constants.SQLcomma + "CreatedOn";
            Ups += ", CreatedOn = " + Val;

            // UpdatedBy and UpdatedOn are forced to Constants.SQLnull, and IsDeleted to
            // Constants.F below.
            Val = Constants.SQLnull;
            Vls += Constants.SQLcomma + Val;
            Fns += Constants.SQLcomma + "UpdatedBy";
            Ups += ", UpdatedBy = " + Val;

            Val = Constants.SQLnull;
            Vls += Constants.SQLcomma + Val;
            Fns += Constants.SQLcomma + "UpdatedOn";
            Ups += ", UpdatedOn = " + Val;

            Val = Constants.F;
            Vls += Constants.SQLcomma + Val;
            Fns += Constants.SQLcomma + "IsDeleted";
            Ups += ", IsDeleted = " + Val;

            // Substring(2) and Substring(5) strip one leading separator, so Constants.SQLcomma
            // must be two characters and Constants.AND five for each list to start cleanly.
            return DTO.BuildingUnits(await Utils.I("BuildingUnits", Fns.Substring(2), Vls.Substring(2), Ups.Substring(2), Whr.Substring(5)));
        }
        /// <summary>
        /// Updates a BuildingUnits record
        /// </summary>
        public static async Task<List<BuildingUnits>> Update(BuildingUnits C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            string Fns = string.Empty;
            string Whr = string.Empty;
            string Val = string.Empty;
            string val2 = string.Empty;
            // The record returned by VerifyBuildingUnits is the baseline that the input is
            // compared against.
            BuildingUnits _Original = await VerifyBuildingUnits(C);
            BuildingUnits _New;
            // _New refers to the same object as _Original, so the comparisons below are against
            // the stored values.
            _New = _Original;
            // The update targets one row by EntryID.
            Whr += Constants.AND + "EntryID=" + Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Each field is added only when its formatted text differs: a stored UnitName "A" and
            // an input of "B" add ", UnitName = " plus the new value.
            Val = Utils.valNull(C.BuildingFK.ToString(CultureInfo.InvariantCulture), true); val2 = Utils.valNull(_New.BuildingFK.ToString(CultureInfo.InvariantCulture), true); if (Val != val2) Fns += ", BuildingFK = " + Val;
            Val = Utils.valNull(C.UnitName); val2 = Utils.valNull(_New.UnitName); if (Val != val2) Fns += ", UnitName = " + Val;
            Val = Utils.valNull(C.UpdatedBy.ToString(), true); val2 = Utils.valNull(_New.UpdatedBy.ToString(), true); if (Val != val2) Fns += ", UpdatedBy = " + Val;
            Val = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); val2 = Utils.valNull(Utils.ToDateString(_New.UpdatedOn)); if (Val != val2) Fns += ", UpdatedOn = " + Val;
            Val = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); val2 = Utils.valNull(_New.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (Val != val2) Fns += ", IsDeleted = " + Val;

            // No differences returns null and skips Utils.K.
            if (Fns == string.Empty) return null; //no updates
            // The assignments lose their leading ", " and the condition its leading separator
            // before the call.
            return DTO.BuildingUnits(await Utils.K("BuildingUnits", Fns.Substring(2), Whr.Substring(5)));
        }

    }
}
