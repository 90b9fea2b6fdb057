/*
 * Reads, edits and deletes bill item budget rows for the partial CRUD class. Reads assemble a
 * query or filter string, pass it to Utils.V and map the reader with DTO.BillItemBudget. Edit and
 * Delete first run BusinessLogic.ValidateBeforePost and then GetRecordBefore, which reloads the
 * row by EntryID, requires a matching SysRowVersion and applies the deleted-user check. Only after
 * that are the change list and the key text built, each entry prefixed by Utils.br, and handed to
 * Utils.K or Utils.M together with "spLogUpdate".
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns only the default first page, with no filter.
        /// </summary>
        public static async Task<List<BillItemBudget>> BillItemBudget()
        {
            List<BillItemBudget> Lst = DTO.BillItemBudget(
                await Utils.V(ErpWeb.Services.Models.BillItemBudget.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))
                );
            return Lst;
        }

        /// <summary>
        /// Key lookup used by GetRecordBefore, which requires exactly one row back.
        /// </summary>
        public static async Task<List<BillItemBudget>> BillItemBudget(int EntryID)
        {
            List<BillItemBudget> Lst = DTO.BillItemBudget(
                await Utils.V("SELECT * FROM tbBillItemBudget WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture))
                );
            return Lst;
        }

        /// <summary>
        /// Each argument must be "0" or parse as an int, or an exception naming the bad field is
        /// thrown; because ToLower is called on each, none may be null. A "0" passes validation and
        /// is still placed in the filter as =0, so it does not remove that condition. Example:
        /// ("5", "10", "3") yields " BillItemFK=5 and BudgetYear=10 and BudgetMonth=3".
        /// </summary>
        public static async Task<List<BillItemBudget>> BillItemBudget(string BillItemFK, string BudgetYear, string BudgetMonth)
        {
            int id;
            if (BillItemFK.ToLower() != "0" && !int.TryParse(BillItemFK, out id)) throw new Exception("Invalid BillItemFK value.");
            if (BudgetYear.ToLower() != "0" && !int.TryParse(BudgetYear, out id)) throw new Exception("Invalid BudgetYear value.");
            if (BudgetMonth.ToLower() != "0" && !int.TryParse(BudgetMonth, out id)) throw new Exception("Invalid BudgetMonth value.");

            List<BillItemBudget> Lst = DTO.BillItemBudget(
                await Utils.V(" BillItemFK=" + BillItemFK + " and BudgetYear=" + BudgetYear + " and BudgetMonth=" + BudgetMonth)
                );
            return Lst;
        }

        /// <summary>
        /// Where is passed as the first argument of BillItemBudget.ALL together with the paging
        /// values.
        /// </summary>
        public static async Task<List<BillItemBudget>> BillItemBudget(string Where, int PageNo, int PageSize)
        {
            List<BillItemBudget> Lst = DTO.BillItemBudget(
                await Utils.V(ErpWeb.Services.Models.BillItemBudget.ALL(Where, PageNo, PageSize))
                );
            return Lst;
        }

        /// <summary>
        /// FilterName and FilterID are appended after the ALL output, separated by spaces. The id
        /// follows FilterName directly, so any comparison joining them has to be part of
        /// FilterName.
        /// </summary>
        public static async Task<List<BillItemBudget>> BillItemBudget(string Where, string FilterName, int FilterID, int PageNo, int PageSize)
        {
            List<BillItemBudget> Lst = DTO.BillItemBudget(
                await Utils.V(ErpWeb.Services.Models.BillItemBudget.ALL(Where, PageNo, PageSize) + " " + FilterName + " " + FilterID.ToString(CultureInfo.InvariantCulture))
                );
            return Lst;
        }

        /// <summary>
        /// Only columns whose incoming value differs from the stored one are listed. Here OldVal
        /// holds the value from Rec and NewVal the value from RecBefore, and OldVal is what gets
        /// written into each "Column = value" entry.
        /// </summary>
        public static async Task<List<BillItemBudget>> Edit(BillItemBudget Rec)
        {
            await BusinessLogic.ValidateBeforePost(Rec, Utils.CrudAction.Edit);

            string UpdateCommand = "", Params = "", OldVal = "", NewVal = "";

            // Runs before any comparison and throws on a missing row, a row-version mismatch or
            // the deleted-user condition.
            var RecBefore = await GetRecordBefore(Rec);
            OldVal = Utils.valNull(Rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Params carries only the key condition, built from the incoming EntryID.
            Params += Utils.br + "EntryID=" + OldVal;

            OldVal = Utils.valNull(Rec.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(RecBefore.BillItemFK.ToString(CultureInfo.InvariantCulture), true);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "BillItemFK = " + OldVal;


            OldVal = Utils.valNull(Rec.BudgetYear.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(RecBefore.BudgetYear.ToString(CultureInfo.InvariantCulture), true);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "BudgetYear = " + OldVal;


            OldVal = Utils.valNull(Rec.BudgetMonth.ToString(), true);
            NewVal = Utils.valNull(RecBefore.BudgetMonth.ToString(), true);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "BudgetMonth = " + OldVal;


            OldVal = Utils.valNull(Rec.BudgetAmount.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(RecBefore.BudgetAmount.ToString(CultureInfo.InvariantCulture), true);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "BudgetAmount = " + OldVal;


            OldVal = Utils.valNull(Rec.ActualAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            NewVal = Utils.valNull(RecBefore.ActualAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "ActualAmount = " + OldVal;


            // VarianceNotes and UpdatedOn are appended as the valNull result without added quotes,
            // in the same way as the numeric columns.
            OldVal = Utils.valNull(Rec.VarianceNotes);
            NewVal = Utils.valNull(RecBefore.VarianceNotes);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "VarianceNotes = " + OldVal;


            OldVal = Utils.valNull(Rec.UpdatedBy.ToString(), true);
            NewVal = Utils.valNull(RecBefore.UpdatedBy.ToString(), true);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "UpdatedBy = " + OldVal;


            OldVal = Utils.valNull(Utils.ToDateString(Rec.UpdatedOn));
            NewVal = Utils.valNull(Utils.ToDateString(RecBefore.UpdatedOn));

            if (OldVal != NewVal) UpdateCommand += Utils.br + "UpdatedOn = " + OldVal;


            OldVal = Utils.valNull(Rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewVal = Utils.valNull(RecBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (OldVal != NewVal) UpdateCommand += Utils.br + "IsDeleted = " + OldVal;



            // When no column differs, nothing is sent and the result is null rather than an empty
            // list.
            if (UpdateCommand == "") return null;
            // Substring(2) strips the first two characters, which come from the leading Utils.br
            // of each list. Single quotes in the key text are doubled before it is passed; the
            // change list is passed without that doubling.
            var rdr = await Utils.K("spLogUpdate",
                UpdateCommand.Substring(2),
                Params.Substring(2).Replace("'", "''"));
            return DTO.BillItemBudget(rdr);
        }

        /// <summary>
        /// Sends only the EntryID condition. GetRecordBefore is awaited first so its checks can
        /// throw before Utils.M is called, and the integer from Utils.M is returned as is.
        /// </summary>
        public static async Task<int> Delete(BillItemBudget Rec)
        {
            await BusinessLogic.ValidateBeforePost(Rec, Utils.CrudAction.Delete);

            string UpdateCommand = "";
            var RecBefore = await GetRecordBefore(Rec);
            string keyVal = Rec.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(keyVal)) keyVal = "0";
            UpdateCommand += Utils.br + "EntryID=" + keyVal;

            int w = await Utils.M("spLogUpdate",
                UpdateCommand.Substring(2).Replace("'", "''"));

            return w;
        }


        /// <summary>
        /// Returns the stored row or throws. It needs exactly one row for the key and an equal
        /// SysRowVersion. The user check applies only when UpdatedBy and the stored CreatedBy are
        /// both set and differ.
        /// </summary>
        private static async Task<BillItemBudget> GetRecordBefore(BillItemBudget Rec)
        {
            List<BillItemBudget> Lst = await BillItemBudget(Rec.EntryID);
            if (Lst == null || Lst.Count != 1) throw new Exception("Record not found.");
            BillItemBudget RecBefore = Lst[0];
            if (RecBefore.SysRowVersion != Rec.SysRowVersion) throw new Exception("Record has been changed by another user.");

            // Check whether the updating user is deleted. If so we return error.
            if (Rec.UpdatedBy.HasValue && RecBefore.CreatedBy.HasValue)
            {
                if (RecBefore.CreatedBy.Value != Rec.UpdatedBy.Value)
                {
                    string f = "UserEntryID= " + Rec.UpdatedBy.Value.ToString() + "";

                    // Any Config row matching the updating user skips the rest of the check and
                    // returns at once.
                    List<Config> ff = await DTO.Config(f);
                    if (ff != null && ff.Count > 0)
                        return RecBefore;

                    // Builds the user filter from the session's user and session ids, each
                    // defaulting to "0" when absent. It is combined by UNION with a row read from
                    // Web_Users for the record's creator.
                    List<UserData> fff = await DTO.UserData("SessionID='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'" + "  or SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + " UNION SELECT TOP 1 'Yes' , 1, 'Admin','Admin',Null,1 ,Null FROM Web_Users where  AccountEntryFK=" + RecBefore.CreatedBy.Value.ToString() + " and  AccountEntryFK >0 and UserEntryID=" + 1.ToString() + " and BranchEntryFK=" + 1.ToString());

                    // The deletion check runs only when the first user row is active and not
                    // deleted; otherwise the record is returned unchecked.
                    if (fff != null && fff.Count > 0 && fff[0].IsActive && !fff[0].IsDeleted)
                    {
                        // dbo.UserIsDeleted is evaluated for the updating user; no row, or a first
                        // cell that reads 1, throws.
                        DataTable dt = await Utils.GetDTAsync("select dbo.UserIsDeleted(" + Rec.UpdatedBy.Value.ToString() + ") from Web_Users where AccountEntryFK=" + RecBefore.CreatedBy.Value.ToString() + " and  AccountEntryFK >0 and UserEntryID=1 and BranchEntryFK=1", false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") throw new Exception("You cannot take that action. This is a Deleted User.");
                    }
                }
            }


            // Return the final result

            return RecBefore;
        }
    }
}
