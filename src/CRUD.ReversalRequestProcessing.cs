/*
 * Reads reversal request processing rows through several overloads and creates processing action
 * rows, composing SQL text in strings. The overload taking a full entry is a concurrency gate. It
 * reloads the stored row and compares SysRowVersion. When someone other than the creator updates
 * the row, it also checks configuration, user data and a responsible-person count before returning
 * the stored row. The read overloads differ only in their filter: none, by EntryID, by validated
 * key values, or by text gated through IsColumnName or IsFilterCondition. The create method builds
 * column, value, set and match strings in step and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not the caller's copy. Each rejection here throws an Exception
        /// whose message is looked up from Resources.
        /// </summary>
        public static async Task<ReversalRequestProcessing> ReversalRequestProcessing(ReversalRequestProcessing New)
        {
            List<ReversalRequestProcessing> List = await ReversalRequestProcessing(New.EntryID);
            ReversalRequestProcessing Current = null;
            // Anything other than exactly one row for the EntryID, including none, fails with the
            // TransactionFailed message.
            if (List == null || List.Count != 1) throw new Exception(Resources.ResourceManager.GetString("TransactionFailed"));
            Current = List[0];

            //------------------------------------------------------
            //CONCURRENLY CHECK

            //I. Record has been updated by someone else since it was last read, because the SysRowVersions are not same
            if (Current.SysRowVersion != New.SysRowVersion)
                throw new Exception(Resources.ResourceManager.GetString("DataModifiedBySomeoneElsePleaseRefreshToSeeTheChanges"));

            //II. Record has been updated by someone else since it was last read, because the UpdatedBy is not same as the person who read it (Applicable only when the record is updated by 1 user only)
            if (New.UpdatedBy.HasValue && Current.CreatedBy.HasValue && (Current.CreatedBy.Value != New.UpdatedBy.Value))
            {
                // Looks for rows with ConfigID 75 or 251 whose Module is the updater's id and
                // whose Param1 is '1'; any match returns the stored row at once.
                List<Config> Configs = await DTO.Config("ConfigID in (75,251) and Module = '" + New.UpdatedBy.Value.ToString() + "' and Param1 = '1'");
                if (Configs != null && Configs.Count > 0)
                {
                    //No concurrency check has to be done because, Config ID 75 = Disable concurrency checks & Config ID 251 = Allow reading someone else 
                    return Current;
                }
                // Filters user data by the session's user and session id and by the creator as a
                // responsible person in module 1. The fallbacks passed are 0 for the user id and
                // an empty string for the session id.
                List<UserData> userDatas = await DTO.UserData(" u.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and u.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "") + " and us.EntryID = " + Current.CreatedBy.Value.ToString() + " and sp.IsResponsiblePerson = " + 1.ToString() + " and m.ModuleID = " + 1.ToString());

                // The menu-binding count is checked only when the first matched user is active and
                // not deleted; otherwise the update passes.
                if (userDatas != null && userDatas.Count > 0 && userDatas[0].IsActive && !userDatas[0].IsDeleted)
                {
                    // Counts tblUserBoundToMenu rows for the updater whose CreatedBy is one of the
                    // creator's responsible persons. Those persons are found by joining sessions,
                    // user details and responsible-person links, with the creator's session
                    // required to be non-admin.
                    DataTable Dt = await Utils.GetDTAsync("select count(*) from tblUserBoundToMenu where UserID = " + New.UpdatedBy.Value.ToString() + " and CreatedBy in (SELECT us.EntryID AS UserID FROM tblUserDetails AS ud INNER JOIN tblSessions AS s ON ud.SessionFK = s.SessionID AND s.IsSysAdmin = 0 INNER JOIN tblSessions AS iu ON ud.IntroducedByUser = iu.SessionID AND s.SessionID <> iu.SessionID INNER JOIN tblSessions AS us ON iu.SessionID = us.SessionID AND iu.SessionID <> us.SessionID INNER JOIN tblUserDetails AS uds ON us.EntryID = uds.SessionFK INNER JOIN tblUsersResponsiblePersons AS up ON up.UserFK = s.SessionID AND up.ResponsiblePersonFK = us.EntryID WHERE s.EntryID = " + Current.CreatedBy.Value.ToString() + " and up.IsResponsiblePerson = 1)", false);
                    // No row, or a count rendered as "0", raises the refresh message; a count of 1
                    // or more lets the stored row be returned.
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                    {
                        //ErpWeb has not been read by any of the Responsible Person of created user
                        throw new Exception(Resources.ResourceManager.GetString("DataModifiedBySomeoneElsePleaseRefreshToSeeTheChanges"));
                    }
                    Dt = null;
                }
                Configs = null;
                userDatas = null;
            }
            return Current;
        }

        /// <summary>
        /// Reads all rows with an empty filter and the default page number and size.
        /// </summary>
        static async Task<List<ReversalRequestProcessing>> ReversalRequestProcessing()
        {
            SqlDataReader SDR = await V(ErpWeb.Services.Models.ReversalRequestProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ReversalRequestProcessing(SDR);
        }

        /// <summary>
        /// Direct lookup by key, with the id written in the invariant culture.
        /// </summary>
        static async Task<List<ReversalRequestProcessing>> ReversalRequestProcessing(int EntryID)
        {
            SqlDataReader SDR = await V("select * from tblReversalRequestProcessing where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ReversalRequestProcessing(SDR);
        }

        /// <summary>
        /// Each argument is either the word all, in any letter case, which drops that filter, or
        /// must parse as an int (or as a DateTime for ChangedOn). Otherwise an Exception with that
        /// field's resource message is thrown. TryParse serves only as a check; the original
        /// strings go into the query.
        /// </summary>
        static async Task<List<ReversalRequestProcessing>> ReversalRequestProcessing(string WorkflowModuleFK, string ProcessingTemplateFK, string ReasonFK, string ChangedOn)
        {
            int Temp;
            //ALL VALUES HAS TO BE NUMERICS AS THEY ARE FKs, ONLY DATE KEY
            if (WorkflowModuleFK.ToLower() != "all" && !int.TryParse(WorkflowModuleFK, out Temp)) throw new Exception(Resources.ResourceManager.GetString("PleaseEnterValidDataForWorkflowModuleFK"));
            if (ProcessingTemplateFK.ToLower() != "all" && !int.TryParse(ProcessingTemplateFK, out Temp)) throw new Exception(Resources.ResourceManager.GetString("PleaseEnterValidDataForProcessingTemplateFK"));
            if (ReasonFK.ToLower() != "all" && !int.TryParse(ReasonFK, out Temp)) throw new Exception(Resources.ResourceManager.GetString("PleaseEnterValidDataForReasonFK"));
            if (ChangedOn.ToLower() != "all" && !DateTime.TryParse(ChangedOn, out DateTime Temp1)) throw new Exception(Resources.ResourceManager.GetString("PleaseEnterValidDataForChangedOn"));
            // "where 1 = 1" lets every optional condition start with " and". With WorkflowModuleFK
            // "3" and the rest "all", the text ends "where 1 = 1 and WorkflowModuleFK = 3".
            SqlDataReader SDR = await V("select * from tblReversalRequestProcessing where 1 = 1" + (WorkflowModuleFK.ToLower() != "all" ? " and WorkflowModuleFK = " + WorkflowModuleFK : "") + (ProcessingTemplateFK.ToLower() != "all" ? " and ProcessingTemplateFK = " + ProcessingTemplateFK : "") + (ReasonFK.ToLower() != "all" ? " and ReasonFK = " + ReasonFK : "") + (ChangedOn.ToLower() != "all" ? " and ChangedOn = " + ChangedOn : ""));
            return DTO.ReversalRequestProcessing(SDR);
        }

        /// <summary>
        /// Passes the where text, page index and page size to ALL unchanged.
        /// </summary>
        static async Task<List<ReversalRequestProcessing>> ReversalRequestProcessing(string WhereClause, int PageIndex, int PageSize)
        {
            SqlDataReader SDR = await V(ErpWeb.Services.Models.ReversalRequestProcessing.ALL(WhereClause, PageIndex, PageSize));
            return DTO.ReversalRequestProcessing(SDR);
        }

        /// <summary>
        /// The column name is spliced into the text, so IsColumnName must accept it. The condition
        /// is joined with " and"; column ReasonFK with value 5 appends " and ReasonFK = 5".
        /// </summary>
        static async Task<List<ReversalRequestProcessing>> ReversalRequestProcessing(string WhereClause, string FKColumn, int FKValue, int PageIndex, int PageSize)
        {
            if (!IsColumnName(FKColumn)) throw new ArgumentException("Invalid column name.", nameof(FKColumn));
            SqlDataReader SDR = await V(ErpWeb.Services.Models.ReversalRequestProcessing.ALL(WhereClause, PageIndex, PageSize) + " and " + FKColumn + " = " + FKValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ReversalRequestProcessing(SDR);
        }

        /// <summary>
        /// The last argument is appended raw after the ALL text, with no separator added, and must
        /// pass IsFilterCondition first.
        /// </summary>
        static async Task<List<ReversalRequestProcessing>> ReversalRequestProcessing(string WhereClause, int PageIndex, int PageSize, string OrderByClause)
        {
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            SqlDataReader SDR = await V(ErpWeb.Services.Models.ReversalRequestProcessing.ALL(WhereClause, PageIndex, PageSize) + OrderByClause);
            return DTO.ReversalRequestProcessing(SDR);
        }

        //ONLY FOR CURD FEATURES
        public static async Task<List<ReversalRequestProcessingAction>> ReversalRequestProcessingAction(ReversalRequestProcessingAction New)
        {
            // Validation runs first, so a rejected action throws before any SQL text exists.
            await BusinessLogic.ValidateBeforePost(New, Utils.CrudAction.Create);
            string Columns = string.Empty;
            string Variables = string.Empty;
            string Values = string.Empty;
            string Updates = string.Empty;
            string value = "";
                    
            // Four strings grow in step: column list, value list, set clause and match condition.
            // The match condition uses only ProcessingActionFK, ParentFK and ActionBy.
            value = Utils.valNull(New.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            Columns += ", ProcessingActionFK";
            Values += ", " + value;
            Updates += ", ProcessingActionFK = " + value;
            Variables += " and ProcessingActionFK = " + value;
            value = Utils.valNull(New.ParentFK.ToString(), true);
            Columns += ", ParentFK";
            Values += ", " + value;
            Updates += ", ParentFK = " + value;
            Variables += " and ParentFK = " + value;
            value = Utils.valNull(New.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            Columns += ", ActionBy";
            Values += ", " + value;
            Updates += ", ActionBy = " + value;
            Variables += " and ActionBy = " + value;
            value = Utils.valNull(New.ActionRequired);
            Columns += ", ActionRequired";
            Values += ", " + value;
            Updates += ", ActionRequired = " + value;
            value = Utils.valNull(New.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            Columns += ", ExpectedDuration";
            Values += ", " + value;
            Updates += ", ExpectedDuration = " + value;
            value = Utils.valNull(New.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            Columns += ", DurationUnit";
            Values += ", " + value;
            Updates += ", DurationUnit = " + value;
            value = Utils.valNull(New.SortOrder);
            Columns += ", SortOrder";
            Values += ", " + value;
            Updates += ", SortOrder = " + value;
            value = Utils.valNull(New.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Columns += ", IsRequired";
            Values += ", " + value;
            Updates += ", IsRequired = " + value;
            value = Utils.valNull(New.CreatedBy.ToString(), true);
            Columns += ", CreatedBy";
            Values += ", " + value;
            Updates += ", CreatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(New.CreatedOn));
            Columns += ", CreatedOn";
            Values += ", " + value;
            Updates += ", CreatedOn = " + value;
            // IsActive is fixed to 1, and IsDeleted and IsSystemGenerated to 0, whatever the entry
            // holds.
            value = "1";
            Columns += ", IsActive";
            Values += ", " + value;
            Updates += ", IsActive = " + value;
            value = "0";
            Columns += ", IsDeleted";
            Values += ", " + value;
            Updates += ", IsDeleted = " + value;
            value = "0";
            Columns += ", IsSystemGenerated";
            Values += ", " + value;
            Updates += ", IsSystemGenerated = " + value;
            // Substring(2) trims the leading ", " from the three lists and Substring(5) trims the
            // leading " and " from the match condition. All four then go to Utils.I with the table
            // name.
            SqlDataReader SDR = await Utils.I("tblReversalRequestProcessingAction", Columns.Substring(2), Values.Substring(2), Updates.Substring(2), Variables.Substring(5).Replace(",", ",','," + Environment.NewLine + "'"));

            return DTO.ReversalRequestProcessingAction(SDR);
        }
    }
}
