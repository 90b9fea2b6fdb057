using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.LegalProceeding;
using static ErpWeb.Services.Models.LeaveUtilization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Create
        public static async Task<List<LegalProceeding>> Create(LegalProceeding LegalProceeding)
        {
            // Validation runs first, so an object rejected by BusinessLogic never reaches the SQL
            // building below.
            await BusinessLogic.ValidateBeforePost(LegalProceeding, Utils.CrudAction.Create);
            // Four parallel lists grow one property at a time: column names, values, name-value
            // pairs, and a filter built only from ParentFK, InitiatedBy, ProceedingTypeFK, CourtFK
            // and Notes. Each piece starts with a fixed prefix, and the Substring calls at the end
            // strip it from the first entry.
            string colNames = "", filter = "", value = "", colValues = "", colPairs = "";

            // Key and numeric properties go through valNull with the extra true flag; Notes and
            // the CreatedOn date string are passed without it.
            value = Utils.valNull(LegalProceeding.ParentFK.ToString(), true);
            filter += OTWB.B(1515402) + value;
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1515435);
            colPairs += OTWB.B(1515456) + value;
            value = Utils.valNull(LegalProceeding.InitiatedBy.ToString(CultureInfo.InvariantCulture), true);
            filter += OTWB.B(2724989) + value;
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(2725028);
            colPairs += OTWB.B(2725055) + value;
            value = Utils.valNull(LegalProceeding.ProceedingTypeFK.ToString(CultureInfo.InvariantCulture), true);
            filter += OTWB.B(2725088) + value;
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(2725137);
            colPairs += OTWB.B(2725174) + value;
            value = Utils.valNull(LegalProceeding.CourtFK.ToString(), true);
            filter += OTWB.B(2725217) + value;
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(2725248);
            colPairs += OTWB.B(2725267) + value;
            // JudgeFK and FileRef are written but left out of the filter, as are the audit columns
            // that follow.
            value = Utils.valNull(LegalProceeding.JudgeFK.ToString(), true);
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1660931);
            colPairs += OTWB.B(1660950) + value;
            value = Utils.valNull(LegalProceeding.FileRef.ToString(CultureInfo.InvariantCulture), true);
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(2509265);
            colPairs += OTWB.B(2509284) + value;
            value = Utils.valNull(LegalProceeding.Notes);
            filter += OTWB.B(2171357) + value;
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1493949);
            colPairs += OTWB.B(1493964) + value;
            value = Utils.valNull(LegalProceeding.CreatedBy.ToString(), true);
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1492285);
            colPairs += OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(LegalProceeding.CreatedOn));
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1492337);
            colPairs += OTWB.B(1492360) + value;
            // The last three columns take fixed values from OTWB.B instead of properties of the
            // incoming object, so callers cannot set them on create.
            value = OTWB.B(1525);
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1492389);
            colPairs += OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1492441);
            colPairs += OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            colValues += OTWB.B(2226) + value;
            colNames += OTWB.B(1492493);
            colPairs += OTWB.B(1492516) + value;
            // The filter loses its first five characters and has one OTWB.B substring replaced by
            // another. Utils.I then receives the table name and all four lists, and the reader it
            // returns is mapped to the LegalProceeding list.
            return DTO.LegalProceeding(await Utils.I(OTWB.B(2725292),
                colNames.Substring(2), colValues.Substring(2), colPairs.Substring(2),
                filter.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<LeaveUtilization> Update(LeaveUtilization LeaveUtilization)
        {
            // The record is reloaded by EntryID; zero matches and several matches both end in the
            // same exception.
            var LeaveUtilizations = await CRUD.LeaveUtilization(LeaveUtilization.EntryID);
            if (LeaveUtilizations == null || LeaveUtilizations.Count != 1) throw new Exception(OTWB.B(1492669));
            LeaveUtilization LeaveUtilizationExisting = LeaveUtilizations[0];
            // Optimistic concurrency: if the stored SysRowVersion differs from the caller's copy,
            // the row changed since it was read, and the call fails.
            if (LeaveUtilizationExisting.SysRowVersion != LeaveUtilization.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The ownership checks apply only when both UpdatedBy and the stored CreatedBy are set
            // and differ. An update by the creator, or one with either value missing, goes
            // straight to the return.
            if (LeaveUtilization.UpdatedBy != null && LeaveUtilizationExisting.CreatedBy != null
            && LeaveUtilizationExisting.CreatedBy.Value != LeaveUtilization.UpdatedBy.Value)
            {
                // A Config lookup keyed by the updater's ID; any returned row lets the call
                // through without the company check.
                List<Config> Cfgs = await DTO.Config(OTWB.B(14533)
                    + LeaveUtilization.UpdatedBy.Value + OTWB.B(14705));
                if (Cfgs != null && Cfgs.Count > 0) return LeaveUtilizationExisting;

                // Reads the creator's user data using the current session's user and session IDs,
                // with two further arguments fixed at 1.
                List<UserData> Users = await DTO.UserData(
                			OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
                			OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
                            OTWB.B(393186) + LeaveUtilizationExisting.CreatedBy.Value + OTWB.B(16452) + 1 +
                            OTWB.B(16477) + 1);
                // The company check runs only for a creator who is found, active and not deleted;
                // otherwise the method returns without throwing.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable userIsActive = await Utils.GetDTAsync(
                        OTWB.B(1492892) + LeaveUtilization.UpdatedBy.Value +
                        OTWB.B(2226) + LeaveUtilizationExisting.CreatedBy.Value +
                        OTWB.B(1492969));

                    // A null table, an empty table, or a first cell equal to the OTWB.B(1534) text
                    // all count as failure. For example, a query that returns no rows throws just
                    // as the explicit fail value does.
                    if (userIsActive == null || userIsActive.Rows.Count == 0 ||
                        userIsActive.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }

            // The stored record, not the caller's object, is returned.
            return LeaveUtilizationExisting;
        }
        //Read
        public static async Task<List<LeaveUtilization>> LeaveUtilization(int EntryID)
        {
            // EntryID is formatted with the invariant culture so the number text does not depend
            // on the server's locale.
            return DTO.LeaveUtilization(await Utils.V(OTWB.B(2724745) +
                EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<LeaveUtilization>> LeaveUtilization(string ParentFKList, int PageNumber, int RowsPerPage)
        {
            return DTO.LeaveUtilization(await Utils.V(global::ErpWeb.Services.Models.LeaveUtilization.ALL(ParentFKList, PageNumber, RowsPerPage)));
        }
        public static async Task<List<LeaveUtilization>> LeaveUtilization()
        {
            // Passes an empty parent list and the Utils default page number and page size.
            return DTO.LeaveUtilization(await Utils.V(global::ErpWeb.Services.Models.LeaveUtilization.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<LeaveUtilization>> Where(string ParentFKList, string FiledOn, int LegalProceedingFK, int PageNumber, int RowsPerPage)
        {
            // FiledOn must be either the OTWB.B(1525) text, compared lower-cased, or something
            // DateTime.TryParse accepts under the current culture; null is rejected here. The
            // parsed date is not used, and only the raw string is appended to the query.
            if (FiledOn == null || (FiledOn.ToLower() != OTWB.B(1525) && !DateTime.TryParse(FiledOn, out DateTime dateFiledOn))) throw new Exception(OTWB.B(1495405));

            return DTO.LeaveUtilization(await Utils.V(global::ErpWeb.Services.Models.LeaveUtilization.ALL(ParentFKList, PageNumber, RowsPerPage) +
                OTWB.B(1493668) + FiledOn + OTWB.B(1493675) + LegalProceedingFK.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<LeaveUtilization>> LeaveUtilization(string ParentFKList, int PageNumber, int RowsPerPage, string Where)
        {
            // The free-form Where text is appended raw after the ALL query, so IsFilterCondition
            // is the only gate on it.
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            return DTO.LeaveUtilization(await Utils.V(global::ErpWeb.Services.Models.LeaveUtilization.ALL(ParentFKList, PageNumber, RowsPerPage) + Where));
        }

		public static async Task<List<LeaveUtilization>> QueryLegalProceedings(string ParentFK, string FiledOn)
		{
		    // Unlike Where, this method does not test for null: a null ParentFK or FiledOn throws
		    // a NullReferenceException from ToLower before the explicit checks run.
		    if (ParentFK.ToLower() != OTWB.B(1525) && !int.TryParse(ParentFK, out int pfk)) throw new Exception(OTWB.B(1521893));
		    if (FiledOn.ToLower() != OTWB.B(1525) && !DateTime.TryParse(FiledOn, out DateTime dateFiledOn)) throw new Exception(OTWB.B(1495405));

		    // Both arguments are appended as the caller sent them, not as the parsed values.
		    return DTO.LeaveUtilization(await Utils.V(OTWB.B(2724864) +
		        ParentFK + OTWB.B(1494544) + FiledOn));
		}
	}
}
