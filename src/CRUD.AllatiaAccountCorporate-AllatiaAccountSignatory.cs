/*
 * Reads AllatiaAccountCorporate rows in several shapes: by EntryID, as the default page, as a
 * fixed page of 25, by search terms, or with an extra condition. It also inserts
 * AllatiaAccountSignatory rows. AllatiaAccountCorporateCheck reloads the stored row by EntryID,
 * enforces single-row, row-version and updater access rules, and returns that stored row.
 * InsertAllatiaAccountSignatory validates the model and builds parallel column, value, assignment
 * and AND-condition strings. It then passes them with the table name to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region AllatiaAccountCorporate

        public static async Task<AllatiaAccountCorporate> AllatiaAccountCorporateCheck(AllatiaAccountCorporate eMod)
        {
            List<AllatiaAccountCorporate> L;
            AllatiaAccountCorporate I;

            // This uses the EntryID overload at the end of this file, which passes the id as a
            // SqlParameter.
            L = await AllatiaAccountCorporate(eMod.EntryID);

            // A null list, zero rows and several rows all throw the same message.
            if (L == null || L.Count != 1) throw new Exception("Unexpected error, 1");

            I = L[0];

            // SysRowVersion must equal the caller's copy; otherwise the row changed after it was
            // read.
            if (I.SysRowVersion != eMod.SysRowVersion) throw new Exception("Unexpected error, 2");

            // The extra checks run only when an updater is set, the stored row has a creator, and
            // the two ids differ.
            if (eMod.UpdatedBy.HasValue && I.CreatedBy.HasValue && I.CreatedBy.Value != eMod.UpdatedBy.Value)
            {
                //check to make sure user has access to AllatiaEntryERP related to this

                List<Config> C = await DTO.Config("ForceEntry=0&Criterion=5&C0=" + eMod.UpdatedBy.Value.ToString() + "&Alternate=1");

                // Any Config row for the updater skips the remaining checks, and the stored row is
                // returned.
                if (C == null || C.Count == 0)
                {
                    List<UserData> uD = await DTO.UserData("Criterion=8&U0=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&U2=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&UE0=" + I.CreatedBy.Value.ToString() + "&UE1=" + 1.ToString() + "&UE2=" + 1.ToString());
                    // The join query runs only when the session lookup finds an active, undeleted
                    // user. If no user is found, the row is returned without that query.
                    if (uD != null && uD.Count > 0 && uD[0].IsActive && !uD[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync("SELECT e.Code from AllatiaEntryERP e INNER JOIN AllatiaUserEntryERP u on e.entryID = u.FK_AllatiaEntryID WHERE u.FK_AllatiaUserID =" + eMod.UpdatedBy.Value.ToString() + " and u.FK_AllatiaEntryID =" + I.CreatedBy.Value.ToString());
                        // A null table, no rows or a first cell of "0" throws Invalid action.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("Invalid action");
                    }
                }
            }

            return I;
        }

        public static async Task<List<AllatiaAccountCorporate>> ReadAll1AllatiaAccountCorporate()
        {
            SqlDataReader dr = await Utils.V(Models.AllatiaAccountCorporate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AllatiaAccountCorporate(dr);
        }

        public static async Task<List<AllatiaAccountCorporate>> ReadAll1AllatiaAccountCorporate(string sortIndex, int pageNumber, int pageSize, string cmd)
        {
            if (!IsFilterCondition(cmd)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.AllatiaAccountCorporate.ALL(sortIndex, pageNumber, pageSize) + cmd);
            return DTO.AllatiaAccountCorporate(dr);
        }

        public static async Task<List<AllatiaAccountCorporate>> ReadAllAllatiaAccountCorporate(int pageIndex)
        {
            // The page size is fixed at 25. For example, pageIndex 2 skips 50 rows and returns
            // rows 51 to 75 by EntryID. TotalRecords carries the count before paging on every row.
            SqlDataReader dr = await Utils.V("SELECT *,TotalRecords = count(*) over() FROM AllatiaAccountCorporate ORDER BY EntryID ASC OFFSET (25 * " + pageIndex.ToString(CultureInfo.InvariantCulture) + ") ROWS FETCH NEXT 25 ROWS ONLY");
            return DTO.AllatiaAccountCorporate(dr);
        }

        public static async Task<List<AllatiaAccountCorporate>> ReadAllAllatiaAccountCorporate(string id, string name, string searchText)
        {
            // Each argument may be the literal null in any case, which skips its check. Otherwise
            // id must parse as an Int32, name may be at most 250 characters and searchText at most
            // 50.
            if (id.ToLower() != "null" && !Int32.TryParse(id, out int jI)) throw new Exception("Invalid id detected");
            if (name.ToLower() != "null" && name.Length > 250) throw new Exception("Invalid name detected");
            if (searchText.ToLower() != "null" && searchText.Length > 50) throw new Exception("Invalid chars in searchText");

            // Each term sits between '%' pieces, so a row matches when Code, Name or Excerpt
            // contains its term. The offset is fixed at 0, so only the first 25 matches by EntryID
            // come back.
            SqlDataReader dr = await Utils.V("SELECT *,TotalRecords = count(*) over() FROM AllatiaAccountCorporate "
                    + "WHERE(Code LIKE '%' + " + Utils.SingleQuotesExceptNull(id) + " + '%' OR Name LIKE '%' + " + Utils.SingleQuotesExceptNull(name) + " + '%' OR Excerpt LIKE '%' + " + Utils.SingleQuotesExceptNull(searchText) + " + '%') ORDER BY EntryID ASC OFFSET (25 * 0) ROWS FETCH NEXT 25 ROWS ONLY"

              );
            return DTO.AllatiaAccountCorporate(dr);
        }

        public static async Task<List<AllatiaAccountCorporate>> ReadAll1AllatiaAccountCorporate(string sortIndex, int pageNumber, int pageSize)
        {
            SqlDataReader dr = await Utils.V(Models.AllatiaAccountCorporate.ALL(sortIndex, pageNumber, pageSize));
            return DTO.AllatiaAccountCorporate(dr);
        }

        public static async Task<List<AllatiaAccountCorporate>> ReadAll1AllatiaAccountCorporate(string sortIndex, string field, int value, int pageNumber, int pageSize)
        {
            // field goes between " where " and " = ", so field Code with value 5 ends the text
            // with " where Code = 5".
            SqlDataReader dr = await Utils.V(Models.AllatiaAccountCorporate.ALL(sortIndex, pageNumber, pageSize) + " where " +
                                   field + " = " + value.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaAccountCorporate(dr);
        }
        #endregion

        #region AllatiaAccountSignatory
        public static async Task<List<AllatiaAccountSignatory>> InsertAllatiaAccountSignatory(AllatiaAccountSignatory mod)
        {
            // Validation comes before any string is built.
            await BusinessLogic.ValidateBeforePost(mod, Utils.CrudAction.Create);

            // fields collects column names, X collects values, W collects column = value pairs and
            // Z collects AND conditions. Every piece starts with a separator that Substring
            // removes at the end.
            string fields = "", X = "", Z = "", W = "";
            string t = Utils.valNull(mod.Id.ToString(CultureInfo.InvariantCulture), true);

            X = X + ", " + t;
            fields += ", EntryID";
            W = W + ", EntryID = " + t;

            t = Utils.valNull(mod.AllatiaBankAccountId.ToString(CultureInfo.InvariantCulture), true);

            X = X + ", " + t;
            fields += ", AllatiaBankAccountId";
            W = W + ", AllatiaBankAccountId = " + t;


            t = Utils.valNull(mod.AllatiaBankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            // Only AllatiaBankAccountFK, SignatoryBVN, SignatoryFullname and SignatoryTIN add to
            // Z, so these four columns make up the combined condition.
            Z = Z + " AND AllatiaBankAccountFK = " + t;
            X = X + ", " + t;
            fields += ", AllatiaBankAccountFK";
            W = W + ", AllatiaBankAccountFK = " + t;


            // A null SignatoryBVN becomes an empty string before valNull sees it.
            t = Utils.valNull(mod.SignatoryBVN?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            Z = Z + " AND SignatoryBVN = " + t;
            X = X + ", " + t;
            fields += ", SignatoryBVN";
            W = W + ", SignatoryBVN = " + t;


            t = Utils.valNull(mod.SignatoryFullname);
            Z = Z + " AND SignatoryFullname = " + t;
            X = X + ", " + t;
            fields += ", SignatoryFullname";
            W = W + ", SignatoryFullname = " + t;


            t = Utils.valNull(mod.SignatoryIdDoc);

            X = X + ", " + t;
            fields += ", SignatoryIdDoc";
            W = W + ", SignatoryIdDoc = " + t;


            t = Utils.valNull(mod.SignatoryIdDocNumber);

            X = X + ", " + t;
            fields += ", SignatoryIdDocNumber";
            W = W + ", SignatoryIdDocNumber = " + t;


            t = Utils.valNull(Utils.ToDateString(mod.SignatoryIdDocExpiryDate));

            X = X + ", " + t;
            fields += ", SignatoryIdDocExpiryDate";
            W = W + ", SignatoryIdDocExpiryDate = " + t;


            t = Utils.valNull(mod.SignatoryTIN);
            Z = Z + " AND SignatoryTIN = " + t;
            X = X + ", " + t;
            fields += ", SignatoryTIN";
            W = W + ", SignatoryTIN = " + t;


            t = Utils.valNull(Utils.ToDateString(mod.SignatoryStartedDate));

            X = X + ", " + t;
            fields += ", SignatoryStartedDate";
            W = W + ", SignatoryStartedDate = " + t;


            t = Utils.valNull(Utils.ToDateString(mod.SignatoryStoppedDate));

            X = X + ", " + t;
            fields += ", SignatoryStoppedDate";
            W = W + ", SignatoryStoppedDate = " + t;


            t = Utils.valNull(mod.CreatedBy.ToString(), true);

            X = X + ", " + t;
            fields += ", CreatedBy";
            W = W + ", CreatedBy = " + t;


            t = Utils.valNull(Utils.ToDateString(mod.CreatedOn));

            X = X + ", " + t;
            fields += ", CreatedOn";
            W = W + ", CreatedOn = " + t;


            // SysRowID and SysRowVersion are always sent as null and SysDeletedRecord as 0,
            // whatever the model holds.
            t = "null";

            X = X + ", " + t;
            fields += ", SysRowID";
            W = W + ", SysRowID = " + t;


            t = "null";

            X = X + ", " + t;
            fields += ", SysRowVersion";
            W = W + ", SysRowVersion = " + t;


            t = "0";

            X = X + ", " + t;
            fields += ", SysDeletedRecord";
            W = W + ", SysDeletedRecord = " + t;


            // Substring(2) drops the first ", " from each list, and Substring(5) drops the first "
            // AND " from Z. Z always holds four conditions here.
            SqlDataReader dr = await Utils.I("AllatiaAccountSignatory", fields.Substring(2), X.Substring(2), W.Substring(2), Z.Substring(5));

            return DTO.AllatiaAccountSignatory(dr);
        }
        #endregion

        public static async Task<List<AllatiaAccountCorporate>> AllatiaAccountCorporate(int EntryID)
        {
            return DTO.AllatiaAccountCorporate(await Utils.V("SELECT * FROM [dbo].[tbAllatiaAccountCorporate] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
