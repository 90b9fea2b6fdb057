/*
 * Reads vehicle license attachment records through overloads that each build a SQL string, pass it
 * to Utils.V and map the awaited reader with DTO.VehicleLicenseAttachment. Fixed parts of the SQL
 * come from global::A.OTWB.B, and the paged overloads extend the text that
 * VehicleLicenseAttachment.ALL returns.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Read"
        /// <summary>
        /// Uses an empty first argument with the default page number and size, giving the page that
        /// ALL produces for those defaults.
        /// </summary>
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment()
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleLicenseAttachment(dr);
        }
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(int EntryID)
        {
            // The key follows a fixed OTWB.B prefix and is written with the invariant culture.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(global::A.OTWB.B(1766123) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)); return DTO.VehicleLicenseAttachment(dr);
        }
        /// <summary>
        /// An argument equal to the OTWB.B(1525) string after lowering skips its check. Otherwise
        /// VehicleLicenseID must parse as an int, and Path must be at most 250 characters: a path
        /// of 250 characters passes and one of 251 throws. A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(string VehicleLicenseID, string Path)
        {
            if (VehicleLicenseID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(VehicleLicenseID, out Int32 _))
            {
                throw new Exception(global::A.OTWB.B(1766259));
            }
            if (Path.ToLower() != global::A.OTWB.B(1525) && Path.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }
            // VehicleLicenseID goes into the SQL as received, while Path is passed through
            // Utils.SingleQuotesExceptNull before it is appended.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(global::A.OTWB.B(1766352) + VehicleLicenseID + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(Path)); return DTO.VehicleLicenseAttachment(dr);
        }
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(string Path, int PageNumber, int PageSize)
        {
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachment.ALL(Path, PageNumber, PageSize)); return DTO.VehicleLicenseAttachment(dr);
        }
        /// <summary>
        /// FieldName must pass IsColumnName. It is then appended after the ALL text between two
        /// OTWB.B fragments, followed by FieldValue in the invariant culture.
        /// </summary>
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(string Path, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachment.ALL(Path, PageNumber, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)); return DTO.VehicleLicenseAttachment(dr);
        }
        /// <summary>
        /// Filter is appended right after the ALL text once IsFilterCondition accepts it, with no
        /// separator added.
        /// </summary>
        public static async Task<List<VehicleLicenseAttachment>> VehicleLicenseAttachment(string Path, int PageNumber, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleLicenseAttachment.ALL(Path, PageNumber, PageSize) + Filter); return DTO.VehicleLicenseAttachment(dr);
        }
        #endregion
    }
}
