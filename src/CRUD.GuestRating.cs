/*
 * Reads guest ratings and creates, edits, checks and deletes guest rating items. The read
 * overloads pass either text from Models.GuestRating.ALL or O.B fragments joined with caller
 * values to Utils.V, then map the reader through DTO.GuestRating. The item methods share one
 * pattern: validation, a reload by EntryID that compares SysRowVersion, then a call to Utils.I, K
 * or M with text assembled from O.B fragments and formatted values. E(GuestRating) is a separate
 * check that adds a permission path for editors who are not the record's creator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
       
        #region GuestRating
       

        /// <summary>
        /// Only the default page is requested, with an empty first argument to ALL.
        /// </summary>
        public static async Task<List<GuestRating>> GuestRating()
        {
            var dr = await MyCode.Utils.V(Models.GuestRating.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.GuestRating(dr);
        }

        public static async Task<List<GuestRating>> GuestRating(int EntryID)
        {
            var dr = await MyCode.Utils.V(global::A.OTWB.B(2422114) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GuestRating(dr);
        }

        /// <summary>
        /// Despite the date-like names, both arguments must either equal the O.B(1525) token in
        /// lower case or parse as an int. Each failure throws its own message before the query text
        /// is built.
        /// </summary>
        public static async Task<List<GuestRating>> GuestRating(string EntryFromDate, string EntryToDate)
        {
            int i;

            if (EntryFromDate.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryFromDate, out i))
            {
                throw new Exception(global::A.OTWB.B(2422223));
            }
            if (EntryToDate.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryToDate, out i))
            {
                throw new Exception(global::A.OTWB.B(2422306));                
            }
            var dr = await MyCode.Utils.V(global::A.OTWB.B(2422401) + EntryFromDate + global::A.OTWB.B(2421944) + EntryToDate);
            return DTO.GuestRating(dr);
        }

        /// <summary>
        /// ALL takes its arguments in (text, page, size) order, so page goes second and t third
        /// here. n must pass IsFilterCondition before it is placed between two O.B fragments,
        /// followed by v in invariant form.
        /// </summary>
        public static async Task<List<GuestRating>> GuestRating(string account, string n, int v, int t, int page)
        {
            if (!IsFilterCondition(n)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(Models.GuestRating.ALL(account, page, t) + global::A.OTWB.B(1493668) + n + global::A.OTWB.B(1493675) + v.ToString(CultureInfo.InvariantCulture));
            return DTO.GuestRating(dr);
        }
       
        /// <summary>
        /// n is appended directly after the ALL text once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<GuestRating>> GuestRating(string account, int t, int page, string n)
        {
            if (!IsFilterCondition(n)) throw new Exception("Invalid filter");
            var dr = await MyCode.Utils.V(Models.GuestRating.ALL(account, page, t) + n);
            return DTO.GuestRating(dr);
        }
        
        public static async Task<List<GuestRating>> GuestRating(string account, int t, int page) 
        {
            var dr = await MyCode.Utils.V(Models.GuestRating.ALL(account, page, t));
            return DTO.GuestRating(dr);
        }
        #endregion Guest Rating

        #region GuestRating Item

        /// <summary>
        /// The chained assignment sets all five strings to empty. Each field appends to f
        /// (columns), cn (values) and cp (assignments), while only GuestRatingItemName also feeds
        /// v, the match condition.
        /// </summary>
        public static async Task<List<GuestRatingItem>> GuestRatingItemCreate(GuestRatingItem m)
        {
            await BusinessLogic.ValidateBeforePost(m, MyCode.Utils.CrudAction.Create);
            string f, v, cv, cn, cp = f = v = cv = cn = cp= "";

            cv = MyCode.Utils.valNull(m.GuestRatingItemName);
            v += global::A.OTWB.B(2422518) + cv;
            cn += global::A.OTWB.B(2226) + cv;
            f += global::A.OTWB.B(2422573);
            cp += global::A.OTWB.B(2422616) + cv;
            cv = MyCode.Utils.valNull(m.CreatedBy.ToString(), true);
            cn += global::A.OTWB.B(2226) + cv;
            f += global::A.OTWB.B(1492285);
            cp += global::A.OTWB.B(1492308) + cv;
            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(m.CreatedOn));
            cn += global::A.OTWB.B(2226) + cv;
            f += global::A.OTWB.B(1492337);
            cp += global::A.OTWB.B(1492360) + cv;
            // The two fields after CreatedOn get the O.B(1525) token and the last one gets
            // O.B(1534), regardless of what the model holds.
            cv = global::A.OTWB.B(1525);
            cn += global::A.OTWB.B(2226) + cv;
            f += global::A.OTWB.B(1492389);
            cp += global::A.OTWB.B(1492412) + cv;
            cv = global::A.OTWB.B(1525);
            cn += global::A.OTWB.B(2226) + cv;
            f += global::A.OTWB.B(1492441);
            cp += global::A.OTWB.B(1492464) + cv;
            cv = global::A.OTWB.B(1534);
            cn += global::A.OTWB.B(2226) + cv;
            f += global::A.OTWB.B(1492493);
            cp+= global::A.OTWB.B(1492516) + cv;
            // Substring(2) cuts the first two characters from each list and Substring(5) the first
            // five from v; then the O.B(1492606) text in v is replaced with O.B(1492621).
            var dr = await MyCode.Utils.I(global::A.OTWB.B(2422665), f.Substring(2), cn.Substring(2), cp.Substring(2),
                v.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
            );
            return DTO.GuestRatingItem(dr);
        }
        /// <summary>
        /// GuestRatingItemCheck throws on a missing row or a version mismatch, and its row m1
        /// becomes the baseline. Only GuestRatingItemName, UpdatedBy, UpdatedOn and IsDeleted are
        /// compared, and a field goes into f only when its formatted text differs.
        /// </summary>
        public static async Task<List<GuestRatingItem>> E(GuestRatingItem m)
        {
            await BusinessLogic.ValidateBeforePost(m, MyCode.Utils.CrudAction.Edit);
            string f, v, cv, cn;
            f = v = cv = cn = "";
           var m2 = await GuestRatingItemCheck(m);
            GuestRatingItem m1 = m2;

            var K= m.EntryID.ToString(CultureInfo.InvariantCulture);
            cv = MyCode.Utils.valNull(K, true);
            v += global::A.OTWB.B(1492638) + cv;
            cv = MyCode.Utils.valNull(m.GuestRatingItemName);
            cn = MyCode.Utils.valNull(m1.GuestRatingItemName);
            if (cv != cn) f = f + global::A.OTWB.B(2422616) + cv;
            cv = MyCode.Utils.valNull(m.UpdatedBy.ToString(), true);
            cn = MyCode.Utils.valNull(m1.UpdatedBy.ToString(), true);
            if (cv != cn) f = f  + global::A.OTWB.B(1492412) + cv;
            cv = MyCode.Utils.valNull(MyCode.Utils.ToDateString(m.UpdatedOn));
            cn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(m1.UpdatedOn));
            if (cv != cn) f = f + global::A.OTWB.B(1492464) + cv;
            cv = MyCode.Utils.valNull(m.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            cn = MyCode.Utils.valNull(m1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (cv != cn) f = f  + global::A.OTWB.B(1492516) + cv;

            // With no changed field, Utils.K is never called and the result is null.
            if (f == "") return null;
            var dr = await MyCode.Utils.K(global::A.OTWB.B(2422665), f.Substring(2), v.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.GuestRatingItem(dr);
        }
        /// <summary>
        /// Requires exactly one stored GuestRating with the same SysRowVersion. When UpdatedBy is
        /// set and differs from the stored CreatedBy, a Config hit for UpdatedBy returns the row at
        /// once. Otherwise an active, undeleted user from the session-based lookup triggers a
        /// further query whose first cell must not be O.B(1534).
        /// </summary>
        public static async Task<GuestRating> E(GuestRating m)
        {
            var dr = await CRUD.GuestRating(m.EntryID);
            var m1 = dr;
            if (m1 == null || m1.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            GuestRating m2 = m1[0];
            if (m2.SysRowVersion != m.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if (m.UpdatedBy.HasValue && m2.CreatedBy != null && m2.CreatedBy.Value != m.UpdatedBy.Value)
            {
                var  u = await Models.DTO.Config(global::A.OTWB.B(14533) + m.UpdatedBy.Value + global::A.OTWB.B(14705));
                if (u == null || u.Count == 0)
                {                    
                    var issue = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + m2.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                    var i = issue;
                    if ( i != null && i.Count > 0 && i[0].IsActive && !i[0].IsDeleted) {                        
                        DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + m.UpdatedBy.Value + global::A.OTWB.B(2226) + m2.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return m2;
        }
        /// <summary>
        /// GuestRatingItemCheck runs first, so a missing or stale row throws before Utils.M is
        /// called. The condition passed to M repeats the model's EntryID and SysRowVersion.
        /// </summary>
        public static async Task<int> D(GuestRatingItem m)
        {
            var m2 = await GuestRatingItemCheck(m);
            var dr = await MyCode.Utils.M(global::A.OTWB.B(1493033), "EntryID = " + m.EntryID.ToString(CultureInfo.InvariantCulture) + " AND SysRowVersion = " + m.SysRowVersion.ToString(CultureInfo.InvariantCulture));
            return dr;
        }
        /// <summary>
        /// Returns the stored row only when exactly one row has this EntryID and its SysRowVersion
        /// equals the model's; unlike E(GuestRating), it runs no permission checks.
        /// </summary>
        public static async Task<GuestRatingItem> GuestRatingItemCheck(GuestRatingItem m)
        {
            var dr = await GuestRatingItem(m.EntryID);
            var m1 = dr;
            if (m1 == null || m1.Count != 1) throw new Exception(global::A.OTWB.B(1493118));
            GuestRatingItem m2 = m1[0];
            if (m2.SysRowVersion != m.SysRowVersion) throw new Exception(global::A.OTWB.B(1493190));
            return m2;
        }
        #endregion GuestRating Item
    }
}
