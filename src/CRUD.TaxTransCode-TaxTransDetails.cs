using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using static System.Collections.Specialized.BitVector32;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
        public static async Task<List<TaxTransCode>> TaxTransCode(int id)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ByID(id));
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode()
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode(string sSQLCondition, int iPageNo, int iPageSize)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ALL(sSQLCondition: sSQLCondition, piPageNo: iPageNo, piPageSize: iPageSize));
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode(string sSQLCondition)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ALL(sSQLCondition));
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode(int iPageNo, int iPageSize)
        {
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ALL("", iPageNo, iPageSize));
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode(string sSQLCondition, string sSortCommand)
        {
            if (!IsFilterCondition(sSortCommand)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ALL(sSQLCondition) + " Order By " + sSortCommand);
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode(string sSQLPart1, string sSQLPart2, string sSQLPart3)
        {
            SqlDataReader sqlDataReader = await Utils.V(sSQLPart1 + sSQLPart2 + sSQLPart3);
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode(string sSQLCondition, string sSortCommand, int iValue, int iPageNo, int iPageSize)
        {
            if (!IsFilterCondition(sSortCommand)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ALL(sSQLCondition, iPageNo, iPageSize) + " Order By " + sSortCommand + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<List<TaxTransCode>> TaxTransCode(string sSQLCondition, int iPageNo, int iPageSize, string sSortCommand)
        {
            if (!IsFilterCondition(sSortCommand)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.TaxTransCode.ALL(sSQLCondition, iPageNo, iPageSize) + sSortCommand);
            return DTO.TaxTransCode(sqlDataReader);
        }

        public static async Task<TaxTransCode> TaxTransCode(TaxTransCode itemModified)
        {
            List<TaxTransCode> taxtranscodeList = await CRUD.TaxTransCode(itemModified.EntryID);
            if (taxtranscodeList == null || taxtranscodeList.Count != 1)
            {
                throw new Exception("Badly formed Update SQL, so row deletion was prevented");
            }
            TaxTransCode taxTransCode = taxtranscodeList[0];
            if (taxTransCode.SysRowVersion != itemModified.SysRowVersion )
            {
                throw new Exception("Row Modified by another user");
            }
            if ((itemModified.UpdatedBy.HasValue && taxTransCode.CreatedBy.HasValue)  && taxTransCode.CreatedBy.Value != itemModified.UpdatedBy.Value)
            {
                List<Config> users_fk_Config = await DTO.Config("Where UserName=" + itemModified.UpdatedBy.Value.ToString());
                if (users_fk_Config != null && users_fk_Config.Count > 0)
                {
                    return taxTransCode;
                }
                List<UserData> users_fk_userdata = await DTO.UserData("Where UserData.SessionID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " and UserData.SystemModuleFK = " + Utils.GetSessionValue(Sessions.SessionID) + " and UserData.UserName = " + taxTransCode.CreatedBy.Value.ToString() + " and UserData.IsActive = " + 1.ToString() + " and UserData.IsDeleted = " + 0.ToString() );
                if (users_fk_userdata != null && users_fk_userdata.Count > 0 && users_fk_userdata[0].IsActive == true && users_fk_userdata[0].IsDeleted == false)
                {
                    DataTable users_fk_Employee = await Utils.GetDTAsync("SELECT dbo.fnCreateAccessCondition('" + itemModified.UpdatedBy.Value.ToString() + "', 'Employee', " + taxTransCode.CreatedBy.Value.ToString() + ")");
                    if (users_fk_Employee == null || users_fk_Employee.Rows.Count == 0 || users_fk_Employee.Rows[0][0].ToString() == "")
                    {
                        throw new Exception("User does not have any of the required access rights");
                    }
                    users_fk_Employee = null;
                }
                users_fk_Config = null;
                users_fk_userdata = null;
            }
            return taxTransCode;
        }

        public static async Task<List<TaxTransDetails>> TaxTransCode(TaxTransDetails itemModified)
        {
            await BusinessLogic.ValidateBeforePost(itemModified, Utils.CrudAction.Create);

            // variables to hold the SQL statements
            string sSQLpt1 = "";
            string sSQLpt1_2 = "";
            string sSQLpt2 = "";
            string sSQLpt3 = "";
            string SQLValue="";
			
            
			/* reusable values */
            SQLValue = Utils.valNull(itemModified.TaxTransCodeFK.ToString(CultureInfo.InvariantCulture), true);
            sSQLpt1_2 += ", TaxTransCodeFK";
            sSQLpt1 += ", " + SQLValue;
            sSQLpt2 += ", TaxTransCodeFK=" + SQLValue;
            sSQLpt3 += " and TaxTransCodeFK = " + SQLValue;

            
            /* reusable values */
            SQLValue = Utils.valNull(itemModified.TaxTransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            sSQLpt1_2 += ", TaxTransTypeFK";
            sSQLpt1 += ", " + SQLValue;
            sSQLpt2 += ", TaxTransTypeFK=" + SQLValue;
            sSQLpt3 += " and TaxTransTypeFK = " + SQLValue;

            SQLValue = Utils.valNull(itemModified.IsPayerLiable.ToString(), true);
            sSQLpt1_2 += ", IsPayerLiable";
            sSQLpt1 += ", " + SQLValue;
            sSQLpt2 += ", IsPayerLiable=" + SQLValue;

            SQLValue = Utils.valNull(itemModified.CreatedBy.ToString(), true);
            sSQLpt1_2 += ", CreatedBy";
            sSQLpt1 += ", " + SQLValue;
            sSQLpt2 += ", CreatedBy=" + SQLValue;


            SQLValue = Utils.valNull(Utils.ToDateString(itemModified.CreatedOn));
            sSQLpt1_2 += ", CreatedOn";
            sSQLpt1 += ", " + SQLValue;          
            sSQLpt2 += ", CreatedOn=" + SQLValue;
            
            SQLValue = "GetDate()";
            sSQLpt1_2 += ", CreatedDBDate";
            sSQLpt1 += ", " + SQLValue;
            sSQLpt2 += ", CreatedDBDate=" + SQLValue;

            SQLValue = "GetDate()";
            sSQLpt1_2 += ", CreatedTermID";
            sSQLpt1 += ", " + SQLValue;
            sSQLpt2 += ", CreatedTermID=" + SQLValue;

            SQLValue = "";
            sSQLpt1_2 += ", CreatedMachineName";
            sSQLpt1 += ", " + SQLValue;
            sSQLpt2 += ", CreatedMachineName=" + SQLValue;

            SqlDataReader dtbl = await Utils.I("TaxTransCode", sSQLpt1_2.Substring(2), sSQLpt1.Substring(2), sSQLpt2.Substring(2), sSQLpt3.Substring(5).Replace(", '',", ", null,"));
            return DTO.TaxTransDetails(dtbl);
        }

        
        public static async Task<List<TaxTransDetails>> TaxTransCode(TaxTransDetails oldItem, string sAction)
        {
    
            if (sAction.Equals("delete"))
            {
                await BusinessLogic.ValidateBeforePost(oldItem, Utils.CrudAction.Delete);
                DataTable dtbl = await Utils.M("DELETE FROM TaxTransCode WHERE (TaxTransCodePK = " +oldItem.EntryID + " and UpdatedDBDate = '" + oldItem.SysRowVersion + "')", true);
                return DTO.TaxTransDetails(dtbl);
            }

            return null;
        }        

        public static async Task<List<TaxTransCode>> Filter(int iPageSize,int iPageNo,String sSortCommand) 
        {
            if (!IsFilterCondition(sSortCommand)) throw new Exception("Invalid filter");
            string SQLStr = Models.TaxTransCode.ALL() + " {0} {1} {2}";
            string strSqlCondition = "Where (TaxTransCode.CreatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID);
            string SearchFilter = " No Filter";
                        
            if (sSortCommand != "")
                sSortCommand = "Order By " + sSortCommand + " ";
            
            strSqlCondition += ")";
            SQLStr = String.Format(SQLStr,strSqlCondition,sSortCommand,SearchFilter);
            SqlDataReader DTOReader  = await Utils.V(SQLStr,true,iPageSize,iPageNo);
            List<TaxTransCode> result = DTO.TaxTransCode(DTOReader);
        
            return result;
            
        }
        
        #if REPEAT // built in CRUD.TaxTransCode-TaxTransDetails.cs
        public static async Task<List<TaxTransCode>> TaxTransCode(string sContainingText,int iPageSize,int iPageNo,String sSortCommand)
        {
            if (!IsFilterCondition(sSortCommand)) throw new Exception("Invalid filter");
            string SQLStr = Models.TaxTransCode.ALL() + " {0} {1} {2}";
            string strSqlCondition = "Where (TaxTransCode.CreatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID);
            string SearchFilter = " containing : " + sContainingText;
                         
            if (sSortCommand != "")
                sSortCommand = "Order By " + sSortCommand + " ";                     
            
            strSqlCondition += ")";
            SQLStr = String.Format(SQLStr,strSqlCondition,sSortCommand,SearchFilter);
            SqlDataReader DTOReader  = await Utils.V(SQLStr,true,iPageSize,iPageNo);
            List<TaxTransCode> result = DTO.TaxTransCode(DTOReader);
            return result;
        }
        #endif
        
        public static async Task<List<TaxTransCode>> Filter(int iPageSize,int iPageNo,String sSortCommand, string sFilter) 
        {
            if (!IsFilterCondition(sFilter) || !IsFilterCondition(sSortCommand)) throw new Exception("Invalid filter");
            string SQLStr = Models.TaxTransCode.ALL() + " {0} {1} {2}";
            string strSqlCondition = "Where (TaxTransCode.CreatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID);
            string SearchFilter = " matching : " + sFilter;
            strSqlCondition += " And (TaxTransCode.TaxTransCodePK in (" + sFilter + "))";
            if (sSortCommand != "")
                sSortCommand = "Order By " + sSortCommand + " ";            
            
            strSqlCondition += ")";
            SQLStr = String.Format(SQLStr,strSqlCondition,sSortCommand,SearchFilter);
            SqlDataReader DTOReader  = await Utils.V(SQLStr,true,iPageSize,iPageNo);
            List<TaxTransCode> result = DTO.TaxTransCode(DTOReader);
            return result;
        }       

        public static async Task<List<TaxTransCode>> Query(string sContainingText,int iPageSize,int iPageNo,String sSortCommand, string sFilter) 
        {
            if (!IsFilterCondition(sFilter) || !IsFilterCondition(sSortCommand)) throw new Exception("Invalid filter");
            string SQLStr = Models.TaxTransCode.ALL() + " {0} {1} {2}";
            string strSqlCondition = "Where (TaxTransCode.CreatedBy = " + Utils.GetSessionValue(Sessions.UserEntryID);
            string SearchFilter = " containing " + sContainingText;
            strSqlCondition +=  " And (CAST(SeriesCode AS VARCHAR) + ' ' + Convert(varchar(20),QuoteDate)  + ' ' + QuoteNo + ' ' + Enquiry + ' ' + CustomerName + ' ' + Convert(varchar,FollowUpDate) + ' ' + AssignedBy + ' ' + AssignedTo + ' ' + FollowUpDetails + ' ' + FollowUpStatus + ' ' + Convert(varchar,FollowupDate))";
            strSqlCondition +=  " LIKE '%" + (sContainingText ?? "").Replace("'", "''") + "%'";
            strSqlCondition += " And (TaxTransCode.TaxTransCodePK in (" + sFilter + "))";
            if (sSortCommand != "")
                sSortCommand = "Order By " + sSortCommand + " ";            
            
            strSqlCondition += ")";
            SQLStr = String.Format(SQLStr,strSqlCondition,sSortCommand,SearchFilter);
            SqlDataReader DTOReader  = await Utils.V(SQLStr,true,iPageSize,iPageNo);
            List<TaxTransCode> result = DTO.TaxTransCode(DTOReader);
            return result;
        }     	          
    }    
}
