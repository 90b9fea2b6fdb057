using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.ContactUs.cs
        public async static Task<List<ContactUs>> ContactUs(string Status, int SearchFild, int SearchValue)
        {
            using (SqlDataReader dr = await MyCode.Utils.V(Models.ContactUs.ALL(Status, SearchFild, SearchValue)))
                return DTO.ContactUs(dr);
        }
        #endif
        public async static Task<List<ContactUs>> ContactUs(string Status, string parms, int ParmValue, int SearchFild, int SearchValue)
        {
            using (SqlDataReader dr = await MyCode.Utils.V(Models.ContactUs.ALL(Status, SearchFild, SearchValue) +
                " and (" + parms + ")" + ParmValue.ToString(CultureInfo.InvariantCulture)))
                return DTO.ContactUs(dr);
        }
        public async static Task<List<ContactUs>> ContactUs(string Status, int SearchFild, int SearchValue, string Culture)
        {
            if (!IsFilterCondition(Culture)) throw new Exception("Invalid filter");
            using (SqlDataReader dr = await MyCode.Utils.V(Models.ContactUs.ALL(Status, SearchFild, SearchValue) + Culture))
                return DTO.ContactUs(dr);
        }

        public async static Task<List<ContainerType>> PostContainerType(ContainerType parms)
        {
            await BusinessLogic.ValidateBeforePost(parms, MyCode.Utils.CrudAction.Create);
            string fldx = "", vals = "", fldVal = "", fldOld = "", fld = "";

            fldVal = MyCode.Utils.valNull(parms.ContainerTypeName);
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.ContainerTypeName;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.ContainerTypeName + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.HeightInCm.ToString(CultureInfo.InvariantCulture), true);
            fldx = fldx + MyCode.Utils.SqlChange + Sqldbx.ContainerType.HeightInCm + fldVal;
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.HeightInCm;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.HeightInCm + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.WidthInCm.ToString(CultureInfo.InvariantCulture), true);
            fldx = fldx + MyCode.Utils.SqlChange + Sqldbx.ContainerType.WidthInCm + fldVal;
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.WidthInCm;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.WidthInCm + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.LengthInCm.ToString(CultureInfo.InvariantCulture), true);
            fldx = fldx + MyCode.Utils.SqlChange + Sqldbx.ContainerType.LengthInCm + fldVal;
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.LengthInCm;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.LengthInCm + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.CreatedBy.ToString(), true);
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.CreatedBy;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.CreatedBy + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(parms.CreatedOn));
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.CreatedOn;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.CreatedOn + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.SqlNull;
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.UpdatedBy;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.UpdatedBy + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.SqlNull;
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.UpdatedOn;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.UpdatedOn + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.SqlFalse;
            fldOld = fldOld + MyCode.Utils.SqlIW_V_P + fldVal;
            vals = vals + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.IsDeleted;
            fld = fld + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.IsDeleted + MyCode.Utils.SqlEquals + fldVal;

            using (SqlDataReader dr = await MyCode.Utils.I(Models.ContainerType.SP, vals.Substring(2),
                fldOld.Substring(2), fld.Substring(2), fldx.Substring(5).Replace(MyCode.Utils.SqlQuote, MyCode.Utils.SqlDoubleQuote)))
                return DTO.ContainerType(dr);
        }
        public async static Task<List<ContainerType>> PutContainerType(ContainerType parms)
        {
            await BusinessLogic.ValidateBeforePost(parms, MyCode.Utils.CrudAction.Edit);
            string flds = "", fldx = "", fldVal = "", fldOld = "";

            ContainerType Existing_Rcd = await GetExistingContainerType(parms);
            fldVal = MyCode.Utils.valNull(parms.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fldx = fldx + MyCode.Utils.SqlAndSlashs + Sqldbx.ContainerType.EntryID + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.ContainerTypeName);
            fldOld = MyCode.Utils.valNull(Existing_Rcd.ContainerTypeName);
            if (fldVal != fldOld) flds = flds + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.ContainerTypeName + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.HeightInCm.ToString(CultureInfo.InvariantCulture), true);
            fldOld = MyCode.Utils.valNull(Existing_Rcd.HeightInCm.ToString(CultureInfo.InvariantCulture), true);
            if (fldVal != fldOld) flds = flds + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.HeightInCm + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.WidthInCm.ToString(CultureInfo.InvariantCulture), true);
            fldOld = MyCode.Utils.valNull(Existing_Rcd.WidthInCm.ToString(CultureInfo.InvariantCulture), true);
            if (fldVal != fldOld) flds = flds + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.WidthInCm + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.LengthInCm.ToString(CultureInfo.InvariantCulture), true);
            fldOld = MyCode.Utils.valNull(Existing_Rcd.LengthInCm.ToString(CultureInfo.InvariantCulture), true);
            if (fldVal != fldOld) flds = flds + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.LengthInCm + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.UpdatedBy.ToString(), true);
            fldOld = MyCode.Utils.valNull(Existing_Rcd.UpdatedBy.ToString(), true);
            if (fldVal != fldOld) flds = flds + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.UpdatedBy + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(parms.UpdatedOn));
            fldOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Existing_Rcd.UpdatedOn));
            if (fldVal != fldOld) flds = flds + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.UpdatedOn + MyCode.Utils.SqlEquals + fldVal;

            fldVal = MyCode.Utils.valNull(parms.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fldOld = MyCode.Utils.valNull(Existing_Rcd.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (fldVal != fldOld) flds = flds + MyCode.Utils.SqlIW_V_P + Sqldbx.ContainerType.IsDeleted + MyCode.Utils.SqlEquals + fldVal;

            if (flds == "") return null;

            using (SqlDataReader dr = await MyCode.Utils.K(Models.ContainerType.SP, flds.Substring(2), fldx.Substring(5).Replace(MyCode.Utils.SqlQuote, MyCode.Utils.SqlDoubleQuote)))
                return DTO.ContainerType(dr);
        }
        public async static Task<int> DeleteContainerType(ContainerType parms)
        {
            await BusinessLogic.ValidateBeforePost(parms, MyCode.Utils.CrudAction.Delete);
            string fldx = "", wsql = "";
            ContainerType Existing_Rcd = await GetExistingContainerType(parms);

            wsql = parms.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(wsql))
                wsql = MyCode.Utils.SqlNull;
            fldx = fldx + MyCode.Utils.SqlAndSlashs + Sqldbx.ContainerType.EntryID + MyCode.Utils.SqlEquals + wsql;

            return await MyCode.Utils.M(Models.ContainerType.SP, fldx.Substring(5).Replace(MyCode.Utils.SqlQuote, MyCode.Utils.SqlDoubleQuote));
        }

        private async static Task<ContainerType> GetExistingContainerType(ContainerType parms)
        {
            List<ContainerType> Rcds = await ContainerType(parms.EntryID);
            if (Rcds == null || Rcds.Count != 1)
                throw new Exception("Record not found.");
            ContainerType Existing_Rcd = Rcds[0];
            if (Existing_Rcd.SysRowVersion != parms.SysRowVersion)
                throw new Exception("Record has been changed by another user.");

            if (parms.UpdatedBy.HasValue && Existing_Rcd.CreatedBy.HasValue && Existing_Rcd.CreatedBy.Value != parms.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config(" where UserEntryID = " + parms.UpdatedBy.Value.ToString() + " and IsActive = 1");
                if (Configs != null && Configs.Count > 0)
                    return Existing_Rcd;

                List<UserData> Users = await DTO.UserData(" @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Utils.SqlNull) +
                    ", @SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Utils.SqlNull) +
                    ", @EntryID = " + Existing_Rcd.CreatedBy.Value.ToString() +
                    ", @IsActive = " + 1.ToString() +
                    ", @PageNo = " + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync("select dbo.CanEditRecordsOf(" + parms.UpdatedBy.Value.ToString() +
                        MyCode.Utils.SqlIW_V_P + Existing_Rcd.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == MyCode.Utils.SqlFalse)
                        throw new Exception("You are not allowed to edit this record.");
                }
            }
            return Existing_Rcd;
        }
    }
}
