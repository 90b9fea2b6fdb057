/*
 * Creates, edits, deletes and looks up CorporateTaxClassification rows by assembling SQL text from
 * the model and handing it to Utils helpers. Every write first awaits
 * BusinessLogic.ValidateBeforePost. post sends column, value and assignment lists together with a
 * condition built from the three foreign keys. put and delete first call GetVerified. GetVerified
 * reloads the row by EntryID, rejects a SysRowVersion mismatch and, when the editor differs from
 * the creator, checks a configuration key, the session user and a hierarchy function. put sends
 * only the changed columns, and Custom looks a row up by its three foreign keys after validating
 * each argument.
 */
namespace ErpWeb.Services.Models
{
    #region Custom Using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Data.SqlClient;
    using ErpWeb.Services.MyCode;
    using System.Threading.Tasks;
    using System.Globalization;
    using System.Web;
    #endregion
    
    
    public partial class CRUD {
        /// <summary>
        /// Validation for Create runs before any text is built, so a failing check leaves nothing
        /// sent.
        /// </summary>
        public static async Task<List<CorporateTaxClassification>> post(CorporateTaxClassification CorporateTaxClassification) {
            #region BusinessLogic
            await BusinessLogic.ValidateBeforePost(CorporateTaxClassification, Utils.CrudAction.Create);
            #endregion
        
            // COLS, VALS and UPDCOLS grow in step, each piece led by ", ". COLConstraints gathers
            // " AND a.<column> = <value>" pieces for the three foreign keys.
            string COLConstraints = "";
            string BIND = "";
            string FKEYVal = "";
            string COLS = "";
            string VALS = "";
            string UPDCOLS = "";
    
            // Each foreign key goes into all four strings, so the three keys together make up the
            // condition passed to Utils.I. For example, keys 4, 9 and 2 give three AND-joined
            // equality pieces in that order.
            FKEYVal = Utils.valNull(CorporateTaxClassification.CorporateFK.ToString(CultureInfo.InvariantCulture), true) ;
            COLConstraints += " AND a.CorporateFK = " + FKEYVal;
            COLS += ", CorporateFK";
            UPDCOLS += ", CorporateFK = " + FKEYVal;
            VALS += ", " + FKEYVal;
            FKEYVal = Utils.valNull(CorporateTaxClassification.TaxClassificationFK.ToString(CultureInfo.InvariantCulture), true) ;
            COLConstraints += " AND a.TaxClassificationFK = " + FKEYVal;
            COLS += ", TaxClassificationFK";
            UPDCOLS += ", TaxClassificationFK = " + FKEYVal;
            VALS += ", " + FKEYVal;
            FKEYVal = Utils.valNull(CorporateTaxClassification.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true) ;
            COLConstraints += " AND a.TaxAuthorityFK = " + FKEYVal;
            COLS += ", TaxAuthorityFK";
            UPDCOLS += ", TaxAuthorityFK = " + FKEYVal;
            VALS += ", " + FKEYVal;
            // CreatedBy and CreatedOn come from the posted object. UpdatedBy and UpdatedOn are
            // always null, and IsDeleted is always 0.
            BIND = Utils.valNull(CorporateTaxClassification.CreatedBy.ToString(), true);
            UPDCOLS +=  @", CreatedBy = " + BIND;
            COLS += @", CreatedBy";
            VALS += ", " + BIND;
            BIND = Utils.valNull(Utils.ToDateString(CorporateTaxClassification.CreatedOn));
            UPDCOLS +=  @", CreatedOn = " + BIND;
            COLS += @", CreatedOn";
            VALS += ", " + BIND;
            BIND =  "null";
            UPDCOLS +=  @", UpdatedBy = " + BIND;
            COLS += @", UpdatedBy";
            VALS += ", " + BIND;
            BIND =  "null";
            UPDCOLS +=  @", UpdatedOn = " + BIND;
            COLS += @", UpdatedOn";
            VALS += ", " + BIND;
            BIND =  "0";
            UPDCOLS +=  @", IsDeleted = " + BIND;
            COLS += @", IsDeleted";
            VALS += ", " + BIND;
            
            // The table name is passed with a leading space. Substring(2) strips ", " from the
            // lists and Substring(5) strips " AND " from the condition before the " a."
            // replacement runs.
            SqlDataReader dr = await Utils.I(
                " CorporateTaxClassification"
                ,COLS.Substring(2)
                ,VALS.Substring(2)
                ,UPDCOLS.Substring(2)
                ,COLConstraints.Substring(5).Replace(" a.", "")
                );
    
            return DTO.CorporateTaxClassification(dr);
        }
        /// <summary>
        /// Validation for Edit comes first, then GetVerified, so stale or unauthorised edits never
        /// reach Utils.K.
        /// </summary>
        public static async Task<List<CorporateTaxClassification>> put(CorporateTaxClassification CorporateTaxClassification) {
            #region BusinessLogic
            await BusinessLogic.ValidateBeforePost(CorporateTaxClassification, Utils.CrudAction.Edit);
            #endregion
        
            string COLS = "";
            string COLConstraints = "";
            string FKEYVal = "";
            string oldFKEYVal = "";
            string UPDCOLS = "";
            // Despite its name, newObj holds the stored row and is the "old" side of every
            // comparison below.
            CorporateTaxClassification oldObj = await GetVerified(CorporateTaxClassification);
            CorporateTaxClassification newObj = oldObj;
            oldObj = null;
            // EntryID forms the condition only and is never placed in the SET list.
            FKEYVal = Utils.valNull(CorporateTaxClassification.EntryID.ToString(CultureInfo.InvariantCulture), true) ;
            COLConstraints +=  @" AND a.EntryID = " + FKEYVal;
            
            // Each posted value and stored value is formatted by the same valNull call before
            // comparing, so only differing columns are appended. For example, stored
            // TaxAuthorityFK 2 and posted 3 adds ", TaxAuthorityFK = " plus the formatted 3.
            // CreatedBy and CreatedOn are never compared, so put never changes them.
            FKEYVal = Utils.valNull(CorporateTaxClassification.CorporateFK.ToString(CultureInfo.InvariantCulture), true) ;
            oldFKEYVal = Utils.valNull(newObj.CorporateFK.ToString(CultureInfo.InvariantCulture), true) ;
            if (FKEYVal != oldFKEYVal) UPDCOLS +=  @", CorporateFK = " + FKEYVal;
            
            FKEYVal = Utils.valNull(CorporateTaxClassification.TaxClassificationFK.ToString(CultureInfo.InvariantCulture), true) ;
            oldFKEYVal = Utils.valNull(newObj.TaxClassificationFK.ToString(CultureInfo.InvariantCulture), true) ;
            if (FKEYVal != oldFKEYVal) UPDCOLS +=  @", TaxClassificationFK = " + FKEYVal;
            
            FKEYVal = Utils.valNull(CorporateTaxClassification.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true) ;
            oldFKEYVal = Utils.valNull(newObj.TaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true) ;
            if (FKEYVal != oldFKEYVal) UPDCOLS +=  @", TaxAuthorityFK = " + FKEYVal;
            
            FKEYVal = Utils.valNull(CorporateTaxClassification.UpdatedBy.ToString(),true);
            oldFKEYVal = Utils.valNull(newObj.UpdatedBy.ToString(),true);
            if (FKEYVal != oldFKEYVal) UPDCOLS +=  @", UpdatedBy = " + FKEYVal;
            
             
            FKEYVal = Utils.valNull(Utils.ToDateString(CorporateTaxClassification.UpdatedOn));
            oldFKEYVal = Utils.valNull(Utils.ToDateString(newObj.UpdatedOn));
            if (FKEYVal != oldFKEYVal) UPDCOLS +=  @", UpdatedOn = " + FKEYVal;
            
            
            FKEYVal = Utils.valNull(CorporateTaxClassification.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldFKEYVal = Utils.valNull(newObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FKEYVal != oldFKEYVal) UPDCOLS +=  @", IsDeleted = " + FKEYVal;
            
            // When nothing differs, put returns null without calling Utils.K. Callers must expect
            // null rather than an empty list.
            if (UPDCOLS == "") return null;
    
            // COLS is still empty here, so it ends up equal to UPDCOLS.
            COLS += UPDCOLS;
            SqlDataReader dr = await Utils.K(
                " CorporateTaxClassification"
                ,COLS.Substring(2)
                ,COLConstraints.Substring(5).Replace(" a.", "")
                );
    
            return DTO.CorporateTaxClassification(dr);
        }
        /// <summary>
        /// Validation for Delete runs, then GetVerified runs for its checks only. Its result is
        /// dropped, but its exceptions stop the delete.
        /// </summary>
        public static async Task<int> delete(CorporateTaxClassification CorporateTaxClassification) {
            #region BusinessLogic
            await BusinessLogic.ValidateBeforePost(CorporateTaxClassification, Utils.CrudAction.Delete);
            #endregion
        
            CorporateTaxClassification obj = await GetVerified(CorporateTaxClassification);
            obj = null;
            string COLS = "";
            string EntryID = CorporateTaxClassification.EntryID.ToString(CultureInfo.InvariantCulture); 
            if (String.IsNullOrEmpty(EntryID)) EntryID =  "null";
            COLS += " AND a.EntryID = " + EntryID;
            // Utils.M gets the table name and the EntryID condition, and its int result is
            // returned unchanged.
            int result = await Utils.M(
                " CorporateTaxClassification"
                ,COLS.Substring(5).Replace(" a.", "")
                );
    
            return result;
        }
        #region Generated Reports
        /// <summary>
        /// The row fetched by EntryID must be unique, or "invalid EntryID" is thrown. Its
        /// SysRowVersion must match the posted one, or "stale data" is thrown.
        /// </summary>
        private static async Task<CorporateTaxClassification> GetVerified(CorporateTaxClassification CorporateTaxClassification)
        {
            List<CorporateTaxClassification> obj = await CRUD.CorporateTaxClassification(CorporateTaxClassification.EntryID);
            if(obj == null || obj.Count != 1) throw new Exception("invalid EntryID");
            
            CorporateTaxClassification current = obj[0];
            if(current.SysRowVersion != CorporateTaxClassification.SysRowVersion) throw new Exception("stale data");
            // The ownership checks run only when both UpdatedBy and CreatedBy are set and differ.
            // Same-user edits, and rows missing either value, pass straight through.
            if(CorporateTaxClassification.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != CorporateTaxClassification.UpdatedBy.Value)
            {
                // The configuration filter matches an active, non-deleted row whose EntryID is the
                // editor and whose key equals the given text, compared in upper case. Finding any
                // row skips the user and hierarchy checks.
                List<Config> configObj = await DTO.Config(
                    " AND a.IsActive = 1"
                    + " AND a.IsDeleted = 0"
                    + " AND a.EntryID = " + CorporateTaxClassification.UpdatedBy.Value.ToString()
                    + " AND UPPER(a.ConfigKey) = UPPER('ALLOW DATA CHANGES BY NON-CREATOR')"
                    );
                if(configObj == null || configObj.Count == 0)
                {
                    List<UserData> currUser = await DTO.UserData(" AND a.IsActive = 1"
                    + " AND a.IsDeleted = 0"
                    + " AND a.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + " AND a.UniqueFingerprint = '" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + @"'${'YOUR_SECRET_KEY'}${"
                    + current.CreatedBy.Value.ToString() 
                    + @"'}${" + 1.ToString() + @"}${" + 1.ToString());
                    // The hierarchy check runs only when the user lookup returns an active,
                    // non-deleted first row. If the lookup returns nothing, no exception is
                    // thrown.
                    if(currUser != null && currUser.Count > 0 && currUser[0].IsActive && !currUser[0].IsDeleted) {
                        // dbo.fnHasHierarchy is called with the editor first and the creator
                        // second. A null table, no rows or a first value of "0" throws "data
                        // belongs to another user".
                        DataTable dt = await Utils.GetDTAsync("SELECT dbo.fnHasHierarchy("
                            + CorporateTaxClassification.UpdatedBy.Value.ToString()
                            + ", " + current.CreatedBy.Value.ToString()
                            + ")", false, "", "");
                        if(dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") {
                            throw new Exception("data belongs to another user");
                        }
                        dt = null;    
                    }
                    currUser = null;            
                }
                configObj = null;
            }
            return current;
        }
        #endregion
        
        /// <summary>
        /// An empty filter with the default page number and size from Utils is used.
        /// </summary>
        public static async Task<List<CorporateTaxClassification>> CorporateTaxClassification() {
            return DTO.CorporateTaxClassification(
                await Utils.V(ErpWeb.Services.Models.CorporateTaxClassification.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// The query filters on EntryID alone with no IsDeleted condition, so a row marked deleted
        /// can still come back and pass GetVerified.
        /// </summary>
        public static async Task<List<CorporateTaxClassification>> CorporateTaxClassification(int EntryID) {
            return DTO.CorporateTaxClassification(
                await Utils.V("SELECT * FROM CorporateTaxClassification a WHERE a.EntryID = "
                    + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Each argument must be "null" in any letter case or parse as an int, or an exception
        /// naming that argument is thrown. EntryID is only the parse target. A null argument fails
        /// at ToLower with NullReferenceException.
        /// </summary>
        public static async Task<List<CorporateTaxClassification>> Custom(string CorporateFK, string TaxClassificationFK, string TaxAuthorityFK) {
            int EntryID;
            if(CorporateFK.ToLower() != "null" && !int.TryParse(CorporateFK, out EntryID)) throw new Exception("invalid CorporateFK");
            
            if(TaxClassificationFK.ToLower() != "null" && !int.TryParse(TaxClassificationFK, out EntryID)) throw new Exception("invalid TaxClassificationFK");
            
            if(TaxAuthorityFK.ToLower() != "null" && !int.TryParse(TaxAuthorityFK, out EntryID)) throw new Exception("invalid TaxAuthorityFK");
            
            // "null" becomes IS NULL and any other value becomes an equality test. For example,
            // ("5", "null", "7") gives "a.CorporateFK = 5 AND a.TaxClassificationFK IS NULL AND
            // a.TaxAuthorityFK = 7".
            return DTO.CorporateTaxClassification(
                await Utils.V("SELECT * FROM CorporateTaxClassification a WHERE a.CorporateFK" + (CorporateFK.ToLower() == "null" ? " IS NULL" : " = " + CorporateFK) + " AND a.TaxClassificationFK" + (TaxClassificationFK.ToLower() == "null" ? " IS NULL" : " = " + TaxClassificationFK) + " AND a.TaxAuthorityFK" + (TaxAuthorityFK.ToLower() == "null" ? " IS NULL" : " = " + TaxAuthorityFK)));
        }
    
    }
}
