/*
 * Reads InvoiceBatch rows and checks whether an InvoiceBatch may be edited; it also creates and
 * updates InvoiceItemsWithNoBidding rows. The reads pass SQL text or fragments to Utils.V and map
 * the result with DTO.InvoiceBatch. Update(InvoiceBatch) writes nothing: it reloads the batch,
 * compares SysRowVersion and, when editor and creator differ, runs config, user and relationship
 * queries that can throw. It returns the stored row. Create builds parallel column, value and
 * assignment lists for Utils.I. Update(InvoiceItemsWithNoBidding) compares each field with the row
 * from CheckAccess and sends only changed columns to Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InvoiceBatch>> InvoiceBatch(int eid)
        {
            // EntryID is sent as the SqlParameter @EntryID instead of being joined into the text.
            var dr = await Utils.V("SELECT * FROM dbo.InvoiceBatch where EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", eid));
            return DTO.InvoiceBatch(dr);
        }
        public static async Task<List<InvoiceBatch>> ReadLastX(int NoOfLastAdded)
        {
            // Only the fragment "top N" is handed to Utils.V; NoOfLastAdded 5 gives "top 5".
            var dr = await Utils.V("top " + NoOfLastAdded.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceBatch(dr);
        }
        public static async Task<List<InvoiceBatch>> InvoiceBatch(string param)
        {
            // The word all, in any letter case, returns every row and skips the length limit. Any
            // other param longer than 150 characters throws.
            if (param.ToLower() != "all" && param.Length > 150)
            {
                throw new Exception("e2!" + " fd in");
            }
            // Any param other than all filters CreatedBy against the text quoted by
            // SingleQuotesExceptNull.
            var dr = await Utils.V("SELECT * FROM dbo.InvoiceBatch" + (param.ToLower() != "all" ? " where CreatedBy=" + Utils.SingleQuotesExceptNull(param) : ""));
            return DTO.InvoiceBatch(dr);
        }
        public static async Task<List<InvoiceBatch>> InvoiceBatch(string SearchText, int PageNo, int RecordNoFrom)
        {
            var dr = await Utils.V(Models.InvoiceBatch.ALL(SearchText, PageNo, RecordNoFrom));
            return DTO.InvoiceBatch(dr);
        }
        public static async Task<List<InvoiceBatch>> InvoiceBatch(
            string SearchText,
            int PageNo, int RecordNoFrom, string sortColName)
        {
            // sortColName must pass IsFilterCondition, and is then appended directly after the ALL
            // text.
            if (!IsFilterCondition(sortColName)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.InvoiceBatch.ALL(SearchText, PageNo, RecordNoFrom) + sortColName);
            return DTO.InvoiceBatch(dr);
        }
        public static async Task<List<InvoiceBatch>> InvoiceBatch(
            string SearchText,
            string sortColName, int UserRoleFK,
            int PageNo, int RecordNoFrom)
        {
            // Appends sortColName, then ", UserRoleFK=" and the role number; UserRoleFK 3 adds ",
            // UserRoleFK=3".
            var dr = await Utils.V(
            Models.InvoiceBatch.ALL(SearchText, PageNo, RecordNoFrom) + "" + sortColName + ", UserRoleFK=" + UserRoleFK.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceBatch(dr);
        }
        /// <summary>
        /// Returns the stored batch rather than newData. Callers get current database values, or an
        /// exception when the edit is refused.
        /// </summary>
        public static async Task<InvoiceBatch> Update(InvoiceBatch newData)
        {
            var origData = await InvoiceBatch(newData.EntryID);
            // A null list makes the null-conditional count null, which is not 1, so a missing
            // result throws the same way as zero or several rows.
            if (origData?.Count != 1)
                throw new Exception("ef1");
            var sourceData = origData[0];

            // Any version mismatch means the row changed after the caller read it.
            if (sourceData.SysRowVersion != newData.SysRowVersion)
                throw new Exception("ef2");

            // The extra checks apply only when both ids exist and differ; otherwise sourceData is
            // returned unchanged.
            if (newData.UpdatedBy.HasValue &&
                sourceData.CreatedBy.HasValue &&
                sourceData.CreatedBy.Value != newData.UpdatedBy.Value)
            {
                // Any config row for the editor's UserEntryID skips the remaining checks.
                var configData = await DTO.Config(
                    "UserEntryID = " + newData.UpdatedBy.Value.ToString() + "");

                if (configData == null || configData.Count == 0)
                {
                    // The query text combines session values (with all as fallback) and the
                    // creator id. Only the first returned row's IsActive and IsDeleted flags are
                    // used below.
                    var users = await DTO.UserData(
                                        @"ufn_PL_GetEntities On
            with User_Name,User_IsActive,User_IsDeleted,Role_ListMandTYP_CodeFK,Role_DepartmentFK,
                OrgDept_ListMandTYP_CodeFK,OrgDept_Name,Org_ListMandTYP_CodeFK,Org_Name,Branch_ListMandTYP_CodeFK,
                Branch_PostalAddress,Branch_MapLatitude,Branch_MapLongitude,Branch_MapLocationUrl
            on P = Users2RolesWithNames.EntryID 
            where (" + Utils.GetSessionValue(Sessions.UserEntryID, "all") +
         " Not In (Select UserFK From UsersRelationships ur Where ur.RightUserFK=" + Utils.GetSessionValue(Sessions.SessionID, "all") +
         @" And RelationFK = " + sourceData.CreatedBy.Value.ToString() +
                @" And Direction = 1 And IsActive=1 and IsDeleted=0))
                --and RelationFK=" + 1.ToString() +
                @" and Org_RelationFK=" + 1.ToString());

                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var ds = await Utils.GetDTAsync(@"SELECT maxRoleID = 0
            , maxNoOfSuperviors = (SELECT count(UserFK) FROM [dbo].[UsersRelationships] 
                WHERE 
                RelationFK=" + newData.UpdatedBy.Value.ToString() + "," + sourceData.CreatedBy.Value.ToString() + @")
            , userSessionID=0", false, "", "");
                        // A null table, no rows, or a first-column value of "0" all end in the e4!
                        // exception.
                        if (ds == null || ds.Rows.Count == 0 ||
                            ds.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("e4!");
                        }
                    }
                }
            }

            return sourceData;
        }
        /// <summary>
        /// Returns the rows mapped from Utils.I, after ValidateBeforePost has accepted newData for
        /// creation.
        /// </summary>
        public static async Task<List<InvoiceItemsWithNoBidding>> Create(InvoiceItemsWithNoBidding newData)
        {
            await BusinessLogic.ValidateBeforePost(newData, Utils.CrudAction.Create);

            // Names collects column names, colNames collects the matching values, Data collects
            // assignment text and Values collects the duplicate-check condition. Pair holds the
            // current field's literal.
            var Names = ""; var Values = ""; var Pair = ""; var colNames = ""; var Data = "";
            // valNull is called with true for the numeric and key fields, and without it for text
            // and date fields.
            Pair = Utils.valNull(newData.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true);
            // InvoiceItemFK is the only field added to the duplicate-check condition.
            Values = Values + " AND InvoiceItemFK = " + Pair;
            colNames = colNames + "," + Pair;
            Names += ",InvoiceItemFK";
            Data = Data + ",InvoiceItemFK = " + Pair;

            Pair = Utils.valNull(newData.Notes);
            colNames = colNames + "," + Pair;
            Names += ",Notes";
            Data = Data + ",Notes = " + Pair;

            Pair = Utils.valNull(newData.CreatedBy.ToString(), true);
            colNames = colNames + "," + Pair;
            Names += ",CreatedBy";
            Data = Data + "," + Pair;

            Pair = Utils.valNull(Utils.ToDateString(newData.CreatedOn));
            colNames = colNames + "," + Pair;
            Names += ",CreatedOn";
            Data = Data + "," + Pair;

            Pair = "all";
            colNames = colNames + "," + Pair;
            Names += ",CreatedBySessionID";
            Data = Data + ",UpdatedBy = " + Pair;

            Pair = "all";
            colNames = colNames + "," + Pair;
            Names += ",UpdatedBySessionID";
            Data = Data + ",UpdatedOn = " + Pair;

            // New rows always start with IsDeleted 0.
            Pair = "0";
            colNames = colNames + "," + Pair;
            Names += ",IsDeleted";
            Data = Data + ",IsDeleted = " + Pair;

            // Substring(1) drops each list's leading comma. Values.Substring(5) drops " AND ", so
            // InvoiceItemFK 7 yields "InvoiceItemFK = 7" before commas become " And ".
            var dr = await Utils.I("EntryID",
              Names.Substring(1)
            , colNames.Substring(1)
            , Data.Substring(1)
            , Values.Substring(5).Replace(",", " And "));
            return DTO.InvoiceItemsWithNoBidding(dr);
        }
        /// <summary>
        /// Returns null when no field differs from the stored row; otherwise it returns the rows
        /// mapped from Utils.K.
        /// </summary>
        public static async Task<List<InvoiceItemsWithNoBidding>> Update(InvoiceItemsWithNoBidding newDataDto)
        {
            await BusinessLogic.ValidateBeforePost(newDataDto, Utils.CrudAction.Edit);

            var Updates = "";
            var whereCondition = "";
            var Pair = "";
            // Every field below is compared with this stored row from CheckAccess.
            var sourceData = await CheckAccess(newDataDto);

            // The row is located by EntryID alone, so whereCondition holds just that literal.
            Pair = Utils.valNull(newDataDto.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereCondition = whereCondition + "," + Pair;

            // Both sides go through the same valNull formatting, so only real value changes
            // produce an assignment.
            Pair = Utils.valNull(newDataDto.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true);
            var sourceInvoiceItemFK = Utils.valNull(sourceData.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (Pair != sourceInvoiceItemFK)
                Updates = Updates + ",InvoiceItemFK = " + Pair;

            Pair = Utils.valNull(newDataDto.Notes);
            var sourceNotes = Utils.valNull(sourceData.Notes);
            if (Pair != sourceNotes)
                Updates = Updates + ",Notes = " + Pair;

            // Only UpdatedBy, UpdatedOn and IsDeleted are compared among the audit fields;
            // CreatedBy and CreatedOn are never sent in an update.
            Pair = Utils.valNull(newDataDto.UpdatedBy.ToString(), true);
            var sourceUpdatedBy = Utils.valNull(sourceData.UpdatedBy.ToString(), true);
            if (Pair != sourceUpdatedBy)
                Updates = Updates + ",UpdatedBy = " + Pair;

            Pair = Utils.valNull(Utils.ToDateString(newDataDto.UpdatedOn));
            var sourceUpdatedOn = Utils.valNull(Utils.ToDateString(sourceData.UpdatedOn));
            if (Pair != sourceUpdatedOn)
                Updates = Updates + ",UpdatedOn = " + Pair;

            Pair = Utils.valNull(newDataDto.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            var sourceIsDeleted = Utils.valNull(sourceData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Pair != sourceIsDeleted)
                Updates = Updates + ",IsDeleted = " + Pair;

            // With no changes there is no database call, so callers must handle a null result.
            if (Updates == "")
                return null;

            // If only Notes changed, Updates loses its leading comma and becomes "Notes = " plus
            // the new value. The condition is the bare EntryID literal, e.g. 12, passed alongside
            // "EntryID".
            var dr = await Utils.K("EntryID",
              Updates.Substring(1)
              , whereCondition.Substring(1).Replace(",", " And "));
            return DTO.InvoiceItemsWithNoBidding(dr);
        }
    }
}
