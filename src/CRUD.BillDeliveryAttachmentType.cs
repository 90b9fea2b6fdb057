/*
 * Reads and saves bill delivery attachment types. The read overloads differ only in the statement
 * they build for Utils.V. Some check a length, filter or column name first, and each maps the
 * reader through DTO.BillDeliveryAttachmentType. Save runs business validation and then SAVE,
 * which reloads the stored row and enforces the SysRowVersion check and an ownership check. Only
 * after that does Save call Utils.M and return its integer.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models {
  public partial class CRUD {
    #region To Get
    /// <summary>
    /// Uses the default page number and size from Utils with an empty filter.
    /// </summary>
    public static async Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType() {
      SqlDataReader DR = await Utils.V(Models.BillDeliveryAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return DTO.BillDeliveryAttachmentType(DR);
    }

    /// <summary>
    /// EntryID is formatted with the invariant culture. SAVE requires this query to return exactly
    /// one row.
    /// </summary>
    public static async Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType(int EntryID) {
      SqlDataReader DR = await Utils.V("SELECT * FROM BillDeliveryAttachmentType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
      return DTO.BillDeliveryAttachmentType(DR);
    }

    public static async Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType(string PlaceHolder) {
      // An empty PlaceHolder skips the length check; otherwise up to 150 characters pass and 151
      // throws. A null PlaceHolder throws from ToLower.
      if (PlaceHolder.ToLower() != "") {
        if (PlaceHolder.Length > 150) throw new Exception("Place-holder length is maximum 150 character");
      }
      // The placeholder text, after SingleQuotesExceptNull, is appended directly after
      // BillDeliveryAttachmentType_SELECT.
      SqlDataReader DR = await Utils.V("BillDeliveryAttachmentType_SELECT" + Utils.SingleQuotesExceptNull(PlaceHolder));
      return DTO.BillDeliveryAttachmentType(DR);
    }

    public static async Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType(string PlaceHolder, int startValue, int endValue) {
      SqlDataReader DR = await Utils.V(Models.BillDeliveryAttachmentType.ALL(PlaceHolder, startValue, endValue));
      return DTO.BillDeliveryAttachmentType(DR);
    }

    public static async Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType(string PlaceHolder, int startValue, int endValue, string WHERE) {
      // The extra clause must pass IsFilterCondition before it is appended after the ALL
      // statement.
      if (!IsFilterCondition(WHERE)) throw new Exception("Invalid filter");
      SqlDataReader DR = await Utils.V(Models.BillDeliveryAttachmentType.ALL(PlaceHolder, startValue, endValue) + WHERE);
      return DTO.BillDeliveryAttachmentType(DR);
    }

    public static async Task<List<BillDeliveryAttachmentType>> BillDeliveryAttachmentType(string PlaceHolder, string FilterColumn, int FilterValue, int startValue, int endValue) {
        // FilterColumn must pass IsColumnName, and the value is an int formatted with the
        // invariant culture. For example, "IsRequired" and 1 append " WHERE IsRequired = 1".
        if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
      SqlDataReader DR = await Utils.V(Models.BillDeliveryAttachmentType.ALL(PlaceHolder, startValue, endValue) + " WHERE " + FilterColumn + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
      return DTO.BillDeliveryAttachmentType(DR);
    }

    #endregion


    #region To Save
    public static async Task<int> Save(BillDeliveryAttachmentType D) {
      await BusinessLogic.ValidateBeforePost(D, Utils.CrudAction.Delete);

      int ResultID = 0;
      // SAVE throws on a missing row, a version mismatch or a failed ownership check, so Utils.M
      // is reached only after all three pass.
      BillDeliveryAttachmentType old = await SAVE(D);
      string SP_Name = "";
      string xID = D.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(xID)) xID = "NULL";
      SP_Name = "BillDeliveryAttachmentType_POST(" + xID;
      // The string passed to Utils.M is derived from the EntryID text, and its integer result is
      // returned unchanged.
      ResultID = await Utils.M("per_BillDeliveryAttachmentType", SP_Name.Substring(5).Replace("BillDeliveryAttachmentType_POST(", ""));

      return ResultID;
    }

    public static async Task<BillDeliveryAttachmentType> SAVE(BillDeliveryAttachmentType Data) {
      List<BillDeliveryAttachmentType> oldData = await BillDeliveryAttachmentType(Data.EntryID);
      if (oldData == null || oldData.Count != 1)
        throw new Exception("Another user deleted the BillDeliveryAttachmentType. Please reload the BillDeliveryAttachmentType Grid and add it again");

      BillDeliveryAttachmentType old = oldData[0];

      if (old.SysRowVersion != Data.SysRowVersion)
        throw new Exception("Another user update/changed the BillDeliveryAttachmentType. Please reload the data and start modification again");

      // The ownership checks apply only when UpdatedBy and the stored CreatedBy both have values
      // and differ.
      if (Data.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != Data.UpdatedBy.Value) {
        // A Config row keyed "SRC-" plus the updater's id skips every further check.
        List<Config> SRCList = await DTO.Config("SELECT * FROM Config WHERE ConfigKey = 'SRC-" + Data.UpdatedBy.Value.ToString() + "'");
        if (SRCList == null || SRCList.Count == 0) {
          // Looks for the session's user row tied to the record's creator through
          // PersonnelEntryID, using the current role from ProfileData.
          List<UserData> userList = await DTO.UserData(
              "SELECT TOP 1 * FROM UserData WHERE EntryID = "
              + Utils.GetSessionValue(Sessions.UserEntryID)
              + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
              + " AND PersonnelEntryID = " + old.CreatedBy.Value.ToString()
              + " AND " + ((int)ProfileData.CurrentRole).ToString() + " IN (SELECT " + ((int)ProfileData.CurrentRole).ToString() + ")");
          // Only an active, non-deleted user row triggers usp_Security_AR, which must return "OK"
          // in its first cell or the save is refused. No matching user row means no
          // stored-procedure check.
          if (userList != null && userList.Count > 0 && userList[0].IsActive && userList[0].IsDeleted == false) {
            DataTable dbTable = await Utils.GetDTAsync("EXEC [usp_Security_AR] @XotherUser = " + Data.UpdatedBy.Value.ToString() + ", @XtableName = 'BillDeliveryAttachmentType', @XRecPK = " + old.CreatedBy.Value.ToString());

            if (dbTable == null || dbTable.Rows.Count == 0 || Convert.ToString(dbTable.Rows[0][0]) != "OK")
            {
              throw new Exception("Sorry! You are not the owner of this BillDeliveryAttachmentType. To change this data you have to request to the Admin.");
            }
            dbTable = null;
          }
          userList = null;
        }
        SRCList = null;
      }

      // Returns the stored row, which Save receives before it calls Utils.M.
      return old;
    }

    #endregion
  }
}
