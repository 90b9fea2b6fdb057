/*
 * Edits, deletes and reads noncorporate membership rows, with query text taken from Lang.r
 * fragments joined to record values. Edit and Delete both call GetOldRecord first. It refetches
 * the stored row, enforces SysRowVersion and decides whether a user other than the creator may
 * change it, throwing to stop the operation. Edit sends only the fields that differ from the
 * stored row. The read methods return DTO-mapped lists, and All and the sortable list check their
 * string inputs before splicing them into the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.Models.Config;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Compares each incoming field with the stored one and appends only the differences to
        /// Fields. Here x is the incoming value and y the stored one, and x is what gets written.
        /// </summary>
        public static async Task<List<MembershipNoncorporate>> Edit(MembershipNoncorporate Rec)
        {
            await BusinessLogic.ValidateBeforePost(Rec, MyCode.Utils.CrudAction.Edit);

            string Fields = "";
            string Values = "";
            string x = "";
            string y = "";

            var oldRec = await GetOldRecord(Rec);

            // Values holds just the EntryID condition, which later loses its first five
            // characters.
            x = MyCode.Utils.valNull(Rec.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Values += Lang.r(31566) + x;

            x = MyCode.Utils.valNull(Rec.MemberNoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            y = MyCode.Utils.valNull(oldRec.MemberNoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (x != y) Fields += Lang.r(31567) + x;

            x = MyCode.Utils.valNull(Rec.AssociationFK.ToString(CultureInfo.InvariantCulture), true);
            y = MyCode.Utils.valNull(oldRec.AssociationFK.ToString(CultureInfo.InvariantCulture), true);
            if (x != y) Fields += Lang.r(31568) + x;

            x = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.DateJoined));
            y = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldRec.DateJoined));
            if (x != y) Fields += Lang.r(31569) + x;

            x = MyCode.Utils.valNull(Rec.MembershipCategoryFK.ToString(), true);
            y = MyCode.Utils.valNull(oldRec.MembershipCategoryFK.ToString(), true);
            if (x != y) Fields += Lang.r(31570) + x;

            x = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.DateLeft));
            y = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldRec.DateLeft));
            if (x != y) Fields += Lang.r(31571) + x;

            // UpdatedBy is nullable; when both sides are empty, ToString() gives two empty strings
            // that compare equal, so nothing is added. A new updater or a new UpdatedOn alone is
            // enough to send an update.
            x = MyCode.Utils.valNull(Rec.UpdatedBy.ToString(), true);
            y = MyCode.Utils.valNull(oldRec.UpdatedBy.ToString(), true);
            if (x != y) Fields += Lang.r(31572) + x;

            x = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Rec.UpdatedOn));
            y = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldRec.UpdatedOn));
            if (x != y) Fields += Lang.r(31573) + x;

            x = MyCode.Utils.valNull(Rec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            y = MyCode.Utils.valNull(oldRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (x != y) Fields += Lang.r(31574) + x;

            // When no field differs, no SQL is sent and null is returned. Otherwise Fields drops
            // its first two characters before Utils.K.
            if (Fields != "")
            {
                //Create a query    
                var reader = await MyCode.Utils.K(
                    Lang.r(31575),
                    Fields.Substring(2),
                     Values.Substring(5).Replace(",", ",")
                     );
                return DTO.MembershipNoncorporate(reader);
            }
            return null;
        }

        /// <summary>
        /// Returns the int produced by Utils.M for the row identified by EntryID.
        /// </summary>
        public static async Task<int> Delete(MembershipNoncorporate Rec)
        {
            await BusinessLogic.ValidateBeforePost(Rec, MyCode.Utils.CrudAction.Delete);

            string Fields = "";
            string Values = "";

            // GetOldRecord acts as the guard here: a missing row, a stale SysRowVersion or a
            // refused creator check throws before Utils.M runs.
            var oldRec = await GetOldRecord(Rec);

            Values = Rec.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(Values)) Values = "null";

            Fields += Lang.r(31566) + Values;

            return await MyCode.Utils.M(
                Lang.r(31575),
                Fields.Substring(5).Replace(",", ",")
                 );
        }

        /// <summary>
        /// This is the shared guard for Edit and Delete, and the order of checks decides the
        /// outcome. Missing IDs or the same user pass at once. A Config match for the updater
        /// passes next, then an unknown, inactive or deleted creator. Only an active creator leads
        /// to the district query.
        /// </summary>
        public static async Task<MembershipNoncorporate> GetOldRecord(MembershipNoncorporate R)
        {

            // Get the old record.
            var ee = await CRUD.MembershipNoncorporate(R.EntryID);

            // Zero rows or more than one both throw.
            if (ee == null || ee.Count != 1) throw new Exception(Lang.r(31576));

            var oldRec = ee[0];


            // Check for concurrency.
            if (oldRec.SysRowVersion != R.SysRowVersion) throw new Exception(Lang.r(31577));


            // If this record was created by another user than the one who updates it
            if (R.UpdatedBy.HasValue && oldRec.CreatedBy.HasValue && oldRec.CreatedBy.Value != R.UpdatedBy.Value)
            {


                // Get configs of the user who updates.
                var configs = await DTO.Config(Lang.r(31578) + R.UpdatedBy.Value.ToString() + Lang.r(31579));



                // If the user who updates has the permission
                if (configs != null && configs.Count > 0)
                {
                    return oldRec;
                }
                else
                {
                    // We must check the permission. If the user is an already active user...
                    var users = await DTO.UserData(
                        Lang.r(31580) +
                        MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                        Lang.r(31581) + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                        Lang.r(31582) + oldRec.CreatedBy.Value.ToString() +
                        Lang.r(31583) + 1.ToString() +
                        Lang.r(31584) + 1.ToString());


                    // When the creator has no user row, or is inactive or deleted, this block is
                    // skipped and the stored row is returned, so the change goes through.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {


                        // Now I must know the district of the other user
                        DataTable dt = await MyCode.Utils.GetDTAsync(
                            Lang.r(31585) +
                            R.UpdatedBy.Value.ToString() +
                            "),(select DistrictFK from UserLogin where Entryid =  " +
                            oldRec.CreatedBy.Value.ToString() +
                            ")");
                        // Refuses when the query returns nothing or its first cell equals
                        // MyCode.Expressions.IsFalse; any other value lets the stored row be
                        // returned. The query joins a part built from the updater's ID with a
                        // subquery for the creator's DistrictFK.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == MyCode.Expressions.IsFalse)


                            // If the district is not the same, don't allow it
                            throw new Exception(Lang.r(31586));
                        dt = null;
                    }
                    configs = null;
                    users = null;
                }
            }

            return oldRec;

        }

        /// <summary>
        /// This single-row read is the one GetOldRecord uses; EntryID is formatted with the
        /// invariant culture.
        /// </summary>
        public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate(int EntryID)
        {
            //Create a query    
            var reader = await MyCode.Utils.V(Lang.r(31587) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.MembershipNoncorporate(reader);

        }

        /// <summary>
        /// Returns the default page, an empty filter with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate()
        {
            //Create a query    
            var reader = await MyCode.Utils.V(Models.MembershipNoncorporate.ALL("" , Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.MembershipNoncorporate(reader);

        }

        /// <summary>
        /// The where text goes to ALL unchanged.
        /// </summary>
        public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate(string where, int pageNumber, int RecordsPerPage)
        {

            var reader = await MyCode.Utils.V(Models.MembershipNoncorporate.ALL(where, pageNumber, RecordsPerPage));
            return DTO.MembershipNoncorporate(reader);

        }

        /// <summary>
        /// Each argument must either match its fixed keyword after lower-casing or parse as an int,
        /// or as a DateTime for DateJoined, and the first failure throws its own message. A null
        /// argument throws from ToLower. Example: "12" passes for AssociationFK, while "12a" throws
        /// unless it equals the keyword.
        /// </summary>
        public static async Task<List<MembershipNoncorporate>> All(string MemberNoncorporateFK, string AssociationFK, string DateJoined, string MembershipCategoryFK)
        {
            int n;
            DateTime d;

            if (MemberNoncorporateFK.ToLower() != Lang.r(31592) && !int.TryParse(MemberNoncorporateFK, out n))
            {
                throw new Exception(Lang.r(31593));
            }
            if (AssociationFK.ToLower() != Lang.r(31590) && !int.TryParse(AssociationFK, out n))
            {
                throw new Exception(Lang.r(31591));
            }
            // DateTime.TryParse uses the current culture, so which date formats pass depends on
            // the server. The original string, not the parsed value, goes into the query.
            if (DateJoined.ToLower() != Lang.r(31594) && !DateTime.TryParse(DateJoined, out d))
            {
                throw new Exception(Lang.r(31595));
            }
            if (MembershipCategoryFK.ToLower() != Lang.r(31596) && !int.TryParse(MembershipCategoryFK, out n))
            {
                throw new Exception(Lang.r(31597));
            }

            // The checked strings are spliced in as given between Lang.r(31603) fragments, in the
            // order MemberNoncorporateFK, AssociationFK, DateJoined, MembershipCategoryFK.
            var reader = await MyCode.Utils.V(
                Lang.r(31602) +
                MemberNoncorporateFK +
                Lang.r(31603) + AssociationFK +
                Lang.r(31603) + DateJoined +
                Lang.r(31603) + MembershipCategoryFK +
                Lang.r(31604));
             return DTO.MembershipNoncorporate(reader);

        }

        public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate(string Query, string sortBy, int rows, int pageNumber, int RecordsPerPage)
        {
            // sortBy must pass IsValidSortBy or an ArgumentException is thrown before any query.
            // Query, pageNumber and RecordsPerPage go to ALL, and rows is appended after a second
            // fragment in the invariant culture.
            if (!IsValidSortBy(sortBy)) throw new ArgumentException("Invalid sort expression.", "sortBy");
            var reader = await MyCode.Utils.V(Models.MembershipNoncorporate.ALL(Query, pageNumber, RecordsPerPage) + Lang.r(31605) + sortBy + Lang.r(31606) + rows.ToString(CultureInfo.InvariantCulture));
            return DTO.MembershipNoncorporate(reader);

        }

        /// <summary>
        /// Accepts an empty or whitespace sortBy. Otherwise each comma-separated part must be one
        /// or two tokens: a name of letters, digits, underscores, dots or square brackets,
        /// optionally followed by asc or desc in any case.
        /// </summary>
        private static bool IsValidSortBy(string sortBy)
        {
            if (string.IsNullOrWhiteSpace(sortBy)) return true;
            foreach (var part in sortBy.Split(','))
            {
                // A null separator array splits on any whitespace, and RemoveEmptyEntries drops
                // runs of spaces. Example: "Name desc, [Date]" passes. "Name," fails because its
                // empty second part has no tokens, and "Name down" fails on the direction.
                var tokens = part.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 1 || tokens.Length > 2) return false;
                if (!Regex.IsMatch(tokens[0], @"^[A-Za-z0-9_\.\[\]]+$")) return false;
                if (tokens.Length == 2 && !tokens[1].Equals("asc", StringComparison.OrdinalIgnoreCase) && !tokens[1].Equals("desc", StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

    }
}
