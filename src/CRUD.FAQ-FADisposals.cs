/*
 * Creates and rewrites FAQ rows and reads FADisposals rows, passing query text and column lists to
 * Utils helpers whose SqlDataReader results DTO turns into lists. Create and Update assemble
 * parallel column and value lists field by field. UpdateFADisposals loads the stored disposal and
 * checks its row version. When the updater is not the creator, it also runs a chain of
 * configuration, user and permission lookups before returning the stored record. The FADisposals
 * and ByPage readers accept an id, a checked string, or paging arguments with optional ordering or
 * filter text that IsFilterCondition must accept first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using OTWB = global::A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<FAQ>> Create(FAQ A)
        {
            // Validation runs before any text is assembled, so a rejected FAQ never reaches the
            // insert.
            await BusinessLogic.ValidateBeforePost(A, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
         
            // Sql collects columns, Pm values and Vl assignments in the same field order, while Vx
            // holds only the question. A field added to one list must be added to the others at
            // the same point.
            string Vx, Sql, Pm, Vl, x, tblName = OTWB.B(2669739);
            
            Vx = "";
            Sql = "";
            x = "";
            Pm = "";
            Vl = "";
            x = valNull(A.Question);
            Vx += OTWB.B(2669438) + x;
            Sql += OTWB.B(2669471);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(2669492) + x;
           
            x = valNull(A.Answer);
            Sql += OTWB.B(2669519);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(2669536) + x;

            // Numeric and audit fields pass true to valNull, while Question, Answer and ClientUrl
            // use the one-argument form.
            x = valNull(A.upVoteCount.ToString(), true);
            Sql += OTWB.B(2669559);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(2669586) + x;

            x = valNull(A.downVoteCount.ToString(), true);
            Sql += OTWB.B(2669619);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(2669650) + x;

            x = valNull(A.CreatedBy.ToString(), true);
            Sql += OTWB.B(1492285);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(1492308) + x;

            x = valNull(ToDateString(A.CreatedOn));
            Sql += OTWB.B(1492337);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(1492360) + x;

            // These three slots take fixed OTWB.B values instead of fields of A.
            x = OTWB.B(1525);
            Sql += OTWB.B(1492389);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(1492412) + x;

            x = OTWB.B(1525);
            Sql += OTWB.B(1492441);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(1492464) + x;

            x = OTWB.B(1534);
            Sql += OTWB.B(1492493);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(1492516) + x;

            x = valNull(A.CategoryFK.ToString(), true);
            Sql += OTWB.B(1730686);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(1730711) + x;

            x = valNull(A.ClientUrl);
            Sql += OTWB.B(2669687);
            Pm += OTWB.B(2226) + x;
            Vl += OTWB.B(2669710) + x;
            
            // Substring trims fixed-length leading text from each list before the call, and Vx
            // also has one OTWB.B string replaced by another.
            SqlDataReader r = await I(tblName, Sql.Substring(2), Pm.Substring(2), Vl.Substring(2), Vx.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

         return DTO.FAQ(r);
        }

        public static async Task<List<FAQ>> Update(FAQ T)
        {
            string Sql, Vl, tblName = "", x;
            Sql = ""; Vl = "";

            // All thirteen fields are written on every call, unlike the edit methods that send
            // only changed fields. For example, if valNull yields 5 for upVoteCount, Sql gains ",
            // [upVoteCount]=@upVoteCount" and Vl gains ",upVoteCount=N'5'".
            x = valNull(T.Question);
            Sql += ", [Question]=@Question";
            Vl += @",Question=N'" + x + @"'";
            x = valNull(T.Answer);
            Sql += ", [Answer]=@Answer";
            Vl += @",Answer=N'" + x + @"'";
            x = valNull(T.upVoteCount.ToString(), true);
            Sql += ", [upVoteCount]=@upVoteCount";
            Vl += @",upVoteCount=N'" + x + @"'";
            x = valNull(T.downVoteCount.ToString(), true);
            Sql += ", [downVoteCount]=@downVoteCount";
            Vl += @",downVoteCount=N'" + x + @"'";
            x = valNull(T.CreatedBy.ToString(), true);
            Sql += ", [CreatedBy]=@CreatedBy";
            Vl += @",CreatedBy=N'" + x + @"'";
            x = valNull(ToDateString(T.CreatedOn));
            Sql += ", [CreatedOn]=@CreatedOn";
            Vl += @",CreatedOn=N'" + x + @"'";
            x = valNull(T.UpdatedBy.ToString(), true);
            Sql += ", [UpdatedBy]=@UpdatedBy";
            Vl += @",UpdatedBy=N'" + x + @"'";
            x = valNull(ToDateString(T.UpdatedOn));
            Sql += ", [UpdatedOn]=@UpdatedOn";
            Vl += @",UpdatedOn=N'" + x + @"'";
            x = valNull(T.SysRowVersion.ToString(CultureInfo.InvariantCulture), true);
            Sql += ", [RowVersion]=@RowVersion";
            Vl += @",RowVersion=N'" + x + @"'";
            x = valNull(T.IsActive.ToString(), true);
            Sql += ", [IsActive]=@IsActive";
            Vl += @",IsActive=N'" + x + @"'";
            x = valNull(T.IsDeleted.ToString(), true);
            Sql += ", [IsDeleted]=@IsDeleted";
            Vl += @",IsDeleted=N'" + x + @"'";
            x = valNull(T.CategoryFK.ToString(), true);
            Sql += ", [CategoryFK]=@CategoryFK";
            Vl += @",CategoryFK=N'" + x + @"'";
            x = valNull(T.ClientUrl);
            Sql += ", [ClientUrl]=@ClientUrl";
            Vl += @",ClientUrl=N'" + x + "'";

            // Substring(2) drops the leading ", " from Sql and Substring(1) drops the leading
            // comma from Vl. The record is then identified by T.EntryID together with the
            // "ViewQandAs" name.
            SqlDataReader r = await U(tblName, Sql.Substring(2), Vl.Substring(1)  , "ViewQandAs", T.EntryID);


            return DTO.FAQ(r);

        }

        public static async Task<FADisposals> UpdateFADisposals(FADisposals A)
        {
            // The stored row is loaded by id, and anything other than exactly one row throws,
            // including a null list.
            List<FADisposals> oldData = await FADisposals(A.EntryID);

            if (oldData == null || oldData.Count != 1)
                throw (new Exception(OTWB.B(1492669)));
            FADisposals cur = oldData[0];
            // Row versions must match exactly; otherwise the call throws before any permission
            // lookup.
            if (cur.SysRowVersion != A.SysRowVersion)
                throw (new Exception(OTWB.B(1492740)));

            // The permission chain runs only when UpdatedBy and CreatedBy are both set and differ;
            // otherwise the stored record is returned at once.
            if (A.UpdatedBy.HasValue && cur.CreatedBy.HasValue && cur.CreatedBy.Value != A.UpdatedBy.Value)
            {
                var user = await DTO.Config(OTWB.B(14533) + A.UpdatedBy.Value.ToString() + OTWB.B(14705));

                // A non-empty configuration lookup for the updater ends the checks and returns the
                // stored record.
                if (user != null && user.Count > 0)
                    return (cur);
                var perm = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + cur.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // If the creator's user lookup is empty, inactive or deleted, the permission query
                // is skipped and the stored record is returned.
                if (perm == null || perm.Count <= 0 || !perm[0].IsActive || perm[0].IsDeleted)
                    return (cur);
                var r = await Utils.GetDTAsync(OTWB.B(1492892) + A.UpdatedBy.Value.ToString() + OTWB.B(2226) + cur.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                // The final query throws when it returns no rows or its first cell equals one
                // OTWB.B string; any other value lets the method return.
                if (r == null || r.Rows.Count == 0 || r.Rows[0][0].ToString() == OTWB.B(1534))
                {
                    throw (new Exception(OTWB.B(1492988)));
                }
            }

            // Every path that does not throw returns the stored record cur, not the incoming A.
            return (cur);

        }

        public static async Task<List<FADisposals>> Renew()
        {
            // Uses an empty query string with the default page number and size from Utils.
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.FADisposals.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FADisposals(r);

        }

        public static async Task<List<FADisposals>> FADisposals(int id)
        {
            SqlDataReader r = await Utils.V(OTWB.B(2669193) + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.FADisposals(r);

        }
        public static async Task<List<FADisposals>> FADisposals(string Q)
        {

            // Q must either lower-case to one OTWB.B string or be text that int.TryParse accepts,
            // such as "12". A value like "abc" throws before the query.
            if (Q.ToLower() != OTWB.B(1525) && !int.TryParse(Q, out int equal))
                throw (new Exception(OTWB.B(1782849)));

            SqlDataReader r = await Utils.V(OTWB.B(2669302) + Q);

            return DTO.FADisposals(r);
        }


        public static async Task<List<FADisposals>> ByPage(string Q, int p, int s)
        {
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.FADisposals.ALL(Q, p, s));
            return DTO.FADisposals(r);

        }
        public static async Task<List<FADisposals>> ByPage(string Q, string orderBy, int top, int p, int s)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy is checked first. The query is the ALL text, a separator, orderBy, a second
            // separator and top in invariant digits.
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.FADisposals.ALL(Q, p, s) + OTWB.B(1493668) + orderBy + OTWB.B(1493675) + top.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.FADisposals(r);

        }

        public static async Task<List<FADisposals>> ByPage(string Q, int p, int s, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            // Filter is appended right after the ALL text with no separator, once
            // IsFilterCondition has accepted it.
            SqlDataReader r = await Utils.V(ErpWeb.Services.Models.FADisposals.ALL(Q, p, s) + Filter);
            return DTO.FADisposals(r);

        }
    }

}
