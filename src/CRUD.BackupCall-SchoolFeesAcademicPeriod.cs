/*
 * Creates BackupCall rows and reads, filters and updates SchoolFeesAcademicPeriod rows through
 * literal SQL strings passed to Utils and mapped by DTO. SchoolFeesAcademicPeriodValidateUpdate
 * performs the stored-row, row-version and cross-user checks. Updates go through a stored
 * procedure once each text argument has been checked as an integer, a date or the word null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds several strings at once: u is the bracketed column list, d the comma-separated
        /// values, w an AND condition over the six data fields, and h the values joined with no
        /// separator. Utils.I receives them with their leading separators stripped, and DTO maps
        /// the result.
        /// </summary>
        public static async Task<List<BackupCall>> BackupCallCreate(BackupCall o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            string u = "";
            string w = "";
            string f = "";
            string d = "";
            string h = "";
            // For example, GarvaliaDeviceFK 12 starts w with " AND GarvaliaDeviceFK = " followed
            // by valNull's rendering of "12". Substring(5) later removes that leading " AND ".
            f = Utils.valNull(o.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true); w += " AND GarvaliaDeviceFK = " + f; d += ", " + f + ""; u += ", [GarvaliaDeviceFK]"; h += "" + f;
            f = Utils.valNull(o.CallerName); w += " AND CallerName = " + f; d += ", " + f + ""; u += ", [CallerName]"; h += "" + f;
            // A null CalledNumber becomes an empty string through ?. and ??, and valNull receives
            // that string.
            f = Utils.valNull(o.CalledNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true); w += " AND CalledNumber = " + f; d += ", " + f + ""; u += ", [CalledNumber]"; h += "" + f;
            f = Utils.valNull(o.CalledContactFK.ToString(), true); w += " AND CalledContactFK = " + f; d += ", " + f + ""; u += ", [CalledContactFK]"; h += "" + f;
            f = Utils.valNull(o.CallTypeFK.ToString(), true); w += " AND CallTypeFK = " + f; d += ", " + f + ""; u += ", [CallTypeFK]"; h += "" + f;
            f = Utils.valNull(Utils.ToDateString(o.CallTime)); w += " AND CallTime = " + f; d += ", " + f + ""; u += ", [CallTime]"; h += "" + f;
            f = Utils.valNull(o.CreatedBy.ToString(), true); d += ", " + f + ""; u += ", [CreatedBy]"; h += "" + f;
            f = Utils.valNull(Utils.ToDateString(o.CreatedOn)); d += ", " + f + ""; u += ", [CreatedOn]"; h += "" + f;
            // New rows always get NULL UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // object holds.
            f = "NULL"; d += ", " + f + ""; u += ", [UpdatedBy]"; h += "" + f;
            f = "NULL"; d += ", " + f + ""; u += ", [UpdatedOn]"; h += "" + f;
            f = "0"; d += ", " + f + ""; u += ", [IsDeleted]"; h += "" + f;
            f = Utils.valNull(o.CallDurationSeconds.ToString(), true); d += ", " + f + ""; u += ", [CallDurationSeconds]"; h += "" + f;

            // After the leading " AND " is dropped, any " WHERE " inside the condition text is
            // turned into " AND ".
            return DTO.BackupCall(await Utils.I("[BackupCall]", u.Substring(2), d.Substring(2), h.Substring(2), w.Substring(5).Replace(" WHERE ", " AND ")));
        }

        #region [ SchoolFeesAcademicPeriod ]

        /// <summary>
        /// Returns the stored row for o.EntryID after checking that exactly one row exists and that
        /// SysRowVersion matches. When a different user updates, it also requires a DualControl
        /// config row, or FN_AmIBossOf approval if the creator is an active, undeleted user.
        /// </summary>
        public static async Task<SchoolFeesAcademicPeriod> SchoolFeesAcademicPeriodValidateUpdate(SchoolFeesAcademicPeriod o)
        {
            var list = await SchoolFeesAcademicPeriod(o.EntryID);
            // The throw expression fires for a null result or for any count other than one.
            var stored = list == null || list.Count != 1 ? throw new Exception("l == null || l.Count != 1 @6846467") : list[0];

            if (stored.SysRowVersion != o.SysRowVersion)
                throw new Exception("o.SysRowVersion != SysRowVersion @5415");

            if (o.UpdatedBy.HasValue && stored.CreatedBy.HasValue && stored.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // The config query matches ConfigName 'DualControl' with BranchFK set to the
                // updater's ID and ScopeIsInUse = 1. Any matching row skips the remaining checks.
                var dNDS = await DTO.Config("select StringValue from Config where ConfigName = 'DualControl' and BranchFK = " + o.UpdatedBy.Value.ToString() + " and ScopeIsInUse = 1;");

                if (dNDS == null || dNDS.Count == 0)
                {
                    // Session values fall back to "NULL" when they are absent, and the session ID
                    // is wrapped by SingleQuotesExceptNull.
                    var CUS = await DTO.UserData("exec SP_UsersWithPermissions @Sessions_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @Sessions_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @ModPer = 'SchoolFeesAcademicPeriod.Action.ValidateUpdate', @UsarnameFilter = '%', @UserEntryIDFilter = " + stored.CreatedBy.Value.ToString() + ", @UserIsActiveFilter = " + 1.ToString() + ", @UserIsDeletedFilter = " + 0.ToString());
                    if (CUS != null && CUS.Count > 0 && CUS[0].IsActive && !CUS[0].IsDeleted)
                    {
                        var IUS = await Utils.GetDTAsync("select dbo.FN_AmIBossOf(" + o.UpdatedBy.Value.ToString() + ", " + stored.CreatedBy.Value.ToString() + ");");

                        // For example, FN_AmIBossOf(5, 9) returning 0 throws, while any other
                        // first-cell value lets the update through.
                        if (IUS == null || IUS.Rows.Count == 0 || IUS.Rows[0][0].ToString() == "0")
                            throw new Exception("Dual control update error 8 @23824");
                    }
                }
            }

            return stored;
        }

        public static async Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriod()
        {
            // Default page, using the empty first argument and the Utils paging defaults.
            return DTO.SchoolFeesAcademicPeriod(await Utils.V(ErpWeb.Services.Models.SchoolFeesAcademicPeriod.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriod(int EntryID)
        {
            // Sends only the invariant-culture text of EntryID to Utils.V. ValidateUpdate expects
            // a single row from this call.
            return DTO.SchoolFeesAcademicPeriod(await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriodLIST(string q, int r, int n)
        {
            return DTO.SchoolFeesAcademicPeriod(await Utils.V(ErpWeb.Services.Models.SchoolFeesAcademicPeriod.ALL(q, r, n)));
        }

        public static async Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriodLISTBY(string q, string column, int value, int r, int n)
        {
            // column and value are concatenated straight after the ALL query text as given, with
            // nothing added between them.
            return DTO.SchoolFeesAcademicPeriod(await Utils.V(ErpWeb.Services.Models.SchoolFeesAcademicPeriod.ALL(q, r, n) + "" + column + "" + value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriodLISTWHERE(string q, int r, int n, string s)
        {
            // The free-form filter must pass IsFilterCondition before it is appended to the query.
            if (!IsFilterCondition(s)) throw new Exception("Invalid filter");
            return DTO.SchoolFeesAcademicPeriod(await Utils.V(ErpWeb.Services.Models.SchoolFeesAcademicPeriod.ALL(q, r, n) + s));
        }

        /// <summary>
        /// Each argument must be the word null in any letter case or parse as an int (DatePosted as
        /// a DateTime), otherwise a distinct exception is thrown. For example, UpdatedBy "NULL"
        /// passes and "12a" throws. The values then go into the EXEC text unquoted.
        /// </summary>
        public static async Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriodUpdate(string UpdatedBy, string EntryID, string SysRowVersion, string DatePosted)
        {
            if (UpdatedBy.ToLower() != "null" && !int.TryParse(UpdatedBy, out _))
            {
                throw new Exception("UpdatedBy.Isint == false @1814814");
            }

            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out _))
            {
                throw new Exception("EntryID.Isint == false @564628");
            }

            if (SysRowVersion.ToLower() != "null" && !int.TryParse(SysRowVersion, out _))
            {
                throw new Exception("SysRowVersion.Isint == false @5128672");
            }

            if (DatePosted.ToLower() != "null" && !DateTime.TryParse(DatePosted, out _))
            {
                throw new Exception("DatePosted.IsDateValid == false @9433037");
            }

            // DatePosted becomes NULL when it says null. Otherwise it is wrapped in single quotes
            // with any single quote inside doubled.
            return DTO.SchoolFeesAcademicPeriod(await Utils.V("EXEC SchoolFeesAcademicPeriodUpdate @UpdatedBy = " + UpdatedBy + ", @EntryID = " + EntryID + ", @SysRowVersion = " + SysRowVersion + ", @DatePosted = " + (DatePosted.ToLower() == "null" ? "NULL" : "'" + DatePosted.Replace("'", "''") + "'") + ""));
        }

        #endregion
    }
}
