/*
 * Reads TaxRegistrationProcessing rows, checks updates to them, and inserts and updates
 * TaxRegistrationProcessingAction rows. The check reloads a row by EntryID and compares
 * SysRowVersion. For a user other than the creator, it also runs config, user and profile queries,
 * and each failure throws an exception with a fixed message. The reads build SELECT text directly
 * or through ALL, adding filters, paging and sorting, and map the results with DTO. The insert
 * validates, builds parallel lists of columns, values, parameters and conditions, and passes them
 * to Utils.I. The update validates, issues an UPDATE matched on EntryID and SysRowVersion, then
 * increments the caller's SysRowVersion.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TaxRegistrationProcessing
        #region Check TaxRegistrationProcessing
        /// <summary>
        /// Inside this method, the name TaxRegistrationProcessing refers to the parameter. The
        /// lookup therefore has to be called as CRUD.TaxRegistrationProcessing.
        /// </summary>
        public static async Task<TaxRegistrationProcessing> CheckTaxRegistrationProcessing(TaxRegistrationProcessing TaxRegistrationProcessing)
        {
            var list = await CRUD.TaxRegistrationProcessing(TaxRegistrationProcessing.EntryID);
            // A null result, or any count other than one, throws.
            if (list == null || list.Count != 1)
                throw new Exception("\u062e\u0637\u0623");
            var current = list[0];
            // The caller's SysRowVersion must equal the stored one, so a row changed by someone
            // else is refused.
            if (current.SysRowVersion != TaxRegistrationProcessing.SysRowVersion)
                throw new Exception("\u062a\u0645 \u0627\u0644\u062a\u0639\u062f\u064a\u0644 \u0645\u0646 \u0642\u0628\u0644 \u0645\u0633\u062a\u062e\u062f\u0645 \u0623\u062e\u0631");
            // The further checks run only when both UpdatedBy and CreatedBy are set and differ.
            // Otherwise the stored row is returned.
            if (TaxRegistrationProcessing.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != TaxRegistrationProcessing.UpdatedBy.Value)
            {
                // Any Config row found for the updater ends the check early and returns the stored
                // row.
                var User = await DTO.Config("SELECT * FROM Config WHERE Deleted=0 and EntryID=" + TaxRegistrationProcessing.UpdatedBy.Value.ToString() + "");
                if (User != null && User.Count > 0)
                    return current;
                // The user and session ids come from the session, defaulting to empty strings. The
                // creator's id, and literal 1 for Operation and ObjectFK, narrow the lookup.
                var DataSources = await DTO.UserData("User.PasswordHash SessionID,User.EntryID UserEntryID FROM dbo.TaxRegistrationProcessingA('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "') User join dbo.UserAccess('" + Utils.GetSessionValue(Sessions.SessionID, "") + "') User1 on User1.UserAccessFK=User.UserGroupFK and User1.EntryID=" + current.CreatedBy.Value.ToString() + " and User1.Operation=" + 1.ToString() + " and User1.ObjectFK=" + 1.ToString());
                // The profile check runs only when the first row returned is active and not
                // deleted. Otherwise the stored row is returned without it.
                if (DataSources != null && DataSources.Count > 0 && DataSources[0].IsActive && !DataSources[0].IsDeleted)
                {
                    // Looks up a ProfileFK linking the updater to the creator. No rows, or a first
                    // value of "0", throws.
                    var ds = await Utils.GetDTAsync(" ProfileFK FROM dbo.UserData('" + TaxRegistrationProcessing.UpdatedBy.Value.ToString() + "',0,'') where ProfileEntryID=" + current.CreatedBy.Value.ToString() + "", false, "", "");
                    if (ds == null || ds.Rows.Count == 0 || ds.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("\u0644\u064a\u0633\u062a \u0644\u062f\u064a\u0643 \u0627\u0644\u0635\u0644\u0627\u062d\u064a\u0629 \u0644\u062a\u0646\u0641\u064a\u0630 \u0647\u0630\u0627 \u0627\u0644\u0623\u0645\u0631 \u0628\u0627\u0644\u0637\u0628\u0639");
                    }
                }
            }
            // Every path that does not throw returns the stored row, not the caller's object.
            return current;
        }
        #endregion Check TaxRegistrationProcessing
        #region SelectAll TaxRegistrationProcessing
        /// <summary>
        /// Returns the default page through ALL with an empty search string.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing()
        {
            var ds = await Utils.V(ErpWeb.Services.Models.TaxRegistrationProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxRegistrationProcessing(ds);
        }

        /// <summary>
        /// CheckTaxRegistrationProcessing expects this lookup to return exactly one row.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing(int EntryID)
        {
            var ds = await Utils.V("select * from TaxRegistrationProcessing WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxRegistrationProcessing(ds);
        }

        /// <summary>
        /// Each filter is optional: an empty string leaves it out. A non-empty value must parse as
        /// an int, or as a date for CompletedOn, or the exception names the field. None of the
        /// arguments may be null, because ToLower is called on each one.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing(string TaxRegistrationFK, string CompletedBy, string ActionBy, string CompletedOn)
        {
            int tempint;
            DateTime tempdate;
            if (TaxRegistrationFK.ToLower() != "" && !int.TryParse(TaxRegistrationFK, out tempint))
                throw new Exception("Invalid TaxRegistrationFK");
            if (CompletedBy.ToLower() != "" && !int.TryParse(CompletedBy, out tempint))
                throw new Exception("Invalid CompletedBy");
            if (ActionBy.ToLower() != "" && !int.TryParse(ActionBy, out tempint))
                throw new Exception("Invalid ActionBy");
            if (CompletedOn.ToLower() != "" && !DateTime.TryParse(CompletedOn, out tempdate))
                throw new Exception("Invalid CompletedOn");
            // Starting from "1=1" lets every clause be appended as " and ...". For example,
            // TaxRegistrationFK "7" with the others empty gives "1=1 and TaxRegistrationFK=7".
            var where = "1=1";
            if (TaxRegistrationFK != "") where += " and TaxRegistrationFK=" + TaxRegistrationFK;
            if (CompletedBy != "") where += " and CompletedBy=" + CompletedBy;
            if (ActionBy != "") where += " and ActionBy=" + ActionBy;
            // CompletedOn is parsed with the current culture but written in the invariant
            // yyyy-MM-ddTHH:mm:ss form, so the SQL text does not depend on the server locale.
            if (CompletedOn != "") where += " and CompletedOn='" + DateTime.Parse(CompletedOn).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'";
            var ds = await Utils.V("select * from TaxRegistrationProcessing WHERE " + where);
            return DTO.TaxRegistrationProcessing(ds);
        }

        /// <summary>
        /// strSearch, PageIndex and PageSize are passed to ALL unchanged.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing(string strSearch, int PageIndex, int PageSize)
        {
            var ds = await Utils.V(ErpWeb.Services.Models.TaxRegistrationProcessing.ALL(strSearch, PageIndex, PageSize));
            return DTO.TaxRegistrationProcessing(ds);
        }

        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing(string strSearch, int PageIndex, int PageSize, string sql)
        {
            // sql is appended to the paged query only after IsFilterCondition accepts it.
            // Otherwise "Invalid filter" is thrown.
            if (!IsFilterCondition(sql)) throw new Exception("Invalid filter");
            var ds = await Utils.V(ErpWeb.Services.Models.TaxRegistrationProcessing.ALL(strSearch, PageIndex, PageSize) + sql);
            return DTO.TaxRegistrationProcessing(ds);
        }
        #endregion SelectAll TaxRegistrationProcessing
        #region SelectSearch TaxRegistrationProcessing
        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing(string keywords, string SortExpression, int SortDirection, int PageIndex, int PageSize)
        {
            // A null SortExpression becomes empty. Every character other than word characters,
            // dots, commas, whitespace and brackets is removed, so "Name; x" becomes "Name x".
            var safeSortExpression = Regex.Replace(SortExpression ?? "", @"[^\w\.\,\s\[\]]", "");
            // SortDirection 1 sorts DESC. Any other value, including 0 or negative numbers, sorts
            // ASC.
            var ds = await Utils.V(ErpWeb.Services.Models.TaxRegistrationProcessing.ALL(keywords, PageIndex, PageSize) + " Order By " + safeSortExpression + " " + (SortDirection == 1 ? "DESC" : "ASC"));
            return DTO.TaxRegistrationProcessing(ds);
        }
        #endregion SelectSearch TaxRegistrationProcessing
        #endregion

        #region TaxRegistrationProcessingAction
        #region Insert TaxRegistrationProcessingAction
        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(TaxRegistrationProcessingAction TaxRegistrationProcessingAction)
        {
            await BusinessLogic.ValidateBeforePost(TaxRegistrationProcessingAction, Utils.CrudAction.Create);

            string tempsql_fileld = "";
            string tempsql_where = "";
            string tempvalue = "";
            string tempsql_value = "";
            string tempsql_parameter = "";
            // Each list entry starts with ", " or " and " so that entries can be appended the same
            // way. The prefix is removed when the lists are passed to Utils.I.
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            tempsql_where += " and ProcessingActionFK=" + tempvalue;
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", ProcessingActionFK";
            tempsql_parameter += ", @ProcessingActionFK=" + tempvalue;
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.ParentFK.ToString(), true);
            tempsql_where += " and ParentFK=" + tempvalue;
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", ParentFK";
            tempsql_parameter += ", @ParentFK=" + tempvalue;
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            tempsql_where += " and ActionBy=" + tempvalue;
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", ActionBy";
            tempsql_parameter += ", @ActionBy=" + tempvalue;
            // ActionRequired is passed to valNull as it is, without ToString or the second
            // argument that the numeric fields use. SortOrder is handled the same way below.
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.ActionRequired);
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", ActionRequired";
            tempsql_parameter += ", @ActionRequired=" + tempvalue;
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", ExpectedDuration";
            tempsql_parameter += ", @ExpectedDuration=" + tempvalue;
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", DurationUnit";
            tempsql_parameter += ", @DurationUnit=" + tempvalue;
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.SortOrder);
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", SortOrder";
            tempsql_parameter += ", @SortOrder=" + tempvalue;
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", IsRequired";
            tempsql_parameter += ", @IsRequired=" + tempvalue;
            tempvalue = Utils.valNull(TaxRegistrationProcessingAction.CreatedBy.ToString(), true);
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", CreatedBy";
            tempsql_parameter += ", @CreatedBy=" + tempvalue;
            tempvalue = Utils.valNull(Utils.ToDateString(TaxRegistrationProcessingAction.CreatedOn));
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", CreatedOn";
            tempsql_parameter += ", @CreatedOn=" + tempvalue;
            // UpdatedBy and UpdatedOn are always inserted as null, and IsDeleted as 0, whatever
            // the incoming object holds.
            tempvalue = "null";
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", UpdatedBy";
            tempsql_parameter += ", @UpdatedBy=" + tempvalue;
            tempvalue = "null";
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", UpdatedOn";
            tempsql_parameter += ", @UpdatedOn=" + tempvalue;
            tempvalue = "0";
            tempsql_value += ", " + tempvalue;
            tempsql_fileld += ", IsDeleted";
            tempsql_parameter += ", @IsDeleted=" + tempvalue;

            // Substring(2) removes the leading ", " and Substring(5) removes the leading " and ".
            // Every "=null" in the condition is rewritten to " is null", so "ParentFK=null"
            // becomes "ParentFK is null".
            var cmd = await Utils.I("TaxRegistrationProcessingAction", tempsql_fileld.Substring(2), tempsql_value.Substring(2), tempsql_parameter.Substring(2), tempsql_where.Substring(5).Replace("=null", " is null"));
            return DTO.TaxRegistrationProcessingAction(cmd);
        }
        #endregion Insert TaxRegistrationProcessingAction
        #region Update TaxRegistrationProcessingAction
        /// <summary>
        /// All eight editable fields are always written, whether or not they changed. CreatedBy,
        /// CreatedOn and IsDeleted are not written.
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingAction>> UpdateTaxRegistrationProcessingAction(TaxRegistrationProcessingAction TaxRegistrationProcessingAction)
        {
            // The update is refused before any SQL text is built if validation throws.
            await BusinessLogic.ValidateBeforePost(TaxRegistrationProcessingAction, Utils.CrudAction.Update);

            string tempsql = "";
            string tempval = "";

            tempval = Utils.valNull(TaxRegistrationProcessingAction.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); tempsql += ",ProcessingActionFK=" + tempval;
            tempval = Utils.valNull(TaxRegistrationProcessingAction.ParentFK.ToString(), true); tempsql += ",ParentFK=" + tempval;
            tempval = Utils.valNull(TaxRegistrationProcessingAction.ActionBy.ToString(CultureInfo.InvariantCulture), true); tempsql += ",ActionBy=" + tempval;
            tempval = Utils.valNull(TaxRegistrationProcessingAction.ActionRequired); tempsql += ",ActionRequired=" + tempval;
            tempval = Utils.valNull(TaxRegistrationProcessingAction.ExpectedDuration.ToString(), true); tempsql += ",ExpectedDuration=" + tempval;
            tempval = Utils.valNull(TaxRegistrationProcessingAction.DurationUnit.ToString(CultureInfo.InvariantCulture), true); tempsql += ",DurationUnit=" + tempval;
            tempval = Utils.valNull(TaxRegistrationProcessingAction.SortOrder); tempsql += ",SortOrder=" + tempval;
            tempval = Utils.valNull(TaxRegistrationProcessingAction.IsRequired.ToString(CultureInfo.InvariantCulture), true); tempsql += ",IsRequired=" + tempval;
            // Removes the leading comma, so the SET list starts with ProcessingActionFK.
            tempsql = tempsql.Substring(1);

            // The WHERE clause requires both EntryID and SysRowVersion, so a caller holding an
            // older version matches no row.
            string strsql = @"
                declare @return_value int 

                update TaxRegistrationProcessingAction set 
                " + tempsql + @"
                where 
                  EntryID = " + TaxRegistrationProcessingAction.EntryID + @"
                  and TaxRegistrationProcessingAction.SysRowVersion = " + TaxRegistrationProcessingAction.SysRowVersion + @"";

            var cmd = await Utils.V(strsql);
            // The caller's object gets SysRowVersion plus one after the statement runs; for
            // example, 4 becomes 5.
            TaxRegistrationProcessingAction.SysRowVersion += 1;
            return DTO.TaxRegistrationProcessingAction(cmd);
        }
        #endregion Update TaxRegistrationProcessingAction
        #endregion
    }
}
