/*
 * Reads Shop rows several ways, checks a Shop update against its stored row, and inserts or
 * updates ShopAttendant rows. Shop reads build query text from Models.Shop.ALL, a direct select or
 * a stored procedure call, run it with Utils.V and map the reader with DTO.Shop. GetCurrent
 * returns the stored Shop only after the row count, SysRowVersion and creator approval checks
 * pass. InsertShopAttendant and UpdateShopAttendant first run BusinessLogic.ValidateBeforePost.
 * They then build comma-led strings, cut the leading separator and call Utils.I or Utils.K; the
 * update loads its stored row through ShopAttendantForUpdate and sends only changed fields.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class With All CRUD Logic & Basic Validations In One Place
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored Shop rather than UpdatedRecord, so callers can compare incoming
        /// values against the database ones.
        /// </summary>
        public static async Task<Shop> GetCurrent(Shop UpdatedRecord)
        {
            // Validate That ID is Found & Not More Than 1
            List<Shop> Currents = await CRUD.Shop(UpdatedRecord.EntryID);
            // Zero or several rows both throw, with a fixed key text as the message.
            if (Currents == null || Currents.Count != 1) throw new Exception("PR-NUMBER");
            Shop Current = Currents[0];

            // Validate That The SysRowVersion Is Still The Same. If Changed That Means There Is Another User That Has Updated The Data.
            if (Current.SysRowVersion != UpdatedRecord.SysRowVersion) throw new Exception("PleaseRefreshTheWindow_RecordUpdated");

            // Approval checks run only when UpdatedBy and CreatedBy are both set and differ; a
            // creator editing their own record skips them.
            if (UpdatedRecord.UpdatedBy != null && Current.CreatedBy != null && Current.CreatedBy.Value != UpdatedRecord.UpdatedBy.Value)
            {
                // Get User Details
                List<Config> ConfigDT = await DTO.Config("COALESCE((SELECT Config FROM ERP_Users where EntryID = " + UpdatedRecord.UpdatedBy.Value.ToString() + "),'')");
                // Any config row for the updater skips the creator and approval checks; only a
                // null or empty result goes on to them.
                if (!(ConfigDT != null && ConfigDT.Count > 0))
                {
                    // Get Creator Details
                    List<UserData> UserConfigDT = await DTO.UserData("EXEC sp_InfoSelfUser @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "',@SelectedUserFK=" + Current.CreatedBy.Value.ToString() + ",@DetailedInfo=" + 1.ToString() + ",@AllHistory=" + 1.ToString());
                    // Check For Approval If And Only If The User Is Either Still Active & Had Not Been Deleted
                    if (UserConfigDT != null && UserConfigDT.Count > 0 && UserConfigDT[0].IsActive == true && UserConfigDT[0].IsDeleted == false)
                    {
                        // Approval Check
                        DataTable DT = await Utils.GetDTAsync("SELECT dbo.fn_CreatorApprove(" + UpdatedRecord.UpdatedBy.Value.ToString() + ", " + Current.CreatedBy.Value.ToString() + ") AS IsCreatorApprove");
                        // Approval passes only when the first cell of fn_CreatorApprove's result
                        // is exactly "1", and no table, no row or any other value throws; if the
                        // creator lookup found no active, undeleted user, this check is skipped
                        // and the update is allowed.
                        if (DT == null || DT.Rows.Count == 0 || (DT.Rows[0][0]).ToString() != "1") throw new Exception("XNotHavePermisionOverYRecord");
                        DT = null;
                    }
                    ConfigDT = null;
                    UserConfigDT = null;
                }
            }
            return Current;
        }

        public static async Task<List<Shop>> Shop()
        {
            // Uses an empty filter and Utils' default page number and size, so one page is
            // returned.
            SqlDataReader DR = await Utils.V(Models.Shop.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Shop(DR);
        }

        public static async Task<List<Shop>> Shop(int EntryID)
        {
            SqlDataReader DR = await Utils.V("SELECT * from Fin_AccountsShops where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Shop(DR);
        }

        public static async Task<List<Shop>> Shop(string EntryID, string Title)
        {
            // EntryID must be an int or "null" in any casing and is spliced as typed; a Title over
            // 500 characters throws unless it is "null", and Title passes through
            // SingleQuotesExceptNull before being added. A null argument throws on ToLower.
            int ID; if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out ID)) throw new Exception("Error_Invalid Entry ID");
            if (Title.ToLower() != "null" && Title.Length > 500) throw new Exception("Error_Title Max Length Reached");
            SqlDataReader DR = await Utils.V("dbo.sp_FindShops @EntryID=" + EntryID + ",@Title=" + Utils.SingleQuotesExceptNull(Title));
            return DTO.Shop(DR);
        }

        public static async Task<List<Shop>> Shop(string Where, int Page, int PerPage)
        {
            SqlDataReader DR = await Utils.V(Models.Shop.ALL(Where, Page, PerPage));
            return DTO.Shop(DR);
        }

        public static async Task<List<Shop>> Shop(string Where, string OrderBy, int Offset, int StartRow, int EndRow)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // StartRow and EndRow go to ALL as its page arguments, and only OrderBy is checked by
            // IsFilterCondition; the ORDER BY uses SQL_Latin1_General_CP1_CI_AI, which ignores
            // case and accents, and an Offset of 20 appends "OFFSET 20 ROWS".
            SqlDataReader DR = await Utils.V(Models.Shop.ALL(Where, StartRow, EndRow) + " ORDER BY " + OrderBy + " COLLATE SQL_Latin1_General_CP1_CI_AI " + "OFFSET " + Offset.ToString(CultureInfo.InvariantCulture) + " ROWS");
            return DTO.Shop(DR);
        }

        public static async Task<List<Shop>> Shop(string Where, int StartRow, int EndRow, string OrderByClause)
        {
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            // The clause is appended with no separator, so it must begin with its own space.
            SqlDataReader DR = await Utils.V(Models.Shop.ALL(Where, StartRow, EndRow) + OrderByClause);
            return DTO.Shop(DR);
        }

        public static async Task<List<ShopAttendant>> InsertShopAttendant(ShopAttendant NewRecord)
        {
            // Validation as CrudAction.Create comes first, so a rejected record causes no insert.
            await BusinessLogic.ValidateBeforePost(NewRecord, Utils.CrudAction.Create);

            string Add_ExtendScript = "";
            string Add_Column = "";
            string Add_DetailedNewValue = "";
            string Add_Value = "";
            string Add_NewValue = "";

            // Each field appends ", value" to Add_Value, its column to Add_Column and ",
            // Name=value" to Add_ExtendScript; only Attendant and ShopLocationFK also add to
            // Add_DetailedNewValue.
            Add_NewValue = Utils.valNull(NewRecord.Attendant.ToString(CultureInfo.InvariantCulture), true);
            Add_DetailedNewValue += global::A.OTWB.B(2376738) + Add_NewValue;
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(2376773);
            Add_ExtendScript += ", Attendant=" + Add_NewValue;

            Add_NewValue = Utils.valNull(NewRecord.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            Add_DetailedNewValue += global::A.OTWB.B(2376825) + Add_NewValue;
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(2376870);
            Add_ExtendScript += ", ShopLocationFK=" + Add_NewValue;

            Add_NewValue = Utils.valNull(NewRecord.RankFK.ToString(), true);
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(2219949);
            Add_ExtendScript += ", RankFK=" + Add_NewValue;

            Add_NewValue = Utils.valNull(NewRecord.CreatedBy.ToString(), true);
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(1492285);
            Add_ExtendScript += ", CreatedBy=" + Add_NewValue;

            Add_NewValue = Utils.valNull(Utils.ToDateString(NewRecord.CreatedOn));
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(1492337);
            Add_ExtendScript += ", CreatedOn=" + Add_NewValue;

            // The last three columns get fixed texts, not NewRecord's values.
            Add_NewValue = global::A.OTWB.B(1525);
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(1492389);
            Add_ExtendScript += ", UpdatedBy=" + Add_NewValue;

            Add_NewValue = global::A.OTWB.B(1525);
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(1492441);
            Add_ExtendScript += ", UpdatedOn=" + Add_NewValue;

            Add_NewValue = global::A.OTWB.B(1534);
            Add_Value += ", " + Add_NewValue;
            Add_Column += global::A.OTWB.B(1492493);
            Add_ExtendScript += ", IsDeleted=" + Add_NewValue;

            // Insert The Record
            SqlDataReader DR = await Utils.I(global::A.OTWB.B(2376942), Add_Column.Substring(2), Add_Value.Substring(2), Add_ExtendScript.Substring(2), Add_DetailedNewValue.Substring(5).Replace(", ", " "));
            // In the Utils.I call above, Substring(2) removes the leading ", " from each list,
            // e.g. ", 3, 7" becomes "3, 7", and Add_DetailedNewValue loses its first five
            // characters and has each ", " replaced with a space before the reader is mapped here.
            return DTO.ShopAttendant(DR);
        }

        public static async Task<List<ShopAttendant>> UpdateShopAttendant(ShopAttendant UpdatedRecord)
        {
            // Validated as CrudAction.Edit before the stored record is loaded.
            await BusinessLogic.ValidateBeforePost(UpdatedRecord, Utils.CrudAction.Edit);

            string Edit_ExtendScript = "";
            string Edit_DetailedValue = "";
            string Edit_NewValue = "";
            string Edit_OldValue = "";

            // Get Current Record
            ShopAttendant Current = await CRUD.ShopAttendantForUpdate(UpdatedRecord);

            // EntryID goes only into Edit_DetailedValue and is never compared, so an update cannot
            // change it.
            Edit_NewValue = Utils.valNull(UpdatedRecord.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Edit_DetailedValue += global::A.OTWB.B(1492638) + Edit_NewValue;

            // Both sides pass through the same formatting, so only real differences add ",
            // Name=value" to Edit_ExtendScript; CreatedBy and CreatedOn are not compared and never
            // change here.
            Edit_NewValue = Utils.valNull(UpdatedRecord.Attendant.ToString(CultureInfo.InvariantCulture), true);
            Edit_OldValue = Utils.valNull(Current.Attendant.ToString(CultureInfo.InvariantCulture), true);
            if (Edit_NewValue != Edit_OldValue)
            {
                Edit_ExtendScript += ", Attendant=" + Edit_NewValue;
            }

            Edit_NewValue = Utils.valNull(UpdatedRecord.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            Edit_OldValue = Utils.valNull(Current.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (Edit_NewValue != Edit_OldValue) Edit_ExtendScript += ", ShopLocationFK=" + Edit_NewValue;

            Edit_NewValue = Utils.valNull(UpdatedRecord.RankFK.ToString(), true);
            Edit_OldValue = Utils.valNull(Current.RankFK.ToString(), true);
            if (Edit_NewValue != Edit_OldValue) Edit_ExtendScript += ", RankFK=" + Edit_NewValue;

            Edit_NewValue = Utils.valNull(UpdatedRecord.UpdatedBy.ToString(), true);
            Edit_OldValue = Utils.valNull(Current.UpdatedBy.ToString(), true);
            if (Edit_NewValue != Edit_OldValue) Edit_ExtendScript += ", UpdatedBy=" + Edit_NewValue;

            Edit_NewValue = Utils.valNull(Utils.ToDateString(UpdatedRecord.UpdatedOn));
            Edit_OldValue = Utils.valNull(Utils.ToDateString(Current.UpdatedOn));
            if (Edit_NewValue != Edit_OldValue) Edit_ExtendScript += ", UpdatedOn=" + Edit_NewValue;

            Edit_NewValue = Utils.valNull(UpdatedRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Edit_OldValue = Utils.valNull(Current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Edit_NewValue != Edit_OldValue) Edit_ExtendScript += ", IsDeleted=" + Edit_NewValue;

            // Update The Record Only If There Are Actual Changes
            if (Edit_ExtendScript == "") return null;
            // Substring(2) cuts the leading ", ", e.g. ", RankFK=4, IsDeleted=1" becomes
            // "RankFK=4, IsDeleted=1"; Edit_DetailedValue loses its first five characters and has
            // each ", " replaced with a space.
            SqlDataReader DR = await Utils.K(global::A.OTWB.B(2376942), Edit_ExtendScript.Substring(2), Edit_DetailedValue.Substring(5).Replace(", ", " "));
            return DTO.ShopAttendant(DR);
        }
    }
}
