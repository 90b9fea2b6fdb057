/*
 * Creates, reads, updates and deletes rows of tblLucBuildingAttachment, and guards updates and
 * deletes with an access check. Create, update and delete each await
 * BusinessLogic.ValidateBeforePost first. Update and delete then call LucBuildingAttachmentCheck,
 * which loads the stored row by EntryID, requires a matching SysRowVersion and may apply an area
 * rule between the creating and updating users. Update compares the stored copy with the incoming
 * one and sends only changed columns. Reads build SELECT text from LucBuildingAttachment.ALL or a
 * fixed table select and map the reader through DTO.LucBuildingAttachment.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using System.Security.Claims;
    using ErpWeb.Services.MyCode;
    
    //
    // CRUD operations for the LucBuildingAttachment DB table
    //		
    public partial class CRUD
    {		
        #region C: Create

        /// <summary>
        /// Create a LucBuildingAttachment
        /// </summary>	
        public static async System.Threading.Tasks.Task<int> C(LucBuildingAttachment lucbuildingattachmentVar)
        {
            // Validation runs with CrudAction.Insert before anything is assembled.
            await BusinessLogic.ValidateBeforePost(lucbuildingattachmentVar, Utils.CrudAction.Insert);

            // Parameters and values are two comma-led lists built in the same order, so the nth
            // column always pairs with the nth value. Substring(1) drops the leading comma of each
            // before the call.
            string SqlCommandParameters = "";
            string SqlCommandValues = "";		   

            SqlCommandParameters += ",[LucBuildingFK]";
            SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.LucBuildingFK.ToString(System.Globalization.CultureInfo.InvariantCulture));

                       
            // Both branches add the column, so every column is always listed and only the value
            // changes. An empty Filename takes the valNull(null) path, so "" is sent exactly like
            // null.
            if(!string.IsNullOrEmpty(lucbuildingattachmentVar.Filename)) 
            {               
                SqlCommandParameters += ",[Filename]";
                SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.Filename);
            }
            else
            {
                SqlCommandParameters += ",[Filename]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            // A FileSize with a value is passed with true as valNull's second argument, like the
            // other numeric fields; a null FileSize takes valNull(null).
            if(lucbuildingattachmentVar.FileSize != null) 
            {               
                SqlCommandParameters += ",[FileSize]";
                SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.FileSize.ToString(), true);
            }
            else
            {
                SqlCommandParameters += ",[FileSize]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            // The byte array is converted to Base64 text before valNull, so the column receives
            // the encoded string rather than raw bytes.
            if(lucbuildingattachmentVar.File != null) 
            {               
                SqlCommandParameters += ",[File]";
                SqlCommandValues += "," + Utils.valNull(Convert.ToBase64String(lucbuildingattachmentVar.File));
            }
            else
            {
                SqlCommandParameters += ",[File]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            if(!string.IsNullOrEmpty(lucbuildingattachmentVar.MimeType)) 
            {               
                SqlCommandParameters += ",[MimeType]";
                SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.MimeType);
            }
            else
            {
                SqlCommandParameters += ",[MimeType]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            if(!string.IsNullOrEmpty(lucbuildingattachmentVar.Notes)) 
            {               
                SqlCommandParameters += ",[Notes]";
                SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.Notes);
            }
            else
            {
                SqlCommandParameters += ",[Notes]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            if(lucbuildingattachmentVar.AttachmentType != null) 
            {               
                SqlCommandParameters += ",[AttachmentType]";
                SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.AttachmentType.ToString(), true);
            }
            else
            {
                SqlCommandParameters += ",[AttachmentType]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            if(lucbuildingattachmentVar.UpdatedBy != null) 
            {               
                SqlCommandParameters += ",[UpdatedBy]";
                SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.UpdatedBy.ToString(), true);
            }
            else
            {
                SqlCommandParameters += ",[UpdatedBy]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            if(lucbuildingattachmentVar.UpdatedOn != null) 
            {               
                SqlCommandParameters += ",[UpdatedOn]";
                SqlCommandValues += "," + Utils.valNull(Utils.ToDateString(lucbuildingattachmentVar.UpdatedOn));
            }
            else
            {
                SqlCommandParameters += ",[UpdatedOn]";
                SqlCommandValues += "," + Utils.valNull(null);
            }
            
            // IsDeleted has no null branch and is always taken from the record.
            SqlCommandParameters += ",[IsDeleted]";
            SqlCommandValues += "," + Utils.valNull(lucbuildingattachmentVar.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture));

             // The int returned by Utils.M is passed straight back as the result.
             int newEntryID = await Utils.M("tblLucBuildingAttachment", SqlCommandParameters.Substring(1), SqlCommandValues.Substring(1));

             return newEntryID;
        }

        #endregion C: CREATE
        
        #region R: Read

        /// <summary>
        /// Read or retrieve blocks of LucBuildingAttachment starting from the given id and passing the page size
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LucBuildingAttachment>> LucBuildingAttachment(string search, int first, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucBuildingAttachment.ALL(search, first, pageSize));
            return DTO.LucBuildingAttachment(dr);
        }                             

        /// <summary>
        /// Read or retrieve a LucBuildingAttachment via the LucBuildingAttachment ID
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LucBuildingAttachment>> LucBuildingAttachment(int id)
        {
            // id is an int formatted with the invariant culture, so only digits and a sign reach
            // the WHERE clause. The list holds the rows whose EntryID equals id.
            SqlDataReader dr = await Utils.V("SELECT * FROM [tblLucBuildingAttachment] WHERE [EntryID]=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LucBuildingAttachment(dr);
        } 

        /// <summary>
        /// Read or retrieve all LucBuildingAttachment
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LucBuildingAttachment>> LucBuildingAttachment() 
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucBuildingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LucBuildingAttachment(dr);
        } 

        /// <summary>
        /// Read or retrieve LucBuildingAttachment and providing ORDERs
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LucBuildingAttachment>> LucBuildingAttachment(string orderByColumn, string orderType) 
        {
            // orderByColumn must be the text null, in any letter case, or an int such as "2",
            // which SQL reads as a column position. Any other text throws, and a null argument
            // throws at ToLower.
            if (orderByColumn.ToLower() != "null" && !int.TryParse(orderByColumn, out int o))
            {
                throw new Exception("OrderByColumn parameter value is invalid!");
            }

            // orderType is only length-checked, and its text never reaches the SQL. It chooses
            // DESC when it starts with DESC ignoring case and ASC otherwise, so "descending" gives
            // DESC and "down" gives ASC.
            if (orderType.ToLower() != "null" && orderType.Length > 250)
            {
                throw new Exception("OrderType paramater value is too long (250)!");
            }

            SqlDataReader dr = await Utils.V("SELECT * FROM [tblLucBuildingAttachment] ORDER BY " + orderByColumn + (orderType.StartsWith("DESC", StringComparison.OrdinalIgnoreCase) ? " DESC" : " ASC"));
            return DTO.LucBuildingAttachment(dr);
        }     

        /// <summary>
        /// Read or retrieve LucBuildingAttachment and passing in the WHEREs and ORDERs
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LucBuildingAttachment>> LucBuildingAttachment(string search, string orderByColumn, int orderType, int first, int pageSize)
        {
            // The column name is wrapped in brackets with every ] doubled, so a]b becomes [a]]b]
            // and stays one identifier. A null orderByColumn gives empty brackets through the
            // null-conditional. orderType is an int appended after a space.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucBuildingAttachment.ALL(search, first, pageSize) + " ORDER BY [" + orderByColumn?.Replace("]", "]]") + "] " + orderType.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LucBuildingAttachment(dr);
        }

        /// <summary>
        /// Read or retrieve LucBuildingAttachment for dynamic model binding
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LucBuildingAttachment>> LucBuildingAttachment(string search, int first, int pageSize, string where)
        {           
            // where is appended after the ALL statement as given, once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(where)) throw new System.Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.LucBuildingAttachment.ALL(search, first, pageSize) + where);
            return DTO.LucBuildingAttachment(dr);
        }

        #endregion R: READ
        
        #region U: Update

        /// <summary>
        /// Update a LucBuildingAttachment
        /// </summary>
        public static async System.Threading.Tasks.Task<List<LucBuildingAttachment>> U(LucBuildingAttachment lucbuildingattachmentVar)
        {
            // Validation runs with CrudAction.Edit before the stored row is loaded or any clause
            // is built.
            await BusinessLogic.ValidateBeforePost(lucbuildingattachmentVar, Utils.CrudAction.Edit);

            // List the parameters to include in the query ...
            
            string SqlCommandSetString = "";
		    // SqlCommandWhereString holds " AND [EntryID]=" plus the id, and Substring(5) later
		    // strips the five-character " AND " lead.
		    string SqlCommandWhereString = "";
            string newValue = "";
            string oldValue = "";

            // The check throws when the row is missing, its SysRowVersion differs or the area rule
            // fails, so nothing below runs in those cases. Its result is the stored copy that
            // supplies every oldValue.
            LucBuildingAttachment lucbuildingattachment = await CRUD.LucBuildingAttachmentCheck(lucbuildingattachmentVar);

            // EntryID is used only to select the row and is never compared or set.
            newValue = Utils.valNull(lucbuildingattachmentVar.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SqlCommandWhereString += " AND [EntryID]=" + newValue;

            // Each pair is formatted the same way for the new and old record, so unchanged values
            // give equal strings. For example, if only Notes differs, SqlCommandSetString becomes
            // ", [Notes]=" plus the new value, and after Substring(2) the set list starts at
            // [Notes].
            newValue = Utils.valNull(lucbuildingattachmentVar.LucBuildingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(lucbuildingattachment.LucBuildingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SqlCommandSetString += ", [LucBuildingFK]=" + newValue;

            newValue = Utils.valNull(lucbuildingattachmentVar.Filename);
            oldValue = Utils.valNull(lucbuildingattachment.Filename);
            if (newValue != oldValue) SqlCommandSetString += ", [Filename]=" + newValue;

            newValue = Utils.valNull(lucbuildingattachmentVar.FileSize.ToString(), true);
            oldValue = Utils.valNull(lucbuildingattachment.FileSize.ToString(), true);
            if (newValue != oldValue) SqlCommandSetString += ", [FileSize]=" + newValue;

            newValue = Utils.valNull(lucbuildingattachmentVar.MimeType);
            oldValue = Utils.valNull(lucbuildingattachment.MimeType);
            if (newValue != oldValue) SqlCommandSetString += ", [MimeType]=" + newValue;

            newValue = Utils.valNull(lucbuildingattachmentVar.Notes);
            oldValue = Utils.valNull(lucbuildingattachment.Notes);
            if (newValue != oldValue) SqlCommandSetString += ", [Notes]=" + newValue;

            newValue = Utils.valNull(lucbuildingattachmentVar.AttachmentType.ToString(), true);
            oldValue = Utils.valNull(lucbuildingattachment.AttachmentType.ToString(), true);
            if (newValue != oldValue) SqlCommandSetString += ", [AttachmentType]=" + newValue;

            newValue = Utils.valNull(lucbuildingattachmentVar.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(lucbuildingattachment.UpdatedBy.ToString(), true);
            if (newValue != oldValue) SqlCommandSetString += ", [UpdatedBy]=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(lucbuildingattachmentVar.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(lucbuildingattachment.UpdatedOn));
            if (newValue != oldValue) SqlCommandSetString += ", [UpdatedOn]=" + newValue;

            newValue = Utils.valNull(lucbuildingattachmentVar.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(lucbuildingattachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SqlCommandSetString += ", [IsDeleted]=" + newValue;

            // Returns null, not an empty list, when nothing changed, and no statement is sent.
            // This check also keeps Substring(2) off an empty string.
            if (SqlCommandSetString == "")
				return null;

            // Replace turns every pair of single quotes in the where string into one before
            // Utils.K receives it.
            SqlDataReader dr = await Utils.K("tblLucBuildingAttachment", SqlCommandSetString.Substring(2), SqlCommandWhereString.Substring(5).Replace("''", "'"));
            return DTO.LucBuildingAttachment(dr);
        }
        #endregion U: Update
        
        #region D: Delete

        /// <summary>
        /// Delete a LucBuildingAttachment
        /// </summary>
        public static async System.Threading.Tasks.Task<int> D(LucBuildingAttachment lucbuildingattachmentVar)
        {
            // Validation runs with CrudAction.Delete before the access check.
            await BusinessLogic.ValidateBeforePost(lucbuildingattachmentVar, Utils.CrudAction.Delete);

            string SqlCommandWhereString = "";
            string SqlCommandWhereId = "";

            // A missing row, a stale SysRowVersion or a failed area rule throws here and stops the
            // delete before any where clause is built.
            await CRUD.LucBuildingAttachmentCheck(lucbuildingattachmentVar);

            SqlCommandWhereId = lucbuildingattachmentVar.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);            

            // Set id if empty, so the condition matches nothing
            if (string.IsNullOrEmpty(SqlCommandWhereId))
                SqlCommandWhereId = "null";

            // For EntryID 12 the string is " AND [EntryID]=12", so Substring(5) passes
            // "[EntryID]=12" to Utils.M, whose int is returned.
            SqlCommandWhereString += " AND [EntryID]=" + SqlCommandWhereId;

            return await Utils.M("tblLucBuildingAttachment", SqlCommandWhereString.Substring(5).Replace("''", "'"));
        }		

        #endregion D: DELETE

        #region A: Access

        /// <summary>
        /// Check that a LucBuildingAttachment may be modified and return its stored copy
        /// </summary>
        public static async System.Threading.Tasks.Task<LucBuildingAttachment> LucBuildingAttachmentCheck(LucBuildingAttachment lucbuildingattachmentVar)
        {
            // Exactly one row must come back for the EntryID. A null list, zero rows or several
            // rows throw before anything else is examined.
            List<LucBuildingAttachment> lucbuildingattachmentV = await CRUD.LucBuildingAttachment(lucbuildingattachmentVar.EntryID);
			if (lucbuildingattachmentV == null || lucbuildingattachmentV.Count != 1)
				throw new Exception("Access denied! Attempting to update invalid data.");
			LucBuildingAttachment lucbuildingattachment = lucbuildingattachmentV[0];		
				
			// SysRowVersion works as an optimistic concurrency token. The caller's copy must carry
			// the version now stored; otherwise the change is refused and the caller has to reload
			// first.
			if (lucbuildingattachment.SysRowVersion != lucbuildingattachmentVar.SysRowVersion) 
				throw new Exception("Another user already modified this file, get the latest copy before making any modification.");			

            // The area rule applies only when the incoming UpdatedBy and the stored CreatedBy both
            // have values and those values differ, so a user changing a row they created skips it.
            if (lucbuildingattachmentVar.UpdatedBy.HasValue && lucbuildingattachment.CreatedBy.HasValue && lucbuildingattachment.CreatedBy.Value != lucbuildingattachmentVar.UpdatedBy.Value)     
            {
                // Active, non-deleted tblConfig rows with ConfigType 70 whose EntryParent is the
                // updating user exempt that user: if any such row exists, the rest of the rule is
                // skipped.
                List<Config> claim = await DTO.Config($"SELECT PageID As Name,Allow As Value FROM [tblConfig] WHERE IsDeleted=0 AND IsActive=1 AND EntryParent={lucbuildingattachmentVar .UpdatedBy.Value.ToString()} AND ConfigType=70");

                if (claim == null || claim.Count == 0)
                {
                    // The user row must match the session's UserEntryID and also CreatedBy, plus a
                    // tblUserLogin row with the session's SessionID. It therefore comes back only
                    // when the signed-in user is the creator with a matching login; otherwise
                    // userData is empty and no exception is raised.
                    List<UserData> userData = await DTO.UserData("SELECT TOP 1 u.EntryID,u.UserName,u.FullName,u.Email,u.IsException,u.IsActive,u.IsDeleted,u.DeletedBy,u.DeletedOn,u.BrandList,u.AreaList,(SELECT dp.DepartmentEntryID as AreaList FROM [tblDepartmentPerson] dp WHERE dp.IsDeleted=0 AND u.EntryID=dp.PersonEntryID FOR XML PATH('')) as DepartmentEntryIDList,(SELECT r.RoleEntryID as AreaList FROM [tblUserRole] r WHERE r.IsDeleted=0 AND u.EntryID=r.UserEntryID FOR XML PATH('')) as RoleEntryIDList FROM [tblUser] u INNER JOIN [tblUserLogin] ul ON ul.UserEntryID=u.EntryID WHERE u.IsDeleted=0 AND u.IsActive=1 And u.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND ul.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND u.[EntryID]=" + lucbuildingattachment.CreatedBy.Value.ToString() + " ORDER BY u.[EntryID] DESC");

                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // This query looks for a role the updating user shares with the creator,
                        // using only non-deleted assignments on both sides and taking the first
                        // match.
                        DataTable dt = await Utils.GetDTAsync("SELECT TOP 1 dp.RoleEntryID FROM [tblUserRole] dp WHERE dp.IsDeleted=0 AND dp.UserEntryID=" + lucbuildingattachmentVar.UpdatedBy.Value.ToString() + " AND dp.RoleEntryID IN (SELECT pp.RoleEntryID FROM [tblUserRole] pp WHERE pp.IsDeleted=0 AND pp.UserEntryID=" + lucbuildingattachment.CreatedBy.Value.ToString() + ")", false, "", "");
                        // Access is refused when the table is null, no shared role exists, or the
                        // first shared RoleEntryID reads "1". For example, a pair of users who
                        // share only role 1 still gets the exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") throw new Exception("Access denied! Can't update Luc Certification Letter created by a user from another area!");

                        dt = null;
                    }
                }

                claim = null;
            }                

            // Returns the stored row, which update uses as its old values.
            return lucbuildingattachment;
        }

        #endregion A: Access

    }
}
