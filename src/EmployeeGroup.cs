/*
 * Maps one employee group row, with its parent group, department and user links, and turns it into
 * text and stored-procedure command strings. ToStringUrlParameters is the single serializer:
 * ToString, ToStringJson and ToStringUrl all call it and then strip or swap its "?" and "&"
 * separators. The three single-object navigation properties load the related row through a DTO
 * query on first read and keep it in a private field. The child collections query again on every
 * call. The static methods read the shared SysDataSP and the current session's user and session
 * IDs to build exec text.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Collections;
using System.Globalization;

using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Table attribute ties this class to dbo.tbEmployeeGroup, and the ForeignKey and
    /// InverseProperty attributes further down name the key columns each navigation property
    /// follows.
    /// </summary>
    [Table("tbEmployeeGroup", Schema = "dbo")]
    public class EmployeeGroup
    {
        public EmployeeGroup()
        {
        }

        public int EntryID { get; set; }
        public int? ParentFK { get; set; }
        public string EmployeeGroupName { get; set; }
        public int? DepartmentFK { get; set; }
        public string MemberSql { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string Email { get; set; }
        public int? UserdataFK { get; set; }


        public string _ModelName => "EmployeeGroup";
        public string _TableName => "tbEmployeeGroup";


        /// <summary>
        /// Because this is static, every instance and every caller shares one procedure name, so
        /// changing it affects all later ALL and Row* strings; the private getter means only this
        /// class can read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "ErpSys_Default";
        public string _SelectSQL => Globals.Globals.sqlEmployeeGroup;
        

        public override string ToString()
        {
            // With EntryID 5, name "Sales", IsDeleted false and SysRowVersion 3, the parameters
            // string loses "?" and then every "&", giving
            // "EntryID=5EmployeeGroupName=SalesIsDeleted=FalseSysRowVersion=3".
            string str = ToStringUrlParameters().Replace("?", "").Replace("&EntryID=0", "").Replace("&", "");
            return str;
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so related rows are embedded and may be loaded
            // from the database. The same example becomes
            // "EntryID=5,EmployeeGroupName=Sales,IsDeleted=False,SysRowVersion=3", and any braces
            // in values are wrapped in double quotes.
            string result = ToStringUrlParameters(withParents).Replace("?", "").Replace("&EntryID=0", "").Replace("&", ",").Replace("{", "\"{").Replace("}", "}\"");
            return result;

        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Null or empty optional fields are left out, while IsDeleted and SysRowVersion are
            // always written. For an FK that is set, withParents false writes the raw id; true
            // reads the navigation property and appends that object's own parameters recursively,
            // so each level of a ParentFK chain can cost one query.
            string qs = "" +
                        "?EntryID=" + (this.EntryID < 1 ? "0" : this.EntryID.ToString() + "") +
                        (!this.ParentFK.HasValue ? "" : (!withParents) ? "&ParentFK=" + this.ParentFK.ToString() + "" : "&EmployeeGroupParentFK=" + this.EmployeeGroupParentFK.ToStringUrlParameters(withParents) + "") +
                        (string.IsNullOrEmpty(this.EmployeeGroupName) ? "" : "&EmployeeGroupName=" + this.EmployeeGroupName + "") +
                        (!this.DepartmentFK.HasValue ? "" : (!withParents) ? "&DepartmentFK=" + this.DepartmentFK.ToString() + "" : "&DepartmentDepartmentFK=" + this.DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "") +
                        (string.IsNullOrEmpty(this.MemberSql) ? "" : "&MemberSql=" + this.MemberSql + "") +
                        (string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + this.Notes + "") +
                        (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "") +
                        (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "") +
                        (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "") +
                        (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "") +
                        "&IsDeleted=" + this.IsDeleted.ToString() + "" +
                        "&SysRowVersion=" + this.SysRowVersion.ToString() + "" +
                        (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "") +
                        (string.IsNullOrEmpty(this.Email) ? "" : "&Email=" + this.Email + "") +
                        (!this.UserdataFK.HasValue ? "" : (!withParents) ? "&UserdataFK=" + this.UserdataFK.ToString() + "" : "&UserDataUserdataFK=" + this.UserDataUserdataFK.ToStringUrlParameters(withParents) + "") +
                        "";
            return qs;
        }
        public string ToStringUrl()
        {
            // Same text as ToString for the default call, because removing "&" before "EntryID=0"
            // lets an unset key be dropped from the start of the string.
            string qs = this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("EntryID=0", "");
            return qs;
        }



        /// <summary>
        /// A null value here means the parent is either not loaded yet or was not found; in the
        /// not-found case the lookup runs again on every read.
        /// </summary>
        EmployeeGroup _EmployeeGroupParentFK;
        [ForeignKey("ParentFK"), InverseProperty("EmployeeGroupParentFKs")]
        public virtual EmployeeGroup EmployeeGroupParentFK
        {
            get
            {
                // An unset ParentFK returns null at once and never touches the database.
                if (this.ParentFK == null)
                    return null;

                if (_EmployeeGroupParentFK == null)
                {
                    // FirstOrDefault yields null when no row matches EntryID, and the cache then
                    // stays empty.
                    _EmployeeGroupParentFK = DTO.EmployeeGroup_X("SELECT * FROM tbEmployeeGroup WHERE EntryID=" + this.ParentFK.ToString()).FirstOrDefault();
                }
                return _EmployeeGroupParentFK;
            }
        }
        public virtual async Task<ICollection<EmployeeGroup>> EmployeeGroupParentFKs(string sqlFilter = "")
        {
            // Nothing is cached: each call lists groups whose ParentFK equals this EntryID,
            // narrowed further by any sqlFilter given.
            return await DataHelper.ObjectListAsync<EmployeeGroup>(null, "ParentFK", this.EntryID, sqlFilter);
        }

        Department _DepartmentDepartmentFK;
        [ForeignKey("DepartmentFK"), InverseProperty("EmployeeGroupDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                if (this.DepartmentFK == null)
                    return null;

                if (_DepartmentDepartmentFK == null)
                {
                    // Department lookup follows the same load-once pattern as the parent group,
                    // keyed on DepartmentFK.
                    _DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + this.DepartmentFK.ToString()).FirstOrDefault();
                }
                return _DepartmentDepartmentFK;
            }
        }

        UserData _UserDataUserdataFK;
        [ForeignKey("UserdataFK"), InverseProperty("EmployeeGroupUserdataFKs")]
        public virtual UserData UserDataUserdataFK
        {
            get
            {
                if (this.UserdataFK == null)
                    return null;

                if (_UserDataUserdataFK == null)
                {
                    // UserData lookup follows the same load-once pattern, keyed on UserdataFK.
                    _UserDataUserdataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + this.UserdataFK.ToString()).FirstOrDefault();
                }
                return _UserDataUserdataFK;
            }
        }

        public virtual async Task<ICollection<EmployeeGroupMembers>> EmployeeGroupMembersEmployeeGroupFKs(string sqlFilter = "")
        {
            // Member rows are matched on EmployeeGroupFK against this EntryID and fetched fresh on
            // each call, like the two broadcast lists below.
            return await DataHelper.ObjectListAsync<EmployeeGroupMembers>(null, "EmployeeGroupFK", this.EntryID, sqlFilter);
        }
        public virtual async Task<ICollection<BroadcastMessages>> BroadcastMessagesEmployeeGroupFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<BroadcastMessages>(null, "EmployeeGroupFK", this.EntryID, sqlFilter);
        }
        public virtual async Task<ICollection<BroadcastObjects>> BroadcastObjectsEmployeeGroupFKs(string sqlFilter = "")
        {
            return await DataHelper.ObjectListAsync<BroadcastObjects>(null, "EmployeeGroupFK", this.EntryID, sqlFilter);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The page number and page size are formatted with the invariant culture, so the
            // digits written into the command do not depend on the server's regional settings.
            string sql = "exec dbo." + SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + pageNo.ToString(CultureInfo.InvariantCulture) + "" + pageSize.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowFirst(int id, string search = "")
        {
            // The four row-navigation builders share this shape: session values, the search text
            // passed through Utils.valNull, and then the id in invariant-culture digits.
            string sql = "exec dbo." + SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowLast(int id, string search = "")
        {
            string sql = "exec dbo." + SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string sql = "exec dbo." + SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowNext(int id, string search = "")
        {
            string sql = "exec dbo." + SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

    }
}
