/*
 * Reads ProbateLiabilities rows through filter and paged queries, and creates, updates and deletes
 * ProbateLiabilitiesDistribution rows. Every read builds one text command, passes it to Utils.V
 * and maps the reader with DTO.ProbateLiabilities. Each write runs
 * BusinessLogic.ValidateBeforePost first. Update and delete then call GetAsync, which throws for a
 * missing, duplicated or re-versioned row, so nothing is sent for a stale record. Create and
 * update build their lists as ", "-prefixed strings and trim the first separator before handing
 * them on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Controllers;
using System.Runtime.ConstrainedExecution;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Runtime.Remoting.Messaging;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
   
        /// <summary>
        /// Each argument is either the text "null" in any letter case, passed through as a SQL
        /// null, or a value that must parse: ID and Value as int, Date as a DateTime. For ID "5",
        /// Value "null" and Date "null", the command is "[dbo].[ProbateLiabilitiesFilter] 5, null,
        /// null".
        /// </summary>
        public static async Task<List<ProbateLiabilities>> FilterRecordAsync(string ID, string Value, string Date)
        {
            // Validate that ID and Value are numeric if they are not "null"
            if (ID.ToLower() != "null" && !int.TryParse(ID, out _))
            {
                throw new Exception("Non-numeric ID detected: ");
            }
            if (Value.ToLower() != "null" && !int.TryParse(Value, out _))
            {
                throw new Exception("Non-numeric Value detected: ");
            }

            // Validate that if Date is not "null", it is a valid date
            if (Date.ToLower() != "null" && !DateTime.TryParse(Date, out _))
            {

                throw new Exception("Invalid Date format: ");
            }

            // Execute async SQL call with validated parameters
            SqlDataReader rs = await Utils.V("[dbo].[ProbateLiabilitiesFilter] " +
                ID + ", " + Value + ", " + (Date.ToLower() == "null" ? "null" : "'" + Date.Replace("'", "''") + "'") + "");
            return DTO.ProbateLiabilities(rs);

        }


        public static async Task<List<ProbateLiabilities>> DropRMCAsync(string ID, int skip, int take)
        {
            // Passes ID, skip and take straight to ProbateLiabilities.ALL with nothing appended.
            SqlDataReader rs = await Utils.V(
                ProbateLiabilities.ALL(ID,skip,take)
            );
            return DTO.ProbateLiabilities(rs);
         
        }

        public static async Task<List<ProbateLiabilities>> RMCAsync(string ID, string Filter, int Status, int skip, int take)
        {


            // Appends ", Filter , Status" to the ALL text. Filter goes through
            // Utils.SingleQuotesExceptNull, and Status is written with invariant culture, so 3 is
            // always sent as "3".
            SqlDataReader rs = await Utils.V(
             ProbateLiabilities.ALL(ID, skip, take) + ", " + Utils.SingleQuotesExceptNull(Filter) + " , " + Status.ToString(CultureInfo.InvariantCulture) 
             );
            return DTO.ProbateLiabilities(rs);

        }

        public static async Task<List<ProbateLiabilities>> RMCFilterAsync(string ID, int skip, int take, string Filter)
        {
            SqlDataReader rs = await Utils.V(
                ProbateLiabilities.ALL(ID, skip, take) + Filter
            );
            return DTO.ProbateLiabilities(rs);
        }

       

        /// <summary>
        /// Builds the insert from dto in four parallel strings. Fields lists the column names,
        /// auditNewValues holds the values in the same order, auditMessage holds "[Column] = value"
        /// pairs, and Values is passed separately. Each value goes through Utils.valNull, with
        /// numbers in invariant culture.
        /// </summary>
        public static async Task<List<ProbateLiabilitiesDistribution>> CreateAsync(ProbateLiabilitiesDistribution dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Create);

            string Fields = "";
            string Values = "";
            string Value = "";
            string auditMessage = "";
            string auditNewValues = "";

            Value = Utils.valNull(dto.ProbateLiabilitiesFK.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + Value;
            auditNewValues += ", " + Value;
            Fields += ", [ProbateLiabilitiesFK]";
            auditMessage += ", [ProbateLiabilitiesFK] = " + Value;
            
            Value = Utils.valNull(dto.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            Values += ", " + Value;
            auditNewValues += ", " + Value;
            Fields += ", [ProbateRelativesFK]";
            auditMessage += ", [ProbateRelativesFK] = " + Value;
            
            Value = Utils.valNull(dto.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            auditNewValues += ", " + Value;
            Fields += ", [AmountDue]";
            auditMessage += ", [AmountDue] = " + Value;
            
            Value = Utils.valNull(dto.CreatedBy.ToString(), true);
            auditNewValues += ", " + Value;
            Fields += ", [CreatedBy]";
            auditMessage += ", [CreatedBy] = " + Value;
            
            Value = Utils.valNull(Utils.ToDateString(dto.CreatedOn));
            auditNewValues += ", " + Value;
            Fields += ", [CreatedOn]";
            auditMessage += ", [CreatedOn] = " + Value;
            
            // A new row never starts with updater data or a deleted flag: UpdatedBy and UpdatedOn
            // are always "null" and IsDeleted is always "0", whatever dto holds.
            Value = "null";
            auditNewValues += ", " + Value;
            Fields += ", [UpdatedBy]";
            auditMessage += ", [UpdatedBy] = " + Value;
            
            Value = "null";
            auditNewValues += ", " + Value;
            Fields += ", [UpdatedOn]";
            auditMessage += ", [UpdatedOn] = " + Value;
            
            Value = "0";
            auditNewValues += ", " + Value;
            Fields += ", [IsDeleted]";
            auditMessage += ", [IsDeleted] = " + Value;


            // Substring(2) removes the leading ", " of each list, so Fields starts
            // "[ProbateLiabilitiesFK], [ProbateRelativesFK]".
            SqlDataReader rs = await Utils.I("[dbo].[ProbateLiabilitiesDistribution]", Fields.Substring(2), auditNewValues.Substring(2), auditMessage.Substring(2), Values.Substring(5).Replace("“", "\""));
            return DTO.ProbateLiabilitiesDistribution(rs);
        }

        /// <summary>
        /// Sends only the columns whose text differs from the stored row, as "[Column] = value"
        /// pairs, with the row keyed by "[EntryID] = n". If AmountDue alone goes from 10 to 12.5,
        /// Fields ends up as "[AmountDue] = 12.5" after trimming.
        /// </summary>
        public static async Task<List<ProbateLiabilitiesDistribution>> UpdateAsync(ProbateLiabilitiesDistribution dto)
        {
            #region "Auditing Enabled"
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Edit);

            string Fields = "";
            string Old = "";
            string Values = "";
            string Value = "";

            // Throws before any comparison when the stored row is missing or duplicated, or was
            // changed since dto was read.
            ProbateLiabilitiesDistribution oldRecord = await GetAsync(dto);

            Value = Utils.valNull(dto.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values += ", [EntryID] = " + Value;

            Value = Utils.valNull(dto.ProbateLiabilitiesFK.ToString(CultureInfo.InvariantCulture), true);
            Old = Utils.valNull(oldRecord.ProbateLiabilitiesFK.ToString(CultureInfo.InvariantCulture), true);
            if (Old != Value) Fields += ", [ProbateLiabilitiesFK] = " + Value;

            Value = Utils.valNull(dto.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            Old = Utils.valNull(oldRecord.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
            if (Old != Value) Fields += ", [ProbateRelativesFK] = " + Value;

            Value = Utils.valNull(dto.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            Old = Utils.valNull(oldRecord.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (Old != Value) Fields += ", [AmountDue] = " + Value;

            Value = Utils.valNull(dto.UpdatedBy.ToString(), true);
            Old = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (Old != Value) Fields += ", [UpdatedBy] = " + Value;

            Value = Utils.valNull(Utils.ToDateString(dto.UpdatedOn));
            Old = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (Old != Value) Fields += ", [UpdatedOn] = " + Value;

            Value = Utils.valNull(dto.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Old = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Old != Value) Fields += ", [IsDeleted] = " + Value;

            #region "Auditing Common Enabled"
            // Null, not an empty list, tells the caller that nothing differed; Utils.K is not
            // called in that case.
            if (Fields == "")
            {
                return null;
            }
            #endregion
            SqlDataReader rs = await Utils.K("[dbo].[ProbateLiabilitiesDistribution]",
                Fields.Substring(2), Values.Substring(2).Replace("“", "\""));
            return DTO.ProbateLiabilitiesDistribution(rs);
            #endregion
        }

        /// <summary>
        /// GetAsync runs only for its checks, so a stale SysRowVersion or a missing row stops the
        /// delete by exception before Utils.M is reached. The key is written as "[EntryID] = n", so
        /// EntryID 9 gives "[EntryID] = 9".
        /// </summary>
        public static async Task<int> DeleteAsync(ProbateLiabilitiesDistribution dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Delete);

            string Fields = "";
            string Value = "";

            ProbateLiabilitiesDistribution oldRecord = await GetAsync(dto);

            Value = dto.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value))
            {
                Value = "null";
            }
            Fields += ", [EntryID] = " + Value;

            return await Utils.M("[dbo].[ProbateLiabilitiesDistribution]",
                Fields.Substring(2).Replace("“", "\""));
        }
    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored ProbateLiabilitiesDistribution that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<ProbateLiabilitiesDistribution> GetAsync(ProbateLiabilitiesDistribution item)
        {
            System.Collections.Generic.List<ProbateLiabilitiesDistribution> rows = await CRUD.ProbateLiabilitiesDistribution(item.EntryID);
            // Zero rows and more than one row both throw. Unlike
            // GetVerifiedProbateExpensesDistribution, this check makes no CreatedBy or UpdatedBy
            // comparison.
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            ProbateLiabilitiesDistribution row = rows[0];
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
