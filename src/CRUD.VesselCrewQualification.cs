/*
 * Updates, removes and reads VesselCrewQualification rows by building SQL text for Utils calls and
 * mapping the readers through DTO. UPDATE and REMOVE both run business validation and then
 * PREPARE. PREPARE reloads the stored row, refuses it when it is missing or its SysRowVersion
 * differs, and applies a creator-ownership check keyed on a config entry and the session user.
 * UPDATE compares the incoming item with the stored row field by field and sends only the changed
 * fields. The read overloads add by-id, by-name, paged and sorted queries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;
using System.Web.Helpers;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without calling the database when no compared field differs from the stored
        /// row. Otherwise it returns the rows mapped from the reader that Utils.K returns.
        /// </summary>
        public static async Task<List<VesselCrewQualification>> UPDATE(VesselCrewQualification item)
        {
            // BusinessLogic
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            // AUDIT 
            string _xceptzFields = "";
            string _sql = "";

            string _beforevalue = "";
            string _afterValue = "";

            VesselCrewQualification _before = await PREPARE(item);

            // The id goes only into _sql. The compared fields below go only into the change list.
            _beforevalue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _sql = _sql + ", '" + _beforevalue;

            // _beforevalue holds the incoming value and _afterValue the stored one. Each differing
            // field is appended as ", 'Field: value" using the incoming value, and the leading ",
            // " is removed by Substring(2) at the call. Only the name, UpdatedBy, UpdatedOn and
            // IsDeleted are compared.
            _beforevalue = Utils.valNull(item.VesselCrewQualificationName);
            _afterValue = Utils.valNull(_before.VesselCrewQualificationName);
            if (_beforevalue != _afterValue) _xceptzFields = _xceptzFields + ", 'VesselCrewQualificationName: " + _beforevalue;
            _beforevalue = Utils.valNull(item.UpdatedBy.ToString(), true);
            _afterValue = Utils.valNull(_before.UpdatedBy.ToString(), true);
            if (_beforevalue != _afterValue) _xceptzFields = _xceptzFields + ", 'UpdatedBy: " + _beforevalue;
            _beforevalue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            _afterValue = Utils.valNull(Utils.ToDateString(_before.UpdatedOn));
            if (_beforevalue != _afterValue) _xceptzFields = _xceptzFields + ", 'UpdatedOn: " + _beforevalue;
            _beforevalue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _afterValue = Utils.valNull(_before.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_beforevalue != _afterValue) _xceptzFields = _xceptzFields + ", 'IsDeleted: " + _beforevalue;

            if (_xceptzFields == "")
                return null;

            // UPDATE

            SqlDataReader reader = await Utils.K("VesselCrewQualification", "" + _xceptzFields.Substring(2), "" + _sql.Substring(5).Replace("''", "NULL"));
            return DTO.VesselCrewQualification(reader);
        }

        /// <summary>
        /// PREPARE is called here for its checks. A missing row, a changed SysRowVersion or a
        /// failed ownership check throws before anything is removed.
        /// </summary>
        public static async Task<int> REMOVE(VesselCrewQualification item)
        {
            // BusinessLogic
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string _sql = "";

            // AUDIT

            VesselCrewQualification _before = await PREPARE(item);
            string _beforevalue = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(_beforevalue)) _beforevalue = "NULL";
            // For EntryID 42, _sql is ", 42", and Substring(2) passes "42" to Utils.M.
            _sql = _sql + ", " + _beforevalue;

            // REMOVE

            return (await Utils.M("VesselCrewQualification", _sql.Substring(2).Replace("''", "NULL")));
        }

        /// <summary>
        /// Reloads the stored row and returns it for comparison. Exactly one row must match
        /// EntryID, or an exception is thrown.
        /// </summary>
        private static async Task<VesselCrewQualification> PREPARE(VesselCrewQualification item)
        {
            // PREPARED

            List<VesselCrewQualification> _item = await VesselCrewQualification(item.EntryID);

            if (_item == null || _item.Count != 1)
                throw new Exception("You are editing an item that is previously deleted");

            VesselCrewQualification _dbItem = _item[0];

            if (_dbItem.SysRowVersion != item.SysRowVersion)
                throw new Exception("This item has been modified by another user. Please reload the page to re-validate");

            // The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (item.UpdatedBy.HasValue && _dbItem.CreatedBy.HasValue && _dbItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // A DoNotCheckActiveUser config entry whose Value equals the updater's id skips
                // the rest of the check.
                List<Config> _config = await DTO.Config("WHERE [Key] = 'DoNotCheckActiveUser' AND ValueType = 'slq' AND Value = " + item.UpdatedBy.Value.ToString() + "");
                if (_config == null || _config.Count == 0)
                {
                    // Fetches at most one row for the session user whose EntryID is the creator.
                    // If none is found, or that user is inactive or deleted, no exception is
                    // raised and the stored row is returned.
                    List<UserData> _createdBy = await DTO.UserData("SELECT * FROM vUserData" +
                        " WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'" +
                        " AND EntryID = " + _dbItem.CreatedBy.Value.ToString() +
                        " ORDER BY Name1, Name2, Name3, Ranks DESC" +
                        " OFFSET " + 0.ToString() + " ROWS FETCH NEXT " + 1.ToString() + " ROWS ONLY");

                    if (_createdBy != null && _createdBy.Count > 0 && _createdBy[0].IsActive && !_createdBy[0].IsDeleted)
                    {
                        // Rows come back for both the updater and the creator with no ORDER BY,
                        // and only the first row is tested. IsActive is 0 when Resigned is nonzero
                        // and ResignedDate is on or before today's date; otherwise it is 1.
                        DataTable _isActive = await Utils.GetDTAsync("SELECT CASE WHEN Resigned = 0 THEN 1 ELSE CASE WHEN ResignedDate <= DATEADD(dd, DATEDIFF(dd, 0, GETDATE()), 0) THEN 0 ELSE 1 END END AS IsActive FROM Users WHERE EntryID = " + item.UpdatedBy.Value.ToString() + " OR EntryID = " + _dbItem.CreatedBy.Value.ToString() + "", false, "", "");
                        if (_isActive == null || _isActive.Rows.Count == 0 || _isActive.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("This item originally created by another user. Please reload the page and try again");
                        }
                        _isActive = null;
                    }
                    _createdBy = null;
                }
                _config = null;
            }

            return _dbItem;
        }

        public static async Task<List<VesselCrewQualification>> VesselCrewQualification()
        {
            return DTO.VesselCrewQualification(await Utils.V(ErpWeb.Services.Models.VesselCrewQualification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<VesselCrewQualification>> VesselCrewQualification(int EntryID)
        {
            return DTO.VesselCrewQualification(await Utils.V("SELECT * FROM VesselCrewQualification WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<VesselCrewQualification>> VesselCrewQualification(string VesselCrewQualificationName)
        {
            // The literal "null", in any letter case, selects rows whose name is NULL. Any other
            // name longer than 250 characters is rejected.
            if (VesselCrewQualificationName.ToLower() != "null" && VesselCrewQualificationName.Length > 250) throw new Exception("VesselCrewQualificationName parameter length shoould be only up to 250");
            return DTO.VesselCrewQualification(await Utils.V("SELECT * FROM VesselCrewQualification WHERE VesselCrewQualificationName" + (VesselCrewQualificationName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(VesselCrewQualificationName))));
        }

        public static async Task<List<VesselCrewQualification>> VesselCrewQualification(string WHERE, int OFFSET, int NEXT)
        {
            return DTO.VesselCrewQualification(await Utils.V(ErpWeb.Services.Models.VesselCrewQualification.ALL(WHERE, OFFSET, NEXT)));
        }

        public static async Task<List<VesselCrewQualification>> VesselCrewQualification(string WHERE, string ORDER, int IgnoreOFFSET, int OFFSET, int NEXT)
        {
            if (!IsFilterCondition(ORDER)) throw new Exception("Invalid filter");
            // ALL receives OFFSET and NEXT, and ORDER must first pass IsFilterCondition. With
            // ORDER "Name", IgnoreOFFSET 20 and NEXT 10, the appended text is " ORDER BY Name
            // OFFSET 20 ROWS FETCH NEXT 10 ROWS ONLY".
            return DTO.VesselCrewQualification(await Utils.V(ErpWeb.Services.Models.VesselCrewQualification.ALL(WHERE, OFFSET, NEXT) + " ORDER BY " + ORDER + " OFFSET " + IgnoreOFFSET.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + NEXT.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }

        public static async Task<List<VesselCrewQualification>> VesselCrewQualification(string WHERE, int OFFSET, int NEXT, string ORDER)
        {
            if (!IsFilterCondition(ORDER)) throw new Exception("Invalid filter");
            // ORDER is appended directly, so it must include its own ORDER BY keyword and leading
            // space.
            return DTO.VesselCrewQualification(await Utils.V(ErpWeb.Services.Models.VesselCrewQualification.ALL(WHERE, OFFSET, NEXT) + ORDER));
        }
    }
}
