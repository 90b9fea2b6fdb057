/*
 * Creates, edits, deletes and reads DataChangeRequestAttachmentType rows. It assembles SQL
 * fragments as text, passes them to Utils.I, Utils.K, Utils.M and Utils.V, and maps each reader
 * through Models.DTO.DataChangeRequestAttachmentType. Every write first calls
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and Delete also go through
 * RetrieveOld, which reloads the row by EntryID, throws on a stale SysRowVersion and applies the
 * cross-user permission checks. Edit then uses the reloaded row to send only the named arguments
 * whose values changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Web;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public static async Task<List<DataChangeRequestAttachmentType>> Create(DataChangeRequestAttachmentType obj)
    {
      await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
      string strWhere; string strSetDefault;
      strSetDefault = "";
      string SQLParams;
      string SQLValues;
      string colNameVal;
      SQLParams = "";
      SQLValues = "";
      colNameVal = "";
      strWhere = "";
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.DataChangeRequestAttachmentTypeName);
      strWhere += " AND [DataChangeRequestAttachmentTypeName] = " + colNameVal;
      SQLParams += ", [DataChangeRequestAttachmentTypeName]";
      SQLValues += ", " + colNameVal;
      strSetDefault += ", @DataChangeRequestAttachmentTypeName = " + colNameVal;
      // IsRequired, CreatedBy and CreatedOn come from the object. The update audit columns are
      // then forced to NULL and IsDeleted to 0, so a new row never starts out as updated or
      // deleted, whatever the object carries.
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.IsRequired.ToString(CultureInfo.InvariantCulture), true);
      SQLParams += ", [IsRequired]";
      SQLValues += ", " + colNameVal;
      strSetDefault += ", @IsRequired = " + colNameVal;
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
      SQLParams += ", [CreatedBy]";
      SQLValues += ", " + colNameVal;
      strSetDefault += ", @CreatedBy = " + colNameVal;
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.CreatedOn));
      SQLParams += ", [CreatedOn]";
      SQLValues += ", " + colNameVal;
      strSetDefault += ", @CreatedOn = " + colNameVal;
      colNameVal = "NULL";
      SQLParams += ", [UpdatedBy]";
      SQLValues += ", " + colNameVal;
      strSetDefault += ", @UpdatedBy = " + colNameVal;
      colNameVal = "NULL";
      SQLParams += ", [UpdatedOn]";
      SQLValues += ", " + colNameVal;
      strSetDefault += ", @UpdatedOn = " + colNameVal;
      colNameVal = "0";
      SQLParams += ", [IsDeleted]";
      SQLValues += ", " + colNameVal;
      strSetDefault += ", @IsDeleted = " + colNameVal;
      // Each list begins with ", " or " AND ", which Substring(2) and Substring(5) strip. For
      // example, " AND [DataChangeRequestAttachmentTypeName] = 'X'" becomes
      // "[DataChangeRequestAttachmentTypeName] = 'X'". Any quoted 'NULL' left in the where text is
      // turned back into the bare keyword.
      SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I("DataChangeRequestAttachmentType", SQLParams.Substring(2), SQLValues.Substring(2), strSetDefault.Substring(2), strWhere.Substring(5).Replace("'NULL'", "NULL"));
      return Models.DTO.DataChangeRequestAttachmentType(dr);

    }
    /// <summary>
    /// Returns null when no tracked column differs from the stored row; otherwise returns the rows
    /// read back after K.
    /// </summary>
    public static async Task<List<DataChangeRequestAttachmentType>> Edit(DataChangeRequestAttachmentType obj)
    {
      await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
      string prms;
      string SQLValues;
      string colNameVal; string colNameValOld;
      SQLValues = "";
      colNameVal = "";
      colNameValOld = "";
      prms = "";
      // RetrieveOld throws before any comparison if the record is missing, stale, or not editable
      // by this user.
      DataChangeRequestAttachmentType objOld = await CRUD.RetrieveOld(obj);//Retrieve old data.
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
      // EntryID only goes into SQLValues, the text that locates the row, and never into prms, so
      // the key itself cannot be changed here.
      SQLValues += ", [EntryID] = " + colNameVal;
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.DataChangeRequestAttachmentTypeName);
        colNameValOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.DataChangeRequestAttachmentTypeName);
      // A named argument is added only for a column whose normalised new and old text differ.
      // CreatedBy and CreatedOn are never compared, so an edit never sends them.
      if (colNameVal != colNameValOld) prms += ", @DataChangeRequestAttachmentTypeName = " + colNameVal;
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      colNameValOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      if (colNameVal != colNameValOld) prms += ", @IsRequired = " + colNameVal;
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
      colNameValOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.UpdatedBy.ToString(), true);
      if (colNameVal != colNameValOld) prms += ", @UpdatedBy = " + colNameVal;
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn));
      colNameValOld = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.UpdatedOn));
      if (colNameVal != colNameValOld) prms += ", @UpdatedOn = " + colNameVal;
      colNameVal = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      colNameValOld = ErpWeb.Services.MyCode.Utils.valNull(objOld.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
      if (colNameVal != colNameValOld) prms += ", @IsDeleted = " + colNameVal;
      if (prms == "") return null;// New're identical, Ignored.
      // prms loses its leading ", ", and in the locating text any quoted 'NULL' is replaced by the
      // bare keyword.
      SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K("DataChangeRequestAttachmentType", prms.Substring(2), SQLValues.Substring(2).Replace("'NULL'", "NULL"));
      return Models.DTO.DataChangeRequestAttachmentType(dr);
    }
    /// <summary>
    /// Deletes by EntryID after validation and the RetrieveOld checks; objOld is not read
    /// afterwards, because only the checks matter here.
    /// </summary>
    public static async Task<int> Delete(DataChangeRequestAttachmentType obj)
    {
      await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
      string SQLParams;
      string SQLValues;
      DataChangeRequestAttachmentType objOld = await CRUD.RetrieveOld(obj);//Retrieve old data.
      SQLParams = "";
      SQLValues = "";
      SQLValues = obj.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(SQLValues)) SQLValues = "NULL";
      SQLParams += ", [EntryID] = " + SQLValues;
      // Substring(2) drops the leading ", ", leaving "[EntryID] = <id>" for M, whose int result is
      // returned.
      return await ErpWeb.Services.MyCode.Utils.M("DataChangeRequestAttachmentType",SQLParams.Substring(2).Replace("'NULL'", "NULL"));
    }
    /// <summary>
    /// Guard shared by Edit and Delete that returns the stored copy of the record or throws.
    /// </summary>
    private static async Task<DataChangeRequestAttachmentType> RetrieveOld(DataChangeRequestAttachmentType obj)
    {
      List<DataChangeRequestAttachmentType> lstOld = await CRUD.DataChangeRequestAttachmentType(obj.EntryID);
      // Zero rows and more than one row are both treated as a missing record.
      if (lstOld == null || lstOld.Count != 1) throw new Exception("Record does not exist or has been deleted.");
      DataChangeRequestAttachmentType objOld = lstOld[0];
      if (objOld.SysRowVersion != obj.SysRowVersion) throw new Exception("Record has been changed by another user, please reload it.");
      // The permission path runs only when both UpdatedBy and the stored CreatedBy are set and
      // differ; an updater who is the creator goes straight to the return.
      if (obj.UpdatedBy.HasValue && objOld.CreatedBy.HasValue && objOld.CreatedBy.Value != obj.UpdatedBy.Value)
      {
        // Any non-deleted Config row for the updating user is enough to allow the change.
        List<Config> lstConfig = await Models.DTO.Config(" WHERE [UserEntryID] = " + obj.UpdatedBy.Value.ToString() + " AND [IsDeleted] = 0");
        if (lstConfig != null && lstConfig.Count > 0) return objOld;
        // The session's user id and session id are read with "NULL" as the fallback. They are
        // passed together with the creator's id and a request for page 1 with a page size of 1.
        List<UserData> lstUser = await Models.DTO.UserData("@LoginUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @LoginSessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", @EntryID = " + objOld.CreatedBy.Value.ToString() + ", @pgNo = " + 1.ToString() + ", @rpp = " + 1.ToString());
        if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
        {
          // Calls dbo.CanEditRecordOf with the updater and creator ids; a null table, no row, or a
          // result of 0 throws. When the user lookup above finds no active row, this call is
          // skipped and the stored row is returned.
          DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT [dbo].[CanEditRecordOf](" + obj.UpdatedBy.Value.ToString() + ", " + objOld.CreatedBy.Value.ToString() + ")", false, "", "");
          if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to edit a record created by another user.");
        }
      }
      return objOld;
    }
    public static async Task<List<DataChangeRequestAttachmentType>> DataChangeRequestAttachmentType()
    {
      // Default listing with no where text and Utils' default page number and size.
      SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.DataChangeRequestAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
      return Models.DTO.DataChangeRequestAttachmentType(dr);
    }
    public static async Task<List<DataChangeRequestAttachmentType>> DataChangeRequestAttachmentType(int EntryID)
    {
      string strSQL;
      // Selects the column list returned by the parameterless ALL, filtered by the key.
      strSQL = "SELECT " + Models.DataChangeRequestAttachmentType.ALL() + " FROM [dbo].[DataChangeRequestAttachmentType] ";
      strSQL += " WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);
      SqlDataReader dr = await Utils.V(strSQL);
      return Models.DTO.DataChangeRequestAttachmentType(dr);
    }
    public static async Task<List<DataChangeRequestAttachmentType>> DataChangeRequestAttachmentType(string Name)
    {
        // Names over 150 characters are rejected, and the literal "null" in any casing produces an
        // IS NULL test instead. For example, "NULL" gives WHERE Name IS NULL, while "Doc" gives
        // WHERE Name = followed by the SingleQuotesExceptNull form of Doc.
        if (Name.ToLower() != "null" && Name.Length > 150) { throw new Exception("Name Must be less than or equal 150 Chars"); };
        string strSQL; strSQL = "SELECT " + Models.DataChangeRequestAttachmentType.ALL() + " FROM [dbo].[DataChangeRequestAttachmentType] WHERE Name" + (Name.ToLower() == "null" ? " IS NULL" : " = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Name));
      SqlDataReader dr = await Utils.V(strSQL);
      return Models.DTO.DataChangeRequestAttachmentType(dr);
    }
    public static async Task<List<DataChangeRequestAttachmentType>> DataChangeRequestAttachmentType(string Where, int pgNo, int rpp)
    {
      // Passes the where text and paging straight to ALL.
      SqlDataReader dr = await Utils.V(Models.DataChangeRequestAttachmentType.ALL(Where, pgNo, rpp));
      return Models.DTO.DataChangeRequestAttachmentType(dr);
    }
  }
}
