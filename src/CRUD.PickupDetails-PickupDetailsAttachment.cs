/*
 * Reads PickupDetails and PickupDetailsAttachment rows through Utils.V and the DTO mappers, and
 * creates, edits and deletes PickupDetailsAttachment rows. Every write starts with
 * BusinessLogic.ValidateBeforePost for its CrudAction. Edit and Delete then call the entity
 * overload of PickupDetailsAttachment, which reloads the row by EntryID, compares SysRowVersion
 * and checks whether the updater may change a row created by someone else. The writes build SQL
 * fragments as strings with a leading separator, strip it with Substring, and pass them to
 * Utils.I, Utils.K or Utils.M along with the table name from a new PickupDetailsAttachment's
 * _TableName.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;

    public partial class CRUD
    {
        /// <summary>
        /// for PickupDetails On Parent Exit
        /// </summary>
        /// <returns></returns>
        public static async Task<List<PickupDetails>> PickupDetails(string searchTerm, int pageNumber, int pageSize, string AdditionalFilter)
        {
            // AdditionalFilter is appended raw after the text from ALL, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(AdditionalFilter)) throw new System.Exception("Invalid filter");
            SqlDataReader rs = await Utils.V(Models.PickupDetails.ALL(searchTerm, pageNumber, pageSize) + AdditionalFilter);
            List<PickupDetails> lst = DTO.PickupDetails(rs);
            return lst;
        }

        /// <summary>
        /// This Create function stores the current objects to the database.
        /// </summary>
        /// <param name="prm_PickupDetailsAttachment">entity of the PickupDetailsAttachment</param>
        /// <returns>The stored PickupDetailsAttachment entries</returns>


        public static async Task<List<PickupDetailsAttachment>> Create(PickupDetailsAttachment prm_PickupDetailsAttachment)


        {
            await BusinessLogic.ValidateBeforePost(prm_PickupDetailsAttachment, Utils.CrudAction.Create);

            // Four builders grow together. strFieldNames holds bracketed column names,
            // strFieldValues the values, and strFieldValuesAudit the column = value pairs.
            // strFieldValuesCreate holds only the PickupDetailsFK and Filename conditions, joined
            // by AND.
            string strFieldNames = "";
            string strFieldValuesCreate = "";
            string strFieldValuesAudit = "";
            string strValue = "";

            string strFieldValues = "";



            // The FK is converted with the invariant culture before valNull(true), so the number
            // is written without culture-specific formatting.
            strValue = prm_PickupDetailsAttachment.PickupDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            strFieldValuesCreate += " AND PickupDetailsFK = " + strValue; strFieldValuesAudit += ",[PickupDetailsFK] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[PickupDetailsFK]";
            strValue = prm_PickupDetailsAttachment.Filename.valNull();
            strFieldValuesCreate += " AND Filename = " + strValue; strFieldValuesAudit += ",[Filename] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[Filename]";
            strValue = prm_PickupDetailsAttachment.FileSize.ToString().valNull(true);
            strFieldValuesAudit += ",[FileSize] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[FileSize]";
            strValue = prm_PickupDetailsAttachment.MimeType.valNull();
            strFieldValuesAudit += ",[MimeType] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[MimeType]";
            strValue = prm_PickupDetailsAttachment.Notes.valNull();
            strFieldValuesAudit += ",[Notes] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[Notes]";
            strValue = prm_PickupDetailsAttachment.AttachmentType.ToString().valNull(true);
            strFieldValuesAudit += ",[AttachmentType] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[AttachmentType]";
            // CreatedBy is nullable, so a missing value becomes an empty string from ToString
            // before valNull(true) handles it.
            strValue = prm_PickupDetailsAttachment.CreatedBy.ToString().valNull(true);
            strFieldValuesAudit += ",[CreatedBy] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[CreatedBy]";
            strValue = Utils.ToDateString(prm_PickupDetailsAttachment.CreatedOn).valNull();
            strFieldValuesAudit += ",[CreatedOn] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[CreatedOn]";
            // UpdatedBy and UpdatedOn get a literal '' and IsDeleted a literal 0 in the names,
            // values and pairs lists, rather than values from the entity.
            strValue = "''";
            strFieldValuesAudit += ",[UpdatedBy] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[UpdatedBy]";
            strValue = "''";
            strFieldValuesAudit += ",[UpdatedOn] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[UpdatedOn]";
            strValue = "0";
            strFieldValuesAudit += ",[IsDeleted] = " + strValue; strFieldValues += "," + strValue; 
            strFieldNames += ",[IsDeleted]";


            // Substring(1) drops each leading comma and Substring(5) drops the leading " AND ".
            // For PickupDetailsFK 7 the criteria start with "PickupDetailsFK = 7 AND Filename = ".
            // The '' to NULL replacement applies to this last argument only.
            SqlDataReader rs = await Utils.I(new PickupDetailsAttachment()._TableName, strFieldNames.Substring(1), strFieldValues.Substring(1), strFieldValuesAudit.Substring(1), strFieldValuesCreate.Substring(5).Replace("''", "NULL"));

            List<PickupDetailsAttachment> lst = DTO.PickupDetailsAttachment(rs);
            return lst;
        }

        /// <summary>
        /// The Edit function updates the modified values from the entity object of the PickupDetailsAttachment class.
        /// </summary>
        /// <param name="prm_PickupDetailsAttachment">entity of the PickupDetailsAttachment</param>
        /// <returns>The updated PickupDetailsAttachment entries, or null if nothing changed</returns>
        public static async Task<List<PickupDetailsAttachment>> Edit(PickupDetailsAttachment prm_PickupDetailsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(prm_PickupDetailsAttachment, Utils.CrudAction.Edit);


            string strValue = null;
            string strFieldValuesEdit = "";
            string strWhere = "";
            // The reload throws when the row is missing, stale or not editable by this updater, so
            // no update is built in those cases. objOldAU keeps the stored copy for the
            // comparisons below.
            PickupDetailsAttachment objOld = await CRUD.PickupDetailsAttachment(prm_PickupDetailsAttachment);
            PickupDetailsAttachment objOldAU = objOld;
            objOld = null;
            strValue = prm_PickupDetailsAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            // strWhere holds only the EntryID condition, for example ",EntryID = 12", which
            // Substring(1) later turns into "EntryID = 12".
            strWhere = strWhere + ",EntryID = " + strValue;
            strValue = prm_PickupDetailsAttachment.PickupDetailsFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            string strValueOldAU = objOldAU.PickupDetailsFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Each field is compared in its formatted form, and only a differing value adds a
            // [column] = value pair to the SET list.
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[PickupDetailsFK] = " + strValue;
            strValue = prm_PickupDetailsAttachment.Filename.valNull();
            strValueOldAU = objOldAU.Filename.valNull();
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[Filename] = " + strValue;
            strValue = prm_PickupDetailsAttachment.FileSize.ToString().valNull(true);
            strValueOldAU = objOldAU.FileSize.ToString().valNull(true);
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[FileSize] = " + strValue;
            strValue = prm_PickupDetailsAttachment.MimeType.valNull();
            strValueOldAU = objOldAU.MimeType.valNull();
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[MimeType] = " + strValue;
            strValue = prm_PickupDetailsAttachment.Notes.valNull();
            strValueOldAU = objOldAU.Notes.valNull();
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[Notes] = " + strValue;
            strValue = prm_PickupDetailsAttachment.AttachmentType.ToString().valNull(true);
            strValueOldAU = objOldAU.AttachmentType.ToString().valNull(true);
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[AttachmentType] = " + strValue;
            // UpdatedBy is nullable, and with no value ToString gives an empty string. Clearing it
            // therefore counts as a change when the stored row had one.
            strValue = prm_PickupDetailsAttachment.UpdatedBy.ToString().valNull(true);
            strValueOldAU = objOldAU.UpdatedBy.ToString().valNull(true);
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[UpdatedBy] = " + strValue;
            strValue = Utils.ToDateString(prm_PickupDetailsAttachment.UpdatedOn).valNull();
            strValueOldAU = Utils.ToDateString(objOldAU.UpdatedOn).valNull();
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[UpdatedOn] = " + strValue;
            strValue = prm_PickupDetailsAttachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            strValueOldAU = objOldAU.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (strValue != strValueOldAU)
                strFieldValuesEdit = strFieldValuesEdit + ",[IsDeleted] = " + strValue;
            // With no changed field the method returns null and sends nothing.
            if (strFieldValuesEdit == "")
                return null;


            // The leading comma is removed from both lists; the '' to NULL replacement touches
            // only the where text.
            SqlDataReader rs = await Utils.K(new PickupDetailsAttachment()._TableName, strFieldValuesEdit.Substring(1), strWhere.Substring(1).Replace("''", "NULL"));

            List<PickupDetailsAttachment> lst = DTO.PickupDetailsAttachment(rs);
            return lst;
        }
        /// <summary>
        /// The Delete function deletes an entry PickupDetailsAttachment from the database.
        /// </summary>
        /// <param name="prm_PickupDetailsAttachment">entity of the PickupDetailsAttachment</param>
        /// <returns>The result of the delete</returns>
        public static async Task<int> Delete(PickupDetailsAttachment prm_PickupDetailsAttachment)
        {

            await BusinessLogic.ValidateBeforePost(prm_PickupDetailsAttachment, Utils.CrudAction.Delete);

            string strFieldValues = "";
            // Called for its checks: a missing, stale or forbidden row throws before the delete is
            // built.
            PickupDetailsAttachment objOld = await CRUD.PickupDetailsAttachment(prm_PickupDetailsAttachment);
            string strValue = prm_PickupDetailsAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue))
                strValue = "''";
            strFieldValues = strFieldValues + ",EntryID = " + strValue;


            // For EntryID 12, Utils.M receives "EntryID = 12", and its int result is returned
            // unchanged.
            int rs = await Utils.M(new PickupDetailsAttachment()._TableName, strFieldValues.Substring(1).Replace("''", "NULL"));

            return rs;
        }
        /// <summary>
        /// The PickupDetailsAttachment function reloads the stored entry and checks its row version and the user's permission
        /// </summary>
        /// <param name="prm_PickupDetailsAttachment">entity of the PickupDetailsAttachment</param>
        /// <returns>The stored PickupDetailsAttachment entry</returns>
        public static async Task<PickupDetailsAttachment> PickupDetailsAttachment(PickupDetailsAttachment prm_PickupDetailsAttachment)
        {

            // A missing row and a changed SysRowVersion throw the same message, so callers cannot
            // tell them apart by text.
            List<PickupDetailsAttachment> lst = await CRUD.PickupDetailsAttachment(prm_PickupDetailsAttachment.EntryID);
            if (lst == null || lst.Count != 1)
                throw new System.Exception("A different user has edited this item, before this update could complete. Please refresh the page.");
            PickupDetailsAttachment prmDB = lst[0];
            if (prmDB.SysRowVersion != prm_PickupDetailsAttachment.SysRowVersion)
                throw new System.Exception("A different user has edited this item, before this update could complete. Please refresh the page.");
            // The nullable ints compare by value, and the check runs only when both are set and
            // differ. Any Config row for the updater skips the rest of the check.
            if (prm_PickupDetailsAttachment.UpdatedBy != null && prmDB.CreatedBy != null && prmDB.CreatedBy != prm_PickupDetailsAttachment.UpdatedBy)
            {
                List<Config> psg = await DTO.Config(" WHERE Config.UserEntryID = " + prm_PickupDetailsAttachment.UpdatedBy.Value.ToString() + " AND Config.IsDeleted = 0");
                if (psg == null || psg.Count == 0)
                {
                    List<UserData> lstUsr = await DTO.UserData(" WHERE UserData.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + " AND UserData.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND UserData.CreatedBy = " + prmDB.CreatedBy.Value.ToString() + " AND UserData.AppID = " + 1.ToString() + " AND UserData.AppPageID = " + 1.ToString());
                    // When the session user lookup returns no active, undeleted row, the
                    // permission query is skipped and the stored row is returned.
                    if (lstUsr != null && lstUsr.Count > 0 && lstUsr[0].IsActive && !lstUsr[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT [EntryID] FROM [vw_GetPermittedUserEntryIDs] WHERE [UpdatedBy] IN (" + prm_PickupDetailsAttachment.UpdatedBy.Value.ToString() + "," + prmDB.CreatedBy.Value.ToString() + ") AND [Code] = 'ManageData'", false);
                        // Permission is refused when the view query yields no table, no rows, or a
                        // first cell of "0"; any other first value passes.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new System.Exception("Error : 39309 Not permitted");
                        dt = null;
                    }
                    lstUsr = null;
                }
                psg = null;
            }
            return prmDB;
        }
        /// <summary>
        /// The PickupDetailsAttachment function returns the entries with the given entry id
        /// </summary>
        /// <param name="entryID">entry id of the PickupDetailsAttachment</param>
        /// <returns>The matching PickupDetailsAttachment entries</returns>
        public static async Task<List<PickupDetailsAttachment>> PickupDetailsAttachment(int entryID)
        {
            // Returns a list so callers can detect zero or several matches; the entity overload
            // requires exactly one.
            SqlDataReader rs = await Utils.V("SELECT * FROM [dbo].[PickupDetailsAttachment] WHERE [EntryID] = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PickupDetailsAttachment(rs);
        }
        public static async Task<List<PickupDetailsAttachment>> PickupDetailsAttachment()
        {
            // ALL is called without arguments here, unlike the PickupDetails listing, which passes
            // search and paging values.
            SqlDataReader rs = await Utils.V(Models.PickupDetailsAttachment.ALL());

            return DTO.PickupDetailsAttachment(rs);

        }
    }
}
