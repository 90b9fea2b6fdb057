/*
 * Data-access helpers for tax audit team agent rows. Every read builds command text, runs it
 * through Utils.V and maps the returned reader with DTO.TaxAuditTeamAgent. Update and delete first
 * run ValidateBeforePost. They then call TaxAuditTeamAgentCheck, which loads the stored row by
 * EntryID and compares row versions, so a stale copy throws before any write. Update writes only
 * the fields whose formatted values changed, and delete sends the same key string the update
 * builds.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        /// <summary>
        /// Loads the first page at the default page number and size, with an empty search string.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> E() { try { SqlDataReader aa = await Utils.V(ErpWeb.Services.Models.TaxAuditTeamAgent.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.TaxAuditTeamAgent(aa); } catch (Exception) { throw; } }
        /// <summary>
        /// Each argument must either equal the shared sentinel text, compared in lower case, or
        /// parse as an int or a date. Otherwise a distinct exception is thrown for each argument. A
        /// null argument fails at ToLower before any query runs. The accepted raw text is then
        /// spliced between fixed fragments of the command.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> TaxAuditTeamAgent(string ID, string PKIDLVL1, string PostingDate) { if (ID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ID, out _)) throw new Exception(global::A.OTWB.B(1602368)); if (PKIDLVL1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PKIDLVL1, out _)) throw new Exception(global::A.OTWB.B(2875625)); if (PostingDate.ToLower() != global::A.OTWB.B(1525) && !System.DateTime.TryParse(PostingDate, out _)) throw new Exception(global::A.OTWB.B(2628566)); try { SqlDataReader aa = await Utils.V(global::A.OTWB.B(2875696) + ID + global::A.OTWB.B(2875394) + PKIDLVL1 + global::A.OTWB.B(2692574) + PostingDate + global::A.OTWB.B(1495838)); return DTO.TaxAuditTeamAgent(aa); } catch (Exception) { throw; } }
        /// <summary>
        /// Same query as E, but the caller's search string and paging values are passed through
        /// unchanged.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> H(string SearchString, int SkipRows, int FetchRows) { try { SqlDataReader aa = await Utils.V(ErpWeb.Services.Models.TaxAuditTeamAgent.ALL(SearchString, SkipRows, FetchRows)); return DTO.TaxAuditTeamAgent(aa); } catch (Exception) { throw; } }
        /// <summary>
        /// A non-empty OrderBy must be a comma-separated list of plain or bracketed names,
        /// optionally dotted, each followed by an optional ASC or DESC. For example, "Agent DESC,
        /// [Date Started]" passes, while "Agent;x" throws before any query runs. The ordering text
        /// and the TaxAuditFK, written in invariant culture, are appended after the ALL query text.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> TaxAuditTeamAgent(string SearchString, string OrderBy, int TaxAuditFK, int SkipRows, int FetchRows) { if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*(?:\[[\w\s]+\]|\w+)(?:\.(?:\[[\w\s]+\]|\w+))*(?:\s+(?:ASC|DESC))?(?:\s*,\s*(?:\[[\w\s]+\]|\w+)(?:\.(?:\[[\w\s]+\]|\w+))*(?:\s+(?:ASC|DESC))?)*\s*$", RegexOptions.IgnoreCase)) throw new Exception("Invalid sort order."); try { SqlDataReader aa = await Utils.V(ErpWeb.Services.Models.TaxAuditTeamAgent.ALL(SearchString, SkipRows, FetchRows) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + TaxAuditFK.ToString(CultureInfo.InvariantCulture)); return DTO.TaxAuditTeamAgent(aa); } catch (Exception) { throw; } }
        /// <summary>
        /// Loads rows by TaxAuditFK alone, with no search or paging. TaxAuditTeamAgentCheck passes
        /// EntryID here and requires exactly one row back.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> TaxAuditTeamAgent(int TaxAuditFK) { try { SqlDataReader aa = await Utils.V(global::A.OTWB.B(2875504) + TaxAuditFK.ToString(CultureInfo.InvariantCulture)); return DTO.TaxAuditTeamAgent(aa); } catch (Exception) { throw; } }
        /// <summary>
        /// Exactly one stored row is required, and its row version must match the caller's, or this
        /// throws. The extra rights check runs only when UpdatedBy and CreatedBy are both set and
        /// differ. A non-empty config result, or a creator that is missing, inactive or deleted,
        /// ends the check early. The stored row is returned and serves as the old values in B.
        /// </summary>
        public static async Task<TaxAuditTeamAgent> TaxAuditTeamAgentCheck(TaxAuditTeamAgent _M) { List<TaxAuditTeamAgent> V = await TaxAuditTeamAgent(_M.EntryID); if (V == null || V.Count != 1) throw new Exception(global::A.OTWB.B(1492669)); var N = V[0]; if (N.SysRowVersion != _M.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740)); if (_M.UpdatedBy.HasValue && N.CreatedBy.HasValue && N.CreatedBy.Value != _M.UpdatedBy.Value) { var B = await DTO.Config(global::A.OTWB.B(14533) + _M.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705)); if (B != null && B.Count > 0) return N; var R = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + N.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString()); if (R != null && R.Count > 0 && R[0].IsActive && !R[0].IsDeleted) { DataTable T = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + _M.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + N.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", ""); if (T == null || T.Rows.Count == 0 || T.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988)); T = null; } } return N; }
        /// <summary>
        /// Only eight fields are compared against the stored row: TaxAuditFK, Agent, both start and
        /// end dates, IsTeamLeader, UpdatedBy, UpdatedOn and IsDeleted. Other columns, such as
        /// CreatedBy, never reach the write. Dates are compared by their ToDateString text and
        /// numbers by invariant-culture text. When nothing differs, the method returns null and
        /// sends no command. Substring(2) and Substring(5) strip the leading separators that the
        /// first appended change and the key carry.
        /// </summary>
        public static async Task<List<TaxAuditTeamAgent>> TaxAuditTeamAgentUpdate(TaxAuditTeamAgent _M) { try { await BusinessLogic.ValidateBeforePost(_M, Utils.CrudAction.Edit); string Changes = ""; string Keys = ""; string NewValue = ""; string OldValue = ""; TaxAuditTeamAgent O = await TaxAuditTeamAgentCheck(_M); NewValue = Utils.valNull(_M.EntryID.ToString(CultureInfo.InvariantCulture), true); Keys = Keys + global::A.OTWB.B(1492638) + NewValue; NewValue = Utils.valNull(_M.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true); OldValue = Utils.valNull(O.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1602128) + NewValue; NewValue = Utils.valNull(_M.Agent.ToString(CultureInfo.InvariantCulture), true); OldValue = Utils.valNull(O.Agent.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(2875436) + NewValue; NewValue = Utils.valNull(Utils.ToDateString(_M.DateStarted)); OldValue = Utils.valNull(Utils.ToDateString(O.DateStarted)); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1494610) + NewValue; NewValue = Utils.valNull(Utils.ToDateString(_M.DateEnded)); OldValue = Utils.valNull(Utils.ToDateString(O.DateEnded)); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(2247155) + NewValue; NewValue = Utils.valNull(_M.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true); OldValue = Utils.valNull(O.IsTeamLeader.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(2692227) + NewValue; NewValue = Utils.valNull(_M.UpdatedBy.ToString(), true); OldValue = Utils.valNull(O.UpdatedBy.ToString(), true); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492412) + NewValue; NewValue = Utils.valNull(Utils.ToDateString(_M.UpdatedOn)); OldValue = Utils.valNull(Utils.ToDateString(O.UpdatedOn)); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492464) + NewValue; NewValue = Utils.valNull(_M.IsDeleted.ToString(CultureInfo.InvariantCulture), true); OldValue = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Changes = Changes + global::A.OTWB.B(1492516) + NewValue; if (Changes == "") return null; SqlDataReader aa = await Utils.K(global::A.OTWB.B(2875457), Changes.Substring(2), Keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))); return DTO.TaxAuditTeamAgent(aa); } catch (Exception) { throw; } }
        /// <summary>
        /// The row returned by TaxAuditTeamAgentCheck is discarded; the call serves only to throw
        /// on a missing row, a version mismatch or a failed rights check. The key string is built
        /// the same way as in the update, and the count from Utils.M is returned.
        /// </summary>
        public static async Task<int> C(TaxAuditTeamAgent _M) { try { await BusinessLogic.ValidateBeforePost(_M, Utils.CrudAction.Delete); string Keys = ""; string EntryID = ""; await TaxAuditTeamAgentCheck(_M); EntryID = _M.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryID)) { EntryID = global::A.OTWB.B(1525); } Keys = Keys + global::A.OTWB.B(1492638) + EntryID; return await Utils.M(global::A.OTWB.B(2875457), Keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))); } catch (Exception) { throw; } }
    }
}
