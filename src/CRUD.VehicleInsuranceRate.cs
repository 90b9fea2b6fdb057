/*
 * Reads vehicle insurance rates and checks whether a rate record may be updated. Each read builds
 * SQL for Utils.V and maps the reader through DTO.VehicleInsuranceRate, with any caller-supplied
 * sort text first passed through CheckOrderText. The search overload validates five string
 * arguments, then executes dbo.VehicleInsuranceRate_ALL. VehicleInsuranceRateUpdate loads the
 * stored record, rejects missing, duplicate or stale rows, and checks rights when the editor is
 * not the creator. It then returns the stored record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /*READ*/
        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate()
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsuranceRate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleInsuranceRate(reader);
        }

        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate(int EntryID)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.VehicleInsuranceRate WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInsuranceRate(reader);
        }

        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate(string Filter, int StartRowIndex, int MaximumRows)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsuranceRate.ALL(Filter, StartRowIndex, MaximumRows));
            return DTO.VehicleInsuranceRate(reader);
        }

        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate(string Filter, string SortExpression, int SortValue, int StartRowIndex, int MaximumRows)
        {
            // The empty strings add nothing. The checked expression is followed directly by the
            // invariant SortValue, so the expression must carry its own spacing.
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsuranceRate.ALL(Filter, StartRowIndex, MaximumRows) + "" + CheckOrderText(SortExpression) + "" + SortValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInsuranceRate(reader);
        }

        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate(string Filter, int StartRowIndex, int MaximumRows, string OrderBy)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleInsuranceRate.ALL(Filter, StartRowIndex, MaximumRows) + CheckOrderText(OrderBy));
            return DTO.VehicleInsuranceRate(reader);
        }

        /// <summary>
        /// Allows only letters, digits, whitespace, underscore, comma, period and square brackets;
        /// any other character throws ERR-451. "Year DESC, [Amount]" passes and "Year;" throws.
        /// Null is returned unchanged, and concatenating it adds nothing.
        /// </summary>
        private static string CheckOrderText(string s)
        {
            if (s != null && s.Any(ch => !(char.IsLetterOrDigit(ch) || char.IsWhiteSpace(ch) || ch == '_' || ch == ',' || ch == '.' || ch == '[' || ch == ']')))
                throw new Exception("ERR-451:");
            return s;
        }

        public static async Task<List<VehicleInsuranceRate>> VehicleInsuranceRate(string VehicleSearchTerms, string YearFrom, string YearTo, string amtFrom, string amtTo)
        {
            int iIgnore;

            // Each argument either equals Constants._NIL after lowercasing or must parse. Search
            // terms and years must be ints, and amounts must be decimals. A null argument throws
            // on ToLower.
            if (VehicleSearchTerms.ToLower() != Constants._NIL && !int.TryParse(VehicleSearchTerms,out iIgnore))
                throw new Exception("ERR-562:VehicleSearchTerms");

            if (YearFrom.ToLower() != Constants._NIL && !int.TryParse(YearFrom,out iIgnore))
                throw new Exception("ERR-172:YearFrom");

            if (YearTo.ToLower() != Constants._NIL && !int.TryParse(YearTo, out iIgnore))
                throw new Exception("ERR-563:YearTo");

            if (amtFrom.ToLower() != Constants._NIL && !decimal.TryParse(amtFrom, out _))
                throw new Exception("ERR-113:amtFrom");

            if (amtTo.ToLower() != Constants._NIL && !decimal.TryParse(amtTo, out _))
                throw new Exception("ERR-564:amtTo");

            // The five checked strings are passed in quotes as named parameters of the stored
            // procedure.
            var reader = await ErpWeb.Services.MyCode.Utils.V("EXEC dbo.VehicleInsuranceRate_ALL @VehicleSearchTerms='" + VehicleSearchTerms + "',@YearFrom='" + YearFrom + "',@YearTo='" + YearTo + "',@amtFrom='" + amtFrom + "',@amtTo='" + amtTo + "'");
             
            return DTO.VehicleInsuranceRate(reader);
        }
        /*END READ*/

        /*UPDATE*/
        public static async Task<VehicleInsuranceRate> VehicleInsuranceRateUpdate(VehicleInsuranceRate C)
        {
            // The EntryID lookup must return exactly one row: null and any other count throw
            // ERR-451, and a differing SysRowVersion throws ERR-5065.
            var selectedRecord = await VehicleInsuranceRate(C.EntryID);

            if (selectedRecord == null) throw new Exception("ERR-451:");

            if (selectedRecord.Count != 1) throw new Exception("ERR-451:");

            var selectedRecordFirst = selectedRecord.FirstOrDefault();

            if (selectedRecordFirst.SysRowVersion != C.SysRowVersion) throw new Exception("ERR-5065:");


            //SECURITY
            if (C.UpdatedBy.HasValue && selectedRecordFirst.CreatedBy.HasValue && selectedRecordFirst.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A matching active config row named VehicleInsuranceRate, whose UpdatedP text
                // contains the editor id, skips every further check.
                var U = await DTO.Config("SELECT * FROM dbo.Config WHERE IsActive=1 AND IsDeleted=0 AND State=0 AND Name='VehicleInsuranceRate' AND UpdatedP LIKE '%" + C.UpdatedBy.Value.ToString() + "%'");
                if (U == null || U.Count == 0)
                {
                    // Without such a config row, user data is looked up from the session values
                    // and the creator id. Only the first row is examined.
                    var U2 = await DTO.UserData("SELECT * FROM dbo.UserData WHERE IsActive=1 AND UserData.EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Constants._NIL) + " AND SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Constants._NIL) + " AND UserID=" + selectedRecordFirst.CreatedBy.Value.ToString() + " AND U.EmployeeEntryID=" + 1.ToString() + " AND U2.EmployeeEntryID=" + 1.ToString()); //Security logic with organization struct

                    if (U2 != null && U2.Count > 0 && U2[0].IsActive && !U2[0].IsDeleted)
                    {
                        // The query returns a row only when dbo.CHECK_IS_SUBORDINATED(editor,
                        // creator) yields 1. A null table, no rows, or a first cell equal to
                        // Constants._ZER throws ERR-800.
                        var DT = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT 1 WHERE dbo.CHECK_IS_SUBORDINATED(" + C.UpdatedBy.Value.ToString() + "," + selectedRecordFirst.CreatedBy.Value.ToString() + ")=1");

                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == Constants._ZER)
                        {
                            throw new Exception("ERR-800:");
                        }
                        DT = null;
                    }
                    U = null;
                    U2 = null;
                }
            } //SECURITY
            // Returns the stored record, not C; the caller applies the change afterwards.
            return selectedRecordFirst;
        }
        /*END UPDATE*/

    }
}
