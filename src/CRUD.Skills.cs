/*
 * Handles edit, delete, a concurrency check and reads for Skills, plus a paged ranking read for
 * SkillsRank. SkillsEdit and SkillsDelete both validate with BusinessLogic.ValidateBeforePost and
 * then call SkillsCheck. SkillsCheck reloads the row by EntryID and compares SysRowVersion. When
 * the editor differs from the creator, it also consults config, session-user and permission
 * queries before returning the stored copy. SkillsEdit then builds a change list holding only the
 * fields whose formatted value differs from the stored one. Reads hand their statement to Utils.V
 * and map the reader through DTO.Skills or DTO.SkillsRank.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Str = global::A.OTWB;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without a write when no compared field changed; otherwise returns the list
        /// DTO.Skills maps from the reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<Skills>> SkillsEdit(Skills m)
        {
            string V = "";
            string EntryID = "";

            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);

            string X = "";
            string Xc = "";
            // SkillsCheck throws on a missing row, a changed SysRowVersion or a refused cross-user
            // edit, so everything below works on a row that passed; Xd keeps the stored copy for
            // comparison.
            Skills OldDBval = await SkillsCheck(m);
            Skills Xd;
            Xd = OldDBval;
            OldDBval = null;

            // EntryID only builds the key condition; it is never compared or written as a change.
            X = Utils.valNull(m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            EntryID = EntryID + global::A.OTWB.B(1492638) + X;
            // Both sides are formatted with valNull, so fields are compared by the text that would
            // be written; e.g. an unchanged Abbrev gives equal strings and adds nothing to V.
            X = Utils.valNull(m.SkillsName);
            Xc = Utils.valNull(Xd.SkillsName);
            if (X != Xc) V = V + global::A.OTWB.B(2383784) + X;
            X = Utils.valNull(m.Abbrev);
            Xc = Utils.valNull(Xd.Abbrev);
            if (X != Xc) V = V + global::A.OTWB.B(2383832) + X;
            // Nullable values format through ToString, so a null UpdatedBy on both sides compares
            // equal and is not written.
            X = Utils.valNull(m.UpdatedBy.ToString(), true);
            Xc = Utils.valNull(Xd.UpdatedBy.ToString(), true);
            if (X != Xc) V = V + global::A.OTWB.B(1492412) + X;
            X = Utils.valNull(Utils.ToDateString(m.UpdatedOn));
            Xc = Utils.valNull(Utils.ToDateString(Xd.UpdatedOn));
            if (X != Xc) V = V + global::A.OTWB.B(1492464) + X;
            X = Utils.valNull(m.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Xc = Utils.valNull(Xd.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (X != Xc) V = V + global::A.OTWB.B(1492516) + X;

            if (V == "")
            {
                return null;
            }

            // Substring(2) and Substring(5) drop the leading separator that each append adds; the
            // replacement is applied to the key condition only.
            SqlDataReader Dr = await Utils.K(global::A.OTWB.B(2383855), V.Substring(2), EntryID.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Skills(Dr);
        }

        /// <summary>
        /// Like SkillsEdit, it relies on SkillsCheck throwing before the delete is built; the int
        /// result comes straight from Utils.M.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> SkillsDelete(Skills m)
        {
            string V = "";
            string EntryID = "";

            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);

            Skills OldDBval = await SkillsCheck(m);
            Skills Xd;
            Xd = OldDBval;
            OldDBval = null;

            // The key condition starts with the same prefix as in SkillsEdit and is trimmed by
            // Substring(5) below.
            EntryID = m.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID))
            {
                EntryID = global::A.OTWB.B(1525);
            }
            V = V + global::A.OTWB.B(1492638) + EntryID;

            return await Utils.M(global::A.OTWB.B(2383855), V.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Private check shared by edit and delete: it throws unless exactly one row matches
        /// EntryID and its SysRowVersion equals the caller's copy.
        /// </summary>
        private static async System.Threading.Tasks.Task<Skills> SkillsCheck(Skills m)
        {
            List<Skills> XZ = await Skills(m.EntryID);
            if (XZ == null || XZ.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            Skills X = XZ[0];
            if (X.SysRowVersion != m.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The cross-user path runs only when UpdatedBy and CreatedBy are both set and differ;
            // a non-empty config result returns the stored row at once.
            if (m.UpdatedBy.HasValue && X.CreatedBy.HasValue && X.CreatedBy.Value != m.UpdatedBy.Value)
            {
                var C3 = await DTO.Config(global::A.OTWB.B(14533) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (C3 != null && C3.Count > 0) return X;

                // Combines the session's user and session ids (each with a fallback argument), the
                // creator id and two literal 1 flags into the user lookup.
                var U1 = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                                            global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                                            global::A.OTWB.B(393186) + X.CreatedBy.Value.ToString() +
                                            global::A.OTWB.B(16452) + 1.ToString() +
                                            global::A.OTWB.B(16477) + 1.ToString());
                // If no active, undeleted user row comes back, the permission query is skipped and
                // the stored row is returned, so the change is allowed.
                if (U1 != null && U1.Count > 0 && U1[0].IsActive && !U1[0].IsDeleted)
                {
                    DataTable Dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + m.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + X.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // An empty table, or a first cell matching the rejection marker, blocks the
                    // change.
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return X;
        }

        public static async System.Threading.Tasks.Task<List<Skills>> Skills()
        {
            // First default page with an empty search.
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.Skills.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Skills(Dr);
        }

        public static async System.Threading.Tasks.Task<List<Skills>> Skills(int EntryId)
        {
            SqlDataReader Dr = await Utils.V(global::A.OTWB.B(2383880) + EntryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Skills(Dr);
        }

        public static async System.Threading.Tasks.Task<List<Skills>> Skills(string SkillsName)
        {
            // A SkillsName longer than 150 characters throws unless its lower-case form equals the
            // fragment it is compared with; e.g. 150 characters pass and 151 fail, before any
            // query runs.
            if (!(SkillsName.ToLower() == global::A.OTWB.B(1525) || (SkillsName.Length <= 150))) throw new Exception(global::A.OTWB.B(2383979));
            SqlDataReader Dr = await Utils.V(global::A.OTWB.B(2384094) + Utils.SingleQuotesExceptNull(SkillsName));
            return DTO.Skills(Dr);
        }

        public static async System.Threading.Tasks.Task<List<Skills>> Skills(string SortExpression, int PageNo, int PageSize)
        {
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.Skills.ALL(SortExpression, PageNo, PageSize));
            return DTO.Skills(Dr);
        }

        public static async System.Threading.Tasks.Task<List<Skills>> Skills(string WhereCondition, string SortExpression, int Value, int PageNo, int PageSize)
        {
            // The second string parameter is checked with IsFilterCondition, not IsColumnName, and
            // is then placed between two fragments ahead of Value in invariant digits.
            if (!IsFilterCondition(SortExpression)) throw new Exception("Invalid filter");
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.Skills.ALL(WhereCondition, PageNo, PageSize) + global::A.OTWB.B(1493668) + SortExpression + global::A.OTWB.B(1493675) + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Skills(Dr);
        }

        public static async System.Threading.Tasks.Task<List<Skills>> Skills(string WhereCondition, int PageNo, int PageSize, string Suffix)
        {
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            // Suffix is appended straight after the ALL text, so it needs its own leading
            // separator and must pass IsFilterCondition.
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.Skills.ALL(WhereCondition, PageNo, PageSize) + Suffix);
            return DTO.Skills(Dr);
        }

        /// <summary>
        /// Reads a page of SkillsRank rows bounded by a minimum and a maximum value, which are
        /// fetched first for the positions starting at PageNo*PageSize+1.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SkillsRank>> SkillsTop10Paginated(SkillsRank m)
        {
            string V = global::A.OTWB.B(1492598);
            string EntryID = global::A.OTWB.B(1492593);

            // Positions are 1-based: PageNo 2 with PageSize 10 gives SectionStart 21, and the
            // first query covers 21 to 30. The +9 is fixed, so this window spans ten positions
            // whatever PageSize is.
            int SectionStart = (m.PageNo * m.PageSize) + 1;
            var I = await Utils.V(global::A.OTWB.B(2384113) + SectionStart + global::A.OTWB.B(2384126) + (SectionStart + 9));
            I.Read();
            // MaxVal and MinVal are taken from the current row; an empty MaxVal triggers the
            // fallback below.
            string TMaxVal = I["MaxVal"].ToString();
            string TMinVal = I["MinVal"].ToString();
            I.Close();
            
            // When the window finds nothing: on later pages a second query also receives
            // (PageNo-1)*PageSize, e.g. 10 for PageNo 2 and PageSize 10, while page 0 narrows the
            // range to SectionStart..SectionStart+1. In both cases MinVal becomes -1.
            if (string.IsNullOrEmpty(TMaxVal))
            {
                if(m.PageNo > 0)
                {
                    var II = await Utils.V(global::A.OTWB.B(2384113) + SectionStart + global::A.OTWB.B(2384061) + ((m.PageNo - 1) * m.PageSize) + global::A.OTWB.B(2384126) + (SectionStart + 9));
                    II.Read();
                    TMaxVal = II["MaxVal"].ToString();
                    II.Close();
                    TMinVal = "-1";
                } else if(m.PageNo == 0) {
                    var III = await Utils.V(global::A.OTWB.B(2384113) + SectionStart + global::A.OTWB.B(2384126) + (SectionStart + 1));
                    III.Read();
                    TMaxVal = III["MaxVal"].ToString();
                    III.Close();
                    TMinVal = "-1";
                }
            } else
            {
                // Page 0 always uses -1 as its lower bound, even when a MinVal was found.
                if(m.PageNo == 0)
                    TMinVal = "-1";
            }

            // The two bounds are joined into the condition as text, e.g. -1 and the read MaxVal,
            // and a closing fragment ends the statement.
            EntryID = EntryID + TMinVal + global::A.OTWB.B(1493065) + TMaxVal;
            SqlDataReader Dr = await Utils.V(Models.SkillsRank.ALL("", m.PageNo, m.PageSize) + V + EntryID + global::A.OTWB.B(2384183));
            return DTO.SkillsRank(Dr);
        }
    }
}
