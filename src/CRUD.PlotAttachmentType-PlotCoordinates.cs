/*
 * Pages PlotAttachmentType lists and creates, edits, deletes and validates PlotCoordinates rows.
 * Create, Edit and Delete each begin with BusinessLogic.ValidateBeforePost. Edit and Delete then
 * call Validate, which re-reads the row through PlotCoordinates(int), enforces the SysRowVersion
 * match and an authority-level check, and returns the stored row. Writes go to spPlotCoordinates
 * through Utils.I, K and M. Fields are named by the letters A to J, and Create and Edit use the
 * same letter for the same field: A PlotSurveyFK, B CoordNumber, C GoogleStreetName, D Lat, E Lng,
 * F CreatedBy, G CreatedOn, H UpdatedBy, I UpdatedOn, J IsDeleted.
 */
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
        /// FilterField must pass IsColumnName because it is inserted as a bare column name. The
        /// filter is appended as " And &lt;FilterField&gt; = &lt;FilterValue&gt;", so FilterField X
        /// with FilterValue 5 adds " And X = 5".
        /// </summary>
        public static async Task<List<PlotAttachmentType>> PlotAttachmentType(string SearchTerm, string FilterField, int FilterValue, int pageIndex, int pageSize)
        {
            if (!IsColumnName(FilterField)) throw new ArgumentException("Invalid column name.", nameof(FilterField));
            var sqlReader = await MyCode.Utils.V(ErpWeb.Services.Models.PlotAttachmentType.ALL(SearchTerm, pageIndex, pageSize) + " And " + FilterField + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PlotAttachmentType(sqlReader);
        }
        /// <summary>
        /// FilterStr is checked by IsFilterCondition, then appended with no separator, so it must
        /// start with its own space or keyword.
        /// </summary>
        public static async Task<List<PlotAttachmentType>> PlotAttachmentType(string SearchTerm, int pageIndex, int pageSize, string FilterStr)
        {
            if (!IsFilterCondition(FilterStr)) throw new Exception("Invalid filter");
            var sqlReader = await MyCode.Utils.V(ErpWeb.Services.Models.PlotAttachmentType.ALL(SearchTerm, pageIndex, pageSize) + FilterStr);
            return DTO.PlotAttachmentType(sqlReader);
        }
        /// <summary>
        /// Builds four strings in lockstep: the letter list, the value list, "letter=value" pairs
        /// and a key filter. Only CoordNumber (B) goes into the key filter.
        /// </summary>
        public static async Task<List<PlotCoordinates>> Create(PlotCoordinates record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Create);
            #region Declaration_Section
            string KeyField = "";
            string KeyFilter = "";
            string ValueList = "";
            string FieldList = "";
            string TFPlotSurveyFK = "";
            string TFCoordNumber = "";
            string TFGoogleStreetName = "";
            string TFLat = "";
            string TFLng = "";
            string TFCreatedBy = "";
            string TFCreatedOn = "";
            string TFUpdatedBy = "";
            string TFUpdatedOn = "";
            string TFIsDeleted = "";
            #endregion
            KeyField = "";
            KeyFilter = "";
            ValueList = "";
            FieldList = "";
            // Every value is rendered by valNull. The invariant culture keeps numbers
            // culture-neutral, so a Lat of 23.5 stays "23.5" and never becomes "23,5".
            TFPlotSurveyFK = MyCode.Utils.valNull(record.PlotSurveyFK.ToString(CultureInfo.InvariantCulture), true);
            ValueList = ValueList + "," + TFPlotSurveyFK;
            KeyField += ",A";
            FieldList = FieldList + ",A=" + TFPlotSurveyFK;
            TFCoordNumber = MyCode.Utils.valNull(record.CoordNumber.ToString(CultureInfo.InvariantCulture), true);
            KeyFilter = KeyFilter + " And B=" + TFCoordNumber;
            ValueList = ValueList + "," + TFCoordNumber;
            KeyField += ",B";
            FieldList = FieldList + ",B=" + TFCoordNumber;
            TFGoogleStreetName = MyCode.Utils.valNull(record.GoogleStreetName);
            ValueList = ValueList + "," + TFGoogleStreetName;
            KeyField += ",C";
            FieldList = FieldList + ",C=" + TFGoogleStreetName;
            TFLat = MyCode.Utils.valNull(record.Lat.ToString(CultureInfo.InvariantCulture), true);
            ValueList = ValueList + "," + TFLat;
            KeyField += ",D";
            FieldList = FieldList + ",D=" + TFLat;
            TFLng = MyCode.Utils.valNull(record.Lng.ToString(CultureInfo.InvariantCulture), true);
            ValueList = ValueList + "," + TFLng;
            KeyField += ",E";
            FieldList = FieldList + ",E=" + TFLng;
            TFCreatedBy = MyCode.Utils.valNull(record.CreatedBy.ToString(), true);
            ValueList = ValueList + "," + TFCreatedBy;
            KeyField += ",F";
            FieldList = FieldList + ",F=" + TFCreatedBy;
            TFCreatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.CreatedOn));
            ValueList = ValueList + "," + TFCreatedOn;
            KeyField += ",G";
            FieldList = FieldList + ",G=" + TFCreatedOn;
            // UpdatedBy and UpdatedOn are always inserted as SQL null, whatever the record holds.
            TFUpdatedBy = "null";
            ValueList = ValueList + "," + TFUpdatedBy;
            KeyField += ",H";
            FieldList = FieldList + ",H=" + TFUpdatedBy;
            TFUpdatedOn = "null";
            ValueList = ValueList + "," + TFUpdatedOn;
            KeyField += ",I";
            FieldList = FieldList + ",I=" + TFUpdatedOn;
            // IsDeleted is sent as the fixed text X, not as a value taken from the record.
            TFIsDeleted = "X";
            ValueList = ValueList + "," + TFIsDeleted;
            KeyField += ",J";
            FieldList = FieldList + ",J=" + TFIsDeleted;
            // Each accumulated list starts with a comma, so Substring(1) removes it. KeyFilter
            // starts with the five characters " And ", so Substring(5) leaves "B=<CoordNumber>",
            // and single quotes are then stripped from that.
            var sqlReader = await MyCode.Utils.I("spPlotCoordinates", KeyField.Substring(1), ValueList.Substring(1), FieldList.Substring(1), KeyFilter.Substring(5).Replace("'", ""));
            return DTO.PlotCoordinates(sqlReader);
        }
        /// <summary>
        /// Sends only the fields that changed. Each new value and the stored value from Validate
        /// are both rendered by valNull and compared as text, and the "letter=value" pair is added
        /// only when they differ. CreatedBy and CreatedOn (F and G) are never sent.
        /// </summary>
        public static async Task<List<PlotCoordinates>> Edit(PlotCoordinates record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Edit);
            #region Declaration_Section
            string KeyField = "";
            string FieldList = "";
            string TFEntryID = "";
            string TFPlotSurveyFK = "";
            string TFCoordNumber = "";
            string TFGoogleStreetName = "";
            string TFLat = "";
            string TFLng = "";
            string TFUpdatedBy = "";
            string TFUpdatedOn = "";
            string TFIsDeleted = "";
            string OFPlotSurveyFK = "";
            string OFCoordNumber = "";
            string OFGoogleStreetName = "";
            string OFLat = "";
            string OFLng = "";
            string OFUpdatedBy = "";
            string OFUpdatedOn = "";
            string OFIsDeleted = "";
            PlotCoordinates dbRecord;
            #endregion
            KeyField = "";
            FieldList = "";
            // Validate throws when the row is missing, the version differs or authority is denied,
            // so nothing below runs in those cases.
            dbRecord = await CRUD.Validate(record);
            TFEntryID = MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Builds the key condition from the incoming EntryID. Its " And " prefix is cut off
            // later with Substring(5).
            KeyField = KeyField + " And EntryID=" + TFEntryID;
            OFPlotSurveyFK = MyCode.Utils.valNull(dbRecord.PlotSurveyFK.ToString(CultureInfo.InvariantCulture), true);
            OFCoordNumber = MyCode.Utils.valNull(dbRecord.CoordNumber.ToString(CultureInfo.InvariantCulture), true);
            OFGoogleStreetName = MyCode.Utils.valNull(dbRecord.GoogleStreetName);
            OFLat = MyCode.Utils.valNull(dbRecord.Lat.ToString(CultureInfo.InvariantCulture), true);
            OFLng = MyCode.Utils.valNull(dbRecord.Lng.ToString(CultureInfo.InvariantCulture), true);
            OFUpdatedBy = MyCode.Utils.valNull(dbRecord.UpdatedBy.ToString(), true);
            OFUpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dbRecord.UpdatedOn));
            OFIsDeleted = MyCode.Utils.valNull(dbRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            TFPlotSurveyFK = MyCode.Utils.valNull(record.PlotSurveyFK.ToString(CultureInfo.InvariantCulture), true);
            if (OFPlotSurveyFK != TFPlotSurveyFK) FieldList = FieldList + ",A=" + TFPlotSurveyFK;
            TFCoordNumber = MyCode.Utils.valNull(record.CoordNumber.ToString(CultureInfo.InvariantCulture), true);
            if (OFCoordNumber != TFCoordNumber) FieldList = FieldList + ",B=" + TFCoordNumber;
            TFGoogleStreetName = MyCode.Utils.valNull(record.GoogleStreetName);
            if (OFGoogleStreetName != TFGoogleStreetName) FieldList = FieldList + ",C=" + TFGoogleStreetName;
            TFLat = MyCode.Utils.valNull(record.Lat.ToString(CultureInfo.InvariantCulture), true);
            if (OFLat != TFLat) FieldList = FieldList + ",D=" + TFLat;
            TFLng = MyCode.Utils.valNull(record.Lng.ToString(CultureInfo.InvariantCulture), true);
            if (OFLng != TFLng) FieldList = FieldList + ",E=" + TFLng;
            TFUpdatedBy = MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            if (OFUpdatedBy != TFUpdatedBy) FieldList = FieldList + ",H=" + TFUpdatedBy;
            TFUpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(record.UpdatedOn));
            if (OFUpdatedOn != TFUpdatedOn) FieldList = FieldList + ",I=" + TFUpdatedOn;
            TFIsDeleted = MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OFIsDeleted != TFIsDeleted) FieldList = FieldList + ",J=" + TFIsDeleted;
            // When no field differs, no write is made and the method returns null rather than an
            // empty list, so callers must check for null.
            if (FieldList == "") return null;
            // Utils.K receives the table name, the changed pairs without their leading comma, and
            // "EntryID=<id>" with single quotes removed.
            var sqlReader = await MyCode.Utils.K("spPlotCoordinates", FieldList.Substring(1), KeyField.Substring(5).Replace("'", ""));
            return DTO.PlotCoordinates(sqlReader);
        }
        /// <summary>
        /// Validates, runs Validate for its version and authority checks, then passes
        /// "EntryID=&lt;id&gt;" to Utils.M and returns its int result.
        /// </summary>
        public static async Task<int> Delete(PlotCoordinates record)
        {
            await BusinessLogic.ValidateBeforePost(record, MyCode.Utils.CrudAction.Delete);
            #region Declaration_Section
            string FieldList = "";
            string TFEntryID = "";
            PlotCoordinates dbRecord;
            #endregion
            FieldList = "";
            TFEntryID = "";
            dbRecord = await CRUD.Validate(record);
            TFEntryID = record.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(TFEntryID)) TFEntryID = "";
            FieldList = FieldList + " And EntryID=" + TFEntryID;
            var retVal = await MyCode.Utils.M("spPlotCoordinates", FieldList.Substring(5).Replace("'", ""));
            return retVal;
        }
        /// <summary>
        /// Shared pre-write check for Edit and Delete. It returns the stored row only when exactly
        /// one row exists for EntryID and its SysRowVersion matches the record's; otherwise it
        /// throws.
        /// </summary>
        public static async Task<PlotCoordinates> Validate(PlotCoordinates record)
        {
            List<PlotCoordinates> validateList = await CRUD.PlotCoordinates(record.EntryID);
            if (validateList == null || validateList.Count != 1) throw new Exception(" Error updating");
            PlotCoordinates tableDetail = validateList[0];
            if (tableDetail.SysRowVersion != record.SysRowVersion) throw new Exception("This data has been updated by another user, please retrieve data again to continue editing.");
            // The authority lookups run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if (record.UpdatedBy.HasValue && tableDetail.CreatedBy.HasValue && tableDetail.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // If tbCfAuthorityLevelSetup has any row whose AuthorityLevel equals UpdatedBy,
                // the rest of the check is skipped.
                var authorityLevelList = await DTO.Config("SELECT * FROM tbCfAuthorityLevelSetup WHERE AuthorityLevel=" + record.UpdatedBy.Value.ToString());
                if (authorityLevelList == null || authorityLevelList.Count == 0)
                {
                    // Loads the session user by EntryID and session id, with the session id quoted
                    // by SingleQuotesExceptNull. Users whose AuthorityLevel equals the stored
                    // CreatedBy value, or equals 1, are excluded; the condition on 1 appears
                    // twice.
                    var userDataList = await DTO.UserData("SELECT tbPsUser.EntryID, tbPsUser.RefStaffID, tbPsUser.RefStaffPassword, tbPsUser.ReplaceStaffID, tbPsUser.AuthorityLevel, tbPsUser.IsActive, tbPsUser.IsDeleted, tbPsUser.StationFK, tbPsUser.MarketFK, tbPsUser.RegionFK, tbPsUser.PrincipalFK, tbPsUser.WorkShiftFK, tbPsUser.CompanyFK, tbPsUser.CreatedBy, tbPsUser.CreatedOn, tbPsUser.UpdatedBy, tbPsUser.UpdatedOn, tbPsUser.LastLoginDTime, tbPsUser.LastLoginBrowser, tbPsUser.LastLoginIPNo, EmpFullName  FROM tbPsUser  " + " Where tbPsUser.EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "  And SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " And tbPsUser.AuthorityLevel <> " + tableDetail.CreatedBy.Value.ToString() + " And tbPsUser.AuthorityLevel <> " + 1.ToString() + " And tbPsUser.AuthorityLevel <> " + 1.ToString() + "");
                    // If no active, undeleted user is found, the edit is allowed without the
                    // UpdateX lookup.
                    if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted)
                    {
                        // Joins the setup table to tbPsUser for the updater, restricted to the
                        // level given by CreatedBy. No row, or an UpdateX of X, denies the edit.
                        DataTable authorisedX = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select UpdateX From tbCfAuthorityLevelSetup,tbPsUser Where tbCfAuthorityLevelSetup.authoritylevel = tbPsUser.authoritylevel and tbPsUser.entryID=" + record.UpdatedBy.Value.ToString() + " and tbCfAuthorityLevelSetup.authoritylevel = " + tableDetail.CreatedBy.Value.ToString() + "");
                        if (authorisedX == null || authorisedX.Rows.Count == 0 || authorisedX.Rows[0][0].ToString() == "X") throw new Exception("You are not authorised to edit/ delete this record as it has been created by a user of a higher authority level.  To edit / delete this record, please log in with a higher authority.");
                        authorisedX = null;
                    }
                    userDataList = null;
                }
                authorityLevelList = null;
            }
            return tableDetail;
        }
        /// <summary>
        /// Looks up a single row by EntryIDX. It returns a list so that Validate can reject any
        /// count other than one.
        /// </summary>
        public static async Task<List<PlotCoordinates>> PlotCoordinates(int EntryIDX)
        {
            var sqlReader = await MyCode.Utils.V("SELECT PlotCoordinates.EntryID, PlotCoordinates.PlotSurveyFK, PlotCoordinates.CoordNumber, PlotCoordinates.GoogleStreetName, PlotCoordinates.Lat, PlotCoordinates.Lng, PlotCoordinates.CreatedBy, PlotCoordinates.CreatedOn, PlotCoordinates.UpdatedBy, PlotCoordinates.UpdatedOn, PlotCoordinates.IsDeleted, PlotCoordinates.SysRowVersion" + " FROM PlotCoordinates" + " WHERE ENTRYID = " + EntryIDX.ToString());
            return DTO.PlotCoordinates(sqlReader);
        }
    }
}
