/*
 * Reads and writes reward-point data by building command text from strings, passing it to Utils
 * helpers and turning each returned SqlDataReader into a typed list through DTO. GetAllPoints
 * checks its string arguments, while the GetPoints overloads pass any appended column or filter
 * text through IsColumnName or IsFilterCondition first. CREATE, UPDATE and DELETE call
 * BusinessLogic.ValidateBeforePost first. UPDATE and DELETE then load the stored row through GET,
 * which lets UPDATE send only the fields whose text changed. Lists are built with a leading
 * separator that Substring strips just before each call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using InputAction = ErpWeb.Services.MyCode.Utils.CrudAction;

namespace ErpWeb.Services.Models
{
    public partial class CRUD 
    {
        /// <summary>
        /// Each argument must be either the word "null" in any letter case, which is passed on as
        /// the bare word null, or a value that parses: an int for the keys and a DateTime for the
        /// dates. Anything else throws. A null string throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<RewardPoint>> GetAllPoints(string stakeholderfk, string CompanyFK, string TransactionDateTo, string TransactionDateFrom)
        {

            try
            {
                if (stakeholderfk.ToLower() != "null" && !int.TryParse(stakeholderfk, out int outValue))
                    throw new Exception("Please provide an valid stakeholderfk");

                if (CompanyFK.ToLower() != "null" && !int.TryParse(CompanyFK, out outValue))
                    throw new Exception("Please provide an valid CompanyFK");

                // TryParse and Parse use the same current culture, so Parse cannot fail once
                // TryParse succeeds. The date is then rewritten with the invariant pattern
                // yyyy-MM-dd'T'HH:mm:ss and wrapped in single quotes.
                if (TransactionDateFrom.ToLower() != "null" && !DateTime.TryParse(TransactionDateFrom, out DateTime date))
                    throw new Exception("Please provide an valid TransactionDateFrom");
                if (TransactionDateFrom.ToLower() != "null")
                    TransactionDateFrom = "'" + DateTime.Parse(TransactionDateFrom).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "'";

                if (TransactionDateTo.ToLower() != "null" && !DateTime.TryParse(TransactionDateTo, out date))
                    throw new Exception("Please provide an valid TransactionDateTo");
                if (TransactionDateTo.ToLower() != "null")
                    TransactionDateTo = "'" + DateTime.Parse(TransactionDateTo).ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture) + "'";

                // Example: stakeholderfk "12" with the other three arguments "null" gives Get_CC
                // @StakeholderFK=12,@CompanyFK=null,@TransactionDateTo=null,@TransactionDateFrom=null.
                SqlDataReader Table = await Utils.V("Get_CC @StakeholderFK=" + stakeholderfk + ",@CompanyFK=" + CompanyFK + ",@TransactionDateTo=" + TransactionDateTo + ",@TransactionDateFrom=" + TransactionDateFrom);

                List<RewardPoint> dTO = DTO.RewardPoint(Table);

                return dTO;
            }
            catch (Exception ex)
            {

                throw;
            }

        }
        public static async Task<List<RewardPoint>> GetPoints(string StakeholderFK, int offset, int fetch)
        {

            try
            {
                SqlDataReader Table = await Utils.V(RewardPoint.ALL(StakeholderFK, offset, fetch));

                List<RewardPoint> dTO = DTO.RewardPoint(Table);

                return dTO;
            }
            catch (Exception ex)
            {

                throw;
            }

        }
        public static async Task<List<RewardPoint>> GetPoints(string StakeholderFK, string FilterColumn, int FilterValue, int offset, int fetch)
        {

            try
            {
                // Only a name that IsColumnName accepts is concatenated, and the value is an int
                // in invariant format. Example: FilterColumn "CompanyFK" with FilterValue 5
                // appends " and CompanyFK=5" to the ALL text.
                if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
                SqlDataReader Table = await Utils.V(RewardPoint.ALL(StakeholderFK, offset, fetch) + " and " + FilterColumn
                + "=" + FilterValue.ToString(CultureInfo.InvariantCulture));

                List<RewardPoint> dTO = DTO.RewardPoint(Table);

                return dTO;
            }
            catch (Exception ex)
            {

                throw;
            }

        }
        public static async Task<List<RewardPoint>> GetPoints(string StakeholderFK, int offset, int fetch, string OrderBy)
        {

            // This check sits before the try block, so rejected OrderBy text throws before Utils.V
            // is reached. Accepted text is appended directly after the ALL text, with no separator
            // added.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader Table = await Utils.V(RewardPoint.ALL(StakeholderFK, offset, fetch) + OrderBy);

                List<RewardPoint> dTO = DTO.RewardPoint(Table);

                return dTO;
            }
            catch (Exception ex)
            {

                throw;
            }

        }
        public static async Task<List<RewardPointEarned>> CREATE(RewardPointEarned RewardPointEarned)
        {

            await BusinessLogic.ValidateBeforePost(RewardPointEarned, InputAction.Create);

            // columns, ColumnValues and Values (name=value pairs) grow in step for nine fields,
            // while paramCuteria gets only the TransactionFK and EarnedBy conditions. Every piece
            // starts with ", " or " and ".
            string columns = "", Values = "", paramCuteria = "", ColumnValues = "";

            string id;
            id = Utils.valNull(RewardPointEarned.RewardPointFK.ToString(CultureInfo.InvariantCulture), true); ColumnValues += ", " + id; columns += ", RewardPointFK"; Values += ", RewardPointFK=" + id;
            id = Utils.valNull(RewardPointEarned.TransactionFK.ToString(CultureInfo.InvariantCulture), true); paramCuteria += " and TransactionFK=" + id; ColumnValues += ", " + id; columns += ", TransactionFK"; Values += ", TransactionFK=" + id;
            id = Utils.valNull(RewardPointEarned.EarnedBy.ToString(CultureInfo.InvariantCulture), true); paramCuteria += " and EarnedBy=" + id; ColumnValues += ", " + id; columns += ", EarnedBy"; Values += ", EarnedBy=" + id;
            id = Utils.valNull(RewardPointEarned.PointsEarned.ToString(CultureInfo.InvariantCulture), true); ColumnValues += ", " + id; columns += ", PointsEarned"; Values += ", PointsEarned=" + id;
            id = Utils.valNull(RewardPointEarned.CreatedBy.ToString(), true); ColumnValues += ", " + id; columns += ", CreatedBy"; Values += ", CreatedBy=" + id;
            id = Utils.valNull(Utils.ToDateString(RewardPointEarned.CreatedOn)); ColumnValues += ", " + id; columns += ", CreatedOn"; Values += ", CreatedOn=" + id;
            // A new row always gets null for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever
            // the entity holds.
            id = "null"; ColumnValues += ", " + id; columns += ", UpdatedBy"; Values += ", UpdatedBy=" + id;
            id = "null"; ColumnValues += ", " + id; columns += ", UpdatedOn"; Values += ", UpdatedOn=" + id;
            id = "0"; ColumnValues += ", " + id; columns += ", IsDeleted"; Values += ", IsDeleted=" + id;

            // Substring(2) strips the first ", " and Substring(5) strips the first " and ".
            // paramCuteria always holds two conditions, so it is never too short. Example:
            // TransactionFK 10 and EarnedBy 4, if valNull keeps them as they are, give
            // "TransactionFK=10 and EarnedBy=4".
            SqlDataReader Table = await Utils.I("RewardPointEarned", columns.Substring(2), ColumnValues.Substring(2), Values.Substring(2), paramCuteria.Substring(5));

            List<RewardPointEarned> dTO = DTO.RewardPointEarned(Table);

            return dTO;
        }

        public static async Task<List<RewardPointEarned>> UPDATE(RewardPointEarned RewardPointEarned)
        {


            await BusinessLogic.ValidateBeforePost(RewardPointEarned, InputAction.Edit);

            string changes = "", paramCuteria = "", id, id2;

            // Each field of the incoming entity is compared, as valNull text, with this stored
            // row, and only the fields that differ are added to changes.
            RewardPointEarned OldRewardPointEarned = await GET(RewardPointEarned);

            id = Utils.valNull(RewardPointEarned.EntryID.ToString(CultureInfo.InvariantCulture), true);
            paramCuteria += " and EntryID=" + id;

            id = Utils.valNull(RewardPointEarned.RewardPointFK.ToString(CultureInfo.InvariantCulture), true);
            id2 = Utils.valNull(OldRewardPointEarned.RewardPointFK.ToString(CultureInfo.InvariantCulture), true);
            if (id != id2) changes = changes + ", RewardPointFK=" + id;

            id = Utils.valNull(RewardPointEarned.TransactionFK.ToString(CultureInfo.InvariantCulture), true);
            id2 = Utils.valNull(OldRewardPointEarned.TransactionFK.ToString(CultureInfo.InvariantCulture), true);
            if (id != id2) changes = changes + ", TransactionFK=" + id;

            id = Utils.valNull(RewardPointEarned.EarnedBy.ToString(CultureInfo.InvariantCulture), true);
            id2 = Utils.valNull(OldRewardPointEarned.EarnedBy.ToString(CultureInfo.InvariantCulture), true);
            if (id != id2) changes = changes + ", EarnedBy=" + id;

            id = Utils.valNull(RewardPointEarned.PointsEarned.ToString(CultureInfo.InvariantCulture), true);
            id2 = Utils.valNull(OldRewardPointEarned.PointsEarned.ToString(CultureInfo.InvariantCulture), true);
            if (id != id2) changes = changes + ", PointsEarned=" + id;

            // CreatedBy and CreatedOn are never compared, so UPDATE cannot change them.
            id = Utils.valNull(RewardPointEarned.UpdatedBy.ToString(), true);
            id2 = Utils.valNull(OldRewardPointEarned.UpdatedBy.ToString(), true);
            if (id != id2) changes = changes + ", UpdatedBy=" + id;

            id = Utils.valNull(Utils.ToDateString(RewardPointEarned.UpdatedOn));
            id2 = Utils.valNull(Utils.ToDateString(OldRewardPointEarned.UpdatedOn));
            if (id != id2) changes = changes + ", UpdatedOn=" + id;

            id = Utils.valNull(RewardPointEarned.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            id2 = Utils.valNull(OldRewardPointEarned.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (id != id2) changes = changes + ", IsDeleted=" + id;

            // No difference means no write and a null result rather than an empty list. Example:
            // if only PointsEarned goes from 50 to 60, changes is ", PointsEarned=60" and is sent
            // as "PointsEarned=60".
            if (changes == "")
                return null;

            SqlDataReader Table = await Utils.K("RewardPointEarned", changes.Substring(2), paramCuteria.Substring(5));

            List<RewardPointEarned> dTO = DTO.RewardPointEarned(Table);

            return dTO;
        }

        public static async Task<int> DELETE(RewardPointEarned RewardPointEarned)
        {

            await BusinessLogic.ValidateBeforePost(RewardPointEarned, InputAction.Delete);

            string paramCuteria = "", id;

            RewardPointEarned OldRewardPointEarned = await GET(RewardPointEarned);

            id = RewardPointEarned.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
            {
                id = "null";
            }
            paramCuteria += " and EntryID=" + id;

            // The condition is EntryID alone, and the int from Utils.M is returned as it is.
            int x = await Utils.M("RewardPointEarned", paramCuteria.Substring(5));
            return x;
        }

        /// <summary>
        /// Loads the stored row by EntryID through GetByID and copies InCase from the caller's
        /// entity onto it, so the returned row carries the caller's InCase value.
        /// </summary>
        private static async Task<RewardPointEarned> GET(RewardPointEarned RewardPointEarned)
        {

            RewardPointEarned dTO = await GetByID(RewardPointEarned.EntryID);

            dTO.InCase = RewardPointEarned.InCase;
            return dTO;

        }
        


    }
}
