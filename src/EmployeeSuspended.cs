/*
 * Maps one employee suspension record to the tbEmployeeSuspended table and builds the text strings
 * used to query it. The employee, suspension type and pay item parents are loaded on first access
 * by running a SELECT on their foreign key, then cached in private fields. The child
 * query-sanction list is fetched through DTO, and the unfiltered list is cached under a key built
 * from EntryID. Every stored procedure call string starts with the shared static SysDataSP,
 * followed by the session's user ID and session ID, so SysDataSP and the session must be set
 * before any of them is built. ToStringUrlParameters is the single serializer, and the other
 * ToString variants derive their output from it by replacing characters.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///     Class mapped to the table dbo.tbEmployeeSuspended in the database
    /// </summary>
    [Table("tbEmployeeSuspended", Schema = "dbo")]
    public partial class EmployeeSuspended
    {
        #region Private Fields

        /// <summary>
        /// Cache for EmployeeEmployeeFK. Once filled, it is returned for any later positive
        /// EmployeeFK, so the loaded parent reflects the key value at the time of the first read.
        /// </summary>
        private  Employee _EmployeeEmployeeFK;

        /// <summary>
        /// Cache for SuspensionTypeSuspensionTypeFK. It is filled on first read and kept from then
        /// on, like the employee cache.
        /// </summary>
        private  SuspensionType _SuspensionTypeSuspensionTypeFK;

        /// <summary>
        /// Cache for PayItemPayItemFK. It is filled on first read and kept from then on, like the
        /// employee cache.
        /// </summary>
        private  PayItem _PayItemPayItemFK;

        private static string _M = @"'SearchMode=Custom;'";

        #endregion
        #region Public Properties

        /// <summary>
        ///     Get the name of the model mapped to the db table
        /// </summary>
        /// <returns>The name of the mapped model</returns>
        public string _ModelName => @"EmployeeSuspended";

        /// <summary>
        ///     Get the name of the db table mapped to the Model
        /// </summary>
        /// <returns>The name of the mapped db table</returns>
        public string _TableName => @"tbEmployeeSuspended";

        /// <summary>
        ///     Get the name of the SQL Select statement that can be used with
        ///     the Tools.SqlView method.
        /// </summary>
        /// <returns>The sql select statement for getting records</returns>
        public string _SelectSQL =>
            SysDataSP + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) +
                        @",'SearchMode=Custom;';";

        #endregion
        #region Public Methods

        /// <summary>
        ///     Get the string representation of the EmployeeSuspended instance
        /// </summary>
        /// <returns>The string representation of the EmployeeSuspended instance</returns>
        public override string ToString()
        {
            // Strips the leading ?, turns each = into : and drops every &, so the fields run
            // together; for example ?EntryID=5&EmployeeFK=2& becomes EntryID:5EmployeeFK:2.
            return ToStringUrlParameters().Replace("?", "").Replace(@"=", ":").Replace(@"&", "");
        }

        /// <summary>
        ///     Get the JSON string representation of the EmployeeSuspended instance
        /// </summary>
        /// <param name='withParents'></param>
        /// <returns>The JSON string representation of the EmployeeSuspended instance</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Applies the same replacements, except that & becomes a comma and single quotes
            // become double quotes, so DateSuspended='x'& turns into DateSuspended:"x",. Î is
            // replaced last, so the single quotes it produces are not turned into double quotes.
            // Because withParents defaults to true here, parents are nested into the output.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace(@"=", ":").Replace(@"&", ",").Replace(@"'", @"""")
            .Replace(@"Î", @"'")
            ;
        }

        /// <summary>
        ///     Get the string representation of the EmployeeSuspended instance as URL parameters
        /// </summary>
        /// <param name='withParents'></param>
        /// <returns>The string representation of the EmployeeSuspended instance as URL parameters</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Nullable values print null or Null when empty and are wrapped in single quotes
            // otherwise. Keys below 1, or a null PayItemFK, are left out. With withParents, a key
            // is replaced by its parent's own serialized parameters, which loads that parent from
            // the database through its navigation property. The closing EntryID=null& pair is
            // always added, and ToStringUrl removes it.
            return
            $@"?{ (EntryID >= 1 ? @"EntryID=" + EntryID + @"&" : "EntryID''") 
            }{(EmployeeFK < 1 ? "" :
                (withParents ? @"EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" :
                                @"EmployeeFK=" + EmployeeFK + "&" ))
            }{ $@"DateSuspended='{DateSuspended}'&" 
            }{ $@"DateResumed={ (!DateResumed.HasValue ? "null" :  @"'" + DateResumed + @"'") }&" 
            }{(SuspensionTypeFK < 1 ? "" :
                (withParents ? @"SuspensionTypeSuspensionTypeFK=" + SuspensionTypeSuspensionTypeFK.ToStringUrlParameters(withParents) + "&" :
                                @"SuspensionTypeFK=" + SuspensionTypeFK + "&" ))
            }{ $@"Notes={ (string.IsNullOrEmpty(Notes) ? @"Null" : @"'" + Notes + @"'") }&" 
            }{ $@"CreatedBy={ (!CreatedBy.HasValue ? @"Null" : @"'" + CreatedBy + @"'") }&" 
            }{ $@"CreatedOn={ (!CreatedOn.HasValue ? @"Null" : @"'" + CreatedOn + @"'") }&" 
            }{ $@"UpdatedBy={ (!UpdatedBy.HasValue ? @"Null" : @"'" + UpdatedBy + @"'") }&" 
            }{ $@"UpdatedOn={ (!UpdatedOn.HasValue ? @"Null" : @"'" + UpdatedOn + @"'") }&" 
            }{ $@"IsDeleted={ IsDeleted }&" 
            }{ $@"SysRowVersion={ SysRowVersion }&" 
            }{ $@"SysRef={ (string.IsNullOrEmpty(SysRef) ? @"Null" : @"'" + SysRef + @"'") }&" 
            }{ $@"PayDeductionPercent={ (!PayDeductionPercent.HasValue ? "null" :  @"'" + PayDeductionPercent + @"'") }&" 
            }{ $@"PayBalancePercent={ (!PayBalancePercent.HasValue ? "null" :  @"'" + PayBalancePercent + @"'") }&" 
            }{(PayItemFK.HasValue ? (withParents ? @"PayItemPayItemFK=" + PayItemPayItemFK.ToStringUrlParameters(withParents) + "&" :
                                @"PayItemFK=" + PayItemFK + "&" ) : "")
            }{ $@"EntryID=null&" 
            }";
        }

        /// <summary>
        ///     Get the string representation of the EmployeeSuspended instance as a URL string
        /// </summary>
        /// <returns>The string representation of the EmployeeSuspended instance as a URL string</returns>
        public string ToStringUrl()
        {
            // The EntryID=null& pair must be removed before the & characters are dropped, or the
            // pair would no longer match.
            return ToStringUrlParameters().Replace(@"?", "").Replace(@"EntryID=null&", "").Replace(@"&", "");
        }

        #endregion

        /// <summary>
        ///     Method getting the EmployeeQuerySanction child instances 
        ///     mapped in the database to the EmployeeSuspended
        /// </summary>
        /// <param name='sqlFilter'></param>
        /// <returns>The list of child EmployeeQuerySanction instances mapped to the database</returns>
        public virtual async Task<ICollection<EmployeeQuerySanction>> EmployeeQuerySanctionEmployeeSuspendedFKs(string sqlFilter = "")
        {
            // Only the table name is used here, to qualify the EmployeeSuspendedFK column in the
            // WHERE clause.
            var tmp = new EmployeeQuerySanction()._TableName;
            // Without a filter, the result is cached through DTO; with a filter, it is queried
            // again on every call.
            if (string.IsNullOrEmpty(sqlFilter))
            {
                // The cache key joins a fixed prefix with this record's EntryID, so EntryID 42
                // gives EmployeeSuspendedEmployeeSuspendedFK42 and each suspension keeps its own
                // list.
                var key = @"EmployeeSuspendedEmployeeSuspendedFK" + EntryID;

                var obj = DTO.EmployeeQuerySanction_S(key);
                // A null result is treated as a cache miss, so the list is queried and then stored
                // under the same key.
                if (obj == null)
                {
                    obj = DTO.EmployeeQuerySanction_S(key, await DTO.EmployeeQuerySanction_SQL(
                                                                           @" WHERE " + tmp +
                                                                           @".EmployeeSuspendedFK = {0}",
                         EntryID));
                }
                return obj;
            }

            // A filter that contains the word where, in any letter case, is appended as it is
            // after the key condition. Any other filter is trimmed, bracketed and joined with AND,
            // so IsDeleted = 0 gives WHERE (table.EmployeeSuspendedFK = {0}) AND (IsDeleted = 0),
            // with EntryID passed for the placeholder.
            return await DTO.EmployeeQuerySanction_SQL(
                                                @" WHERE (" + tmp + @".EmployeeSuspendedFK = {0}) " +
                                                (sqlFilter.ToLower().Contains(@"where") ||
                                                 string.IsNullOrEmpty(sqlFilter)
                                                    ? sqlFilter
                                                    : @" AND (" + sqlFilter.Trim() + @")"),
                EntryID);
        }


        #region Parent Fields
        /// <summary>
        ///     Navigator/Parent property(s) mapped to the database
        /// </summary>
        [ForeignKey(@"EmployeeFK")]
        [InverseProperty("EmployeeSuspendedEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // Returns null for an EmployeeFK below 1 without querying. Otherwise it returns
                // the cached employee, or runs the SELECT by EntryID and caches the first row. If
                // no row matches, the field stays null and the query runs again on the next read.
                return EmployeeFK < 1
                         ? null
                         : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK =
                               DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK).FirstOrDefault());
            }
        }
        /// <summary>
        ///     Navigator/Parent property(s) mapped to the database
        /// </summary>
        [ForeignKey(@"SuspensionTypeFK")]
        [InverseProperty("EmployeeSuspendedSuspensionTypeFKs")]
        public virtual SuspensionType SuspensionTypeSuspensionTypeFK
        {
            get
            {
                // Uses the same lazy load as the employee parent, keyed by SuspensionTypeFK.
                return SuspensionTypeFK < 1
                         ? null
                         : _SuspensionTypeSuspensionTypeFK ?? (_SuspensionTypeSuspensionTypeFK =
                               DTO.SuspensionType_X(@"SELECT * FROM tbSuspensionType WHERE EntryID = " + SuspensionTypeFK).FirstOrDefault());
            }
        }
        /// <summary>
        ///     Navigator/Parent property(s) mapped to the database
        /// </summary>
        [ForeignKey(@"PayItemFK")]
        [InverseProperty("EmployeeSuspendedPayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                // Here a null key, rather than a value below 1, is what means there is no parent.
                return PayItemFK == null
                         ? null
                         : _PayItemPayItemFK ?? (_PayItemPayItemFK =
                               DTO.PayItem_X(@"SELECT * FROM tbPayItem WHERE EntryID = " + PayItemFK).FirstOrDefault());
            }
        }

        #endregion

        #region Static Queries

        /// <summary>
        /// Builds the call for one page: SysDataSP, then the user ID, the session ID, the search
        /// text passed through Utils.valNull, and the page number and page size formatted with the
        /// invariant culture. For example, page 2 of size 25 ends in ,2,25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) + "," +
                        Utils.valNull(search) +
                        "," + pageNo.ToString(CultureInfo.InvariantCulture) +
                        "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix but end with a quoted
        /// direction word and the current record id instead of paging values, so RowFirst(7) ends
        /// in ,'First',7.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) + "," +
                        Utils.valNull(search) +
                        ",'First'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) + "," +
                        Utils.valNull(search) +
                        ",'Last'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) + "," +
                        Utils.valNull(search) +
                        ",'Previous'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + Utils.GetSessionValue<int>(Sessions.UserEntryID) + "," +
                        Utils.GetSessionValue<long>(Sessions.SessionID) + "," +
                        Utils.valNull(search) +
                        ",'Next'," + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateResumed { get; set; }
        public DateTime? DateSuspended { get; set; }
        /// <summary>
        /// 0 means unset for this field: ToStringUrlParameters omits the key, and
        /// EmployeeEmployeeFK returns null.
        /// </summary>
        public int EmployeeFK { get; set; }
        /// <summary>
        /// Values of 1 or more are written as EntryID=n, and the value also forms the child cache
        /// key and the child query's parameter.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public decimal? PayBalancePercent { get; set; }
        public decimal? PayDeductionPercent { get; set; }
        /// <summary>
        /// This key is nullable, unlike EmployeeFK, so null rather than 0 marks a missing pay item
        /// in both the serializer and the parent getter.
        /// </summary>
        public int? PayItemFK { get; set; }
        public int? SuspensionTypeFK { get; set; }
        /// <summary>
        /// Shared by every instance and by the static query builders. The user ID is appended
        /// directly after it with no separator, so any separator the call needs must already be
        /// part of this value.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
