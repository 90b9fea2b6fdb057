/*
 * Creates, updates and deletes SchoolRating records through Utils.I, K and M with SPR_SchoolRating
 * as the target, and lists them through SchoolRating.ALL or a query by EntryID. Create fills four
 * parallel strings: @Fld parameter names, values, Column = value pairs, and an &-separated key
 * string. Update and Delete first reload the record through SchoolRating_Read, which throws on a
 * missing or stale row or a refused edit right. They then send only the changed columns or the
 * EntryID key. Every write begins with BusinessLogic.ValidateBeforePost.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<SchoolRating>> SchoolRating_Create(SchoolRating SchoolRating)
        {
            List<SchoolRating> list;

            //Validations
            await BusinessLogic.ValidateBeforePost(SchoolRating, Utils.CrudAction.Create);

            //beginning post
            string fieldsToUpdate = "";
            // Names and SET pairs get a "," prefix and values a ", " prefix per field, so the call
            // cuts one and two characters; parameterPassedToFn collects &Fld=value pairs.
            string fieldsPassedToFn = "";
            string parameterPassedToFn = "";
            string strValue = "";
            string valuesPassedToFn = "";

            strValue = Utils.valNull(SchoolRating.SchoolFK.ToString(CultureInfo.InvariantCulture),true); 
            fieldsPassedToFn += ",@FldSchoolFK";
            // Only SchoolFK, SchoolRatingItemFK and RatedBy are added to parameterPassedToFn, so
            // these three form the key passed to Utils.I; AssignedRating, Notes and the audit
            // columns are written but not matched.
            parameterPassedToFn += "&FldSchoolFK=" + strValue;
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",SchoolFK = " + strValue;

            strValue = Utils.valNull(SchoolRating.SchoolRatingItemFK.ToString(CultureInfo.InvariantCulture),true); 
            fieldsPassedToFn += ",@FldSchoolRatingItemFK";
            parameterPassedToFn += "&FldSchoolRatingItemFK=" + strValue;
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",SchoolRatingItemFK = " + strValue;


            strValue = Utils.valNull(SchoolRating.AssignedRating.ToString(CultureInfo.InvariantCulture),true); 
            fieldsPassedToFn += ",@FldAssignedRating";
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",AssignedRating = " + strValue;


            strValue = Utils.valNull(SchoolRating.RatedBy.ToString(CultureInfo.InvariantCulture),true); 
            fieldsPassedToFn += ",@FldRatedBy";
            parameterPassedToFn += "&FldRatedBy=" + strValue;
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",RatedBy = " + strValue;


            strValue = Utils.valNull(SchoolRating.Notes); 
            fieldsPassedToFn += ",@FldNotes";
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",Notes = " + strValue;


            strValue = Utils.valNull(SchoolRating.CreatedBy.ToString(),true); 
            fieldsPassedToFn += ",@FldCreatedBy";
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",CreatedBy = " + strValue;


            strValue = Utils.valNull(Utils.ToDateString(SchoolRating.CreatedOn)); 
            fieldsPassedToFn += ",@FldCreatedOn";
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",CreatedOn = " + strValue;

            // On create, UpdatedBy and UpdatedOn are always Utils.ErpNull and IsDeleted is
            // DbFunctionName.FldFalse, whatever the input holds.
            strValue =  Utils.ErpNull;
            fieldsPassedToFn += ",@FldUpdatedBy";
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",UpdatedBy = " + strValue;

            strValue =  Utils.ErpNull;
            fieldsPassedToFn += ",@FldUpdatedOn";
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",UpdatedOn = " + strValue;

            strValue =  DbFunctionName.FldFalse;
            fieldsPassedToFn += ",@FldIsDeleted";
            valuesPassedToFn += ", " + strValue;

            fieldsToUpdate += ",IsDeleted = " + strValue;


            //Create post
            SqlDataReader DR = await Utils.I("SPR_SchoolRating",fieldsPassedToFn.Substring(1),valuesPassedToFn.Substring(2),fieldsToUpdate.Substring(1),parameterPassedToFn.Substring(5).Replace(CultureInfo.InstalledUICulture.TextInfo.ListSeparator,Utils.token));
            list =  DTO.SchoolRating(DR);
            return list;
        }

        public static async Task<List<SchoolRating>> SchoolRating_Update(SchoolRating SchoolRating)
        {
            List<SchoolRating> list;

            //Validations
            await BusinessLogic.ValidateBeforePost(SchoolRating, Utils.CrudAction.Edit);

            //beginning post
            string updateSql = "";
            string parameterPassedToFn = "";

            // LastModel is the stored record; SchoolRating_Read throws before any SQL is built if
            // it is missing, stale or locked for this user.
            SchoolRating LastModel = await SchoolRating_Read(SchoolRating);

            string strValue = "";

            strValue = Utils.valNull(SchoolRating.EntryID.ToString(CultureInfo.InvariantCulture),true); 
            // The key text later has the installed UI culture's list separator replaced by
            // Utils.token before Utils.K gets it. That separator depends on the host, "," under
            // en-US and ";" under many European cultures, and Create and Delete do the same.
            parameterPassedToFn += "&FldEntryID=" + strValue;

            strValue = Utils.valNull(SchoolRating.SchoolFK.ToString(CultureInfo.InvariantCulture),true); 
            string strValueLast = Utils.valNull(LastModel.SchoolFK.ToString(CultureInfo.InvariantCulture),true); 

            // Each field is compared as valNull text, and only differing fields enter updateSql;
            // CreatedBy and CreatedOn are never compared, so an update keeps them as stored.
            if (strValue != strValueLast) updateSql += ",SchoolFK = " + strValue;

            strValue = Utils.valNull(SchoolRating.SchoolRatingItemFK.ToString(CultureInfo.InvariantCulture),true); 
            strValueLast = Utils.valNull(LastModel.SchoolRatingItemFK.ToString(CultureInfo.InvariantCulture),true); 

            if (strValue != strValueLast) updateSql += ",SchoolRatingItemFK = " + strValue;

            strValue = Utils.valNull(SchoolRating.AssignedRating.ToString(CultureInfo.InvariantCulture),true); 
            strValueLast = Utils.valNull(LastModel.AssignedRating.ToString(CultureInfo.InvariantCulture),true); 

            if (strValue != strValueLast) updateSql += ",AssignedRating = " + strValue;

            strValue = Utils.valNull(SchoolRating.RatedBy.ToString(CultureInfo.InvariantCulture),true); 
            strValueLast = Utils.valNull(LastModel.RatedBy.ToString(CultureInfo.InvariantCulture),true); 

            if (strValue != strValueLast) updateSql += ",RatedBy = " + strValue;

            strValue = Utils.valNull(SchoolRating.Notes); 
            strValueLast = Utils.valNull(LastModel.Notes); 

            if (strValue != strValueLast) updateSql += ",Notes = " + strValue;

            strValue = Utils.valNull(SchoolRating.UpdatedBy.ToString(),true); 
            strValueLast = Utils.valNull(LastModel.UpdatedBy.ToString(),true); 

            if (strValue != strValueLast) updateSql += ",UpdatedBy = " + strValue;

            strValue = Utils.valNull(Utils.ToDateString(SchoolRating.UpdatedOn)); 
            strValueLast = Utils.valNull(Utils.ToDateString(LastModel.UpdatedOn)); 

            if (strValue != strValueLast) updateSql += ",UpdatedOn = " + strValue;

            strValue = Utils.valNull(SchoolRating.IsDeleted.ToString(CultureInfo.InvariantCulture),true); 
            strValueLast = Utils.valNull(LastModel.IsDeleted.ToString(CultureInfo.InvariantCulture),true); 

            if (strValue != strValueLast) updateSql += ",IsDeleted = " + strValue;


            // No changed field returns null without a database call; callers must handle null.
            if(updateSql=="") return null;

            //Call update stored procedure
            SqlDataReader DR = await Utils.K("SPR_SchoolRating",updateSql.Substring(1),parameterPassedToFn.Substring(5).Replace(CultureInfo.InstalledUICulture.TextInfo.ListSeparator,Utils.token));
            // Utils.K received the SET text without its leading comma and the EntryID key text.
            list = DTO.SchoolRating(DR);
            return list;
        }

        public static async Task<int> SchoolRating_Delete(SchoolRating SchoolRating)
        {
            int result;

            //Validations
            await BusinessLogic.ValidateBeforePost(SchoolRating, Utils.CrudAction.Delete);

            //beginning post
            string updateSql = "";

            // Called for its checks; a missing, stale or locked record throws here and nothing is
            // deleted.
            SchoolRating model = await SchoolRating_Read(SchoolRating);
            string strValue = SchoolRating.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue=Utils.ErpNull; 
            updateSql += "&FldEntryID=" + strValue;

            result = await Utils.M("SPR_SchoolRating", updateSql.Substring(5).Replace(CultureInfo.InstalledUICulture.TextInfo.ListSeparator,Utils.token));
            return result;
        }

        private static async Task<SchoolRating> SchoolRating_Read(SchoolRating SchoolRating)
        {
            // Reloads by EntryID with the SchoolRating(int) reader below; a null list or any count
            // other than one throws.
            List<SchoolRating> list = await CRUD.SchoolRating(SchoolRating.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found.");

            SchoolRating model = list[0];
            // The caller's SysRowVersion must equal the stored one, so a copy read before another
            // save is refused.
            if (model.SysRowVersion != SchoolRating.SysRowVersion) throw new Exception("Record was changed by another user.");

            // Rights checks run only when both ids have values and differ. A user editing their
            // own record, or a record without those ids, passes straight through.
            if (SchoolRating.UpdatedBy.HasValue && model.CreatedBy.HasValue && model.CreatedBy.Value != SchoolRating.UpdatedBy.Value)
            {
                // Any Config row matching the updating user with IsAdmin=true returns the record
                // without further checks.
                List<Config> configs = await DTO.Config("UserFK=" + SchoolRating.UpdatedBy.Value.ToString() + "&IsAdmin=true");
                if (configs != null && configs.Count > 0) return model;

                // The user lookup text carries the session user id and session id, with
                // Utils.ErpNull when absent, plus the creator id and 1 for both the page number
                // and the rows per page.
                List<UserData> users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) + "&EntryID=" + model.CreatedBy.Value.ToString() + "&pageNo=" + 1.ToString() + "&numRowsPerPage=" + 1.ToString());
                // When no user is found, or the first is inactive or deleted, the edit-right query
                // is skipped and the record returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditRecordsOf(" + SchoolRating.UpdatedBy.Value.ToString() + ", " + model.CreatedBy.Value.ToString() + ")", false, "", "");
                    // fn_CanEditRecordsOf gets the updater id and then the creator id; a null
                    // table, no rows, or a first cell equal to DbFunctionName.FldFalse refuses the
                    // change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == DbFunctionName.FldFalse)
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return model;
        }

        #region Web Service List Functions

        public static async Task<List<SchoolRating>> SchoolRating()
        {
            List<SchoolRating> list;
            // Uses an empty filter and Utils' default page number and page size.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.SchoolRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            list = DTO.SchoolRating(DR);
            return list;
        }

        public static async Task<List<SchoolRating>> SchoolRating(int EntryID)
        {
            List<SchoolRating> list;
            // The id is formatted with invariant culture; a list rather than one item comes back,
            // so callers check the count as SchoolRating_Read does.
            SqlDataReader DR = await Utils.V("SELECT * FROM SchoolRating WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            list = DTO.SchoolRating(DR);
            return list;
        }

        #endregion
    }
    
}
