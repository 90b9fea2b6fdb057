/*
 * Reads emergency reports in several ways and inserts emergency report attachments, building SQL
 * as text and mapping each reader through DTO. Most read overloads use the paged
 * EmergencyReport.ALL query, optionally extended with a checked column comparison or a validated
 * suffix; another calls the EmergencyReportFilter procedure after checking its three arguments.
 * The overload that takes a report re-reads it by EntryID, applies version and permission checks,
 * and returns the stored copy, so it can be called ahead of a change. The attachment insert builds
 * its column, value and assignment lists in step and sets its status fields to fixed values.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Globalization;
using Newtonsoft.Json;
using System.Data;
using System.IO;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.SqlServer.Server;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty where text with the default page number and size.
        /// </summary>
        public static async Task<List<EmergencyReport>> EmergencyReport()
        {
            return DTO.EmergencyReport(await Utils.V(Services.Models.EmergencyReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<EmergencyReport>> EmergencyReport(int entryID)
        {
            // Reads one report straight from the table by its integer EntryID.
            return DTO.EmergencyReport(await Utils.V("SELECT * FROM EmergencyReport WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmergencyReport>> EmergencyReport(string companyBranchFK, string companyClientFK, string reportDate)
        {
            int id;
            DateTime date;

            // Each ID must be the word null in any letter case or parse as an int, so "12" and
            // "NULL" pass while "12a" throws; the parsed values are discarded and the original
            // strings are sent.
            if (companyBranchFK.ToLower() != "null" && !int.TryParse(companyBranchFK, out id))
            {
                throw new Exception("Invalid company branch.");
            }

            if (companyClientFK.ToLower() != "null" && !int.TryParse(companyClientFK, out id))
            {
                throw new Exception("Invalid company client.");
            }

            // The date is parsed with the current culture only as a check; the original string
            // goes to the procedure through Utils.SingleQuotesExceptNull.
            if (reportDate.ToLower() != "null" && !DateTime.TryParse(reportDate, out date))
            {
                throw new Exception("Invalid report date.");
            }

            return DTO.EmergencyReport(await Utils.V("EXEC EmergencyReportFilter @CompanyBranchFK=" + companyBranchFK + ", @CompanyClientFK=" + companyClientFK + ", @ReportDate=" + Utils.SingleQuotesExceptNull(reportDate)));
        }

        public static async Task<List<EmergencyReport>> EmergencyReport(string where, int rowNo, int maximumRows)
        {
            return DTO.EmergencyReport(await Utils.V(Services.Models.EmergencyReport.ALL(where, rowNo, maximumRows)));
        }

        public static async Task<List<EmergencyReport>> EmergencyReport(string where, string fieldName, int fieldValue, int rowNo, int maximumRows)
        {
            // fieldName is placed in the SQL as a column, so IsColumnName must accept it; the
            // value is an integer formatted with the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.EmergencyReport(await Utils.V(Services.Models.EmergencyReport.ALL(where, rowNo, maximumRows) + " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<EmergencyReport>> EmergencyReport(string where, int rowNo, int maximumRows, string suffix)
        {
            // The suffix is appended unchanged after the paged query, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.EmergencyReport(await Utils.V(Services.Models.EmergencyReport.ALL(where, rowNo, maximumRows) + suffix));
        }

        public static async Task<EmergencyReport> EmergencyReport(EmergencyReport EmergencyReport)
        {
            List<EmergencyReport> s;
            List<Config> cs;
            List<UserData> us;
            DataTable dt;

            try
            {
                // Exactly one stored row must exist for the EntryID.
                s = await CRUD.EmergencyReport(EmergencyReport.EntryID);

                if (s == null || s.Count != 1) throw new Exception("The record was not found.");

                // A different SysRowVersion means the row changed after the caller read it.
                if (s[0].SysRowVersion != EmergencyReport.SysRowVersion) throw new Exception("The record was changed by another user.");

                // The checks below apply only when the updater and creator are both known and
                // differ.
                if (EmergencyReport.UpdatedBy.HasValue && s[0].CreatedBy.HasValue && s[0].CreatedBy.Value != EmergencyReport.UpdatedBy.Value)
                {
                    // An OwnChangeOnly config row for the updater skips the rest of the checks.
                    cs = await DTO.Config("SELECT * FROM [Config] Where UserFK=" + EmergencyReport.UpdatedBy.Value.ToString() + " AND ConfigName=N'OwnChangeOnly'");

                    if (cs == null || cs.Count == 0)
                    {
                        // Looks for one active team user of the creator, through UserRelation,
                        // matching the session and idle-hour conditions; when none is found, the
                        // stored report is returned without further checks.
                        us = await DTO.UserData("SELECT   TOP (1) UserData.* FROM         UserData INNER JOIN Users ON UserData.UserFK = Users.EntryID WHERE Users.SessionID=N'" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' AND Users.SessionID Is Not Null AND Users.SessionID != N'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND UserData.IsActive=1 AND UserData.IsDeleted=0 AND CONVERT(DATETIME,[LastLogin],103) < DATEADD(mi,DATEDIFF(m,IdleHours*60, getdate()),-1*IdleHours*60) AND UserData.UserFK IN (SELECT TeamUserFK FROM UserRelation where UserFK =" + s[0].CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=0) AND CompanyIdleHours=0 AND ISNULL(IdleHours,0) > 0 AND IsBlocked = 0 AND Users.IsLogedIn = " + 1.ToString());

                        if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted)
                        {
                            // Requires an active UserRelation row linking the updater to the
                            // creator; no row, or 0 in its IsActive column, refuses the change.
                            dt = await Utils.GetDTAsync("SELECT     IsActive FROM         UserRelation WHERE UserFK=" + EmergencyReport.UpdatedBy.Value.ToString() + " AND TeamUserFK=" + s[0].CreatedBy.Value.ToString() + " AND IsActive=1 AND IsDeleted=0");

                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            {
                                throw new Exception("You are not authorized to change this record.");
                            }

                            dt = null;
                        }

                        us = null;
                    }

                    cs = null;
                }

                // The stored report is returned, not the one passed in.
                return s[0];
            }
            finally
            {
                // The finally block clears the locals whether the checks pass or throw.
                s = null;
                us = null;
                dt = null;
            }
        }

        public static async Task<List<EmergencyReportAttachment>> CreateEmergencyReportAttachment(EmergencyReportAttachment EmergencyReportAttachment)
        {
            string fns;
            string fvs;
            string ufs;
            string wh;
            string fv;

            try
            {
                // Validation runs before any SQL is assembled.
                await BusinessLogic.ValidateBeforePost(EmergencyReportAttachment, Utils.CrudAction.Create);

                // Each field-list entry starts with a comma, and Substring(1) removes the first
                // one; the match clause starts with " AND ", which Substring(5) removes.
                fns = "";
                wh = "";
                ufs = "";
                fvs = "";

                fv = Utils.valNull(EmergencyReportAttachment.EmergencyReportFK.ToString(CultureInfo.InvariantCulture), true);
                // The match clause joins EmergencyReportFK and Filename with OR, so after trimming
                // it reads EmergencyReportFK=<formatted value> OR Filename=<formatted value>.
                wh += " AND EmergencyReportFK=" + fv;
                fns += ",EmergencyReportFK";
                fvs += "," + fv;
                ufs += ",EmergencyReportFK=" + fv;
                fv = Utils.valNull(EmergencyReportAttachment.Filename);
                wh += " OR Filename=" + fv;
                fns += ",Filename";
                fvs += "," + fv;
                ufs += ",Filename=" + fv;
                // FileSize and the fields after it are inserted and assigned but take no part in
                // the match clause.
                fv = Utils.valNull(EmergencyReportAttachment.FileSize.ToString(), true);
                fns += ",FileSize";
                fvs += "," + fv;
                ufs += ",FileSize=" + fv;
                fv = Utils.valNull(EmergencyReportAttachment.MimeType);
                fns += ",MimeType";
                fvs += "," + fv;
                ufs += ",MimeType=" + fv;
                fv = Utils.valNull(EmergencyReportAttachment.Notes);
                fns += ",Notes";
                fvs += "," + fv;
                ufs += ",Notes=" + fv;
                fv = Utils.valNull(EmergencyReportAttachment.AttachmentType.ToString(), true);
                fns += ",AttachmentType";
                fvs += "," + fv;
                ufs += ",AttachmentType=" + fv;

                fv = Utils.valNull(EmergencyReportAttachment.CreatedBy.ToString(), true);
                fns += ",CreatedBy";
                fvs += "," + fv;
                ufs += ",CreatedBy=" + fv;
                fv = Utils.valNull(Utils.ToDateString(EmergencyReportAttachment.CreatedOn));
                fns += ",CreatedOn";
                fvs += "," + fv;
                ufs += ",CreatedOn=" + fv;
                // IsActive, IsDeleted and SysRowVersion are fixed at 1, 0 and 1 for every new
                // attachment.
                fv = "1";
                fns += ",IsActive";
                fvs += "," + fv;
                ufs += ",IsActive=" + fv;
                fv = "0";
                fns += ",IsDeleted";
                fvs += "," + fv;
                ufs += ",IsDeleted=" + fv;
                fv = "1";
                fns += ",SysRowVersion";
                fvs += "," + fv;
                ufs += ",SysRowVersion=" + fv;

                // The reader returned by Utils.I is mapped by DTO.EmergencyReportAttachment.
                SqlDataReader dr = await Utils.I("EmergencyReportAttachment", fns.Substring(1), fvs.Substring(1), ufs.Substring(1), wh.Substring(5).Replace(",SysRowVersion", ""));

                return DTO.EmergencyReportAttachment(dr);
            }
            finally
            {
                // The local strings are cleared in finally, including when validation throws.
                fns = null;
                fvs = null;
                ufs = null;
                wh = null;
                fv = null;
            }
        }
    }
}
