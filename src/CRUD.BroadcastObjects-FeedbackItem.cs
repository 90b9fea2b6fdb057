/*
 * Loads BroadcastObjects rows in several ways and checks a BroadcastObjects edit for row version
 * and permission. It also inserts and updates FeedbackItem rows. The read overloads each build one
 * SQL string, pass it to Utils.V and map the reader with DTO.BroadcastObjects. The check overload
 * loads the stored row through the EntryID overload, compares SysRowVersion and, when updater and
 * creator differ, runs Config, UserData and rights queries. The FeedbackItem methods validate
 * first, then build SQL fragments for Utils.I and Utils.K.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region BroadcastObjects
        public static async Task<BroadcastObjects> BroadcastObjects(BroadcastObjects C)
        {
            // The checks run in a fixed order: existence, then version, then permission. A missing
            // or duplicated row throws "Incorrect input!" before any version compare.
            List<BroadcastObjects> record = await BroadcastObjects(C.EntryID);
            if (record is null || record.Count != 1)
                throw new Exception("Incorrect input!");
            BroadcastObjects A = record[0];
            //Version
            if (A.SysRowVersion != C.SysRowVersion)
                throw new Exception("Record has been changed!");
            //Security
            if (C.UpdatedBy != null && A.CreatedBy != null && A.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> ConfigRecord = await DTO.Config("SELECT * FROM Config WHERE EntryName = " + C.UpdatedBy.Value.ToString() + " ");
                // Any returned Config row ends the check, and the stored record is returned
                // without the user or rights queries.
                if (ConfigRecord is null || ConfigRecord.Count == 0)
                {
                    // The query reads the creator's UserData, joined to the session user and
                    // session taken from session values, with "null" passed as the second
                    // GetSessionValue argument. It keeps rows only while that session user is
                    // active and not deleted.
                    List<UserData> UserDataRecord = await DTO.UserData(@"select UD.* from UserData UD JOIN Users as U ON UD.UserEntryID = U.EntryID
                LEFT JOIN Users as UE ON UD.UpdatedBy = UE.EntryID
                LEFT JOIN Users as UC ON UD.CreatedBy = UC.EntryID
                LEFT JOIN Users as UU ON UD.DeletedBy = UU.EntryID
                    JOIN Users as UA ON UA.EntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @"
                    JOIN UserSessions SE ON SE.UserEntryID = UA.EntryID AND SE.EntryID= " + Utils.GetSessionValue(Sessions.SessionID, "null") + @"
                WHERE U.EntryID = " + A.CreatedBy.Value.ToString() + @"
                    AND UA.IsActive = " + 1.ToString() + @" AND UA.IsDeleted = " + 0.ToString());
                    // The rights query runs only if the creator's data exists, is active and is
                    // not deleted. Otherwise the record is returned without it.
                    if (UserDataRecord != null && UserDataRecord.Count > 0 && UserDataRecord[0].IsActive && !UserDataRecord[0].IsDeleted)
                    {
                        DataTable UserNMApp = await Utils.GetDTAsync(@"SELECT UR.EntryID FROM  UserDataRights A
                    JOIN UserDataRights UR ON UR.EntryID= A.EntryID AND UR.UserRole = 1
                    WHERE A.UserGroup IN (" + C.UpdatedBy.Value.ToString() + ", " + A.CreatedBy.Value.ToString() + @")");
                        // The check fails when there are no rows, or when the first cell of the
                        // first row reads "0".
                        if (UserNMApp is null || UserNMApp.Rows.Count == 0 || UserNMApp.Rows[0][0].ToString() == "0")
                            throw new Exception("Not authorised!");
                    }
                }
            }
            return A;
        }

        public static async Task<List<BroadcastObjects>> BroadcastObjects()
        {
            // Reads with an empty filter and the default page number and size.
            return DTO.BroadcastObjects(await Utils.V(ErpWeb.Services.Models.BroadcastObjects.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BroadcastObjects>> BroadcastObjects(int EntryID)
        {
            // The id is written in invariant culture, so 42 gives "SELECT * FROM BroadcastObjects
            // WHERE EntryID = 42". The check overload above relies on this read.
            return DTO.BroadcastObjects(await Utils.V("SELECT * FROM BroadcastObjects WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BroadcastObjects>> BroadcastObjects(string EntryID, string SearchValue, string Filter, string Orderby, string Skip, string Top)
        {
            int MyVariableName;
            // Each argument must be the word "null" in any case or parse as an int, or an
            // exception naming it is thrown. A null string throws at ToLower.
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out MyVariableName))
                throw new Exception("EntryID is invalid!");
            if (SearchValue.ToLower() != "null" && !int.TryParse(SearchValue, out MyVariableName))
                throw new Exception("SearchValue is invalid!");
            if (Filter.ToLower() != "null" && !int.TryParse(Filter, out MyVariableName))
                throw new Exception("Filter is invalid!");
            if (Orderby.ToLower() != "null" && !int.TryParse(Orderby, out MyVariableName))
                throw new Exception("Orderby is invalid!");
            if (Skip.ToLower() != "null" && !int.TryParse(Skip, out MyVariableName))
                throw new Exception("Skip is invalid!");
            if (Top.ToLower() != "null" && !int.TryParse(Top, out MyVariableName))
                throw new Exception("Top is invalid!");
            // The checked texts are spliced in as given. EntryID "5", SearchValue "3", Filter
            // "null", Orderby "1", Skip "0" and Top "10" give "...WHERE EntryID = 5 OR ([Name]
            // LIKE N'%3%') OR EntryID = null ORDER by 1 DESC OFFSET 0 ROWS FETCH NEXT 10 ROWS
            // ONLY". The "= null" term matches no row.
            return DTO.BroadcastObjects(await Utils.V("SELECT * FROM BroadcastObjects WHERE EntryID = " + EntryID + @" OR ([Name] LIKE N'%" + SearchValue + @"%') OR EntryID = " + Filter + @" ORDER by " + Orderby + @" DESC OFFSET " + Skip + @" ROWS FETCH NEXT " + Top + @" ROWS ONLY "));
        }

        public static async Task<List<BroadcastObjects>> BroadcastObjects(string Filter, int Page, int PageSize)
        {
            return DTO.BroadcastObjects(await Utils.V(ErpWeb.Services.Models.BroadcastObjects.ALL(Filter, Page, PageSize)));
        }

        public static async Task<List<BroadcastObjects>> BroadcastObjects(string Filter, string FieldName, int FieldValue, int Page, int PageSize)
        {
            // FieldName must pass IsColumnName, and FieldValue is written in invariant culture.
            // For example, "Status" with 3 appends " AND Status = 3".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.BroadcastObjects(await Utils.V(ErpWeb.Services.Models.BroadcastObjects.ALL(Filter, Page, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BroadcastObjects>> BroadcastObjects(string Filter, int Page, int PageSize, string Orderby)
        {
            // Orderby must pass IsFilterCondition, because it is appended directly after ALL's
            // text.
            if (!IsFilterCondition(Orderby)) throw new Exception("Invalid filter");
            return DTO.BroadcastObjects(await Utils.V(ErpWeb.Services.Models.BroadcastObjects.ALL(Filter, Page, PageSize) + Orderby));
        }
        #endregion

        #region FeedbackItem

        /// <summary>
        /// Insert the record to Database 
        /// </summary>
        /// <param name="C"></param>
        /// <returns></returns>
        public static async Task<List<FeedbackItem>> Add(FeedbackItem C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string ColumnsName = "", Values = "", FI;
            string FeedbackItemVAL = "", FeedbackItemCOL = "";
            // FeedbackItemName feeds the value list, the column list, the condition and the
            // "[Name]=value" pairs. It is the only field that enters the condition.
            FI = Utils.valNull(C.FeedbackItemName);
            FeedbackItemVAL = FeedbackItemVAL + @", " + FI;
            FeedbackItemCOL = FeedbackItemCOL + @",FeedbackItemName";
            ColumnsName = ColumnsName + @" AND [FeedbackItemName] = " + FI;
            Values = Values + @",[FeedbackItemName]=" + FI;
            FI = Utils.valNull(C.CreatedBy.ToString(), true);
            FeedbackItemVAL = FeedbackItemVAL + @", " + FI;
            FeedbackItemCOL = FeedbackItemCOL + @",CreatedBy";
            Values = Values + @",[CreatedBy]=" + FI;
            FI = Utils.valNull(C.CreatedOn.ToDateString());
            FeedbackItemVAL = FeedbackItemVAL + @", " + FI;
            FeedbackItemCOL = FeedbackItemCOL + @",CreatedOn";
            Values = Values + @",[CreatedOn]=" + FI;
            // UpdatedBy and UpdatedOn are inserted as SQL null and IsDeleted as 0, whatever the
            // record holds.
            FI = "null";
            FeedbackItemVAL = FeedbackItemVAL + @", " + FI;
            FeedbackItemCOL = FeedbackItemCOL + @",UpdatedBy";
            Values = Values + @",[UpdatedBy]=" + FI;
            FI = "null";
            FeedbackItemVAL = FeedbackItemVAL + @", " + FI;
            FeedbackItemCOL = FeedbackItemCOL + @",UpdatedOn";
            Values = Values + @",[UpdatedOn]=" + FI;
            FI = "0";
            FeedbackItemVAL = FeedbackItemVAL + @", " + FI;
            FeedbackItemCOL = FeedbackItemCOL + @",IsDeleted";
            Values = Values + @",[IsDeleted]=" + FI;
            // The prefixes differ, so the cuts differ too. Columns and pairs start with "," and
            // lose one character, values start with ", " and lose two, and the condition starts
            // with " AND " and loses five.
            List<FeedbackItem> record = DTO.FeedbackItem(await Utils.I("FeedbackItem", FeedbackItemCOL.Substring(1), FeedbackItemVAL.Substring(2), Values.Substring(1), ColumnsName.Substring(5).Replace(@",SRV", @",SysRowVersion")));
            return record;

        }

        /// <summary>
        /// Update the record to Database 
        /// </summary>
        /// <param name="C"></param>
        /// <returns></returns>
        public static async Task<List<FeedbackItem>> Edit(FeedbackItem C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string Values = "", ColumnsName = "", FI = "", FeedbackItemVAL = "";

            // A, the result of CheckFeedbackItem, is the baseline each editable field is compared
            // against.
            FeedbackItem A = await CRUD.CheckFeedbackItem(C);

            FI = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The update condition holds only the EntryID match.
            ColumnsName = ColumnsName + @" AND [EntryID] = " + FI;

            FI = Utils.valNull(C.FeedbackItemName);
            FeedbackItemVAL = Utils.valNull(A.FeedbackItemName);
            // Both sides pass through the same valNull formatting, so a field is sent only when
            // its formatted text differs.
            if (FI != FeedbackItemVAL)
                Values = Values + @",[FeedbackItemName]=" + FI;
            FI = Utils.valNull(C.UpdatedBy.ToString(), true);
            FeedbackItemVAL = Utils.valNull(A.UpdatedBy.ToString(), true);
            if (FI != FeedbackItemVAL)
                Values = Values + @",[UpdatedBy]=" + FI;
            FI = Utils.valNull(C.UpdatedOn.ToDateString());
            FeedbackItemVAL = Utils.valNull(A.UpdatedOn.ToDateString());
            if (FI != FeedbackItemVAL)
                Values = Values + @",[UpdatedOn]=" + FI;
            FI = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FeedbackItemVAL = Utils.valNull(A.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FI != FeedbackItemVAL)
                Values = Values + @",[IsDeleted]=" + FI;
            // With no changed field, Utils.K is not called and the caller gets null.
            if (Values == "")
                return null;
            List<FeedbackItem> record = DTO.FeedbackItem(await Utils.K("FeedbackItem", Values.Substring(1), ColumnsName.Substring(5).Replace(@",SRV", @",SysRowVersion")));

            return record;

        }
        #endregion
    }
}
