/*
 * Reads, inserts, updates and deletes rows of the MT_Traffic_ViolationCharge table, and reads
 * taxable item rates, converting each result with the matching DTO method. Every write starts with
 * BusinessLogic.ValidateBeforePost. Update and Delete then call GetCurrentRecord, which reloads
 * the row by EntryID and enforces the existence, row-version and creator-ownership rules before
 * any SQL text is sent. Insert and Update build comma-separated field, value and condition strings
 * by prefixing every piece with ", " or " AND ", then trimming the first prefix with Substring.
 * Update sends only the fields whose formatted value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Web.Mvc;
using System.Web;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;




namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        /// <summary>
        /// Narrows the default ALL query to one row by appending an EntryID condition on the table.
        /// GetCurrentRecord depends on this returning exactly one match.
        /// </summary>
        public async static Task<List<TrafficViolationCharge>> TrafficViolationCharge(int EntryID)
        {
            return DTO.TrafficViolationCharge(await Utils.V(ErpWeb.Services.Models.TrafficViolationCharge.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
                              + " AND MT_Traffic_ViolationCharge.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }



        public async static Task<List<TrafficViolationCharge>> TrafficViolationChargeALL()
        {
            return DTO.TrafficViolationCharge(await Utils.V(ErpWeb.Services.Models.TrafficViolationCharge.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }




        /// <summary>
        /// ExtraWhereClause is appended raw after the ALL text, so it must pass IsFilterCondition
        /// or the method throws "Invalid filter". WhereClause goes to ALL without that check.
        /// </summary>
        public async static Task<List<TaxableItemRate>> TaxableItemRate(string WhereClause, int CurrentPage, int PageSize, string ExtraWhereClause)
        {
            if (!IsFilterCondition(ExtraWhereClause)) throw new Exception("Invalid filter");
            return
            DTO.TaxableItemRate(await Utils.V(ErpWeb.Services.Models.TaxableItemRate.ALL(WhereClause, CurrentPage, PageSize) + ExtraWhereClause));
        }



        /// <summary>
        /// Four strings grow in step: SQLFields lists the columns, SQLValues the matching values in
        /// the same order, LogActivityXML column = value pairs, and WhereClause the conditions.
        /// Only ViolationTypeFK goes into WhereClause, so it is the only field in the condition
        /// text passed as the last argument of Utils.I.
        /// </summary>
        public async static Task<List<TrafficViolationCharge>> Insert(TrafficViolationCharge TrafficViolationCharge)
        {
            await BusinessLogic.ValidateBeforePost(TrafficViolationCharge, Utils.CrudAction.Create);


            string SQLFields, SQLValues, ValueString, LogActivityXML, WhereClause;

            SQLFields = "";
            SQLValues = "";
            ValueString = "";
            LogActivityXML = "";
            WhereClause = "";

            // Example: ViolationTypeFK 5, with valNull returning 5, gives WhereClause " AND
            // ViolationTypeFK = 5". Substring(5) later turns this into "ViolationTypeFK = 5".
            ValueString = Utils.valNull(TrafficViolationCharge.ViolationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + " AND ViolationTypeFK = " + ValueString;
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", ViolationTypeFK = " + ValueString; ;
            SQLFields = SQLFields + ", ViolationTypeFK";

            ValueString = Utils.valNull(TrafficViolationCharge.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", BillItemFK = " + ValueString; ;
            SQLFields = SQLFields + ", BillItemFK";

            ValueString = Utils.valNull(TrafficViolationCharge.PenaltyAmount.ToString(CultureInfo.InvariantCulture), true);
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", PenaltyAmount = " + ValueString; ;
            SQLFields = SQLFields + ", PenaltyAmount";

            ValueString = Utils.valNull(TrafficViolationCharge.CurrencyFK.ToString(), true);
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", CurrencyFK = " + ValueString; ;
            SQLFields = SQLFields + ", CurrencyFK";

            // CreatedBy and CreatedOn come from the record here. Update never writes them, so they
            // keep their inserted values.
            ValueString = Utils.valNull(TrafficViolationCharge.CreatedBy.ToString(), true);
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", CreatedBy = " + ValueString; ;
            SQLFields = SQLFields + ", CreatedBy";

            ValueString = Utils.valNull(Utils.ToDateString(TrafficViolationCharge.CreatedOn));
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", CreatedOn = " + ValueString; ;
            SQLFields = SQLFields + ", CreatedOn";


            // UpdatedBy, UpdatedOn and IsDeleted are not read from the record. The first two get
            // Sql.NVC and IsDeleted gets Sql.NNNCharT, whatever the caller set.
            ValueString = Sql.NVC;
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", UpdatedBy = " + ValueString; ;
            SQLFields = SQLFields + ", UpdatedBy";

            ValueString = Sql.NVC;
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", UpdatedOn = " + ValueString; ;
            SQLFields = SQLFields + ", UpdatedOn";


            ValueString = Sql.NNNCharT;
            SQLValues = SQLValues + ", " + ValueString;
            LogActivityXML = LogActivityXML + ", IsDeleted = " + ValueString; ;
            SQLFields = SQLFields + ", IsDeleted";

            // Substring(2) removes the leading ", " from the three lists. Every list has at least
            // one entry, so the trims cannot fail.
            return DTO.TrafficViolationCharge(await Utils.I("MT_Traffic_ViolationCharge", SQLFields.Substring(2), SQLValues.Substring(2),
                                                    LogActivityXML.Substring(2), WhereClause.Substring(5).Replace("AND IsDeleted = False", @" " + @"")));
        }



        /// <summary>
        /// Returns null when no field changed, without calling Utils.K; otherwise returns the rows
        /// from Utils.K mapped by DTO.TrafficViolationCharge. GetCurrentRecord must run first: it
        /// throws on a missing, stale or not-permitted row, and its result is the baseline for the
        /// comparisons.
        /// </summary>
        public async static Task<List<TrafficViolationCharge>> Update(TrafficViolationCharge TrafficViolationCharge)
        {
            await BusinessLogic.ValidateBeforePost(TrafficViolationCharge, Utils.CrudAction.Edit);
            string SQLFields, ValueString, ValueStringOld, WhereClause;

            SQLFields = "";
            WhereClause = "";
            ValueString = "";
            ValueStringOld = "";

            TrafficViolationCharge s;

            s = await GetCurrentRecord(TrafficViolationCharge);
            TrafficViolationCharge Old =s;
            s = null;

            // The condition uses the incoming EntryID, which GetCurrentRecord has just matched to
            // exactly one stored row.
            ValueString = Utils.valNull(TrafficViolationCharge.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + @" AND EntryID = " + ValueString;


            // The new and stored values are formatted the same way so that equal values compare
            // equal as strings. Only fields that differ reach SQLFields, each as a "Column =
            // value" piece.
            ValueString = Utils.valNull(TrafficViolationCharge.ViolationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            ValueStringOld = Utils.valNull(Old.ViolationTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValueString != ValueStringOld)
                SQLFields = SQLFields + ", ViolationTypeFK = " + ValueString;



            ValueString = Utils.valNull(TrafficViolationCharge.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            ValueStringOld = Utils.valNull(Old.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValueString != ValueStringOld)
                SQLFields = SQLFields + ", BillItemFK = " + ValueString;

            ValueString = Utils.valNull(TrafficViolationCharge.PenaltyAmount.ToString(CultureInfo.InvariantCulture), true);
            ValueStringOld = Utils.valNull(Old.PenaltyAmount.ToString(CultureInfo.InvariantCulture), true);
            if (ValueString != ValueStringOld)
                SQLFields = SQLFields + ", PenaltyAmount = " + ValueString;

            ValueString = Utils.valNull(TrafficViolationCharge.CurrencyFK.ToString(), true);
            ValueStringOld = Utils.valNull(Old.CurrencyFK.ToString(), true);
            if (ValueString != ValueStringOld)
                SQLFields = SQLFields + ", CurrencyFK = " + ValueString;

            ValueString = Utils.valNull(TrafficViolationCharge.UpdatedBy.ToString(), true);
            ValueStringOld = Utils.valNull(Old.UpdatedBy.ToString(), true);
            if (ValueString != ValueStringOld)
                SQLFields = SQLFields + ", UpdatedBy = " + ValueString;

            // Dates compare through Utils.ToDateString, so any difference the formatted string
            // does not show is not written.
            ValueString = Utils.valNull(Utils.ToDateString(TrafficViolationCharge.UpdatedOn));
            ValueStringOld = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
            if (ValueString != ValueStringOld)
                SQLFields = SQLFields + ", UpdatedOn = " + ValueString;

            
            ValueString = Utils.valNull(TrafficViolationCharge.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ValueStringOld = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ValueString != ValueStringOld)
                SQLFields = SQLFields + ", IsDeleted = " + ValueString;

            // This check comes before the Substring calls, which would otherwise fail on an empty
            // string.
            if (SQLFields == "") return null;

            return DTO.TrafficViolationCharge(
            await Utils.K("MT_Traffic_ViolationCharge",
                          SQLFields.Substring(2),
                          WhereClause.Substring(5).Replace("AND IsDeleted = False", @" " + @""))
                          );

        }



        /// <summary>
        /// Returns the integer from Utils.M. The row is fetched only so that GetCurrentRecord can
        /// refuse the delete when the row is missing, was changed after it was loaded, or was
        /// created by another user the caller may not change.
        /// </summary>
        public async static Task<int> Delete(TrafficViolationCharge TrafficViolationCharge)
        {
            await BusinessLogic.ValidateBeforePost(TrafficViolationCharge, Utils.CrudAction.Delete);

            string ValueString, WhereClause;

            WhereClause = "";
            ValueString = "";

            TrafficViolationCharge s = await GetCurrentRecord(TrafficViolationCharge);
            TrafficViolationCharge Old = s;
            s = null;

            ValueString = TrafficViolationCharge.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ValueString)) ValueString = Sql.NVC;
            WhereClause = WhereClause + @" AND EntryID = " + ValueString;


            return await Utils.M("MT_Traffic_ViolationCharge", WhereClause.Substring(5).Replace("AND IsDeleted = False", @" " + @""));
        }



        /// <summary>
        /// The rules apply in order. Exactly one row must match Record.EntryID, and its
        /// SysRowVersion must equal Record's. When Record.UpdatedBy and the stored CreatedBy are
        /// both set and differ, the editor must pass an ownership check. Example: with UpdatedBy 7
        /// and CreatedBy 3, a non-deleted Config row for user 7 allows the change. Otherwise user 3
        /// is loaded, and if active and not deleted, fn_IsSupervisorOf(7, 3) must return something
        /// other than Sql.NNNCharT.
        /// </summary>
        private async static Task<TrafficViolationCharge> GetCurrentRecord(TrafficViolationCharge Record)
        {
            List<TrafficViolationCharge> Records = await CRUD.TrafficViolationCharge(Record.EntryID);
            if (Records == null || Records.Count != 1) throw new Exception("Record not found.");

            TrafficViolationCharge Current = Records[0];
            // A row-version mismatch means the row was saved after Record was loaded, so the
            // caller must reload rather than overwrite newer data.
            if (Current.SysRowVersion != Record.SysRowVersion) throw new Exception("Record was changed by another user. Please reload it.");

            if (Record.UpdatedBy.HasValue && Current.CreatedBy.HasValue && Current.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(" AND UserFK = " + Record.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any non-deleted Config row for the editor is enough to skip the remaining
                // checks.
                if (Configs != null && Configs.Count > 0) return Current;

                // The creator is looked up with the current session's user id and session id,
                // filtered to the creator's EntryID, and limited to page 1 with a page size of 1.
                List<UserData> Users = await DTO.UserData("@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Sql.NVC)
                                                        + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, Sql.NVC)
                                                        + ", @WhereClause = ' AND EntryID = " + Current.CreatedBy.Value.ToString()
                                                        + "', @CurrentPage = " + 1.ToString()
                                                        + ", @PageSize = " + 1.ToString());

                // A creator who is not found, inactive or deleted skips the supervisor query, so
                // the change is allowed.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync("SELECT dbo.fn_IsSupervisorOf(" + Record.UpdatedBy.Value.ToString() + ", "
                                                             + Current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or a result equal to Sql.NNNCharT, means the editor is not accepted
                    // for this creator's record.
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == Sql.NNNCharT)
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }

            return Current;
        }
    }
}
