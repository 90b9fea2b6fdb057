/*
 * Builds and runs SQL text for paging SchoolCertificateIssued rows and for inserting, updating,
 * deleting and reading SchoolCertificateIssuedAttachment rows, turning each returned reader into a
 * list through DTO. Insert, update and delete first run BusinessLogic.ValidateBeforePost with the
 * matching CrudAction. Update and delete then load the stored row through
 * SchoolCertificateIssuedAttachmentCheckDelete, which reads it by EntryID, compares SysRowVersion
 * and, when the acting user is not the creator, checks configuration and user data before allowing
 * the change. Each statement is assembled from fragments prefixed with ", " or " AND ", and
 * Substring then cuts off the leading separator.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        //################################################################################
        //#                 C R U D   F U N C T I O N S   B E L O W                      #
        //################################################################################

        // [ALL] --------------------------------------------------------------

        /// <summary>
        /// [ALL] Get a page of SchoolCertificateIssued
        /// </summary>        
		 public static async Task<List<SchoolCertificateIssued>> SchoolCertificateIssuedPage(string p_fltr, int p_page, int p_pagesize, string p_suffix)
		{

      // The caller's suffix is appended unchanged to the text from ALL, so it must be a valid
      // continuation of that statement; the filter, page and page size go straight to ALL.
      string varSQI = Models.SchoolCertificateIssued.ALL(p_fltr,p_page,p_pagesize) + p_suffix;

      SqlDataReader dr = await Utils.V(varSQI);

            return DTO.SchoolCertificateIssued(dr);

        } // SchoolCertificateIssuedPage 

        /// <summary>
        /// [ALL] Insert SchoolCertificateIssuedAttachment
        /// </summary>        
		 public static async Task<List<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachmentInsert(SchoolCertificateIssuedAttachment p_t)
		{

            // These are parallel builders: varQUE collects column names, varVALTXT the matching
            // values, varCOL "column=value" pairs and varWHR " AND column=value" conditions; they
            // grow in the same order, so names and values line up by position.
            string varQUE = "";
            string varCOL = "";
            string varVAL = "";
            string varVALTXT = "";
            string varWHR = "";

// Validation runs before any text is built, so an object rejected here never reaches the database
// call.
await BusinessLogic.ValidateBeforePost(p_t, Utils.CrudAction.Create);

            varCOL = "";
            varVAL = "";
            varVALTXT = "";

            // valNull is called with true for numeric fields and without it for text. Only
            // SchoolCertificateIssuedFK and Filename also go into varWHR, so those two columns
            // alone form the condition passed with the insert; for an FK of 7, varWHR begins " AND
            // SchoolCertificateIssuedFK=" followed by the formatted 7.
            varVAL = Utils.valNull(p_t.SchoolCertificateIssuedFK.ToString(CultureInfo.InvariantCulture),true); 
            varWHR = varWHR + " AND " + "SchoolCertificateIssuedFK=" + varVAL; varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "SchoolCertificateIssuedFK"; varCOL = varCOL + ", " + "SchoolCertificateIssuedFK=" + varVAL;
            varVAL = Utils.valNull(p_t.Filename);
            varWHR = varWHR + " AND " + "Filename=" + varVAL; varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "Filename"; varCOL = varCOL + ", " + "Filename=" + varVAL;
            varVAL = Utils.valNull(p_t.FileSize.ToString(),true); varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "FileSize"; varCOL = varCOL + ", " + "FileSize=" + varVAL;
            varVAL = Utils.valNull(p_t.MimeType); varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "MimeType"; varCOL = varCOL + ", " + "MimeType=" + varVAL;
            varVAL = Utils.valNull(p_t.Notes); varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "Notes"; varCOL = varCOL + ", " + "Notes=" + varVAL;
            varVAL = Utils.valNull(p_t.AttachmentType.ToString(),true); varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "AttachmentType"; varCOL = varCOL + ", " + "AttachmentType=" + varVAL;
            varVAL = Utils.valNull(p_t.CreatedBy.ToString(),true); varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "CreatedBy"; varCOL = varCOL + ", " + "CreatedBy=" + varVAL;
            varVAL = Utils.valNull(Utils.ToDateString(p_t.CreatedOn)); varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "CreatedOn"; varCOL = varCOL + ", " + "CreatedOn=" + varVAL;
            // On insert, UpdatedBy and UpdatedOn are not taken from the object; both get the fixed
            // literal of two single quotes in the value list and in the assignments.
            varVAL = "''"; varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "UpdatedBy"; varCOL = varCOL + ", " + "UpdatedBy=" + varVAL;
            varVAL = "''"; varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "UpdatedOn"; varCOL = varCOL + ", " + "UpdatedOn=" + varVAL;
            // IsDeleted gets a fixed value read through Utils.GetString(Locations.NUM_ZERO), not
            // the object's own flag.
            varVAL = Utils.GetString(Locations.NUM_ZERO); varVALTXT = varVALTXT + ", " + varVAL;
            varQUE = varQUE + ", " + "IsDeleted"; varCOL = varCOL + ", " + "IsDeleted=" + varVAL;


            // Substring(2) drops the leading ", " of the three comma lists, and Substring(5) drops
            // the leading " AND " of varWHR; this holds because the fixed field list always adds
            // at least one fragment to each builder. The Replace swaps one Locations string for
            // another in the condition before it is passed on.
            SqlDataReader dr = await Utils.I(ModSQI.SchoolCertificateIssuedAttachment_I + Utils.GetString(Locations.CALL), varQUE.Substring(2), varVALTXT.Substring(2), varCOL.Substring(2), varWHR.Substring(5).Replace(Utils.GetString(Locations.IUAV_COL_VALS), Utils.GetString(Locations.IUAV_T_TXTF)));

            return DTO.SchoolCertificateIssuedAttachment(dr);

        } // SchoolCertificateIssuedAttachmentInsert 

        /// <summary>
        /// [ALL] Update SchoolCertificateIssuedAttachment
        /// </summary>        
		 public static async Task<List<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachmentUpdate(SchoolCertificateIssuedAttachment p_t)
		{

            // varCOL collects only the "column=value" pairs that changed, and varWHR carries the
            // EntryID condition.
            string varCOL = "";
            string varWHR = "";
            string varVAL = "";
            string varOLD = "";

await BusinessLogic.ValidateBeforePost(p_t, Utils.CrudAction.Edit);
// Loading the stored row throws on a missing row, a SysRowVersion mismatch or a refused
// non-creator edit, so in those cases no update text is built.
SchoolCertificateIssuedAttachment varTOld = await CRUD.SchoolCertificateIssuedAttachmentCheckDelete(p_t);

            // EntryID goes only into the condition and never into the assignments, so the key
            // itself is not rewritten.
            varVAL = Utils.valNull(p_t.EntryID.ToString(CultureInfo.InvariantCulture),true); 
            varWHR = varWHR + " AND " + "EntryID=" + varVAL;
            // Each field is formatted with valNull the same way for the new and the stored object,
            // and only differing strings are appended; two values that format to the same string
            // count as unchanged.
            varVAL = Utils.valNull(p_t.SchoolCertificateIssuedFK.ToString(CultureInfo.InvariantCulture),true); 
            varOLD = Utils.valNull(varTOld.SchoolCertificateIssuedFK.ToString(CultureInfo.InvariantCulture),true); 
            if (varVAL != varOLD) varCOL = varCOL + ", " + "SchoolCertificateIssuedFK=" + varVAL;
            varVAL = Utils.valNull(p_t.Filename);
            varOLD = Utils.valNull(varTOld.Filename);
            if (varVAL != varOLD) varCOL = varCOL + ", " + "Filename=" + varVAL;
            varVAL = Utils.valNull(p_t.FileSize.ToString(),true); 
            varOLD = Utils.valNull(varTOld.FileSize.ToString(),true); 
            if (varVAL != varOLD) varCOL = varCOL + ", " + "FileSize=" + varVAL;
            varVAL = Utils.valNull(p_t.MimeType);
            varOLD = Utils.valNull(varTOld.MimeType);
            if (varVAL != varOLD) varCOL = varCOL + ", " + "MimeType=" + varVAL;
            varVAL = Utils.valNull(p_t.Notes);
            varOLD = Utils.valNull(varTOld.Notes);
            if (varVAL != varOLD) varCOL = varCOL + ", " + "Notes=" + varVAL;
            varVAL = Utils.valNull(p_t.AttachmentType.ToString(),true); 
            varOLD = Utils.valNull(varTOld.AttachmentType.ToString(),true); 
            if (varVAL != varOLD) varCOL = varCOL + ", " + "AttachmentType=" + varVAL;
            // CreatedBy and CreatedOn are not compared, so an update never changes them, while
            // UpdatedBy and UpdatedOn are compared.
            varVAL = Utils.valNull(p_t.UpdatedBy.ToString(),true); 
            varOLD = Utils.valNull(varTOld.UpdatedBy.ToString(),true); 
            if (varVAL != varOLD) varCOL = varCOL + ", " + "UpdatedBy=" + varVAL;
            varVAL = Utils.valNull(Utils.ToDateString(p_t.UpdatedOn)); 
            varOLD = Utils.valNull(Utils.ToDateString(varTOld.UpdatedOn)); 
            if (varVAL != varOLD) varCOL = varCOL + ", " + "UpdatedOn=" + varVAL;
            varVAL = Utils.valNull(p_t.IsDeleted.ToString(CultureInfo.InvariantCulture),true); 
            varOLD = Utils.valNull(varTOld.IsDeleted.ToString(CultureInfo.InvariantCulture),true); 
            if (varVAL != varOLD) varCOL = varCOL + ", " + "IsDeleted=" + varVAL;


            // When nothing differs, the method returns null rather than an empty list and makes no
            // database call, so callers must handle null.
            if (varCOL == "") return null;
            // Substring(2) strips the first ", " from the assignments, and Substring(5) strips "
            // AND " from the EntryID condition.
            SqlDataReader dr = await Utils.K(ModSQI.SchoolCertificateIssuedAttachment_K + Utils.GetString(Locations.CALL), varCOL.Substring(2), varWHR.Substring(5).Replace(Utils.GetString(Locations.IUAV_COL_VALS), Utils.GetString(Locations.IUAV_T_TXTF)));

            return DTO.SchoolCertificateIssuedAttachment(dr);

        } // SchoolCertificateIssuedAttachmentUpdate 

        /// <summary>
        /// [ALL] Delete SchoolCertificateIssuedAttachment
        /// </summary>        
		 public static async Task<int> SchoolCertificateIssuedAttachmentDelete(SchoolCertificateIssuedAttachment p_t)
		{

            string varQUE = "";
            string varCOL = "";

await BusinessLogic.ValidateBeforePost(p_t, Utils.CrudAction.Delete);
// Delete goes through the same stored-row, concurrency and creator checks as update before any
// text is built.
SchoolCertificateIssuedAttachment varTOld = await CRUD.SchoolCertificateIssuedAttachmentCheckDelete(p_t);

            varCOL = "";
            // The condition is built from EntryID alone.
            varCOL = p_t.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(varCOL)) { varCOL = "''"; }; varQUE = varQUE + " AND " + "EntryID=" + varCOL;



            // The integer from the call is returned unchanged, after Substring(5) strips the
            // leading " AND ".
            return await Utils.M(ModSQI.SchoolCertificateIssuedAttachment_M + Utils.GetString(Locations.CALL), varQUE.Substring(5).Replace(Utils.GetString(Locations.IUAV_COL_VALS), Utils.GetString(Locations.IUAV_T_TXTF)));

        } // SchoolCertificateIssuedAttachmentDelete 

        /// <summary>
        /// [ALL] Check that a SchoolCertificateIssuedAttachment may be deleted
        /// </summary>        
		 public static async Task<SchoolCertificateIssuedAttachment> SchoolCertificateIssuedAttachmentCheckDelete(SchoolCertificateIssuedAttachment p_t)
		{

        // Reads the row by EntryID through the parameterised query at the end of the class;
        // anything other than exactly one row throws with the ROWS_NUM_ERR message.
        var varT = await CRUD.SchoolCertificateIssuedAttachment(p_t.EntryID);
        if (varT == null || varT.Count != 1) throw new Exception(Utils.GetString(Locations.ROWS_NUM_ERR));
        var varTOld = varT[0];

        // If the stored SysRowVersion differs from the one the caller holds, another save happened
        // in between, and the operation is refused with the ROWS_UPDATE_USER_ERR message.
        if (varTOld.SysRowVersion != p_t.SysRowVersion) throw new Exception(Utils.GetString(Locations.ROWS_UPDATE_USER_ERR));


          // Further checks run only when both UpdatedBy and the stored CreatedBy are set and
          // differ; a creator acting on their own row, or a missing id, goes straight to returning
          // the stored row.
          if (p_t.UpdatedBy != null && varTOld.CreatedBy != null && varTOld.CreatedBy.Value != p_t.UpdatedBy.Value)
          {
          // This is a configuration lookup keyed by the acting user; if it returns any row, the
          // user may proceed without the remaining checks.
          var varUserCfgI1 = await DTO.Config(Utils.GetString(Locations.CONFIG_ALLDELETIONS_IGNORECREATOR) + p_t.UpdatedBy.Value.ToString() + Utils.GetString(Locations.CONFIG_ALLDELETIONS_IGNORECREATOR_Y));

            if (varUserCfgI1 == null || varUserCfgI1.Count == 0)
            {
            // Otherwise the creator's user data is read, scoped by the session's user id and
            // session id, with an empty string used when either is absent.
            var varDataUsersC1 = await DTO.UserData(Utils.GetString(Locations.CONFIG_DATAUSERSC_LNK) + Utils.GetSessionValue(Sessions.UserEntryID, "") + Utils.GetString(Locations.CONFIG_DATAUSERSC_SID) + Utils.GetSessionValue(Sessions.SessionID, "") + Utils.GetString(Locations.CONFIG_DATAUSERSC_EID) + varTOld.CreatedBy.Value.ToString() + Utils.GetString(Locations.CONFIG_DATAUSERSC_IAD) + "1" + Utils.GetString(Locations.CONFIG_DATAUSERSC_IDE) + "1");

              // The count check applies only when that creator is found active and not deleted; an
              // inactive, deleted or missing creator lets the action through.
              if (varDataUsersC1 != null && varDataUsersC1.Count > 0 && varDataUsersC1[0].IsActive && !varDataUsersC1[0].IsDeleted)
              {

              System.Data.DataTable varDT;
              // The query is built from the acting user's id and the creator's id, and only the
              // first cell of the first row is examined.
              varDT = await Utils.GetDTAsync(Utils.GetString(Locations.CONFIG_DELETE_IGNORECOUNT) + p_t.UpdatedBy.Value.ToString() + Utils.GetString(Locations.GET_COL_VALS) + varTOld.CreatedBy.Value.ToString() + Utils.GetString(Locations.CONFIG_DELETE_IGNORECOUNT2), false, "", "");

              // No table, no rows, or a first cell equal to GetString(Locations.NUM_ZERO) refuses
              // the action with the CONFIG_DELETE_IGNORE_ERR message.
              if (varDT == null || varDT.Rows.Count == 0 || varDT.Rows[0][0].ToString() == Utils.GetString(Locations.NUM_ZERO)) throw new Exception(Utils.GetString(Locations.CONFIG_DELETE_IGNORE_ERR));
                varDT = null;

              }

            }
          }
            // The stored row is returned so that Update can compare each field against it.
            return varTOld;

        } // SchoolCertificateIssuedAttachmentCheckDelete


        // [IA] ---------------------------


        /// <summary>
        /// Get the first page of SchoolCertificateIssuedAttachments
        /// </summary>        
		 public static async Task<List<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachmentFirstPage()
		{

            // Requests page 1 with 25 rows and an empty filter, with these values fixed here.
            SqlDataReader dr = await Utils.V(Models.SchoolCertificateIssuedAttachment.ALL("",1,25));

            return DTO.SchoolCertificateIssuedAttachment(dr);

        } // SchoolCertificateIssuedAttachmentFirstPage

        /// <summary>
        /// Get SchoolCertificateIssuedAttachments of the Foreign Key 
        /// </summary>        
		 public static async Task<List<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachmentByIssued(int eSchoolCertificateIssuedFK)
		{

            // The foreign key is appended to the ModSQI text as invariant-culture digits, so 42
            // adds "42".
            SqlDataReader dr = await Utils.V(ModSQI.SchoolCertificateIssuedAttachment_V_by_SchoolCertificateIssuedFK + eSchoolCertificateIssuedFK.ToString(CultureInfo.InvariantCulture));

            return DTO.SchoolCertificateIssuedAttachment(dr);

        } // SchoolCertificateIssuedAttachmentByIssued


		 public static async Task<List<SchoolCertificateIssuedAttachment>> SchoolCertificateIssuedAttachment(int EntryID)
		 {
		 	// EntryID is passed as an SqlParameter rather than concatenated; CheckDelete requires
		 	// the resulting list to hold exactly one element.
		 	return DTO.SchoolCertificateIssuedAttachment(await Utils.V("SELECT * FROM [dbo].[tbSchoolCertificateIssuedAttachment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		 }
    } // CRUD

} // ErpWeb.Services.Models
