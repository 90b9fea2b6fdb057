/*
 * Provides the NqrType lookups, the shared stored-row check GetNqrType, an NqrType delete and a
 * WsNqrAPI create, all by concatenating SQL text. GetNqrType loads a row by EntryID, rejects a
 * missing or duplicated row and a stale SysRowVersion, then, when someone other than the creator
 * is editing, walks a config, user and access-group chain that can refuse the change.
 * DeleteNqrType here and the NqrType Edit and Delete methods call it before writing. Reads go
 * through V and DTO.NqrType; writes pass column and key lists to M or I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices.ComTypes;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation runs first, then GetNqrType is awaited for its checks: it throws when the row
        /// is missing, stale or not editable by the caller, which stops the delete before M is
        /// reached.
        /// </summary>
        public async static Task<int> DeleteNqrType( NqrType NqrType )
        {
            await BusinessLogic.ValidateBeforePost(NqrType, CrudAction.Delete);

	        String strFields="";
            String NqrTypeEntryID = "";

	        var OldNqrType = await GetNqrType(NqrType);

            NqrTypeEntryID = NqrType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(NqrTypeEntryID))
            {
                NqrTypeEntryID = "NULL";
            }

	        // The condition carries a leading " AND " that Substring(5) strips, so EntryID 42
	        // yields "EntryID=42"; any quoted "NULL" is then turned into a bare NULL before the
	        // table name and condition go to M.
	        strFields = strFields + " AND EntryID=" + NqrTypeEntryID;

		    return await ErpWeb.Services.MyCode.Utils.M("t_NqrType", strFields.Substring(5).Replace("\"NULL\"", "NULL"));
         }

        public async static Task<NqrType> GetNqrType( NqrType NqrType )
        {
	        // Exactly one row must match the EntryID; zero or several rows throw the "does not
	        // exist or is not unique" message.
	        List<NqrType> listOld = await CRUD.NqrType(NqrType.EntryID);

            if (listOld == null || listOld.Count != 1)
            {
                throw new Exception("The record cannot be saved. It does not exist or is not unique.");
            }

	        var OldNqrType = listOld[0];

	        // A differing SysRowVersion means the row changed after the caller read it, so the
	        // save is refused.
	        if (OldNqrType.SysRowVersion != NqrType.SysRowVersion)
	        {
                throw new Exception("The record cannot be saved. Fields seen by user for updating have been modified by another user. Refresh and try again.");
            }

            // The checks below apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ; the creator editing their own row passes straight through.
            if ( ( NqrType.UpdatedBy != null && OldNqrType.CreatedBy != null ) && (OldNqrType.CreatedBy.Value != NqrType.UpdatedBy.Value ) ) // updated by original creator is fine
            {
                   
                    // Any active, undeleted t_Config row with FunctionName
                    // 'AdminEditCheckDisabled' created by the editor turns off the remaining
                    // checks.
                    List<Config> list= await DTO.Config("SELECT * FROM t_Config Where t_Config.FunctionName='AdminEditCheckDisabled' AND t_Config.CreatedBy=" + NqrType.UpdatedBy.Value.ToString() + " AND t_Config.IsActive=1 AND t_Config.IsDeleted=0");
                    if (list == null || list.Count == 0)
                    {
                            // Looks for a super user in t_UserData linked through t_UserAccGroup
                            // to the session's user and session id, with AccessGroupEntryID equal
                            // to the creator; missing session values are replaced by the text
                            // NULL.
                            List<UserData> list3 = await DTO.UserData("SELECT DISTINCT t_UserData.* FROM t_UserData INNER JOIN t_UserAccGroup ON t_UserAccGroup.AccessGroupEntryID=t_UserData.EntryID "
                              + "WHERE t_UserData.IsDeleted=0 AND t_UserData.IsSuperUser=1 "
                              + "AND t_UserAccGroup.UserEntryID=" 
                              + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND t_UserAccGroup.SessionID=" 
                              + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                              + " AND t_UserAccGroup.AccessGroupEntryID=" + OldNqrType.CreatedBy.Value.ToString()
                              + " AND t_UserAccGroup.IsActive=" + 1
                              + " AND t_UserData.IsActive=" + 1 );

                            // The access-group query runs only when that lookup finds an active,
                            // undeleted row; otherwise nothing is thrown and the stored row is
                            // returned.
                            if ( list3 != null &&  ( list3.Count > 0 && list3[0].IsActive == true && list3[0].IsDeleted == false) )
                            {
                                    // Reads active, undeleted access-group rows for both the
                                    // editor and the creator, left-joined to t_SessionLog on the
                                    // session id; the first column of the first row is the session
                                    // id.
                                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT t_UserAccGroup.SessionID,  t_SessionLog.CreatedBy,  t_SessionLog.EntryID FROM t_UserAccGroup LEFT JOIN " +
                                        "t_SessionLog ON t_UserAccGroup.SessionID = t_SessionLog.EntryID WHERE t_UserAccGroup.IsActive = 1 AND t_UserAccGroup.IsDeleted = 0 AND " +
                                        "t_UserAccGroup.UserEntryID IN (" + NqrType.UpdatedBy.Value.ToString() + ", " + OldNqrType.CreatedBy.Value.ToString() + ")", false, "", "");

                                    // No rows, or a first-row session id of "0", refuses the save
                                    // with the access-group message.
                                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                                    {
                                throw new Exception("The record cannot be saved. You are trying to save a record created by user not in your access group.");          
                                    }

                                    dt = null;
                            }
                    list = null;
                    list3 = null;
                    }                      
            }

            // The stored row is returned so Edit and Delete can compare incoming values against
            // it.
            return OldNqrType;
        }

        public async static Task<List<NqrType>> NqrType()
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NqrType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NqrType(reader);
        }

        public async static Task<List<NqrType>> NqrType( int EntryID )
        {
            // Selects by EntryID straight from t_NqrType rather than through the paged ALL query.
            var reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM t_NqrType WHERE t_NqrType.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NqrType(reader);
        }

        public async static Task<List<NqrType>> NqrType( string FunctionName )
        {
            // Any casing of "null" selects rows whose FunctionName IS NULL and skips the
            // 150-character limit; "Null" yields "... FunctionName IS NULL", while other text over
            // 150 characters throws.
            if (FunctionName.ToLower() != "null" && FunctionName.Length > 150)
            {
                throw new Exception("FunctionName cannot be longer than 150 characters.");
            }

            var reader = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM t_NqrType WHERE t_NqrType.FunctionName" + (FunctionName.ToLower() == "null" ? " IS NULL" : "=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(FunctionName)));
            return DTO.NqrType(reader);
        }

        public async static Task<List<NqrType>> NqrType( string filter, int page, int pageSize )
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NqrType.ALL(filter, page, pageSize));
            return DTO.NqrType(reader);
        }

        public async static Task<List<NqrType>> NqrType( string filter, string fieldName, int fieldValue, int page, int pageSize )
        {
            // fieldName goes into the SQL as written, so IsColumnName must accept it; fieldValue
            // is formatted with InvariantCulture, giving text such as " AND EntryID=3".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NqrType.ALL(filter, page, pageSize) + " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.NqrType(reader);
        }

        public async static Task<List<NqrType>> NqrType( string filter, int page, int pageSize, string extraSql )
        {
            // extraSql is appended verbatim after the paged query and must pass IsFilterCondition.
            if (!IsFilterCondition(extraSql)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NqrType.ALL(filter, page, pageSize) + extraSql);
            return DTO.NqrType(reader);
        }

        public async static Task<List<WsNqrAPI>> CreateWsNqrAPI(WsNqrAPI WsNqrAPI)
        {
            await BusinessLogic.ValidateBeforePost(WsNqrAPI,CrudAction.Create);
            String strFields = "";
            String strKeys = "";
            String val="";
            String strValues = "";
            String strFields2 = "";

			      strFields = strFields + ", " + "FunctionName";
			      val = valNull(WsNqrAPI.FunctionName);	      
			      strKeys = strKeys + " AND " + "FunctionName=" + val;
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "FunctionName=" + val;

			      strFields = strFields + ", " + "HttpEndPoint";
			      val = valNull(WsNqrAPI.HttpEndPoint);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "HttpEndPoint=" + val;

			      strFields = strFields + ", " + "HttpMethod";
			      val = valNull(WsNqrAPI.HttpMethod);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "HttpMethod=" + val;

			      strFields = strFields + ", " + "XmlRoot";
			      val = valNull(WsNqrAPI.XmlRoot);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "XmlRoot=" + val;

			      strFields = strFields + ", " + "XmlRootUser";
			      val = valNull(WsNqrAPI.XmlRootUser);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "XmlRootUser=" + val;

			      strFields = strFields + ", " + "XmlRootTrans";
			      val = valNull(WsNqrAPI.XmlRootTrans);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "XmlRootTrans=" + val;

			      strFields = strFields + ", " + "Notes";
			      val = valNull(WsNqrAPI.Notes);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "Notes=" + val;

			      strFields = strFields + ", " + "HttpResponseEndPoint";
			      val = valNull(WsNqrAPI.HttpResponseEndPoint);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "HttpResponseEndPoint=" + val;

			      strFields = strFields + ", " + "RequestFields";
			      val = valNull(WsNqrAPI.RequestFields);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "RequestFields=" + val;

			      strFields = strFields + ", " + "RequestTransFields";
			      val = valNull(WsNqrAPI.RequestTransFields);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "RequestTransFields=" + val;

			      strFields = strFields + ", " + "ResponseFields";
			      val = valNull(WsNqrAPI.ResponseFields);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "ResponseFields=" + val;

			      strFields = strFields + ", " + "ResponseTransFields";
			      val = valNull(WsNqrAPI.ResponseTransFields);	      
			      strValues = strValues + ", " + val;
			      strFields2 = strFields2 + ", " + "ResponseTransFields=" + val;

                strFields = strFields + ", " + "CreatedBy";       
                val = valNull(WsNqrAPI.CreatedBy.ToString(),true);
                strValues = strValues + ", " + val;              
                strFields2 = strFields2 + ", " + "CreatedBy=" + val;

                strFields = strFields + ", " + "CreatedOn";
                val = valNull(WsNqrAPI.CreatedOn.ToDateString());
                strValues = strValues + ", " + val;
                strFields2 = strFields2 + ", " + "CreatedOn=" + val;

                // UpdatedBy, UpdatedOn and IsDeleted ignore the incoming object and are written as
                // NULL, NULL and 0.
                strFields = strFields + ", " + "UpdatedBy";
                val = "NULL";
                strValues = strValues + ", " + val;               
                strFields2 = strFields2 + ", " + "UpdatedBy=" + val;

                strFields = strFields + ", " + "UpdatedOn";
                val = "NULL";
                strValues = strValues + ", " + val;
                strFields2 = strFields2 + ", " + "UpdatedOn=" + val;

                strFields = strFields + ", " + "IsDeleted";
                val = "0";
                strValues = strValues + ", " + val;
                strFields2 = strFields2 + ", " + "IsDeleted=" + val;

            // Quoted "NULL" text in the key condition is replaced with a bare NULL before the call
            // to I.
            var reader = await ErpWeb.Services.MyCode.Utils.I("t_WsNqrAPI", strFields.Substring(2), strValues.Substring(2), strFields2.Substring(2), strKeys.Substring(5).Replace("\"NULL\"", "NULL"));

		    return DTO.WsNqrAPI(reader);
        }
    }
}
