/*
 * Handles edit, delete and lookups for plot survey rows. Edit and delete first pass
 * BusinessLogic.ValidateBeforePost, then PlotSurveyCheck reloads the stored row, rejects a missing
 * row or a changed SysRowVersion, and may run permission lookups when the editor is not the
 * creator. Edit sends only changed fields to usp_PlotSurveyUpdate, keyed by EntryID, and delete
 * sends just the key to usp_PlotSurveyDelete. The read methods build SELECT text, directly or from
 * PlotSurvey.ALL, run it through Utils.V and map the reader with DTO.PlotSurvey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PlotSurvey>> PlotSurveyEdit(PlotSurvey Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Edit);
            string sql = "";
            string sqlFields = "";
            string valuesfiled;
            string curvalue;
            // Must run before the comparisons: it throws on a missing, stale or refused row, and
            // the row it returns is the baseline each field is compared against.
            var PlotSurveyrecord = await PlotSurveyCheck(Model);
            PlotSurvey NewModel = PlotSurveyrecord;
            // The key goes into sqlFields, not sql, so it is always sent as the row filter and
            // never counts as a change.
            valuesfiled = Utils.valNull(Model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlFields += ",EntryID=" + valuesfiled;

            // Each field is formatted the same way on both sides, and only a differing pair adds a
            // fragment starting with a comma to sql.
            valuesfiled = Utils.valNull(Model.PlotFK.ToString(), true);
            curvalue = Utils.valNull(NewModel.PlotFK.ToString(), true);
            if (valuesfiled != curvalue) sql += ",PlotFK=" + valuesfiled;
            
            // Dates are compared as ToDateString text, so two values that format alike count as
            // unchanged.
            valuesfiled = Utils.valNull(Utils.ToDateString(Model.SurveyDate));
            curvalue = Utils.valNull(Utils.ToDateString(NewModel.SurveyDate));
            if (valuesfiled != curvalue) sql += ",SurveyDate=" + valuesfiled;
            
            valuesfiled = Utils.valNull(Model.LandSize.ToString(), true);
            curvalue = Utils.valNull(NewModel.LandSize.ToString(), true);
            if (valuesfiled != curvalue) sql += ",LandSize=" + valuesfiled;
            
            valuesfiled = Utils.valNull(Model.LandSizeUnitFK.ToString(), true);
            curvalue = Utils.valNull(NewModel.LandSizeUnitFK.ToString(), true);
            if (valuesfiled != curvalue) sql += ",LandSizeUnitFK=" + valuesfiled;
            
            valuesfiled = Utils.valNull(Model.IsGPSComplete.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            curvalue = Utils.valNull(NewModel.IsGPSComplete.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (valuesfiled != curvalue) sql += ",IsGPSComplete=" + valuesfiled;
            
            valuesfiled = Utils.valNull(Model.UpdatedBy.ToString(), true);
            curvalue = Utils.valNull(NewModel.UpdatedBy.ToString(), true);
            if (valuesfiled != curvalue) sql += ",UpdatedBy=" + valuesfiled;
            
            valuesfiled = Utils.valNull(Utils.ToDateString(Model.UpdatedOn));
            curvalue = Utils.valNull(Utils.ToDateString(NewModel.UpdatedOn));
            if (valuesfiled != curvalue) sql += ",UpdatedOn=" + valuesfiled;
            
            valuesfiled = Utils.valNull(Model.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            curvalue = Utils.valNull(NewModel.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (valuesfiled != curvalue) sql += ",IsDeleted=" + valuesfiled;
            

            // With no changed field nothing is sent and null is returned, so callers must accept
            // null as well as a list.
            if (sql == "")
            {
                return null;
            }
            else
            {
                // If only LandSize differs, sql holds one fragment and Substring(1) drops its
                // leading comma; sqlFields, which always has the EntryID fragment, loses its comma
                // and has every other comma turned into a pipe.
                SqlDataReader reader = await Utils.K("usp_PlotSurveyUpdate"
                    , sql.Substring(1)
                    , sqlFields.Substring(1).Replace(",", "|"));
                return DTO.PlotSurvey(reader);
            }


        }
        public static async Task<int> PlotSurveyDelete(PlotSurvey Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Delete);
            string sql = "";
            // Called for its checks: a missing row, a changed SysRowVersion or a refused
            // permission throws here, before the delete runs.
            PlotSurvey NewModel = await PlotSurveyCheck(Model);
            var Key = Model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // An empty key text is sent as the literal null.
            if (string.IsNullOrEmpty(Key)) Key = "null";

            sql += ",EntryID=" + Key;
            return await Utils.M("usp_PlotSurveyDelete"
                , sql.Substring(1).Replace(",", "|")
                );
        }
        private static async Task<PlotSurvey> PlotSurveyCheck(PlotSurvey Model)
        {
            // Exactly one row must come back, so zero rows and several rows both throw the
            // not-found message.
            List<PlotSurvey> PlotSurveyList = await PlotSurvey(Model.EntryID);
            if (PlotSurveyList == null || PlotSurveyList.Count != 1) throw new Exception("PlotSurvey record not found, it may have been deleted !");
            PlotSurvey NewModel = PlotSurveyList[0];
            // The row version is checked before any permission lookup, so a stale copy fails
            // first.
            if (NewModel.SysRowVersion != Model.SysRowVersion) throw new Exception("PlotSurvey record was changed by another user, reload it and try again !");
            // Lookups run only when both ids are present and differ; if either is null, or the
            // editor created the row, the stored row is returned at once.
            if (Model.UpdatedBy.HasValue && NewModel.CreatedBy.HasValue && NewModel.CreatedBy.Value != Model.UpdatedBy.Value)
            {
                // Any non-empty result here lets the change through without the user lookups
                // below.
                List<Config> Config_Exists = await DTO.Config("usp_ConfigQuery|UserDataFK|" + Model.UpdatedBy.Value.ToString() + "|IsActive|1");
                if (Config_Exists != null && Config_Exists.Count > 0)
                {
                    return NewModel;
                }
                // The creator's user row is queried with the current session's user and session
                // ids, using the text null when a session value is missing.
                List<UserData> Users_Exists = await DTO.UserData("usp_UserDataQuery" +
                "|IsActive,IsDeleted|1,0" +
                "|UserEntryID|" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                "|SessionID|" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                "|UserDataID|" + NewModel.CreatedBy.Value.ToString() +
                "|IsAllRecords|" + 1.ToString() +
                "|IsRecursive|" + 1.ToString());

                // If that user row is missing, inactive or deleted, the Users check is skipped and
                // the stored row is returned.
                if (Users_Exists != null && Users_Exists.Count > 0 && Users_Exists[0].IsActive && !Users_Exists[0].IsDeleted)
                {
                    DataTable dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select * from " + "Users" + " where UsersID=" + Model.UpdatedBy.Value.ToString() + " and UserDataFK=" + NewModel.CreatedBy.Value.ToString() + " and " + " Flag=1", false, "", "");
                    // Refuses when the Users query gives no table, no rows, or a first column
                    // reading 0.
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0" )
                    {
                        throw new Exception("Sorry You are not authorized for this Database");
                    }
                    dataTable = null;
                }           
                Config_Exists = null;
                Users_Exists = null;
            }
            return NewModel;
        }
        public static async Task<List<PlotSurvey>> PlotSurvey(int PlotSurveyID)
        {
            SqlDataReader reader = await Utils.V("SELECT * FROM dbo.tbPlotSurvey WHERE 1=1 and PlotSurveyID = " + PlotSurveyID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PlotSurvey(reader);
        }
        public static async Task<List<PlotSurvey>> ComboPlotSurvey()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PlotSurvey.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PlotSurvey(reader);
        }
        public static async Task<List<PlotSurvey>> PlotSurveyByEntryID(string EntryID)
        {
            // The text null, in any letter case, selects rows with no EntryID; anything else must
            // parse as an Int32, and a null argument throws on ToLower. For example, NULL gives
            // EntryID IS NULL and 42 gives EntryID = 42.
            if (EntryID.ToLower() != "null" && !Int32.TryParse(EntryID, out _))
            {
                throw new Exception("Invalid EntryID");
            }
            SqlDataReader reader = await Utils.V("SELECT * FROM dbo.tbPlotSurvey WHERE 1=1 and EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID));
            return DTO.PlotSurvey(reader);
        }
        public static async Task<List<PlotSurvey>> PlotSurveyList(string Filter, int Rows, int startRowIndex)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PlotSurvey.ALL(Filter, Rows, startRowIndex));
            return DTO.PlotSurvey(reader);
        }
        public static async Task<List<PlotSurvey>> PlotSurveyByFK(string Filter, string FKName, int FKValue, int Rows, int startRowIndex)
        {
            // FKName goes into the SQL text as is, so it must pass IsColumnName first; FKValue is
            // appended after an and, formatted invariantly.
            if (!IsColumnName(FKName)) throw new ArgumentException("Invalid column name.", nameof(FKName));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PlotSurvey.ALL(Filter, Rows, startRowIndex) + " and " + FKName + " = " + FKValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.PlotSurvey(reader);
        }
        public static async Task<List<PlotSurvey>> PlotSurveyList(string Filter, int Rows, int startRowIndex, string ExtraFilter)
        {
            // ExtraFilter is appended straight after the ALL text with no separator, and only
            // after IsFilterCondition accepts it.
            if (!IsFilterCondition(ExtraFilter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.PlotSurvey.ALL(Filter, Rows, startRowIndex) + ExtraFilter);
            return DTO.PlotSurvey(reader);
        }
    }
}
