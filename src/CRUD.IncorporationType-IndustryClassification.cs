/*
 * Builds SQL text for IncorporationType reads and for IndustryClassification reads, creates,
 * updates and deletes, passes it to Utils helpers, and maps the returned readers into model lists
 * through DTO. Each write starts with BusinessLogic.ValidateBeforePost. Update and Delete then
 * load the stored row through the private GetIndustryClassification, which rejects a missing row
 * or a SysRowVersion mismatch. When the editor is not the creator and is not an admin in Config,
 * that method may also reject the change, based on UserData and an Auth lookup. Update sends only
 * the columns whose formatted value differs from the stored one.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
public partial class CRUD
{
    /// <summary>
    /// OrderBy is appended raw after the paged select, so IsFilterCondition must accept it first; a
    /// rejected value raises an exception before Utils.V is reached.
    /// </summary>
    public async static Task<List<IncorporationType>> GetIncorporationType(string SearchWhat, int StartIdx, int PageLength, string OrderBy)
    {
        if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
        SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.IncorporationType.ALL(SearchWhat, StartIdx, PageLength) + OrderBy);

        return DTO.IncorporationType(SDR);
    }

    /// <summary>
    /// Narrows the paged select from IncorporationType.ALL by appending two and-clauses directly to
    /// its text, one for the name and one for the EntryID.
    /// </summary>
    public async static Task<List<IncorporationType>> GetIncorporationType(string SearchWhat, string IncorporationTypeName, int RecordEntryID, int StartIdx, int PageLength)
    {
        string SQL;
        SQL = ErpWeb.Services.Models.IncorporationType.ALL(SearchWhat, StartIdx, PageLength);

        // A null name becomes an empty string and every single quote is doubled, so A'B is sent as
        // N'A''B'. The EntryID uses the invariant culture, so no culture-specific digits or
        // separators can appear.
        SQL = SQL + @" and IncorporationType.IncorporationTypeName = N'" + (IncorporationTypeName ?? "").Replace("'", "''") + @"' and IncorporationType.EntryID = " + RecordEntryID.ToString(CultureInfo.InvariantCulture);

        SqlDataReader SDR = await Utils.V(SQL);

        return DTO.IncorporationType(SDR);
    }

    public async static Task<List<IndustryClassification>> GetIndustryClassification()
    {
        // Uses an empty search string and the Utils default page number and size, so it returns
        // only that default page, not every row.
        SqlDataReader SDR = await Utils.V(ErpWeb.Services.Models.IndustryClassification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

        return DTO.IndustryClassification(SDR);
    }
    /// <summary>
    /// Returns a list even though a single EntryID is requested; GetIndustryClassification treats
    /// any count other than one as not found.
    /// </summary>
    public async static Task<List<IndustryClassification>> IndustryClassification(int RecordEntryID)
    {
        SqlDataReader SDR = await Utils.V("SELECT * FROM IndustryClassification WHERE EntryID = " + RecordEntryID.ToString(CultureInfo.InvariantCulture));

        return DTO.IndustryClassification(SDR);
    }


    /// <summary>
    /// Keeps four strings in step, one entry per column, each entry starting with ', '. SQL2 holds
    /// column names, SQL1 the insert values and SQL3 column=value pairs. SQL4 gets values only for
    /// ParentFK and IndustryName.
    /// </summary>
    public async static Task<List<IndustryClassification>> Create(IndustryClassification industryclassification)
    {
        await BusinessLogic.ValidateBeforePost(industryclassification, Utils.CrudAction.Create);

        string SQL1 = "";
        string SQL2 = "";
        string SQL3 = "";
        string SQL4 = "";
        string str = "";


        // ParentFK is passed to valNull with true, as the id, flag and EntryID fields are in this
        // file; text and date fields call it without that argument. The same str is appended to
        // all four strings.
        str = Utils.valNull(industryclassification.ParentFK.ToString(), true);


        SQL2 += ", ParentFK";
        SQL4 += ", " + str;

        SQL3 += ", ParentFK=" + str;

        SQL1 += ", " + str;



        str = Utils.valNull(industryclassification.IndustryName);


        SQL2 += ", IndustryName";
        SQL4 += ", " + str;

        SQL3 += ", IndustryName=" + str;

        SQL1 += ", " + str;



        // From SicCode onward, values are no longer added to SQL4, so SQL4 ends up with only the
        // ParentFK and IndustryName values.
        str = Utils.valNull(industryclassification.SicCode);

        SQL2 += ", SicCode";

        SQL3 += ", SicCode=" + str;

        SQL1 += ", " + str;



        str = Utils.valNull(industryclassification.CreatedBy.ToString(), true);

        SQL2 += ", CreatedBy";

        SQL3 += ", CreatedBy=" + str;

        SQL1 += ", " + str;



        // CreatedOn is first turned into text by Utils.ToDateString and then formatted by valNull,
        // the same two-step path Update uses for UpdatedOn.
        str = Utils.valNull(Utils.ToDateString(industryclassification.CreatedOn));

        SQL2 += ", CreatedOn";

        SQL3 += ", CreatedOn=" + str;

        SQL1 += ", " + str;



        // A new row always gets the literal null for UpdatedBy and UpdatedOn and 0 for IsDeleted,
        // whatever the incoming object holds.
        str = "null";

        SQL2 += ", UpdatedBy";

        SQL3 += ", UpdatedBy=" + str;

        SQL1 += ", " + str;



        str = "null";

        SQL2 += ", UpdatedOn";

        SQL3 += ", UpdatedOn=" + str;

        SQL1 += ", " + str;



        str = "0";

        SQL2 += ", IsDeleted";

        SQL3 += ", IsDeleted=" + str;

        SQL1 += ", " + str;

        // Substring(2) drops each string's leading ', '. SQL4 then has every 'null, ' removed, so
        // a value list reading 'null, X' reduces to 'X'.
        SqlDataReader SDR = await Utils.I("IndustryClassification", SQL2.Substring(2), SQL1.Substring(2), SQL3.Substring(2), SQL4.Substring(2).Replace("null, ", ""));

        return DTO.IndustryClassification(SDR);
    }

    /// <summary>
    /// Compares each field's formatted new value with the formatted stored value and adds only the
    /// differing ones to SQL, so unchanged columns are never rewritten. CreatedBy and CreatedOn are
    /// not compared, so this method cannot change them.
    /// </summary>
    public async static Task<List<IndustryClassification>> Update(IndustryClassification industryclassification)
    {
        await BusinessLogic.ValidateBeforePost(industryclassification, Utils.CrudAction.Edit);

        string SQL = "";
        string SQL1 = "";

        IndustryClassification oldindustryclassification = null;

        // This load must come after validation and before any comparison. It throws on a missing
        // row, a stale SysRowVersion or a refused permission, so no SQL is sent in those cases.
        oldindustryclassification = await GetIndustryClassification(industryclassification);

        string EntryID = Utils.valNull(industryclassification.EntryID.ToString(CultureInfo.InvariantCulture), true);

        // SQL1 starts with ' and ', five characters, which Substring(5) strips before the key
        // condition is passed on.
        SQL1 = SQL1 + @" and A.EntryID = " + EntryID;

        string str = "";
        string strv = "";

        str = Utils.valNull(industryclassification.ParentFK.ToString(), true);
        strv = Utils.valNull(oldindustryclassification.ParentFK.ToString(), true);

        if (str != strv)
            SQL += ", ParentFK=" + str;

        str = Utils.valNull(industryclassification.IndustryName);
        strv = Utils.valNull(oldindustryclassification.IndustryName);

        if (str != strv)
            SQL += ", IndustryName=" + str;

        str = Utils.valNull(industryclassification.SicCode);
        strv = Utils.valNull(oldindustryclassification.SicCode);

        if (str != strv)
            SQL += ", SicCode=" + str;

        str = Utils.valNull(industryclassification.UpdatedBy.ToString(), true);
        strv = Utils.valNull(oldindustryclassification.UpdatedBy.ToString(), true);

        if (str != strv)
            SQL += ", UpdatedBy=" + str;

        str = Utils.valNull(Utils.ToDateString(industryclassification.UpdatedOn));
        strv = Utils.valNull(Utils.ToDateString(oldindustryclassification.UpdatedOn));

        if (str != strv)
            SQL += ", UpdatedOn=" + str;

        str = Utils.valNull(industryclassification.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
        strv = Utils.valNull(oldindustryclassification.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

        if (str != strv)
            SQL += ", IsDeleted=" + str;

        // When no field differs, the method returns null instead of an empty list and sends
        // nothing, so callers must check for null.
        if (SQL == "")
            return null;
        else
        {
            SqlDataReader SDR = await Utils.K("IndustryClassification", SQL.Substring(2), SQL1.Substring(5).Replace("null, ", ""));

            return DTO.IndustryClassification(SDR);
        }
    }
    
    /// <summary>
    /// The stored row is loaded only so that the version and permission checks run. The integer
    /// that comes back from Utils.M is returned unchanged.
    /// </summary>
    public async static Task<int> Delete(IndustryClassification industryclassification)
    {
        await BusinessLogic.ValidateBeforePost(industryclassification, Utils.CrudAction.Delete);

        string SQL = "";

        IndustryClassification oldindustryclassification = null;

        oldindustryclassification = await GetIndustryClassification(industryclassification);

        string EntryID = industryclassification.EntryID.ToString(CultureInfo.InvariantCulture);

        if (String.IsNullOrEmpty(EntryID) == true) EntryID = "null";

        SQL += @" and A.EntryID = " + EntryID;


        int RowsAffected = await Utils.M("IndustryClassification", SQL.Substring(5).Replace("null, ", ""));

        return RowsAffected;
    }

    /// <summary>
    /// Shared guard for Update and Delete. It returns the stored row only if exactly one row
    /// matches EntryID and its SysRowVersion equals the caller's copy. If the editor has no Config
    /// admin entry, UserData for the current session and the record's creator is checked. When no
    /// such active, non-deleted UserData row exists, the guard passes without further checks.
    /// </summary>
    private async static Task<IndustryClassification> GetIndustryClassification(IndustryClassification industryclassification)
    {
        List<IndustryClassification> specificindustryclassification = null;
        specificindustryclassification = await IndustryClassification(industryclassification.EntryID);

        if (specificindustryclassification == null || specificindustryclassification.Count != 1)
            throw new Exception("Record not found.");

        IndustryClassification oldindustryclassification = specificindustryclassification[0];

        if (oldindustryclassification.SysRowVersion != industryclassification.SysRowVersion)
            throw new Exception("Record currently exists in modified state.");

        // Both ids must have values and differ for the permission branch to run. For example,
        // CreatedBy 5 with UpdatedBy 5 skips it, while UpdatedBy 7 on a row created by 5 enters
        // it.
        if ((industryclassification.UpdatedBy.HasValue && oldindustryclassification.CreatedBy.HasValue) && (oldindustryclassification.CreatedBy.Value != industryclassification.UpdatedBy.Value))
        {
            // Check if this User's Update request is being performed by a valid Admin.
            List<Config> AdminConfigList = await DTO.Config(" where A.AdminUserFK = " + industryclassification.UpdatedBy.Value.ToString());

            if (AdminConfigList == null || AdminConfigList.Count == 0)
            {
                // This User is not an Admin. Therefore check if this User has been granted Access Permissions.

                List<UserData> ud = await DTO.UserData(" where A.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and A.DataSessionID= " + Utils.GetSessionValue(Sessions.SessionID, "null") + @" and A.RefUserFK = " + oldindustryclassification.CreatedBy.Value.ToString() + @" and A.RecordStatus = 1 and A.RecordType = 1");

                if (ud != null && ud.Count > 0 && ud[0].IsActive == true && ud[0].IsDeleted == false)
                {
                    DataTable dt = await Utils.GetDTAsync("select Au.AllowUserRecordUpdate, U.ReportsTo from Auth Au, Users U where U.EntryID = " + industryclassification.UpdatedBy.Value.ToString() + @" and Au.AuthUserFk = U.AuthUserTable");

                    // Only the first cell of the first row, AllowUserRecordUpdate, decides; a null
                    // table or no rows is treated the same as '0' and refuses the update.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("Record was created by another User. Additionally this User has not been delegated access permissions to update this Record.");

                    dt = null;
                }
            }

            AdminConfigList = null;
        }

        return oldindustryclassification;
    }
}
}
