/*
 * Inserts, updates and deletes VehiclePlateNumber rows and reads VehiclePlateAssigned rows by
 * building SQL text from plain string literals and passing it to Utils.I, Utils.K, Utils.M or
 * Utils.V, then converting the readers through DTO. Writes validate through
 * BusinessLogic.ValidateBeforePost first, and updates and deletes then go through
 * makeOldRecordForUpdate, which rejects stale or unpermitted edits before any write. Each list
 * starts with a separator that Substring later trims, so it must have had at least one append.
 * Reads use either query text from VehiclePlateAssigned.ALL or a direct SELECT by id, or by owner
 * and dates.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel strings in one pass: columnList gets ", Name", _valuesList ",
        /// value", _assignList ", Name = value", and extraColumnValues " AND Name = value", the
        /// last only for PlateNumberFull and IssuedBy. All four go to Utils.I together, so any new
        /// column must be added to the first three lists at the same position.
        /// </summary>
        public static async Task<List<VehiclePlateNumber>> AddAsync(VehiclePlateNumber task)
        {
            await BusinessLogic.ValidateBeforePost(task, Utils.CrudAction.Create);
            
            String extraColumnValues, columnList, _valuesList, _assignList, columnValue;

            // The strings start empty, so the first += adds the leading separator that the
            // Substring calls below remove.
            extraColumnValues = "";
            columnList = "";
            _valuesList = "";
            _assignList = "";

            columnValue = Utils.valNull(task.PlateNumberFull);
            extraColumnValues += (" AND PlateNumberFull = " + columnValue);
            _valuesList += (", " + columnValue);
            columnList += (", PlateNumberFull");
            _assignList += (", PlateNumberFull = " + columnValue);

            columnValue = Utils.valNull(task.IssuedBy.ToString(), true);
            extraColumnValues += (" AND IssuedBy = " + columnValue);
            _valuesList += (", " + columnValue);
            columnList += (", IssuedBy");
            _assignList += (", IssuedBy = " + columnValue);

            columnValue = Utils.valNull(task.FancyNumber);
            _valuesList += (", " + columnValue);
            columnList += (", FancyNumber");
            _assignList += (", FancyNumber = " + columnValue);

            columnValue = Utils.valNull(task.PlateNumberPrefix);
            _valuesList += (", " + columnValue);
            columnList += (", PlateNumberPrefix");
            _assignList += (", PlateNumberPrefix = " + columnValue);

            columnValue = Utils.valNull(task.PlateNumber.ToString(), true);
            _valuesList += (", " + columnValue);
            columnList += (", PlateNumber");
            _assignList += (", PlateNumber = " + columnValue);

            columnValue = Utils.valNull(task.PlateNumberSuffix);
            _valuesList += (", " + columnValue);
            columnList += (", PlateNumberSuffix");
            _assignList += (", PlateNumberSuffix = " + columnValue);

            columnValue = Utils.valNull(task.CreatedBy.ToString(), true);
            _valuesList += (", " + columnValue);
            columnList += (", CreatedBy");
            _assignList += (", CreatedBy = " + columnValue);

            columnValue = Utils.valNull(Utils.ToDateString(task.CreatedOn));
            _valuesList += (", " + columnValue);
            columnList += (", CreatedOn");
            _assignList += (", CreatedOn = " + columnValue);

            // UpdatedBy, UpdatedOn and IsDeleted are always inserted as null, null and 0, whatever
            // task holds.
            columnValue = "null";
            _valuesList += (", " + columnValue);
            columnList += (", UpdatedBy");
            _assignList += (", UpdatedBy = " + columnValue);

            columnValue = "null";
            _valuesList += (", " + columnValue);
            columnList += (", UpdatedOn");
            _assignList += (", UpdatedOn = " + columnValue);

            columnValue = "0";
            _valuesList += (", " + columnValue);
            columnList += (", IsDeleted");
            _assignList += (", IsDeleted = " + columnValue);

            columnValue = Utils.valNull(task.PlateLicenseTypeFK.ToString(), true);
            _valuesList += (", " + columnValue);
            columnList += (", PlateLicenseTypeFK");
            _assignList += (", PlateLicenseTypeFK = " + columnValue);

            // Here is the trimming at work. ", PlateNumberFull, IssuedBy, ..." becomes
            // "PlateNumberFull, IssuedBy, ..." after Substring(2), and " AND PlateNumberFull = v
            // AND IssuedBy = w" becomes "PlateNumberFull = v AND IssuedBy = w" after Substring(5).
            // Line breaks are removed from the condition, including any inside the formatted
            // values.
            var @new = DTO.VehiclePlateNumber(await Utils.I("VehiclePlateNumber",
                columnList.Substring(2),
                _valuesList.Substring(2),
                _assignList.Substring(2),
                extraColumnValues.Substring(5).Replace(Environment.NewLine, "")));

            return @new;
        }

        public static async Task<List<VehiclePlateNumber>> ModifyAsync(VehiclePlateNumber task)
        {
            await BusinessLogic.ValidateBeforePost(task, Utils.CrudAction.Edit);

            string extraColumnValues, columnList, _typeValue, colValStr;
            VehiclePlateNumber _old;

            extraColumnValues = "";
            columnList = "";

            // Loads the stored row. A missing row, a changed SysRowVersion or a refused permission
            // check throws here, and nothing is written.
            _old = await makeOldRecordForUpdate(task);

            // EntryID only identifies the row in the condition and is never compared or assigned.
            _typeValue = Utils.valNull(task.EntryID.ToString(CultureInfo.InvariantCulture), true);
            extraColumnValues += " AND EntryID = " + _typeValue;

            _typeValue = Utils.valNull(task.PlateNumberFull);
            colValStr = Utils.valNull(_old.PlateNumberFull);
            // Both the new and the stored value are formatted through valNull, and only differing
            // strings add an assignment. If only FancyNumber changed, columnList ends as ",
            // FancyNumber = v" and Utils.K receives "FancyNumber = v". CreatedBy and CreatedOn are
            // never compared, so an update cannot change them.
            if (_typeValue != colValStr)
                columnList += (", PlateNumberFull = " + _typeValue);

            _typeValue = Utils.valNull(task.IssuedBy.ToString(), true);
            colValStr = Utils.valNull(_old.IssuedBy.ToString(), true);
            if (_typeValue != colValStr)
                columnList += (", IssuedBy = " + _typeValue);

            _typeValue = Utils.valNull(task.FancyNumber);
            colValStr = Utils.valNull(_old.FancyNumber);
            if (_typeValue != colValStr)
                columnList += (", FancyNumber = " + _typeValue);

            _typeValue = Utils.valNull(task.PlateNumberPrefix);
            colValStr = Utils.valNull(_old.PlateNumberPrefix);
            if (_typeValue != colValStr)
                columnList += (", PlateNumberPrefix = " + _typeValue);

            _typeValue = Utils.valNull(task.PlateNumber.ToString(), true);
            colValStr = Utils.valNull(_old.PlateNumber.ToString(), true);
            if (_typeValue != colValStr)
                columnList += (", PlateNumber = " + _typeValue);

            _typeValue = Utils.valNull(task.PlateNumberSuffix);
            colValStr = Utils.valNull(_old.PlateNumberSuffix);
            if (_typeValue != colValStr)
                columnList += (", PlateNumberSuffix = " + _typeValue);

            _typeValue = Utils.valNull(task.UpdatedBy.ToString(), true);
            colValStr = Utils.valNull(_old.UpdatedBy.ToString(), true);
            if (_typeValue != colValStr)
                columnList += (", UpdatedBy = " + _typeValue);

            _typeValue = Utils.valNull(Utils.ToDateString(task.UpdatedOn));
            colValStr = Utils.valNull(Utils.ToDateString(_old.UpdatedOn));
            if (_typeValue != colValStr)
                columnList += (", UpdatedOn = " + _typeValue);

            _typeValue = Utils.valNull(task.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            colValStr = Utils.valNull(_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_typeValue != colValStr)
                columnList += (", IsDeleted = " + _typeValue);

            _typeValue = Utils.valNull(task.PlateLicenseTypeFK.ToString(), true);
            colValStr = Utils.valNull(_old.PlateLicenseTypeFK.ToString(), true);
            if (_typeValue != colValStr)
                columnList += (", PlateLicenseTypeFK = " + _typeValue);

            // With no differences there is no database call and the result is null. This also
            // keeps Substring(2) from running on an empty string, which would throw.
            if (columnList == "") return null;

            List<VehiclePlateNumber> @new = DTO
                .VehiclePlateNumber(await Utils.K("VehiclePlateNumber",
                columnList.Substring(2),
                extraColumnValues.Substring(5).Replace(Environment.NewLine, "")));

             return @new;
        }

        public static async Task<int> DestroyAsync(VehiclePlateNumber task)
        {
            await BusinessLogic.ValidateBeforePost(task, Utils.CrudAction.Delete);

            string extraColumnValues, entryId;
            VehiclePlateNumber _old;

            extraColumnValues = "";

            // Called for its checks, so a stale SysRowVersion or a refused permission stops the
            // delete.
            _old = await makeOldRecordForUpdate(task);

            entryId = task.EntryID.ToString(CultureInfo.InvariantCulture);
            // If EntryID renders as an empty string, the condition becomes "EntryID = null".
            if (string.IsNullOrEmpty(entryId))
                entryId = "null";

            extraColumnValues += " AND EntryID = " + entryId;

            var _Deleted = await Utils.M("VehiclePlateNumber",
                extraColumnValues.Substring(5).Replace(Environment.NewLine, ""));

            return _Deleted;
        }

        public static async Task<List<VehiclePlateAssigned>> GetAll_VehiclePlateAssignedAsync(string orderBy, int pageNumber, int pageSize)
        {
            string sqlCmd;
            SqlDataReader _reader;

            // orderBy, pageNumber and pageSize pass straight to VehiclePlateAssigned.ALL.
            sqlCmd = VehiclePlateAssigned.ALL(orderBy, pageNumber, pageSize);

            _reader = await (Utils.V(sqlCmd));

            var data = DTO.VehiclePlateAssigned(_reader);

            return data;
        }

        public static async Task<List<VehiclePlateAssigned>> Get_VehiclePlateAssignedAsync(int id)
        {
            string sqlCmd, tblName;
            SqlDataReader _reader;

            tblName = "[VehiclePlateAssigned]";
            // The id is formatted in the invariant culture, so the condition is plain digits such
            // as "EntryID = 42".
            sqlCmd = "SELECT * from " + tblName + " WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture);

            _reader = await (Utils.V(sqlCmd));

            var data = DTO.VehiclePlateAssigned(_reader);

            return data;
        }

        /// <summary>
        /// Each argument is either "null" in any letter case, meaning the column must be NULL, or a
        /// value that must parse: an int for OwnerEntryID and a DateTime for the two dates. The
        /// parsed values are discarded and the original strings are used, and a null argument
        /// throws on ToLower.
        /// </summary>
        public static async Task<List<VehiclePlateAssigned>> Get_VehiclePlateAssignedAsync(string OwnerEntryID, string IssuedOn, string ExpiryDate)
        {
            string sqlCmd, tblName;
            SqlDataReader _reader;
            int outValue;
            DateTime outValueDate;

            tblName = "[VehiclePlateAssigned]";

            if (OwnerEntryID.ToLower() != "null" && !int.TryParse(OwnerEntryID, out outValue))
                throw new Exception("Invalid owner entry id.");

            if (IssuedOn.ToLower() != "null" && !DateTime.TryParse(IssuedOn, out outValueDate))
                throw new Exception("Invalid issue date.");

            if (ExpiryDate.ToLower() != "null" && !DateTime.TryParse(ExpiryDate, out outValueDate))
                throw new Exception("Invalid expiry date.");

            // For example, OwnerEntryID "12", IssuedOn "NULL" and ExpiryDate d give "WHERE
            // OwnerEntryID = 12 AND IssuedOn IS NULL AND ExpiryDate = 'd'". The dates are quoted
            // exactly as passed, and the owner id is not quoted.
            sqlCmd = "SELECT * from " + tblName + " WHERE OwnerEntryID" + (OwnerEntryID.ToLower() == "null" ? " IS NULL" : " = " + OwnerEntryID) + " AND IssuedOn" + (IssuedOn.ToLower() == "null" ? " IS NULL" : " = '" + IssuedOn + "'") + " AND ExpiryDate" + (ExpiryDate.ToLower() == "null" ? " IS NULL" : " = '" + ExpiryDate + "'");

            _reader = await (Utils.V(sqlCmd));

            var data = DTO.VehiclePlateAssigned(_reader);

            return data;
        }

        public static async Task<List<VehiclePlateAssigned>> GetAll_VehiclePlateAssignedAsync(string orderBy, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            string sqlCmd;
            SqlDataReader _reader;

            // fieldName must pass IsColumnName, or an ArgumentException naming the parameter is
            // thrown before any query is built.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // The condition follows the ALL text with a leading AND, and fieldValue is formatted
            // in the invariant culture.
            sqlCmd = VehiclePlateAssigned.ALL(orderBy, pageNumber, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture);

            _reader = await (Utils.V(sqlCmd));

            var data = DTO.VehiclePlateAssigned(_reader);

            return data;
        }

        public static async Task<List<VehiclePlateAssigned>> Get_VehiclePlateAssigned_Query(string orderBy, int pageNumber, int pageSize, string query)
        {
            string sqlCmd;
            SqlDataReader _reader;

            // query is appended to the ALL text as given with no separator added, so it must
            // supply its own.
            sqlCmd = VehiclePlateAssigned.ALL(orderBy, pageNumber, pageSize) + query;

            _reader = await (Utils.V(sqlCmd));

            var data = DTO.VehiclePlateAssigned(_reader);

            return data;
        }

    }
}
