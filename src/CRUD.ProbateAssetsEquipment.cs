/*
 * Reads, checks and creates probate equipment data by building SQL text and turning the resulting
 * reader into typed lists through DTO. The read overloads either run the
 * ProbateAssetsEquipmentList procedure, or take the query text from ProbateAssetsEquipment.ALL and
 * add a sort or filter to it. ProbateAssetsEquipmentCheckBeforeUpdate loads the stored row by
 * EntryID, compares row versions, and then decides whether a user who did not create the record
 * may change it. The distribution create method validates through BusinessLogic and then builds
 * parallel column, value, update and match fragments for Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

// CREAD - Create, Read, Update and Delete

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row that an update should be compared against. It throws if the row
        /// is missing, if its version has moved on, or if the updating user lacks edit rights over
        /// the creator's records.
        /// </summary>
        public static async Task<ProbateAssetsEquipment> ProbateAssetsEquipmentCheckBeforeUpdate(ProbateAssetsEquipment Record)
        {
            try
            {
                List<ProbateAssetsEquipment> Existing = await ProbateAssetsEquipment(Record.EntryID);

                // Zero rows and more than one row both count as not found, so the lookup by
                // EntryID must match exactly one row.
                if (Existing == null || Existing.Count != 1)
                    throw new Exception("The record was not found.");

                ProbateAssetsEquipment Current = Existing[0];

                // This is an optimistic concurrency check. If someone saved the row after this
                // caller read it, the stored SysRowVersion no longer matches the one sent back,
                // and the update is refused.
                if (!(Current.SysRowVersion == Record.SysRowVersion))
                    throw new Exception("The record has been changed by another user.");

                // Ownership checks run only when both user ids are known and they differ. An
                // update by the creator, or one with no UpdatedBy, skips straight to returning
                // Current.
                if (Record.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Record.UpdatedBy.Value)
                {
                    // Any active Config row for the updating user ends the check early and allows
                    // the update, without looking at the creator.
                    List<Config> Configs = await DTO.Config("WHERE Config.UserFK=" + Record.UpdatedBy.Value.ToString() + " AND Config.IsActive=1");

                    if (Configs != null && Configs.Count > 0)
                        return Current;

                    // Looks up the creator's user record for the current session, asking for page
                    // 1 with one record. Missing session values are sent as the text null.
                    List<UserData> Users = await DTO.UserData("?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                                                               "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") +
                                                               "&EntryID=" + Current.CreatedBy.Value.ToString() +
                                                               "&CurrentPage=" + 1.ToString() +
                                                               "&RecordsPerPage=" + 1.ToString());

                    // The permission function is consulted only when the creator exists and is
                    // active and not deleted. If the creator is not found, inactive or deleted,
                    // the update is allowed.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        DataTable Permission = await Utils.GetDTAsync("SELECT dbo.CanEditRecordsOf(" + Record.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ")", false, "", "");

                        // A null table, an empty table or a scalar of "0" all deny the update. Any
                        // other value lets it through.
                        if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                            throw new Exception("You are not allowed to update a record created by another user.");
                    }
                }

                return Current;
            }
            catch (Exception)
            {
                throw;
            }
        }

        // GET - Read

        public static async Task<List<ProbateAssetsEquipment>> ProbateAssetsEquipment()
        {
            try
            {
                // Returns the first default page with no IsActive filter, since an empty string is
                // passed to ALL.
                return DTO.ProbateAssetsEquipment(await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<ProbateAssetsEquipment>> ProbateAssetsEquipment(int EntryID)
        {
            try
            {
                // Formatting with the invariant culture keeps the id as plain digits, for example
                // 42, whatever the server culture.
                return DTO.ProbateAssetsEquipment(await Utils.V($"SELECT * FROM ProbateAssetsEquipment WHERE ProbateAssetsEquipment.EntryID={EntryID.ToString(CultureInfo.InvariantCulture)}"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<ProbateAssetsEquipment>> ProbateAssetsEquipment(string IsActive, string CurrentPage, string RecordsPerPage)
        {
            try
            {
                int ParsedValue;

                // Each argument must be the literal null (any case) or text that int.TryParse
                // accepts. A null reference throws from ToLower before any check runs.
                if (IsActive.ToLower() != "null" && !int.TryParse(IsActive, out ParsedValue))
                    throw new Exception("IsActive must be a number.");

                if (CurrentPage.ToLower() != "null" && !int.TryParse(CurrentPage, out ParsedValue))
                    throw new Exception("CurrentPage must be a number.");

                if (RecordsPerPage.ToLower() != "null" && !int.TryParse(RecordsPerPage, out ParsedValue))
                    throw new Exception("RecordsPerPage must be a number.");

                // Arguments go into the EXEC text exactly as given, so the word null becomes a SQL
                // NULL parameter. For example, "1", "null" and "20" give "EXEC
                // ProbateAssetsEquipmentList @IsActive=1, @CurrentPage=null, @RecordsPerPage=20".
                return DTO.ProbateAssetsEquipment(await Utils.V("EXEC ProbateAssetsEquipmentList @IsActive=" + IsActive + ", @CurrentPage=" + CurrentPage + ", @RecordsPerPage=" + RecordsPerPage));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<ProbateAssetsEquipment>> ProbateAssetsEquipment(string IsActive, int CurrentPage, int RecordsPerPage)
        {
            try
            {
                // Same as the string-paging overload, but takes its SQL from ALL instead of the
                // stored procedure.
                return DTO.ProbateAssetsEquipment(await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipment.ALL(IsActive, CurrentPage, RecordsPerPage)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<ProbateAssetsEquipment>> ProbateAssetsEquipment(string IsActive, string SortExpression, int SortOrderInt, int CurrentPage, int RecordsPerPage)
        {
            try
            {
                // Keeps only word characters, dots and square brackets, so spaces and commas
                // vanish. For example, "Equipment.Name, Id" becomes "Equipment.NameId", and a null
                // becomes an empty string.
                string SafeSortExpression = Regex.Replace(SortExpression ?? "", @"[^\w\.\[\]]", "");

                // The sort integer is appended in invariant form right after the column. The text
                // from ALL must therefore be able to take an ORDER BY clause at its end.
                return DTO.ProbateAssetsEquipment(await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipment.ALL(IsActive, CurrentPage, RecordsPerPage) + $" ORDER BY {SafeSortExpression} {SortOrderInt.ToString(CultureInfo.InvariantCulture)}"));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<ProbateAssetsEquipment>> ProbateAssetsEquipmentSearch(string IsActive, int CurrentPage, int RecordsPerPage, string WHERE)
        {
            // The filter is checked before the try block. A condition rejected by
            // IsFilterCondition throws here without touching the database.
            if (!IsFilterCondition(WHERE)) throw new Exception("Invalid filter");
            try
            {
                return DTO.ProbateAssetsEquipment(await Utils.V(ErpWeb.Services.Models.ProbateAssetsEquipment.ALL(IsActive, CurrentPage, RecordsPerPage) + WHERE));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates a distribution row after ValidateBeforePost succeeds. Only the two foreign keys
        /// go into the match condition, while every field goes into the column, value and update
        /// lists.
        /// </summary>
        public static async Task<List<ProbateAssetsEquipmentDistribution>> ProbateAssetsEquipmentDistribution(ProbateAssetsEquipmentDistribution ProbateAssetsEquipmentDistribution)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(ProbateAssetsEquipmentDistribution, Utils.CrudAction.Create);

                // Each fragment grows with a leading separator: ", " for the lists and " AND " for
                // WhereStr. The separators are trimmed off when the call is made.
                string Columns = "";
                string WhereStr = "";
                string Values = "";
                string UpdateStr = "";

                // keep this block here, it is required for update
                string ValueTemp = "";

                // Invariant formatting keeps numbers culture-neutral, so an AmountDue of 1234.5 is
                // written as 1234.5 and never as 1234,5.
                ValueTemp = Utils.valNull(ProbateAssetsEquipmentDistribution.ProbateAssetsEquipmentFK.ToString(CultureInfo.InvariantCulture), true);
                WhereStr = WhereStr + $" AND {nameof(ProbateAssetsEquipmentDistribution.ProbateAssetsEquipmentFK)}=" + ValueTemp;
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.ProbateAssetsEquipmentFK)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.ProbateAssetsEquipmentFK)} = {ValueTemp}";

                ValueTemp = Utils.valNull(ProbateAssetsEquipmentDistribution.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
                WhereStr = WhereStr + $" AND {nameof(ProbateAssetsEquipmentDistribution.ProbateRelativesFK)}=" + ValueTemp;
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.ProbateRelativesFK)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.ProbateRelativesFK)} = {ValueTemp}";

                ValueTemp = Utils.valNull(ProbateAssetsEquipmentDistribution.AmountDue.ToString(CultureInfo.InvariantCulture), true);
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.AmountDue)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.AmountDue)} = {ValueTemp}";

                ValueTemp = Utils.valNull(ProbateAssetsEquipmentDistribution.CreatedBy.ToString(), true);
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.CreatedBy)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.CreatedBy)} = {ValueTemp}";

                ValueTemp = Utils.valNull(Utils.ToDateString(ProbateAssetsEquipmentDistribution.CreatedOn));
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.CreatedOn)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.CreatedOn)} = {ValueTemp}";

                // New rows are always stored as active and not deleted, whatever the incoming
                // object holds.
                ValueTemp = "1";
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.IsActive)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.IsActive)} = {ValueTemp}";

                ValueTemp = "0";
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.IsDeleted)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.IsDeleted)} = {ValueTemp}";

                // NEWID() is sent as SQL text, so SQL Server generates a fresh GUID for
                // SysRowVersion, both on insert and in the update list.
                ValueTemp = "NEWID()";
                Values = Values + $", {ValueTemp}";
                Columns += $", {nameof(ProbateAssetsEquipmentDistribution.SysRowVersion)}";
                UpdateStr += $", {nameof(ProbateAssetsEquipmentDistribution.SysRowVersion)} = {ValueTemp}";

                // Substring(2) removes the leading ", " from the three lists, and Substring(5)
                // removes the leading " AND " from the match condition.
                return DTO.ProbateAssetsEquipmentDistribution(await Utils.I(Utils.PostObj.ProbateAssetsEquipmentDistribution(),
                                                               Columns.Substring(2), Values.Substring(2), UpdateStr.Substring(2),
                                                               WhereStr.Substring(5).Replace(",", "='1'")));
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
