/*
 * Reads, searches and edits Probate records by building stored-procedure calls as text and mapping
 * the returned reader to Probate objects with DTO.Probate. An edit first validates the object,
 * then loads the stored row through Probate_Check. Probate_Check rejects a missing row or a stale
 * row version, and may ask the database whether the editor may change another user's record. The
 * edit then sends only the fields whose formatted value differs from the stored one. Delete
 * follows the same validate-then-check order but sends only the key. The read methods differ only
 * in the procedure text they hand to V.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// [dbo].[usp_Probate_Edit] - Edit
        /// </summary>
        public async static Task<List<Probate>> Probate(Probate T)
        {
            // Validation runs before any database read, so an invalid object fails without
            // touching the stored row.
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);

            Probate _old;
            // Both strings grow by entries that each begin with ", ", so the later Substring(2)
            // removes only the separator in front of the first entry.
            string SPSTR = "", beforeSTR = "";
            string S, C;

            // _old is the stored copy that every field below is compared against. Probate_Check
            // throws instead of returning when the row is missing, stale or not editable by this
            // user, so nothing after this line runs in those cases.
            _old = await CRUD.Probate_Check(T);

            // EntryID goes only into beforeSTR, as the row key, and is never part of the change
            // list.
            C = valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            beforeSTR += ", EntryID = " + C;

            // Each block formats the new and stored values the same way and appends only on a
            // difference. For example, DeathsFK 12 on both sides adds nothing, while 13 against a
            // stored 12 adds ", @DeathsFK = " followed by the formatted 13.
            C = valNull(T.DeathsFK.ToString(CultureInfo.InvariantCulture), true);
            S = valNull(_old.DeathsFK.ToString(CultureInfo.InvariantCulture), true);
            if (C != S) SPSTR += ", @DeathsFK = " + C;

            // Dates are compared as ToDateString text, so two values that format to the same
            // string count as unchanged.
            C = valNull(T.ApplicationDate.ToDateString());
            S = valNull(_old.ApplicationDate.ToDateString());
            if (C != S) SPSTR += ", @ApplicationDate = " + C;

            C = valNull(T.GrantDate.ToDateString());
            S = valNull(_old.GrantDate.ToDateString());
            if (C != S) SPSTR += ", @GrantDate = " + C;

            C = valNull(T.GrantedByJudge.ToString(), true);
            S = valNull(_old.GrantedByJudge.ToString(), true);
            if (C != S) SPSTR += ", @GrantedByJudge = " + C;

            C = valNull(T.Notes);
            S = valNull(_old.Notes);
            if (C != S) SPSTR += ", @Notes = " + C;

            C = valNull(T.BillDetailsFK.ToString(), true);
            S = valNull(_old.BillDetailsFK.ToString(), true);
            if (C != S) SPSTR += ", @BillDetailsFK = " + C;

            C = valNull(T.Applicant.ToString(CultureInfo.InvariantCulture), true);
            S = valNull(_old.Applicant.ToString(CultureInfo.InvariantCulture), true);
            if (C != S) SPSTR += ", @Applicant = " + C;

            C = valNull(T.UpdatedBy.ToString(), true);
            S = valNull(_old.UpdatedBy.ToString(), true);
            if (C != S) SPSTR += ", @UpdatedBy = " + C;

            C = valNull(T.UpdatedOn.ToDateString());
            S = valNull(_old.UpdatedOn.ToDateString());
            if (C != S) SPSTR += ", @UpdatedOn = " + C;

            C = valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            S = valNull(_old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (C != S) SPSTR += ", @IsDeleted = " + C;

            C = valNull(T.ApplicationReviewedBy.ToString(), true);
            S = valNull(_old.ApplicationReviewedBy.ToString(), true);
            if (C != S) SPSTR += ", @ApplicationReviewedBy = " + C;

            C = valNull(T.ApplicationReviewedOn.ToDateString());
            S = valNull(_old.ApplicationReviewedOn.ToDateString());
            if (C != S) SPSTR += ", @ApplicationReviewedOn = " + C;

            C = valNull(T.ApplicationApprovedByRegistrar.ToString(), true);
            S = valNull(_old.ApplicationApprovedByRegistrar.ToString(), true);
            if (C != S) SPSTR += ", @ApplicationApprovedByRegistrar = " + C;

            C = valNull(T.ApplicationApprovedOn.ToDateString());
            S = valNull(_old.ApplicationApprovedOn.ToDateString());
            if (C != S) SPSTR += ", @ApplicationApprovedOn = " + C;

            C = valNull(T.GrantByCommissionerOfOaths.ToString(), true);
            S = valNull(_old.GrantByCommissionerOfOaths.ToString(), true);
            if (C != S) SPSTR += ", @GrantByCommissionerOfOaths = " + C;

            C = valNull(T.DistributionReviewedBy.ToString(), true);
            S = valNull(_old.DistributionReviewedBy.ToString(), true);
            if (C != S) SPSTR += ", @DistributionReviewedBy = " + C;

            C = valNull(T.DistributionReviewedOn.ToDateString());
            S = valNull(_old.DistributionReviewedOn.ToDateString());
            if (C != S) SPSTR += ", @DistributionReviewedOn = " + C;

            C = valNull(T.DistributionApprovedByJudge.ToString(), true);
            S = valNull(_old.DistributionApprovedByJudge.ToString(), true);
            if (C != S) SPSTR += ", @DistributionApprovedByJudge = " + C;

            C = valNull(T.DistributionApprovedOn.ToDateString());
            S = valNull(_old.DistributionApprovedOn.ToDateString());
            if (C != S) SPSTR += ", @DistributionApprovedOn = " + C;

            C = valNull(T.DistributionCompletedOn.ToDateString());
            S = valNull(_old.DistributionCompletedOn.ToDateString());
            if (C != S) SPSTR += ", @DistributionCompletedOn = " + C;

            C = valNull(T.DistributionConfirmedBy.ToString(), true);
            S = valNull(_old.DistributionConfirmedBy.ToString(), true);
            if (C != S) SPSTR += ", @DistributionConfirmedBy = " + C;

            // When no field differs, the method returns null rather than an empty list, and no
            // call is sent; callers must treat null as "nothing updated".
            if (SPSTR == "") return null;

            // If only GrantedByJudge changed, SPSTR starts with ", @GrantedByJudge = ", and
            // Substring(2) makes it start at "@GrantedByJudge".
            SqlDataReader dr = await K("usp_Probate_Edit", SPSTR.Substring(2), beforeSTR.Substring(2).Replace(" <przb>", "</przb>"));

            return DTO.Probate(dr);
        }

        /// <summary>
        /// Delete
        /// </summary>
        public async static Task<int> Probate_Delete(Probate T)
        {
            // Delete runs the same validation as edit, with the Delete action.
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);

            string SPSTR = "", outputVar;

            // The returned record is discarded. The call is made only so that a missing row, a
            // stale row version or a denied permission throws before the key is sent.
            await CRUD.Probate_Check(T);

            outputVar = T.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(outputVar)) { outputVar = "null"; }
            SPSTR += ", EntryID = " + outputVar;

            // The integer that M returns is passed straight back to the caller.
            return await M("usp_Probate_Edit", SPSTR.Substring(2).Replace(" <przb>", "</przb>"));
        }

        /// <summary>
        /// Loads the stored record and checks its row version and the right to edit it
        /// </summary>
        private async static Task<Probate> Probate_Check(Probate T)
        {
            // The stored record is loaded through the EntryID search overload below.
            List<Probate> _results = await CRUD.Probate(T.EntryID);

            // Exactly one row must come back; both zero rows and duplicate rows throw the same
            // error.
            if (_results == null || _results.Count != 1)
            {
                throw new Exception(AppSettings.ErrorisOccuredOnitemNo);
            }

            Probate _current = _results[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so an
            // edit based on an older read is rejected.
            if (_current.SysRowVersion != T.SysRowVersion)
            {
                throw new Exception("The record has been changed by another user.");
            }

            // The ownership check runs only when both UpdatedBy and CreatedBy are set and differ.
            // Editing one's own record, or lacking either id, skips it.
            if (T.UpdatedBy.HasValue && _current.CreatedBy.HasValue && _current.CreatedBy.Value != T.UpdatedBy.Value)
            {
                List<Config> _config = await DTO.Config("usp_Config_Search @UserEntryID = " + T.UpdatedBy.Value.ToString() + ", @IsDeleted = 0");
                // Any non-deleted Config row for the updating user ends the check here and returns
                // the stored record without the permission query.
                if (_config != null && _config.Count > 0) return _current;

                // The creator is looked up as a single row, with page 1 and size 1, using the
                // current session's user and session ids.
                List<UserData> _users = await DTO.UserData("usp_UserData_Search @SessionUserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + _current.CreatedBy.Value.ToString() + ", @CurrentPage = " + 1.ToString() + ", @PageSize = " + 1.ToString());

                // The permission query runs only for a creator found active and not deleted. A
                // missing, inactive or deleted creator lets the edit through.
                if (_users != null && _users.Count > 0 && _users[0].IsActive && !_users[0].IsDeleted)
                {
                    DataTable _dt = await GetDTAsync("SELECT dbo.fn_CanEditUserData(" + T.UpdatedBy.Value.ToString() + ", " + _current.CreatedBy.Value.ToString() + ")", false, "", "");

                    // No table, no rows, or a first cell of "0" all count as denied.
                    if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to edit this record.");
                    }
                }
            }

            return _current;
        }

        /// <summary>
        /// All records, first page
        /// </summary>
        public async static Task<List<Probate>> Probate_All()
        {
            // Uses an empty filter with the default page number and page size from Utils.
            SqlDataReader dr = await V(ErpWeb.Services.Models.Probate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Probate(dr);
        }

        /// <summary>
        /// [dbo].[usp_Probate_DT_Search] - Search
        /// </summary>
        public async static Task<List<Probate>> Probate(int EntryID)
        {

            string SPSTR = "";
            // The invariant culture keeps the key as plain digits whatever the current culture is.
            SPSTR += ", @EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);

            SqlDataReader dr = await V("usp_Probate_DT_Search" + SPSTR);
            return DTO.Probate(dr);
        }

        /// <summary>
        /// [dbo].[usp_Probate_Search] - Search_2
        /// </summary>
        public async static Task<List<Probate>> Probate_2(string CurrentPage, string PageSize)
        {
            int outSp;

            // Each paging argument may be the text "null" in any letter case; otherwise it must
            // parse as an int. For example, "2" passes and "abc" throws. Accepted values are
            // placed into the procedure text exactly as given.
            if (CurrentPage.ToLower() != "null" && !int.TryParse(CurrentPage, out outSp))
            {
                throw new Exception(Lang.OldValue + "1");
            }

            if (PageSize.ToLower() != "null" && !int.TryParse(PageSize, out outSp))
            { 
                throw new Exception(ErpWeb.Services.MyCode.Lang.TransactionHasBeenAborted);
            }

            SqlDataReader dr = await V("usp_Probate_Search, @CurrentPage = " + CurrentPage + ", @PageSize = " + PageSize);
            return DTO.Probate(dr);
        }

        /// <summary>
        /// All records matching a filter, by page
        /// </summary>
        public async static Task<List<Probate>> Probate_All(string Filter, int CurrentPage, int PageSize)
        {
            // Filter and paging are handed unchanged to Probate.ALL, which builds the query text.
            SqlDataReader dr = await V(ErpWeb.Services.Models.Probate.ALL(Filter, CurrentPage, PageSize));
            return DTO.Probate(dr);
        }
    }
}
