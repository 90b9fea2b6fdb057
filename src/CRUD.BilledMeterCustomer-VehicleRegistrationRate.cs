/*
 * Checks and reads BilledMeterCustomer rows and creates and updates VehicleRegistrationRate rows
 * as static members of the partial CRUD class. ID is the version and permission gate for a
 * BilledMeterCustomer: it reloads the row, compares SysRowVersion and, when another user edits,
 * checks a Config list, the session user and dbo.CanModifyEntryOf in turn. The BilledMeterCustomer
 * overloads build query text, pass it to Utils.V and convert the result with
 * DTO.BilledMeterCustomer. Create builds parallel column, value, SET and where strings for
 * Utils.I, while Update writes every editable column through Utils.K.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Data;
using System.Dynamic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not Element. It throws when the row is missing or duplicated,
        /// when SysRowVersion differs, or when dbo.CanModifyEntryOf gives no row or zero.
        /// </summary>
        public async static Task<BilledMeterCustomer> ID(BilledMeterCustomer Element)
        {
            var _Element = (await BilledMeterCustomer(Element.EntryID));
            if (_Element == null || _Element.Count != 1) throw new Exception("RECORD_NOT_PRESENT");
            var E = _Element[0];

            if (E.SysRowVersion != Element.SysRowVersion) throw new Exception("DATA_HAS_BEEN_MODIFIED");

            if (Element.UpdatedBy.HasValue && E.CreatedBy.HasValue && (E.CreatedBy.Value != Element.UpdatedBy.Value))
            {
                // ConfigValue is treated as a pipe-separated id list, and wrapping it in pipes
                // forces whole-id matches. For "3|17|42", "|3|17|42|" matches the pattern for 17
                // but not for 1.
                var Configs = await DTO.Config(
                    $"select * from Config where ConfigKey = 'CAN_HANDLE_BILLED_METERED_CUSTOMER_FROM_OTHERS_ENTRIES' " +
                    $" and '|' + ConfigValue + '|' like '%|{Element.UpdatedBy.Value}|%'");
                if (Configs != null && Configs.Count > 0)
                {
                    return E;
                }

                // If the session user is not found, or is inactive or deleted, the function check
                // is skipped and the row is returned.
                var Users = await DTO.UserData(
                    $"select ud.* from UserData ud with (nolock) inner join crudusers u on u.EmployeeFK = ud.EmployeeFK " +
                    $" where u.entryid = {Utils.GetSessionValue(Sessions.UserEntryID, Constants.EMPTY)} and u.sessionid = '{Utils.GetSessionValue(Sessions.SessionID, Constants.EMPTY)}' " +
                    $" and ud.AssignedCustomerFK = {E.CreatedBy.Value} and ud.IsActive = 1 and u.IsActive = 1");

                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Allowed = await Utils.GetDTAsync(
                        $"select dbo.CanModifyEntryOf({Element.UpdatedBy.Value}, {E.CreatedBy.Value})", false, "", "");

                    // The first cell is compared to Constants.ZERO as text. A null table or an
                    // empty table also throws.
                    if (Allowed == null || Allowed.Rows.Count == 0 || Allowed.Rows[0][0].ToString() == Constants.ZERO)
                    {
                        throw new Exception("YOUR_ACCESS_RIGHTS_WONT_ALLOW_TO_EDIT_DATA_ENTRY_DONE_BY_OTHER_COMPANIES");
                    }
                }
            }

            return E;
        }

        public async static Task<List<BilledMeterCustomer>> BilledMeterCustomer()
        {
            return DTO.BilledMeterCustomer(await Utils.V(Models.BilledMeterCustomer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The invariant culture keeps the id as plain digits in the query text.
        /// </summary>
        public async static Task<List<BilledMeterCustomer>> BilledMeterCustomer(int EntryID)
        {
            return DTO.BilledMeterCustomer(await Utils.V(" select * from BilledMeterCustomer where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// An argument equal to Constants.EMPTY after lowercasing skips validation and is passed
        /// through as is. Otherwise the user id must parse as an integer and the date as a
        /// DateTime. Only a real date is wrapped in quotes, and a null argument throws at ToLower.
        /// </summary>
        public async static Task<List<BilledMeterCustomer>> BilledMeterCustomer(string UserEntryID, string OnDate)
        {
            if (UserEntryID.ToLower() != Constants.EMPTY && !int.TryParse(UserEntryID, out _))
            {
                throw new Exception("INVALID_USER_ENTRY_ID");
            }

            if (OnDate.ToLower() != Constants.EMPTY && !DateTime.TryParse(OnDate, out _))
            {
                throw new Exception("INVALID_DATE");
            }

            return DTO.BilledMeterCustomer(
                    await
                    Utils.V(" BilledMeterCustomer_CancelledByUser " + UserEntryID + " , " + (OnDate.ToLower() == Constants.EMPTY ? OnDate : "'" + OnDate + "'"))
                );
        }

        public async static Task<List<BilledMeterCustomer>> BilledMeterCustomer(string Search, int Page, int PerPage)
        {
            return DTO.BilledMeterCustomer(await Utils.V(Models.BilledMeterCustomer.ALL(Search, Page, PerPage)));
        }

        /// <summary>
        /// Single quotes in the company code are doubled, so "O'Neil" becomes 'O''Neil', and a null
        /// code yields ''. The code and the transactor id are appended after ALL's text as two
        /// extra comma-separated values.
        /// </summary>
        public async static Task<List<BilledMeterCustomer>> BilledMeterCustomer(string Search, string CompanyCode, int TransactorEntryFK, int Page, int PerPage)
        {
            return DTO.BilledMeterCustomer(
                    await
                    Utils.V(Models.BilledMeterCustomer.ALL(Search, Page, PerPage) + " , '" + CompanyCode?.Replace("'", "''") + "' , " + TransactorEntryFK.ToString(CultureInfo.InvariantCulture))
                );
        }

        /// <summary>
        /// The condition text is appended verbatim, so IsFilterCondition is the only gate on it.
        /// </summary>
        public async static Task<List<BilledMeterCustomer>> BilledMeterCustomer(string Search, int Page, int PerPage, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.BilledMeterCustomer(await Utils.V(Models.BilledMeterCustomer.ALL(Search, Page, PerPage) + Condition));
        }

        /// <summary>
        /// RegisterCompanyFK, VehicleModelFK, DateStarted and DateEnded form the match condition,
        /// while Amount, BillItemFK and the audit columns are only inserted or set. Each fragment
        /// starts with a separator that Substring removes before the call.
        /// </summary>
        public async static Task<List<VehicleRegistrationRate>> Create(VehicleRegistrationRate Element)
        {
            await BusinessLogic.ValidateBeforePost(Element, Utils.CrudAction.Create);

            string COLUMNS = "",
                WHERE = "",
                VALUE = "",
                VALUES = "",
                SET = "";

            VALUE = Utils.valNull(Element.RegisterCompanyFK.ToString(CultureInfo.InvariantCulture), true);
            WHERE += " and RegisterCompanyFK = " + VALUE;
            VALUES += ", " + VALUE;
            COLUMNS += ", RegisterCompanyFK";
            SET += ", RegisterCompanyFK = " + VALUE;

            VALUE = Utils.valNull(Element.VehicleModelFK.ToString(CultureInfo.InvariantCulture), true);
            WHERE += " and VehicleModelFK = " + VALUE;
            VALUES += ", " + VALUE;
            COLUMNS += ", VehicleModelFK";
            SET += ", VehicleModelFK = " + VALUE;

            VALUE = Utils.valNull(Element.Amount.ToString(CultureInfo.InvariantCulture), true);
            VALUES += ", " + VALUE;
            COLUMNS += ", Amount";
            SET += ", Amount = " + VALUE;

            VALUE = Utils.valNull(Utils.ToDateString(Element.DateStarted));
            WHERE += " and DateStarted = " + VALUE;
            VALUES += ", " + VALUE;
            COLUMNS += ", DateStarted";
            SET += ", DateStarted = " + VALUE;

            VALUE = Utils.valNull(Utils.ToDateString(Element.DateEnded));
            WHERE += " and DateEnded = " + VALUE;
            VALUES += ", " + VALUE;
            COLUMNS += ", DateEnded";
            SET += ", DateEnded = " + VALUE;

            VALUE = Utils.valNull(Element.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            VALUES += ", " + VALUE;
            COLUMNS += ", BillItemFK";
            SET += ", BillItemFK = " + VALUE;

            VALUE = Utils.valNull(Element.CreatedBy.ToString(), true);
            VALUES += ", " + VALUE;
            COLUMNS += ", CreatedBy";
            SET += ", CreatedBy = " + VALUE;

            VALUE = Utils.valNull(Utils.ToDateString(Element.CreatedOn));
            VALUES += ", " + VALUE;
            COLUMNS += ", CreatedOn";
            SET += ", CreatedOn = " + VALUE;

            // A new rate starts with Constants.EMPTY for UpdatedBy and UpdatedOn and
            // Constants.ZERO for IsDeleted, whatever Element holds.
            VALUE = Constants.EMPTY;
            VALUES += ", " + VALUE;
            COLUMNS += ", UpdatedBy";
            SET += ", UpdatedBy = " + VALUE;

            VALUE = Constants.EMPTY;
            VALUES += ", " + VALUE;
            COLUMNS += ", UpdatedOn";
            SET += ", UpdatedOn = " + VALUE;

            VALUE = Constants.ZERO;
            VALUES += ", " + VALUE;
            COLUMNS += ", IsDeleted";
            SET += ", IsDeleted = " + VALUE;

            // Substring(5) removes the leading " and ". Any condition whose value renders as
            // lowercase null, such as "DateEnded = null", becomes "DateEnded is null".
            return
                DTO.VehicleRegistrationRate(
                    await Utils.I(
                nameof(VehicleRegistrationRate),
                COLUMNS.Substring(2), VALUES.Substring(2), SET.Substring(2), WHERE.Substring(5).Replace("= null", "is null"))
            );
        }

        /// <summary>
        /// Unlike BilledMeterClass Edit, every editable column is written whether or not it
        /// changed. CreatedBy, CreatedOn and IsDeleted are never touched here.
        /// </summary>
        public async static Task<List<VehicleRegistrationRate>> Update(VehicleRegistrationRate Element)
        {
            await BusinessLogic.ValidateBeforePost(Element, Utils.CrudAction.Modify);

            // The lookup is awaited before the SET text is built, so it runs between validation
            // and the update.
            VehicleRegistrationRate E = (await VehicleRegistrationRate(Element));

            // UpdatedBy comes from the session's user id rather than Element, and UpdatedOn is the
            // server's DateTime.Now. Substring(1) later drops the leading comma.
            string SET = ",RegisterCompanyFK = " + Utils.valNull(Element.RegisterCompanyFK.ToString(), true) +
                            ",VehicleModelFK = " + Utils.valNull(Element.VehicleModelFK.ToString(), true) +
                            ",Amount = " + Utils.valNull(Element.Amount.ToString(CultureInfo.InvariantCulture), true) +
                            ",DateStarted = " + Utils.valNull(Utils.ToDateString(Element.DateStarted)) +
                            ",DateEnded = " + Utils.valNull(Utils.ToDateString(Element.DateEnded)) +
                            ",BillItemFK = " + Utils.valNull(Element.BillItemFK.ToString(), true) +
                            ",UpdatedBy = " + Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID, Constants.EMPTY), true) +
                            ",UpdatedOn = " + Utils.valNull(Utils.ToDateString(DateTime.Now))
                            ;


            // Only EntryID limits the update, so no version check happens here beyond what the
            // lookup above does.
            return
                DTO.VehicleRegistrationRate(
                    await Utils.K(
                        nameof(VehicleRegistrationRate),
                        SET.Substring(1),
                        "EntryID = " + Element.EntryID.ToString(CultureInfo.InvariantCulture))
            );
        }
    }
}
