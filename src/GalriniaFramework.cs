/*
 * Maps one row of dbo.tbGalriniaFramework and provides text forms of it, a query for its child
 * client-project-framework rows, and builders for paging and row-navigation procedure calls.
 * ToStringUrlParameters writes the fields, and ToString, ToStringJson and ToStringUrl derive their
 * output from it by replacing or removing tokens. This model has no foreign-key parents, so
 * serializing it never queries the database. The static call builders read SysDataSP, a single
 * value shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// GalriniaFramework
    /// </summary>
    [Table("tbGalriniaFramework", Schema = "dbo")]
    public partial class GalriniaFramework
    {
        public string _ModelName { get { return global::A.OTWB.B(1339913); } }
        public string _TableName { get { return global::A.OTWB.B(1339938); } }
        public string _SelectSQL { get { return global::A.OTWB.B(1339967); } }
        /// <summary>
        /// Applies the same token swaps as the other models to the flat form, then removes every
        /// terminator token.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Runs the five token replacements in order, and a replacement can match text produced by
        /// an earlier one.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        /// <summary>
        /// An EntryID below 1, or a null or empty FrameworkName, each writes a fixed absent token
        /// instead of a value. IsDeleted and SysRowVersion are always written. The string ends with
        /// the A.OTWB.B(24877) token.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"{A.OTWB.B(8419)}"
                +  (EntryID < 1 ? $"{A.OTWB.B(15109)}" : $"{A.OTWB.B(15084)}{EntryID}{A.OTWB.B(6461)}")
                +  (string.IsNullOrEmpty(FrameworkName) ? $"{A.OTWB.B(1340071)}" : $"{A.OTWB.B(1340034)}{FrameworkName}{A.OTWB.B(6461)}")
                +  ( CreatedBy == null ? $"{A.OTWB.B(15897)}" : $"{A.OTWB.B(15868)}{CreatedBy}{A.OTWB.B(6461)}")
                +  ( CreatedOn == null ? $"{A.OTWB.B(15957)}" : $"{A.OTWB.B(15928)}{CreatedOn}{A.OTWB.B(6461)}")
                +  ( UpdatedBy == null ? $"{A.OTWB.B(16017)}" : $"{A.OTWB.B(15988)}{UpdatedBy}{A.OTWB.B(6461)}")
                +  ( UpdatedOn == null ? $"{A.OTWB.B(16077)}" : $"{A.OTWB.B(16048)}{UpdatedOn}{A.OTWB.B(6461)}")
                +  $"{A.OTWB.B(16108)}{IsDeleted}"
                +  $"{A.OTWB.B(16137)}{SysRowVersion}"
                +  $"{A.OTWB.B(24877)}";
        }
        /// <summary>
        /// Removes the listed tokens from the flat form, leaving prefixes and values run together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        #region Attributes

        #region Child: FK_tbGalriniaClientProjectFramework_GalriniaFramework
        /// <summary>
        /// Joins the filter text, this row's EntryID and sqlFilter with no separator, so a
        /// non-empty sqlFilter must supply its own leading spacing. With EntryID 7 and sqlFilter "
        /// x", the argument ends in "7 x". The query runs before the method returns, so the task it
        /// hands back is already complete. The id is sent even when EntryID is below 1.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<GalriniaClientProjectFramework>> GalriniaClientProjectFrameworkGalriniaFrameworkFKs(string sqlFilter = "")
        {
            return DTO.GalriniaClientProjectFramework_X(global::A.OTWB.B(1340144) + EntryID + sqlFilter);
        }
        #endregion

        #endregion

        #region GetData - Methods
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
                    +$",@PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowFirstID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowLastID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowPreviousID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}"
                    +$",@SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                    +$",@search={MyCode.Utils.valNull(search)}"
                    +$",@RowNextID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Static, so setting it redirects every later call built by this class's static methods
        /// for all callers. Only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = global::A.OTWB.B(1340110);
        #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DbName { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Null and empty both serialize as the same absent token, so the two cannot be told apart
        /// in the text.
        /// </summary>
        public string FrameworkName { get; set; }
        public int? FrameworkTypeFK { get; set; }
        public string FrameworkUrl { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
