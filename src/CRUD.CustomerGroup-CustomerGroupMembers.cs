using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<CustomerGroup>> CustomerGroup(string EntryID, string GroupName, string Active, string CustomerFK)
        {
            int Int;
            if (EntryID.ToLower() != OTWB.B(1525))
            {
                if (!Int32.TryParse(EntryID, out Int)) throw new Exception(OTWB.B(1516294));
            }
            if (GroupName.ToLower() != OTWB.B(1525))
            {
                if (GroupName.Length > 250) throw new Exception(OTWB.B(1830419));
            }
            if (Active.ToLower() != OTWB.B(1525))
            {
                if (!Int32.TryParse(Active, out Int)) throw new Exception(OTWB.B(1712443));
            }
            if (CustomerFK.ToLower() != OTWB.B(1525))
            {
                if (!Int32.TryParse(CustomerFK, out Int)) throw new Exception(OTWB.B(1651742));
            }
            SqlDataReader Dr = await Utils.V(OTWB.B(1830549) + EntryID + OTWB.B(1830701) + Utils.SingleQuotesExceptNull(GroupName) + OTWB.B(1712639) + Active + OTWB.B(1828949) + CustomerFK + OTWB.B(1508159));
            return DTO.CustomerGroup(Dr);
        }

        public static async Task<List<CustomerGroup>> CustomerGroup(string GroupName, string Value, int Active, int CustomerFK, int CustomerGroupFK)
        {
            if (!IsFilterCondition(Value)) throw new Exception("Invalid filter");
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.CustomerGroup.ALL(GroupName, CustomerFK, CustomerGroupFK) + OTWB.B(1493668) + Value + OTWB.B(1493675) + Active.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerGroup(Dr);
        }

        #if REPEAT // built in CRUD.CustomerGroup.cs
        public static async Task<List<CustomerGroup>> CustomerGroup(string GroupName, int CustomerFK, int CustomerGroupFK)
        {
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.CustomerGroup.ALL(GroupName, CustomerFK, CustomerGroupFK));
            return DTO.CustomerGroup(Dr);
        }
        #endif

        public static async Task<List<CustomerGroup>> CustomerGroup(string GroupName, int CustomerFK, int CustomerGroupFK, string Where)
        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            SqlDataReader Dr = await Utils.V(ErpWeb.Services.Models.CustomerGroup.ALL(GroupName, CustomerFK, CustomerGroupFK) + Where);
            return DTO.CustomerGroup(Dr);
        }
        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers_POST(CustomerGroupMembers Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Create);
            string SqlValues = "", Fields = "", Values = "", CustomParams = "";
            string ParameterValue;

            // CustomerFK
            ParameterValue = Utils.valNull(Model.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            SqlValues += OTWB.B(1540242) + ParameterValue;
            Values += OTWB.B(2226) + ParameterValue;
            Fields += OTWB.B(1498183);
            CustomParams += OTWB.B(1498208) + ParameterValue;

            // CustomerGroupFK
            ParameterValue = Utils.valNull(Model.CustomerGroupFK.ToString(CultureInfo.InvariantCulture), true);
            SqlValues += OTWB.B(1830760) + ParameterValue;
            Values += OTWB.B(2226) + ParameterValue;
            Fields += OTWB.B(1827053);
            CustomParams += OTWB.B(1827088) + ParameterValue;

            // CreatedBy
            ParameterValue = Utils.valNull(Model.CreatedBy.ToString(), true);
            Values += OTWB.B(2226) + ParameterValue;
            Fields += OTWB.B(1492285);
            CustomParams += OTWB.B(1492308) + ParameterValue;

            // CreatedOn
            ParameterValue = Utils.valNull(Utils.ToDateString(Model.CreatedOn));
            Values += OTWB.B(2226) + ParameterValue;
            Fields += OTWB.B(1492337);
            CustomParams += OTWB.B(1492360) + ParameterValue;

            // UpdatedBy
            ParameterValue = OTWB.B(1525);
            Values += OTWB.B(2226) + ParameterValue;
            Fields += OTWB.B(1492389);
            CustomParams += OTWB.B(1492412) + ParameterValue;

            // UpdatedOn
            ParameterValue = OTWB.B(1525);
            Values += OTWB.B(2226) + ParameterValue;
            Fields += OTWB.B(1492441);
            CustomParams += OTWB.B(1492464) + ParameterValue;

            // IsDeleted
            ParameterValue = OTWB.B(1534);
            Values += OTWB.B(2226) + ParameterValue;
            Fields += OTWB.B(1492493);
            CustomParams += OTWB.B(1492516) + ParameterValue;

            SqlDataReader Dr = await Utils.I(OTWB.B(1830807), Fields.Substring(2), Values.Substring(2), CustomParams.Substring(2), SqlValues.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CustomerGroupMembers(Dr);
        }

        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers_PUT(CustomerGroupMembers Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Edit);

            string SqlValues = "", Where = "";
            string ParameterValue, OldParameterValue;
            var Before = await GetBeforeRecord(Model);
            CustomerGroupMembers BeforeRecord = Before;
            Before = null;

            // EntryID
            ParameterValue = Utils.valNull(Model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where += OTWB.B(1492638) + ParameterValue;

            // CustomerFK
            ParameterValue = Utils.valNull(Model.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            OldParameterValue = Utils.valNull(BeforeRecord.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (ParameterValue != OldParameterValue)
            {
                SqlValues += OTWB.B(1498208) + ParameterValue;
            }

            // CustomerGroupFK
            ParameterValue = Utils.valNull(Model.CustomerGroupFK.ToString(CultureInfo.InvariantCulture), true);
            OldParameterValue = Utils.valNull(BeforeRecord.CustomerGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (ParameterValue != OldParameterValue) SqlValues += OTWB.B(1827088) + ParameterValue;

            // UpdatedBy
            ParameterValue = Utils.valNull(Model.UpdatedBy.ToString(), true);
            OldParameterValue = Utils.valNull(BeforeRecord.UpdatedBy.ToString(), true);
            if (ParameterValue != OldParameterValue) SqlValues += OTWB.B(1492412) + ParameterValue;

            // UpdatedOn
            ParameterValue = Utils.valNull(Utils.ToDateString(Model.UpdatedOn));
            OldParameterValue = Utils.valNull(Utils.ToDateString(BeforeRecord.UpdatedOn));
            if (ParameterValue != OldParameterValue) SqlValues += OTWB.B(1492464) + ParameterValue;

            // IsDeleted
            ParameterValue = Utils.valNull(Model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldParameterValue = Utils.valNull(BeforeRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ParameterValue != OldParameterValue) SqlValues += OTWB.B(1492516) + ParameterValue;

            if (SqlValues == "")
            {
                return null;
            }

            SqlDataReader Dr = await Utils.K(OTWB.B(1830807), SqlValues.Substring(2), Where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CustomerGroupMembers(Dr);
        }

        public static async Task<int> CustomerGroupMembers_DELETE(CustomerGroupMembers Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, Utils.CrudAction.Delete);
            string Where = "", ObjId = "";
            var Before = await GetBeforeRecord(Model);
            CustomerGroupMembers BeforeRecord = Before;
            Before = null;
            ObjId = Model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ObjId)) ObjId = OTWB.B(1525);
            Where += OTWB.B(1492638) + ObjId;
            int rowAffected = await Utils.M(OTWB.B(1830807), Where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return rowAffected;
        }

        private static async Task<CustomerGroupMembers> GetBeforeRecord(CustomerGroupMembers Q)
        {
            List<CustomerGroupMembers> Models = null;
            if (string.IsNullOrEmpty(Q.Where))
            {
                if (Q.EntryID == 0)
                {
                    if (Utils.NulString(Q.CustomerFK) != null)
                    {
                        if (Utils.NulString(Q.CustomerGroupFK) != null)
                        {
                            Models = await CustomerGroupMembers(Q.CustomerFK, Q.CustomerGroupFK);
                        }
                    }
                }
                else
                {
                    Models = await CustomerGroupMembers(Q.EntryID);
                }
            }
            else
            {
                Models = await CustomerGroupMembers(Q.Where);
            }
            if (Models == null) return null;
            return Models.FirstOrDefault();
        }

        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(int EntryID)
        {
            return DTO.CustomerGroupMembers(await Utils.V("SELECT * FROM [dbo].[tbCustomerGroupMembers] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }

        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(int CustomerFK, int CustomerGroupFK)
        {
            return DTO.CustomerGroupMembers(await Utils.V("SELECT * FROM [dbo].[tbCustomerGroupMembers] WHERE CustomerFK = @CustomerFK AND CustomerGroupFK = @CustomerGroupFK", new SqlParameter("@CustomerFK", CustomerFK), new SqlParameter("@CustomerGroupFK", CustomerGroupFK)));
        }

        public static async Task<List<CustomerGroupMembers>> CustomerGroupMembers(string Where)
        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            return await DTO.CustomerGroupMembers("SELECT * FROM [dbo].[tbCustomerGroupMembers] WHERE " + Where);
        }
    }
}
