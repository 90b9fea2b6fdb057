/*
 * Provides data access for WhtDeduction records and creates WhtDeductionAttachment rows. Each read
 * method builds SQL text, passes it to Utils.V and converts the awaited result through
 * DTO.WhtDeduction. The SQL comes from three sources: the paged text from WhtDeduction.ALL, a
 * direct lookup by EntryID, or a call to the dbo.WhtDeductionFilter procedure.
 * WhtDeductionAttachmentCreate builds four matching SQL fragments from one attachment object and
 * hands them together to Utils.I. WhtDeductionCheck reloads a deduction by EntryID and compares
 * row versions. It then applies a chain of permission lookups when the updater is not the creator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page of deductions, using an empty match string and the default page
        /// number and size from Utils.
        /// </summary>
        public async static Task<List<WhtDeduction>> WhtDeductions()
        {
            return DTO.WhtDeduction(await Utils.V(Models.WhtDeduction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Returns a list rather than one object; WhtDeductionCheck treats anything other than
        /// exactly one element as a failure. The id is formatted with the invariant culture, so the
        /// SQL text gets a plain integer whatever the server culture is.
        /// </summary>
        public async static Task<List<WhtDeduction>> WhtDeduction(int EntryID)
        {
            return DTO.WhtDeduction(await Utils.V("SELECT * FROM dbo.WhtDeduction WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<WhtDeduction>> WhtDeductions(string match, int pageNumber, int pageSize)
        {
            return DTO.WhtDeduction(await Utils.V(Models.WhtDeduction.ALL(match, pageNumber, pageSize)));
        }

        /// <summary>
        /// orderBy is appended raw after the ALL text, but only after IsFilterCondition accepts it;
        /// otherwise "Invalid filter" is thrown and no query runs.
        /// </summary>
        public async static Task<List<WhtDeduction>> WhtDeductions(string match, int pageNumber, int pageSize, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.WhtDeduction(await Utils.V(Models.WhtDeduction.ALL(match, pageNumber, pageSize) + orderBy));
        }

        public async static Task<List<WhtDeduction>> WhtDeductions(string typeHeadTAx, string typeHeadWHT, int userEntryID, int pageNumber, int pageSize)
        {
            // Appends two values after the ALL text, separated by commas. typeHeadWHT is wrapped
            // in single quotes with embedded quotes doubled, so O'Neil becomes 'O''Neil', and a
            // null becomes ''. userEntryID is written as an invariant integer.
            return DTO.WhtDeduction(await Utils.V(Models.WhtDeduction.ALL(typeHeadTAx, pageNumber, pageSize) + ",'" + (typeHeadWHT ?? "").Replace("'", "''") + "'," + userEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument must be either the word "null" in any case or text that parses; otherwise
        /// the method throws before any SQL is built. For example, "NULL" for pageSize passes,
        /// while "12a" throws "Type mismatch: Expected an integer".
        /// </summary>
        public async static Task<List<WhtDeduction>> WhtDeductions(string whtDeductionTypeFK, string pageNumber, string pageSize, string effectiveFrom)
        {
            if (whtDeductionTypeFK.ToLower() != "null" && !int.TryParse(whtDeductionTypeFK, out _))
                throw new Exception("Type mismatch: Expected an integer");
            if (pageNumber.ToLower() != "null" && !int.TryParse(pageNumber, out _))
                throw new Exception("Type mismatch: Expected an integer");
            if (pageSize.ToLower() != "null" && !int.TryParse(pageSize, out _))
                throw new Exception("Type mismatch: Expected an integer");
            if (effectiveFrom.ToLower() != "null" && !DateTime.TryParse(effectiveFrom, out _))
                throw new Exception("Type mismatch: Expected a datetime");
            // The three integer strings go into the EXEC text unchanged, which the checks above
            // limit to "null" or integer text. Only effectiveFrom passes through
            // Utils.SingleQuotesExceptNull.
            return DTO.WhtDeduction(await Utils.V("EXEC dbo.WhtDeductionFilter @WhtDeductionTypeFK=" + whtDeductionTypeFK + ", @PageNumber=" + pageNumber + ", @PageSize=" + pageSize + ", @EffectiveFrom=" + Utils.SingleQuotesExceptNull(effectiveFrom)));
        }

        /// <summary>
        /// After validation for Create, four strings are built in lockstep. insertSQL holds the
        /// column names, crudFKSQLS the values and updateSys the column=value assignments.
        /// crudFKSQLM holds a match condition made only from WhtDeductionFK and Filename. Every
        /// fragment starts with a separator, which is cut off at the end.
        /// </summary>
        public async static Task<List<WhtDeductionAttachment>> WhtDeductionAttachmentCreate(WhtDeductionAttachment o)
        {
            //Validations
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            //Pasting
            string insertSQL = "", crudFKSQLM = "", value = "";
            string crudFKSQLS = "", updateSys = "";

            // WhtDeductionFK and Filename are the only two fields that also feed the match
            // condition crudFKSQLM.
            value = Utils.valNull(o.WhtDeductionFK.ToString(CultureInfo.InvariantCulture), true);
            crudFKSQLM += " AND WhtDeductionFK=" + value;
            crudFKSQLS += ", " + value;
            insertSQL += ", WhtDeductionFK";
            updateSys += ", WhtDeductionFK=" + value;

            value = Utils.valNull(o.Filename);
            crudFKSQLM += " AND Filename=" + value;
            crudFKSQLS += ", " + value;
            insertSQL += ", Filename";
            updateSys += ", Filename=" + value;

            // From here on, fields add to the columns, values and assignments but never to the
            // match condition.
            value = Utils.valNull(o.FileSize.ToString(), true);
            crudFKSQLS += ", " + value;
            insertSQL += ", FileSize";
            updateSys += ", FileSize=" + value;

            value = Utils.valNull(o.MimeType);
            crudFKSQLS += ", " + value;
            insertSQL += ", MimeType";
            updateSys += ", MimeType=" + value;

            value = Utils.valNull(o.Notes);
            crudFKSQLS += ", " + value;
            insertSQL += ", Notes";
            updateSys += ", Notes=" + value;

            value = Utils.valNull(o.AttachmentType.ToString(), true);
            crudFKSQLS += ", " + value;
            insertSQL += ", AttachmentType";
            updateSys += ", AttachmentType=" + value;

            value = Utils.valNull(o.CreatedBy.ToString(), true);
            crudFKSQLS += ", " + value;
            insertSQL += ", CreatedBy";
            updateSys += ", CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            crudFKSQLS += ", " + value;
            insertSQL += ", CreatedOn";
            updateSys += ", CreatedOn=" + value;

            // IsActive, IsDeleted and SysRowVersion are fixed literals (null, 0 and 1), so a new
            // attachment always starts at row version 1, whatever the object holds.
            value = "null";
            crudFKSQLS += ", " + value;
            insertSQL += ", IsActive";
            updateSys += ", IsActive=" + value;

            value = "0";
            crudFKSQLS += ", " + value;
            insertSQL += ", IsDeleted";
            updateSys += ", IsDeleted=" + value;

            value = "1";
            crudFKSQLS += ", " + value;
            insertSQL += ", SysRowVersion";
            updateSys += ", SysRowVersion=" + value;

            // Substring(2) removes the leading ", " from the three lists, and Substring(5) removes
            // the leading " AND ". Replacing "=null" with " IS NULL" keeps a null key matchable,
            // because = NULL is never true in SQL. For example, " AND WhtDeductionFK=5 AND
            // Filename=null" becomes "WhtDeductionFK=5 AND Filename IS NULL".
            return DTO.WhtDeductionAttachment(
                await Utils.I("dbo.WhtDeductionAttachment", insertSQL.Substring(2), crudFKSQLS.Substring(2), updateSys.Substring(2),
                crudFKSQLM.Substring(5).Replace("=null", " IS NULL")));
        }

        /// <summary>
        /// Returns the stored row, not the argument, after confirming it still matches the caller's
        /// copy and that the caller may act on it.
        /// </summary>
        public async static Task<WhtDeduction> WhtDeductionCheck(WhtDeduction wh)
        {
            WhtDeduction o = null;

            //VALIDATIONS
            List<WhtDeduction> l = await WhtDeduction(wh.EntryID);
            // Exactly one stored row is required; zero rows, a null list or several rows all
            // throw.
            if (l != null && l.Count == 1)
            {
                o = l[0];
                // A different SysRowVersion means the row changed after the caller read it.
                if (o.SysRowVersion != wh.SysRowVersion)
                    throw new Exception("Record modified");
                // The ownership checks run only when both UpdatedBy and CreatedBy are set and they
                // differ.
                if (wh.UpdatedBy.HasValue && o.CreatedBy.HasValue)
                    if (o.CreatedBy.Value != wh.UpdatedBy.Value)
                    {
                        // A Config row keyed "DeleteOtherUsersRecord" plus the updater id lets the
                        // check pass straight away.
                        List<Config> cfg = await DTO.Config("Select configKey, configValue from config where configKey in ('DeleteOtherUsersRecord" + wh.UpdatedBy.Value.ToString() + "')");
                        if (cfg == null || cfg.Count == 0)
                        {
                            // The creator is looked up using the session's UserEntryID and
                            // SessionID, each defaulting to the text null. The final check runs
                            // only if the creator is found active and not deleted; otherwise the
                            // method returns without throwing.
                            List<UserData> ud = await DTO.UserData("select EntryID, IsActive, IsDeleted From dbo.UserData WHERE CompanyFk = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionFk='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND EntryID = " + o.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsAccountActive = " + 1.ToString());
                            if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                            {
                                // Counts Config rows whose key combines both ids. For updater 7
                                // and creator 3 the key is 'DeleteOtherUsersRecord7, 3'. Any count
                                // other than exactly "1", or a missing result, throws.
                                DataTable dtd = await Utils.GetDTAsync(@"SELECT COUNT(*) FROM dbo.Config WITH (NOLOCK) WHERE ConfigKey='DeleteOtherUsersRecord" + wh.UpdatedBy.Value.ToString() + ", " + o.CreatedBy.Value.ToString() + "'", false, "", "");
                                if (dtd == null || dtd.Rows.Count == 0 || dtd.Rows[0][0].ToString() != "1")
                                {
                                    throw new Exception("You are not allowed to delete this record");
                                }
                                dtd = null;
                            }
                        }
                    }
            }
            else throw new Exception("DEBUG: no data?");
            return o;
        }
    }
}
