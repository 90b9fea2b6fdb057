/*
 * Creates, updates, deletes and reads case hearing appearance records, and also offers a paged,
 * ordered query over case hearings. Create turns each field into several SQL fragments, a column
 * list, a value list, an assignment list and a key condition, and hands them with a statement from
 * Sql.CaseHearingAppearance to Utils.I. Update and Delete both call EditAsync first. EditAsync
 * loads the stored row by EntryID, checks that exactly one row exists, checks that the row version
 * matches, and, when the updater differs from the creator, runs a user check. Update then sends
 * only the columns whose formatted value changed. Readers from the Utils calls are turned into
 * lists by the matching DTO method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

  public partial class CRUD
  {
    public static async Task<List<CaseHearing>> CaseHearing(string wherex, int pageNumber, int pageSize, string orderBy = "")
    {
      // orderBy is appended to the generated query exactly as given, so IsFilterCondition must
      // accept it first; otherwise the method throws before any database call.
      if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
      return DTO.CaseHearing(await Utils.V(Models.CaseHearing.ALL(wherex, pageNumber, pageSize) + orderBy));
    }

    /// <summary>
    /// Create
    /// </summary>
    public static async Task<List<CaseHearingAppearance>> CreateAsync(Models.CaseHearingAppearance y)
    {
      // Validation runs before any fragment is built, so a rejected entity never reaches the
      // database.
      await BusinessLogic.ValidateBeforePost(y, Utils.CrudAction.Create);
      
      // wxy gathers the key condition, wx1 the column names, wx3 the values and wx4 the "[col] =
      // value" assignments; wx2 holds the current formatted value. Every fragment starts with a
      // leading separator that is cut off at the end.
      string wxy = "";
      string wx1 = "";
      string wx2 = "";
      string wx3 = "";
      string wx4 = "";

      // Each field repeats the same steps: format it with valNull, then append it to the column,
      // value and assignment lists. Only CaseHearingFK and Appearance are also added to wxy, so
      // the key condition matches on that pair alone.
      wx2 = Utils.valNull(y.CaseHearingFK.ToString(CultureInfo.InvariantCulture), true);
      wx1 = wx1 + ", [CaseHearingFK]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[CaseHearingFK] = " + wx2;
      wxy += " AND a.[CaseHearingFK] = " + wx2;
      wx2 = Utils.valNull(y.Appearance.ToString(CultureInfo.InvariantCulture), true);
      wx1 = wx1 + ", [Appearance]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[Appearance] = " + wx2;
      wxy += " AND a.[Appearance] = " + wx2;
      wx2 = Utils.valNull(y.AppearanceRoleFK.ToString(CultureInfo.InvariantCulture), true);
      wx1 = wx1 + ", [AppearanceRoleFK]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[AppearanceRoleFK] = " + wx2;
      wx2 = Utils.valNull(y.OrganisationRepresented.ToString(), true);
      wx1 = wx1 + ", [OrganisationRepresented]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[OrganisationRepresented] = " + wx2;
      wx2 = Utils.valNull(y.CaseInvitationFK.ToString(), true);
      wx1 = wx1 + ", [CaseInvitationFK]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[CaseInvitationFK] = " + wx2;
      wx2 = Utils.valNull(y.CreatedBy.ToString(), true);
      wx1 = wx1 + ", [CreatedBy]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[CreatedBy] = " + wx2;
      // Dates go through Utils.ToDateString and then valNull without the second argument, unlike
      // the numeric fields, which pass true.
      wx2 = Utils.valNull(Utils.ToDateString(y.CreatedOn));
      wx1 = wx1 + ", [CreatedOn]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[CreatedOn] = " + wx2;
      // On create, UpdatedBy and UpdatedOn are always valNull(null) and IsDeleted is always "0",
      // whatever y holds.
      wx2 = Utils.valNull(null);
      wx1 = wx1 + ", [UpdatedBy]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[UpdatedBy] = " + wx2;
      wx2 = Utils.valNull(null);
      wx1 = wx1 + ", [UpdatedOn]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[UpdatedOn] = " + wx2;
      wx2 = "0";
      wx1 = wx1 + ", [IsDeleted]";
      wx3 = wx3 + ", " + wx2;
      wx4 = wx4 + ", " + "[IsDeleted] = " + wx2;


      // Substring(2) strips the leading ", " from each list, and Substring(5) strips the leading "
      // AND " from wxy. Removing "a." then turns " AND a.[CaseHearingFK] = v1 AND a.[Appearance] =
      // v2" into "[CaseHearingFK] = v1 AND [Appearance] = v2".
      return (DTO.CaseHearingAppearance(await Utils.I(Sql.CaseHearingAppearance.CreateSQ, wx1.Substring(2), wx3.Substring(2), wx4.Substring(2), wxy.Substring(5).Replace("a.", ""))));
    }

    /// <summary>
    /// Update
    /// </summary>
    public static async Task<List<CaseHearingAppearance>> UpdateAsync(Models.CaseHearingAppearance y)
    {
      await BusinessLogic.ValidateBeforePost(y, Utils.CrudAction.Edit);
      
      // If EditAsync returns without throwing, the row exists, the versions match and the user
      // check passed; the stored row it returns is the baseline for the field-by-field comparison.
      Models.CaseHearingAppearance currRecord = await EditAsync(y);

      string wx1 = "";
      string wxy = "";
      
      // The update condition uses EntryID alone.
      string currValue = Utils.valNull(y.EntryID.ToString(CultureInfo.InvariantCulture), true);
      wxy += " AND [EntryID] = " + currValue;

      currValue = Utils.valNull(y.CaseHearingFK.ToString(CultureInfo.InvariantCulture), true);
      string prevValue = Utils.valNull(currRecord.CaseHearingFK.ToString(CultureInfo.InvariantCulture), true);

      // Both sides are formatted the same way, so the strings differ only when the formatted value
      // changed, and only then is the assignment appended.
      if (currValue != prevValue) wx1 += ", " + "[CaseHearingFK] = " + currValue; 

      currValue = Utils.valNull(y.Appearance.ToString(CultureInfo.InvariantCulture), true);
      prevValue = Utils.valNull(currRecord.Appearance.ToString(CultureInfo.InvariantCulture), true);

      if (currValue != prevValue) wx1 += ", " + "[Appearance] = " + currValue; 

      currValue = Utils.valNull(y.AppearanceRoleFK.ToString(CultureInfo.InvariantCulture), true);
      prevValue = Utils.valNull(currRecord.AppearanceRoleFK.ToString(CultureInfo.InvariantCulture), true);

      if (currValue != prevValue) wx1 += ", " + "[AppearanceRoleFK] = " + currValue; 

      currValue = Utils.valNull(y.OrganisationRepresented.ToString(), true);
      prevValue = Utils.valNull(currRecord.OrganisationRepresented.ToString(), true);

      if (currValue != prevValue) wx1 += ", " + "[OrganisationRepresented] = " + currValue; 

      currValue = Utils.valNull(y.CaseInvitationFK.ToString(), true);
      prevValue = Utils.valNull(currRecord.CaseInvitationFK.ToString(), true);

      if (currValue != prevValue) wx1 += ", " + "[CaseInvitationFK] = " + currValue; 

      // CreatedBy and CreatedOn are not compared, so an update never writes them.
      currValue = Utils.valNull(y.UpdatedBy.ToString(), true);
      prevValue = Utils.valNull(currRecord.UpdatedBy.ToString(), true);

      if (currValue != prevValue) wx1 += ", " + "[UpdatedBy] = " + currValue; 

      currValue = Utils.valNull(Utils.ToDateString(y.UpdatedOn));
      prevValue = Utils.valNull(Utils.ToDateString(currRecord.UpdatedOn));

      if (currValue != prevValue) wx1 += ", " + "[UpdatedOn] = " + currValue; 

      currValue = Utils.valNull(y.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      prevValue = Utils.valNull(currRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

      if (currValue != prevValue) wx1 += ", " + "[IsDeleted] = " + currValue; 
      // When no field changed, the method returns null instead of a list and sends no statement;
      // callers must handle null.
      if (wx1 == "") return null;

      
      return DTO.CaseHearingAppearance(await Utils.K(Sql.CaseHearingAppearance.UpdateSQ, wx1.Substring(2), wxy.Substring(5).Replace("a.", "")));
    }

    /// <summary>
    /// Delete
    /// </summary>
    public static async Task<int> DeleteAsync(Models.CaseHearingAppearance y)
    {
      await BusinessLogic.ValidateBeforePost(y, Utils.CrudAction.Delete);

      string wxy = "";
      string currValue = "";
      // This call runs the existence, row version and user checks; the delete goes ahead only if
      // it returns.
      Models.CaseHearingAppearance currRecord = await EditAsync(y);
      currValue = y.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(currValue))
      {
        currValue = Utils.valNull(null);
      }

      wxy = wxy + " AND [EntryID] = " + currValue;
      
      // The condition keeps only "[EntryID] = id", and the int from Utils.M is returned as is.
      return await Utils.M(Sql.CaseHearingAppearance.DeleteSQ, wxy.Substring(5).Replace("a.", ""));
    }

    /// <summary>
    /// Edit
    /// </summary>
    public static async Task<CaseHearingAppearance> EditAsync(CaseHearingAppearance y)
    {
      // The lookup must give exactly one row; zero rows, several rows or a null list all throw
      // "Record Not Found."
      List<CaseHearingAppearance> currRecords = await CaseHearingAppearance(y.EntryID);
      if (currRecords == null || currRecords.Count != 1) throw new Exception("Record Not Found.");

      CaseHearingAppearance currRecord = currRecords[0];

      // The caller's SysRowVersion must equal the stored one, so a row changed after the caller
      // read it cannot be overwritten.
      if (currRecord.SysRowVersion != y.SysRowVersion) throw new Exception("Concurrency Version Error.");

      //checking user (For user trying to update for different user)
      if (y.UpdatedBy != null && currRecord.CreatedBy != null && currRecord.CreatedBy != y.UpdatedBy)
      {
        // This runs only when both users are set and the updater is not the creator. Any Config
        // row whose c01 equals the updater's id skips the rest of the check.
        List<Config> config = await DTO.Config("Select * from [Config] where c01= " + y.UpdatedBy.Value.ToString() + "");
        if (config == null || config.Count == 0)
        {
          // The session user is looked up by EntryID and SessionID, limited to rows found by the
          // subquery on the creator's UserEntryID with IsDeleted 0 and IsActive 1. The department
          // check below runs only when an active, non-deleted row comes back.
          List<UserData> userData = await DTO.UserData("select * From Users Where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " And SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
            + " AND EntryID IN(SELECT UserEntryID FROM Users WHERE UserEntryID = " + currRecord.CreatedBy.Value.ToString() + " AND IsDeleted = " + 0 + " AND IsActive = " + 1 + ")");
          if (userData != null && (userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted))
          {
            // This gets the distinct DepartmentPath of the updater and the creator. If both share
            // one path, there is one row; if not, there are two and only the first is checked. No
            // rows, or "0" in the first row, throws "User Not Authorized".
            DataTable dt = await Utils.GetDTAsync("select DISTINCT DepartmentPath from Users where EntryID IN (" + y.UpdatedBy.Value.ToString() + ", " + currRecord.CreatedBy.Value.ToString() + ")", false, "", "");
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("User Not Authorized");

            dt = null;
          }

          userData = null;
        }

        config = null;
      }

      return currRecord;
    }

    /// <summary>
    /// All
    /// </summary>
    public static async Task<List<CaseHearingAppearance>> CaseHearingAppearanceAll()
    {
      // Returns the first page at the default page number and page size, with an empty filter.
      return DTO.CaseHearingAppearance(await Utils.V(Models.CaseHearingAppearance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
    }

    /// <summary>
    /// CaseHearingAppearance
    /// </summary>
    public static async Task<List<CaseHearingAppearance>> CaseHearingAppearance(int entryID)
    {
      // The id is written with the invariant culture and appended to the Item query, so 42 always
      // becomes "42".
      return DTO.CaseHearingAppearance(await Utils.V(Sql.CaseHearingAppearance.Item + entryID.ToString(CultureInfo.InvariantCulture)));
    }
  }
}
