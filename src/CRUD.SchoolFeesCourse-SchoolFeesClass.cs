/*
 * Creates SchoolFeesCourse rows, checks whether a stored SchoolFeesClass may be changed, and reads
 * SchoolFeesClass rows. Query text, column names and exception messages come from B, imported
 * statically from A.OTWB, joined with values formatted by valNull and ToDateString. The create
 * method fills the same four argument positions of Utils.I as the other create methods. The change
 * check follows the same order as the others: reload by id, compare row versions, then run Config,
 * user and data table lookups only when the editor is not the creator. The readers differ in what
 * they append to the query: an id, checked filter values, a paging search, a sort column or a
 * filter clause.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region Methods

        #region POST

        #region SchoolFeesCourse

        /// <summary>
        /// Create a new [SchoolFeesCourse]
        /// </summary>
        /// <param name="x" see cref="SchoolFeesCourse"/>></param >
        /// <returns>SchoolFeesCourse</returns>
        public async static Task<List<SchoolFeesCourse>> SchoolFeesCourse(SchoolFeesCourse x)
        {
            // Validation runs before any text is built, so a rejected entity throws here.
            await BusinessLogic.ValidateBeforePost(x, CrudAction.Create);
            string f, h, k, p;
            // h, f, k and p fill the column, value, name-value and key positions of Utils.I. Each
            // piece carries a leading separator that is cut off at the call.
            f = h = k = p = "";

            var w = valNull(x.SchoolCourseFK.ToString(CultureInfo.InvariantCulture), true);

            h += B(1702471);
            // Only SchoolCourseFK, BillItemFK and DateStarted add to p, so the key condition tests
            // those three values.
            p += B(2187322) + w;
            f += B(2226) + w;
            k += B(1702504) + w;

            h += B(1520511);
            w = valNull(x.BillItemFK.ToString(CultureInfo.InvariantCulture), true);

            p += B(1520474) + w;
            f += B(2226) + w;
            k += B(1520536) + w;

            h += B(1501457);
            w = valNull(x.Amount.ToString(CultureInfo.InvariantCulture), true);

            // Amount, DateStopped and the two once-per flags go into the column, value and
            // name-value strings but not into the key.
            f += B(2226) + w;
            k += B(1501474) + w;

            h += B(1494583);
            w = valNull(ToDateString(x.DateStarted));
            p += B(1494544) + w;
            f += B(2226) + w;
            k += B(1494610) + w;

            h += B(1494682);
            w = valNull(ToDateString(x.DateStopped));
            f += B(2226) + w;
            k += B(1494709) + w;

            h += B(2208865);
            w = valNull(x.OncePerYear.ToString(CultureInfo.InvariantCulture), true);

            f += B(2226) + w;
            k += B(2208892) + w;

            h += B(2208925);
            w = valNull(x.OncePerAcademicPeriod.ToString(CultureInfo.InvariantCulture), true);

            f += B(2226) + w;
            k += B(2208972) + w;


            h += B(1492285);
            w = valNull(x.CreatedBy.ToString(), true);

            f += B(2226) + w;
            k += B(1492308) + w;

            h += B(1492337);
            w = valNull(ToDateString(x.CreatedOn));

            f += B(2226) + w;
            k += B(1492360) + w;

            // The last three fields take constant B values instead of anything on the entity, so a
            // caller cannot set them on create.
            h += B(1492389);
            w = B(1525);

            f += B(2226) + w;
            k += B(1492412) + w;

            h += B(1492441);
            w = B(1525);

            f += B(2226) + w;
            k += B(1492464) + w;

            h += B(1492493);
            w = B(1534);

            f += B(2226) + w;
            k += B(1492516) + w;

            // h, f and k lose their first two characters and p its first five before the call.
            // DTO.SchoolFeesCourse maps whatever Utils.I returns into the list.
            var dt = await Utils.I(B(2209315), h.Substring(2), f.Substring(2), k.Substring(2), p.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.SchoolFeesCourse(dt);
        }

        #endregion

        #region SchoolFeesClass

        /// <summary>
        /// Load the stored [SchoolFeesClass] and check that it may be changed
        /// </summary>
        /// <param name="x" see cref="SchoolFeesClass"/>></param >
        /// <returns>SchoolFeesClass</returns>
        public async static Task<SchoolFeesClass> SchoolFeesClass(SchoolFeesClass x)
        {

            // Reloads by EntryID through SchoolFeesClass(int). Zero rows and several rows both
            // throw.
            var lstClass = await SchoolFeesClass(x.EntryID);
            if (lstClass == null || lstClass.Count != 1) throw new Exception(B(1492669));
            var db = lstClass[0];
            // A row version that differs from the caller's means another edit was saved first.
            if (db.SysRowVersion != x.SysRowVersion) throw new Exception(B(1492740));

            // The lookups run only when UpdatedBy and CreatedBy both have values and differ.
            // Example: creator 4 with updater 9 enters them, while a null updater skips them.
            if (x.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != x.UpdatedBy.Value)
            {
                #region Is Acadmic userEntry

                var a = await DTO.Config(B(14533) + x.UpdatedBy.Value.ToString() + B(14705));
                // Any Config row for the updater ends the checks without throwing.
                if (a == null || a.Count == 0)
                {
                    #region Confirm Creator is Parent

                    var usr = await DTO.UserData(B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + db.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                    // Only an active, not deleted user row for the creator leads to the data table
                    // check.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync(B(1492892) + x.UpdatedBy.Value.ToString() + B(2226) + db.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                        // Throws when the data table is missing, is empty, or has a first cell
                        // equal to B(1534).
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == B(1534))
                        {
                            throw new Exception(B(1492988));
                        }
                    }

                    #endregion

                }
                #endregion
            }

            // Returns the stored row rather than the caller's object, so the caller gets the
            // database values.
            return lstClass[0];
        }
        #endregion

        #endregion

        #region GET

        #region SchoolFeesClass

        public async static Task<List<SchoolFeesClass>> SchoolFeesClass(int p0)
        {
            // Appends the id, formatted in the invariant culture, to a fixed query prefix.
            var rdr = await Utils.V(B(2209068) + p0.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolFeesClass(rdr);
        }

        public async static Task<List<SchoolFeesClass>> SchoolFeesClass()
        {
            // Reads the first page with an empty search and the Utils defaults.
            var rdr = await Utils.V(ErpWeb.Services.Models.SchoolFeesClass.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SchoolFeesClass(rdr);
        }

        public async static Task<List<SchoolFeesClass>> SchoolFeesClass(string p0, string p1, string p2)
        {
            // Each argument must either equal B(1525) after lowercasing or parse as int, int and
            // date in turn. The first failure throws, and a null argument fails at ToLower.
            if (p0.ToLower() != B(1525) && !int.TryParse(p0, out _)) throw new Exception(B(1700104));
            if (p1.ToLower() != B(1525) && !int.TryParse(p1, out _)) throw new Exception(B(1521111));
            if (p2.ToLower() != B(1525) && !DateTime.TryParse(p2, out _)) throw new Exception(B(1495405));
            var rdr = await Utils.V(B(2209185) + p0 + B(1520474) + p1 + B(1494544) + p2);
            return DTO.SchoolFeesClass(rdr);
        }

        public async static Task<List<SchoolFeesClass>> SchoolFeesClass(
            string p0,   // Your search text 
            int p1, // Page number
            int p2  // Max rows to be displayed on the page
        )
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.SchoolFeesClass.ALL(p0, p1, p2));
            return DTO.SchoolFeesClass(rdr);
        }

        public async static Task<List<SchoolFeesClass>> SchoolFeesClass(
            string p0,   // Your search text 
            string p1,
            int p2,
            int p3, // Page number
            int p4  // Max rows to be displayed on the page
        )
        {
            // p1 may be empty, an integer, or a name made only of letters, digits, underscores,
            // dots and brackets. Example: Student.[Name] passes, while Name desc fails on the
            // space and throws ArgumentException before the query runs.
            if (!string.IsNullOrEmpty(p1) && !int.TryParse(p1, out _) && !System.Text.RegularExpressions.Regex.IsMatch(p1, @"^[A-Za-z0-9_\.\[\]]+$")) throw new ArgumentException(nameof(p1));
            var rdr = await Utils.V(ErpWeb.Services.Models.SchoolFeesClass.ALL(p0, p3, p4) + B(1493668) + p1 + B(1493675) + p2.ToString(CultureInfo.InvariantCulture));
            return DTO.SchoolFeesClass(rdr);
        }

        public async static Task<List<SchoolFeesClass>> SchoolFeesClass(
            string p0,   // Your search text 
            int p1, // Page number
            int p2, // Max rows to be displayed on the page
            string p3
        )
        {
            // Appends p3 only after IsFilterCondition accepts it. Otherwise it throws "Invalid
            // filter".
            if (!IsFilterCondition(p3)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.SchoolFeesClass.ALL(p0, p1, p2) + p3);
            return DTO.SchoolFeesClass(rdr);
        }

        #endregion

        #endregion

        #endregion

    }
}
