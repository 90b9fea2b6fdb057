/*
 * Looks up and maintains AssessmentBasis rows, and also runs one paged
 * CustomerIndustryClassification query with a filter appended. Read methods build SQL text, run it
 * with Utils.V and map the reader through DTO. The create, edit and delete overloads are told
 * apart by their extra parameters, and each begins with BusinessLogic.ValidateBeforePost. Edit and
 * delete then call PreviousAssessmentBasis, which rejects stale or forbidden changes. Column
 * lists, values and the Comments text are built as ", "-prefixed fragments, and Substring(2) trims
 * the leading separator before each Utils call.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// CRUD : Create, Retireive, Update, Delete
    /// </summary>
    public partial class CRUD
    {
        public async static Task<List<CustomerIndustryClassification>> CustomerIndustryClassification(string FreeSearchWord, int OffsetRows, int FetchRows, string AdditionalFilter)
        {
            // AdditionalFilter is appended verbatim after the ALL query, so it must carry its own
            // leading connector.
            var tn = Models.CustomerIndustryClassification.ALL(FreeSearchWord, OffsetRows, FetchRows) + AdditionalFilter;
            SqlDataReader dr = await Utils.V(tn);
            var items = DTO.CustomerIndustryClassification(dr);
            return items;
        }

        #region 7 : Blueprint.F

        public async static Task<List<AssessmentBasis>> AssessmentBasis(int EntryID)
        {
            var tn = "select * from AssessmentBasis where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(tn);
            var items = DTO.AssessmentBasis(dr);
            return items;
        }

        public async static Task<List<AssessmentBasis>> AssessmentBasis(string AssessmentBasisName)
        {
            // The text "null", in any letter case, means "search for NULL" and skips the length
            // check. Any other name longer than 150 characters is rejected before a query runs.
            if (AssessmentBasisName.ToLower() != "null" && AssessmentBasisName.Length > 150)
            {
                throw new Exception("AssessmentBasisName must not be longer than 150 characters");
            }
            // "NULL" produces "where AssessmentBasisName IS NULL". A name such as "Rent" produces
            // "= " followed by whatever Utils.SingleQuotesExceptNull returns for "Rent".
            var tn = "select * from AssessmentBasis where AssessmentBasisName" + (AssessmentBasisName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(AssessmentBasisName));
            SqlDataReader dr = await Utils.V(tn);
            var items = DTO.AssessmentBasis(dr);
            return items;
        }

        public async static Task<List<AssessmentBasis>> AssessmentBasis(string FreeSearchWord, int OffsetRows, int FetchRows)
        {
            var tn = Models.AssessmentBasis.ALL(FreeSearchWord, OffsetRows, FetchRows);
            SqlDataReader dr = await Utils.V(tn);
            var items = DTO.AssessmentBasis(dr);
            return items;
        }

        public async static Task<List<AssessmentBasis>> AssessmentBasisDownload(string FreeSearchWord)
        {
            // Same query as the paged read, but always fixed to the default page number and page
            // size.
            var tn = Models.AssessmentBasis.ALL(FreeSearchWord, Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader dr = await Utils.V(tn);
            var items = DTO.AssessmentBasis(dr);
            return items;
        }

        /// <summary>
        /// Reloads the stored row by EntryID and applies the concurrency and ownership rules. It
        /// returns the stored row when the change is allowed and throws otherwise.
        /// </summary>
        private async static Task<AssessmentBasis> PreviousAssessmentBasis(AssessmentBasis item)
        {
            var items = await CRUD.AssessmentBasis(item.EntryID);
            // Exactly one stored row is required; zero or several rows throw.
            if (items == null || items.Count != 1) throw new Exception("Record not found");
            var _prev = items[0];
            if (_prev.SysRowVersion != item.SysRowVersion) throw new Exception("Record has been changed by another user");

            // Ownership checks apply only when both ids are present and the updater is not the
            // creator.
            if (item.UpdatedBy.HasValue && _prev.CreatedBy.HasValue && _prev.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var configs = await DTO.Config("UserEntryID = " + item.UpdatedBy.Value.ToString() + " and IsActive = 1");
                // Any matching active Config row for the updater returns the stored row
                // immediately, skipping the user and permission queries.
                if (configs != null && configs.Count > 0) return _prev;

                // Session values default to the text "Null" when absent, and the creator's id is
                // passed as @EntryID. If no active, not-deleted user comes back, the stored row is
                // returned without the permission check.
                var users = await DTO.UserData("exec UserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "Null") + ", @EntryID = " + _prev.CreatedBy.Value.ToString() + ", @OffsetRows = " + 1.ToString() + ", @FetchRows = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanEditRecordOf(" + item.UpdatedBy.Value.ToString() + ", " + _prev.CreatedBy.Value.ToString() + ")", false, "", "");
                    // dbo.CanEditRecordOf is asked about the updater and the creator. An empty
                    // result or "0" throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record of another user");
                    }
                }
            }

            return _prev;
        }

        /// <summary>
        /// Create path: every column is written from the item or from a fixed default, with no
        /// comparison against stored data.
        /// </summary>
        public async static Task<List<AssessmentBasis>> AssessmentBasis(AssessmentBasis item, LogType LogType)
        {
            List<AssessmentBasis> o;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string Comments = "";

            // f holds the current value, f1 the column names, f2 the values, and f3 "column =
            // value" pairs. Each of them grows by fragments that start with ", ".
            string f = "";
            string f1 = "";
            string f2 = "";
            string f3 = "";



            f = Utils.valNull(item.AssessmentBasisName);
            f1 = f1 + ", AssessmentBasisName";
            f2 = f2 + ", " + f + "";
            f3 = f3 + ", AssessmentBasisName = " + f;
            // Only AssessmentBasisName is recorded in Comments, so it is the only value in the
            // change note.
            Comments = Comments + ", AssessmentBasisName = " + f;


            f = Utils.valNull(item.CreatedBy.ToString(), true);
            f1 = f1 + ", CreatedBy";
            f2 = f2 + ", " + f + "";
            f3 = f3 + ", CreatedBy = " + f;


            f = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            f1 = f1 + ", CreatedOn";
            f2 = f2 + ", " + f + "";
            f3 = f3 + ", CreatedOn = " + f;


            // A new row always starts with UpdatedBy and UpdatedOn as Null and IsDeleted as 0,
            // whatever the item holds.
            f = "Null";
            f1 = f1 + ", UpdatedBy";
            f2 = f2 + ", " + f + "";
            f3 = f3 + ", UpdatedBy = " + f;


            f = "Null";
            f1 = f1 + ", UpdatedOn";
            f2 = f2 + ", " + f + "";
            f3 = f3 + ", UpdatedOn = " + f;


            f = "0";
            f1 = f1 + ", IsDeleted";
            f2 = f2 + ", " + f + "";
            f3 = f3 + ", IsDeleted = " + f;


            // Substring(2) removes the leading ", " from each list. Replacing ", " in Comments
            // with carriage returns puts each noted change on its own line.
            SqlDataReader dr = await Utils.I("AssessmentBasis", f1.Substring(2), f2.Substring(2), f3.Substring(2), Comments.Substring(2).Replace(", ", "\r"));
            o = DTO.AssessmentBasis(dr);

            return o;
        }

        public async static Task<List<AssessmentBasis>> AssessmentBasis(AssessmentBasis item, LogType LogType, int EntryID)
        {
            List<AssessmentBasis> o;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string Comments = "";
            string f = "";
            string f0 = "";
            string f1 = "";
            AssessmentBasis _prev;

            // Throws when the row is stale or the updater may not change it, so nothing is written
            // in that case.
            _prev = await CRUD.PreviousAssessmentBasis(item);


            f0 = item.EntryID.ToString(CultureInfo.InvariantCulture);
            // EntryID goes into Comments, which Utils.K receives as its third argument alongside
            // the changed columns.
            f0 = Utils.valNull(f0, true); Comments = Comments + ", EntryID = " + f0 + "";

            f = Utils.valNull(item.AssessmentBasisName);
            // Each column is added to f1 only when its normalized value differs from the stored
            // one.
            if (f != Utils.valNull(_prev.AssessmentBasisName)) { f1 = f1 + ", AssessmentBasisName = " + f; }

            f = Utils.valNull(item.UpdatedBy.ToString(), true);
            if (f != Utils.valNull(_prev.UpdatedBy.ToString(), true)) { f1 = f1 + ", UpdatedBy = " + f + ""; }

            f = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            if (f != Utils.valNull(Utils.ToDateString(_prev.UpdatedOn))) { f1 = f1 + ", UpdatedOn = " + f + ""; }

            f = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (f != Utils.valNull(_prev.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) { f1 = f1 + ", IsDeleted = " + f + ""; }


            // When nothing changed, null is returned and Utils.K is never called.
            if (f1 == "")
            {
                return null;
            }
            else
            {
                SqlDataReader dr = await Utils.K("AssessmentBasis", f1.Substring(2), Comments.Substring(2).Replace(", ", "\r"));
                o = DTO.AssessmentBasis(dr);
                return o;
            }
        }

        /// <summary>
        /// Delete path: the extra Delete integer only selects this overload. The stored row is
        /// checked first, and then the EntryID note is handed to Utils.M.
        /// </summary>
        public async static Task<int> AssessmentBasis(AssessmentBasis item, LogType LogType, int EntryID, int Delete)
        {
            int o;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string Comments = "";
            string f = "";
            AssessmentBasis _prev;

            _prev = await CRUD.PreviousAssessmentBasis(item);



            f = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(f)) f = "Null";
            Comments = Comments + ", EntryID = " + f + "";


            // Comments becomes, for example, "EntryID = 12" after trimming. The integer from
            // Utils.M is returned unchanged.
            o = await Utils.M("AssessmentBasis", Comments.Substring(2).Replace(", ", "\r"));
            return o;
        }

        #endregion

    }
}
