/*
 * Covers two tables. For vehicle inspection frequencies, several overloads build SQL text and map
 * the result through DTO.VehicleInspectionFrequency; the text comes from the shared ALL paging
 * query, a single-key lookup, a list procedure call with checked arguments, or extra filter text.
 * VehicleInspectionFrequencyDeleteRestore reloads a frequency by EntryID, checks its row version
 * and the rule for acting on another user's entry, and returns the stored row.
 * VehicleInspectionPaymentsAdd builds a payment's column list, value list, update list and
 * matching conditions in step and passes all four to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VehicleInspectionFrequency

        /// <summary>
        /// Uses an empty filter with the default page number and page size.
        /// </summary>
        public async static Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleInspectionFrequency.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleInspectionFrequency(dr);
        }
        public async static Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency(int Entry_id)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM [VehicleInspectionFrequency] WHERE [VehicleInspectionFrequency].[EntryID] = " + Entry_id.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInspectionFrequency(dr);
        }

        public async static Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency(string EntryID = "*", string RowsFrom = "*", string RowsTo = "*", string Active = "*", string Deleted = "*", string OrderBy = "*")
        {
            // "*" means no value and is passed through as it is. Every other value must parse as
            // an int, or the call fails with a message naming the parameter. For example, EntryID
            // "15" passes, "*" passes, and "abc" throws "EntryID is not a number.".
            if (EntryID.ToLower() != "*" && !int.TryParse(EntryID, out int outEntryID))
            {
                throw new Exception("EntryID is not a number.");
            }

            if (RowsFrom.ToLower() != "*" && !int.TryParse(RowsFrom, out int outRowsFrom))
            {
                throw new Exception("RowsFrom is not a number.");
            }

            if (RowsTo.ToLower() != "*" && !int.TryParse(RowsTo, out int outRowsTo))
            {
                throw new Exception("RowsTo is not a number.");
            }

            if (Active.ToLower() != "*" && !int.TryParse(Active, out int intActive))
            {
                throw new Exception("Active is not a number.");
            }

            if (Deleted.ToLower() != "*" && !int.TryParse(Deleted, out int intDeleted))
            {
                throw new Exception("Deleted is not a number.");
            }

            if (OrderBy.ToLower() != "*" && !int.TryParse(OrderBy, out int intOrderBy))
            {
                throw new Exception("OrderBy is not a number.");
            }

            // Each argument, whether "*" or a number, is wrapped in single quotes, such as
            // @EntryID = '15', @RowsFrom = '*'. The checks above limit each value to "*" or text
            // that parses as an int.
            SqlDataReader dr = await Utils.V("EXEC [VehicleInspectionFrequency_List] @EntryID = '" + EntryID + "', @RowsFrom = '" + RowsFrom + "', @RowsTo = '" + RowsTo + "', @Active = '" + Active + "', @Deleted = '" + Deleted + "', @OrderBy = '" + OrderBy + "'");
            return DTO.VehicleInspectionFrequency(dr);
        }

        public async static Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency(string Where, int RowsFrom, int RowsTo)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleInspectionFrequency.ALL(Where, RowsFrom, RowsTo));
            return DTO.VehicleInspectionFrequency(dr);
        }

        public async static Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency(string Where, string Column, int Value, int RowsFrom, int RowsTo)
        {
            // A null Column becomes an empty name, and any ] in it is doubled so the name stays
            // inside the brackets: "a]b" becomes [a]]b]. Value is formatted invariantly.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleInspectionFrequency.ALL(Where, RowsFrom, RowsTo) + " AND [" + (Column ?? "").Replace("]", "]]") + "] = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleInspectionFrequency(dr);
        }

        public async static Task<List<VehicleInspectionFrequency>> VehicleInspectionFrequency(string Where, int RowsFrom, int RowsTo, string Extra)
        {
            // Extra is appended directly after the ALL text, so it must pass IsFilterCondition
            // first.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleInspectionFrequency.ALL(Where, RowsFrom, RowsTo) + Extra);
            return DTO.VehicleInspectionFrequency(dr);
        }

        public async static Task<VehicleInspectionFrequency> VehicleInspectionFrequencyDeleteRestore(VehicleInspectionFrequency r)
        {
            // The checks run in a set order: exactly one stored row, then a matching row version,
            // then the ownership rule.
            List<VehicleInspectionFrequency> s = await VehicleInspectionFrequency(r.EntryID);

            if (s == null || s.Count != 1) throw new Exception("The entry was not found.");
            VehicleInspectionFrequency OldVersion = s[0];

            if (OldVersion.SysRowVersion != r.SysRowVersion) throw new Exception("The entry was changed by another user.");

            // Ownership checks run only when both ids are known and differ; otherwise the
            // row-version check is the only gate.
            if (r.UpdatedBy != null && OldVersion.CreatedBy != null && OldVersion.CreatedBy.Value != r.UpdatedBy.Value)
            {
                // A config row returned for this user allows the action outright. Only when none
                // is found are the creator's user row and the explicit permission checked.
                List<Config> Configs = await DTO.Config("where IsSecurity=1 and [Key]='Allow User To Delete Or Restore Others Items' and UserFk=" + r.UpdatedBy.Value.ToString() + "");
                if (Configs == null || Configs.Count == 0)
                {
                    List<UserData> UserDatas = await DTO.UserData("where [UserData].EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and [UserData].SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "' and [UserData].UserID=" + OldVersion.CreatedBy.Value.ToString() + " and [UserData].IsActive = " + 1.ToString() + " and [UserData].IsDeleted = " + 0.ToString());
                    // If the creator's user row is missing, inactive or deleted, no further check
                    // is made and the stored row is returned.
                    if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                    {
                        // The query yields 0 when an active permission row links this user to the
                        // creator, and 1 otherwise. A 1, or a missing result, refuses the action.
                        DataTable Dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select Case when Exists(Select EntryID from UserData where IsSecurity=1 and [Key]='Allow User To Delete Or Restore Others Items' and UserFK = " + r.UpdatedBy.Value.ToString() + " and Value = " + OldVersion.CreatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0) Then 0 Else 1 End as NotAllowed", false, "", "");
                        if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You are not allowed to delete or restore this entry.");
                        }
                    }
                }
            }

            return OldVersion;
        }

        #endregion  VehicleInspectionFrequency

        #region VehicleInspectionPayments

        /// <summary>
        /// Four strings are built in step for each field. Columns and Values list the insert
        /// columns and values, and Updates holds the column = value pairs. Conditions holds only
        /// the matches on VehicleInspectionFK and TransDate.
        /// </summary>
        public async static Task<List<VehicleInspectionPayments>> VehicleInspectionPaymentsAdd(VehicleInspectionPayments r)
        {
            string Columns = "";
            string Conditions = "";
            string Value = "";
            string Values = "";
            string Updates = "";

            // Each list segment starts with ", " or " AND ", so the leading separator can be cut
            // off once at the end.
            Value = Utils.valNull(r.VehicleInspectionFK.ToString(CultureInfo.InvariantCulture), true);
            Conditions += " AND [VehicleInspectionFK] = " + Value;
            Values += ", " + Value;
            Columns += ", [VehicleInspectionFK]";
            Updates += ", [VehicleInspectionFK] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(r.TransDate));
            Conditions += " AND [TransDate] = " + Value;
            Values += ", " + Value;
            Columns += ", [TransDate]";
            Updates += ", [TransDate] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(r.ValueDate));
            Values += ", " + Value;
            Columns += ", [ValueDate]";
            Updates += ", [ValueDate] = " + Value;

            Value = Utils.valNull(r.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + Value;
            Columns += ", [BankAccountFK]";
            Updates += ", [BankAccountFK] = " + Value;

            Value = Utils.valNull(r.Amount.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + Value;
            Columns += ", [Amount]";
            Updates += ", [Amount] = " + Value;

            Value = Utils.valNull(r.PaymentRef);
            Values += ", " + Value;
            Columns += ", [PaymentRef]";
            Updates += ", [PaymentRef] = " + Value;

            Value = Utils.valNull(r.ReceiptRef);
            Values += ", " + Value;
            Columns += ", [ReceiptRef]";
            Updates += ", [ReceiptRef] = " + Value;

            Value = Utils.valNull(r.CurrencyFK.ToString(), true);
            Values += ", " + Value;
            Columns += ", [CurrencyFK]";
            Updates += ", [CurrencyFK] = " + Value;

            Value = Utils.valNull(r.PaidBy.ToString(), true);
            Values += ", " + Value;
            Columns += ", [PaidBy]";
            Updates += ", [PaidBy] = " + Value;

            Value = Utils.valNull(r.CreatedBy.ToString(), true);
            Values += ", " + Value;
            Columns += ", [CreatedBy]";
            Updates += ", [CreatedBy] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(r.CreatedOn));
            Values += ", " + Value;
            Columns += ", [CreatedOn]";
            Updates += ", [CreatedOn] = " + Value;

            // These flags are not taken from r: every added row starts as not deleted, not voided
            // and active.
            Value = "0";
            Values += ", " + Value;
            Columns += ", [IsDeleted]";
            Updates += ", [IsDeleted] = " + Value;

            Value = "0";
            Values += ", " + Value;
            Columns += ", [IsVoided]";
            Updates += ", [IsVoided] = " + Value;

            Value = "1";
            Values += ", " + Value;
            Columns += ", [IsActive]";
            Updates += ", [IsActive] = " + Value;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
            // Replacing "= NULL" with "IS NULL" makes a value written as NULL match, because =
            // NULL is never true in SQL. For example, " AND [VehicleInspectionFK] = 3 AND
            // [TransDate] = NULL" becomes "[VehicleInspectionFK] = 3 AND [TransDate] IS NULL".
            SqlDataReader dr = await Utils.I("VehicleInspectionPayments", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Conditions.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.VehicleInspectionPayments(dr);
        }

        #endregion  VehicleInspectionPayments

    }
}
