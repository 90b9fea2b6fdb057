/*
 * Adds, edits, deletes and reads InsuranceCompany rows. Add, Edit and Delete each await
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then call VerifyBeforePost, which
 * reloads the row by EntryID, compares SysRowVersion and decides whether the posting user may
 * modify a record someone else created. Each write puts a leading ", " or " AND " on every item,
 * trims it with Substring before the call and rewrites every @ in the key text to @New. Each catch
 * block uses a bare throw, so callers get the original exception and stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models

{
    #region CRUD

    public partial class CRUD
    {
        #region Add, Edit, Delete

        #region Add
        /// <summary>
        /// Adds a new record into the database, Input and Output are of same type.
        /// </summary>
        /// <returns>Returns a list of InsuranceCompany</returns>
        public static async Task<List<InsuranceCompany>> AddInsuranceCompany(InsuranceCompany InsuranceCompany_ToAdd)
        {
            try{
                 
                await BusinessLogic.ValidateBeforePost(InsuranceCompany_ToAdd, Utils.CrudAction.Create);//Validation logic

                string sp_Parameters = "", KeyVariables = "", ValuesCSV = "", Name = "", Value = "", AuditVariables = "";
                
                // Name and DepartmentFK are the only fields added to KeyVariables, so together
                // they form the key text passed with the insert.
                Name = Utils.valNull(InsuranceCompany_ToAdd.InsuranceCompanyName); sp_Parameters += ", InsuranceCompanyName"; ValuesCSV += ", " + Name; AuditVariables += ", InsuranceCompanyName=" + Name; KeyVariables += " AND InsuranceCompanyName=" + Name;
                Value = Utils.valNull(InsuranceCompany_ToAdd.DepartmentFK.ToString(), true); sp_Parameters += ", DepartmentFK"; ValuesCSV += ", " + Value; AuditVariables += ", DepartmentFK=" + Value; KeyVariables += " AND DepartmentFK=" + Value;
                Value = Utils.valNull(InsuranceCompany_ToAdd.Description); sp_Parameters += ", Description"; ValuesCSV += ", " + Value; AuditVariables += ", Description=" + Value;
                Value = Utils.valNull(InsuranceCompany_ToAdd.CreatedBy.ToString(), true); sp_Parameters += ", CreatedBy"; ValuesCSV += ", " + Value; AuditVariables += ", CreatedBy=" + Value;
                Value = Utils.valNull(Utils.ToDateString(InsuranceCompany_ToAdd.CreatedOn)); sp_Parameters += ", CreatedOn"; ValuesCSV += ", " + Value; AuditVariables += ", CreatedOn=" + Value;
                // UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0, whatever
                // the object holds.
                Value = "NULL"; sp_Parameters += ", UpdatedBy"; ValuesCSV += ", " + Value; AuditVariables += ", UpdatedBy=" + Value;
                Value = "NULL"; sp_Parameters += ", UpdatedOn"; ValuesCSV += ", " + Value; AuditVariables += ", UpdatedOn=" + Value;
                Value = "0"; sp_Parameters += ", IsDeleted"; ValuesCSV += ", " + Value; AuditVariables += ", IsDeleted=" + Value;
 
                 // For example, KeyVariables " AND InsuranceCompanyName=x AND DepartmentFK=4"
                 // loses its first five characters and becomes "InsuranceCompanyName=x AND
                 // DepartmentFK=4". Any @ in that text becomes @New.
                 SqlDataReader SDR = await Utils.I("InsuranceCompany", sp_Parameters.Substring(2), ValuesCSV.Substring(2), AuditVariables.Substring(2), KeyVariables.Substring(5).Replace("@", "@New"));

                 return DTO.InsuranceCompany(SDR);
            }
            catch (Exception _Ex)
            {
                throw ;
            }
         }
        #endregion Add

        #region Edit
        /// <summary>
        /// Edits an existing record with the received InsuranceCompany.
        /// </summary>
        /// <returns>Returns a list of InsuranceCompany</returns>
        public static async Task<List<InsuranceCompany>> EditInsuranceCompany(InsuranceCompany InsuranceCompany_ToEdit)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(InsuranceCompany_ToEdit, Utils.CrudAction.Edit);//Validation logic

                string sp_Parameters = "", KeyVariables = "";
                string dbValue = "", fieldValue = "";

                // This throws before any SET text is built if the row is missing, has changed
                // since it was read, or may not be modified by this user.
                InsuranceCompany InsuranceCompany_InDB = await VerifyBeforePost(InsuranceCompany_ToEdit); 
                // EntryID is the only key condition for the update.
                fieldValue = Utils.valNull(InsuranceCompany_ToEdit.EntryID.ToString(), true); KeyVariables += " AND EntryID=" + fieldValue;

                // Each field's valNull text is compared with the stored row's, and only differing
                // fields join the SET list. For example, stored DepartmentFK 2 and incoming 5 add
                // ", DepartmentFK=5". CreatedBy and CreatedOn are never compared.
                fieldValue = Utils.valNull(InsuranceCompany_ToEdit.InsuranceCompanyName); dbValue = Utils.valNull(InsuranceCompany_InDB.InsuranceCompanyName); if (dbValue!=fieldValue){ sp_Parameters +=", InsuranceCompanyName="+fieldValue;}
                fieldValue = Utils.valNull(InsuranceCompany_ToEdit.DepartmentFK.ToString(),true); dbValue = Utils.valNull(InsuranceCompany_InDB.DepartmentFK.ToString(),true); if (dbValue!=fieldValue){ sp_Parameters +=", DepartmentFK="+fieldValue;}
                fieldValue = Utils.valNull(InsuranceCompany_ToEdit.Description); dbValue = Utils.valNull(InsuranceCompany_InDB.Description); if (dbValue!=fieldValue){ sp_Parameters +=", Description="+fieldValue;}
                fieldValue = Utils.valNull(InsuranceCompany_ToEdit.UpdatedBy.ToString(),true); dbValue = Utils.valNull(InsuranceCompany_InDB.UpdatedBy.ToString(),true); if (dbValue!=fieldValue){ sp_Parameters +=", UpdatedBy="+fieldValue;}
                fieldValue = Utils.valNull(Utils.ToDateString(InsuranceCompany_ToEdit.UpdatedOn)); dbValue = Utils.valNull(Utils.ToDateString(InsuranceCompany_InDB.UpdatedOn)); if (dbValue!=fieldValue){ sp_Parameters +=", UpdatedOn="+fieldValue;}
                fieldValue = Utils.valNull(InsuranceCompany_ToEdit.IsDeleted.ToString(),true); dbValue = Utils.valNull(InsuranceCompany_InDB.IsDeleted.ToString(),true); if (dbValue!=fieldValue){ sp_Parameters +=", IsDeleted="+fieldValue;}

                //If no updated field was found.
                if(sp_Parameters == "") return null;

                // sp_Parameters loses its leading ", " and KeyVariables its leading " AND ". A
                // null result above means no write was sent, so callers must handle null.
                SqlDataReader SDR = await Utils.K("InsuranceCompany", sp_Parameters.Substring(2), KeyVariables.Substring(5).Replace("@","@New"));

                return DTO.InsuranceCompany(SDR);
            }
            catch (Exception  _Ex)
            {
                throw ;
            }
        }
        #endregion Edit

        #region Delete
        /// <summary>
        /// Deletes a single record based on the received Id.
        /// </summary>
        /// <returns>Returns the result of the delete operation.</returns>
        public static async Task<int> DeleteInsuranceCompany(InsuranceCompany InsuranceCompany_ToDelete)
        {
            try
            {

                await BusinessLogic.ValidateBeforePost(InsuranceCompany_ToDelete, Utils.CrudAction.Delete);//Validation logic

                string KeyVariables = "";

                // The existence, version and ownership checks run here, and their exceptions stop
                // the delete before any key text is built.
                InsuranceCompany InsuranceCompany_InDB = await VerifyBeforePost(InsuranceCompany_ToDelete);
                 
                string Value;

                // EntryID is the only key condition; for example, EntryID 9 gives "EntryID=9" once
                // the leading " AND " is cut.
                Value = InsuranceCompany_ToDelete.EntryID.ToString(); if (string.IsNullOrEmpty(Value)) Value = "NULL" ; KeyVariables += " AND EntryID=" + Value;



                return await Utils.M("InsuranceCompany", KeyVariables.Substring(5).Replace("@", "@New")); 
            }
            catch (Exception _Ex)
            {
                throw;
            }
        }

        #endregion Delete
        #endregion Add, Edit, Delete

        #region Get Particular Records
        /// <summary>
        /// Gets all Insurance Companies matching the received Id have been fetched from database.
        /// </summary>
        /// <param name="EntryID">Record Id</param>
        /// <returns>Returns a list of InsuranceCompanys.</returns>
        public static async Task<List<InsuranceCompany>> InsuranceCompany(int EntryID)
        {
            try
            {
                // EntryID is passed as the SqlParameter @EntryID instead of being written into the
                // query text.
                SqlDataReader SDR = await
                Utils.V("SELECT * FROM InsuranceCompany WHERE EntryID=@EntryID", new SqlParameter("@EntryID", EntryID));

                return DTO.InsuranceCompany(SDR);

            }
            catch (Exception _Ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the Insurance Companies matching the received name and department.
        /// </summary>
        /// <param name="InsuranceCompanyName">Name of the insurance company, or null.</param>
        /// <param name="DepartmentFK">Department Id, or null.</param>
        /// <returns>Returns a list of InsuranceCompanys.</returns>
        public static async Task<List<InsuranceCompany>> InsuranceCompany(string InsuranceCompanyName, string DepartmentFK)
        {
            int ParsedDepartmentFK;

            // The text null, in any case, means match IS NULL, and any other name longer than 250
            // characters throws. A C# null argument fails on ToLower with a
            // NullReferenceException.
            if (InsuranceCompanyName.ToLower() != "null" && InsuranceCompanyName.Length > 250)
                throw new Exception("InsuranceCompanyName cannot be longer than 250 characters.");

            // DepartmentFK must be the text null or parse as an int, so only a number or the null
            // test reaches the query.
            if (DepartmentFK.ToLower() != "null" && !int.TryParse(DepartmentFK, out ParsedDepartmentFK))
                throw new Exception("DepartmentFK must be a number.");

            // For example, ("null", "7") builds WHERE InsuranceCompanyName IS NULL AND
            // DepartmentFK=7. A real name goes through Utils.SingleQuotesExceptNull instead.
            SqlDataReader SDR = await
            Utils.V("SELECT * FROM InsuranceCompany WHERE InsuranceCompanyName" + (InsuranceCompanyName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(InsuranceCompanyName)) + " AND DepartmentFK" + (DepartmentFK.ToLower() == "null" ? " IS NULL" : "=" + DepartmentFK));

            return DTO.InsuranceCompany(SDR);
        }

        /// <summary>
        /// Checks that the record exists, is unchanged and may be modified by the current user.
        /// </summary>
        /// <returns>Returns the record as stored in the database.</returns>
        private static async Task<InsuranceCompany> VerifyBeforePost(InsuranceCompany InsuranceCompany_ToPost)
        {
            // Exactly one row must match the EntryID; none or several throw "Record not found."
            List<InsuranceCompany> InsuranceCompany_List = await CRUD.InsuranceCompany(InsuranceCompany_ToPost.EntryID);

            if (InsuranceCompany_List == null || InsuranceCompany_List.Count != 1)
                throw new Exception("Record not found.");

            InsuranceCompany InsuranceCompany_InDB = InsuranceCompany_List[0];

            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the post is rejected.
            if (InsuranceCompany_InDB.SysRowVersion != InsuranceCompany_ToPost.SysRowVersion)
                throw new Exception("Record has been changed by another user, please reload it.");

            // This block is skipped when UpdatedBy is unset, when the stored CreatedBy is unset,
            // or when the updater created the row.
            if (InsuranceCompany_ToPost.UpdatedBy.HasValue && InsuranceCompany_InDB.CreatedBy.HasValue && InsuranceCompany_InDB.CreatedBy.Value != InsuranceCompany_ToPost.UpdatedBy.Value)
            {
                // A superuser Config row for the updater returns the stored record without the
                // checks below.
                List<Config> Configs = await DTO.Config(" AND Config_UserFK=" + InsuranceCompany_ToPost.UpdatedBy.Value.ToString() + " AND Config_IsSuperUser=1");
                if (Configs != null && Configs.Count > 0) return InsuranceCompany_InDB;

                // Reads the creator's UserData row through sp_UserData_ALL, limited to one row
                // from index 1. It uses the session values, or the text NULL when one is missing.
                List<UserData> Users = await DTO.UserData("EXEC sp_UserData_ALL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @WhereClause=' AND UserData_EntryID=" + InsuranceCompany_InDB.CreatedBy.Value.ToString() + "', @StartIndex=" + "1" + ", @NumOfRows=" + "1");

                // Only an active, undeleted creator triggers the superior check; otherwise the
                // stored record is returned as it is.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // For example, updater 7 and creator 3 run SELECT dbo.fn_IsSuperiorOf(7, 3).
                    // No row, or a result of 0, throws.
                    DataTable DT = await Utils.GetDTAsync("SELECT dbo.fn_IsSuperiorOf(" + InsuranceCompany_ToPost.UpdatedBy.Value.ToString() + ", " + InsuranceCompany_InDB.CreatedBy.Value.ToString() + ")", false, "", "");

                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify a record created by another user.");
                }
            }

            return InsuranceCompany_InDB;
        }

        #endregion Get Particular Records

        #region Get All
        /// <summary>
        /// Returns the first page at the default page size, with no filter.
        /// </summary>
        public static async Task<List<InsuranceCompany>> DataList()
        {
            SqlDataReader SDR = await
              Utils.V(ErpWeb.Services.Models.InsuranceCompany.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.InsuranceCompany(SDR);
        }
        /// <summary>
        /// Gets all Insurance Companies based on filters received,and paging parameters.
        /// Case: <paramref name="NumOfRows"/>
        /// <list type="0">
        /// <listheader>
        /// 0 : Return all records.
        /// 1, >1 : Row and no of records per page.
        /// </listheader>
        /// </list>
        /// </summary>
        /// <param name="WhereClause">Where condition( without where clause).</param>
        /// <param name="StartIndex">Initial row.</param>
        /// <param name="NumOfRows">0,NoOfRows</param>
        /// <returns>Returns a list of InsuranceCompanys.</returns>
        public static async Task<List<InsuranceCompany>> DataList(string WhereClause, int StartIndex, int NumOfRows)
        {
            SqlDataReader SDR = await
              Utils.V(ErpWeb.Services.Models.InsuranceCompany.ALL(WhereClause, StartIndex, NumOfRows));

            return DTO.InsuranceCompany(SDR);
        }
        #endregion Get All
    }
    #endregion CRUD
}
