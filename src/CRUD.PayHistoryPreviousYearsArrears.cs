/*
 * Deletes, reads and updates PayHistoryPreviousYearsArrears rows in the partial CRUD class, taking
 * most query fragments and messages from OTWB.B. Reads pass query text to Utils.V and map the
 * result through DTO.PayHistoryPreviousYearsArrears. Update and delete both validate first and
 * then call GetCurrentPayHistoryPreviousYearsArrears, which re-reads the stored row and throws
 * unless the versions match and the updater passes the permission checks. Update then writes only
 * the columns whose formatted value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using OTWB = A.OTWB;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Deletes one row by EntryID and returns the int from Utils.M.
        /// </summary>
        public static async Task<int> DeletePayHistoryPreviousYearsArrears(PayHistoryPreviousYearsArrears item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);            

            string _Values = "", _V1 = "";

            // Called for its checks: it throws on a missing row, a version mismatch or a refused
            // permission, so nothing is deleted then.
            PayHistoryPreviousYearsArrears _CurrentRow = await GetCurrentPayHistoryPreviousYearsArrears(item);

            _V1 = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_V1)) _V1 = OTWB.B(1525);

            // Substring(5) below removes the first five characters of this text before it is used
            // as the condition.
            _Values += OTWB.B(1492638) + _V1;

            // Within the condition, one OTWB.B string is replaced by another before Utils.M runs.
            int _Result = await Utils.M(OTWB.B(2483532), _Values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return _Result;
        }
         

        /// <summary>
        /// Returns the first page using the default page number and page size.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> AllPayHistoryPreviousYearsArrears()
        {
            return DTO.PayHistoryPreviousYearsArrears(await Utils.V(ErpWeb.Services.Models.PayHistoryPreviousYearsArrears.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Passes the filter, page and page size unchanged to PayHistoryPreviousYearsArrears.ALL.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> PagedPayHistoryPreviousYearsArrears(string filter, int page,int pageSize)
        {
            return DTO.PayHistoryPreviousYearsArrears(await Utils.V(ErpWeb.Services.Models.PayHistoryPreviousYearsArrears.ALL(filter,page,pageSize)));
        }

        /// <summary>
        /// Each argument is either equal, after lowercasing, to the string from OTWB.B(1525) or
        /// must parse as int; otherwise it throws. The checks run in the order employee, pay item,
        /// year, month, so the first invalid argument decides the message.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> FilteredPayHistoryPreviousYearsArrears(string employeeFK, string payItemFK, string year, string month)
        {
            if (employeeFK.ToLower() != OTWB.B(1525) && !int.TryParse(employeeFK, out int _Parsed))
            {
                throw new Exception(OTWB.B(1521893));
            }

            if (payItemFK.ToLower() != OTWB.B(1525) && !int.TryParse(payItemFK, out _Parsed))
            {
                throw new Exception(OTWB.B(2033752));
            }

            if (year.ToLower() != OTWB.B(1525) && !int.TryParse(year, out _Parsed))
            {
                throw new Exception(OTWB.B(1636238));
            }

            if (month.ToLower() != OTWB.B(1525) && !int.TryParse(month, out _Parsed))
            {
                throw new Exception(OTWB.B(1636737));
            }

            // The validated arguments are concatenated in the order employee, pay item, year,
            // month between fixed OTWB.B fragments.
            return DTO.PayHistoryPreviousYearsArrears(await Utils.V(OTWB.B(2483753) + employeeFK + OTWB.B(2033452) + payItemFK + OTWB.B(1635938) + year + OTWB.B(1636479) + month));

        }

        /// <summary>
        /// Reads by EntryID; the id is formatted with the invariant culture.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrears(int entryID)
        {
            return DTO.PayHistoryPreviousYearsArrears(await Utils.V(OTWB.B(2483605) + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PayHistoryPreviousYearsArrears>> SearchPayHistoryPreviousYearsArrears(string key, string filter, int page, int pageSize, int option)
        {
            return DTO.PayHistoryPreviousYearsArrears(await Utils.V(ErpWeb.Services.Models.PayHistoryPreviousYearsArrears.ALL(filter, page, pageSize)));
        }

        /// <summary>
        /// Returns the stored row only after the count, version and permission checks pass; each
        /// failure throws.
        /// </summary>
        public static async Task<PayHistoryPreviousYearsArrears> GetCurrentPayHistoryPreviousYearsArrears(PayHistoryPreviousYearsArrears item)
        {           
            List<PayHistoryPreviousYearsArrears> _Rows = await PayHistoryPreviousYearsArrears(item.EntryID);
            // Exactly one row is required; none or several both throw.
            if (_Rows == null || _Rows.Count != 1)
                throw new Exception(OTWB.B(1492669));
            PayHistoryPreviousYearsArrears _CurrentRow = _Rows[0];
            // A SysRowVersion mismatch means the row changed since the caller read it.
            if (_CurrentRow.SysRowVersion != item.SysRowVersion)
                throw new Exception(OTWB.B(1492740));

            // The permission checks run only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (item.UpdatedBy != null && _CurrentRow.CreatedBy != null && _CurrentRow.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> _ShortNameEnabled = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A non-empty config result skips the user and permission checks; only an empty or
                // null result continues.
                if (_ShortNameEnabled == null || _ShortNameEnabled.Count == 0)
                {
                    var UserCreatedByGroups = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + _CurrentRow.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // The permission query runs only when the creator's user data is found, active
                    // and not deleted.
                    if (UserCreatedByGroups != null && UserCreatedByGroups.Count > 0 && UserCreatedByGroups[0].IsActive && !UserCreatedByGroups[0].IsDeleted)
                    {
                        DataTable _Result = await Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + _CurrentRow.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // A missing table, no rows, or a first cell equal to the OTWB.B(1534)
                        // string refuses the change.
                        if (_Result == null || _Result.Rows.Count == 0 || _Result.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                        _Result = null;
                    }
                    UserCreatedByGroups = null; 
                }
                _ShortNameEnabled = null;
            }

            return _CurrentRow;
        }


        /// <summary>
        /// Writes only the changed columns and returns the mapped rows from Utils.K, or null when
        /// nothing differs.
        /// </summary>
        public static async Task<List<PayHistoryPreviousYearsArrears>> UpdatePayHistoryPreviousYearsArrears(PayHistoryPreviousYearsArrears item)
        {           
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string _Query = "", _Values = "", _V1 = "", _V2 = "";
           
            // The stored row is the baseline that each incoming value is compared with below.
            PayHistoryPreviousYearsArrears _CurrentRow = await GetCurrentPayHistoryPreviousYearsArrears(item);
           
            _V1 = item.EntryID.ToString(CultureInfo.InvariantCulture);
            _V1 = Utils.valNull(_V1, true);
            // _Values holds only the EntryID condition, which becomes the WHERE part of the update
            // after Substring(5).
            _Values = _Values + OTWB.B(1492638) + _V1; 

            _V1 = item.EmployeeFK.ToString(CultureInfo.InvariantCulture);
            _V1 = Utils.valNull(_V1, true);


            _V2 = _CurrentRow.EmployeeFK.ToString(CultureInfo.InvariantCulture);
            _V2 = Utils.valNull(_V2, true);
            // Both sides pass through the same ToString and valNull, so a column is appended, with
            // its OTWB.B prefix, only when the formatted text differs.
            if (_V1 != _V2) _Query = _Query + OTWB.B(1521642) + _V1;

            _V1 = item.PayItemFK.ToString(CultureInfo.InvariantCulture);
            _V1 = Utils.valNull(_V1, true);


            _V2 = _CurrentRow.PayItemFK.ToString(CultureInfo.InvariantCulture);
            _V2 = Utils.valNull(_V2, true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(1547356) + _V1;

            // pYear and pMonth are compared and written like the other numeric columns.
            _V1 = item.pYear.ToString(CultureInfo.InvariantCulture);
            _V1 = Utils.valNull(_V1, true);


            _V2 = _CurrentRow.pYear.ToString(CultureInfo.InvariantCulture);
            _V2 = Utils.valNull(_V2, true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(1635980) + _V1;

            _V1 = item.pMonth.ToString(CultureInfo.InvariantCulture);
            _V1 = Utils.valNull(_V1, true);


            _V2 = _CurrentRow.pMonth.ToString(CultureInfo.InvariantCulture);
            _V2 = Utils.valNull(_V2, true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(1636525) + _V1;

            _V1 = item.Amount.ToString(CultureInfo.InvariantCulture);
            _V1 = Utils.valNull(_V1, true);


            _V2 = _CurrentRow.Amount.ToString(CultureInfo.InvariantCulture);
            _V2 = Utils.valNull(_V2, true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(1501474) + _V1;

            // Nullable keys use ToString without a culture before valNull.
            _V1 = Utils.valNull(item.CurrencyFK.ToString(), true);
            
            _V2 = Utils.valNull(_CurrentRow.CurrencyFK.ToString(), true);            
            if (_V1 != _V2) _Query = _Query + OTWB.B(1506558) + _V1;

            _V1 = Utils.valNull(item.CustomerBankAccountFK.ToString(), true);

            _V2 = Utils.valNull(_CurrentRow.CustomerBankAccountFK.ToString(), true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(1494491) + _V1;

            _V1 = Utils.valNull(item.DeductionBeneficiaryFK.ToString(), true);

            _V2 = Utils.valNull(_CurrentRow.DeductionBeneficiaryFK.ToString(), true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(2032084) + _V1;

            _V1 = Utils.valNull(item.DeductionBeneficiaryAccountFK.ToString(), true);

            _V2 = Utils.valNull(_CurrentRow.DeductionBeneficiaryAccountFK.ToString(), true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(2032370) + _V1;

            _V1 = Utils.valNull(item.PayItemDeductionBeneficiaryFK.ToString(), true);

            _V2 = Utils.valNull(_CurrentRow.PayItemDeductionBeneficiaryFK.ToString(), true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(2483379) + _V1;

            _V1 = Utils.valNull(item.PayItemScheduleFK.ToString(), true);

            _V2 = Utils.valNull(_CurrentRow.PayItemScheduleFK.ToString(), true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(2483487) + _V1;

            // UpdatedBy, UpdatedOn and IsDeleted count as ordinary columns and are written only
            // when they differ.
            _V1 = Utils.valNull(item.UpdatedBy.ToString(), true);

            _V2 = Utils.valNull(_CurrentRow.UpdatedBy.ToString(), true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(1492412) + _V1;

            _V1 = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            
            _V2 = Utils.valNull(Utils.ToDateString(_CurrentRow.UpdatedOn));           
            if (_V1 != _V2) _Query = _Query + OTWB.B(1492464) + _V1;

            _V1 = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            _V2 = Utils.valNull(_CurrentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_V1 != _V2) _Query = _Query + OTWB.B(1492516) + _V1;

            // No change means no database call and a null result instead of an empty list.
            if (_Query == "")
            {
                return null;
            }
            else
            {
                // Substring(2) drops the first two characters of the SET text, and one OTWB.B
                // string is replaced by another in the condition before Utils.K runs.
                return DTO.PayHistoryPreviousYearsArrears(await Utils.K(OTWB.B(2483532), _Query.Substring(2), _Values.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            }
        }
    }
}
