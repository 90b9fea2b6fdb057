using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Clase que implementa las operaciones CRUD sobre los datos de los consultas laborales de los empleados. Continene también otras operaciones que realizan 
    /// consultas SQL de lectura de datos.
    /// </summary>
    public partial class CRUD
    {

        /// <summary>
        /// Operación de consulta de los todos los datos de los consultas laborales de los empleados según los parámetros especificados.
        /// </summary>
        /// <param name="filter_qry">Filtro de la consulta SQL.</param>
        /// <param name="page_skip">Número de la página que se consulta de la lista de datos filtrada.</param>
        /// <param name="take_qry">Número de datos por página que se consulta de la lista de datos filtrada.</param>
        /// <returns>Retorna la lista de datos consultados.</returns>
        public static async System.Threading.Tasks.Task<List<EmployeeQueryResponse>> EmployeeQueryResponse(string filter_qry, int page_skip, int take_qry)
        {
            var reader = await Utils.V(Models.EmployeeQueryResponse.ALL(filter_qry, page_skip, take_qry));
            var data = DTO.EmployeeQueryResponse(reader);

            return data;
        }


        /// <summary>
        /// Operación de consulta de los todos los datos de los consultas laborales de los empleados según los parámetros especificados.
        /// </summary>
        /// <param name="filter_qry">Filtro de la consulta SQL.</param>
        /// <param name="field_qry">Texto adicional de la consulta SQL.</param>
        /// <param name="value_qry">Valor adicional de la consulta SQL.</param>
        /// <param name="page_skip">Número de la página que se consulta de la lista de datos filtrada.</param>
        /// <param name="take_qry">Número de datos por página que se consulta de la lista de datos filtrada.</param>
        /// <returns>Retorna la lista de datos consultados.</returns>
        public static async System.Threading.Tasks.Task<List<EmployeeQueryResponse>> EmployeeQueryResponse(string filter_qry, string field_qry, int value_qry, int page_skip, int take_qry)
        {
            var reader = await Utils.V(Models.EmployeeQueryResponse.ALL(filter_qry, page_skip, take_qry) + "" + field_qry + "" + value_qry.ToString(CultureInfo.InvariantCulture));
            var data = DTO.EmployeeQueryResponse(reader);

            return data;
        }


        /// <summary>
        /// Operación de consulta de los todos los datos de los consultas laborales de los empleados según los parámetros especificados.
        /// </summary>
        /// <param name="filter_qry">Filtro de la consulta SQL.</param>
        /// <param name="page_skip">Número de la página que se consulta de la lista de datos filtrada.</param>
        /// <param name="take_qry">Número de datos por página que se consulta de la lista de datos filtrada.</param>
        /// <param name="order_qry">Orden de la de la consulta SQL.</param>
        /// <returns>Retorna la lista de datos consultados.</returns>
        public static async System.Threading.Tasks.Task<List<EmployeeQueryResponse>> EmployeeQueryResponse(string filter_qry, int page_skip, int take_qry, string order_qry)
        {
            if (!IsFilterCondition(order_qry)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.EmployeeQueryResponse.ALL(filter_qry, page_skip, take_qry) + order_qry);
            var data = DTO.EmployeeQueryResponse(reader);

            return data;
        }


        /// <summary>
        /// Operación de guardado de un de datos de un consultas laborales de un empleado.
        /// </summary>
        /// <param name="employee_query">Entidad que contiene todos los datos del consultas laborales de un empleado a crear en la base de datos.</param>
        /// <returns>Retorna la lista de registros creados en la base de datos.</returns>
        public static async System.Threading.Tasks.Task<List<EmployeeQuerySanction>> Create(EmployeeQuerySanction employee_query)
        {
            // VALIDAR PERMISOS TABLAS GENERALES
            await BusinessLogic.ValidateBeforePost(employee_query, Utils.CrudAction.Create);

            // INSERT sql
            string collist = string.Empty;
            string condicion = string.Empty;
            string parmlist = string.Empty;

            string p = string.Empty;
            string d = string.Empty;

            // Parámetros
            p = Utils.valNull(employee_query.EmployeeQueriesFK.ToString(CultureInfo.InvariantCulture), true);
            condicion = condicion + "" + p;
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = Utils.valNull(employee_query.EmployeeTerminatedFK.ToString(), true);
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = Utils.valNull(employee_query.EmployeeSuspendedFK.ToString(), true);
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = Utils.valNull(employee_query.PayDeductionPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = Utils.valNull(employee_query.PayBalancePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = Utils.valNull(employee_query.CreatedBy.ToString(), true);
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = Utils.valNull(Utils.ToDateString(employee_query.CreatedOn));
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = "NULL";
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = "NULL";
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            p = "NULL";
            collist = collist + "";
            parmlist = parmlist + "" + p;
            d = d + @"
                , " + p;

            var reader = await Utils.I("tbEmployeeQuerySanction", collist.Substring(2), parmlist.Substring(2), d.Substring(19),
                                   condicion.Substring(5).Replace("NULL", "NULL"));

            List<EmployeeQuerySanction> response_data = DTO.EmployeeQuerySanction(reader);
            return response_data;
        }


        /// <summary>
        /// Operación de edición de un de datos de un consultas laborales de un empleado.
        /// </summary>
        /// <param name="employee_query">Entidad que contiene todos los datos del consultas laborales de un empleado a actualizar en la base de datos.</param>
        /// <returns>Retorna la lista de registros actualizados en la base de datos, null si no cambió ningún dato.</returns>
        public static async System.Threading.Tasks.Task<List<EmployeeQuerySanction>> Edit(EmployeeQuerySanction employee_query)
        {
            // VALIDAR PERMISOS TABLAS GENERALES
            await BusinessLogic.ValidateBeforePost(employee_query, Utils.CrudAction.Edit);


            // buscar en la base de datos para actualizar sólo los campos que cambiaron

            // PASO 1:  Buscar datos anteriores y actualizacion
            EmployeeQuerySanction response_obj = await SaveChanges(employee_query);
            EmployeeQuerySanction old_data = response_obj;
            response_obj = null;



            // UPDATE sql
            string p = string.Empty;
            string condicion = "EntryID=" + Utils.valNull(employee_query.EntryID.ToString(CultureInfo.InvariantCulture), true);

            string set = string.Empty;

            p = Utils.valNull(employee_query.EmployeeQueriesFK.ToString(CultureInfo.InvariantCulture), true);
            string old_data_text = Utils.valNull(old_data.EmployeeQueriesFK.ToString(CultureInfo.InvariantCulture), true);
            if (p != old_data_text) set = set + @"
                , " + p;

            p = Utils.valNull(employee_query.EmployeeTerminatedFK.ToString(), true);
            old_data_text = Utils.valNull(old_data.EmployeeTerminatedFK.ToString(), true);
            if (p != old_data_text) set = set + @"
                , " + p;

            p = Utils.valNull(employee_query.EmployeeSuspendedFK.ToString(), true);
            old_data_text = Utils.valNull(old_data.EmployeeSuspendedFK.ToString(), true);
            if (p != old_data_text) set = set + @"
                , " + p;

            p = Utils.valNull(employee_query.PayDeductionPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            old_data_text = Utils.valNull(old_data.PayDeductionPercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (p != old_data_text) set = set + @"
                , " + p;

            p = Utils.valNull(employee_query.PayBalancePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            old_data_text = Utils.valNull(old_data.PayBalancePercent?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (p != old_data_text) set = set + @"
                , " + p;

            p = Utils.valNull(employee_query.UpdatedBy.ToString(), true);
            old_data_text = Utils.valNull(old_data.UpdatedBy.ToString(), true);
            if (p != old_data_text) set = set + @"
                , " + p;

            p = Utils.valNull(Utils.ToDateString(employee_query.UpdatedOn));
            old_data_text = Utils.valNull(Utils.ToDateString(old_data.UpdatedOn));
            if (p != old_data_text) set = set + @"
                , " + p;


            p = Utils.valNull(employee_query.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            old_data_text = Utils.valNull(old_data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (p != old_data_text) set = set + @"
                , " + p;

            if (set == "")
            {
                // nothing has changed
                return null;
            }


            // ejecutar instruccion SQL
            var reader = await Utils.K("tbEmployeeQuerySanction", set.Substring(19), condicion.Substring(0).Replace("NULL", "NULL"));

            List<EmployeeQuerySanction> response_data = DTO.EmployeeQuerySanction(reader);
            return response_data;
        }


        /// <summary>
        /// Operación de eliminación de un de datos de un consultas laborales de un empleado.
        /// </summary>
        /// <param name="employee_query">Entidad que contiene todos los datos del consultas laborales de un empleado a eliminar en la base de datos.</param>
        /// <returns>Retorna el número de registros eliminados en la base de datos.</returns>
        public static async System.Threading.Tasks.Task<int> Delete(EmployeeQuerySanction employee_query)
        {
            // VALIDAR PERMISOS TABLAS GENERALES
            await BusinessLogic.ValidateBeforePost(employee_query, Utils.CrudAction.Delete);


            // PASO 1:  Buscar datos anteriores
            EmployeeQuerySanction response_obj = await SaveChanges(employee_query);
            EmployeeQuerySanction old_data = response_obj;
            response_obj = null;


            // DELETE sql
            string condicion = string.Empty;
            string p = employee_query.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(p)) p = "NULL";

            condicion = condicion + "EntryID=" + p;


            // ejecutar instruccion SQL
            var result_rows = await Utils.M("tbEmployeeQuerySanction", condicion.Substring(0).Replace("NULL", "NULL"));

            return result_rows;
        }

    }
}
