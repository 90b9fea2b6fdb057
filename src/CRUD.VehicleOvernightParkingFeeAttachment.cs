/*
 * Inserts and updates overnight-parking-fee attachment rows by building SQL fragments column by
 * column. Insert always writes every column, with UpdatedBy and UpdatedOn forced to NULL and
 * IsDeleted to 0. It passes a column list, values, assignments and a condition on
 * VehicleOvernightParkingFeeFK and Filename to Utils.I. Update first calls
 * VehicleOvernightParkingFeeAttachmentCheck to get the stored row, then writes only the columns
 * whose formatted value differs from it, keyed by EntryID, through Utils.K.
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
        public static async Task<List<VehicleOvernightParkingFeeAttachment>> Insert(VehicleOvernightParkingFeeAttachment row)
        {
            string _Columns = "";
            string _Fields = "";
            string _value = "";
            string _Values = "";
            string _Sets = "";

            // Every column is appended with a leading comma and every condition with a leading "
            // AND ". Substring(1) and Substring(5) at the call strip these, so the first column
            // needs no special case.
            _value = Utils.valNull(row.VehicleOvernightParkingFeeFK.ToString(CultureInfo.InvariantCulture), true);
            // Only VehicleOvernightParkingFeeFK and Filename go into the condition, so that pair
            // is the only condition passed to Utils.I.
            _Fields = _Fields + " AND VehicleOvernightParkingFeeFK = " + _value;
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",VehicleOvernightParkingFeeFK";
            _Sets = _Sets + ",VehicleOvernightParkingFeeFK=" + _value;
            _value = Utils.valNull(row.Filename);
            _Fields = _Fields + " AND Filename = " + _value;
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",Filename";
            _Sets = _Sets + ",Filename=" + _value;
            _value = Utils.valNull(row.FileSize.ToString(), true);
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",FileSize";
            _Sets = _Sets + ",FileSize=" + _value;
            _value = Utils.valNull(row.MimeType);
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",MimeType";
            _Sets = _Sets + ",MimeType=" + _value;
            _value = Utils.valNull(row.Notes);
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",Notes";
            _Sets = _Sets + ",Notes=" + _value;
            _value = Utils.valNull(row.AttachmentType.ToString(), true);
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",AttachmentType";
            _Sets = _Sets + ",AttachmentType=" + _value;
            _value = Utils.valNull(row.CreatedBy.ToString(), true);
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",CreatedBy";
            _Sets = _Sets + ",CreatedBy=" + _value;
            _value = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",CreatedOn";
            _Sets = _Sets + ",CreatedOn=" + _value;
            // A new row always starts with no updater and as not deleted, whatever the caller's
            // object holds.
            _value = "NULL";
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",UpdatedBy";
            _Sets = _Sets + ",UpdatedBy=" + _value;
            _value = "NULL";
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",UpdatedOn";
            _Sets = _Sets + ",UpdatedOn=" + _value;
            _value = "0";
            _Values = _Values + "," + _value;
            _Columns = _Columns + ",IsDeleted";
            _Sets = _Sets + ",IsDeleted=" + _value;
            SqlDataReader dr = await Utils.I("sp_I_VehicleOvernightParkingFeeAttachment", _Columns.Substring(1), _Values.Substring(1), _Sets.Substring(1), _Fields.Substring(5).Replace("Deleted", "Active"));

            return DTO.VehicleOvernightParkingFeeAttachment(dr);
        }

        public static async Task<List<VehicleOvernightParkingFeeAttachment>> Update(VehicleOvernightParkingFeeAttachment fieldRow)
        {
            string _values = "";
            string _Fields = "";
            string _value = "";
            // Throws before any SQL is built when the row is gone, stale or not editable by
            // UpdatedBy. The returned stored row is the baseline for every comparison below.
            var dbRow = await VehicleOvernightParkingFeeAttachmentCheck(fieldRow);

            // EntryID forms only the key for the call and never appears among the assignments.
            _value = Utils.valNull(fieldRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _Fields = _Fields + ",EntryID=" + _value;
            _value = Utils.valNull(fieldRow.VehicleOvernightParkingFeeFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting, so the comparison uses the exact
            // text that would be written. If the stored FK and the incoming FK are both 12,
            // nothing is added; an incoming 15 adds ",VehicleOvernightParkingFeeFK=" followed by
            // the formatted 15.
            var _value2 = Utils.valNull(dbRow.VehicleOvernightParkingFeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (_value != _value2) _values = _values + ",VehicleOvernightParkingFeeFK=" + _value;
            _value = Utils.valNull(fieldRow.Filename);
            _value2 = Utils.valNull(dbRow.Filename);
            if (_value != _value2) _values = _values + ",Filename=" + _value;
            _value = Utils.valNull(fieldRow.FileSize.ToString(), true);
            _value2 = Utils.valNull(dbRow.FileSize.ToString(), true);
            if (_value != _value2) _values = _values + ",FileSize=" + _value;
            _value = Utils.valNull(fieldRow.MimeType);
            _value2 = Utils.valNull(dbRow.MimeType);
            if (_value != _value2) _values = _values + ",MimeType=" + _value;
            _value = Utils.valNull(fieldRow.Notes);
            _value2 = Utils.valNull(dbRow.Notes);
            if (_value != _value2) _values = _values + ",Notes=" + _value;
            _value = Utils.valNull(fieldRow.AttachmentType.ToString(), true);
            _value2 = Utils.valNull(dbRow.AttachmentType.ToString(), true);
            if (_value != _value2) _values = _values + ",AttachmentType=" + _value;
            // CreatedBy, CreatedOn and SysRowVersion are never compared, so Update never changes
            // them.
            _value = Utils.valNull(fieldRow.UpdatedBy.ToString(), true);
            _value2 = Utils.valNull(dbRow.UpdatedBy.ToString(), true);
            if (_value != _value2) _values = _values + ",UpdatedBy=" + _value;
            _value = Utils.valNull(Utils.ToDateString(fieldRow.UpdatedOn));
            _value2 = Utils.valNull(Utils.ToDateString(dbRow.UpdatedOn));
            if (_value != _value2) _values = _values + ",UpdatedOn=" + _value;
            _value = Utils.valNull(fieldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _value2 = Utils.valNull(dbRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_value != _value2) _values = _values + ",IsDeleted=" + _value;
            // When no column differs, no call is made and null is returned instead of a list, so
            // callers must handle null.
            if (_values == "") return null;
            SqlDataReader dr = await Utils.K("sp_I_VehicleOvernightParkingFeeAttachment", _values.Substring(1), _Fields.Substring(1).Replace("Deleted", "Active"));
            return DTO.VehicleOvernightParkingFeeAttachment(dr);
        }
    }
}
