/*
 * Reads ProjectTeam rows in several ways, runs a version and permission check for ProjectTeam
 * edits in UD, and inserts SentChat messages. Reads send SQL text to Utils.V and map the rows with
 * DTO.ProjectTeam. UD re-reads the row through the parameterized ProjectTeam(int) query. The
 * insert builds column, value, pair and condition lists side by side and passes them all to
 * Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <exception cref="Exception">Custom Parameter invalid Exception</exception>
        public static async Task<List<ProjectTeam>> SearchProjectTeam(string Take_EntryID, string Do_Search)
        {
            // "all" in any letter case means no restriction; any other value must parse as an
            // integer. The parsed value is not used afterwards.
            if (Take_EntryID.ToLower() != "all" && !int.TryParse(Take_EntryID, out var EntryID_))
            {
                throw new Exception("Parameter \"Take_EntryID\" is invalid");
            }

            // The second argument must be "all" or parse as a date; the parsed date is discarded.
            if (Do_Search.ToLower() != "all" && !DateTime.TryParse(Do_Search, out var DateSent))
            {
                throw new Exception("Parameter \"Do_Search\" is invalid");
            }

            // Both arguments are passed as quoted strings, including the word "all".
            var reader = await Utils.V("EXEC spProjectTeam_SEARCH '" + Take_EntryID + "', '" + Do_Search + "'");
            return DTO.ProjectTeam(reader);
        }

        public static async Task<List<ProjectTeam>> ProjectTeamByEntryID(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the text holds digits
            // only.
            var reader = await Utils.V("SELECT * FROM ProjectTeam WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ProjectTeam(reader);
        }

        public static async Task<List<ProjectTeam>> ProjectTeamDefault()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.ProjectTeam.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ProjectTeam(reader);
        }

        /// <summary>
        /// SP_Searcher must pass IsColumnName before it is appended as " AND column=value", and the
        /// value is an int.
        /// </summary>
        public static async Task<List<ProjectTeam>> ProjectTeamWhere(string SQL_Clause, string SP_Searcher, int SP_Param, int TOP_N_RESULT, int SAMPLE_PRM)
        {
            if (!IsColumnName(SP_Searcher)) throw new ArgumentException("Invalid column name.", nameof(SP_Searcher));
            var reader = await Utils.V(
                ErpWeb.Services.Models.ProjectTeam.ALL(SQL_Clause, TOP_N_RESULT, SAMPLE_PRM) +
                " AND " + SP_Searcher + "=" +
                SP_Param.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.ProjectTeam(reader);
        }

        public static async Task<List<ProjectTeam>> ProjectTeamPage(string SQL_Clause, int TOP_N_RESULT, int SAMPLE_PRM)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.ProjectTeam.ALL(SQL_Clause, TOP_N_RESULT, SAMPLE_PRM));
            return DTO.ProjectTeam(reader);
        }

        /// <summary>
        /// MIDDLE_SQL_Clause is appended right after the ALL text, once IsFilterCondition accepts
        /// it.
        /// </summary>
        public static async Task<List<ProjectTeam>> ProjectTeamWithClause(string SQL_Clause, int TOP_N_RESULT, int SAMPLE_PRM, string MIDDLE_SQL_Clause)
        {
            if (!IsFilterCondition(MIDDLE_SQL_Clause)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.ProjectTeam.ALL(SQL_Clause, TOP_N_RESULT, SAMPLE_PRM) + MIDDLE_SQL_Clause);
            return DTO.ProjectTeam(reader);
        }

        /// <summary>
        /// Edit gate: it requires exactly one stored row and a matching SysRowVersion. When updater
        /// and creator differ, the updater's rights are checked before the stored row is returned.
        /// </summary>
        public static async Task<ProjectTeam> UD(ProjectTeam ObjProjectTeam)
        {
            List<ProjectTeam> List;
            ProjectTeam ST;
            if ((List = await ProjectTeam(ObjProjectTeam.EntryID)) == null || List.Count != 1) throw new Exception("Invalid Platform");
            ST = List[0];
            if (ST.SysRowVersion != ObjProjectTeam.SysRowVersion) throw new Exception("MSG_Recordchanged_inDatabase_Askagain");
            if (ObjProjectTeam.UpdatedBy != null && ST.CreatedBy != null && ST.CreatedBy.Value != ObjProjectTeam.UpdatedBy.Value)
            {
                // Any Config hit for the updater returns the stored row at once and skips the
                // remaining checks.
                var Users = await DTO.Config("getRankingUserFKs1" + ObjProjectTeam.UpdatedBy.Value + "CSV");
                if (Users != null && Users.Count > 0) return ST;

                // Session values fall back to "all" when absent. Only a matching active,
                // non-deleted row triggers the UsersAreAssigned check below.
                var UserRows = await DTO.UserData("WHERE LoggedUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "all")
                    + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "all")
                    + "' AND EntryID=" + ST.CreatedBy.Value
                    + " AND IsActive=" + 1
                    + " AND IsRanking=" + 1);
                if (UserRows != null && UserRows.Count > 0 && UserRows[0].IsActive && !UserRows[0].IsDeleted)
                {
                    var reader = await Utils.GetDTAsync("SELECT dbo.UsersAreAssigned(" + ObjProjectTeam.UpdatedBy.Value + ", " + ST.CreatedBy.Value + ") AS Checker;");
                    // No row, or a first cell of "T", refuses the save.
                    if (reader == null || reader.Rows.Count == 0 || reader.Rows[0][0].ToString() == "T")
                    {
                        throw new Exception("You are not authorized to save this record");
                    }
                }
            }
            return ST;
        }

        //------------------------- FOR CHAT MODULE: ---------------------------//
        public static async Task<List<SentChat>> SentChatInsert(SentChat CH)
        {
            await BusinessLogic.ValidateBeforePost(CH, Utils.CrudAction.Create);
            string Fields = "", Params = "", Val = "", Script = "";
            string XMLFields = "";
            int intVal = CH.SenderFK;

            Val = Utils.valNull(intVal.ToString(CultureInfo.InvariantCulture), true);
            Params += " AND SenderFK=" + Val;
            Script += ", " + Val;
            Fields += ", SenderFK";
            XMLFields += ", SenderFK=" + Val;
            Val = Utils.valNull(Utils.ToDateString(CH.TimeSent));
            Params += " AND TimeSent=" + Val;
            Script += ", " + Val;
            Fields += ", TimeSent";
            XMLFields += ", TimeSent=" + Val;
            Val = Utils.valNull(CH.ChatMessage);
            Script += ", " + Val;
            Fields += ", ChatMessage";
            XMLFields += ", ChatMessage=" + Val;
            Val = Utils.valNull(CH.CreatedBy.ToString(), true);
            Script += ", " + Val;
            Fields += ", CreatedBy";
            XMLFields += ", CreatedBy=" + Val;
            Val = Utils.valNull(Utils.ToDateString(CH.CreatedOn));
            Script += ", " + Val;
            Fields += ", CreatedOn";
            XMLFields += ", CreatedOn=" + Val;
            // IsActive, IsDeleted and SysUser are fixed at 1, 0 and 1, whatever values CH holds.
            Val = "1";
            Script += ", " + Val;
            Fields += ", IsActive";
            XMLFields += ", IsActive=" + Val;
            Val = "0";
            Script += ", " + Val;
            Fields += ", IsDeleted";
            XMLFields += ", IsDeleted=" + Val;
            Val = "1";
            Script += ", " + Val;
            Fields += ", SysUser";
            XMLFields += ", SysUser=" + Val;
            Val = Utils.valNull(CH.ParentFK.ToString(), true);
            Script += ", " + Val;
            Fields += ", ParentFK";
            XMLFields += ", ParentFK=" + Val;
            Val = Utils.valNull(CH.IsBroadcast.ToString(CultureInfo.InvariantCulture), true);
            Script += ", " + Val;
            Fields += ", IsBroadcast";
            XMLFields += ", IsBroadcast=" + Val;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND " of
            // the condition.
            var reader = await Utils.I("SentChat", Fields.Substring(2), Script.Substring(2), XMLFields.Substring(2), Params.Substring(5).Replace("i.i.i", "i"));

            return DTO.SentChat(reader);
        }

        public static async Task<List<ProjectTeam>> ProjectTeam(int EntryID)
        {
            // The id goes in as a SqlParameter rather than as concatenated text.
            return DTO.ProjectTeam(await Utils.V("SELECT * FROM [dbo].[tbProjectTeam] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
