/*
 * Reads and guards EmployeeKpi records and inserts EmployeeKpiActual rows by building SQL text for
 * Utils helpers and turning the results into model lists through DTO mappers. The public
 * EmployeeKpi(item) check loads the stored row through the private by-id reader and compares row
 * versions. When someone other than the creator is updating, it runs a chain of setting, session
 * and permission queries before returning the stored row. The private overloads differ only in how
 * the query text is composed before it reaches Utils.V. EmployeeKpiActual_INSERT assembles column,
 * value and match lists in step before one Utils.I call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region EmployeeKpi

        #region Update / Delete

        /// <summary>
        /// Returns the stored row o, not item, once three checks pass: exactly one row exists for
        /// item.EntryID, its SysRowVersion matches the caller's, and the cross-user check holds.
        /// The cross-user check runs only when UpdatedBy and CreatedBy are both set and differ.
        /// </summary>
        public async static Task<EmployeeKpi> EmployeeKpi(EmployeeKpi item)
        {

            List<EmployeeKpi> li = await EmployeeKpi(item.EntryID);
            if (li == null || li.Count != 1)
                throw new Exception("SQLMsg: هذا السجل غير مسجل في قاعدة البيانات");

            EmployeeKpi o = li[0];

            // A caller holding a SysRowVersion that no longer matches the database is rejected, so
            // two editors cannot silently overwrite each other.
            if (o.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception("SQLMsg: تم تعديل هذا السجل بواسطة مستخدم آخر");
            }


            if (item.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> li2 = await DTO.Config("select isnull(Operators, 'false') [Val] from EmpOtherSettings where EmpEntryID=" + item.UpdatedBy.Value.ToString() + ";");
                // If the updater has any EmpOtherSettings row, the method skips all further checks
                // and returns the stored row.
                if (li2 == null || li2.Count == 0)
                {
                    // Looks up the creator's ApplicationUsers row for the current session id,
                    // website 1 and subsystem 1. The outer apply also brings back the current
                    // user's Operators setting as Val.
                    List<UserData> li3 = await DTO.UserData("select ApplicationUsers.EmployeeFK_I, Config.Val, " +
                      "ApplicationUsers.IsActive, ApplicationUsers.IsDeleted from ApplicationUsers " +
                      "outer apply (select isnull(Operators, 'false') [Val] from EmpOtherSettings where EmpEntryID=" +
                      Utils.GetSessionValue(Sessions.UserEntryID, "[sessionMissing:EmployeeEntryID]") + ") as [Config] " +
                      "where ApplicationUsers.SessionID=" +
                      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "[sessionMissing:Session]")) +
                      " and ApplicationUsers.EmployeeFK_I=" + o.CreatedBy.Value.ToString() + " and ApplicationUsers.WebsiteFK_I=" + 1.ToString() +
                      " and ApplicationUsers.SubSystemFK_I=" + 1.ToString()
                      );


                    // If the creator has no such row, or the row is inactive or deleted, the
                    // permission batch is skipped and the update is allowed.
                    if (li3 != null && li3.Count > 0 && li3[0].IsActive && !li3[0].IsDeleted)
                    {
                        // For each KPI linked to the creator's department jobs, the batch derives
                        // a criteria value from the updater's Security JSON, which defaults to
                        // '[true,false,false]' when null. It keeps rows whose criteria is above
                        // zero and returns Val 'true' if any remain, otherwise 'false'.
                        var dt = await Utils.GetDTAsync("DECLARE @Manager int = " + item.UpdatedBy.Value.ToString() + ";DECLARE @Employee int = " + o.CreatedBy.Value.ToString() + ";" +
                           @"declare @Val nvarchar(Max);declare @vTable table(col1 nvarchar(Max));
						insert into @vTable
						(col1)
						select criteria from (
						select  cast(ed.KPIFK_I as bigint) [EmployeeKpiFK],[EmployeeFK_I]  from EmployeeDepartmentJobLink
						inner join KpiDepartmentJobLinktable as ed  on ed.DepartmentJobFK_I = EmployeeDepartmentJobLink.DepartmentJobFK_I
						WHERE EmployeeDepartmentJobLink.[EmployeeFK_I] = @employee
						
						
						) AS k
						outer apply
						(select cast(string_agg( cast(cast(ch as bit) as int) , '') - 1 as bigint) [criteria] from (
						SELECT TRY_CAST([value] AS bigint) [ch] FROM OPENJSON(
						(select ISNULL(Security
						, '[true,false,false]') [values] from EmpOtherSettings
						where EmpEntryID = @Manager
						FOR JSON PATH,WITHOUT_ARRAY_WRAPPER))
						where cast([value] as bigint) = k.EmployeeKpiFK
						) as tb) as [Config]
						where[Config].[criteria] >0

						select (CASE WHEN EXISTS(select col1 from @vTable) THEN 'true' ELSE 'false' end)[Val]
						", false, "", ""
                           );
                        // A null table, no rows, or a Val of 'false' all deny the update with a
                        // SQLMsg exception.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "false")
                        {
                            throw new Exception("SQLMsg: لا يمديك صلاحيات لتحديث هذا السجل");
                        };
                        dt=null;
                    };

                    li3 = null;
                }



                li2 = null;
            };





            return o;
        }




        /// <summary>
        /// Reads the base [EmployeeKpi] table by EntryID with no deleted-row filter. The invariant
        /// culture keeps the id free of locale separators.
        /// </summary>
        static async Task<List<EmployeeKpi>> EmployeeKpi(int entryid)
        {
            SqlDataReader dr = await Utils.
               V("select * from [EmployeeKpi] where [EntryID]=" + entryid.ToString(CultureInfo.InvariantCulture)
               );
            return DTO.EmployeeKpi(dr);
        }
        static async Task<List<EmployeeKpi>> EmployeeKpi()
        {
            SqlDataReader dr = await Utils.
                V(ErpWeb.Services.Models.EmployeeKpi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.EmployeeKpi(dr);
        }
        static async Task<List<EmployeeKpi>> EmployeeKpi(string SqlFilterCriteria, int CurrentPage, int PageSize)
        {
            SqlDataReader dr = await Utils.
                V(ErpWeb.Services.Models.EmployeeKpi.ALL(SqlFilterCriteria, CurrentPage, PageSize)
                );
            return DTO.EmployeeKpi(dr);
        }
        static async Task<List<EmployeeKpi>> EmployeeKpi(string SqlFilterCriteria, string SqlExtraCriteria, int employeeid, int CurrentPage, int PageSize)
        {
            SqlDataReader dr = await Utils.
                V(
                ErpWeb.Services.Models.EmployeeKpi.ALL(SqlFilterCriteria, CurrentPage, PageSize) +
               " && " + SqlExtraCriteria +
               " && @employeeid=" + employeeid.ToString(System.Globalization.CultureInfo.InvariantCulture)
                );
            return DTO.EmployeeKpi(dr);
        }
        /// <summary>
        /// SqlOrderByCriteria is appended with no separator, so it must bring its own leading space
        /// and keyword, e.g. ' ORDER BY EntryID'.
        /// </summary>
        static async Task<List<EmployeeKpi>> EmployeeKpi(string SqlFilterCriteria, int CurrentPage, int PageSize, string SqlOrderByCriteria)
        {
            SqlDataReader dr = await Utils.
                V(ErpWeb.Services.Models.EmployeeKpi.ALL(SqlFilterCriteria, CurrentPage, PageSize) + SqlOrderByCriteria
                );
            return DTO.EmployeeKpi(dr);
        }

        #endregion

        #region Employee KPI Performance

        /// <summary>
        /// Each argument must be either the text null in any letter case, or a value that parses. A
        /// null reference fails at ToLower instead.
        /// </summary>
        public async static Task<List<EmployeeKpi>> EmployeeKpiPerformance(
            string pEmpEntryID,
            string pKpiID,
            string pDate,
            string pDepartmentID
            )
        {
            int parsedInt;
            DateTime parsedDate;

            if (pEmpEntryID.ToLower() != "null" && !int.TryParse(pEmpEntryID, out parsedInt))
                throw new Exception("SQLMsg: invalid employee");
            if (pKpiID.ToLower() != "null" && !int.TryParse(pKpiID, out parsedInt))
                throw new Exception("SQLMsg: invalid KPI");
            if (pDate.ToLower() != "null" && !DateTime.TryParse(pDate, out parsedDate))
                throw new Exception("SQLMsg: invalid date");
            if (pDepartmentID.ToLower() != "null" && !int.TryParse(pDepartmentID, out parsedInt))
                throw new Exception("SQLMsg: invalid department");

            // The numeric arguments are inserted as passed, so 'null' reaches the procedure as SQL
            // NULL; only the date goes through SingleQuotesExceptNull. The result is read by the
            // EmployeeKpi mapper.
            SqlDataReader dr = await Utils.
                V(
                "exec [EmployeeKpiPerformance] @EmployeeID=" + pEmpEntryID +
                ", @KpiID=" + pKpiID +
                ", @Date=" + Utils.SingleQuotesExceptNull(pDate) +
                ", @DepartmentID=" + pDepartmentID + ";"
                );
            return DTO.EmployeeKpi(dr);
        }

        #endregion Employee KPI Performance


        #endregion EmployeeKpi




        #region EmployeeKpiActual
        public async static Task<List<EmployeeKpiActual>> EmployeeKpiActual_INSERT(EmployeeKpiActual o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            // p holds column names, v their values, k column=value pairs, and w the match
            // condition; f is the value being added. Every append starts with ', ' or ' and ' so a
            // single leading separator can be trimmed at the end.
            string w, p, f, v, k;

            w = ""; f = ""; p = ""; v = ""; k = "";

            f = Utils.valNull(o.EmployeeKpiFK.ToString(CultureInfo.InvariantCulture), true);
            // Only EmployeeKpiFK and ActualDate enter w, so these two columns alone form the match
            // condition.
            p = p + ", [EmployeeKpiFK]"; v = v + ", " + f; w += " and [EmployeeKpiFK]=" + f; k = k + ", [EmployeeKpiFK]= " + f;
            f = Utils.valNull(o.ActualQuantity.ToString(), true);
            p = p + ", [ActualQuantity]"; v = v + ", " + f; k = k + ", [ActualQuantity]= " + f;
            f = Utils.valNull(Utils.ToDateString(o.ActualDate));
            p = p + ", [ActualDate]"; v = v + ", " + f; w += " and [ActualDate]=" + f; k = k + ", [ActualDate]= " + f;
            f = Utils.valNull(o.Notes);
            p = p + ", [Notes]"; v = v + ", " + f; k = k + ", [Notes]= " + f;
            f = Utils.valNull(o.CreatedBy.ToString(), true);
            p = p + ", [CreatedBy]"; v = v + ", " + f; k = k + ", [CreatedBy]= " + f;
            f = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            p = p + ", [CreatedOn]"; v = v + ", " + f; k = k + ", [CreatedOn]= " + f;
            // The Created* audit columns get the unquoted token SysDB_USER, and
            // CreatedWinLoginName gets 'false', rather than values taken from the model.
            f = "SysDB_USER";
            p = p + ", [CreatedFrom]"; v = v + ", " + f; k = k + ", [CreatedFrom]= " + f;
            f = "SysDB_USER";
            p = p + ", [CreatedComputerName]"; v = v + ", " + f; k = k + ", [CreatedComputerName]= " + f;

            f = "SysDB_USER";
            p = p + ", [CreatedNetwork]"; v = v + ", " + f; k = k + ", [CreatedNetwork]= " + f;
            f = "'false'";
            p = p + ", [CreatedWinLoginName]"; v = v + ", " + f; k = k + ", [CreatedWinLoginName]= " + f;



            // Substring(2) drops the leading ', ' and Substring(5) the leading ' and '. With
            // EmployeeKpiFK 5, w becomes '[EmployeeKpiFK]=5 and [ActualDate]=...'. Only w has a
            // quoted 'null' turned into bare null.
            SqlDataReader dr = await Utils.
               I("EmployeeKpiActual",
               p.Substring(2), v.Substring(2), k.Substring(2), w.Substring(5).Replace("'null'", "null"));
            return DTO.EmployeeKpiActual(dr);
        }

        #endregion

    }
}
