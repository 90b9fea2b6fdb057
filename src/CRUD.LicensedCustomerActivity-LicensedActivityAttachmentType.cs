using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<LicensedCustomerActivity>> LicensedCustomerActivity(string EntryID, int LicensedCustomerFK, int LicensedActivityTypeFK)
        {
            List<LicensedCustomerActivity> c;
            using (SqlDataReader r = await Utils.V(Models.LicensedCustomerActivity.ALL(EntryID, LicensedCustomerFK, LicensedActivityTypeFK)))
            {
                c = DTO.LicensedCustomerActivity(r);
            }
            return c;
        }
        internal static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType(string EntryID, int LicensedCustomerActivityFK, int AttachmentTypeFK, string autoNumberWhereClause)
        {
            if (!IsFilterCondition(autoNumberWhereClause)) throw new Exception("Invalid filter");
            List<LicensedActivityAttachmentType> c;
            using (SqlDataReader r = await V(Models.LicensedActivityAttachmentType.ALL(EntryID, LicensedCustomerActivityFK, AttachmentTypeFK) + autoNumberWhereClause))
            {
                c = DTO.LicensedActivityAttachmentType(r);
            }
            return c;
        }

        public static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType(string EntryID, int LicensedCustomerActivityFK, int AttachmentTypeFK)
        {
            List<LicensedActivityAttachmentType> c;
            using (SqlDataReader r = await Utils.V(Models.LicensedActivityAttachmentType.ALL(EntryID, LicensedCustomerActivityFK, AttachmentTypeFK)))
            {
                c = DTO.LicensedActivityAttachmentType(r);
            }
            return c;
        }

        public static async Task<List<LicensedActivityAttachmentType>> LicensedActivityAttachmentType(string EntryID, string columnName, int columnValue, int LicensedCustomerActivityFK, int AttachmentTypeFK)
        {
            List<LicensedActivityAttachmentType> c;
            using (SqlDataReader r = await V(Models.LicensedActivityAttachmentType.ALL(EntryID, LicensedCustomerActivityFK, AttachmentTypeFK) + " AND " + QuoteColumnName(columnName) + " = " + columnValue.ToString(CultureInfo.InvariantCulture)))
            {
                c = DTO.LicensedActivityAttachmentType(r);
            }
            return c;
        }
        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string columnName)
        {
            if (string.IsNullOrWhiteSpace(columnName)) throw new ArgumentException("columnName");
            string[] parts = columnName.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length > 1 && part[0] == '[' && part[part.Length - 1] == ']')
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
        #endif
        public static async Task<List<LicensedCustomerActivity>> Create(LicensedCustomerActivity o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            string FIELDS = "", WHERE = "", myNull = "", v = "", DATA = "";

            myNull = valNull(o.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            WHERE += " AND LicensedCustomerFK = " + myNull;
            v += ", " + myNull;
            FIELDS += ", LicensedCustomerFK";
            DATA += ", LicensedCustomerFK = " + myNull;

            myNull = valNull(o.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture), true);
            WHERE += " AND LicensedActivityTypeFK = " + myNull;
            v += ", " + myNull;
            FIELDS += ", LicensedActivityTypeFK";
            DATA += ", LicensedActivityTypeFK = " + myNull;

            myNull = valNull(o.AssignedPersonFK.ToString(), true);
            WHERE += " AND AssignedPersonFK = " + myNull;
            v += ", " + myNull;
            FIELDS += ", AssignedPersonFK";
            DATA += ", AssignedPersonFK = " + myNull;

            myNull = valNull(o.AddressStateFK.ToString(), true);
            WHERE += " AND AddressStateFK = " + myNull;
            v += ", " + myNull;
            FIELDS += ", AddressStateFK";
            DATA += ", AddressStateFK = " + myNull;


            myNull = valNull(o.CreatedBy.ToString(), true);
            v += ", " + myNull;
            FIELDS += ", CreatedBy";
            DATA += ", CreatedBy = " + myNull;

            myNull = valNull(ToDateString(o.CreatedOn));
            v += ", " + myNull;
            FIELDS += ", CreatedOn";
            DATA += ", CreatedOn = " + myNull;


            myNull = "NULL";
            v += ", " + myNull;
            FIELDS += ", UpdatedBy";
            DATA += ", UpdatedBy = " + myNull;

            myNull = "NULL";
            v += ", " + myNull;
            FIELDS += ", UpdatedOn";
            DATA += ", UpdatedOn = " + myNull;


            myNull = "0";
            v += ", " + myNull;
            FIELDS += ", IsDeleted";
            DATA += ", IsDeleted = " + myNull;

            List<LicensedCustomerActivity> objs;
            using (SqlDataReader r = await I(Models.LicensedCustomerActivity.TABLE, FIELDS.Substring(2), v.Substring(2), DATA.Substring(2), WHERE.Substring(5).Replace("= NULL", "is NULL")))
            {
                objs = DTO.LicensedCustomerActivity(r);
            }

            return objs;
        }
        public static async Task<List<LicensedCustomerActivity>> Update(LicensedCustomerActivity o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string DATA = "", WHERE = "", myNull, myNullOld;

            LicensedCustomerActivity orig = await Read(o);


            myNull = valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHERE += " AND EntryID = " + myNull;


            myNull = valNull(o.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            myNullOld = valNull(orig.LicensedCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (myNull != myNullOld) DATA += ", LicensedCustomerFK = " + myNull;

            myNull = valNull(o.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture), true);
            myNullOld = valNull(orig.LicensedActivityTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (myNull != myNullOld) DATA += ", LicensedActivityTypeFK = " + myNull;

            myNull = valNull(o.AssignedPersonFK.ToString(), true);
            myNullOld = valNull(orig.AssignedPersonFK.ToString(), true);
            if (myNull != myNullOld) DATA += ", AssignedPersonFK = " + myNull;

            myNull = valNull(o.AddressStateFK.ToString(), true);
            myNullOld = valNull(orig.AddressStateFK.ToString(), true);
            if (myNull != myNullOld) DATA += ", AddressStateFK = " + myNull;


            myNull = valNull(o.UpdatedBy.ToString(), true);
            myNullOld = valNull(orig.UpdatedBy.ToString(), true);
            if (myNull != myNullOld) DATA += ", UpdatedBy = " + myNull;

            myNull = valNull(ToDateString(o.UpdatedOn));
            myNullOld = valNull(ToDateString(orig.UpdatedOn));
            if (myNull != myNullOld) DATA += ", UpdatedOn = " + myNull;


            myNull = valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            myNullOld = valNull(orig.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (myNull != myNullOld) DATA += ", IsDeleted = " + myNull;

            if (DATA == "") return null;

            List<LicensedCustomerActivity> objs;
            using (SqlDataReader r = await K(Models.LicensedCustomerActivity.TABLE, DATA.Substring(2), WHERE.Substring(5).Replace("= NULL", "is NULL")))
            {
                objs = DTO.LicensedCustomerActivity(r);
            }
            return objs;
        }
        public static async Task<int> Delete(LicensedCustomerActivity o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            string WHERE = "";

            LicensedCustomerActivity original = await Read(o);

            string s = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s))
                s = "NULL";
            WHERE += " AND EntryID = " + s;
            
            return await M(Models.LicensedCustomerActivity.TABLE, WHERE.Substring(5).Replace("= NULL", "is NULL"));
        }
        private static async Task<LicensedCustomerActivity> Read(LicensedCustomerActivity o)
        {
            List<LicensedCustomerActivity> objs = await LicensedCustomerActivity(o.EntryID);
            if (objs == null || objs.Count != 1) throw new Exception("El registro no existe");
            LicensedCustomerActivity orig = objs[0];
            if (orig.SysRowVersion != o.SysRowVersion) throw new Exception("El registro ha sido actualizado por otro");
            //VALIDA EL DUEÑO si se actualiza por el dueño entonces todo bien.
            if ((o.UpdatedBy.HasValue && orig.CreatedBy.HasValue) && (orig.CreatedBy.Value != o.UpdatedBy.Value))
            {
                //VALIDA QUE NO SEA EL ADMINISTRADOR
                List<Config> objsConfig = await DTO.Config(" AND ApplicationUserFK = " + o.UpdatedBy.Value);
                if (objsConfig == null || objsConfig.Count == 0)
                {
                    //VALIDA QUE SEA EL LIDER O EL ASISTENTE
                    List<UserData> ud = await DTO.UserData(" AND (AssignedLeaderFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                        + "  OR AssignedAssistantFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ")"
                        + " and ApplicationUserFK = " + orig.CreatedBy.Value + "  and IsActive = " + 1 + " and IsDeleted = " + 0);
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        DataTable dtLeaderAssistant = await GetDTAsync(" and (AssignedLeaderFK = " + o.UpdatedBy.Value + " OR AssignedAssistantFK = " + o.UpdatedBy.Value + ")");
                        if (dtLeaderAssistant == null || dtLeaderAssistant.Rows.Count == 0 || dtLeaderAssistant.Rows[0][0].ToString() == "0")
                            throw new Exception("¡No autorizado! No tiene Permiso para Actualizar. Contacte con el administrador  -  ES LIDER PERO NO DE ESA PERSONA");
                        dtLeaderAssistant = null;
                    }
                    else
                        throw new Exception("¡No autorizado! No tiene Permiso para Actualizar. Contacte con el administrador");
                    ud = null;
                }
                objsConfig = null;
            }
            return orig;
        }
    }
}
