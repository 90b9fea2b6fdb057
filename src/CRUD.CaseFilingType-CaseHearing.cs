/*
 * Queries CaseFilingType rows several ways, guards edits of existing CaseFilingType records and
 * inserts CaseHearing rows. Queries build SQL text, send it to Utils.V and map the reader with
 * DTO.CaseFilingType; every method except the last lookup rethrows any exception unchanged.
 * CaseFilingTypeValidateUpdate reloads a record through the parameterised CaseFilingType(int)
 * lookup and checks SysRowVersion and cross-user rights. It returns the stored record for the Edit
 * and Delete methods to compare against. CaseHearingAdd validates the object, then assembles
 * column, value and condition strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.IO;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CaseFilingType>> CaseFilingTypeShowOne(int myint)
        {
            try
            {
                // myint is formatted with the invariant culture before being compared with
                // EntryID.
                SqlDataReader dr = await Utils.V("select * from CaseFilingType where EntryID = " + myint.ToString(CultureInfo.InvariantCulture));
                return DTO.CaseFilingType(dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static async Task<List<CaseFilingType>> CaseFilingTypeALL()
        {
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CaseFilingType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
                return DTO.CaseFilingType(dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Matches myString anywhere in Code and Description, with their spaces removed, joined to
        /// Name. Example: Code "A 1", Name "Civil" and Description "x y" give "A1Civilxy", so
        /// "1Civ" matches. The literal "null" skips the 400-character limit.
        /// </summary>
        public static async Task<List<CaseFilingType>> CaseFilingTypeALL(string myString)
        {
            try
            {
                if (myString.ToLower() != "null" && (myString.Length > 400)) { throw new Exception("Maximum length of search string is 400 characters. Please modify your search string"); }
                SqlDataReader dr = await Utils.V("select * from CaseFilingType where REPLACE(Code, ' ', '') + Name + REPLACE(Description, ' ', '') LIKE '%' + " + Utils.SingleQuotesExceptNull(myString) + " + '%'");
                return DTO.CaseFilingType(dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static async Task<List<CaseFilingType>> CaseFilingTypeALL(string myString, int myPage, int myRows)
        {
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CaseFilingType.ALL(myString, myPage, myRows));
                return DTO.CaseFilingType(dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// myField enters as an identifier and must pass IsColumnName; myValue is an int formatted
        /// with the invariant culture. Example: ("", "IsDeleted", 0, 1, 20) appends " and IsDeleted
        /// = 0".
        /// </summary>
        public static async Task<List<CaseFilingType>> CaseFilingTypeALL(string myString, string myField, int myValue, int myPage, int myRows)
        {
            try
            {
                if (!IsColumnName(myField)) throw new ArgumentException("Invalid column name.", nameof(myField));
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CaseFilingType.ALL(myString, myPage, myRows) + " and " + myField + " = " + myValue.ToString(CultureInfo.InvariantCulture));
                return DTO.CaseFilingType(dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public static async Task<List<CaseFilingType>> CaseFilingTypeALL(string myString, int myPage, int myRows, string myWhere)
        {
            // Checked outside the try, so a rejected filter throws "Invalid filter" before any
            // query.
            if (!IsFilterCondition(myWhere)) throw new Exception("Invalid filter");
            try
            {
                SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CaseFilingType.ALL(myString, myPage, myRows) + myWhere);
                return DTO.CaseFilingType(dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Requires exactly one stored record and an equal SysRowVersion. When UpdatedBy and the
        /// stored CreatedBy are both set and differ, a Config row for the updater with
        /// AllowUpdateOthers = 1 allows the change. Failing that, if UserDataSelect finds the
        /// creator active and not deleted, dbo.CanUpdateUserRecords(updater, creator) must return
        /// something other than "0". Example: updater 7, creator 5, no Config row, user 5 active,
        /// function returns 0 → throws. A missing, inactive or deleted creator lets the change
        /// through.
        /// </summary>
        public static async Task<CaseFilingType> CaseFilingTypeValidateUpdate(CaseFilingType aCaseFilingType)
        {
            try
            {
                List<CaseFilingType> existing = await CaseFilingType(aCaseFilingType.EntryID);
                if (existing == null || existing.Count != 1) { throw new Exception("Record not found."); }
                CaseFilingType current = existing[0];
                if (!(current.SysRowVersion == aCaseFilingType.SysRowVersion)) { throw new Exception("Record has been changed by another user. Please reload and try again."); }
                if (aCaseFilingType.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != aCaseFilingType.UpdatedBy.Value)
                {
                    List<Config> configs = await DTO.Config("select * from Config where UserFK = " + aCaseFilingType.UpdatedBy.Value.ToString() + " and AllowUpdateOthers = 1");
                    if (configs != null && configs.Count > 0) { return current; }
                    // The session user id falls back to the text "null" unquoted, while the
                    // session id passes through SingleQuotesExceptNull; page and row count are
                    // both 1.
                    List<UserData> users = await DTO.UserData("exec UserDataSelect @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + current.CreatedBy.Value.ToString() + ", @Page = " + 1 + ", @Rows = " + 1);
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("select dbo.CanUpdateUserRecords(" + aCaseFilingType.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception("You are not allowed to update a record created by another user."); }
                    }
                }
                return current;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds four strings per column: Fields (", name"), TrueFalse (", value"), Values (",
        /// name=value") and ValueString (" AND name = value"), the last only for JudicialCaseFK and
        /// HearingStarted. UpdatedBy and UpdatedOn are fixed to null and SysRowVersion to 0.
        /// Substring(2) strips the leading ", " and Substring(5) the leading " AND ". Example: "
        /// AND JudicialCaseFK = 3 AND HearingStarted = D" becomes "JudicialCaseFK = 3 AND
        /// HearingStarted = D".
        /// </summary>
        async public static Task<List<CaseHearing>> CaseHearingAdd(CaseHearing aCaseHearing)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(aCaseHearing, Utils.CrudAction.Create);

                String Fields, Values, TrueFalse, ValueString;
                // INSERT
                Fields = ""; Values = ""; TrueFalse = ""; ValueString = "";
                string JudicialCaseFK; JudicialCaseFK = Utils.valNull(aCaseHearing.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
                Fields += ", JudicialCaseFK"; ValueString += " AND JudicialCaseFK = " + JudicialCaseFK; Values += ", JudicialCaseFK=" + JudicialCaseFK; TrueFalse += ", " + JudicialCaseFK;
                string HearingStarted; HearingStarted = Utils.valNull(Utils.ToDateString(aCaseHearing.HearingStarted));
                Fields += ", HearingStarted"; ValueString += " AND HearingStarted = " + HearingStarted; Values += ", HearingStarted=" + HearingStarted; TrueFalse += ", " + HearingStarted;
                string HearingEnded; HearingEnded = Utils.valNull(Utils.ToDateString(aCaseHearing.HearingEnded));
                Fields += ", HearingEnded"; Values += ", HearingEnded=" + HearingEnded; TrueFalse += ", " + HearingEnded;
                string CaseHearingTypeFK; CaseHearingTypeFK = Utils.valNull(aCaseHearing.CaseHearingTypeFK.ToString(), true);
                Fields += ", CaseHearingTypeFK"; Values += ", CaseHearingTypeFK=" + CaseHearingTypeFK; TrueFalse += ", " + CaseHearingTypeFK;
                string HearingRoomFK; HearingRoomFK = Utils.valNull(aCaseHearing.HearingRoomFK.ToString(CultureInfo.InvariantCulture), true);
                Fields += ", HearingRoomFK"; Values += ", HearingRoomFK=" + HearingRoomFK; TrueFalse += ", " + HearingRoomFK;
                string NextAdjournedDate; NextAdjournedDate = Utils.valNull(Utils.ToDateString(aCaseHearing.NextAdjournedDate));
                Fields += ", NextAdjournedDate"; Values += ", NextAdjournedDate=" + NextAdjournedDate; TrueFalse += ", " + NextAdjournedDate;
                string CaseInvitationFK; CaseInvitationFK = Utils.valNull(aCaseHearing.CaseInvitationFK.ToString(), true);
                Fields += ", CaseInvitationFK"; Values += ", CaseInvitationFK=" + CaseInvitationFK; TrueFalse += ", " + CaseInvitationFK;
                string CreatedBy; CreatedBy = Utils.valNull(aCaseHearing.CreatedBy.ToString(), true);
                Fields += ", CreatedBy"; Values += ", CreatedBy=" + CreatedBy; TrueFalse += ", " + CreatedBy;
                string CreatedOn; CreatedOn = Utils.valNull(Utils.ToDateString(aCaseHearing.CreatedOn));
                Fields += ", CreatedOn"; Values += ", CreatedOn=" + CreatedOn; TrueFalse += ", " + CreatedOn;
                string UpdatedBy; UpdatedBy = ("null");
                Fields += ", UpdatedBy"; Values += ", UpdatedBy=" + UpdatedBy; TrueFalse += ", " + UpdatedBy;
                string UpdatedOn; UpdatedOn = ("null");
                Fields += ", UpdatedOn"; Values += ", UpdatedOn=" + UpdatedOn; TrueFalse += ", " + UpdatedOn;
                string SysRowVersion; SysRowVersion = ("0");
                Fields += ", SysRowVersion"; Values += ", SysRowVersion=" + SysRowVersion; TrueFalse += ", " + SysRowVersion;
                // Replace turns any quoted 'null' in the condition string into bare null, so a
                // value formatted that way compares as SQL null rather than as text.
                SqlDataReader dr = await Utils.I("CaseHearing", Fields.Substring(2), TrueFalse.Substring(2), Values.Substring(2), ValueString.Substring(5).Replace("'null'", "null"));
                return DTO.CaseHearing(dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// EntryID is sent as a SqlParameter against tbCaseFilingType;
        /// CaseFilingTypeValidateUpdate, and through it Edit and Delete, depend on this lookup.
        /// </summary>
        public static async Task<List<CaseFilingType>> CaseFilingType(int EntryID)
        {
            return DTO.CaseFilingType(await Utils.V("SELECT * FROM [dbo].[tbCaseFilingType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
