using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LicensedActivityAttachmentType>> Create(LicensedActivityAttachmentType aModel)
        {
            await BusinessLogic.ValidateBeforePost(aModel, MyCode.Utils.CrudAction.Create);
            string FieldsToInsert = "";
            string WHERELogic = "";
            string DataValue = "";
            string ValuesToInsert = "";
            string DataToUpdate = "";

            DataValue = MyCode.Utils.valNull(aModel.LicensedActivityAttachmentTypeName);
            WHERELogic = WHERELogic + global::A.OTWB.B(2472095) + DataValue;
            ValuesToInsert = ValuesToInsert + global::A.OTWB.B(2226) + DataValue;
            FieldsToInsert += global::A.OTWB.B(2472180);
            DataToUpdate = DataToUpdate + global::A.OTWB.B(2472253) + DataValue;

            DataValue = MyCode.Utils.valNull(aModel.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ValuesToInsert = ValuesToInsert + global::A.OTWB.B(2226) + DataValue;
            FieldsToInsert += global::A.OTWB.B(1511118);
            DataToUpdate = DataToUpdate + global::A.OTWB.B(1511143) + DataValue;

            DataValue = MyCode.Utils.valNull(aModel.CreatedBy.ToString(), true);
            ValuesToInsert = ValuesToInsert + global::A.OTWB.B(2226) + DataValue;
            FieldsToInsert += global::A.OTWB.B(1492285);
            DataToUpdate = DataToUpdate + global::A.OTWB.B(1492308) + DataValue;

            DataValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(aModel.CreatedOn));
            ValuesToInsert = ValuesToInsert + global::A.OTWB.B(2226) + DataValue;
            FieldsToInsert += global::A.OTWB.B(1492337);
            DataToUpdate = DataToUpdate + global::A.OTWB.B(1492360) + DataValue;

            DataValue = global::A.OTWB.B(1525);
            ValuesToInsert = ValuesToInsert + global::A.OTWB.B(2226) + DataValue;
            FieldsToInsert += global::A.OTWB.B(1492389);
            DataToUpdate = DataToUpdate + global::A.OTWB.B(1492412) + DataValue;

            DataValue = global::A.OTWB.B(1525);
            ValuesToInsert = ValuesToInsert + global::A.OTWB.B(2226) + DataValue;
            FieldsToInsert += global::A.OTWB.B(1492441);
            DataToUpdate = DataToUpdate + global::A.OTWB.B(1492464) + DataValue;

            DataValue = global::A.OTWB.B(1534);
            ValuesToInsert = ValuesToInsert + global::A.OTWB.B(2226) + DataValue;
            FieldsToInsert += global::A.OTWB.B(1492493);
            DataToUpdate = DataToUpdate + global::A.OTWB.B(1492516) + DataValue;

            return DTO.LicensedActivityAttachmentType(await MyCode.Utils.I(global::A.OTWB.B(2472332), FieldsToInsert.Substring(2), ValuesToInsert.Substring(2), DataToUpdate.Substring(2), WHERELogic.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<List<LicensedActivityAttachmentType>> Edit(LicensedActivityAttachmentType aModel)
        {
            await BusinessLogic.ValidateBeforePost(aModel, MyCode.Utils.CrudAction.Edit);
            string DataToUpdate = "";
            string WHERELogic = "";
            string DataValue = "";
            string DataBaseValue = "";

            LicensedActivityAttachmentType aOldModel = await ValidateOldModel(aModel);

            DataValue = MyCode.Utils.valNull(aModel.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHERELogic = WHERELogic + global::A.OTWB.B(1492638) + DataValue;
            DataValue = MyCode.Utils.valNull(aModel.LicensedActivityAttachmentTypeName);
            DataBaseValue = MyCode.Utils.valNull(aOldModel.LicensedActivityAttachmentTypeName);
            if (DataValue != DataBaseValue) DataToUpdate = DataToUpdate + global::A.OTWB.B(2472253) + DataValue;

            DataValue = MyCode.Utils.valNull(aModel.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            DataBaseValue = MyCode.Utils.valNull(aOldModel.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (DataValue != DataBaseValue) DataToUpdate = DataToUpdate + global::A.OTWB.B(1511143) + DataValue;

            DataValue = MyCode.Utils.valNull(aModel.UpdatedBy.ToString(), true);
            DataBaseValue = MyCode.Utils.valNull(aOldModel.UpdatedBy.ToString(), true);
            if (DataValue != DataBaseValue) DataToUpdate = DataToUpdate + global::A.OTWB.B(1492412) + DataValue;

            DataValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(aModel.UpdatedOn));
            DataBaseValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(aOldModel.UpdatedOn));
            if (DataValue != DataBaseValue) DataToUpdate = DataToUpdate + global::A.OTWB.B(1492464) + DataValue;

            DataValue = MyCode.Utils.valNull(aModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            DataBaseValue = MyCode.Utils.valNull(aOldModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (DataValue != DataBaseValue) DataToUpdate = DataToUpdate + global::A.OTWB.B(1492516) + DataValue;


            if (DataToUpdate == "")
            {
                return null;
            }

            return DTO.LicensedActivityAttachmentType(await MyCode.Utils.K(global::A.OTWB.B(2472332), DataToUpdate.Substring(2), WHERELogic.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<int> Delete(LicensedActivityAttachmentType aModel)
        {
            await BusinessLogic.ValidateBeforePost(aModel, MyCode.Utils.CrudAction.Delete);
            string WHERELogic = "";
            string DataValue = "";

            LicensedActivityAttachmentType aOldModel = await ValidateOldModel(aModel);

            DataValue = aModel.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(DataValue))
                    DataValue = global::A.OTWB.B(1525);

            WHERELogic = WHERELogic + global::A.OTWB.B(1492638) + DataValue;


            return await MyCode.Utils.M(global::A.OTWB.B(2472332), WHERELogic.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<LicensedActivityAttachmentType> ValidateOldModel(LicensedActivityAttachmentType aModel)
        {
            List<LicensedActivityAttachmentType> ldbData = await LicensedActivityAttachmentType(aModel.EntryID);
            if (ldbData == null || ldbData.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            LicensedActivityAttachmentType aOldModel = ldbData[0];
            if (aOldModel.SysRowVersion != aModel.SysRowVersion)//Someone Else Updated the data
                throw new Exception(global::A.OTWB.B(1492740));
            if (aModel.UpdatedBy != null && aOldModel.CreatedBy != null && aOldModel.CreatedBy.Value != aModel.UpdatedBy.Value)
            {
                //Ensure that the user is in hierarchy of the user who logged-in
                List<Config> ldbUser = await DTO.Config(global::A.OTWB.B(14533) + aModel.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (ldbUser == null || ldbUser.Count == 0)
                {
                    List<UserData> ldbCheckUser = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + aOldModel.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + DBTable.User.ToString() + global::A.OTWB.B(16477) + dtoUserData.Columns.EntryID.ToString());
                    if (ldbCheckUser != null && ldbCheckUser.Count > 0 && ldbCheckUser[0].IsActive && !ldbCheckUser[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + aModel.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + aOldModel.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return aOldModel;

        }



        public static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType()
        {
            return DTO.LicensedActivityAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.LicensedActivityAttachmentType.ALL(global::A.OTWB.B(1525), 1, 25)));
        }

        public static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType(int aEntryID)
        {
            return DTO.LicensedActivityAttachmentType(await MyCode.Utils.V(global::A.OTWB.B(2472405) + aEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentTypeByAttachmentTypeName(string aAttachmentTypeName)
        {
            if (aAttachmentTypeName.ToLower() != global::A.OTWB.B(1525) && aAttachmentTypeName.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2472506));
            }
            return DTO.LicensedActivityAttachmentType(await MyCode.Utils.V(global::A.OTWB.B(2472670) + MyCode.Utils.SingleQuotesExceptNull(aAttachmentTypeName)));
        }

        #if REPEAT // built in CRUD.LicensedCustomerActivity-LicensedActivityAttachmentType.cs
        public static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType(string aSearchBy, int aPageNo, int aPageSize)
        {
            return DTO.LicensedActivityAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.LicensedActivityAttachmentType.ALL(aSearchBy, aPageNo, aPageSize)));
        }
        #endif


    }
}
