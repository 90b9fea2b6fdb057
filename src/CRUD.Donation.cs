/*
 * Edits, deletes and reads Donation rows. EditExecute and DeleteExecute both run
 * BusinessLogic.ValidateBeforePost first, then VerifyCurrent. VerifyCurrent reloads the row by
 * EntryID and throws if it is missing, has another SysRowVersion, or belongs to a creator the
 * updater may not edit for. Only after that is SQL text built for Utils.K or Utils.M. The read
 * overloads build query text from DMeG.dso or Donation.ALL, check integer and ORDER BY inputs
 * first, pass the text to Utils.V and turn the reader into a list with DTO.Donation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Web;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Update a donation
        public static async Task<List<Donation>> EditExecute(Donation D)
        {
            //Validate before Commit:
            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Edit);

            // curdata collects the changed columns, and newdata the key clause built from EntryID.
            string curdata = "";
            string newdata = "";
            string curval = "";
            string newval = "";

            //Obtener valores campos Auxiliares:
            Donation D2 = await CRUD.VerifyCurrent(D);


            //Valores Foreign Keys Donation:
            curval = Utils.valNull(D.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // newdata only ever gets the EntryID term; it becomes the key clause passed to
            // Utils.K.
            newdata = newdata + DMeG.dsoid + curval;
            // In each pair below, curval holds the incoming value and newval the stored one from
            // VerifyCurrent. A column is added to curdata only when they differ, so an unchanged
            // donation sends nothing.
            curval = Utils.valNull(D.DonorFK.ToString(CultureInfo.InvariantCulture), true);
            newval = Utils.valNull(D2.DonorFK.ToString(CultureInfo.InvariantCulture), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.DonationRequestFK.ToString(CultureInfo.InvariantCulture), true);
            newval = Utils.valNull(D2.DonationRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.AmountDonated.ToString(CultureInfo.InvariantCulture), true);
            newval = Utils.valNull(D2.AmountDonated.ToString(CultureInfo.InvariantCulture), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.DonationCount.ToString(), true);
            newval = Utils.valNull(D2.DonationCount.ToString(), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            // Dates go through Utils.ToDateString before valNull, so both sides compare in the
            // same text form.
            curval = Utils.valNull(Utils.ToDateString(D.DateDonated));
            newval = Utils.valNull(Utils.ToDateString(D2.DateDonated));
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.DonorNotes);
            newval = Utils.valNull(D2.DonorNotes);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.MakeAnonymous.ToString(CultureInfo.InvariantCulture), true);
            newval = Utils.valNull(D2.MakeAnonymous.ToString(CultureInfo.InvariantCulture), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            newval = Utils.valNull(D2.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.FrequencyFK.ToString(), true);
            newval = Utils.valNull(D2.FrequencyFK.ToString(), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            // CreatedBy and CreatedOn are never compared, so an edit leaves them as stored.
            curval = Utils.valNull(D.UpdatedBy.ToString(), true);
            newval = Utils.valNull(D2.UpdatedBy.ToString(), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(Utils.ToDateString(D.UpdatedOn));
            newval = Utils.valNull(Utils.ToDateString(D2.UpdatedOn));
            if (curval != newval) curdata = curdata + DMeG.And + curval;
            curval = Utils.valNull(D.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newval = Utils.valNull(D2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (curval != newval) curdata = curdata + DMeG.And + curval;

            // Null, not an empty list, signals that no column changed, and callers must check for
            // it.
            if (curdata == "") return null;
            else
            {
                // The first two characters of curdata and the first five of newdata are dropped,
                // removing the separator text in front of the first entry of each.
                SqlDataReader dr = await Utils.K(DMeG.dso, curdata.Substring(2), newdata.Substring(5).Replace(DMeG.dqo, DMeG.dqc));
                return DTO.Donation(dr);

            }
        }

        // Reads the stored donation and checks its row version and the right to change another user's entry
        private static async Task<Donation> VerifyCurrent(Donation D)
        {
            // Reads the stored row through the EntryID overload, so the version and owner checks
            // use current database values.
            List<Donation> list = await CRUD.Donation(D.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Donation record was not found");
            Donation current = list[0];
            // A SysRowVersion mismatch means the row was saved after the caller read it, and the
            // edit is refused rather than overwriting that save.
            if (current.SysRowVersion != D.SysRowVersion) throw new Exception("Donation record was changed by another user");

            // The owner checks run only when the updater is known, the creator is recorded and the
            // two differ, e.g. user 7 editing a donation created by user 4.
            if (D.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != D.UpdatedBy.Value)
            {
                // Any active config row for the updater grants the edit outright.
                List<Config> config = await DTO.Config(" Where UserFK=" + D.UpdatedBy.Value.ToString() + " And IsActive=1");
                if (config != null && config.Count > 0) return current;

                // Missing session values fall back to the text 0, and the creator is requested as
                // a single-row page.
                List<UserData> users = await DTO.UserData("exec UserData_Read @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @EntryID=" + current.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // CanEditFor is consulted only for an active, non-deleted creator; otherwise the
                // stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("Select dbo.CanEditFor(" + D.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no rows, or a first cell whose text is 'False' refuses the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                    {
                        throw new Exception("You are not allowed to change this donation");
                    }
                }
            }
            return current;
        }

        public static async Task<List<Donation>> Donation()
        {
            // Default page with empty criteria.
            SqlDataReader dr = await Utils.V(Models.Donation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Donation(dr);
        }

        public static async Task<List<Donation>> Donation(int EntryID)
        {
            SqlDataReader dr = await Utils.V(DMeG.dso + " Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Donation(dr);
        }

        public static async Task<List<Donation>> Donation(string FindList, string FindText, string Status)
        {
            // Each argument must be the text '0' or parse as an Int32: '12' passes and '1a'
            // throws. A null argument throws from ToLower.
            if (FindList.ToLower() != "0" && !Int32.TryParse(FindList, out Int32 number1)) { throw new Exception("List Filter parameter is not a valid Integer"); }
            if (FindText.ToLower() != "0" && !Int32.TryParse(FindText, out Int32 number2)) { throw new Exception("Find Text parameter is not a valid Integer"); }
            if (Status.ToLower() != "0" && !Int32.TryParse(Status, out Int32 number3)) { throw new Exception("Active Status parameter is not a valid Integer"); }
            SqlDataReader dr = await Utils.V(DMeG.dso + " Where " + FindList + " like '%'+SqlServerInstance." + FindText + "+'%'  And IsActive='" + Status + "'");
            return DTO.Donation(dr);
        }

        /// <summary>
        /// FindList, FindFK and FindText fill the criteria, page index and page size positions of
        /// Donation.ALL.
        /// </summary>
        public static async Task<List<Donation>> PagingRead(string FindList, int FindFK, int FindText)
        {
            SqlDataReader dr = await Utils.V(Models.Donation.ALL(FindList, FindFK, FindText));
            return DTO.Donation(dr);
        }

        public static async Task<List<Donation>> PagingRead(string FindList, string OrderBy, int SortIndex, int FindFK, int FindText)
        {
            // OrderBy may be empty, or a comma list of names built from word characters, dots and
            // brackets, each with an optional asc or desc. The whole list may have a leading
            // 'order by', and matching ignores case: 'Name desc, [DateDonated]' passes and
            // 'len(Name)' throws.
            if (!String.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) { throw new Exception("Order By parameter is not valid"); }
            // SortIndex is appended as one more ordering term after OrderBy.
            SqlDataReader dr = await Utils.V(Models.Donation.ALL(FindList, FindFK, FindText) + " order By " + OrderBy + ", " + SortIndex.ToString(CultureInfo.InvariantCulture));
            return DTO.Donation(dr);
        }

        public static async Task<List<Donation>> PagingRead(string FindList, int FindFK, int FindText, String OrderBy)
        {
            // Uses the same ORDER BY pattern as the five-argument overload.
            if (!String.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) { throw new Exception("Order By parameter is not valid"); }
            SqlDataReader dr = await Utils.V(Models.Donation.ALL(FindList, FindFK, FindText) + " order By " + OrderBy);
            return DTO.Donation(dr);
        }

        // Delete a Donation
        public static async Task<int> DeleteExecute(Donation D)
        {
            //Validate before Commit:
            await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Delete);
            string curdata = "";
            string curval = "";
            // VerifyCurrent throws before the delete when the row is missing, stale or not the
            // updater's to change.
            Donation D2 = await CRUD.VerifyCurrent(D);

            curval = D.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(curval)) curval = "0";
            curdata = curdata + DMeG.dsoid + curval;
            // Substring(5) drops the text ahead of the EntryID term before the key clause goes to
            // Utils.M, and Utils.M's int is returned.
            return await Utils.M(DMeG.dso, curdata.Substring(5).Replace(DMeG.dqo, DMeG.dqc));
        }
    }
}
