/*
 * Reads VacancyProcessingException rows, checks them before updates, and creates
 * VehicleOwnershipChangeProcessingException rows. The read overloads build SQL text directly, call
 * the VacancyProcessingException_Search procedure, or extend the base query from
 * VacancyProcessingException.ALL, and all of them map the result through
 * DTO.VacancyProcessingException. VerifyRecordForUpdate reloads a row by EntryID and checks its
 * version and ownership before an update. Create validates through
 * BusinessLogic.ValidateBeforePost and then builds column, value, assignment and key-condition
 * lists side by side for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VacancyProcessingException
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException()
        {
            return DTO.VacancyProcessingException(await ErpWeb.Services.MyCode.Utils.
                V(Models.VacancyProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException(int EntryID)
        {
            return DTO.VacancyProcessingException(await ErpWeb.Services.MyCode.Utils.
                V("select * from VacancyProcessingException where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each argument may be null in any letter case. Otherwise PageNumber and RowsPerPage must
        /// parse as ints and SearchString as a date in the current culture. The original strings,
        /// not the parsed values, go to the procedure in single quotes; for example, "2", "25",
        /// "null" gives "exec VacancyProcessingException_Search '2', '25', 'null'".
        /// </summary>
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException(string PageNumber, string RowsPerPage, string SearchString)
        {
            int PageNumberInt;
            DateTime YearInt;
            if (PageNumber.ToLower() != "null" && !int.TryParse(PageNumber, out PageNumberInt))
            {
                throw new Exception("PageNumber was unable to parse to integer - VacancyProcessingException");
            }
            if (RowsPerPage.ToLower() != "null" && !int.TryParse(RowsPerPage, out PageNumberInt))
            {
                throw new Exception("RowsPerPage was unable to parse to integer - VacancyProcessingException");
            }
            if (SearchString.ToLower() != "null" && !DateTime.TryParse(SearchString, out YearInt))
            {
                throw new Exception("SearchString was unable to parse to DateTime - VacancyProcessingException");
            }
            return DTO.VacancyProcessingException(await ErpWeb.Services.MyCode.Utils.V(
                    "exec VacancyProcessingException_Search '" + PageNumber +
                    "'" + ", '" + RowsPerPage +
                    "'" + ", '" + SearchString + "'"));
        }
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException(string PartialFK, int RowsPerPage, int EntryID)
        {
            // The three arguments go to ALL in the order given, and the resulting text is run as
            // is.
            string Filter = Models.VacancyProcessingException.ALL(PartialFK, RowsPerPage, EntryID);

            return DTO.VacancyProcessingException(await ErpWeb.Services.MyCode.Utils.V(Filter));
        }
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException(string Filter, string PropertyOne, int prev, int RowsPerPage, int next)
        {
            // PropertyOne is appended after a space, followed by " AND EntryID > prev". For
            // example, prev 40 adds " AND EntryID > 40"; next and RowsPerPage go to ALL, prev does
            // not.
            return DTO.VacancyProcessingException(
                await ErpWeb.Services.MyCode.Utils.V(
                    Models.VacancyProcessingException.ALL(Filter, RowsPerPage, next) +
                   " " + PropertyOne +
                    " AND EntryID > " + prev.ToString(CultureInfo.InvariantCulture)
                )
            );
        }
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException(string Filter, int RowsPerPage, int next, string searchTwo)
        {
            // searchTwo is appended directly after the base query, with no separator.
            return DTO.VacancyProcessingException(
                await ErpWeb.Services.MyCode.Utils.V(
                    Models.VacancyProcessingException.ALL(Filter, RowsPerPage, next) +
                    searchTwo
                )
            );
        }
        /// <summary>
        /// Returns the stored row when exactly one exists, its SysRowVersion matches and the
        /// ownership rules below allow the updater; otherwise throws.
        /// </summary>
        public static async Task<VacancyProcessingException> VerifyRecordForUpdate(VacancyProcessingException record)
        {
            List<Models.VacancyProcessingException> recordAtDB =
                await VacancyProcessingException(record.EntryID);
            if (recordAtDB == null || recordAtDB.Count != 1) throw new Exception("ROW NOT FOUND");
            bool sysRowVersionsAreEqual = recordAtDB[0].SysRowVersion == record.SysRowVersion;
            Models.VacancyProcessingException returnValue = recordAtDB[0];
            if (!sysRowVersionsAreEqual)
                throw new Exception("CRITICAL UPDATE CONSISTENCY ERROR: version mismatch, contact support, record was not updated after recent changes");
            // The comparisons are on nullable ints, so this block runs only when both ids are set
            // and differ.
            if (record.UpdatedBy != null && recordAtDB[0].CreatedBy != null && recordAtDB[0].CreatedBy != record.UpdatedBy)
            {
                // A matching Config row for the updater returns the stored row at once, skipping
                // the user and supplier checks.
                List<Models.Config> ss = await DTO.Config("select ConfigID from Config where ConfigID = " + record.UpdatedBy.Value.ToString() +
                    " and control = (select top 1 (control + '_permit_owner_edits') from config where ConfigName = 'SYS_ACTIVE')");
                if (ss != null && ss.Count > 0)
                {
                    return returnValue;
                }
                // The procedure receives the session user id, the session id through
                // SingleQuotesExceptNull, the creator id, then 1 and 1. Missing session values
                // default to the text null.
                List<Models.UserData> UserActiveCheck = await DTO.UserData("exec User_LoadByEntityFunctional " +
                   Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                   ", " + recordAtDB[0].CreatedBy.Value.ToString() + ", " + 1 + ", " + 1);
                // Only an active, undeleted first result triggers the supplier query; otherwise
                // the stored row is returned.
                if (UserActiveCheck != null && UserActiveCheck.Count > 0 && UserActiveCheck[0].IsActive && !UserActiveCheck[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select spl.supplier from MasterAgreement MA " +
                   "inner join supplier spl on spl.EntryID = MA.SupplierID " +
                   "inner join users u on u.EntryID = spl.UserID " +
                   "inner join Users_Owners uo on uo.CompanyID = u.CompanyID " +
                   "where uo.UserEntryID = " + record.UpdatedBy.Value.ToString() +
                   " AND MA.EntryID = " + recordAtDB[0].CreatedBy.Value.ToString() + "", false, "", "");
                    // Throws when the query gives no table, no rows, or a first cell equal to "1";
                    // any other first value lets the update proceed.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("OWNERSHIP ERROR: The Record that you are about to Update does not belong to you");
                    } 
                }
            }
            return returnValue;
        }

        #endregion

        #region VehicleOwnershipChangeProcessingException
        /// <summary>
        /// Builds five parallel strings in one pass, so each column lines up with its value and its
        /// assignment in the same position.
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeProcessingException>> Create(VehicleOwnershipChangeProcessingException record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Create);

            string fields = "";
            string conditions = "";
            string values = "";
            string token = "";
            string assignments = "";

            // VehicleOwnershipChangeFK, ExceptionTypeFK and DateRaised are the only columns added
            // to conditions, so they form the key filter.
            token = ErpWeb.Services.MyCode.Utils.valNull(record.VehicleOwnershipChangeFK.ToString(CultureInfo.InvariantCulture), true);
            conditions += " AND VehicleOwnershipChangeFK = " + token;
            values += ", " + token;
            fields += ", VehicleOwnershipChangeFK ";
            assignments += ", VehicleOwnershipChangeFK = " + token;

            token = ErpWeb.Services.MyCode.Utils.valNull( record.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            conditions += " AND ExceptionTypeFK = " + token;
            values += ", " + token;
            fields += ", ExceptionTypeFK ";
            assignments += ", ExceptionTypeFK = " + token;

            token = valNull(ToDateString(record.DateRaised));
            conditions += " AND DateRaised = " + token;
            values += ", " + token;
            fields += ", DateRaised";
            assignments += ", DateRaised = " + token;

            // From DateResolved onward, columns go into the value, field and assignment lists but
            // not into the key conditions.
            token = valNull(ToDateString(record.DateResolved));
            values += ", " + token;
            fields += ", DateResolved";
            assignments += ", DateResolved = " + token;

            token = valNull(record.ExceptionNotes);
            values += ", " + token;
            fields += ", ExceptionNotes";
            assignments += ", ExceptionNotes = " + token;

            token = valNull(record.ResolutionNotes);
            values += ", " + token;
            fields += ", ResolutionNotes";
            assignments += ", ResolutionNotes = " + token;

            token = valNull(record.CreatedBy.ToString(), true);
            values += ", " + token;
            fields += ", CreatedBy";
            assignments += ", CreatedBy = " + token;

            token = valNull(ToDateString(record.CreatedOn));
            values += ", " + token;
            fields += ", CreatedOn";
            assignments += ", CreatedOn = " + token;

            // UpdatedBy and UpdatedOn are always inserted as null, and SysCreatedEntryTime as 1,
            // whatever the record holds.
            token = "null";
            values += ", " + token;
            fields += ", UpdatedBy";
            assignments += ", UpdatedBy = " + token;

            token = "null";
            values += ", " + token;
            fields += ", UpdatedOn";
            assignments += ", UpdatedOn = " + token;

            token = "1";
            values += ", " + token;
            fields += ", SysCreatedEntryTime";
            assignments += ", SysCreatedEntryTime = " + token;

            // Substring(2) drops the leading ", " of each list, and Substring(5) drops the leading
            // " AND " of the conditions. For example, " AND VehicleOwnershipChangeFK = 3 AND ..."
            // becomes "VehicleOwnershipChangeFK = 3 AND ...".
            return DTO.VehicleOwnershipChangeProcessingException(
                await ErpWeb.Services.MyCode.Utils.I(
                "VehicleOwnershipChangeProcessingException",
                fields.Substring(2),
                values.Substring(2),
                assignments.Substring(2),
                conditions.Substring(5).Replace(", SysCreatedEntryTime", "")
            ));
        }
        #endregion
    }
}
