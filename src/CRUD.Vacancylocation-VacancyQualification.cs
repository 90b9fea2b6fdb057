/*
 * Holds vacancy location reads and a pre-update check, plus create and update for vacancy
 * qualifications, as more static members of CRUD. Reads build SQL from Vacancylocation.ALL or from
 * literal text, pass it to Utils.V and map the results with DTO.Vacancylocation.
 * Update(Vacancylocation) writes nothing: it loads the stored row, checks SysRowVersion and the
 * creator rules, and returns the stored row. Create and Update for VacancyQualification run
 * BusinessLogic.ValidateBeforePost and then hand text to Utils.I. Each method has a try/catch that
 * rethrows what it catches.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Diagnostics;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing. The stored row must exist, match the client's SysRowVersion and pass the
        /// creator rules, and the stored row, not rec, is returned.
        /// </summary>
        public static async Task<Vacancylocation> Update(Vacancylocation rec)
        {
            try
            {
                // The lookup uses TOP 1, so l holds at most one row and Count != 1 here means no
                // row was found.
                List<Vacancylocation> l = await CRUD.Vacancylocation(rec.EntryID);
                if (l == null || l.Count != 1) throw new Exception("Vacancylocation record Not Found");
                Vacancylocation nw = l[0];
                if (nw.SysRowVersion != rec.SysRowVersion) throw new Exception("Sorry but the same Vacancylocation record has been updated since you fetched it from the data base");
                // The creator rules apply only when both IDs are known and differ.
                if (rec.UpdatedBy.HasValue && nw.CreatedBy.HasValue && nw.CreatedBy.Value != rec.UpdatedBy.Value)
                {
                    // A matching config row for the updater skips every remaining check.
                    List<Config> configs = await DTO.Config("select * from config where entryid = " + rec.UpdatedBy.Value.ToString() + " and syspwd = ''");
                    if (configs == null || configs.Count == 0)
                    {
                        // The creator's user row is looked up with session values, falling back to
                        // "0" when absent; the session ID passes through SingleQuotesExceptNull.
                        List<UserData> uds = await DTO.UserData("select * from users where entryid =" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " and currUserFK = " + nw.CreatedBy.Value.ToString() + " and Unread =" + 1.ToString() + " and offset = " + 1.ToString());
                        // Missing, inactive or deleted creator rows skip the Transactional check
                        // and let the call through.
                        if (uds != null && uds.Count > 0 && uds[0].IsActive && !uds[0].IsDeleted)
                        {
                            // For each row, tests that the characters at the updater's position
                            // and at the creator's position in userentryfk are both 1. SQL
                            // SUBSTRING is 1-based, so IDs 3 and 7 test the 3rd and 7th
                            // characters.
                            DataTable dt = await Utils.GetDTAsync("SELECT offsets from Transactional where substring(userentryfk," + rec.UpdatedBy.Value.ToString() + ",1)=1  and  substring(userentryfk," + nw.CreatedBy.Value.ToString() + ",1)=1 and BusEntityFK = 873 ", false, "", "");
                            // No table, no rows, or a first offsets value of "1" throws; any other
                            // first value lets the call through.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                            {
                                throw new Exception("The the record was crested by another User. What you are trying to do is not allowed");
                            }
                        }
                    }

                }

                return nw;
            }
            catch (Exception ex) { throw ex; }
        }

        public static async Task<List<Vacancylocation>> Vacancylocation()
        {
            try
            {
                // Uses empty column text with the default page number and size.
                return DTO.Vacancylocation(await Utils.V(ErpWeb.Services.Models.Vacancylocation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception ex) { throw ex; }
        }
        public static async Task<List<Vacancylocation>> Vacancylocation(int EntryID)
        {
            try
            {
                // TOP 1 caps the result at one row; EntryID is formatted with the invariant
                // culture.
                return DTO.Vacancylocation(await Utils.V("select top 1 * from Vacancylocation where  EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception ex) { throw ex; }
        }

        public static async Task<List<Vacancylocation>> VacancylocationByColumns(string columns, string values)
        {
            try
            {

                // Each argument must be a single int or the text null in any letter case. For
                // example, "12" passes, while "12,13" fails int.TryParse and throws.
                if (columns.ToLower() != "null" && !int.TryParse(columns, out _)) throw new Exception("You have not passed integer EntryID to Vacancylocation");
                if (values.ToLower() != "null" && !int.TryParse(values, out _)) throw new Exception("You have not passed integers EntryIDs to Vacancylocation");

                // columns fills the vacancyfk IN list and values the LocationFK IN list. For
                // example, "12" and "3" give 'vacancyfk in ( 12) and LocationFK in  (3)',
                // returning at most 25 rows ordered by vacancyfk.
                return DTO.Vacancylocation(await Utils.V("select top 25 * from Vacancylocation where vacancyfk in ( " + columns + ") and LocationFK in  (" + values + ") order by  vacancyfk"));
            }
            catch (Exception ex) { throw ex; }
        }

        public static async Task<List<Vacancylocation>> Vacancylocation(string columns, int offset, int pagesize)
        {
            try
            {
                // columns, offset and pagesize are passed straight to Vacancylocation.ALL.
                return DTO.Vacancylocation(await Utils.V(ErpWeb.Services.Models.Vacancylocation.ALL(columns, offset, pagesize)));
            }
            catch (Exception ex) { throw ex; }
        }


        public static async Task<List<Vacancylocation>> Vacancylocation(string columns, int offset, int pagesize, string filters)
        {
            // filters is appended unchanged after ALL, and only once IsFilterCondition accepts it.
            if (!IsFilterCondition(filters)) throw new Exception("Invalid filter");
            try
            {
                return DTO.Vacancylocation(await Utils.V(ErpWeb.Services.Models.Vacancylocation.ALL(columns, offset, pagesize) + filters));
            }
            catch (Exception ex) { throw ex; }
        }

        public static async Task<List<Vacancylocation>> Vacancylocation(string columns, string filters, int UserEntryPK, int offset, int pagesize)
        {
            try
            {
                // filters is appended after a space, followed by a term that requires the
                // character at position UserEntryPK of userentryfk to be 1. With UserEntryPK 4,
                // that term is 'substring(userentryfk,4,1)=1'.
                return DTO.Vacancylocation(await Utils.V(ErpWeb.Services.Models.Vacancylocation.ALL(columns, offset, pagesize) + " " + filters + " and substring(userentryfk," + UserEntryPK.ToString(CultureInfo.InvariantCulture) + ",1)=1"));
            }
            catch (Exception ex) { throw ex; }
        }

        public static async Task<List<VacancyQualification>> Create(VacancyQualification rec)
        {
            try
            {
                // Validation with CrudAction.Create runs before any text is built.
                await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Create);
                string cols = ""; string colsvals = ""; string vals = ""; string keys = ""; string val;

                // VacancyFK and QualificationTypeFK are the only columns added to keys, so
                // together they form the match filter. Every column also goes into colsvals as
                // 'Column = value' and into cols and vals.
                val = Utils.valNull(rec.VacancyFK.ToString(CultureInfo.InvariantCulture), true); keys = keys + " and VacancyFK = " + val; colsvals = colsvals + ", VacancyFK = " + val; cols = cols + ",VacancyFK"; vals = vals + "," + val;
                val = Utils.valNull(rec.QualificationTypeFK.ToString(CultureInfo.InvariantCulture), true); keys = keys + " and QualificationTypeFK = " + val; colsvals = colsvals + ", QualificationTypeFK = " + val; cols = cols + ",QualificationTypeFK"; vals = vals + "," + val;
                val = Utils.valNull(rec.FieldOfStudyFK.ToString(), true); colsvals = colsvals + ", FieldOfStudyFK = " + val; cols = cols + ",FieldOfStudyFK"; vals = vals + "," + val;
                val = Utils.valNull(rec.MinClassAwardedFK.ToString(CultureInfo.InvariantCulture), true); colsvals = colsvals + ", MinClassAwardedFK = " + val; cols = cols + ",MinClassAwardedFK"; vals = vals + "," + val;
                val = Utils.valNull(rec.CreatedBy.ToString(), true); colsvals = colsvals + ", CreatedBy = " + val; cols = cols + ",CreatedBy"; vals = vals + "," + val;
                val = Utils.valNull(Utils.ToDateString(rec.CreatedOn)); colsvals = colsvals + ", CreatedOn = " + val; cols = cols + ",CreatedOn"; vals = vals + "," + val;
                // BusinessEntityFK, UserActivityFK and TransStatusFK are fixed at 0, 0 and 1 on
                // create rather than taken from rec.
                val = "0"; colsvals = colsvals + ", BusinessEntityFK = " + val; cols = cols + ",BusinessEntityFK"; vals = vals + "," + val;
                val = "0"; colsvals = colsvals + ", UserActivityFK = " + val; cols = cols + ",UserActivityFK"; vals = vals + "," + val;
                val = "1"; colsvals = colsvals + ", TransStatusFK = " + val; cols = cols + ",TransStatusFK"; vals = vals + "," + val;
                // keys.Substring(5) drops the leading ' and '. Replacing '= null' with 'is null'
                // turns a null key comparison into a form SQL can match, since '= null' is never
                // true.
                return DTO.VacancyQualification(await Utils.I("VacancyQualification", cols.Substring(2), vals.Substring(2), colsvals.Substring(2), keys.Substring(5).Replace("= null", "is null")));
            }
            catch (Exception ex) { throw ex; }
        }


        public static async Task<List<VacancyQualification>> Update(VacancyQualification rec)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(rec, Utils.CrudAction.Create);
                // Every listed column is set from rec whether or not it changed, unlike
                // UpdateVacancyQualification, which diffs against the stored row.
                string setters = ""; string val; string sql;
                val = Utils.valNull(rec.VacancyFK.ToString(CultureInfo.InvariantCulture), true); setters = setters + ", VacancyFK = " + val;
                val = Utils.valNull(rec.QualificationTypeFK.ToString(CultureInfo.InvariantCulture), true); setters = setters + ", QualificationTypeFK = " + val;
                val = Utils.valNull(rec.FieldOfStudyFK.ToString(), true); setters = setters + ", FieldOfStudyFK = " + val;
                val = Utils.valNull(rec.MinClassAwardedFK.ToString(CultureInfo.InvariantCulture), true); setters = setters + ", MinClassAwardedFK = " + val;
                val = Utils.valNull(rec.UpdatedBy.ToString(), true); setters = setters + ", UpdatedBy = " + val;
                val = Utils.valNull(Utils.ToDateString(rec.UpdatedOn)); setters = setters + ", UpdatedOn = " + val;
                // The three tracking columns take the ToString() output of the
                // Utils.BusinessEntity, Utils.Activity and Utils.TransactionStatus members.
                val = Utils.BusinessEntity.VacancyQualification.ToString(); setters = setters + ", BusinessEntityFK = " + val;
                val = Utils.Activity.Modified.ToString(); setters = setters + ", UserActivityFK = " + val;
                val = Utils.TransactionStatus.Saved.ToString(); setters = setters + ", TransStatusFK = " + val;
                // One batch of three statements: update the row by EntryID, insert a Transactional
                // row copying its BusinessEntityFK and UserActivityFK with UserEntryFK 1, then
                // select the updated row. The insert must follow the update because it reads the
                // values just written.
                sql =
                "update VacancyQualification set " + setters.Substring(2) + " where ( EntryID = '" + rec.EntryID.ToString(CultureInfo.InvariantCulture) + "') " +
                " insert into Transactional(BusinessEntityFK,UserActivityFK ,UserEntryFK) select BusinessEntityFK,UserActivityFK , 1 from VacancyQualification where EntryID = '" + rec.EntryID.ToString(CultureInfo.InvariantCulture) + "' " +
                " select * from VacancyQualification where EntryID = '" + rec.EntryID.ToString(CultureInfo.InvariantCulture) + "' ";
                return DTO.VacancyQualification(await Utils.I(sql, "", ""));
            }
            catch (Exception ex) { throw ex; }
        }

    }
}
