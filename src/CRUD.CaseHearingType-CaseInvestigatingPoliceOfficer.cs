/*
 * Provides the CaseHearingType reads, the check that runs before a CaseHearingType edit, and the
 * insert for CaseInvestigatingPoliceOfficer rows. Each read overload builds SQL text, awaits
 * Utils.V on it and hands the result to DTO.CaseHearingType. ExistsBeforePost_CaseHearingType
 * reloads the stored row by EntryID and compares SysRowVersion. When the editor is not the
 * creator, it also runs a chain of ownership queries before it returns the stored row.
 * CaseInvestigatingPoliceOfficer_Create validates the object, builds parallel column, value,
 * update and key strings, and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CaseHearingType
        public async static Task<List<CaseHearingType>> CaseHearingType()
        {
            return DTO.CaseHearingType(await Utils.V(ErpWeb.Services.Models.CaseHearingType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<CaseHearingType>> CaseHearingType(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the SQL gets plain digits
            // whatever the server culture is.
            return DTO.CaseHearingType(await Utils.V("SELECT * FROM dbo.CaseHearingType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<CaseHearingType>> CaseHearingType(string WhereClause)
        {
            // The literal text null, in any case, is exempt from the 250-character limit. Below,
            // both it and the empty string become 1=1, so every row is returned.
            if (WhereClause.ToLower()!="null" && WhereClause.Length>250) { throw new Exception("WhereClause max length is 250 characters");}
            return DTO.CaseHearingType(await Utils.V("SELECT * FROM dbo.CaseHearingType WHERE " + (string.IsNullOrEmpty(WhereClause) || WhereClause.ToLower() == "null" ? "1=1" : WhereClause)));
        }

        public async static Task<List<CaseHearingType>> CaseHearingType(string WhereClause, int PageSize, int PageNumber)
        {
            // The caller gives PageSize before PageNumber, but ALL takes the page number first, so
            // the two are reordered in this call.
            return DTO.CaseHearingType(await Utils.V(ErpWeb.Services.Models.CaseHearingType.ALL(WhereClause, PageNumber, PageSize)));
        }

        public async static Task<List<CaseHearingType>> CaseHearingType(string WhereClause, string FilterColumn, int FilterValue, int PageSize, int PageNumber)
        {
            // FilterColumn has to pass IsColumnName because it is pasted into the SQL as a column
            // name. FilterValue is an int joined as invariant digits; for example, column Foo with
            // value 3 appends AND Foo=3.
            if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
            return DTO.CaseHearingType(await Utils.V(ErpWeb.Services.Models.CaseHearingType.ALL(WhereClause, PageNumber, PageSize) + " AND " + FilterColumn + "=" + FilterValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<CaseHearingType>> CaseHearingType(string WhereClause, int PageSize, int PageNumber, string OrderBy)
        {
            // OrderBy is appended exactly as given, with no space or ORDER BY keyword added. It
            // has to pass IsFilterCondition, and the caller's text has to supply any leading space
            // and keyword.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.CaseHearingType(await Utils.V(ErpWeb.Services.Models.CaseHearingType.ALL(WhereClause, PageNumber, PageSize) + OrderBy));
        }

        /// <summary>
        /// Returns the stored row for obj.EntryID only when exactly one such row exists and its
        /// SysRowVersion equals the one the caller holds. A different version means the row changed
        /// since it was read, and the edit is refused with an exception.
        /// </summary>
        public async static Task<CaseHearingType> ExistsBeforePost_CaseHearingType(CaseHearingType obj)
        {
            List<CaseHearingType> dbObjs = (await CRUD.CaseHearingType(obj.EntryID));
            if (dbObjs == null || dbObjs.Count != 1) throw new Exception("O registo que está a tentar editar não foi encontrado. Do not change EntryID");
            CaseHearingType dbObj = dbObjs[0];
            if (dbObj.SysRowVersion != obj.SysRowVersion ) throw new Exception("O registo que está a tentar editar foi alterado por outro utilizador. Cancele a acção, pressione F5 e tente editar novamente. Do not change SysRowVersion");
            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A creator editing their own row, or a row with no creator, goes straight
            // to the return.
            if (obj.UpdatedBy.HasValue && dbObj.CreatedBy.HasValue && dbObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any row returned by dbo.fnMiraDebug for the editor ends the checks early and
                // allows the edit.
                List<Config> cfg = await DTO.Config("SELECT dbo.fnMiraDebug(" + obj.UpdatedBy.Value.ToString() + ") AS Msg");
                if (cfg != null && cfg.Count > 0) { return dbObj;}
                // Looks up the session user's UserData row, with "null" as the fallback text
                // passed to GetSessionValue. The hierarchy check below runs only when an active,
                // undeleted row comes back; otherwise the edit is allowed.
                List<UserData> userData = await DTO.UserData("SELECT * FROM UserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND UserFK=" + dbObj.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                if (userData != null && userData.Count>0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // garrinia_UserHierarchy is called with the editor first and the creator
                    // second. No rows, or a first cell of 0, refuses the edit.
                    DataTable dtSubordinates = await Utils.GetDTAsync("EXEC garrinia_UserHierarchy " + obj.UpdatedBy.Value.ToString() + ", " + dbObj.CreatedBy.Value.ToString(), false, "", "");
                    if (dtSubordinates==null || dtSubordinates.Rows.Count==0 || dtSubordinates.Rows[0][0].ToString()=="0") { throw new Exception("Impossível editar o registo, não foi o utilizador a criá-lo, nem tem a hierarquia necessária para o editar, contacte o administrador");}
                    dtSubordinates = null;
                }
                cfg = null;
                userData = null;
            }
            return dbObj;
        }
        #endregion

        #region CaseInvestigatingPoliceOfficer
        /// <summary>
        /// Four strings grow in step: column names, values, col=value updates, and an AND-joined
        /// key on JudicialCaseFK, IpoFK and DateStarted. Every piece starts with a separator that
        /// Substring strips at the end. For example, " AND JudicialCaseFK=12 AND IpoFK=7 AND
        /// DateStarted=..." loses its first five characters.
        /// </summary>
        public async static Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer_Create(CaseInvestigatingPoliceOfficer obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            //Create section
            string colNames = "";
            string colValues = "";
            string strValue = "";
            string whereClause = "";
            string colUpdates = "";

            strValue = ErpWeb.Services.MyCode.Utils.valNull(obj.JudicialCaseFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " AND JudicialCaseFK=" + strValue;
            colNames += ", JudicialCaseFK";
            colValues += ", " + strValue;
            colUpdates += ", JudicialCaseFK=" + strValue;

            strValue = ErpWeb.Services.MyCode.Utils.valNull(obj.IpoFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause += " AND IpoFK=" + strValue;
            colNames += ", IpoFK";
            colValues += ", " + strValue;
            colUpdates += ", IpoFK=" + strValue;

            strValue = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(obj.DateStarted));
            whereClause += " AND DateStarted=" + strValue;
            colNames += ", DateStarted";
            colValues += ", " + strValue;
            colUpdates += ", DateStarted=" + strValue;

            // DateStopped and every column after it are written but left out of whereClause.
            strValue = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(obj.DateStopped));
            colNames += ", DateStopped";
            colValues += ", " + strValue;
            colUpdates += ", DateStopped=" + strValue;

            strValue = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            colNames += ", CreatedBy";
            colValues += ", " + strValue;
            colUpdates += ", CreatedBy=" + strValue;

            strValue = ErpWeb.Services.MyCode.Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            colNames += ", CreatedOn";
            colValues += ", " + strValue;
            colUpdates += ", CreatedOn=" + strValue;

            // A new row always gets UpdatedBy and UpdatedOn as null and SysRowVersion 0, whatever
            // the object carries. Later edits compare the caller's version against this stored
            // value.
            strValue = "null";
            colNames += ", UpdatedBy";
            colValues += ", " + strValue;
            colUpdates += ", UpdatedBy=" + strValue;

            strValue = "null";
            colNames += ", UpdatedOn";
            colValues += ", " + strValue;
            colUpdates += ", UpdatedOn=" + strValue;

            strValue = "0";
            colNames += ", SysRowVersion";
            colValues += ", " + strValue;
            colUpdates += ", SysRowVersion=" + strValue;

            // Substring(2) drops the leading ", " of each list and Substring(5) the leading " AND
            // " of the key before all four go to Utils.I. The result is mapped through
            // DTO.CaseInvestigatingPoliceOfficer.
            return DTO.CaseInvestigatingPoliceOfficer(await ErpWeb.Services.MyCode.Utils.I("CaseInvestigatingPoliceOfficer", colNames.Substring(2), colValues.Substring(2), colUpdates.Substring(2), whereClause.Substring(5).Replace(", Identity", ", EntryID")));
        }
        #endregion
    }
}
