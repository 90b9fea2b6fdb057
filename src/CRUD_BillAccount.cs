/*
 * Reads and checks BillAccount records for the CRUD class by building SQL text, running it through
 * Utils.V and turning the reader into BillAccount objects with DTO.BillAccount. The read overloads
 * differ only in what query text is built: by EntryID, by the text from BillAccount.ALL with an
 * optional extra filter, or by one quoted column. SaveBillAccount reloads the stored row through
 * the EntryID overload before running its version and cross-office checks. Fancy validates four
 * raw strings and passes them to the spu_BillAccount_Create procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillAccount>> BillAccount(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so only its digits and any minus
            // sign reach the query text.
            SqlDataReader rdr = await Utils.V("SELECT * FROM dbo.tbBillAccount WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
           return DTO.BillAccount(rdr);
        }

        public static async Task<List<BillAccount>> BillAccount()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.BillAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillAccount(rdr);
        }

        public static async Task<List<BillAccount>> BillAccount(string paramS, int PageNumber, int PageSize,
           string dbToUse)
        {
            // Throws before any query runs if IsFilterCondition rejects dbToUse; accepted text is
            // appended after the text from ALL.
            if (!IsFilterCondition(dbToUse)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.BillAccount.ALL(paramS, PageNumber, PageSize) + dbToUse);

            return DTO.BillAccount(rdr);
        }
        /// <summary>
        /// Nothing is written here: it returns the stored record, not the model passed in, once the
        /// version and ownership checks pass.
        /// </summary>
        public static async Task<BillAccount> SaveBillAccount(BillAccount model)
        {
            List<BillAccount> lstModel = await BillAccount(model.EntryID);
            // Zero rows or more than one both count as not found.
            if (lstModel == null || lstModel.Count != 1) throw new Exception("The requested record could not be found.");
            BillAccount currentModel = lstModel[0];

            // A differing SysRowVersion means the row changed after the caller loaded it.
            if (currentModel.SysRowVersion != model.SysRowVersion) throw new Exception("The record was modified by another user. Please reload and try again.");
            // The ownership checks run only when both user ids are set and differ; a user updating
            // their own record skips them.
            if ((model.UpdatedBy.HasValue && currentModel.CreatedBy.HasValue) && currentModel.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> lstConfig3 = await DTO.Config("WHERE Name = 'CrossOfficeUpdatePolicy' AND (dbo.fn_Cxc(RoleEntryFK, " + model.UpdatedBy.Value.ToString() + ") > 0)");

                // A CrossOfficeUpdatePolicy row whose fn_Cxc check is above zero for the updater
                // lets the update through with no further checks.
                if (lstConfig3 == null || lstConfig3.Count == 0)
                {
                    List<UserData> lstUserData3 = await DTO.UserData("Select * from UserData WHERE [UserEntryID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND [SessionId] = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " AND [UserEntryIDToFilter] = " + currentModel.CreatedBy.Value.ToString() + " AND [BitVal] = " + 1.ToString() + " AND [BitVal2] = " + 1.ToString());

                    // Without an active, non-deleted UserData row for this session and the
                    // creator, the root tag check below is skipped.
                    if (lstUserData3 != null && lstUserData3.Count > 0 && (lstUserData3[0].IsActive && !lstUserData3[0].IsDeleted))
                    {
                        DataTable dataTable3 = await Utils.GetDTAsync("IF dbo.fn_Cxc((SELECT RootEntryTagFK0 FROM [User] WHERE EntryID = " + model.UpdatedBy.Value.ToString() + "), (SELECT RootEntryTagFK0 FROM [User] WHERE EntryID = " + currentModel.CreatedBy.Value.ToString() + ")) > 0 SELECT 1 ELSE SELECT 0");

                        // A missing result or a first cell of "0" both count as a denial.
                        if (dataTable3 == null || dataTable3.Rows.Count == 0 || dataTable3.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("It appears you are trying to breach a security policy of your company. Please, contact your system administrator.");
                        }
                        dataTable3 = null;
                    }
                    lstUserData3 = null;
                }
                lstConfig3 = null;
            }
            return currentModel;
        }

        public static async Task<List<BillAccount>> ITEM(string EntryID, string ColID, int ColValue, int PageNumber, int PageSize)
        {
            string quotedColID;
            // QuoteIdentifier wraps the column name in brackets, so ColID "Amount" becomes
            // "[Amount]".
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                quotedColID = builder.QuoteIdentifier(ColID);
            }
            // ColValue is added in invariant form after " AND ", following the text from ALL.
            SqlDataReader rdr = await (Utils.V(ErpWeb.Services.Models.BillAccount.ALL(EntryID, PageNumber, PageSize) + " AND " + quotedColID + "=" + ColValue.ToString(CultureInfo.InvariantCulture)));
            return DTO.BillAccount(rdr);
        }//ITEM

        public static async Task<List<BillAccount>> Fancy(
            string BillNumber,
            string Amount,
            string Narration,
            string BillDate
        )
        {
            // Each argument is either the text "null" in any letter case or must parse: BillNumber
            // and Amount as int, BillDate as DateTime, and Narration must be at most 150
            // characters. For example, Amount "12.5" fails int.TryParse and throws.
            if (BillNumber.ToLower() != "null" && !int.TryParse(BillNumber, out int _)) { throw new System.Exception("`BillNumber` must be NULL or an INT >= 0."); }
            if (Amount.ToLower() != "null" && !int.TryParse(Amount, out int _)) { throw new System.Exception("`Amount` must be 0 or an INT."); }
            if (Narration.ToLower() != "null" && Narration.Length > 150) throw new Exception("`Narration` must be NULL or VARCHAR[150].");
            if (BillDate.ToLower() != "null" && !DateTime.TryParse(BillDate, out DateTime _)) throw new Exception("`BillDate` must be NULL or a DATETIME.");

            // BillNumber and Amount go in without quotes, while Narration and BillDate go through
            // SingleQuotesExceptNull.
            string cmd = $"spu_BillAccount_Create {BillNumber}, {Amount}, {Utils.SingleQuotesExceptNull(Narration)}, {Utils.SingleQuotesExceptNull(BillDate)}";

            SqlDataReader rdr = await Utils.V(cmd);
            return DTO.BillAccount(rdr);
        }//FANCY

        public static async Task<List<BillAccount>> BillAccount(string paramS, int page, int itemsPage)
        {
            // Like the parameterless overload, but the caller gives the filter and the paging
            // values.
            SqlDataReader rdr = await (Utils.V(ErpWeb.Services.Models.BillAccount.ALL(paramS, page, itemsPage) ));
            return DTO.BillAccount(rdr);
        }//ALL

    }
}
