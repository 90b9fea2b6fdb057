/*
 * Inserts, updates and deletes PlotEncumberanceAttachmentType rows as static members of CRUD. A
 * private ValidateBeforePost overload guards update and delete. Column and parameter names come
 * from Utils.Procedure.Param, and the table name comes from
 * Utils.CRUD.PLOTENCUMBERANCEATTACHMENTTYPE, each through ToString. Every write runs
 * BusinessLogic.ValidateBeforePost first. Update and delete then call the local
 * ValidateBeforePost, which throws on a missing row, a row-version conflict or a refused
 * cross-user change, and otherwise returns the stored row. Each list is built with a leading
 * separator that Substring removes before Utils.I, Utils.K or Utils.M receives it.
 */
using System;
using System.Collections.Generic;


using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    using System.Data.SqlClient;

    using System.Threading.Tasks;


    using System.Globalization;
    public partial class CRUD
    {

        #region Insert PlotEncumberanceAttachmentType

        /// <summary>
        /// Builds four texts for Utils.I. ParameterNames and ParameterValues hold matching order,
        /// and ConditionalFields holds name = value pairs. ConcatenatedParameterNames is an
        /// AND-joined match on the type name alone. IsRequired, CreatedBy, CreatedOn and the fixed
        /// fields appear only in the three comma lists, not in that match.
        /// </summary>
        public static async Task<List<PlotEncumberanceAttachmentType>> InsertPlotEncumberanceAttachmentType
            (PlotEncumberanceAttachmentType PlotEncumberanceAttachmentTypeParameter)
        {

            await BusinessLogic.ValidateBeforePost(PlotEncumberanceAttachmentTypeParameter, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string ConditionalFields = string.Empty;
            string ParameterNames = string.Empty;
            string ParameterValues = string.Empty;
            string ParameterValue = string.Empty;
            string ConcatenatedParameterNames = string.Empty;
            
            //Mandatory Field PlotEncumberanceAttachmentTypeName
           ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.PlotEncumberanceAttachmentTypeName);
           ParameterNames = ParameterNames + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.PLOTENCUMBERANCEATTACHMENTTYPENAME.ToString();
           ParameterValues = ParameterValues + ", " + ParameterValue;
           ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.PLOTENCUMBERANCEATTACHMENTTYPENAME.ToString() + " = " + ParameterValue;
           ConcatenatedParameterNames = ConcatenatedParameterNames + " AND " + ErpWeb.Services.MyCode.Utils.Procedure.Param.PLOTENCUMBERANCEATTACHMENTTYPENAME.ToString() + " = " + ParameterValue;
           
           //Simple Field
           ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
           ParameterNames = ParameterNames + ", " +ErpWeb.Services.MyCode.Utils.Procedure.Param.ISREQUIRED.ToString();
           ParameterValues = ParameterValues + ", " + ParameterValue;
           ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.ISREQUIRED.ToString() + " = " + ParameterValue;
           
           ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.CreatedBy.ToString(), true);
           ParameterNames = ParameterNames + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.CREATEDBY.ToString();
           ParameterValues = ParameterValues + ", " + ParameterValue;
           ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.CREATEDBY.ToString() + " = " + ParameterValue;

           //Date Field
           ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(
               ErpWeb.Services.MyCode.Utils.ToDateString(PlotEncumberanceAttachmentTypeParameter.CreatedOn));
           ParameterNames = ParameterNames + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.CREATEDON.ToString();
           ParameterValues = ParameterValues + ", " + ParameterValue;
           ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.CREATEDON.ToString() + " = " + ParameterValue;

           //Simple Field
           ParameterValue = ErpWeb.Services.MyCode.Utils.ErpNull;
           ParameterNames = ParameterNames + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.UPDATEDBY.ToString();
           ParameterValues = ParameterValues + ", " + ParameterValue;
           ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.UPDATEDBY.ToString() + " = " + ParameterValue;

           //Date Field
           ParameterValue = ErpWeb.Services.MyCode.Utils.ErpNull;
           ParameterNames = ParameterNames + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.UPDATEDON.ToString();
           ParameterValues = ParameterValues + ", " + ParameterValue;
           ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.UPDATEDON.ToString() + " = " + ParameterValue;

           //Simple Field
           ParameterValue = "0";
           ParameterNames = ParameterNames + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.ISDELETED.ToString();
           ParameterValues = ParameterValues + ", " + ParameterValue;
           ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.ISDELETED.ToString() + " = " + ParameterValue;
            
            // Substring(2) drops the leading ", " from the comma lists, and Substring(5) drops the
            // leading " AND " from the match text. Any line breaks in the match text become
            // spaces. With the single name, " AND X = v" becomes "X = v", where X is the enum
            // member's text.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(
                ErpWeb.Services.MyCode.Utils.CRUD.PLOTENCUMBERANCEATTACHMENTTYPE.ToString(),
                ParameterNames.Substring(2),
                ParameterValues.Substring(2),
                ConditionalFields.Substring(2),
                ConcatenatedParameterNames.Substring(5).Replace("\r\n", " ")
            );
            return DTO.PlotEncumberanceAttachmentType(dr);
        }
        #endregion 

        #region Update PlotEncumberanceAttachmentType

        /// <summary>
        /// Only changed columns are sent. The parameter's name, IsRequired, UpdatedBy, UpdatedOn
        /// and IsDeleted are compared with the stored row after the same valNull and ToDateString
        /// conversion. Differing columns go into ConditionalFields. CreatedBy and CreatedOn are
        /// never compared, so this method leaves them unchanged.
        /// </summary>
        public static async Task<List<PlotEncumberanceAttachmentType>> UpdatePlotEncumberanceAttachmentType
            (PlotEncumberanceAttachmentType PlotEncumberanceAttachmentTypeParameter)
        {
            
            await BusinessLogic.ValidateBeforePost(PlotEncumberanceAttachmentTypeParameter, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string ConditionalFields = string.Empty;
            string ConcatenatedParameterNames = string.Empty;
            string ParameterValue = string.Empty;
            string NewValueParameterValue = string.Empty;
            // PlotEncumberanceAttachmentTypeNewValue receives the stored row returned by the local
            // ValidateBeforePost and is the baseline for every comparison below. The parameter
            // holds the incoming values.
            var OldPlotEncumberanceAttachmentType = await CRUD.ValidateBeforePost(PlotEncumberanceAttachmentTypeParameter);
            PlotEncumberanceAttachmentType PlotEncumberanceAttachmentTypeNewValue = OldPlotEncumberanceAttachmentType;
            OldPlotEncumberanceAttachmentType = null;
            ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key predicate holds only EntryID. For id 9 it is the ENTRYID parameter text
            // followed by " = 9", once the leading " AND " is trimmed.
            ConcatenatedParameterNames = ConcatenatedParameterNames + " AND " + ErpWeb.Services.MyCode.Utils.Procedure.Param.ENTRYID.ToString() + " = " + ParameterValue;

            ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.PlotEncumberanceAttachmentTypeName);
            NewValueParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeNewValue.PlotEncumberanceAttachmentTypeName);
            if (ParameterValue != NewValueParameterValue)
                ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.PLOTENCUMBERANCEATTACHMENTTYPENAME.ToString() + " = " + ParameterValue;
            ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            NewValueParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeNewValue.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (ParameterValue != NewValueParameterValue)
                ConditionalFields = ConditionalFields + ", " +ErpWeb.Services.MyCode.Utils.Procedure.Param.ISREQUIRED.ToString() + " = " + ParameterValue;
            ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.UpdatedBy.ToString(), true);
            NewValueParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeNewValue.UpdatedBy.ToString(), true);
            if (ParameterValue != NewValueParameterValue)
                ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.UPDATEDBY.ToString() + " = " + ParameterValue;
            ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(
                ErpWeb.Services.MyCode.Utils.ToDateString(PlotEncumberanceAttachmentTypeParameter.UpdatedOn));
            NewValueParameterValue = ErpWeb.Services.MyCode.Utils.valNull(
                ErpWeb.Services.MyCode.Utils.ToDateString(PlotEncumberanceAttachmentTypeNewValue.UpdatedOn));
            if (ParameterValue != NewValueParameterValue)
                ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.UPDATEDON.ToString() + " = " + ParameterValue;
            ParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeParameter.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValueParameterValue = ErpWeb.Services.MyCode.Utils.valNull(PlotEncumberanceAttachmentTypeNewValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ParameterValue != NewValueParameterValue)
                ConditionalFields = ConditionalFields + ", " + ErpWeb.Services.MyCode.Utils.Procedure.Param.ISDELETED.ToString() + " = " + ParameterValue;

            // If no column differs, the method makes no call and returns null. Otherwise Utils.K
            // receives the changed pairs and the EntryID predicate, and its reader is mapped with
            // DTO.
            if (ConditionalFields != "")
            {
                SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.K(
                    ErpWeb.Services.MyCode.Utils.CRUD.PLOTENCUMBERANCEATTACHMENTTYPE.ToString(),
                    ConditionalFields.Substring(2),
                    ConcatenatedParameterNames.Substring(5).Replace("\r\n", " ")
                );
                 return DTO.PlotEncumberanceAttachmentType(dr);
            }
            return null;
        }
        #endregion 


        #region Delete PlotEncumberanceAttachmentType

        /// <summary>
        /// Deletes by key. The stored record returned by the local ValidateBeforePost is not used.
        /// The call makes a missing row, a SysRowVersion conflict or a refused cross-user change
        /// throw before Utils.M runs. The integer from Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> DeletePlotEncumberanceAttachmentType
            (PlotEncumberanceAttachmentType PlotEncumberanceAttachmentTypeParameter)
        {
            
            await BusinessLogic.ValidateBeforePost(PlotEncumberanceAttachmentTypeParameter, Utils.CrudAction.Delete);

            string ConcatenatedParameterNames = string.Empty;
            var OldPlotEncumberanceAttachmentType = await CRUD.ValidateBeforePost(PlotEncumberanceAttachmentTypeParameter);

            string EntryID = PlotEncumberanceAttachmentTypeParameter.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = ErpWeb.Services.MyCode.Utils.ErpNull;
            ConcatenatedParameterNames = ConcatenatedParameterNames + " AND " + ErpWeb.Services.MyCode.Utils.Procedure.Param.ENTRYID.ToString() + " = " + EntryID;

            int dr = await ErpWeb.Services.MyCode.Utils.M(
              ErpWeb.Services.MyCode.Utils.CRUD.PLOTENCUMBERANCEATTACHMENTTYPE.ToString(),
              ConcatenatedParameterNames.Substring(5).Replace("\r\n", " ")
            );
            return dr;

        }
        #endregion 
        #region Validate Before Post

        /// <summary>
        /// Loads the row by EntryID. It throws MsgUpdateCheckError unless exactly one row is found,
        /// and MsgDBVersionConflict when SysRowVersion differs from the caller's. Otherwise it
        /// continues to the user checks and returns the stored row.
        /// </summary>
        async static Task<PlotEncumberanceAttachmentType> ValidateBeforePost(PlotEncumberanceAttachmentType PlotEncumberanceAttachmentType)
{
                var ExistingRecord = await CRUD.PlotEncumberanceAttachmentType(PlotEncumberanceAttachmentType.EntryID);
                if (ExistingRecord == null
                    || ExistingRecord.Count != 1)
                    throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);

                    PlotEncumberanceAttachmentType existingPlotEncumberanceAttachmentType = ExistingRecord[0];
                    if (existingPlotEncumberanceAttachmentType.SysRowVersion != PlotEncumberanceAttachmentType.SysRowVersion)
                        throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);

                    // Further checks run only when the caller's UpdatedBy and the stored CreatedBy
                    // are both set and differ, for example UpdatedBy 5 on a row created by 8. A
                    // creator changing their own row goes straight to the final return.
                    if (PlotEncumberanceAttachmentType.UpdatedBy != null
                        && existingPlotEncumberanceAttachmentType.CreatedBy != null
                        && (((int)existingPlotEncumberanceAttachmentType.CreatedBy) != ((int)PlotEncumberanceAttachmentType.UpdatedBy)))
                    {
                        var Config = await DTO.Config(ErpWeb.Services.MyCode.Utils.Procedure.Table.CONFIG.ToString() + PlotEncumberanceAttachmentType.UpdatedBy.Value.ToString() + ErpWeb.Services.MyCode.Utils.Procedure.Paging.WHERE_CONFIGID_0.ToString());
                        // Any Config row found for the updating user ends the checks and returns
                        // the stored row.
                        if (Config != null && Config.Count > 0)
                            return existingPlotEncumberanceAttachmentType;

                            // The user query combines the session user id and session id, each
                            // read with Utils.ErpNull as the default, with the stored creator's
                            // id.
                            var Users = await DTO.UserData(ErpWeb.Services.MyCode.Utils.Procedure.Table.USERDATA.ToString()
                                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.ErpNull)
                                + ErpWeb.Services.MyCode.Utils.Procedure.Paging.WHERE_ENTRYID0_AND_SESSIONID0.ToString()
                                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ErpWeb.Services.MyCode.Utils.ErpNull)
                                + ErpWeb.Services.MyCode.Utils.Procedure.Predicate.AND_REPORTINGTO.ToString() + ((int)existingPlotEncumberanceAttachmentType.CreatedBy).ToString()
                                + ErpWeb.Services.MyCode.Utils.Procedure.Predicate.IsActive_1_IsDeleted_0.ToString() + 1.ToString()
                                + ErpWeb.Services.MyCode.Utils.Procedure.Paging.ORDERBY_0.ToString() + 1.ToString()
                        );
                           
                        // The function query runs only when the first returned user is active and
                        // not deleted. Otherwise the stored row is returned without it.
                        if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                        {

                            // CAN_CHANGE_PARENT receives the updater's id, then the creator's id,
                            // for example (5,8). It throws UserHasNoPermission on a null table, on
                            // no rows, or when the first cell equals the Procedure.Value.FALSE
                            // text.
                            var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(ErpWeb.Services.MyCode.Utils.Procedure.Function.CAN_CHANGE_PARENT.ToString() + "(" + PlotEncumberanceAttachmentType.UpdatedBy.Value.ToString() + ErpWeb.Services.MyCode.Utils.Procedure.Predicate.comma.ToString() + existingPlotEncumberanceAttachmentType.CreatedBy.Value.ToString() + ErpWeb.Services.MyCode.Utils.Procedure.Predicate.Bracket_Close.ToString(), false, "", "");
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == ErpWeb.Services.MyCode.Utils.Procedure.Value.FALSE.ToString())
                                throw new Exception(ErpWeb.Services.MyCode.Utils.UserHasNoPermission);
                        }
                    }

                return existingPlotEncumberanceAttachmentType;

}

        #endregion Validate Before Post
    }

}
