/*
 * Provides create-free data access for permit processing entries: updating, deleting and several
 * ways of reading them. Edit and Delete both first run the business-rule validation and then
 * CheckBeforeUpdate, which reloads the stored row, enforces the row-version match and, when
 * someone other than the creator is saving, a permission lookup. Edit compares each field's new
 * and stored text forms and sends only the differing ones, together with the key, to the update
 * helper. The read methods all pass a query to Utils.V and map the rows through
 * DTO.PublicEventPermitProcessing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using OTWB = A.OTWB;

namespace ErpWeb.Services
{
    namespace Models
    {

        public partial class CRUD 
        {

            //Update
            public static async Task<List<PublicEventPermitProcessing>> Edit(PublicEventPermitProcessing Edited)
            {
                // Validation runs before any lookup, so a rejected item never reaches
                // CheckBeforeUpdate or the database.
                await BusinessLogic.ValidateBeforePost(Edited, Utils.CrudAction.Edit);

                string ChangedFields = "";
                string ChangedValues = "";

                string SysSessionNewValue = "";
                string SysSessionOldValue = "";

                // Old is the stored row after the concurrency and permission checks; a failing
                // check throws and nothing is written.
                var Old = await CheckBeforeUpdate(Edited);

                SysSessionNewValue = Utils.valNull(Edited.EntryID.ToString(CultureInfo.InvariantCulture), true);
                // The key goes only into ChangedValues and is never compared, so it never appears
                // in ChangedFields and cannot be changed through Edit.
                ChangedValues += OTWB.B(1492638) + SysSessionNewValue;

                SysSessionNewValue = Utils.valNull(Edited.PublicEventPermitFK.ToString(CultureInfo.InvariantCulture), true);
                SysSessionOldValue = Utils.valNull(Old.PublicEventPermitFK.ToString(CultureInfo.InvariantCulture), true);
                // Each field follows the same pattern. Both sides are turned into strings and
                // passed through Utils.valNull before comparing, so only a change in that text
                // form counts. A differing field appends ", Name =" plus the new value. For
                // example, if only Notes changes, ChangedFields becomes ", Notes =" followed by
                // the new Notes text.
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", PublicEventPermitFK =" + SysSessionNewValue;

                SysSessionNewValue = Utils.valNull(Edited.PublicEventPermitProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
                SysSessionOldValue = Utils.valNull(Old.PublicEventPermitProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", PublicEventPermitProcessingActionFK =" + SysSessionNewValue;

                SysSessionNewValue = Utils.valNull(Edited.ActionBy.ToString(CultureInfo.InvariantCulture), true);
                SysSessionOldValue = Utils.valNull(Old.ActionBy.ToString(CultureInfo.InvariantCulture), true);
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", ActionBy =" + SysSessionNewValue;

                // Dates are compared through Utils.ToDateString, so a difference finer than that
                // string format does not count as a change.
                SysSessionNewValue = Utils.valNull(Utils.ToDateString(Edited.DateStarted));
                SysSessionOldValue = Utils.valNull(Utils.ToDateString(Old.DateStarted));
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", DateStarted =" + SysSessionNewValue;

                SysSessionNewValue = Utils.valNull(Utils.ToDateString(Edited.DateCompleted));
                SysSessionOldValue = Utils.valNull(Utils.ToDateString(Old.DateCompleted));
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", DateCompleted =" + SysSessionNewValue;

                SysSessionNewValue = Utils.valNull(Edited.Notes);
                SysSessionOldValue = Utils.valNull(Old.Notes);
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", Notes =" + SysSessionNewValue;

                SysSessionNewValue = Utils.valNull(Edited.UpdatedBy.ToString(), true);
                SysSessionOldValue = Utils.valNull(Old.UpdatedBy.ToString(), true);
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", UpdatedBy =" + SysSessionNewValue;

                SysSessionNewValue = Utils.valNull(Utils.ToDateString(Edited.UpdatedOn));
                SysSessionOldValue = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", UpdatedOn =" + SysSessionNewValue;

                // IsDeleted is compared like any other field, so a soft-delete flag set on the
                // edited item is written by Edit as well.
                SysSessionNewValue = Utils.valNull(Edited.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                SysSessionOldValue = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (SysSessionNewValue != SysSessionOldValue) ChangedFields += ", IsDeleted =" + SysSessionNewValue;


                // When nothing differs, no update call is made and null is returned rather than an
                // empty list. Otherwise Substring(2) drops the leading ", " of the first field,
                // and ChangedValues loses its first five characters and has one token replaced
                // before both are passed to Utils.K.
                if (ChangedFields == "")
                    return null;
                else
                    return DTO.PublicEventPermitProcessing(await Utils.K(OTWB.B(2018491), ChangedFields.Substring(2), ChangedValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            }


            //Delete
            public static async Task<int> Delete(PublicEventPermitProcessing Edited)
            {
                // Delete goes through the same validation, concurrency and permission checks as
                // Edit before the key is sent to Utils.M. The returned int is whatever Utils.M
                // reports.
                await BusinessLogic.ValidateBeforePost(Edited, Utils.CrudAction.Delete);

                string ChangedFields = "", EntryID = "";

                var Old = await CheckBeforeUpdate(Edited);

                EntryID = Edited.EntryID.ToString(CultureInfo.InvariantCulture);

                // An empty key string is swapped for a fixed token before it is appended, so the
                // condition string always has a value after the prefix.
                if (string.IsNullOrEmpty(EntryID)) EntryID = OTWB.B(1525);
                ChangedFields += OTWB.B(1492638) + EntryID;

                return await Utils.M(OTWB.B(2018491), ChangedFields.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            }

            /// <summary>
            /// Loads the stored item, checks that it was not changed meanwhile and that the current user may change it.
            /// </summary>
            private static async Task<PublicEventPermitProcessing> CheckBeforeUpdate(PublicEventPermitProcessing Edited)
            {
                // Exactly one stored row must match the key. A missing row or duplicate rows both
                // throw.
                var Existing = await PublicEventPermitProcessing(Edited.EntryID);

                if (Existing == null || Existing.Count != 1)
                    throw new Exception(OTWB.B(1492669));

                var Old = Existing[0];

                // A mismatched SysRowVersion means the row was saved after the caller loaded it,
                // and the save is refused.
                if (Old.SysRowVersion != Edited.SysRowVersion)
                    throw new Exception("Item has been edited and saved by another user.");

                // The extra checks run only when both ids are present and the updater is not the
                // creator. A creator editing their own row, or a missing id on either side, skips
                // straight to returning Old.
                if (Edited.UpdatedBy.HasValue && Old.CreatedBy.HasValue && Old.CreatedBy.Value != Edited.UpdatedBy.Value)
                {
                    var Configs = await DTO.Config(OTWB.B(14533) + Edited.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    // Any matching config row for the updater grants access at once, and the user
                    // and relation queries below are skipped.
                    if (Configs != null && Configs.Count > 0)
                        return Old;

                    // The creator is looked up using the current session's user id and session id,
                    // with fallback tokens when those session values are absent.
                    var Users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + Old.CreatedBy.Value.ToString() + OTWB.B(16452) + "1" + OTWB.B(16477) + "1");

                    // The relation query runs only for an active, not-deleted creator. If the
                    // creator is not found, inactive or deleted, no further check applies and Old
                    // is returned.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        DataTable Result = await Utils.GetDTAsync(OTWB.B(1492892) + Edited.UpdatedBy.Value.ToString() + OTWB.B(2226) + Old.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // Refusal happens when the query returns no table, no rows, or a first
                        // cell equal to a fixed token.
                        if (Result == null || Result.Rows.Count == 0 || Result.Rows[0][0].ToString() == OTWB.B(1534))
                            throw new Exception(OTWB.B(1492988));
                    }
                }

                return Old;
            }

            /// <summary>
            /// Read the first page of items.
            /// </summary>
            public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessing()
            {
                // Uses an empty search phrase and the default page number and size from Utils.
                return DTO.PublicEventPermitProcessing(await Utils.V(Models.PublicEventPermitProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }

            /// <summary>
            /// Read all with paging support. OrderBy is needed parameter. Example is "DateTimeAdded DESC". RecordSkipCount and RecordTakeCount are optional parameters retrieve paged data.
            /// </summary>
            public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessing(string SearchPhrase, int PageNumber, int PageSize)
            {
                return DTO.PublicEventPermitProcessing(await Utils.V(Models.PublicEventPermitProcessing.ALL(SearchPhrase, PageNumber, PageSize)));
            }

            /// <summary> Retrieve a single item based on given id. </summary>
            public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessing(int pkWERTY)
            {
                // Always returns a list, which holds one element when the key matches a single
                // row.
                return DTO.PublicEventPermitProcessing(await Utils.V(@" SELECT * FROM [dbo].[PublicEventPermitProcessing] WHERE EntryID = " + pkWERTY.ToString(System.Globalization.CultureInfo.InvariantCulture)));

            }

            /// <summary>
            /// Retrieve items filtered by three ids and a date; each value may be given as null.
            /// </summary>
            public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessingFilter(string FirstID, string SecondID, string ThirdID, string DateValue)
            {
                int ParsedID;
                DateTime ParsedDate;

                // Each argument must equal a fixed token (compared in lower case) or parse as an
                // int or a date, otherwise it throws. The parsed values are discarded and the
                // original strings are concatenated into the query. DateTime.TryParse uses the
                // current culture.
                if (FirstID.ToLower() != OTWB.B(1525) && !int.TryParse(FirstID, out ParsedID))
                    throw new Exception(OTWB.B(2017190));
                if (SecondID.ToLower() != OTWB.B(1525) && !int.TryParse(SecondID, out ParsedID))
                    throw new Exception(OTWB.B(2018700));
                if (ThirdID.ToLower() != OTWB.B(1525) && !int.TryParse(ThirdID, out ParsedID))
                    throw new Exception(OTWB.B(1588935));
                if (DateValue.ToLower() != OTWB.B(1525) && !DateTime.TryParse(DateValue, out ParsedDate))
                    throw new Exception(OTWB.B(1495405));

                return DTO.PublicEventPermitProcessing(await Utils.V(OTWB.B(2018832) + FirstID + OTWB.B(2018248) + SecondID + OTWB.B(1588574) + ThirdID + OTWB.B(1494544) + DateValue));
            }

            /// <summary>
            /// Advanced Search: Retrieve data using SearchPhrase
            /// </summary>
            public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessing(string SearchPhrase, string sf, int Asception, int PageNumber, int PageSize)
            {
                // sf must be non-empty and contain only word characters, dots and square brackets.
                // A null value becomes "" and fails. For example, "p.[DateStarted]" passes, while
                // "DateStarted DESC" fails because of the space.
                if (!Regex.IsMatch(sf ?? "", @"^[\w\.\[\]]+$"))
                    throw new ArgumentException("Invalid field name.", "sf");

                // The field and the integer Asception are appended after the paged ALL query with
                // " AND ", so the combined text must still form a valid query.
                return DTO.PublicEventPermitProcessing(await Utils.V(Models.PublicEventPermitProcessing.ALL(SearchPhrase, PageNumber, PageSize) + @" AND " + sf + OTWB.B(1493675) + Asception.ToString(CultureInfo.InvariantCulture)));
            }

        }


    }

}
