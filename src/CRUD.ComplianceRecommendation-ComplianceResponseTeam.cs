/*
 * Checks a ComplianceRecommendation before an edit, reads ComplianceRecommendation rows in several
 * ways, and inserts a ComplianceResponseTeam. Every read builds a query text, runs it through
 * Utils.V and maps the reader with DTO.ComplianceRecommendation. The edit check rejects an item
 * whose SysRowVersion differs from the stored row. When the editor is not the creator, it runs
 * further lookups that can also throw. Create validates the item, then fills four parallel strings
 * through a local helper and passes them to Utils.I.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// No write happens here. The method returns the stored copy after the checks, not the item
        /// passed in.
        /// </summary>
        public static async Task<ComplianceRecommendation> Update(ComplianceRecommendation item) {
            List<ComplianceRecommendation> existing;
            ComplianceRecommendation current;
            existing = await ComplianceRecommendation(item.EntryID);
            // Exactly one stored row must match the EntryID. No row, or more than one, throws
            // before any other check.
            if (existing == null || existing.Count != 1) {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            current = existing[0];

            // A differing SysRowVersion means the stored row changed after the item was read, so
            // the edit is refused.
            if (current.SysRowVersion != item.SysRowVersion) {
                throw new Exception(Literal("7a9b73d96709c194979105457b8b24a2baa864b2cb440b251985370a"));
            }

            // The extra lookups run only when both UpdatedBy and CreatedBy have values and they
            // differ. An edit by the creator, or one with either value missing, skips straight to
            // the return.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value) {
                List<Config> configs = await DTO.Config(Literal("c47c65be0139dfe430491fb1b4a206c4") + item.UpdatedBy.Value.ToString() + Literal("c7763adb1ed38c381532aa4268d7d5a0"));
                // Any row returned by the config lookup ends the check, and current is returned
                // without the user or table lookups.
                if (configs == null || configs.Count == 0) {
                    List<UserData> users = await DTO.UserData(Literal("d9f8cb1968791211819f6991ec800056ed3746dc71d19ff7") + Utils.GetSessionValue(Sessions.UserEntryID, Literal("919961512a35910e324b7a96ac159f99")) + Literal("9b995ad3631e5c302b29fbab6c06db25") + Utils.GetSessionValue(Sessions.SessionID, Literal("919961512a35910e324b7a96ac159f99")) + Literal("d9f8cb1968791211819f6991ec800056ed15a6610b29f260") + current.CreatedBy.Value.ToString() + Literal("5f5a95bf4888cb120bb8db0dc852480082db731bcc33f3f0") + "1" + Literal("8ed2178b87b9a7b8d97592901eea67b7") + "1");
                    // The user lookup must return a first row that is active and not deleted.
                    // Otherwise the table check is skipped and current is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted) {
                        DataTable table = await Utils.GetDTAsync(Literal("bf2c7e58fec4477419a36037234a28d6777e0bf9312d1a62") + item.UpdatedBy.Value.ToString() + Literal("8ed113e97a719567cfdefcc1e15eed8a") + current.CreatedBy.Value.ToString() + Literal("b9cd6dcb0ebe61d8ec6f2224a6f4c35154b61ac82a2d03d299092c47faeacc4e"), false);
                        // The edit is refused when the table is null or empty, or when its first
                        // cell equals the compared value.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534)) {
                            throw new Exception(Literal("1ad14993eb452f5362c58dbdb529187e84eead3cf44243e7db9a1af2fa3dca15"));
                        }

                        table = null;
                    }
                    configs = null;
                    users = null;
                }
            }

            return current;
        }

        public static async Task<List<ComplianceRecommendation>> ComplianceRecommendation() {
            // Utils.PageNumberDefault and Utils.PageSizeDefault set the page, with an empty code.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ComplianceRecommendation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.ComplianceRecommendation(reader);
        }

        public static async Task<List<ComplianceRecommendation>> ComplianceRecommendation(Int32 EntryID) {
            // The EntryID is formatted with the invariant culture and appended to the query text.
            // Update relies on this overload to find the stored row.
            SqlDataReader reader = await Utils.V(Literal("d9c92c1cfcf64a9619a2ad2696c23dc333da295a9ad6cafa") + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.ComplianceRecommendation(reader);
        }

        public static async Task<List<ComplianceRecommendation>> ComplianceRecommendation(String Code, String Description) {
            // Code must either equal the literal it is compared with, after lowering, or parse as
            // an Int32. For example "12" passes and "12a" throws. Description is limited to 150
            // characters unless it equals that same literal.
            if (Code.ToLower() != Literal("919961512a35910e324b7a96ac159f99") && !Int32.TryParse(Code, out _)) {
                throw new Exception(Literal("b5a098f265bf2ec60b7ae3e0a872e817e5eb2b184ffdaa427a480cfcf96c54ed"));
            }
            if (Description.ToLower() != Literal("919961512a35910e324b7a96ac159f99") && Description.Length > 150) {
                throw new Exception(Literal("c1492d8563a5deb16273abcc50ec22aaceb24010f183930f6cce109d92ad68eb"));
            }
            // Code is appended as given once it has passed the check above, while Description goes
            // through Utils.SingleQuotesExceptNull.
            SqlDataReader reader = await Utils.V(Literal("de9be937f30669a7c64c38cd1a7fb1ccb9bb4a85fa6c1a4e") + Code + Literal("d5158668475084fccc6d3203c4b5df7def400ba900b8115f") + Utils.SingleQuotesExceptNull(Description));

            return DTO.ComplianceRecommendation(reader);
        }

        public static async Task<List<ComplianceRecommendation>> ComplianceRecommendation(String Code, Int32 Size, Int32 Page) {
            // The arguments arrive as Size then Page but ALL takes Page then Size, so a call with
            // (code, 25, 2) becomes ALL(code, 2, 25).
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ComplianceRecommendation.ALL(Code, Page, Size));

            return DTO.ComplianceRecommendation(reader);
        }

        public static async Task<List<ComplianceRecommendation>> ComplianceRecommendation(String Code, String Key, Int32 Limit, Int32 Size, Int32 Page) {
            // Single quotes in Key are doubled, so "O'Brien" becomes "O''Brien". A null Key adds
            // nothing between the two literals, and Limit is formatted with the invariant culture.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ComplianceRecommendation.ALL(Code, Page, Size) +
                Literal("62043dcf57245c35158f6b32807c068585e7a7ce1482b86b0e6e0131419a245a") + Key?.Replace("'", "''") +
                Literal("383b8abf49e13d25e3af5aa78098f1d6e8caec58b8279ac1f97383c6975a7f3c") + Limit.ToString(CultureInfo.InvariantCulture));

            return DTO.ComplianceRecommendation(reader);
        }

        public static async Task<List<ComplianceRecommendation>> ComplianceRecommendation(String Code, Int32 Size, Int32 Page, String Filter) {
            // The filter is appended after ALL's text exactly as given, once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ComplianceRecommendation.ALL(Code, Page, Size) + Filter);

            return DTO.ComplianceRecommendation(reader);
        }

        public static async Task<List<ComplianceResponseTeam>> Create(ComplianceResponseTeam item) {
            // Validation runs first, so a rejected item builds no strings and reaches no insert.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            String columns = "";
            String condition = "";
            String values = "";
            String pairs = "";

            // Each call adds the value to values, the column to columns, and the pair text
            // followed by the value to pairs. Only the first two calls below also add to
            // condition.
            void Append(String column, String pair, String value) {
                values = values + Literal("8ed113e97a719567cfdefcc1e15eed8a") + value;
                columns += column;
                pairs = pairs + pair + value;
            }

            String visit = Utils.valNull(item.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
            // The visit and noncorporate values go into condition as well as the three lists, and
            // they form the condition passed to Utils.I.
            condition = condition + global::A.OTWB.B(1639227) + visit;
            Append(global::A.OTWB.B(1639278), global::A.OTWB.B(1639317), visit);

            String noncorporate = Utils.valNull(item.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + global::A.OTWB.B(1538540) + noncorporate;
            Append(global::A.OTWB.B(1538585), global::A.OTWB.B(1538618), noncorporate);

            Append(global::A.OTWB.B(1521617), global::A.OTWB.B(1521642), Utils.valNull(item.EmployeeFK.ToString(), true));
            Append(global::A.OTWB.B(1642068), global::A.OTWB.B(1642093), Utils.valNull(item.IsTeamLead.ToString(CultureInfo.InvariantCulture), true));
            Append(global::A.OTWB.B(1492285), global::A.OTWB.B(1492308), Utils.valNull(item.CreatedBy.ToString(), true));
            Append(global::A.OTWB.B(1492337), global::A.OTWB.B(1492360), Utils.valNull(Utils.ToDateString(item.CreatedOn)));
            // The last three columns get fixed values whatever the item holds.
            Append(global::A.OTWB.B(1492389), global::A.OTWB.B(1492412), Literal("919961512a35910e324b7a96ac159f99"));
            Append(global::A.OTWB.B(1492441), global::A.OTWB.B(1492464), Literal("919961512a35910e324b7a96ac159f99"));
            Append(global::A.OTWB.B(1492493), global::A.OTWB.B(1492516), global::A.OTWB.B(1534));

            // Substring(2) trims the first two characters of each list and Substring(5) the first
            // five of the condition. A text replacement is then applied to the condition alone.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(1642124), columns.Substring(2), values.Substring(2), pairs.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.ComplianceResponseTeam(reader);
        }

    }
    }
