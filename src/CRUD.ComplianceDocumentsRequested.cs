using ErpWeb.Services.MyCode;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class CRUD
  {
    public static async Task<List<ComplianceDocumentsRequested>> UpdateComplianceDocumentsRequested(ComplianceDocumentsRequested complianceDocumentsRequested)
    {
      await BusinessLogic.ValidateBeforePost(complianceDocumentsRequested, Utils.CrudAction.Edit);
      string columns = "", 
      values = "",
      newValue = "",
      oldValue = "";
      ComplianceDocumentsRequested oldComplianceDocumentsRequested = await SaveComplianceDocumentsRequested(complianceDocumentsRequested);
      newValue = MyCode.Utils.valNull(complianceDocumentsRequested.EntryID.ToString(CultureInfo.InvariantCulture), true);
      values = values + global::A.OTWB.B(1492638) + newValue;

      newValue = MyCode.Utils.valNull(complianceDocumentsRequested.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(oldComplianceDocumentsRequested.ComplianceVisitFK.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1639317) + newValue;

      newValue = MyCode.Utils.valNull(complianceDocumentsRequested.DocumentName);
      oldValue = MyCode.Utils.valNull(oldComplianceDocumentsRequested.DocumentName);
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1639432) + newValue;

      newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(complianceDocumentsRequested.DateRequested));
      oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldComplianceDocumentsRequested.DateRequested));
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1639498) + newValue;

      newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(complianceDocumentsRequested.DateProvided));
      oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldComplianceDocumentsRequested.DateProvided));
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1639564) + newValue;

      newValue = MyCode.Utils.valNull(complianceDocumentsRequested.ComplianceVisitAttachmentFK.ToString(), true);
      oldValue = MyCode.Utils.valNull(oldComplianceDocumentsRequested.ComplianceVisitAttachmentFK.ToString(), true);
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1639658) + newValue;

      newValue = MyCode.Utils.valNull(complianceDocumentsRequested.UpdatedBy.ToString(), true);
      oldValue = MyCode.Utils.valNull(oldComplianceDocumentsRequested.UpdatedBy.ToString(), true);
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1492412) + newValue;

      newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(complianceDocumentsRequested.UpdatedOn));
      oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldComplianceDocumentsRequested.UpdatedOn));
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1492464) + newValue;

      newValue = MyCode.Utils.valNull(complianceDocumentsRequested.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      oldValue = MyCode.Utils.valNull(oldComplianceDocumentsRequested.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
      if (newValue != oldValue) columns = columns + global::A.OTWB.B(1492516) + newValue;

      if (columns == "")
      return null;

      SqlDataReader dr = await MyCode.Utils.K(global::A.OTWB.B(1639723), columns.Substring(2)
      , values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))
      );
      return DTO.ComplianceDocumentsRequested(dr);
    }

    public static async Task<int> DeleteComplianceDocumentsRequested(ComplianceDocumentsRequested complianceDocumentsRequested)
    {
      await BusinessLogic.ValidateBeforePost(complianceDocumentsRequested, Utils.CrudAction.Delete);
      string values = "", 
      strEntryID = "";
      ComplianceDocumentsRequested oldComplianceDocumentsRequested = await SaveComplianceDocumentsRequested(complianceDocumentsRequested);
      strEntryID = complianceDocumentsRequested.EntryID.ToString(CultureInfo.InvariantCulture);
      if (string.IsNullOrEmpty(strEntryID)) strEntryID = global::A.OTWB.B(1525);
      values = values + global::A.OTWB.B(1492638) + strEntryID;
      return await Utils.M(global::A.OTWB.B(1639723), values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
    }

    private static async Task<ComplianceDocumentsRequested> SaveComplianceDocumentsRequested(ComplianceDocumentsRequested complianceDocumentsRequested)
    {
      List<ComplianceDocumentsRequested> lstOldComplianceDocumentsRequested = await CRUD.ComplianceDocumentsRequested(complianceDocumentsRequested.EntryID);
      if (lstOldComplianceDocumentsRequested == null || lstOldComplianceDocumentsRequested.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

      ComplianceDocumentsRequested oldComplianceDocumentsRequested = lstOldComplianceDocumentsRequested[0];
      if (oldComplianceDocumentsRequested.SysRowVersion != complianceDocumentsRequested.SysRowVersion)
      throw new Exception(global::A.OTWB.B(1492740));
      if (complianceDocumentsRequested.UpdatedBy != null 
      && oldComplianceDocumentsRequested.CreatedBy != null
      && oldComplianceDocumentsRequested.CreatedBy.Value != complianceDocumentsRequested.UpdatedBy.Value)
      {
        List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533)
        + complianceDocumentsRequested.UpdatedBy.Value + global::A.OTWB.B(14705));
        if (lstConfig != null && lstConfig.Count > 0)
        return oldComplianceDocumentsRequested;
        List<UserData> lstUserTo = await DTO.UserData(global::A.OTWB.B(393123)
        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oldComplianceDocumentsRequested.CreatedBy.Value
        + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
        if (lstUserTo == null || lstUserTo.Count <= 0 || !lstUserTo[0].IsActive || lstUserTo[0].IsDeleted)
        return oldComplianceDocumentsRequested;
        var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + complianceDocumentsRequested.UpdatedBy.Value
        + global::A.OTWB.B(2226) + oldComplianceDocumentsRequested.CreatedBy.Value + global::A.OTWB.B(1492969));
        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
        {
          throw new Exception(global::A.OTWB.B(1492988));
        }
        
      }
      return oldComplianceDocumentsRequested; 
    }

 
    #region SELECT ...
    // NOTE: Do not edit/delete the following build commands:
    //B: SelectOneDAO
    public static async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequested(int entryID)
    
    {
      SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(1639792)
      + entryID.ToString(CultureInfo.InvariantCulture));
      return DTO.ComplianceDocumentsRequested(dr);
    }

    //B: SelectDAOFilterLikeBeginning
    public static async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequestedFK(string strFilter, string strFKName, int fkValue, int pageIndex, int pageLength)
    
    {
        if (!IsColumnName(strFKName)) throw new ArgumentException("Invalid column name.", nameof(strFKName));
      SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.ComplianceDocumentsRequested.ALL(strFilter, pageIndex, pageLength)
      + global::A.OTWB.B(1493668) + strFKName + global::A.OTWB.B(1493675) + fkValue.ToString(CultureInfo.InvariantCulture));
      return DTO.ComplianceDocumentsRequested(dr);
    }

    //B: SelectAllDAO
    public static async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequested(string strFilterBegining, string strFilterContains)
    
    {
      int itemID;
      if ((strFilterBegining.ToLower() != global::A.OTWB.B(1525)) && (!int.TryParse(strFilterBegining, out itemID)))
      throw new Exception(global::A.OTWB.B(1639936));
      if (strFilterContains.ToLower() != global::A.OTWB.B(1525) && strFilterContains.Length > 250)
      throw new Exception(global::A.OTWB.B(1640031));
      SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(1640150)
      + strFilterBegining + global::A.OTWB.B(1639362) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(strFilterContains));
      return DTO.ComplianceDocumentsRequested(dr);
    }

    //B: SelectAllDAO
    public static async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequestedAll()
    {
      SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.ComplianceDocumentsRequested.ALL(""
      ,1, 25));
      return DTO.ComplianceDocumentsRequested(dr);
    }

    //B: SelectAllDAOFilterLikeBeginning
    public static async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequested(string strFilter, int pageIndex, int pageLength)
    
    { 
      SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.ComplianceDocumentsRequested.ALL(strFilter, pageIndex, pageLength));
      return DTO.ComplianceDocumentsRequested(dr);
    }

    //B: SelectAllDAOFilterLikeBeginning
    public static async Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequested(string strFilter, int pageIndex, int pageLength, string strSortExpression)
    
    { 
      SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.ComplianceDocumentsRequested.ALL(strFilter, pageIndex, pageLength)
      + strSortExpression);
      return DTO.ComplianceDocumentsRequested(dr);
    }

    #endregion END SELECT ...
  }
}
