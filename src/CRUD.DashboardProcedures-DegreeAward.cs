using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region READ
        /// <summary>
        /// Devolver una lista con todos los registros.
        /// </summary>
        /// <returns>La lista de registros.</returns>
        public static async Task<List<DashboardProcedures>> DashboardProcedures()
        {
            return DTO.DashboardProcedures(
            await V(ErpWeb.Services.Models.DashboardProcedures.ALL("", 1, 25
            )));
        }

        /// <summary>
        /// Devolver una lista con el registro indicado.
        /// </summary>
        /// <param name="entryID">Identificador del registro.</param>
        /// <returns>La lista de registros.</returns>
        public static async Task<List<DashboardProcedures>> DashboardProcedures(int entryID)
        {
            return DTO.DashboardProcedures(await V(
            "SELECT * FROM [DashboardProcedures] WHERE [EntryID] = " +
            entryID.ToString(CultureInfo.InvariantCulture)
            ));
        }

        /// <summary>
        /// Devolver una lista con el registro indicado.
        /// </summary>
        /// <param name="filter">Identificador del registro.</param>
        /// <returns>La lista de registros.</returns>
        public static async Task<List<DashboardProcedures>> DashboardProcedures(string filter)
        {
            if (filter.ToLower() != "entryid" && !int.TryParse(filter, out int entryID))
            {
                throw new Exception("El filtro " + filter + " debe ser un número entero " +
                "para su correcto funcionamiento. Consulte con el soporte técnico.");
            }
            return DTO.DashboardProcedures(await V(
            "SELECT * FROM [DashboardProcedures] WHERE [EntryID] = " + filter));
        }

        /// <summary>
        /// Devolver una lista con todos los registros aplicando el filtro correspondiente.
        /// </summary>
        /// <param name="filter">Cláusula de where de SQL. Se omite si es vacío.</param>
        /// <param name="currentPage">El número de página actual.</param>
        /// <param name="maximumRows">El número de registros por página.</param>
        /// <returns>La lista de registros.</returns>
        public static async Task<List<DashboardProcedures>> DashboardProcedures(string filter, int currentPage, int maximumRows)
        {
            return DTO.DashboardProcedures(
            await V(ErpWeb.Services.Models.DashboardProcedures.ALL(filter, currentPage, maximumRows)
            ));
        }
        /// <summary>
        /// Devolver una lista con todos los registros aplicando el filtro correspondiente.
        /// </summary>
        /// <param name="filter">Cláusula de where de SQL. Se omite si es vacío.</param>
        /// <param name="orderBy">Cláusula de ORDER BY de SQL. Se omite si es vacío.</param>
        /// <param name="currentPage">El número de página actual.</param>
        /// <param name="maximumRows">El número de registros por página.</param>
        /// <returns>La lista de registros.</returns>
        public static async Task<List<DashboardProcedures>> DashboardProcedures(string filter, string orderBy, int option, int currentPage, int maximumRows)
        {
            return DTO.DashboardProcedures(
            await V(
            ErpWeb.Services.Models.DashboardProcedures.ALL(filter, currentPage, maximumRows) + ", '" + (orderBy ?? "").Replace("'", "''") + "', " + option.ToString(CultureInfo.InvariantCulture)
            ));
        }

        /// <summary>
        /// Devolver una lista con todos los registros aplicando el filtro correspondiente.
        /// </summary>
        /// <param name="filter">Cláusula de where de SQL. Se omite si es vacío.</param>
        /// <param name="currentPage">El número de página actual.</param>
        /// <param name="maximumRows">El número de registros por página.</param>
        /// <param name="orderBy">Cláusula de ORDER BY de SQL. Se omite si es vacío.</param>
        /// <returns>La lista de registros.</returns>
        public static async Task<List<DashboardProcedures>> DashboardProcedures(string filter, int currentPage, int maximumRows, string orderBy)
        {
            return DTO.DashboardProcedures(
            await V(
            ErpWeb.Services.Models.DashboardProcedures.ALL(filter, currentPage, maximumRows) + orderBy
            ));
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Validar que un registro pueda eliminarse.
        /// </summary>
        /// <param name="entry">Registro a eliminar.</param>
        /// <returns>El registro actual.</returns>
        public static async Task<DashboardProcedures> DashboardProcedures(DashboardProcedures entry)
        {
            var data = await DashboardProcedures(entry.EntryID);
            if (data == null || data.Count != 1)
                throw new Exception("El registro que intenta eliminar no existe. " +
                "Por favor refresque la página mediante F5.");
            var currentData = data[0];

            if (currentData.SysRowVersion != entry.SysRowVersion)
                throw new Exception("El registro ha sido modificado mientras " +
                "lo editaba. Para ver los cambios de refresque la página mediante F5.");

            if (entry.UpdatedBy.HasValue && currentData.CreatedBy.HasValue &&
            currentData.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                var configs = await DTO.Config("upUserData " + entry.UpdatedBy.Value.ToString() +
                ", -1");
                if (configs == null || configs.Count == 0)
                {
                    var userData = await DTO.UserData("SELECT 1, 1, 0, Null, " +
                    "(SELECT TOP 1 [EntryID] FROM [UserData] WHERE [SessionID] = " +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND [IsActive] = 1 AND [IsDeleted] = 0) AS [UpdatedBy], " +
                    "(SELECT [SysRowVersion] FROM [UserData] WHERE [SessionID] = " +
                    MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                    " AND [EntryID] = " + currentData.CreatedBy.Value.ToString() + ") AS [CreatedBy], " +
                    1.ToString() + " AS [Type], " + 1.ToString());
                    if (userData != null && userData.Count > 0 && userData[0].IsActive
                    && !userData[0].IsDeleted)
                    {
                        var dt = await GetDTAsync("SELECT [EntryID] FROM [UserData] WHERE [SessionID] = " +
                        entry.UpdatedBy.Value.ToString() + " AND [ParentFK] = " +
                        currentData.CreatedBy.Value.ToString() + " AND [IsActive] = 1",
                        false, "", "");
                        if (dt == null || dt.Rows.Count == 0 ||
                        dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("No tiene los permisos suficientes, " +
                            "de haber problemas, consulte con su administrador.");
                        }
                    }
                }
            }
            return currentData;
        }
        #endregion

        #region CREATE
        /// <summary>
        /// Crear un registro.
        /// </summary>
        /// <param name="entry">Registro a crear.</param>
        /// <returns>La lista con el registro creado.</returns>
        public static async Task<List<DegreeAward>> CreateDegreeAward(DegreeAward entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, CrudAction.Create);
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            value = valNull(entry.DegreeClassFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND DegreeClassFK = " + value;
            values = values + ", " + value;
            columns += ", DegreeClassFK";
            updates = updates + ", DegreeClassFK = " + value;

            value = valNull(entry.StudentFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND StudentFK = " + value;
            values = values + ", " + value;
            columns += ", StudentFK";
            updates = updates + ", StudentFK = " + value;

            value = valNull(entry.AcademicPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND AcademicPeriodFK = " + value;
            values = values + ", " + value;
            columns += ", AcademicPeriodFK";
            updates = updates + ", AcademicPeriodFK = " + value;

            value = valNull(entry.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            updates = updates + ", CreatedBy = " + value;

            value = valNull(ToDateString(entry.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            updates = updates + ", CreatedOn = " + value;

            value = "NULL";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            updates = updates + ", UpdatedBy = " + value;

            value = "NULL";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            updates = updates + ", UpdatedOn = " + value;

            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            updates = updates + ", IsDeleted = " + value;

            return DTO.DegreeAward(await I("DegreeAward", columns.Substring(2), values.Substring(2),
            updates.Substring(2), where.Substring(5).Replace(" = NULL", " IS NULL")));
        }
        #endregion
    }
}
