using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    
    public partial class CRUD
    {
        static async System.Threading.Tasks.Task<BilledVehicleAttachmentType> 
            GetDbRecord(BilledVehicleAttachmentType Record)
        {
            var DBRecords = await BilledVehicleAttachmentType(Record.EntryID);
            if (DBRecords == null || DBRecords.Count != 1) throw new System.Exception(A.OTWB.B(1492669));
            var DBRecord = DBRecords[0];
            if (DBRecord.SysRowVersion != Record.SysRowVersion) throw new System.Exception(A.OTWB.B(1492740));
            if (Record.UpdatedBy != null && DBRecord.CreatedBy != null && DBRecord.CreatedBy != Record.UpdatedBy) { 
                var Configs = await DTO.Config(A.OTWB.B(14533) + Record.UpdatedBy + A.OTWB.B(14705));
                if (Configs == null || Configs.Count == 0)
                { 
                    var Users = await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(
                      Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
                      ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                      A.OTWB.B(393186) + DBRecord.CreatedBy + A.OTWB.B(16452) +
                      1.ToString() + A.OTWB.B(16477) +
                      1.ToString());
                    if (Users != null && Users.Count > 0 && Users[0].IsActive == true && Users[0].IsDeleted == false)
                    { 
                        var Permissions = 
                        await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                                A.OTWB.B(1492892) +
                                Record.UpdatedBy + A.OTWB.B(2226) + DBRecord.CreatedBy + A.OTWB.B(1492969));

                        if (Permissions == null || Permissions.Rows.Count == 0 || Permissions.Rows[0][0].ToString() == A.OTWB.B(1534))
                        { 
                            throw new System.Exception(A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return DBRecord;
        }

        #if REPEAT // built in CRUD.WsSterlingAccountStmt.cs
        private static void CheckSortExpression(string SortExpression)
        {
            if (SortExpression != null && !System.Text.RegularExpressions.Regex.IsMatch(SortExpression, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                throw new System.ArgumentException("Invalid sort expression.");
        }
        #endif

        public static async System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleAttachmentType>> 
                BilledVehicleAttachmentType()
        {
            return
            DTO.BilledVehicleAttachmentType(await MyCode.Utils.V(
                 Models.BilledVehicleAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleAttachmentType>> 
                BilledVehicleAttachmentType(int EntryID)
        {
            return
            DTO.BilledVehicleAttachmentType(await MyCode.Utils.V(
                A.OTWB.B(1772982) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleAttachmentType>> 
                BilledVehicleAttachmentType(string FileName)
        {
            if (FileName.ToLower() != A.OTWB.B(1525) && FileName.Length > 150) throw new System.Exception(A.OTWB.B(1773077));
            return
            DTO.BilledVehicleAttachmentType(await MyCode.Utils.V(
                A.OTWB.B(1773235) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(FileName)));
        }

        public static async System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleAttachmentType>> 
                BilledVehicleAttachmentType(string FileName, int Skip, int Take)
        {
            return
            DTO.BilledVehicleAttachmentType(await MyCode.Utils.V(
                          Models.BilledVehicleAttachmentType.ALL(FileName, Skip, Take)));
        }


        public static async System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleAttachmentType>> 
                BilledVehicleAttachmentType(string FileName, string SortColumn, int SortDirection, int Skip, int Take)
        {
            CheckSortExpression(SortColumn);
            return
            DTO.BilledVehicleAttachmentType(await MyCode.Utils.V(
                          Models.BilledVehicleAttachmentType.ALL(FileName, Skip, Take) +
                          A.OTWB.B(1493668) + SortColumn + A.OTWB.B(1493675) + SortDirection.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async  System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleAttachmentType>>
                BilledVehicleAttachmentType(string FileName,  int Skip, int Take,string SortExpression)
        {
            CheckSortExpression(SortExpression);

            return
            DTO.BilledVehicleAttachmentType(await MyCode.Utils.V(ErpWeb.Services.Models.BilledVehicleAttachmentType.
                            ALL(FileName, Skip, Take) + SortExpression));
        }


        public static async System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleClass>> 
                Create(BilledVehicleClass BilledVehicleClass)
        {

            await BusinessLogic.ValidateBeforePost(BilledVehicleClass,
                                     ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string StringSql = A.OTWB.B(14), FieldName = A.OTWB.B(14), FieldValue = A.OTWB.B(14), ValuesClause = A.OTWB.B(14), whereClause = A.OTWB.B(14);
            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.BilledVehicleClassName);
            FieldName = FieldName + A.OTWB.B(1773425) + FieldValue;
            ValuesClause = ValuesClause + A.OTWB.B(2226) + FieldValue;
            StringSql = StringSql + A.OTWB.B(1773486);
            whereClause = whereClause + A.OTWB.B(1773535) + FieldValue;
            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.VehicleClassRate?.ToString(CultureInfo.InvariantCulture) ?? "",true);
            ValuesClause = ValuesClause + A.OTWB.B(2226) + FieldValue;
            StringSql = StringSql + A.OTWB.B(1773590);
            whereClause = whereClause + A.OTWB.B(1773627) + FieldValue;
            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.CreatedBy.ToString(),true);
            ValuesClause = ValuesClause + A.OTWB.B(2226) + FieldValue;
            StringSql = StringSql + A.OTWB.B(1492285);
            whereClause = whereClause + A.OTWB.B(1492308) + FieldValue;
            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString( BilledVehicleClass.CreatedOn));
            ValuesClause = ValuesClause + A.OTWB.B(2226) + FieldValue;
            StringSql = StringSql + A.OTWB.B(1492337);
            whereClause = whereClause + A.OTWB.B(1492360) + FieldValue;
            FieldValue = A.OTWB.B(1525);
            ValuesClause = ValuesClause + A.OTWB.B(2226) + FieldValue;
            StringSql = StringSql + A.OTWB.B(1492389);
            whereClause = whereClause + A.OTWB.B(1492412) + FieldValue;
            FieldValue = A.OTWB.B(1525);
            ValuesClause = ValuesClause + A.OTWB.B(2226) + FieldValue;
            StringSql = StringSql + A.OTWB.B(1492441);
            whereClause = whereClause + A.OTWB.B(1492464) + FieldValue;
            FieldValue = A.OTWB.B(1534);
            ValuesClause = ValuesClause + A.OTWB.B(2226) + FieldValue;
            StringSql = StringSql + A.OTWB.B(1492493);
            whereClause = whereClause + A.OTWB.B(1492516) + FieldValue;

        
           SqlDataReader sdr = await MyCode.Utils.I(
                        A.OTWB.B(1773670),
                        StringSql.Substring(2),
                        ValuesClause.Substring(2),
                        whereClause.Substring(2),
                        FieldName.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.BilledVehicleClass(sdr);
        }


        public static async System.Threading.Tasks.Task<
            System.Collections.Generic.List<BilledVehicleClass>> 
                Edit(BilledVehicleClass BilledVehicleClass)
        {

            await BusinessLogic.ValidateBeforePost(BilledVehicleClass,
                                     ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string StringSql = A.OTWB.B(14), SortBy = A.OTWB.B(14), FieldValue = A.OTWB.B(14), DBFieldValue = A.OTWB.B(14);
            BilledVehicleClass DBBilledVehicleClass = await CRUD.Update(BilledVehicleClass);

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.EntryID.ToString(
                                     System.Globalization.CultureInfo.InvariantCulture), true);
            SortBy = SortBy + A.OTWB.B(1492638) + FieldValue;
            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.BilledVehicleClassName);
            DBFieldValue = ErpWeb.Services.MyCode.Utils.valNull(DBBilledVehicleClass.BilledVehicleClassName);
            if (FieldValue != DBFieldValue)
                StringSql = StringSql + A.OTWB.B(1773535) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.VehicleClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            DBFieldValue = ErpWeb.Services.MyCode.Utils.valNull(DBBilledVehicleClass.VehicleClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (FieldValue != DBFieldValue)
                StringSql = StringSql + A.OTWB.B(1773627) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.UpdatedBy.ToString(), true);
            DBFieldValue = ErpWeb.Services.MyCode.Utils.valNull(DBBilledVehicleClass.UpdatedBy.ToString(), true);
            if (FieldValue != DBFieldValue)
                StringSql = StringSql + A.OTWB.B(1492412) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString( BilledVehicleClass.UpdatedOn));
            DBFieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DBBilledVehicleClass.UpdatedOn));
            if (FieldValue != DBFieldValue)
                StringSql = StringSql + A.OTWB.B(1492464) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.IsDeleted.ToString(
                                    System.Globalization.CultureInfo.InvariantCulture), true);
            DBFieldValue = ErpWeb.Services.MyCode.Utils.valNull(DBBilledVehicleClass.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (FieldValue != DBFieldValue)
                StringSql = StringSql + A.OTWB.B(1492516) + FieldValue;

            if (StringSql == A.OTWB.B(14))
                return null;
        

            SqlDataReader sdr = await MyCode.Utils.K(
                        A.OTWB.B(1773670),
                        StringSql.Substring(2),
                        SortBy.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
           return DTO.BilledVehicleClass(sdr);
        }


        public static async System.Threading.Tasks.Task<int> 
            Delete(BilledVehicleClass BilledVehicleClass)
        {
            await BusinessLogic.ValidateBeforePost(BilledVehicleClass,
                      ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            var DBBilledVehicleClass = await CRUD.Update(BilledVehicleClass);
            string FieldValue = A.OTWB.B(14), SortBy = A.OTWB.B(14);

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(BilledVehicleClass.EntryID.ToString(
                          System.Globalization.CultureInfo.InvariantCulture), true);
            SortBy = SortBy + A.OTWB.B(1493796) + FieldValue;

            return await MyCode.Utils.GetExecAsync(
                        A.OTWB.B(1493854) + DBTables.BilledVehicleClass +
                        A.OTWB.B(1493890) + SortBy);
        }
    }
}
