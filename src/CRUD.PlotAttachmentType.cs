/*
 * Creates, edits, deletes and reads PlotAttachmentType rows. Writes build SQL fragments led by
 * separators, trim the leading separator, and pass them with the table name to the Utils helpers.
 * Edit and Delete first go through Select. Select reloads the row by EntryID, checks SysRowVersion
 * and decides whether the editor may change a row created by someone else. The read methods differ
 * only in their filter: paged search, a view lookup by EntryID, a name match, or a parameterised
 * key lookup.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        async static public Task<List<PlotAttachmentType>> Create(PlotAttachmentType x)
        {
            await BusinessLogic.ValidateBeforePost(x, MyCode.Utils.CrudAction.Create);
            // t is the match clause, c the column list, d the values and l the update assignments;
            // all four follow the same column order.
            var t = "";
            var c = "";
            var v = "";
            var d = "";
            var l = "";
            v = MyCode.Utils.valNull(x.PlotAttachmentTypeName);
            // Only the name goes into the match clause, so rows are matched by name.
            t += " AND [PlotAttachmentTypeName]="+v;
            c += ", PlotAttachmentTypeName";d += ", "+v;l += ", PlotAttachmentTypeName = "+v;

            v = MyCode.Utils.valNull(x.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            d += ", "+v;l += ", IsRequired = "+v;
            c += ", IsRequired";

            v = MyCode.Utils.valNull(x.CreatedBy.ToString(), true);
            d += ", "+v;l += ", CreatedBy = "+v;
            c += ", CreatedBy";

            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(x.CreatedOn));
            d += ", "+v;l += ", CreatedOn = "+v;
            c += ", CreatedOn";

            // A new row always starts with null UpdatedBy and UpdatedOn and with IsDeleted 0.
            v = "null";
            d += ", "+v;l += ", UpdatedBy = "+v;
            c += ", UpdatedBy";

            v = "null";
            d += ", "+v;l += ", UpdatedOn = "+v;
            c += ", UpdatedOn";

            v = "0";
            d += ", "+v;l += ", IsDeleted = "+v;
            c += ", IsDeleted";

            // Substring(2) drops the first ', ' and Substring(5) drops the first ' AND '. Each
            // '~SlashComma~' marker in the match clause becomes a comma.
            SqlDataReader x1 = await MyCode.Utils.I("PlotAttachmentType",c.Substring(2),d.Substring(2),l.Substring(2),t.Substring(5).Replace("~SlashComma~",","));
            return DTO.PlotAttachmentType(x1);
        }
        async static public Task<List<PlotAttachmentType>> Edit(PlotAttachmentType x)
        {
            await BusinessLogic.ValidateBeforePost(x, MyCode.Utils.CrudAction.Edit);
            var t = "";
            var c = "";
            // Select throws if the row is missing, stale or not editable by this user, so nothing
            // is written in those cases.
            var before_document = await Select(x);
            PlotAttachmentType origlocation = before_document;
            before_document=null!;
            string v = "";
            string o = "";
            v = MyCode.Utils.valNull(x.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
t+=" AND [EntryID]="+v;
            v = MyCode.Utils.valNull(x.PlotAttachmentTypeName);
            o = MyCode.Utils.valNull(origlocation.PlotAttachmentTypeName);
            // Only changed columns are added to c, and creator fields never are. Changing just
            // IsRequired leaves c with that single assignment.
            if (v != o) c += ", PlotAttachmentTypeName = "+v;
            v = MyCode.Utils.valNull(x.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            o = MyCode.Utils.valNull(origlocation.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (v != o) c += ", IsRequired = "+v;
            v = MyCode.Utils.valNull(x.UpdatedBy.ToString(), true);
            o = MyCode.Utils.valNull(origlocation.UpdatedBy.ToString(), true);
            if (v != o) c += ", UpdatedBy = "+v;
            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(x.UpdatedOn));
            o = MyCode.Utils.valNull(MyCode.Utils.ToDateString(origlocation.UpdatedOn));
            if (v != o) c += ", UpdatedOn = "+v;
            v = MyCode.Utils.valNull(x.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            o = MyCode.Utils.valNull(origlocation.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != o) c += ", IsDeleted = "+v;
            // When nothing changed, null is returned and no statement is sent.
            if (c == "") return null!;
            SqlDataReader x1 = await MyCode.Utils.K("PlotAttachmentType",c.Substring(2),t.Substring(5).Replace("~SlashComma~",","));
            return DTO.PlotAttachmentType(x1);
        }
        async static public Task<int> Delete(PlotAttachmentType x)
        {
            await BusinessLogic.ValidateBeforePost(x, MyCode.Utils.CrudAction.Delete);
            var t = "";
            var c = "";
            var before_document = await Select(x);
            PlotAttachmentType origlocation = before_document;
            before_document=null!;
            c = x.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(c)) {
                c = "null";
            }
            // EntryID is the only condition, so the delete targets a single key.
            t += " AND [EntryID]="+c;
            int x1 = await MyCode.Utils.M("PlotAttachmentType",t.Substring(5).Replace("~SlashComma~",","));
            return x1;
        }

        async static private Task<PlotAttachmentType> Select(PlotAttachmentType x)
        {
            var found = await PlotAttachmentType(x.EntryID);
            if (found == null || found.Count != 1) throw new Exception("The record could not be found.");
            PlotAttachmentType original = found[0];
            if (original.SysRowVersion != x.SysRowVersion) throw new Exception("The record was changed by another user. Please reload it and try again.");
            // The ownership check runs only when both ids are set and differ.
            if (x.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // A matching AllowEditOfOtherUsersRecords row for the editor returns the stored
                // row at once.
                var config = await DTO.Config("SELECT * FROM [Config] WHERE ConfigName = 'AllowEditOfOtherUsersRecords' AND UserEntryID = " + x.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (config != null && config.Count > 0) return original;
                // Asks UserData_ALL for the creator's user record with page 1 and size 1. If none
                // is found, or it is inactive or deleted, no further check is made.
                var owner = await DTO.UserData("EXEC UserData_ALL @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + original.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    // dbo.CanUserEditRecordsOf gets the editor first, then the creator. A missing
                    // row or the text False refuses the change; any other value allows it.
                    DataTable allowed = await MyCode.Utils.GetDTAsync("SELECT dbo.CanUserEditRecordsOf(" + x.UpdatedBy.Value.ToString() + ", " + original.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (allowed == null || allowed.Rows.Count == 0 || allowed.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("You are not allowed to change a record created by another user.");
                    }
                }
            }
            return original;
        }

        async static public Task<List<PlotAttachmentType>> PlotAttachmentType(string search, int page, int pageSize)
        {
            SqlDataReader x1 = await MyCode.Utils.V(ErpWeb.Services.Models.PlotAttachmentType.ALL(search,  page,  pageSize));
            return DTO.PlotAttachmentType(x1);
        }

        async static public Task<List<PlotAttachmentType>> PlotAttachmentTypeByPlace(int x)
        {
            // Reads from ERP_Opt2_PlotAttachmentTypes, not from the PlotAttachmentType table that
            // the key lookup below uses.
            SqlDataReader x1 = await MyCode.Utils.V("SELECT * FROM [ERP_Opt2_PlotAttachmentTypes] where EntryID = "+x.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotAttachmentType(x1);
        }

       async static public Task<List<PlotAttachmentType>> PlotAttachmentTypelist(string whereClause)
       {
           // Text longer than 150 characters is refused unless it is the word null.
           if (whereClause.ToLower() != "null" && whereClause.Length > 150) {
               throw new Exception("Please pass a valid authorization key.");
           }
           // The word null, in any case, matches rows with no name. Any other text is compared for
           // equality after SingleQuotesExceptNull.
           SqlDataReader x1 = await MyCode.Utils.V("SELECT *  FROM [ERP_Opt2_PlotAttachmentTypes] WHERE PlotAttachmentTypeName" + (whereClause.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(whereClause)));
           return DTO.PlotAttachmentType(x1);
       }



        public static async Task<List<PlotAttachmentType>> PlotAttachmentType(int entryID)
       {
           // The key is passed as the @EntryID parameter rather than spliced into the text. Select
           // relies on this returning one row.
           SqlDataReader x1 = await MyCode.Utils.V("SELECT * FROM PlotAttachmentType WHERE EntryID = @EntryID", new SqlParameter("@EntryID", entryID));
           return DTO.PlotAttachmentType(x1);
       }

    }
}
