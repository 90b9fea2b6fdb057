/*
 * Saves and reads TruckRouting rows, and creates, updates and deletes TypeOfConfidentialReport
 * rows. The TruckRouting Save checks its four string arguments and then calls a stored procedure;
 * the read methods extend TruckRouting.ALL's text and map with DTO.TruckRouting. Every
 * TypeOfConfidentialReport write validates through BusinessLogic first. Save_Update and SaveDelete
 * then call GetExisting, which reloads the row, requires a matching SysRowVersion and runs the
 * cross-user procedures before K or M is called, and Save_Update sends only the changed columns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Each string must be "null" in any casing or parse as its type. The original strings, not
        /// the parsed values, go into the procedure call, with only the date wrapped by
        /// SingleQuotesExceptNull and a literal 1 as the fifth argument. DateTime.TryParse uses the
        /// current culture, so which date formats pass depends on the server's culture.
        /// </summary>
        public static async Task<List<TruckRouting>> Save(string EntryID_str, string LocationID_str, string RouteDateTime_str, string RoutingTypeID_str)
        {
            if (EntryID_str.ToLower() != "null" && !int.TryParse(EntryID_str, out int EntryID))
            {
                throw (new Exception("EntryID Not Valid"));
            };
            if (LocationID_str.ToLower() != "null" && !int.TryParse(LocationID_str, out int LocationID))
            {
                throw (new Exception("LocationID Not Valid"));
            };
            if (RouteDateTime_str.ToLower() != "null" && !DateTime.TryParse(RouteDateTime_str, out DateTime RouteDateTime))
            {
                throw (new Exception("RouteDateTime Not Valid"));
            };
            if (RoutingTypeID_str.ToLower() != "null" && !int.TryParse(RoutingTypeID_str, out int RoutingTypeID))
            {
                throw (new Exception("RoutingTypeID Not Valid"));
            };

            var x = await Utils.V("sp_TruckRouting_Save_S4 "
                + EntryID_str + ","
                + LocationID_str + ","
                + Utils.SingleQuotesExceptNull(RouteDateTime_str) + ","
                + RoutingTypeID_str + ",1");
            return DTO.TruckRouting(x);
        }
        /// <summary>
        /// With no arguments, the user is "null" and the location and truck are 0.
        /// </summary>
        public static async Task<List<TruckRouting>> TruckRouting(string UserID_str_ = "null", int FK_LocationID = 0, int FK_TruckID = 0)
        {
            var x = await Utils.V(Models.TruckRouting.ALL(UserID_str_, FK_LocationID, FK_TruckID));
            return DTO.TruckRouting(x);
        }
        /// <summary>
        /// FieldName is checked by IsColumnName before any query runs; the department id is
        /// appended as the compared value, formatted with the invariant culture.
        /// </summary>
        public static async Task<List<TruckRouting>> DashboardTruckTripsByDestination_S4(string UserID_str_, string FieldName, int ccppDepartmentsEntryId, int FK_LocationID, int FK_TruckID)
        {
            var n = Models.TruckRouting.ALL(UserID_str_, FK_LocationID, FK_TruckID);
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            n = n + " AND " + FieldName + " = " + ccppDepartmentsEntryId.ToString(CultureInfo.InvariantCulture);
            var x = await Utils.V(n);
            return DTO.TruckRouting(x);
        }
        /// <summary>
        /// WhereClause is appended to ALL's text with no separator.
        /// </summary>
        public static async Task<List<TruckRouting>> OplTruckStatus_S4(string UserID_str_, int FK_LocationID, int FK_TruckID, string WhereClause)
        {
            var n = Models.TruckRouting.ALL(UserID_str_, FK_LocationID, FK_TruckID);
            n = n + WhereClause;

            var x = await Utils.V(n);
            return DTO.TruckRouting(x);
        }

        /// <summary>
        /// Inserts a report type through I. TableName collects the bracketed column list, and only
        /// TypeOfConfidentialReportName goes into the match condition. UpdatedBy and UpdatedOn
        /// start as null and IsDeleted as 0 on every insert. Substring(2) and Substring(5) strip
        /// the leading separators, and the Replace turns each N' in the condition into a plain
        /// quote.
        /// </summary>
        public static async Task<List<TypeOfConfidentialReport>> Save(TypeOfConfidentialReport Typeofconfidentialreport)
        {
            await BusinessLogic.ValidateBeforePost(Typeofconfidentialreport, MyCode.Utils.CrudAction.Create);

            string TableName = "", WhereClause = "", FieldValue = "", FieldNamesVal2 = "", FieldNamesNameVal = "";
            //'................... TypeOfConfidentialReportName ...................
            FieldValue = MyCode.Utils.valNull(Typeofconfidentialreport.TypeOfConfidentialReportName);
            WhereClause = WhereClause + " AND TypeOfConfidentialReportName=" + FieldValue;
            FieldNamesVal2 = FieldNamesVal2 + ", " + FieldValue;
            TableName += ", [TypeOfConfidentialReportName]";
            FieldNamesNameVal = FieldNamesNameVal + ", [TypeOfConfidentialReportName]=" + FieldValue;
            //'................... CreatedBy ...................
            FieldValue = MyCode.Utils.valNull(Typeofconfidentialreport.CreatedBy.ToString(), true);
            FieldNamesVal2 = FieldNamesVal2 + ", " + FieldValue;
            TableName += ", [CreatedBy]";
            FieldNamesNameVal = FieldNamesNameVal + ", [CreatedBy]=" + FieldValue;
            //'................... CreatedOn ...................
            FieldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Typeofconfidentialreport.CreatedOn));
            FieldNamesVal2 = FieldNamesVal2 + ", " + FieldValue;
            TableName += ", [CreatedOn]";
            FieldNamesNameVal = FieldNamesNameVal + ", [CreatedOn]=" + FieldValue;
            //'................... UpdatedBy ...................
            FieldValue = "null";
            FieldNamesVal2 = FieldNamesVal2 + ", " + FieldValue;
            TableName += ", [UpdatedBy]";
            FieldNamesNameVal = FieldNamesNameVal + ", [UpdatedBy]=" + FieldValue;
            //'................... UpdatedOn ...................
            FieldValue = "null";
            FieldNamesVal2 = FieldNamesVal2 + ", " + FieldValue;
            TableName += ", [UpdatedOn]";
            FieldNamesNameVal = FieldNamesNameVal + ", [UpdatedOn]=" + FieldValue;
            //'................... IsDeleted ...................
            FieldValue = "0";
            FieldNamesVal2 = FieldNamesVal2 + ", " + FieldValue;
            TableName += ", [IsDeleted]";
            FieldNamesNameVal = FieldNamesNameVal + ", [IsDeleted]=" + FieldValue;
            var x = await Utils.I(
                         "tbTypeOfConfidentialReport",
                        TableName.Substring(2),
                        FieldNamesVal2.Substring(2),
                        FieldNamesNameVal.Substring(2),
                        WhereClause.Substring(5).Replace("N'", "'"));

            return DTO.TypeOfConfidentialReport(x);
        }
        /// <summary>
        /// Only TypeOfConfidentialReportName, UpdatedBy, UpdatedOn and IsDeleted are compared, each
        /// rendered by valNull on both sides and compared as text. Returns null without writing
        /// when nothing differs.
        /// </summary>
        public static async Task<List<TypeOfConfidentialReport>> Save_Update(TypeOfConfidentialReport Typeofconfidentialreport)
        {
            await BusinessLogic.ValidateBeforePost(Typeofconfidentialreport, MyCode.Utils.CrudAction.Edit);

            // Throws before any SQL is built if the row is gone, the version differs or the
            // cross-user check fails.
            var OldTypeofconfidentialreport = await GetExisting(Typeofconfidentialreport);

            string WhereClause = "", FieldsStr = "", v, p;
            //'................... EntryID ...................
            v = MyCode.Utils.valNull(Typeofconfidentialreport.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + " AND EntryID=" + v;
            //'................... TypeOfConfidentialReportName ...................
            v = MyCode.Utils.valNull(Typeofconfidentialreport.TypeOfConfidentialReportName);
            p = MyCode.Utils.valNull(OldTypeofconfidentialreport.TypeOfConfidentialReportName);
            if (v != p) FieldsStr = FieldsStr + ", [TypeOfConfidentialReportName]=" + v;
            //'................... UpdatedBy ...................
            v = MyCode.Utils.valNull(Typeofconfidentialreport.UpdatedBy.ToString(), true);
            p = MyCode.Utils.valNull(OldTypeofconfidentialreport.UpdatedBy.ToString(), true);
            if (v != p) FieldsStr = FieldsStr + ", [UpdatedBy]=" + v;
            //'................... UpdatedOn ...................
            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Typeofconfidentialreport.UpdatedOn));
            p = MyCode.Utils.valNull(MyCode.Utils.ToDateString(OldTypeofconfidentialreport.UpdatedOn));
            if (v != p) FieldsStr = FieldsStr + ", [UpdatedOn]=" + v;
            //'................... IsDeleted ...................
            v = MyCode.Utils.valNull(Typeofconfidentialreport.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            p = MyCode.Utils.valNull(OldTypeofconfidentialreport.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != p) FieldsStr = FieldsStr + ", [IsDeleted]=" + v;
            if (FieldsStr == "") return null;
            var x = await Utils.K(

                           "tbTypeOfConfidentialReport",
                           FieldsStr.Substring(2),
                           WhereClause.Substring(5).Replace("N'", "'"));

            return DTO.TypeOfConfidentialReport(x);
        }
        /// <summary>
        /// Deletes by EntryID after Delete validation and the GetExisting checks, which are called
        /// only for their throws, and returns M's integer result.
        /// </summary>
        public static async Task<int> SaveDelete(TypeOfConfidentialReport Typeofconfidentialreport)
        {
            await BusinessLogic.ValidateBeforePost(Typeofconfidentialreport, MyCode.Utils.CrudAction.Delete);

            await GetExisting(Typeofconfidentialreport);

            string WhereClause, v;
            //'................... EntryID ...................
            v = Typeofconfidentialreport.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(v))
            {
                v = "null";
            }
            WhereClause = " AND EntryID=" + v;
            int x = await Utils.M(
                "tbTypeOfConfidentialReport",
                  WhereClause.Substring(5).Replace("N'", "'"));
            return x;
        }
        /// <summary>
        /// Shared guard for Save_Update and SaveDelete that returns the stored row. The cross-user
        /// branch runs only when UpdatedBy and CreatedBy both have values and differ. A non-empty
        /// sp_Config_S result for the editor allows the edit. Otherwise, if sp_UserData_S returns
        /// an active, non-deleted first user, sp_UserCanEditRecordsOf decides: a null table, no
        /// rows or a first cell of "0" throws. For editor 5 and creator 9, a "1" answer returns the
        /// row and a "0" answer throws.
        /// </summary>
        private static async Task<TypeOfConfidentialReport> GetExisting(TypeOfConfidentialReport Typeofconfidentialreport)
        {
            var Found = await TypeOfConfidentialReport(Typeofconfidentialreport.EntryID);
            if (Found == null || Found.Count != 1) throw (new Exception("Record Not Found"));
            var OldTypeofconfidentialreport = Found[0];
            if (!(OldTypeofconfidentialreport.SysRowVersion == Typeofconfidentialreport.SysRowVersion))
                throw (new Exception("Record was changed by another user"));

            if (Typeofconfidentialreport.UpdatedBy.HasValue && OldTypeofconfidentialreport.CreatedBy.HasValue
                && OldTypeofconfidentialreport.CreatedBy.Value != Typeofconfidentialreport.UpdatedBy.Value)
            {
                var Configs = await DTO.Config("sp_Config_S " + Typeofconfidentialreport.UpdatedBy.Value.ToString() + ",1");
                if (Configs != null && Configs.Count > 0) return OldTypeofconfidentialreport;

                // The session values are wrapped in single quotes, with "null" as the fallback
                // text, and are followed by the creator id and two literal 1s.
                var Users = await DTO.UserData("sp_UserData_S '"
                    + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "','"
                    + Utils.GetSessionValue(Sessions.SessionID, "null") + "',"
                    + OldTypeofconfidentialreport.CreatedBy.Value.ToString() + ","
                    + 1.ToString() + ","
                    + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("sp_UserCanEditRecordsOf "
                        + Typeofconfidentialreport.UpdatedBy.Value.ToString() + ", "
                        + OldTypeofconfidentialreport.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw (new Exception("You are not allowed to edit records of another user"));
                    }
                }
            }
            return OldTypeofconfidentialreport;
        }


        public static async Task<List<TypeOfConfidentialReport>> TypeOfConfidentialReport(int EntryID)
        {
            return DTO.TypeOfConfidentialReport(await Utils.V("SELECT * FROM [dbo].[tbTypeOfConfidentialReport] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
