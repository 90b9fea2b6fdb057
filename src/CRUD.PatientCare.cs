/*
 * Checks whether a PatientCare update may go ahead, reads PatientCare rows, and inserts
 * PatientCareAttachment rows. The update check loads the stored row through PatientCare(int),
 * which binds EntryID as a SqlParameter. It then compares SysRowVersion and, when the updater is
 * not the creator, consults Config, UserData and a database function. The list overloads build
 * text from PatientCare.ALL or OTWB.Custom_SQLs pieces, await MyCode.Utils.V with it and convert
 * the result with DTO.PatientCare.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region PatientCare

        /// <summary>
        /// Writes nothing. It returns the stored row only if the caller may save, and each failed
        /// check throws a Custom_Messages text. The checks run in order: one stored row, then an
        /// equal SysRowVersion, then the permission chain.
        /// </summary>
        public static async Task<PatientCare> PatientCare(PatientCare objPatientCare)
        {
            #region CRUD Validation

            List<PatientCare> lstDBO = await CRUD.PatientCare(objPatientCare.EntryID);

            // An unknown EntryID gives zero rows and duplicates give more than one; both throw
            // No_DataExist.
            if(lstDBO==null || lstDBO.Count!=1)
            {

                throw new Exception(OTWB.Custom_Messages.No_DataExist);
            }

            PatientCare _PatientCareDB=lstDBO[0];

            // A SysRowVersion that differs from the stored one refuses the update with
            // NotLatest_DataDB.
            if (objPatientCare.SysRowVersion != _PatientCareDB.SysRowVersion) throw new Exception(OTWB.Custom_Messages.NotLatest_DataDB);

            // Runs only when UpdatedBy and CreatedBy both have values and differ. Self-edits and
            // missing ids go straight to the return.
            if (objPatientCare.UpdatedBy.HasValue && _PatientCareDB.CreatedBy.HasValue && _PatientCareDB.CreatedBy.Value != objPatientCare.UpdatedBy.Value)
            {
                // A matching AllowUserIdEdit Config row for the updater allows the update without
                // further checks.
                List<Config> lstC = await Services.Models.DTO.Config("WHERE Name='AllowUserIdEdit' AND Val IN (" + objPatientCare.UpdatedBy.Value.ToString() + ")");

                if (lstC == null || lstC.Count == 0)
                {
                    List<UserData> lstUD1 = await Services.Models.DTO.UserData(OTWB.Custom_SQLs.Where_EntryID + Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.Custom_SQLs.NullValue) + OTWB.Custom_SQLs.and_SessionID + Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.Custom_SQLs.NullValue) + " AND UserEntryID=" + _PatientCareDB.CreatedBy.Value.ToString() + " AND IsActive=" + (1).ToString() + " AND IsDeleted = " + (0).ToString());
                    // An empty lookup, or a first row that is inactive or deleted, lets the update
                    // through without the function check.
                    if (lstUD1 != null && lstUD1.Count > 0 && lstUD1[0].IsActive && !lstUD1[0].IsDeleted)
                    {
                        // The function receives the updater id first and the creator id second.
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT dbo.ufnGetRoleAllowAllUpdate(" + objPatientCare.UpdatedBy.Value.ToString()  + ", " + _PatientCareDB.CreatedBy.Value.ToString() + ")", false, "", "");

                        // No rows, or a first value whose text equals Custom_Messages.no, refuses
                        // the update; any other value allows it.
                        if(dt==null || dt.Rows.Count==0 || dt.Rows[0][0].ToString() == OTWB.Custom_Messages.no)
                        {
                            throw new Exception(OTWB.Custom_Messages.user_does_have_permission_update);
                        }
                    }
                }
            }


            #endregion

            return _PatientCareDB;
        }



        public static async Task<List<PatientCare>> PatientCareList(){
	        // There is no way to reach later pages here; use the overload taking pageNumber and
	        // rowCount.
	        return DTO.PatientCare(await MyCode.Utils.V(ErpWeb.Services.Models.PatientCare.ALL("",1,25)));	//Get First 25 Records
        }

        public static async Task<List<PatientCare>> PatientCareList(int intPatientId){
	        // Queries the same table as PatientCare(int), but puts the id into the text as
	        // invariant digits instead of binding a parameter.
	        return DTO.PatientCare(await MyCode.Utils.V("SELECT * FROM dbo.tbPatientCare WHERE EntryID=" + intPatientId.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PatientCare>> PatientCareList(string strFirstId, string strSecondId, string strDate, string strThirdId){
            int intParsed;
            DateTime dtParsed;

            // Each argument passes if its lowercase form equals Custom_SQLs.NullValue or it
            // parses: ids as int, strDate as DateTime in the current culture. The first failure
            // throws its own message. A null argument throws at ToLower.
            if (strFirstId.ToLower() != OTWB.Custom_SQLs.NullValue && !int.TryParse(strFirstId, out intParsed))
            {
                throw new Exception(OTWB.Custom_Messages.Invalid_FirstId);
            }

            if (strSecondId.ToLower() != OTWB.Custom_SQLs.NullValue && !int.TryParse(strSecondId, out intParsed))
            {
                throw new Exception(OTWB.Custom_Messages.Invalid_SecondId);
            }

            if (strDate.ToLower() != OTWB.Custom_SQLs.NullValue && !DateTime.TryParse(strDate, out dtParsed))
            {
                throw new Exception(OTWB.Custom_Messages.Invalid_Date);
            }

            if (strThirdId.ToLower() != OTWB.Custom_SQLs.NullValue && !int.TryParse(strThirdId, out intParsed))
            {
                throw new Exception(OTWB.Custom_Messages.Invalid_ThirdId);
            }

	        // The four values are placed unchanged between Custom_SQLs search pieces, in parameter
	        // order.
	        return DTO.PatientCare(await MyCode.Utils.V(OTWB.Custom_SQLs.PatientCare_Search + strFirstId + OTWB.Custom_SQLs.PatientCare_Search_SecondId + strSecondId + OTWB.Custom_SQLs.PatientCare_Search_Date + strDate + OTWB.Custom_SQLs.PatientCare_Search_ThirdId + strThirdId));
        }

        public static async Task<List<PatientCare>> PatientCareList(string strWHERE, int pageNumber, int rowCount){
	        return DTO.PatientCare(await MyCode.Utils.V(ErpWeb.Services.Models.PatientCare.ALL(strWHERE,pageNumber,rowCount)));
        }

        public static async Task<List<PatientCare>> PatientCareList(string strWHERE, string strColumn, int intValue, int pageNumber, int rowCount){
	        // strColumn sits between FilterPrefix and FilterSeparator, followed by intValue as
	        // invariant digits; for example 7 appends "7".
	        return DTO.PatientCare(await MyCode.Utils.V(ErpWeb.Services.Models.PatientCare.ALL(strWHERE,pageNumber,rowCount) + OTWB.Custom_SQLs.FilterPrefix + strColumn + OTWB.Custom_SQLs.FilterSeparator + intValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<PatientCare>> PatientCareList(string strWHERE, int pageNumber, int rowCount, string strAppend){
	        // strAppend is used only after IsFilterCondition accepts it; otherwise the method
	        // throws before any query is sent.
	        if (!IsFilterCondition(strAppend)) throw new Exception("Invalid filter");
	        return DTO.PatientCare(await MyCode.Utils.V(ErpWeb.Services.Models.PatientCare.ALL(strWHERE,pageNumber,rowCount) + strAppend));
        }

	    #endregion



        //FK Method

        #region PatientCareAttachment

        public static async Task<List<PatientCareAttachment>> PatientCareAttachment(PatientCareAttachment objPatientCareAttachment)
        {
            #region CRUD Validation


            // A validation failure as a Create propagates before any string is built.
            await BusinessLogic.ValidateBeforePost(objPatientCareAttachment,MyCode.Utils.CrudAction.Create);

            #endregion

            // strInsert, strValues and strUpsert grow in step, one ", "-led entry per column, so
            // Substring(2) strips the first separator. The column order must match across all
            // three.
            string strInsert="";
            string strValues="";
            string strUpsert="";
            string strValidate = "";
            string strValue = "";

            // PatientCareFK and Filename are the only values also added to strValidate, each after
            // its Custom_SQLs prefix.
            strValue = MyCode.Utils.valNull(objPatientCareAttachment.PatientCareFK.ToString(CultureInfo.InvariantCulture), true);
            strValidate = strValidate + OTWB.Custom_SQLs.and_PatientCareFK + strValue;
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", PatientCareFK";
            strUpsert = strUpsert + ", PatientCareFK = " + strValue;

            strValue = MyCode.Utils.valNull(objPatientCareAttachment.Filename);
            strValidate = strValidate + OTWB.Custom_SQLs.and_Filename + strValue;
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", Filename";
            strUpsert = strUpsert + ", Filename = " + strValue;

            strValue = MyCode.Utils.valNull(objPatientCareAttachment.FileSize.ToString(), true);
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", FileSize";
            strUpsert = strUpsert + ", FileSize = " + strValue;

            strValue = MyCode.Utils.valNull(objPatientCareAttachment.MimeType);
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", MimeType";
            strUpsert = strUpsert + ", MimeType = " + strValue;

            strValue = MyCode.Utils.valNull(objPatientCareAttachment.Notes);
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", Notes";
            strUpsert = strUpsert + ", Notes = " + strValue;

            strValue = MyCode.Utils.valNull(objPatientCareAttachment.AttachmentType.ToString(), true);
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", AttachmentType";
            strUpsert = strUpsert + ", AttachmentType = " + strValue;

            strValue = MyCode.Utils.valNull(objPatientCareAttachment.CreatedBy.ToString(), true);
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", CreatedBy";
            strUpsert = strUpsert + ", CreatedBy = " + strValue;

            strValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(objPatientCareAttachment.CreatedOn));
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", CreatedOn";
            strUpsert = strUpsert + ", CreatedOn = " + strValue;

            // UpdatedBy, UpdatedOn and IsDeleted take fixed values and ignore the model.
            strValue = OTWB.Custom_SQLs.NullValue;
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", UpdatedBy";
            strUpsert = strUpsert + ", UpdatedBy = " + strValue;

            strValue = OTWB.Custom_SQLs.NullValue;
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", UpdatedOn";
            strUpsert = strUpsert + ", UpdatedOn = " + strValue;

            strValue = OTWB.Custom_Messages.no;
            strValues = strValues + ", " + strValue;
            strInsert = strInsert + ", IsDeleted";
            strUpsert = strUpsert + ", IsDeleted = " + strValue;

            // strValidate loses five characters and any semicolons before it reaches
            // MyCode.Utils.I as the last argument.
            return DTO.PatientCareAttachment(await MyCode.Utils.I("[PatientCareAttachment]"
                                                , strInsert.Substring(2)
                                                , strValues.Substring(2)
                                                , strUpsert.Substring(2)
                                                , strValidate.Substring(5).Replace(";","")));
        }


        #endregion





        public static async Task<List<PatientCare>> PatientCare(int EntryID)
        {
            return DTO.PatientCare(await Utils.V("SELECT * FROM [dbo].[tbPatientCare] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
