/*
 * Edits, deletes and reads Deployment records for the partial CRUD class. Edit and delete both run
 * BusinessLogic.ValidateBeforePost and then CheckDeployment. CheckDeployment reloads the stored
 * row by EntryID, rejects a mismatched SysRowVersion and applies a permission check when the
 * updater is not the creator. Edit then builds a pipe-separated list of only those fields whose
 * text form differs from the stored row, and an unchanged record returns null before anything is
 * sent. The read overloads build query text or a stored procedure call and map the resulting
 * reader through DTO.Deployment.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared field differs from the stored row; otherwise it passes the
        /// change list and entity id on and returns the rows DTO.Deployment maps from the reader.
        /// </summary>
        public static async Task<List<Deployment>> EditDeployment(Deployment Deployment)
        {
            // Validation runs before the stored row is loaded, so an invalid record fails without
            // any database comparison.
            await BusinessLogic.ValidateBeforePost(Deployment, Utils.CrudAction.Edit);
            string LogOperations = "";
            string _SQLParametrs = "";
            string _CurrentValue = "";
            string _OldValue = "";

            #region Compare Fields
            // Must come before the comparisons: it throws on a missing row, a SysRowVersion
            // mismatch or a failed permission check, and the returned row supplies every old value
            // below.
            Deployment __Deployment = await CheckDeployment(Deployment);
            // The entity id is always recorded, whether or not anything changed, and it is the
            // only entry in _SQLParametrs.
            _CurrentValue = Utils.valNull(Deployment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            _SQLParametrs += "|EntityID:" + _CurrentValue;

            // Each block appends only on a difference; e.g. DepartmentFK stored as 3 and posted as
            // 5 adds "|Deployment.DepartmentFK:5", and unchanged fields add nothing.
            _CurrentValue = Utils.valNull(Deployment.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.EmployeeFK:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.SupervisorFK.ToString(), true);
            _OldValue = Utils.valNull(__Deployment.SupervisorFK.ToString(), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.SupervisorFK:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.DepartmentFK:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Utils.ToDateString(Deployment.DateResumed));
            _OldValue = Utils.valNull(Utils.ToDateString(__Deployment.DateResumed));
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.DateResumed:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.RankFK.ToString(), true);
            _OldValue = Utils.valNull(__Deployment.RankFK.ToString(), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.RankFK:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Utils.ToDateString(Deployment.DateLeft));
            _OldValue = Utils.valNull(Utils.ToDateString(__Deployment.DateLeft));
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.DateLeft:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.SeniorityPosition.ToString(), true);
            _OldValue = Utils.valNull(__Deployment.SeniorityPosition.ToString(), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.SeniorityPosition:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.ActivityReportEmails);
            _OldValue = Utils.valNull(__Deployment.ActivityReportEmails);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.ActivityReportEmails:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.IsMainDeployment.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.IsMainDeployment.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.IsMainDeployment:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.IsDailyReporting.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.IsDailyReporting.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.IsDailyReporting:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.IsWeeklyReporting.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.IsWeeklyReporting.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.IsWeeklyReporting:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.IsMonthlyReporting.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.IsMonthlyReporting.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.IsMonthlyReporting:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.IsQuarterlyReporting.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.IsQuarterlyReporting.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.IsQuarterlyReporting:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.IsAnnualReporting.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.IsAnnualReporting.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.IsAnnualReporting:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.AddressLocationFK.ToString(), true);
            _OldValue = Utils.valNull(__Deployment.AddressLocationFK.ToString(), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.AddressLocationFK:" + _CurrentValue;

            // UpdatedBy and UpdatedOn are compared like any other field, so a new UpdatedOn alone
            // is enough to make the log non-empty.
            _CurrentValue = Utils.valNull(Deployment.UpdatedBy.ToString(), true);
            _OldValue = Utils.valNull(__Deployment.UpdatedBy.ToString(), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.UpdatedBy:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Utils.ToDateString(Deployment.UpdatedOn));
            _OldValue = Utils.valNull(Utils.ToDateString(__Deployment.UpdatedOn));
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.UpdatedOn:" + _CurrentValue;

            _CurrentValue = Utils.valNull(Deployment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _OldValue = Utils.valNull(__Deployment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_CurrentValue != _OldValue)
                LogOperations = LogOperations + "|Deployment.IsDeleted:" + _CurrentValue;

            // With no differences the method returns null rather than an empty list, so callers
            // must check for null.
            if (LogOperations == "")
                return null;
            #endregion
            // Substring(1) drops the leading pipe, e.g. "|A:1|B:2" becomes "A:1|B:2"; single
            // quotes in the parameter text are doubled.
            SqlDataReader reader = await Utils.K("Operation", LogOperations.Substring(1), _SQLParametrs.Substring(5).Replace("'", "''"));
            return DTO.Deployment(reader);
        }

        /// <summary>
        /// Deletes by entity id after the same validation and CheckDeployment steps as an edit, so
        /// a mismatched row version or failed permission check also blocks deletion.
        /// </summary>
        public static async Task<int> DeleteDeployment(Deployment Deployment)
        {
            await BusinessLogic.ValidateBeforePost(Deployment, Utils.CrudAction.Delete);
            string LogOperations = "";
            string EntityId = "";
            Deployment __Deployment = await CheckDeployment(Deployment);
            EntityId = Deployment.EntryID.ToString(CultureInfo.InvariantCulture);
            // The literal text null is used when the id string is empty.
            if (string.IsNullOrEmpty(EntityId)) EntityId = "null";
            LogOperations = LogOperations + "|EntityID:" + EntityId;
            return await Utils.M("Operation", LogOperations.Substring(5).Replace("'", "''"));
        }

        /// <summary>
        /// Loads the stored row for the posted EntryID and returns it only after the concurrency
        /// and permission rules pass; both EditDeployment and DeleteDeployment rely on its
        /// exceptions to stop.
        /// </summary>
        public static async Task<Deployment> CheckDeployment(Deployment Deployment)
        {
            List<Deployment> LastDeployment = await CRUD.Deployment(Deployment.EntryID);
            // Zero rows and more than one row both throw, so the returned row is always the single
            // match.
            if (LastDeployment == null || LastDeployment.Count != 1) throw new Exception("Last Deployment IS NOT set");
            Deployment CurrentDeployment = LastDeployment[0];
            // The posted SysRowVersion must equal the stored one; any other value means the row
            // changed since it was read, and the call throws.
            if (CurrentDeployment.SysRowVersion != Deployment.SysRowVersion)
                throw new Exception("Record was or was changed by other user");
            // The permission check runs only when both UpdatedBy and the stored CreatedBy are set
            // and differ; a creator editing their own row skips it.
            if (Deployment.UpdatedBy != null && CurrentDeployment.CreatedBy != null && CurrentDeployment.CreatedBy.Value != Deployment.UpdatedBy.Value)
            {
                // If a non-deleted config row exists whose entryid is the updater's id, no further
                // check is made.
                List<Config> Config = await DTO.Config("entryid=" + Deployment.UpdatedBy.Value.ToString() + " AND isdeleted=0");
                if (Config == null || Config.Count == 0)
                {
                    // Looks for the session user, by entry id and session id, with the creator as
                    // superior; a missing session value becomes the text null. No match means no
                    // exception.
                    List<UserData> UserData = await DTO.UserData("entryid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND sessionid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " AND usersuperiorfk=" + CurrentDeployment.CreatedBy.Value.ToString() + " AND isactive=" + 1.ToString() + " AND isdeleted<>" + 1.ToString());
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable Check = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT Count(*) FROM config WHERE employeefk=" + Deployment.UpdatedBy.Value.ToString() + " AND employeefk=" + CurrentDeployment.CreatedBy.Value.ToString() + " AND isActive=1 AND isdeleted=0", false, "", "");
                        // Throws when the count query returns no rows or a count of exactly 1; any
                        // other count lets the edit continue.
                        if (Check == null || Check.Rows.Count == 0 || Check.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You do not have permission to edit other user information");
                        }
                        Check = null;
                    }
                    UserData = null;
                }
                Config = null;
            }
            return CurrentDeployment;
        }

        /// <summary>
        /// Reads the first page using Utils.PageNumberDefault and Utils.PageSizeDefault with an
        /// empty filter.
        /// </summary>
        public static async Task<List<Deployment>> Deployment()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.Deployment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Deployment(reader);
        }

        /// <summary>
        /// Reads from vwDeployment by entry id; CheckDeployment uses this overload and expects
        /// exactly one row back.
        /// </summary>
        public static async Task<List<Deployment>> Deployment(int EntityId)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM vwDeployment WHERE EntryID=" + EntityId.ToString(CultureInfo.InvariantCulture));
            return DTO.Deployment(reader);
        }

        /// <summary>
        /// Passes the caller's filter and paging straight to Deployment.ALL.
        /// </summary>
        public static async Task<List<Deployment>> Deployment(string FilterWhere, int PageNum, int PageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.Deployment.ALL(FilterWhere, PageNum, PageSize));
            return DTO.Deployment(reader);
        }

        /// <summary>
        /// Appends an equality condition on one column to the paged query from Deployment.ALL.
        /// </summary>
        public static async Task<List<Deployment>> Deployment(string FilterWhere, string FieldName, int FieldValue, int PageNum, int PageSize)
        {
            // FieldName goes into the query text unquoted, so it must pass IsColumnName first or
            // an ArgumentException is thrown.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.Deployment.ALL(FilterWhere, PageNum, PageSize) + " and " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.Deployment(reader);
        }

        /// <summary>
        /// Each argument must be the word null, in any case, or parse as an int or DateTime; a null
        /// argument throws NullReferenceException from ToLower.
        /// </summary>
        public static async Task<List<Deployment>> Deployment(string EmployeeFK, string SupervisorFK, string DateResumed)
        {
            if (EmployeeFK.ToLower() != "null" && Int32.TryParse(EmployeeFK, out int X1) == false) throw new Exception("Wrong value for [EmployeeFK] parameter");
            if (SupervisorFK.ToLower() != "null" && Int32.TryParse(SupervisorFK, out int X2) == false) throw new Exception("Wrong value for [SupervisorFK] parameter");
            if (DateResumed.ToLower() != "null" && DateTime.TryParse(DateResumed, out DateTime X3) == false) throw new Exception("Wrong value for [DateResumed] parameter");
            // EmployeeFK and SupervisorFK are embedded unquoted, so null reaches prcDeployment2 as
            // a SQL NULL; DateResumed is always wrapped in quotes, so it arrives as the text
            // 'null'.
            SqlDataReader reader = await Utils.V("EXEC prcDeployment2 " + EmployeeFK + "," + SupervisorFK + ",'" + DateResumed + "'");
            return DTO.Deployment(reader);
        }

    }
}
