/*
 * Updates, deletes and reads JobAirfare rows. UPDATE and DELETE each validate through
 * BusinessLogic, then call CurrentRow, which re-reads the record by EntryID and throws on a
 * missing row, a changed SysRowVersion or a failed user check. UPDATE builds a where condition in
 * EE and a change list in D from fields whose rendered text differs, and calls Utils.K only when D
 * is non-empty. DELETE calls Utils.M with an EntryID condition. The read helpers pass query text
 * to Utils.V and map the result with DTO.JobAirfare.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.Models.DTO;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation with the Edit action comes first. CurrentRow then throws before any text is
        /// built if the row is gone, changed or not editable by this user.
        /// </summary>
        public static async Task<List<JobAirfare>> UPDATE(JobAirfare row)
        {
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Edit);

            var currentRow = await CurrentRow(row);
            var EE = "";  //Where Statement
            var D = "";   //ChangeLog Details
            var D1 = "";  //Field New Value
            var D2 = "";  //Field Current Value

            // EE receives " AND EntryID = n", the only condition used to locate the row.
            D1 = valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true);

            EE += " AND EntryID = " + D1;

            // Each field is rendered through valNull for both the posted and the stored row, and a
            // change is detected by comparing those strings, not the raw values.
            D1 = valNull(row.JobFK.ToString(CultureInfo.InvariantCulture), true);
            D2 = valNull(currentRow.JobFK.ToString(CultureInfo.InvariantCulture), true);
            // A change appends "<tr><td>Name</td><td>" and the new value to D. Example: AirlineFK
            // stored as 5 and posted as 7 adds an entry naming AirlineFK followed by the valNull
            // text of 7.
            if (D1 != D2) D += @"<tr><td>JobFK</td><td>" + D1;

            D1 = valNull(row.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            D2 = valNull(currentRow.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (D1 != D2) D += @"<tr><td>NoncorporateFK</td><td>" + D1;

            D1 = valNull(row.AirlineFK.ToString(CultureInfo.InvariantCulture), true);
            D2 = valNull(currentRow.AirlineFK.ToString(CultureInfo.InvariantCulture), true);
            if (D1 != D2) D += @"<tr><td>AirlineFK</td><td>" + D1;

            D1 = valNull(row.StartLocationFK.ToString(CultureInfo.InvariantCulture), true);
            D2 = valNull(currentRow.StartLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (D1 != D2) D += @"<tr><td>StartLocationFK</td><td>" + D1;

            D1 = valNull(row.EndLocationFK.ToString(CultureInfo.InvariantCulture), true);
            D2 = valNull(currentRow.EndLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (D1 != D2) D += @"<tr><td>EndLocationFK</td><td>" + D1;

            D1 = valNull(row.Amount.ToString(CultureInfo.InvariantCulture), true);
            D2 = valNull(currentRow.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (D1 != D2) D += @"<tr><td>Amount</td><td>" + D1;

            D1 = valNull(row.CurrencyFK.ToString(), true);
            D2 = valNull(currentRow.CurrencyFK.ToString(), true);
            if (D1 != D2) D += @"<tr><td>CurrencyFK</td><td>" + D1;

            D1 = valNull(ToDateString(row.TransDate));
            D2 = valNull(ToDateString(currentRow.TransDate));
            if (D1 != D2) D += @"<tr><td>TransDate</td><td>" + D1;

            D1 = valNull(row.Reference);
            D2 = valNull(currentRow.Reference);
            if (D1 != D2) D += @"<tr><td>Reference</td><td>" + D1;

            D1 = valNull(row.Notes);
            D2 = valNull(currentRow.Notes);
            if (D1 != D2) D += @"<tr><td>Notes</td><td>" + D1;

            D1 = valNull(row.UpdatedBy.ToString(), true);
            D2 = valNull(currentRow.UpdatedBy.ToString(), true);
            if (D1 != D2) D += @"<tr><td>UpdatedBy</td><td>" + D1;

            D1 = valNull(ToDateString(row.UpdatedOn));
            D2 = valNull(ToDateString(currentRow.UpdatedOn));
            if (D1 != D2) D += @"<tr><td>UpdatedOn</td><td>" + D1;

            D1 = valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            D2 = valNull(currentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (D1 != D2) D += @"<tr><td>IsDeleted</td><td>" + D1;

            D1 = valNull(row.CostAllocation.ToString(), true);
            D2 = valNull(currentRow.CostAllocation.ToString(), true);
            if (D1 != D2) D += @"<tr><td>CostAllocation</td><td>" + D1;

            D1 = valNull(row.ItemCount.ToString(), true);
            D2 = valNull(currentRow.ItemCount.ToString(), true);
            if (D1 != D2) D += @"<tr><td>ItemCount</td><td>" + D1;


            #region Boiled Plate
            // When no field differs, D stays empty and nothing is sent.
            if (D != "")
            {
                var table = "JobAirfare";
                // EE without its leading " AND " becomes the condition.
                return DTO.JobAirfare(await ((Utils.K(table, (D.Substring(2)), EE.Substring(5).Replace("WHERE AND", "WHERE ")))));
            }

            #endregion


            // Returns null, not an empty list, when there is nothing to update, so callers must
            // test for null.
            return null;
        }

        /// <summary>
        /// Validates with the Delete action, then runs CurrentRow so the same existence, version
        /// and user checks guard deletion.
        /// </summary>
        public static async Task<int> DELETE(JobAirfare row)
        {
            await BusinessLogic.ValidateBeforePost(row, MyCode.Utils.CrudAction.Delete);

            #region Boiled Plate
            var currentRow = await CurrentRow(row);
            var D = ""; //Where Statement
            var D2 = "";  //Field Current Value

            // The where text is built from EntryID alone.
            D2 = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(D2)) D2 = "(No EntryID)";

            D += " AND EntryID = " + D2;
            #endregion

            // Substring(5) strips the leading " AND ", leaving "EntryID = n"; the integer from
            // Utils.M is returned as is.
            return await Utils.M("JobAirfare", ((D.Substring(5)).Replace("WHERE AND", "WHERE ")));
        }

        /// <summary>
        /// Shared guard for UPDATE and DELETE. It returns the stored row only if exactly one row
        /// comes back for the EntryID and its SysRowVersion equals the posted one.
        /// </summary>
        public static async Task<JobAirfare> CurrentRow(JobAirfare row)
        {
            var list = await JobAirfare(row.EntryID);
            if (list == null || list.Count != 1) throw new Exception("");

            var currentRow = list[0];
            if (currentRow.SysRowVersion != row.SysRowVersion) throw new Exception("");

            // As in the update guards, the further lookups run only when both IDs exist and the
            // updater is not the creator; a Config row returns at once.
            if (row.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue && currentRow.CreatedBy.Value != row.UpdatedBy.Value)
            {
                var config = await DTO.Config("" + row.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return currentRow;

                var users = await DTO.UserData(""
                    + Utils.GetSessionValue(Sessions.UserEntryID, "")
                    + ""
                    + Utils.GetSessionValue(Sessions.SessionID, "")
                    + ""
                    + currentRow.CreatedBy.Value.ToString()
                    + ""
                    + 1.ToString()
                    + ""
                    + 1.ToString());

                // Only an active, non-deleted user row leads to the table check, and a failing
                // result from that check throws.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(""
                        + row.UpdatedBy.Value.ToString()
                        + ""
                        + currentRow.CreatedBy.Value.ToString()
                        + "", false, "", "");

                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }

            return currentRow;
        }

        /// <summary>
        /// Calls JobAirfare.ALL with no arguments for the first page.
        /// </summary>
        public static async Task<List<JobAirfare>> JobAirfareFirstPage()
        {
            var redr = await Utils.V((Models.JobAirfare.ALL()));
            return DTO.JobAirfare(redr);
        }

        /// <summary>
        /// Runs the USP.JobAirfare procedure with the ID; CurrentRow expects exactly one row from
        /// it.
        /// </summary>
        public static async Task<List<JobAirfare>> JobAirfare(int ID)
        {
            var redr = await Utils.V(("EXEC USP.JobAirfare " + ID.ToString()));
            return DTO.JobAirfare(redr);
        }

        /// <summary>
        /// Passes the where text and paging to JobAirfare.ALL.
        /// </summary>
        public static async Task<List<JobAirfare>> JobAirfarePage(String where, int pageNum, int pageSize)
        {
            var redr = await Utils.V((Models.JobAirfare.ALL(where, pageNum, pageSize)));
            return DTO.JobAirfare(redr);
        }

        /// <summary>
        /// Here an empty string means no filter for that column, unlike the null convention in the
        /// other search methods. A non-empty value must parse, and a null argument throws when
        /// ToLower is called.
        /// </summary>
        public static async Task<List<JobAirfare>> JobAirfareFind(
            String JobFK, 
            String NoncorporateFK, 
            String AirlineFK, 
            String CurrencyFK, 
            String TransDate, 
            String StartLocationFK, 
            String EndLocationFK
            )
        {
            // dt is written only by the TransDate parse, so it holds the parsed date whenever
            // TransDate is non-empty.
            var i = 0; var dt = new DateTime();

            if (JobFK.ToLower() != "" && !int.TryParse(JobFK, out i)) throw new Exception("Invalid Parameter Type: JobFK should be Integer");
            if (NoncorporateFK.ToLower() != "" && !int.TryParse(NoncorporateFK, out i)) throw new Exception("Invalid Parameter Type: NoncorporateFK should be Integer");
            if (AirlineFK.ToLower() != "" && !int.TryParse(AirlineFK, out i)) throw new Exception("Invalid Parameter Type: AirlineFK should be Integer");
            if (CurrencyFK.ToLower() != "" && !int.TryParse(CurrencyFK, out i)) throw new Exception("Invalid Parameter Type: CurrencyFK should be Integer");
            if (TransDate.ToLower() != "" && !DateTime.TryParse(TransDate, out dt)) throw new Exception("Invalid Parameter Type: TransDate should be DateTime");
            if (StartLocationFK.ToLower() != "" && !int.TryParse(StartLocationFK, out i)) throw new Exception("Invalid Parameter Type: StartLocationFK should be Integer");
            if (EndLocationFK.ToLower() != "" && !int.TryParse(EndLocationFK, out i)) throw new Exception("Invalid Parameter Type: EndLocationFK should be Integer");
            // Each supplied column is compared as ISNULL(column,0) = ISNULL(value,0), so a value
            // of 0 also matches rows where that column is NULL. Example: JobFK "0" returns rows
            // whose JobFK is 0 or NULL. TransDate uses the parsed date re-rendered by
            // Utils.ToDateString and valNull rather than the caller's text.
            var redr = await Utils.V((@"
                SELECT * FROM JobAirfare
                WHERE 1 = 1 "
                + (JobFK == "" ? "" : @" AND ISNULL(JobFK,0) = ISNULL(" + JobFK + @",0)")
                + (NoncorporateFK == "" ? "" : @" AND ISNULL(NoncorporateFK,0) = ISNULL(" + NoncorporateFK + @",0)")
                + (AirlineFK == "" ? "" : @" AND ISNULL(AirlineFK,0) = ISNULL(" + AirlineFK + @",0)")
                + (CurrencyFK == "" ? "" : @" AND ISNULL(CurrencyFK,0) = ISNULL(" + CurrencyFK + @",0)")
                + (TransDate == "" ? "" : @" AND ISNULL(TransDate,0) = ISNULL(" + Utils.valNull(Utils.ToDateString(dt)) + @",0)")
                + (StartLocationFK == "" ? "" : @" AND ISNULL(StartLocationFK,0) = ISNULL(" + StartLocationFK + @",0)")
                + (EndLocationFK == "" ? "" : @" AND ISNULL(EndLocationFK,0) = ISNULL(" + EndLocationFK + @",0)")
                + @"
                ->WHERE"
            ));
            return DTO.JobAirfare(redr);
        }
    }

}
