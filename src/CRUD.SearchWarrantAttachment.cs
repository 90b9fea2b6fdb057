/*
 * Deletes, updates and reads search warrant attachment rows. Delete and Update first run
 * BusinessLogic validation and then ReadSearchWarrantAttachment. That read reloads the row by
 * EntryID and throws on a missing row, a SysRowVersion mismatch or a failed permission check, so a
 * write only goes ahead against the version the caller last saw. Update compares each field's
 * formatted text with the stored row and passes only the changed columns, with an EntryID
 * condition, to K. Delete passes an EntryID condition to M. The read overloads build SQL either
 * through SearchWarrantAttachment.ALL or explicitly, await V and map the SqlDataReader with
 * DTO.SearchWarrantAttachment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the int that M yields for the EntryID condition.
        /// </summary>
        public async static Task<int> DeleteSearchWarrantAttachment(SearchWarrantAttachment objParam)
        {
            await BusinessLogic.ValidateBeforePost(objParam, Utils.CrudAction.Delete);

            string sqlSet = "";
            string sqlWhere = "";
            // The read is awaited for its checks: any version or permission failure throws here,
            // so M is never reached.
            SearchWarrantAttachment obj = await ReadSearchWarrantAttachment(objParam);

            sqlWhere = objParam.EntryID.ToString(CultureInfo.InvariantCulture);
            
            if (string.IsNullOrEmpty(sqlWhere))
            {
                sqlWhere = "null";
            }
            // Example: EntryID 42 gives " AND EntryID=42", which Substring(5) cuts to
            // "EntryID=42"; any "[NA]" in that text is replaced by two single quotes.
            sqlSet += " AND EntryID=" + sqlWhere;
            
            int i = await Utils.M(Constants.TableOrViewSearchWarrantAttachment, sqlSet.Substring(5).Replace("[NA]", "''"));

            return i;
        }
        public async static Task<List<SearchWarrantAttachment>> UpdateSearchWarrantAttachment(SearchWarrantAttachment objParam)
        {
            // Uses the Edit action for validation, so rules for editing apply rather than those
            // for creating.
            await BusinessLogic.ValidateBeforePost(objParam, Utils.CrudAction.Edit);
        
            string sqlSet = "";
            string sqlWhere = "";
            string sqlText = "";
            string sqlText2 = "";
            
            // obj is the stored row that every field below is compared against.
            SearchWarrantAttachment obj = await ReadSearchWarrantAttachment(objParam);

            // EntryID only ever goes into the WHERE text; it is never part of the SET list.
            sqlText = Utils.valNull(objParam.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += " AND EntryID=" + sqlText;

            // Each field is formatted the same way on both sides, with valNull and, for numbers,
            // the same ToString, and the results are compared as strings. Only differing values
            // are added to sqlSet. Example: if only Notes changed, sqlSet is ", Notes=" followed
            // by the new value.
            sqlText = Utils.valNull(objParam.SearchWarrantFK.ToString(CultureInfo.InvariantCulture), true);
            sqlText2 = Utils.valNull(obj.SearchWarrantFK.ToString(CultureInfo.InvariantCulture), true);
            if (sqlText != sqlText2) sqlSet += ", SearchWarrantFK=" + sqlText;
            sqlText = Utils.valNull(objParam.Filename);
            sqlText2 = Utils.valNull(obj.Filename);
            if (sqlText != sqlText2) sqlSet += ", Filename=" + sqlText;
            sqlText = Utils.valNull(objParam.FileSize.ToString(), true);
            sqlText2 = Utils.valNull(obj.FileSize.ToString(), true);
            if (sqlText != sqlText2) sqlSet += ", FileSize=" + sqlText;
            sqlText = Utils.valNull(objParam.MimeType);
            sqlText2 = Utils.valNull(obj.MimeType);
            if (sqlText != sqlText2) sqlSet += ", MimeType=" + sqlText;
            sqlText = Utils.valNull(objParam.Notes);
            sqlText2 = Utils.valNull(obj.Notes);
            if (sqlText != sqlText2) sqlSet += ", Notes=" + sqlText;
            sqlText = Utils.valNull(objParam.AttachmentType.ToString(), true);
            sqlText2 = Utils.valNull(obj.AttachmentType.ToString(), true);
            if (sqlText != sqlText2) sqlSet += ", AttachmentType=" + sqlText;
            // UpdatedBy and UpdatedOn follow the same rule, so a caller that sends the stored
            // values leaves them untouched.
            sqlText = Utils.valNull(objParam.UpdatedBy.ToString(), true);
            sqlText2 = Utils.valNull(obj.UpdatedBy.ToString(), true);
            if (sqlText != sqlText2) sqlSet += ", UpdatedBy=" + sqlText;
            sqlText = Utils.valNull(Utils.ToDateString(objParam.UpdatedOn));
            sqlText2 = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            if (sqlText != sqlText2) sqlSet += ", UpdatedOn=" + sqlText;
            sqlText = Utils.valNull(objParam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sqlText2 = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sqlText != sqlText2) sqlSet += ", IsDeleted=" + sqlText;

            // When nothing differs, the method returns null rather than an empty list and never
            // calls K.
            if (sqlSet == "")
                return null;

            // Substring(2) removes the leading ", " from the SET list and Substring(5) removes the
            // leading " AND " from the WHERE text. The SqlDataReader from K is mapped like a read
            // result.
            SqlDataReader dr = await Utils.K(Constants.TableOrViewSearchWarrantAttachment, sqlSet.Substring(2), sqlWhere.Substring(5).Replace("[NA]", "''"));
            
            var resultList =  DTO.SearchWarrantAttachment(dr);
            return resultList;
        }
        /// <summary>
        /// Empty criteria with the default page number and size from Utils.
        /// </summary>
        public async static Task<List<SearchWarrantAttachment>> SearchWarrantAttachment()
        {
            SqlDataReader dr = await Utils.V(Models.SearchWarrantAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            
            var resultList =  DTO.SearchWarrantAttachment(dr);
            return resultList;
        }
        /// <summary>
        /// id is passed to ALL as criteria text; p and pp default to page 1 with 25 rows.
        /// </summary>
        public async static Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(string id, int p = 1, int pp = 25)
        {
            string sqlText = Models.SearchWarrantAttachment.ALL(id, p, pp);
            SqlDataReader dr = await Utils.V(sqlText);
            
            var resultList =  DTO.SearchWarrantAttachment(dr);
            return resultList;
        }
        public async static Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(string id1, string id2)
        {
            // id1 must be "null" in any case or parse as an int. id2 must be "null" or at most 250
            // characters, so a 251-character filename throws before any SQL is built.
            if (id1.ToLower() != "null" && !int.TryParse(id1, out int parsedId1))
            {
            throw new Exception("Invalid parameter to read id1");
            }
            if (id2.ToLower() != "null" && id2.Length > 250) {
                throw new Exception("Invalid parameter to read id2, 250 characters maximum");
            }

            // "null" turns either condition into IS NULL. The filename goes through
            // SingleQuotesExceptNull, while id1 is appended as the text that passed the int check.
            string sqlText = "Select * From " + Constants.TableOrViewSearchWarrantAttachment 
            + " Where SearchWarrantFK" + (id1.ToLower() == "null" ? " IS NULL" : "=" + id1) + " AND Filename" + (id2.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(id2));
            SqlDataReader dr = await Utils.V(sqlText);
            
            var resultList =  DTO.SearchWarrantAttachment(dr);
            return resultList;
        }
        public async static Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(string id, string filter, int id2, int p = 1, int pp = 25)
        {
            // filter must pass IsFilterCondition. It is then joined after the ALL query with " AND
            // ", followed by the SearchWarrantFK condition.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            string sqlText = Models.SearchWarrantAttachment.ALL(id, p, pp) + " AND " + filter + " AND SearchWarrantFK=" + id2.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(sqlText);
            
            var resultList =  DTO.SearchWarrantAttachment(dr);
            return resultList;
        }
        public async static Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(string id, int p, int pp, string filter)
        {
            // filter is appended directly after the ALL query text with no separator added, so it
            // must start with its own keyword or spacing.
            string sqlText = Models.SearchWarrantAttachment.ALL(id, p, pp) + filter;
            SqlDataReader dr = await Utils.V(sqlText);
            
            var resultList =  DTO.SearchWarrantAttachment(dr);
            return resultList;
        }
        /// <summary>
        /// Shared by Delete and Update. It returns the stored row only when exactly one row exists
        /// and its SysRowVersion equals the caller's; otherwise it throws.
        /// </summary>
        private async static Task<SearchWarrantAttachment> ReadSearchWarrantAttachment(SearchWarrantAttachment objParam)
        {
            var resultList = await SearchWarrantAttachment(objParam.EntryID);

            if (resultList == null || resultList.Count != 1)
                throw new Exception("Read Failed. Data can not found."); 
                
            SearchWarrantAttachment objResult = resultList[0];

            if(objResult.SysRowVersion != objParam.SysRowVersion)
                throw new Exception("Read Failed. Data has been changed.");
            
            // The permission checks apply only when the updater differs from the stored creator
            // and both ids are present.
            if (objParam.UpdatedBy.HasValue && objResult.CreatedBy.HasValue &&
                    objResult.CreatedBy.Value != objParam.UpdatedBy.Value) {
                    
                // A Config row in the 'RoleForPrivateRecords' section for the updater lets the
                // read succeed without further checks.
                List<Config> lstConfig = await DTO.Config(" AND EntryID=" + objParam.UpdatedBy.Value.ToString() + " AND SectionName = 'RoleForPrivateRecords' ");  
                                       
                if (lstConfig != null && lstConfig.Count > 0)
                    return objResult;
                
                // Looks for the session user whose RoleFK is the record's creator, active and not
                // deleted. GetSessionValue is given "null" as the value to use when the session
                // entry is absent.
                List<UserData> lstUser = await DTO.UserData(" Select Top(1) * From UserData " +
                    " Where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    " AND RoleFK =" + objResult.CreatedBy.Value.ToString() +
                    " AND IsActive = " + 1.ToString() + " AND IsDeleted = " + 0.ToString());
                    
                // The IsPermitted lookup runs only when such a user is found; if none is found,
                // the stored row is returned without it.
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted) {
                
                    DataTable dt = await Utils.GetDTAsync(" Select IsPermitted From Config " + 
                    " Where Privilege = '67'" +
                    " And AccessType = 'Read' And RoleFK = " + objParam.UpdatedBy.Value.ToString() +
                    " And " + objResult.CreatedBy.Value.ToString() +
                    " In (Select RoleFK From UserData Where EntryID = ConfigData ) ", false, "", "");
                
                    // Throws "Permission Denied" when no Config row matches or when the first
                    // column of the first row reads "False".
                    if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False") 
                        throw new Exception("Read Failed. Permission Denied."); 
                    dt = null;
                }
                
                lstConfig = null;
                lstUser = null;
            }
            
            return objResult;
        }

        /// <summary>
        /// Reads one attachment by key with invariant-culture formatting;
        /// ReadSearchWarrantAttachment relies on this overload.
        /// </summary>
        public async static Task<List<SearchWarrantAttachment>> SearchWarrantAttachment(int entryId)
        {
            string sqlText = "Select * From " + Constants.TableOrViewSearchWarrantAttachment + " Where EntryID = " + entryId.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(sqlText);
            
            var resultList =  DTO.SearchWarrantAttachment(dr);
            return resultList;
        }
    }
}
