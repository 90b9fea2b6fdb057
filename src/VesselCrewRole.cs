/*
 * Maps the dbo.tbVesselCrewRole table to a class with one property per column. It also writes an
 * entity's fields out as quote-wrapped text in plain, JSON-like and URL-like forms. Two
 * relationship methods load child rows from tbVesselCrew and tbVesselCrewRoleQualification whose
 * VesselCrewRoleFK matches this EntryID. Static helpers build Exec strings for paged listing and
 * first, last, previous and next row navigation through one procedure name held in a static field.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region Model

    [Table("tbVesselCrewRole", Schema = "dbo")]
    public class VesselCrewRole 
    {
        public VesselCrewRole()
        {
        }

        #region Generated Properties

        /// <summary>
        /// ToStringUrlParameters writes values below 1, including the default 0 of an unsaved row,
        /// as null.
        /// </summary>
        public int EntryID { get; set; } // EntryID (Primary key)

        public string CrewRoleName { get; set; } // CrewRoleName (length: 150)

        public int? CreatedBy { get; set; } // CreatedBy

        public DateTime? CreatedOn { get; set; } // CreatedOn

        public int? UpdatedBy { get; set; } // UpdatedBy

        public DateTime? UpdatedOn { get; set; } // UpdatedOn

        public bool IsDeleted { get; set; } // IsDeleted

        public long SysRowVersion { get; set; } // SysRowVersion


        #endregion


        #region Generated Columns

        public string _ModelName
        {
            get { return "VesselCrewRole"; }
        }

        public string _TableName
        {
              get { return "tbVesselCrewRole"; }
        }

        /// <summary>
        /// The select lists the same eight columns, in the same order as the properties above.
        /// </summary>
        public string _SelectSQL
        {
              get { 

                  return @"SELECT EntryID, 
                       CrewRoleName, 
                       CreatedBy, 
                       CreatedOn, 
                       UpdatedBy, 
                       UpdatedOn, 
                       IsDeleted, 
                       SysRowVersion
                       FROM tbVesselCrewRole";

              }
        }

        #endregion

        #region Methods

        public override string ToString()
        {
            // Quoted null tokens become bare null first, then every remaining single quote is
            // dropped, including any apostrophe inside CrewRoleName.
            return ToStringUrlParameters().Replace("'null'", "null").Replace("'NULL'", "null").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Backslashes become forward slashes and single quotes become double quotes, so the
            // outer quotes from ToStringUrlParameters turn the whole field list into one
            // double-quoted string. An apostrophe inside CrewRoleName becomes a double quote as
            // well.
            return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("'NULL'", "null").Replace("\\", "/").Replace("'", "\"").Replace("''", "'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {

            // The field list opens with a single quote here and closes with one on return, so the
            // callers above can swap or strip the wrapper.
            string parameters = "'";

            // A set value gets no space after the colon, but null gets ": ". ToStringUrl relies on
            // that difference.
            parameters += (EntryID >= 1) ? "EntryID:" + EntryID.ToString() + "": "EntryID: null";
            // Null and empty names both print as null.
            parameters += (string.IsNullOrEmpty(CrewRoleName)) ? ", CrewRoleName: " + "null" : ", CrewRoleName:" + CrewRoleName + "";
            parameters += (!CreatedBy.HasValue) ? ", CreatedBy: " + "null" : ", CreatedBy: " + CreatedBy.ToString() + "";
            // DateTime.ToString uses the current culture, so the date text depends on the thread's
            // culture.
            parameters += (!CreatedOn.HasValue) ? ", CreatedOn: " + "null" : ", CreatedOn: " + CreatedOn.ToString() + "";
            parameters += (!UpdatedBy.HasValue) ? ", UpdatedBy: " + "null" : ", UpdatedBy: " + UpdatedBy.ToString() + "";
            parameters += (!UpdatedOn.HasValue) ? ", UpdatedOn: " + "null" : ", UpdatedOn: " + UpdatedOn.ToString() + "";
            // IsDeleted and SysRowVersion cannot be null, so they are always written; a bool
            // prints as True or False.
            parameters += ", IsDeleted: " + IsDeleted.ToString() + "";
            parameters += ", SysRowVersion: " + SysRowVersion.ToString() + "";
            return parameters + "'";
        }


        public string ToStringUrl()
        {
            // The steps run in order: strip quotes, remove "null", then remove ": ". For example,
            // "'EntryID:5, CrewRoleName: null, CreatedBy: 7, IsDeleted: False...'" becomes
            // "EntryID:5, CrewRoleName, CreatedBy7, IsDeletedFalse...". The text "null" inside a
            // name is removed too.
            return ToStringUrlParameters().Replace("'", "").Replace("null", "").Replace(": ", "");
        }
        #endregion

        #region Relationships
        /// <summary>
        /// Get VesselCrew via VesselCrew_VesselCrewRole
        /// </summary>
        public virtual async Task<ICollection<VesselCrew>> VesselCrewVesselCrewRoleFKs(string sqlFilter = "")
        {
            // Any filter that CRUD.IsFilterCondition rejects throws before a query runs. An empty
            // filter adds no AND clause.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // EntryID goes in as the @EntryID SqlParameter, but the accepted filter text is joined
            // after AND as raw SQL. DTO.VesselCrew turns the awaited query result into the
            // returned collection.
            return  DTO.VesselCrew(await MyCode.Utils.V("SELECT * FROM [dbo].[tbVesselCrew] WHERE [VesselCrewRoleFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Get VesselCrewRoleQualification via VesselCrewRoleQualification_VesselCrewRole
        /// </summary>
        public virtual async Task<ICollection<VesselCrewRoleQualification>> VesselCrewRoleQualificationVesselCrewRoleFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // This works like the crew lookup above, but reads tbVesselCrewRoleQualification and
            // converts the result with DTO.VesselCrewRoleQualification.
            return  DTO.VesselCrewRoleQualification(await MyCode.Utils.V("SELECT * FROM [dbo].[tbVesselCrewRoleQualification] WHERE [VesselCrewRoleFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }


        #endregion
    
        #region Utility
        /// <summary>
        /// The field is static, so setting SysDataSP changes the procedure for every builder below,
        /// for all callers in the process.
        /// </summary>
        private static string sysDataSP = "spSysGetDataQuery2";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
          string sql = "Exec   " + SysDataSP + "  @TableNames = {'tbVesselCrewRole':'VesselCrewRole'}, @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +  ",  @Action = 'JSONRCount' " +  " , @Select = 'tbVesselCrewRole.*' " +  " , @Filters = " + Utils.valNull(search) +  " " +  " , @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +  ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        public static string RowFirst(int id, string search = "")
        {
          string sql = "Exec   " + SysDataSP + " @TableNames = {'tbVesselCrewRole':'VesselCrewRole'}, @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +  ",  @Action = 'JSONRFirst' " +  " , @Select = 'tbVesselCrewRole.*' " +  " , @Filters = " + Utils.valNull(search) +  " " +  " , @EntryNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
          return sql;
}
        /// <summary>
        /// Asks for the JSONRLast action.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
          string sql = "Exec   " + SysDataSP + " @TableNames = {'tbVesselCrewRole':'VesselCrewRole'}, @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",  @Action = 'JSONRLast' " +  " , @Select = 'tbVesselCrewRole.*' " +  " , @Filters = " + Utils.valNull(search) +  " " +  " , @EntryNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
          return sql;
        }
        /// <summary>
        /// Asks for the JSONRPrevious action, with id as the reference row.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
          string sql = "Exec    " + SysDataSP + " @TableNames = {'tbVesselCrewRole':'VesselCrewRole'}, @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +  ",  @Action = 'JSONRPrevious' " +  " , @Select = 'tbVesselCrewRole.*' " +  " , @Filters = " + Utils.valNull(search) +  " " +  " , @EntryNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
          return sql;
        }
        /// <summary>
        /// Asks for the JSONRNext action, with id as the reference row.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
          string sql = "Exec   " + SysDataSP + " @TableNames = {'tbVesselCrewRole':'VesselCrewRole'}, @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +  ",  @Action = 'JSONRNext' " +  " , @Select = 'tbVesselCrewRole.*' " +  " , @Filters = " + Utils.valNull(search) +  " " +  " , @EntryNo = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
          return sql;
        }
        #endregion
    }
    #endregion
}
