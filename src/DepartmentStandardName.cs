using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DepartmentStandardName.Mapped.cs
    [Table("tbDepartmentStandardName", Schema = "dbo")]
    #endif
    public partial class DepartmentStandardName
    {

        private static string FilterWhereAdvancedSP = "";

        public string _ModelName { // ModelName
            get { return "DepartmentStandardName"; } // ModelName
        } // ModelName

        public string _TableName { // TableName
            get { return "[tbDepartmentStandardName]"; } // TableName
        } // TableName

        public string _SelectSQL { // selectSQL
            get { return @"SELECT [EntryID]
,[StandardName]
,[CreatedBy]
,[CreatedOn]
,[UpdatedBy]
,[UpdatedOn]
,[IsDeleted]
,[SysRowVersion] FROM [tbDepartmentStandardName] dbo "; } // selectSQL
        } // selectSQL

        public override string ToString()
        { // ToString
            return ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "").Replace(",", ""); // ToString
        } // ToString

        #if REPEAT // built in DepartmentStandardName.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return JsonConvert.SerializeObject(new { EntryID, StandardName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion }); // ToString
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string returnValue = "{"; // ToString

            returnValue = returnValue + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "null") + "&"; // ToString
            returnValue = returnValue + "StandardName=" + (string.IsNullOrEmpty(StandardName) ? "null" : StandardName) + "&"; // ToString
            returnValue = returnValue + "CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "&"; // ToString
            returnValue = returnValue + "CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "&"; // ToString
            returnValue = returnValue + "UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "&"; // ToString
            returnValue = returnValue + "UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "&"; // ToString

            returnValue = returnValue + "IsDeleted="+ IsDeleted + ""; // JSON // ToString
            returnValue = returnValue + "&SysRowVersion=" + SysRowVersion.ToString() + ""; // ToString

            returnValue = returnValue + "}"; // ToString
            return returnValue; // ToString
        } // ToString

        #if REPEAT // built in DepartmentStandardName.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", ""); // ToString
        }
        #endif

        //==============

        // rows that might reference me  ("childs")

        #if REPEAT // built in DepartmentStandardName.Mapped.cs
        public async virtual Task<System.Collections.Generic.ICollection<DepartmentMapping>> DepartmentMappingDepartmentStandardNameFKs(string sqlFilter = "")
        {
            return null;
        }
        #endif

        /// <summary>        
        /// Builds the stored-procedure parameters for "DepartmentStandardName",
        /// to search all the rows that the current user is allowed to read, one page at a time
        /// </summary>
        /// <param name="search">The search text</param>
        /// <param name="pageNo">The page number</param>
        /// <param name="pageSize">The number of rows per page</param>
        /// <returns>Returns the parameter string for the 'DepartmentStandardName' sp</returns>               
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {  // all
            return "@" + "SysDataSP=N'"                    // this is the name of the sp. The string will be dynamically replaced for sys procedures                                    
                   + SysDataSP
                   + "'"

                   + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")   //<<  for tracking
                   + ",@TenantFK=" + "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"   //<<  for tracking

                   + ",@Search=" + MyCode.Utils.valNull(search)
                   + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        } // all

        /// <summary>        
        /// Builds the stored-procedure parameters for "DepartmentStandardName",
        /// to return the first row that the current user is allowed to read
        /// </summary>
        /// <param name="id">The EntryID of the row</param>
        /// <param name="search">The search text</param>
        /// <returns>Returns the parameter string for the 'DepartmentStandardName' sp</returns>               
        public static string RowFirst(int id, string search = "")
        {  // first
            return "@" + "SysDataSP=N'"                    // this is the name of the sp. The string will be dynamically replaced for sys procedures                                    
                   + SysDataSP
                   + "'"

                   + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")   //<<  for tracking
                   + ",@TenantFK=" + "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"   //<<  for tracking

                   + ",@Search=" + MyCode.Utils.valNull(search)
                   + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } // first

        /// <summary>        
        /// Builds the stored-procedure parameters for "DepartmentStandardName",
        /// to return the last row that the current user is allowed to read
        /// </summary>
        /// <param name="id">The EntryID of the row</param>
        /// <param name="search">The search text</param>
        /// <returns>Returns the parameter string for the 'DepartmentStandardName' sp</returns>               
        public static string RowLast(int id, string search = "")
        {  // last
            return "@" + "SysDataSP=N'"                    // this is the name of the sp. The string will be dynamically replaced for sys procedures                                    
                   + SysDataSP
                   + "'"

                   + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")   //<<  for tracking
                   + ",@TenantFK=" + "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"   //<<  for tracking

                   + ",@Search=" + MyCode.Utils.valNull(search)
                   + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } // last

        /// <summary>        
        /// Builds the stored-procedure parameters for "DepartmentStandardName",
        /// to return the previous row that the current user is allowed to read
        /// </summary>
        /// <param name="id">The EntryID of the row</param>
        /// <param name="search">The search text</param>
        /// <returns>Returns the parameter string for the 'DepartmentStandardName' sp</returns>               
        public static string RowPrevious(int id, string search = "")
        {  // previous
            return "@" + "SysDataSP=N'"                    // this is the name of the sp. The string will be dynamically replaced for sys procedures                                    
                   + SysDataSP
                   + "'"

                   + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")   //<<  for tracking
                   + ",@TenantFK=" + "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"   //<<  for tracking

                   + ",@Search=" + MyCode.Utils.valNull(search)
                   + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } // previous

        /// <summary>        
        /// Builds the stored-procedure parameters for "DepartmentStandardName",
        /// to return the next row that the current user is allowed to read
        /// </summary>
        /// <param name="id">The EntryID of the row</param>
        /// <param name="search">The search text</param>
        /// <returns>Returns the parameter string for the 'DepartmentStandardName' sp</returns>               
        public static string RowNext(int id, string search = "")
        {  // next
            return "@" + "SysDataSP=N'"                    // this is the name of the sp. The string will be dynamically replaced for sys procedures                                    
                   + SysDataSP
                   + "'"

                   + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")   //<<  for tracking
                   + ",@TenantFK=" + "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"   //<<  for tracking

                   + ",@Search=" + MyCode.Utils.valNull(search)
                   + ",@CurrentEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } // next

    }

}
