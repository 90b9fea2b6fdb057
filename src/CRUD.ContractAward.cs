/*
 * Reads contract awards and writes contract awardees. Reads either pass search and paging to
 * ContractAward.ALL, optionally with an appended column and value or a filter that
 * IsFilterCondition must accept, or call a search procedure after checking its four query-string
 * arguments. POST and PUT both validate through BusinessLogic.ValidateBeforePost and then build
 * parallel text lists field by field; PUT compares against the stored row from
 * CheckEmailMilestoneCommentPost and sends only changed fields. DELETE issues a delete by EntryID
 * and returns the reader's RecordsAffected.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty search with the default page number and page size.
        /// </summary>
        public static async Task<List<ContractAward>> ContractAward()
        {
            // Connect to DB
            var dr = await ErpWeb.Services.MyCode.Utils.V(
                Models.ContractAward.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            // Return data_
            return DTO.ContractAward(dr);
        }

        public async static Task<List<ContractAward>> ContractAward(int Id)
        {
            // Connect to DB
            var dr = await ErpWeb.Services.MyCode.Utils.V(
                "" + Id.ToString(CultureInfo.InvariantCulture));
            // Return data_
            return DTO.ContractAward(dr);
        }

        // SEARCH
        public async static Task<List<ContractAward>> GET(
            string period,
            string search,
            string skip, string limit)
        {
            // Validate query string
            int test;
            // Each argument is either the literal "null" in any case, which skips its check and is
            // sent as written, or must pass its test: period, skip and limit must parse as Int32
            // and search may be at most 400 characters. A null argument throws at ToLower.
            if (period.ToLower() != "null" && !Int32.TryParse(period, out test))
                throw new Exception("Check Query String");
            if (search.ToLower() != "null" && search.Length > 400)
                throw new Exception("Search phrase is larger than 400");
            if (skip.ToLower() != "null" && !Int32.TryParse(skip, out test))
                throw new Exception("Check Query String");
            // After these checks the procedure receives period, search through
            // SingleQuotesExceptNull, skip and limit, in that order and comma separated.
            if (limit.ToLower() != "null" && !Int32.TryParse(limit, out test))
                throw new Exception("Check Query String");

            // Connect to DB
            var dr = await ErpWeb.Services.MyCode.Utils.V(
                @" HQS.USR_Procurement_ContractAwardeeSearch " +
                period + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(search) + ", " +
                 skip + ", " + limit);
            // Return data_
            return DTO.ContractAward(dr);
        }

        // GET
        public async static Task<List<ContractAward>> ContractAward(
            string search,
            int skip,
            int limit)
        {
            // search, skip and limit go straight to ContractAward.ALL; nothing is checked here.
            var dr = await ErpWeb.Services.MyCode.Utils.V(
                Models.ContractAward.ALL(search, skip, limit));
            return DTO.ContractAward(dr);
        }

        // GET WHERE column = value
        public async static Task<List<ContractAward>> ContractAward(
            string search,
            string column,
            int value,
            int skip,
            int limit)
        {
            // The text after ALL is column immediately followed by value, with nothing between
            // them; for column " and Status=" and value 2 the suffix is " and Status=2".
            var dr = await ErpWeb.Services.MyCode.Utils.V(
                Models.ContractAward.ALL(search, skip, limit) + "" + column + "" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.ContractAward(dr);
        }

        // GET WHERE string
        public async static Task<List<ContractAward>> ContractAward(
            string search,
            int skip,
            int limit,
            string whereString)
        {
            // whereString is appended raw after the ALL text, so IsFilterCondition must accept it
            // first.
            if (!IsFilterCondition(whereString)) throw new Exception("Invalid filter");
            var dr = await ErpWeb.Services.MyCode.Utils.V(
                Models.ContractAward.ALL(search, skip, limit) + whereString);
            return DTO.ContractAward(dr);
        }

        public async static Task<List<ContractAwardee>> POST(ContractAwardee d)
        {
            // Validation runs before any text is built.
            await BusinessLogic.ValidateBeforePost(d, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string parameters = "";
            string columns = "";
            string value = "";
            string values = "";
            string filter = "";

            // Four strings grow in step for each field: columns gets the bracketed name, values
            // the value after a bare comma, parameters ", @Name" directly followed by the value
            // (ContractAwardFK 5 adds ", @ContractAwardFK5"), and filter the value alone for the
            // first three fields.
            value = d.ContractAwardFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            filter = filter + "" + value;
            columns = columns + @", [ContractAwardFK]";
            values = values + "," + value;
            parameters += @", @ContractAwardFK" + value;

            value = d.AwardeeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            filter = filter + "" + value;
            columns = columns + @", [AwardeeFK]";
            values = values + "," + value;
            parameters += @", @AwardeeFK" + value;

            value = d.DateStarted.ToDateString().valNull();
            filter = filter + "" + value;
            columns = columns + @", [DateStarted]";
            values = values + "," + value;
            parameters += @", @DateStarted" + value;

            value = d.DateStopped.ToDateString().valNull();
            columns = columns + @", [DateStopped]";
            values = values + "," + value;
            parameters += @", @DateStopped" + value;

            value = d.ContractSum.ToString().valNull(true);
            columns = columns + @", [ContractSum]";
            values = values + "," + value;
            parameters += @", @ContractSum" + value;

            value = d.ContractAwardRoleFK.ToString().valNull(true);
            columns = columns + @", [ContractAwardRoleFK]";
            values = values + "," + value;
            parameters += @", @ContractAwardRoleFK" + value;

            value = d.CreatedBy.ToString().valNull(true);
            columns = columns + @", [CreatedBy]";
            values = values + "," + value;
            parameters += @", @CreatedBy" + value;

            value = d.CreatedOn.ToDateString().valNull();
            columns = columns + @", [CreatedOn]";
            values = values + "," + value;
            parameters += @", @CreatedOn" + value;

            // UpdatedBy and IsDeleted are fixed at 0 and UpdatedOn at the quoted literal
            // 1900-01-01 00:00:00.000 on creation, whatever d holds.
            value = "0";
            columns = columns + @", [UpdatedBy]";
            values = values + "," + value;
            parameters += @", @UpdatedBy" + value;

            value = "'" + "1900-01-01 00:00:00.000" + "'";
            columns = columns + @", [UpdatedOn]";
            values = values + "," + value;
            parameters += @", @UpdatedOn" + value;

            value = "0";
            columns = columns + @", [IsDeleted]";
            values = values + "," + value;
            parameters += @", @IsDeleted" + value;

            // columns and parameters lose their leading ", " (2 characters) and values only its
            // leading comma (1 character), because the values fragments begin with a bare comma.
            var dr = await ErpWeb.Services.MyCode.Utils.I(
                "HQS.USR_Procurement_ContractAwardeePOST",
                columns.Substring(2),
                values.Substring(1),
                parameters.Substring(2),
                filter.Substring(5).Replace("@IsDeleted = 0", "@IsDeleted = 1"));
            return DTO.ContractAwardee(dr);
        }

        public async static Task<List<ContractAwardee>> PUT(ContractAwardee d)
        {
            await BusinessLogic.ValidateBeforePost(d, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string filter = "";
            string changes = "";
            string value = "";
            string originalValue = "";

            // original is the stored awardee returned by CheckEmailMilestoneCommentPost(d); each
            // field below is compared with it.
            var original = await CheckEmailMilestoneCommentPost(d);

            // EntryID only forms filter and is never part of changes.
            value = d.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            filter = filter + "@EntryID = " + value;

            // Each field is compared as valNull text with the stored value and adds ", [Name] =
            // value" only if the two differ; if only ContractSum changed, changes is ",
            // [ContractSum] = " plus the new sum, and Substring(2) removes the leading comma and
            // space.
            value = d.ContractAwardFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            originalValue = original.ContractAwardFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (value != originalValue) changes = changes + @", [ContractAwardFK] = " + value;

            value = d.AwardeeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            originalValue = original.AwardeeFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (value != originalValue) changes = changes + @", [AwardeeFK] = " + value;

            value = d.DateStarted.ToDateString().valNull();
            originalValue = original.DateStarted.ToDateString().valNull();
            if (value != originalValue) changes = changes + @", [DateStarted] = " + value;

            value = d.DateStopped.ToDateString().valNull();
            originalValue = original.DateStopped.ToDateString().valNull();
            if (value != originalValue) changes = changes + @", [DateStopped] = " + value;

            value = d.ContractSum.ToString().valNull(true);
            originalValue = original.ContractSum.ToString().valNull(true);
            if (value != originalValue) changes = changes + @", [ContractSum] = " + value;

            value = d.ContractAwardRoleFK.ToString().valNull(true);
            originalValue = original.ContractAwardRoleFK.ToString().valNull(true);
            if (value != originalValue) changes = changes + @", [ContractAwardRoleFK] = " + value;

            // Of the audit fields only UpdatedBy, UpdatedOn and IsDeleted are compared; CreatedBy
            // and CreatedOn cannot be changed here.
            value = d.UpdatedBy.ToString().valNull(true);
            originalValue = original.UpdatedBy.ToString().valNull(true);
            if (value != originalValue) changes = changes + @", [UpdatedBy] = " + value;

            value = d.UpdatedOn.ToDateString().valNull();
            originalValue = original.UpdatedOn.ToDateString().valNull();
            if (value != originalValue) changes = changes + @", [UpdatedOn] = " + value;

            value = d.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            originalValue = original.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (value != originalValue) changes = changes + @", [IsDeleted] = " + value;

            // No differences means no procedure call and a null result, not an empty list.
            if (changes == "")
                return null;

            var dr = await ErpWeb.Services.MyCode.Utils.K(
                "HQS.USR_Procurement_ContractAwardeePUT",
                changes.Substring(2),
                filter.Substring(5).Replace("@EntryID =", "@EntryID ="));
            return DTO.ContractAwardee(dr);
        }

        public static async Task<int> DELETE(ContractAwardee d)
        {
            // The statement is keyed only on EntryID, written with the invariant culture.
            var dr = await ErpWeb.Services.MyCode.Utils.V(@"DELETE
                                                                FROM HQS.USR_Procurement_ContractAwardee
                                                                WHERE [EntryID] = " + d.EntryID.ToString(CultureInfo.InvariantCulture));
            // RecordsAffected of the returned reader is the count passed back to the caller.
            return dr.RecordsAffected;
        }
    }
}
