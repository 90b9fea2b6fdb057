/*
 * Add, Modify and Delete each build query fragments as strings, pairing fixed pieces from A.OTWB.B
 * with values normalised by Utils.valNull, then pass them to Utils.I, Utils.K or Utils.M
 * respectively. Any returned reader is mapped with DTO.VehicleOvernightParkingFeeAAttachmentType.
 * Modify and Delete first load the stored row through
 * Get_VehicleOvernightParkingFeeAAttachmentType, so that row must exist. Each built list is
 * trimmed with Substring before use, so it must not be empty or too short, or Substring throws.
 */
using A;
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        ///  Adds VehicleOvernightParkingFeeAAttachmentType
        /// </summary>
        /// <param name="c"> VehicleOvernightParkingFeeAAttachmentType</param>
        /// <returns>List of VehicleOvernightParkingFeeAAttachmentType</returns>
        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> Add_VehicleOvernightParkingFeeAAttachmentType(VehicleOvernightParkingFeeAAttachmentType c)
        {
            // The bare throw rethrows the exception with its original stack trace, and every
            // method here uses the same pattern.
            try
            {
                string fields = "";
                string condition = "";
                string value = "";
                string values = "";
                string updates = "";

                // Each value goes into values, fields and updates in the same order, which keeps
                // the columns and values aligned. Only the name also goes into condition, so the
                // condition passed to Utils.I is built from the name alone.
                value = Utils.valNull(c.VehicleOvernightParkingFeeAAttachmentTypeName);
                condition += A.OTWB.B(2924651) + value;
                values += A.OTWB.B(2226) + value;
                fields += A.OTWB.B(2924758);
                updates += A.OTWB.B(2924853) + value;

                // IsRequired and CreatedBy go through valNull with the extra true argument, while
                // the name and the date do not, so the two kinds of value are normalised
                // differently.
                value = Utils.valNull(c.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                values += A.OTWB.B(2226) + value;
                fields += A.OTWB.B(1511118);
                updates += A.OTWB.B(1511143) + value;

                value = Utils.valNull(c.CreatedBy.ToString(), true);
                values += A.OTWB.B(2226) + value;
                fields += A.OTWB.B(1492285);
                updates += A.OTWB.B(1492308) + value;

                value = Utils.valNull(Utils.ToDateString(c.CreatedOn));
                values += A.OTWB.B(2226) + value;
                fields += A.OTWB.B(1492337);
                updates += A.OTWB.B(1492360) + value;

                // The last three columns take fixed values from A.OTWB.B rather than fields of c,
                // so nothing in c affects them on add.
                value = A.OTWB.B(1525);
                values += A.OTWB.B(2226) + value;
                fields += A.OTWB.B(1492389);
                updates += A.OTWB.B(1492412) + value;

                value = A.OTWB.B(1525);
                values += A.OTWB.B(2226) + value;
                fields += A.OTWB.B(1492441);
                updates += A.OTWB.B(1492464) + value;

                value = A.OTWB.B(1534);
                values += A.OTWB.B(2226) + value;
                fields += A.OTWB.B(1492493);
                updates += A.OTWB.B(1492516) + value;

                // Substring(2) drops the first two characters of fields, values and updates, and
                // Substring(5) drops the first five of condition before the Replace. Because
                // condition holds only the name piece, the Replace acts on that single clause.
                SqlDataReader dr = await Utils.I(A.OTWB.B(2924954), fields.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

                return DTO.VehicleOvernightParkingFeeAAttachmentType(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  Modify VehicleOvernightParkingFeeAAttachmentType
        /// </summary>
        /// <param name="c"> VehicleOvernightParkingFeeAAttachmentType</param>
        /// <returns>List of modified VehicleOvernightParkingFeeAAttachmentType</returns>
        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> Modify_VehicleOvernightParkingFeeAAttachmentType(VehicleOvernightParkingFeeAAttachmentType c)
        {
            try
            {
                // get current details
                VehicleOvernightParkingFeeAAttachmentType oldValue = await Get_VehicleOvernightParkingFeeAAttachmentType(c);

                string fields = "";
                string condition = "";

                // EntryID alone forms the condition, and it is trimmed with Substring(5) before
                // use, just as in Add.
                string value = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
                condition = condition + A.OTWB.B(1492638) + value;

                // Each new value is formatted the same way as the stored one before they are
                // compared, and only columns whose text differs are appended. For example, if only
                // IsRequired changed, fields holds one piece and only that column reaches Utils.K.
                value = Utils.valNull(c.VehicleOvernightParkingFeeAAttachmentTypeName);
                string oldVal = Utils.valNull(oldValue.VehicleOvernightParkingFeeAAttachmentTypeName);
                if (value != oldVal) fields = fields + A.OTWB.B(2924853) + value;

                value = Utils.valNull(c.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(oldValue.IsRequired.ToString(CultureInfo.InvariantCulture), true);
                if (value != oldVal) fields = fields + A.OTWB.B(1511143) + value;

                // UpdatedBy, UpdatedOn and IsDeleted are the only audit values compared, so
                // CreatedBy and CreatedOn are never changed by a modify.
                value = Utils.valNull(c.UpdatedBy.ToString(), true);
                oldVal = Utils.valNull(oldValue.UpdatedBy.ToString(), true);
                if (value != oldVal) fields = fields + A.OTWB.B(1492412) + value;

                value = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
                oldVal = Utils.valNull(Utils.ToDateString(oldValue.UpdatedOn));
                if (value != oldVal) fields = fields + A.OTWB.B(1492464) + value;

                value = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldVal = Utils.valNull(oldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (value != oldVal) fields = fields + A.OTWB.B(1492516) + value;

                // When nothing differs, no query runs and null is returned instead of a list, so
                // callers must handle null.
                if (fields == "") return null;

                SqlDataReader dr = await Utils.K(A.OTWB.B(2924954), fields.Substring(2), condition.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
                return DTO.VehicleOvernightParkingFeeAAttachmentType(dr);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  Delete VehicleOvernightParkingFeeAAttachmentType
        /// </summary>
        /// <param name="c"> VehicleOvernightParkingFeeAAttachmentType</param>
        /// <returns>Result of the delete</returns>
        public static async Task<int> Delete_VehicleOvernightParkingFeeAAttachmentType(VehicleOvernightParkingFeeAAttachmentType c)
        {
            // The stored row is fetched first, so deleting an EntryID with no row fails inside Get
            // before Utils.M runs.
            try
            {
                // get current details
                VehicleOvernightParkingFeeAAttachmentType oldValue = await Get_VehicleOvernightParkingFeeAAttachmentType(c);

                string condition = "";

                // As in Modify, the condition is built from EntryID alone, and the integer result
                // from Utils.M is returned unchanged.
                string v = c.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(v)) v = A.OTWB.B(1525);
                condition = condition + A.OTWB.B(1492638) + v;

                return await Utils.M(A.OTWB.B(2924954), condition.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
