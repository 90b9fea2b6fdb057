/*
 * Maps one row of tbCorporateGroupMembers, which holds two required keys, CorporateFK and
 * CorporateGroupFK, and builds the SQL text that other code runs for it. Parent rows are fetched
 * on first access through DTO queries keyed by those two keys and kept in private fields; child
 * management rows are fetched again on every call. Static methods build EXEC strings for the
 * procedure named in SysDataSP, starting with the current session's user and session values, for
 * paged lists and for first, last, previous and next navigation. All the string methods start from
 * ToStringUrlParameters and reshape its JSON-like output by text replacement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // Table that cannot be edited is based on stored procedures.
    // the procedure is named "sp" + TableName

    [Table("tbCorporateGroupMembers", Schema = "dbo")]
    public class CorporateGroupMembers
    {
        /// <summary>
        /// These names are fixed strings and cannot be changed at run time.
        /// </summary>
        public string _ModelName { get { return $"CorporateGroupMembers"; } }
        public string _TableName { get { return $"tbCorporateGroupMembers"; } }
        /// <summary>
        /// Starts out equal to SysDataSP, but stays the same even after SysDataSP is reassigned.
        /// </summary>
        public string _SelectSQL { get { return $"spCorporateGroupMembers"; } }


        //########################################
        //
        // 1. Column list of database table
        //
        //########################################

        public int EntryID { get; set; }
        /// <summary>
        /// Required marks the key as mandatory for validation; as an int it is 0 when unset, and
        /// any value below 1 makes the parent lookup and ToStringUrlParameters skip it.
        /// </summary>
        [Required]
        public int CorporateFK { get; set; }
        [Required]
        public int CorporateGroupFK { get; set; }
        /// <summary>
        /// The audit columns are nullable; ToStringUrlParameters writes null for them instead of
        /// leaving them out.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters writes this in lowercase, as true or false.
        /// </summary>
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        /// <summary>
        /// ToStringUrlParameters writes null for an empty string as well as for null.
        /// </summary>
        public string SysRef { get; set; }


        //########################################
        //
        // 2. Lookup of Parent
        //
        //########################################

        [ForeignKey("CorporateFK")]
        [InverseProperty("CorporateGroupMembersCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            // Lazy lookup: a key below 1 returns null without a query; otherwise it returns the
            // cached field, or fetches the first row of the query and stores it. If no row is
            // found, null is stored, so the next access queries again.
            get
            {
                if(CorporateFK>=1)
                {
                    // Example: CorporateFK 12 runs SELECT * FROM tbCorporate WHERE EntryID=12. The
                    // cache is not reset when CorporateFK is later changed, so the parent that was
                    // loaded first keeps being returned.
                    return _CorporateCorporateFK ?? (_CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + CorporateFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        /// <summary>
        /// Same lazy pattern as the Corporate lookup, keyed by CorporateGroupFK and cached in
        /// _CorporateGroupCorporateGroupFK.
        /// </summary>
        [ForeignKey("CorporateGroupFK")]
        [InverseProperty("CorporateGroupMembersCorporateGroupFKs")]
        public virtual CorporateGroup CorporateGroupCorporateGroupFK
        {
            get
            {
                if(CorporateGroupFK>=1)
                {
                    return _CorporateGroupCorporateGroupFK ?? (_CorporateGroupCorporateGroupFK = DTO.CorporateGroup_X("SELECT * FROM tbCorporateGroup WHERE EntryID=" + CorporateGroupFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }


        /// <summary>
        /// Caches for the two parent lookups; null means not loaded yet or not found.
        /// </summary>
        private Corporate _CorporateCorporateFK;
        private CorporateGroup _CorporateGroupCorporateGroupFK;


        //########################################
        //
        // 3. Lookup of Childs
        //
        //########################################

        /// <summary>
        /// Children of type <code>ICollection CorporateGroupMembersManagement</code>.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<CorporateGroupMembersManagement>> CorporateGroupMembersManagementCorporateGroupMembersFKs(string sqlFilter = "")
        {
            // The query is always limited to this row's EntryID. An extra sqlFilter is joined with
            // AND inside parentheses, so an OR at its top level stays bound to the EntryID
            // condition. Example: EntryID 7 and IsDeleted=0 give WHERE CorporateGroupMembersFK=7
            // AND (IsDeleted=0).
            string filter = "SELECT * FROM tbCorporateGroupMembersManagement WHERE CorporateGroupMembersFK=" + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
            // Task.Run runs the DTO query on a thread-pool thread; nothing is cached, so each call
            // queries again.
            return await Task.Run(() => DTO.CorporateGroupMembersManagement_X(filter));
        }


        //########################################
        //
        // 5. Static methods independent of object instance
        //
        //########################################

        public static string SysDataSP { private get; set; } = "spCorporateGroupMembers";

        /// <summary>
        /// Returns a string that contains a stored procedures for the user specified
        /// TAKE CARE when changing column names, you have to change them on the stored procedures
        /// </summary>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SysDataSP is static and shared by all callers, so assigning it redirects every later
            // ALL and Row call, and only this class can read it. pageNo goes to @OFFSET unchanged
            // and is not multiplied by pageSize; the invariant culture keeps the digits and sign
            // the same on any thread culture. Example: pageNo 3 and pageSize 25 give ,@OFFSET=3
            // ,@PAGESIZE=25.
            return "EXEC " + SysDataSP
                    + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + " ,@ParamList =" + MyCode.Utils.valNull(search)
                    + " ,@OFFSET=" + pageNo.ToString(CultureInfo.InvariantCulture) + " ,@PAGESIZE=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns a string that contains a stored procedures for the user specified
        /// TAKE CARE when changing column names, you have to change them on the stored procedures
        /// </summary>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            // Same prefix as ALL, but instead of the paging values it sends the id as @FIRSTid;
            // RowLast, RowPrevious and RowNext differ only in the parameter name.
            return "EXEC " + SysDataSP
                    + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + " ,@ParamList =" + MyCode.Utils.valNull(search)
                    + " ,@FIRSTid=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns a string that contains a stored procedures for the user specified
        /// TAKE CARE when changing column names, you have to change them on the stored procedures
        /// </summary>
        /// <returns></returns>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                    + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + " ,@ParamList =" + MyCode.Utils.valNull(search)
                    + " ,@LASTid=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns a string that contains a stored procedures for the user specified
        /// TAKE CARE when changing column names, you have to change them on the stored procedures
        /// </summary>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                    + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + " ,@ParamList =" + MyCode.Utils.valNull(search)
                    + " ,@PREVIOUSid=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Returns a string that contains a stored procedures for the user specified
        /// TAKE CARE when changing column names, you have to change them on the stored procedures
        /// </summary>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
        {
            // Example: id 40 ends the statement with ,@NEXTid=40.
            return "EXEC " + SysDataSP
                    + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + " ,@ParamList =" + MyCode.Utils.valNull(search)
                    + " ,@NEXTid=" + id.ToString(CultureInfo.InvariantCulture);
        }


        //########################################
        //
        // 6. member methods to override with base methods
        //
        //########################################



        /// <summary>
        /// default string representation of the object instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Reshapes the form without parents: double quotes become single quotes, a space is
            // added after each {, and every ", " separator is removed, so the fields run together.
            // Example: { "EntryID": 5, "CorporateFK": 3, becomes {  'EntryID': 5'CorporateFK': 3.
            return ToStringUrlParameters().Replace("\"","'").Replace("{","{ ").Replace(", ","");
        }

        /// <summary>
        /// JSON string representation of the object instance 
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Includes parents by default. The replacements run in order: double quotes become
            // single quotes, a space follows each {, a double quote follows each }, every colon
            // becomes |, then ; becomes a colon. A colon inside a value, such as a CreatedOn time,
            // also becomes |. Example: "IsDeleted": false becomes 'IsDeleted'| false.
            return ToStringUrlParameters(withParents).Replace("\"","'").Replace("{","{ ").Replace("}","}\"").Replace(":","|").Replace(";",":");
        }

        /// <summary>
        /// extended string representation of the object instance
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds a JSON-like object by concatenation. Keys below 1 are left out, and nullable
            // audit columns are written as null. With withParents, each key is replaced by its
            // parent's own output inside braces. This triggers the lazy parent queries and passes
            // the flag on down, and since that output already starts with {, the braces come out
            // doubled. CreatedOn and UpdatedOn use the current culture's date format.
            return  "{ "
                    + ((EntryID < 1) ? "" : "\"EntryID\": " + EntryID.ToString() + ", " )
                    + ((CorporateFK < 1) ? "" : ( withParents ? "\"CorporateCorporateFK\": {" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "}, "
                                                        : "\"CorporateFK\": " + CorporateFK.ToString() + ", " ))
                    + ((CorporateGroupFK < 1) ? "" : ( withParents ? "\"CorporateGroupCorporateGroupFK\": {" + CorporateGroupCorporateGroupFK.ToStringUrlParameters(withParents) + "}, "
                                                        : "\"CorporateGroupFK\": " + CorporateGroupFK.ToString() + ", " ))
                    + ((CreatedBy == null) ? "\"CreatedBy\": null, " : "\"CreatedBy\": " + CreatedBy.ToString() + ", " )
                    + ((CreatedOn == null) ? "\"CreatedOn\": null, " : "\"CreatedOn\": " + CreatedOn.ToString() + ", " )
                    + ((UpdatedBy == null) ? "\"UpdatedBy\": null, " : "\"UpdatedBy\": " + UpdatedBy.ToString() + ", " )
                    + ((UpdatedOn == null) ? "\"UpdatedOn\": null, " : "\"UpdatedOn\": " + UpdatedOn.ToString() + ", " )
                    + "\"IsDeleted\": " + IsDeleted.ToString().ToLower() + ", "
                    + "\"SysRowVersion\": " + SysRowVersion.ToString() + ", "
                    + ((string.IsNullOrEmpty(SysRef)) ? "\"SysRef\": null " : "\"SysRef\": \"" + SysRef + "\" " )
                + "}";
        }

        /// <summary>
        /// extended string representation of the object instance
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Removes the braces and the ", " separators from the form without parents, leaving
            // the quoted keys and values run together.
            return ToStringUrlParameters()
                    .Replace("{ ", "")
                    .Replace("}", "")
                    .Replace(", ", "");
        }

    }
}
