/*
 * Reads JobDrivingLicense rows, checks an edit against the stored row, and inserts a
 * JobEntertainement. The read overloads build SQL over vJobDrivingLicense by EntryID, use text
 * from JobDrivingLicense.ALL with optional extra conditions, or form an exec of
 * spJobDrivingLicense; every result goes through DTO.JobDrivingLicense. PutJobDrivingLicense
 * reuses the EntryID read before its version and permission checks. PostJobEntertainement builds
 * four parallel strings and passes them to Utils.I.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Job Driving License

        public static async Task<List<JobDrivingLicense>> JobDrivingLicense(int Entry)
        {
            return DTO.JobDrivingLicense(await Utils.V("SELECT * from vJobDrivingLicense Where EntryID=" + Entry.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// factParam must pass IsFilterCondition and is then appended directly to ALL's text, with
        /// nothing placed between them.
        /// </summary>
        public static async Task<List<JobDrivingLicense>> JobDrivingLicense(string RefNo, int page, int rowCount, string factParam)
        {
            if (!IsFilterCondition(factParam)) throw new Exception("Invalid filter");
            return DTO.JobDrivingLicense(await Utils.V(ErpWeb.Services.Models.JobDrivingLicense.ALL(RefNo, page, rowCount) + factParam));
        }

        public static async Task<List<JobDrivingLicense>> JobDrivingLicense()
        {
            return DTO.JobDrivingLicense(await Utils.V(ErpWeb.Services.Models.JobDrivingLicense.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<JobDrivingLicense>> JobDrivingLicense(string RefNo, int page, int rowCount)
        {
            return DTO.JobDrivingLicense(await Utils.V(ErpWeb.Services.Models.JobDrivingLicense.ALL(RefNo, page, rowCount)));
        }

        public static async Task<List<JobDrivingLicense>> JobDrivingLicense(string RefNo, string SessionID, int Branch, int page, int rowCount)
        {
            // SessionID has each single quote doubled so it stays one SQL string literal: ab'c is
            // written as 'ab''c'. A null SessionID leaves the quotes empty, because concatenating
            // null adds nothing. Branch is written in invariant format.
            return DTO.JobDrivingLicense(await Utils.V(ErpWeb.Services.Models.JobDrivingLicense.ALL(RefNo, page, rowCount) + " and SessionID='" + SessionID?.Replace("'", "''") + "' and Branch=" + Branch.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument must be "null" in any case, checked through ToLower, or must parse as an
        /// int; DueDate and ExpiryDate must parse as dates in the current culture instead. A null
        /// argument throws NullReferenceException at ToLower.
        /// </summary>
        public static async Task<List<JobDrivingLicense>> JobDrivingLicense(string Branch, string TenantId, string JobFK, string DueDate, string ExpiryDate, string StatusFK)
        {
            if (Branch.ToLower() != "null" && !int.TryParse(Branch, out int i))
            {
                throw new Exception("Invalid Branch.");
            }
            if (TenantId.ToLower() != "null")
            {
                if (!int.TryParse(TenantId, out i))
                {
                    throw new Exception("Invalid Tenant");
                }
            }

            if (JobFK.ToLower() != "null")
            {
                if (!int.TryParse(JobFK, out i))
                {
                    throw new Exception("Invalid Job.");
                }
            }

            if (DueDate.ToLower() != "null")
            {
                if (!DateTime.TryParse(DueDate, out DateTime dt))
                {
                    throw new Exception("Invalid Due Date.");
                }
            }

            if (ExpiryDate.ToLower() != "null")
            {
                if (!DateTime.TryParse(ExpiryDate, out DateTime dt))
                {
                    throw new Exception("Invalid Vehicle.");
                }
            }

            if (StatusFK.ToLower() != "null")
            {
                if (!int.TryParse(StatusFK, out i))
                {
                    throw new Exception("Invalid Progress.");
                }
            }

            // Every value, including the token "null", is sent as an N'...' string literal in its
            // original case, so the procedure receives text and not a SQL NULL. For example,
            // Branch "3" and TenantId "NULL" start the call as exec spJobDrivingLicense N'3',
            // N'NULL'.
            return DTO.JobDrivingLicense(await Utils.V("exec spJobDrivingLicense N'" + Branch + "', N'" + TenantId + "', N'" + JobFK + "', N'" + DueDate + "', N'" + ExpiryDate + "', N'" + StatusFK + "'"));
        }

        /// <summary>
        /// Each field appends its value to cv, its column name to dc and 'Name=value' to dcv. c
        /// gets ' AND Erp.Name=value' only for JobFK, NoncorporateFK, CurrencyFK, TransDate,
        /// CostAllocation and ItemCount. UpdatedBy and UpdatedOn are always written as null and
        /// SysRowVersion as 0, whatever the model holds.
        /// </summary>
        public static async Task<List<JobEntertainement>> PostJobEntertainement(JobEntertainement model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);
            string v, c, cv, dcv, dc;
            dc = "";
            c = "";
            v = "";
            cv = "";
            dcv = "";

            v = Utils.valNull(model.JobFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c = c + " AND Erp.JobFK=" + v;
            cv = cv + ", " + v;
            dc = dc + ", JobFK";
            dcv = dcv + ", JobFK=" + v;

            v = Utils.valNull(model.NoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c = c + " AND Erp.NoncorporateFK=" + v;
            cv = cv + ", " + v;
            dc = dc + ", NoncorporateFK";
            dcv = dcv + ", NoncorporateFK=" + v;

            v = Utils.valNull(model.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            cv = cv + ", " + v;
            dc = dc + ", Amount";
            dcv = dcv + ", Amount=" + v;

            v = Utils.valNull(model.CurrencyFK.ToString(), true);
            c = c + " AND Erp.CurrencyFK=" + v;
            cv = cv + ", " + v;
            dc = dc + ", CurrencyFK";
            dcv = dcv + ", CurrencyFK=" + v;

            v = Utils.valNull(Utils.ToDateString(model.TransDate));
            c = c + " AND Erp.TransDate=" + v;
            cv = cv + ", " + v;
            dc = dc + ", TransDate";
            dcv = dcv + ", TransDate=" + v;

            v = Utils.valNull(model.Reference);
            cv = cv + ", " + v;
            dc = dc + ", Reference";
            dcv = dcv + ", Reference=" + v;

            v = Utils.valNull(model.Notes);
            cv = cv + ", " + v;
            dc = dc + ", Notes";
            dcv = dcv + ", Notes=" + v;

            v = Utils.valNull(model.CreatedBy.ToString(), true);
            cv = cv + ", " + v;
            dc = dc + ", CreatedBy";
            dcv = dcv + ", CreatedBy=" + v;

            v = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            cv = cv + ", " + v;
            dc = dc + ", CreatedOn";
            dcv = dcv + ", CreatedOn=" + v;

            v = "null";
            cv = cv + ", " + v;
            dc = dc + ", UpdatedBy";
            dcv = dcv + ", UpdatedBy=" + v;

            v = "null";
            cv = cv + ", " + v;
            dc = dc + ", UpdatedOn";
            dcv = dcv + ", UpdatedOn=" + v;

            v = "0";
            cv = cv + ", " + v;
            dc = dc + ", SysRowVersion";
            dcv = dcv + ", SysRowVersion=" + v;

            v = Utils.valNull(model.CostAllocation.ToString(), true);
            c = c + " AND Erp.CostAllocation=" + v;
            cv = cv + ", " + v;
            dc = dc + ", CostAllocation";
            dcv = dcv + ", CostAllocation=" + v;

            v = Utils.valNull(model.ItemCount.ToString(), true);
            c = c + " AND Erp.ItemCount=" + v;
            cv = cv + ", " + v;
            dc = dc + ", ItemCount";
            dcv = dcv + ", ItemCount=" + v;

            // Substring(2) cuts the leading ', ' from the three comma lists and Substring(5) cuts
            // the leading ' AND ' from c; Replace then removes every 'Erp.' prefix. So c, which
            // begins ' AND Erp.JobFK=', is passed beginning 'JobFK='. Every piece must keep these
            // prefixes for the cuts to stay aligned.
            SqlDataReader JobEntertainement = await Utils.I("JobEntertainement", dc.Substring(2), cv.Substring(2), dcv.Substring(2), c.Substring(5).Replace("Erp.", ""));
            return DTO.JobEntertainement(JobEntertainement);
        }

        /// <summary>
        /// Returns the stored record rather than model after the checks and writes nothing. A
        /// missing or duplicate row throws the deleted message, and a SysRowVersion that differs
        /// from the stored one throws the version message. When both UpdatedBy and the stored
        /// CreatedBy are set and differ, the updater's Config rows under ParentID 77 are looked up,
        /// and any match skips the rest.
        /// </summary>
        public static async Task<JobDrivingLicense> PutJobDrivingLicense(JobDrivingLicense model)
        {
            List<JobDrivingLicense> m = await JobDrivingLicense(model.EntryID);

            if (m == null || m.Count != 1)
            {
                throw new Exception("This record has been deleted.");
            }
            JobDrivingLicense old = m[0];
            if (old.SysRowVersion != model.SysRowVersion)
            {
                throw new Exception("This record older version does not match the server copy, edit again to save.");
            }
            if (model.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> UserTypes = await DTO.Config("ParentID = 77 AND intCode = " + model.UpdatedBy.Value.ToString());
                if (UserTypes == null || UserTypes.Count == 0)
                {
                    // The dbo.fnIsAllowedToPost query runs only when the creator is found with
                    // Type 1 and InActive 0 and is active and not deleted. Otherwise the edit goes
                    // through.
                    List<UserData> user = await DTO.UserData("where Entryid=" + old.CreatedBy.Value.ToString() + " and Type=" + 1.ToString() + " and InActive=" + 0.ToString());
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        DataTable IsAllowed = await Utils.GetDTAsync("select CASE WHEN dbo.fnIsAllowedToPost(" + model.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + ")=1 THEN '1' ELSE '0' END", false);
                        // The query maps the function's result to '1' or '0'. A '0', or no row at
                        // all, throws.
                        if (IsAllowed == null || IsAllowed.Rows.Count == 0 || IsAllowed.Rows[0][0].ToString() == "0") throw new Exception("You don't have a permission to edit other users' transactions.");
                    }
                }
            }
            return old;
        }

        #endregion
    }
}
