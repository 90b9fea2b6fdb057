using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
   public partial class CRUD
    {
            #if REPEAT // built in CRUD_Category.cs
            public static async Task<List<Category>> Category(string Condition, int offset, int NoOfRows)
            {
                return DTO.Category(await Utils.V(ErpWeb.Services.Models.Category.ALL(Condition, offset, NoOfRows)));
            }
            #endif
            public static async Task<List<Category>> Category(string Condition, string ColumnName, int ColumnValue, int offset, int NoOfRows)
            {
                if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
                return DTO.Category(await Utils.V(ErpWeb.Services.Models.Category.ALL(Condition, offset, NoOfRows) + " AND " + ColumnName + "=" + ColumnValue.ToString(CultureInfo.InvariantCulture)));
            }
            public static async Task<List<Category>> Category(string Condition, int offset, int NoOfRows, string OrderBy)
            {
                if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
                return DTO.Category(await Utils.V(ErpWeb.Services.Models.Category.ALL(Condition, offset, NoOfRows) + OrderBy));
            }
    	
    	 public static async Task<List<CauseOfDeath>> CauseOfDeath(int? EntryID)
            {
                return DTO.CauseOfDeath(await Utils.V("SELECT * FROM tbl_CauseOfDeath WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            }
            
             public static async Task<List<CauseOfDeath>> Post(CauseOfDeath CauseOfDeath)
            {
                var strValues = "";
                var strColumns = "";
                var strCondition = "";
                var NewValuesActLog = "";
                await BusinessLogic.ValidateBeforePost(CauseOfDeath, Utils.CrudAction.Create); 
                strColumns = "";
                strCondition = "";
                var strValue = "";
                strValues = "";
                NewValuesActLog = "";
                strValue = Utils.valNull(CauseOfDeath.CauseOfDeathName);
                strCondition = strCondition + " AND CauseOfDeathName=" + strValue;
                strValues = strValues + ", " + strValue;
                strColumns += ", [CauseOfDeathName]";
                NewValuesActLog = NewValuesActLog + ", CauseOfDeathName=" + strValue;
                strValue = Utils.valNull(CauseOfDeath.CreatedBy.ToString(), true);
                strValues = strValues + ", " + strValue;
                strColumns += ", [CreatedBy]";
                NewValuesActLog = NewValuesActLog + ", CreatedBy=" + strValue;
                strValue = Utils.valNull(Utils.ToDateString(CauseOfDeath.CreatedOn));
                strValues = strValues + ", " + strValue;
                strColumns += ", [CreatedOn]";
                NewValuesActLog = NewValuesActLog + ", CreatedOn=" + strValue;
                strValue = "null";
                strValues = strValues + ", " + strValue;
                strColumns += ", [UpdatedBy]";
                NewValuesActLog = NewValuesActLog + ", UpdatedBy=" + strValue;
                strValue = "null";
                strValues = strValues + ", " + strValue;
                strColumns += ", [UpdatedOn]";
                NewValuesActLog = NewValuesActLog + ", UpdatedOn=" + strValue;
                 strValue = "0";
                strValues = strValues + ", " + strValue;
                strColumns += ", [IsDeleted]";
                NewValuesActLog = NewValuesActLog + ", IsDeleted=" + strValue;
                return DTO.CauseOfDeath(await Utils.I("tbl_CauseOfDeath", strColumns.Substring(2), strValues.Substring(2), NewValuesActLog.Substring(2), strCondition.Substring(5)));
            }

            public static async Task<List<CauseOfDeath>> Put(CauseOfDeath CauseOfDeath)
            {
                var strValues = "";
                var strCondition = "";
                await BusinessLogic.ValidateBeforePost(CauseOfDeath, Utils.CrudAction.Edit); 
                strValues = "";
                strCondition = "";
                var strValue = "";
                string oValue = "";
                CauseOfDeath OldCauseOfDeath = await CheckCauseOfDeath(CauseOfDeath);
                strValue = Utils.valNull(CauseOfDeath.EntryID.ToString(CultureInfo.InvariantCulture), true);
                strCondition = strCondition + " AND EntryID=" + strValue;
                strValue = Utils.valNull(CauseOfDeath.CauseOfDeathName);
                oValue = Utils.valNull(OldCauseOfDeath.CauseOfDeathName);
                if (strValue != oValue)
                {
                    strValues = strValues + ", CauseOfDeathName=" + strValue;
                }
                strValue = Utils.valNull(CauseOfDeath.UpdatedBy.ToString(), true);
                oValue = Utils.valNull(OldCauseOfDeath.UpdatedBy.ToString(), true);
                if (strValue != oValue)
                {
                    strValues = strValues + ", UpdatedBy=" + strValue;
                }
                strValue = Utils.valNull(Utils.ToDateString(CauseOfDeath.UpdatedOn));
                oValue = Utils.valNull(Utils.ToDateString(OldCauseOfDeath.UpdatedOn));
                if (strValue != oValue)
                {
                    strValues = strValues + ", UpdatedOn=" + strValue;
                }
                strValue = Utils.valNull(CauseOfDeath.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oValue = Utils.valNull(OldCauseOfDeath.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (strValue != oValue)
                {
                    strValues = strValues + ", IsDeleted=" + strValue;
                }
                if (strValues == "")
                {
                    return null;
                }
                return DTO.CauseOfDeath(await Utils.K("tbl_CauseOfDeath", strValues.Substring(2), strCondition.Substring(5).Replace("''", "'")));
            }
                 public static async Task<int> Delete(CauseOfDeath CauseOfDeath)
            {
                string strValues = "";
                string ColVal = "";
                await BusinessLogic.ValidateBeforePost(CauseOfDeath, Utils.CrudAction.Delete); 
                strValues = "";
                ColVal = "";
                await CheckCauseOfDeath(CauseOfDeath);
                ColVal = CauseOfDeath.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(ColVal))
                {
                    ColVal = "null";
                }
                strValues = strValues + " AND EntryID=" + ColVal;
                return await Utils.M("tbl_CauseOfDeath", strValues.Substring(5).Replace("''", "'"));
            }

            public static async Task<CauseOfDeath> CheckCauseOfDeath(CauseOfDeath CauseOfDeath)
            {
                List<CauseOfDeath> list = await CRUD.CauseOfDeath(CauseOfDeath.EntryID);
                if (list == null || list.Count != 1)
                {
                    throw new Exception("The record could not be found.");
                }
                CauseOfDeath OldCauseOfDeath = list[0];
                if (OldCauseOfDeath.SysRowVersion != CauseOfDeath.SysRowVersion)
                {
                    throw new Exception("The record has been changed by another user.");
                }
                if (CauseOfDeath.UpdatedBy.HasValue && OldCauseOfDeath.CreatedBy.HasValue && OldCauseOfDeath.CreatedBy.Value != CauseOfDeath.UpdatedBy.Value)
                {
                    List<Config> config = await DTO.Config("UserEntryID=" + CauseOfDeath.UpdatedBy.Value.ToString() + " AND IsActive=1");
                    if (config != null && config.Count > 0)
                    {
                        return OldCauseOfDeath;
                    }
                    List<UserData> users = await DTO.UserData("LoggedInUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND EntryID=" + OldCauseOfDeath.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsApproved=" + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditUserRecords(" + CauseOfDeath.UpdatedBy.Value.ToString() + ", " + OldCauseOfDeath.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are not allowed to change this record.");
                        }
                    }
                }
                return OldCauseOfDeath;
            }
    }
}
