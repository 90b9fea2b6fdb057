/*
 * Reads BillMeter rows, gates edits to them, and inserts or updates BillMeterReadings through the
 * shared CRUD partial class. PUT reloads a meter by EntryID, checks its row version, and then runs
 * config, user and table checks when the updater is not the creator. The BillMeter overloads build
 * SQL text, read it with Utils.V, and map it through DTO.BillMeter. PostBillMeter builds parallel
 * column, value and condition strings for Utils.I. PutBillMeter fills a second BillMeterReadings
 * from the model and passes both to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Performs no write itself and returns the stored row R after the checks pass. It throws
        /// on a failed load, a version mismatch, or a failed permission table check.
        /// </summary>
        public static async Task<BillMeter> PUT(BillMeter Model)
        {
            var CrudRow = await BillMeter(Model.EntryID);
            if (CrudRow == null || CrudRow.Count != 1) throw new Exception("Record not updated!");
            var R = CrudRow[0];
            if (R.SysRowVersion != Model.SysRowVersion) throw new Exception("Invalid Data in R!");
            // The permission checks run only when both user IDs are set and differ.
            if (Model.UpdatedBy.HasValue && R.CreatedBy.HasValue && R.CreatedBy.Value != Model.UpdatedBy.Value)
            {
                var Config = await DTO.Config("DivisionEntryID=" + Model.UpdatedBy.Value + "&IsActive=1");
                // Any config row found for the updating user returns R without the later checks.
                if (Config != null && Config.Count > 0) return R;
                else
                {
                    var Config1 = await DTO.UserData("Divisions=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryIDs=" + R.CreatedBy.Value + "&IsActive=1&IsDeleted=0");
                    // When no active, undeleted user row comes back, no exception is raised and R
                    // is returned.
                    if (Config1 != null && Config1.Count > 0 && Config1[0].IsActive && !Config1[0].IsDeleted)
                    {
                        var DT = await Utils.GetDTAsync("Select * from Config where EntryID IN (" + Model.UpdatedBy.Value + ", " + R.CreatedBy.Value + ")", false, "", "");
                        // Throws when the table is null or empty, or when its first cell reads
                        // "1".
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("Record update failed! You do not have permission to update in this Division/Cost-Center.");
                        }
                    }
                }
            }

            return R;
        }

        public async static Task<List<BillMeter>> BillMeter()
        {

            var DataReader = await Utils.V(Models.BillMeter.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillMeter(DataReader);
        }
        public async static Task<List<BillMeter>> BillMeter(int EntryID)
        {

            var DataReader = await Utils.V("SELECT * FROM BillMeter WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillMeter(DataReader);
        }
        public async static Task<List<BillMeter>> BillMeter(string EntryID)
        {
            // The text "null", in any letter case, queries EntryID IS NULL. Any other value must
            // be at most 50 characters and is passed through Utils.SingleQuotesExceptNull before
            // being spliced in.
            if (EntryID.ToLower() != "null" && EntryID.Length > 50) throw new Exception("Invalid Data in EntryID!");
            var DataReader = await Utils.V("SELECT * FROM BillMeter WHERE EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(EntryID)));
            return DTO.BillMeter(DataReader);
        }

        public async static Task<List<BillMeter>> BillMeter(string QueryString, int fPageNo, int fPageSize)
        {
            var DataReader = await Utils.V(Models.BillMeter.ALL(QueryString, fPageNo, fPageSize));
            return DTO.BillMeter(DataReader);
        }
        public async static Task<List<BillMeter>> BillMeter(string QueryString, int fPageNo, int fPageSize, string OrderBy)
        {
            // OrderBy must pass IsFilterCondition before it is appended directly after the paged
            // base query.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            var DataReader = await Utils.V(Models.BillMeter.ALL(QueryString, fPageNo, fPageSize) + OrderBy);
            return DTO.BillMeter(DataReader);
        }
        public async static Task<List<BillMeter>> BillMeter(string QueryString, string FilterColumn, int FilterValue, int fPageNo, int fPageSize)
        {
            // FilterColumn must pass IsColumnName. For example, "BillMeterFK" with value 7 appends
            // " AND BillMeterFK=7" to the base query.
            if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
            var DataReader = await Utils.V(Models.BillMeter.ALL(QueryString, fPageNo, fPageSize) + " AND " + FilterColumn + "=" + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BillMeter(DataReader);
        }

        public async static Task<List<BillMeterReadings>> PostBillMeter(BillMeterReadings Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Create);
            // Vals collects the match condition, from BillMeterFK and ReadingDate only.
            // ColumnNames, ColumnValues and ValueExpressions carry every column, each with a
            // leading ", ".
            string ColumnNames = "", Vals = "", v = "", ColumnValues = "", ValueExpressions = "";

            v = Utils.valNull(Model.BillMeterFK.ToString(CultureInfo.InvariantCulture), true);
            Vals += " AND BillMeterFK=" + v;
            ColumnValues += ", " + v;
            ColumnNames += ", BillMeterFK";
            ValueExpressions += ", BillMeterFK=" + v;

            v = Utils.valNull(Utils.ToDateString(Model.ReadingDate));
            Vals += " AND ReadingDate=" + v;
            ColumnValues += ", " + v;
            ColumnNames += ", ReadingDate";
            ValueExpressions += ", ReadingDate=" + v;

            v = Utils.valNull(Model.MeterReading.ToString(CultureInfo.InvariantCulture), true);
            ColumnValues += ", " + v;
            ColumnNames += ", MeterReading";
            ValueExpressions += ", MeterReading=" + v;

            v = Utils.valNull(Model.ReadingBy.ToString(), true);
            ColumnValues += ", " + v;
            ColumnNames += ", ReadingBy";
            ValueExpressions += ", ReadingBy=" + v;


            v = Utils.valNull(Model.CreatedBy.ToString(), true);
            ColumnValues += ", " + v;
            ColumnNames += ", CreatedBy";
            ValueExpressions += ", CreatedBy=" + v;
            v = Utils.valNull(Utils.ToDateString(Model.CreatedOn));
            ColumnValues += ", " + v;
            ColumnNames += ", CreatedOn";
            ValueExpressions += ", CreatedOn=" + v;
            // UpdatedBy and UpdatedOn are written as null and IsActive as 1 on every insert,
            // whatever Model holds.
            v = "null";
            ColumnValues += ", " + v;
            ColumnNames += ", UpdatedBy";
            ValueExpressions += ", UpdatedBy=" + v;
            v = "null";
            ColumnValues += ", " + v;
            ColumnNames += ", UpdatedOn";
            ValueExpressions += ", UpdatedOn=" + v;
            v = "1";
            ColumnValues += ", " + v;
            ColumnNames += ", IsActive";
            ValueExpressions += ", IsActive=" + v;
            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // first " AND " from the condition.
            var DataReader = await Utils.I("BillMeterReadings", ColumnNames.Substring(2), ColumnValues.Substring(2), ValueExpressions.Substring(2), Vals.Substring(5).Replace(",", " AS "));
            return DTO.BillMeterReadings(DataReader);
        }



        /// <summary>
        /// Validates the model for Update, then copies its values into Old after a round trip
        /// through valNull and toInt or toDate. UpdatedBy is taken from Model.CreatedBy and
        /// UpdatedOn from Model.DbServerTime. Utils.K receives the model and Old, and its reader is
        /// mapped into a list.
        /// </summary>
        public async static Task<List<BillMeterReadings>> PutBillMeter(BillMeterReadings Model)
        {
           
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Update);
            BillMeterReadings Old = new BillMeterReadings();
            Old.BillMeterFK= Utils.toInt( Utils.valNull(Model.BillMeterFK.ToString(CultureInfo.InvariantCulture)));
            Old.ReadingDate = Utils.toDate(Utils.valNull(Utils.ToDateString(Model.ReadingDate)));
            Old.MeterReading = Utils.toInt( Utils.valNull(Model.MeterReading.ToString(CultureInfo.InvariantCulture)));
            Old.ReadingBy = Utils.toInt(Utils.valNull(Model.ReadingBy.ToString()));
            Old.UpdatedBy = Utils.toInt(Utils.valNull(Model.CreatedBy.ToString()));
            Old.UpdatedOn = Utils.toDate(Utils.valNull(Utils.ToDateString(Model.DbServerTime)));

            var DataReader = await Utils.K("BillMeterReadings", Model, Old);
            return DTO.BillMeterReadings(DataReader);
        }
    }
}
