/*
 * Maps one row of tbAllatiaBankReport and turns it into text: flat key=value strings for URLs and
 * a JSON-like form, queries for related rows, and SQL scripts that run the AllatiaBankReport_X
 * procedure for paging and row navigation. ToString, ToStringJson and ToStringUrl all rework the
 * output of ToStringUrlParameters, so a format change there reaches all three. The parent
 * AllatiaBank is fetched on demand and cached, and ToStringUrlParameters walks into it when
 * parents are asked for. The static script builders read the user's entry ID and session ID from
 * session state each time they are called.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name is repeated in _TableName, _SelectSQL and the queries below, so renaming the
    /// table means changing each of them.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbAllatiaBankReport", Schema = "dbo")]
    public class AllatiaBankReport
    {
        public int EntryID { get; set; }
        public int Id { get; set; }
        public int AllatiaBankId { get; set; }
        public int AllatiaBankFK { get; set; }
        public System.DateTime ReportingDate { get; set; }
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Cache for the parent row, filled on the first read of AllatiaBankAllatiaBankFK and never
        /// reset in this class, so changing AllatiaBankFK afterwards still returns the row loaded
        /// earlier.
        /// </summary>
        private AllatiaBank _AllatiaBankAllatiaBankFK;

        public string _ModelName
        {
            get
            {
                return "AllatiaBankReport";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbAllatiaBankReport";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].tbAllatiaBankReport";
            }
        }

        /// <summary>
        /// Uses the flat form without parents, so the result starts with a comma; spaces become
        /// dashes, ampersands become "and", and slashes are dropped, including any inside date
        /// text.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().
                Replace(" ", "-").
                Replace("&", "and").
                Replace("/", "");
        }
        /// <summary>
        /// Unlike the other formatters this one includes parents by default, so AllatiaBankFK
        /// becomes a bracketed nested list; every other equals sign turns into a colon, e.g.
        /// "Id=3," becomes "Id:3,".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).
                Replace(" ", "-").
                Replace("&", "and").
                Replace("EntryID=", "EntryID").
                Replace("=[", ":[").
                Replace("=", ":");
        }

        /// <summary>
        /// Each field is written as name=value plus a comma, with an empty value when a number is
        /// below 1 or a nullable has no value; AllatiaBankFK is the exception and is left out
        /// entirely when below 1. Dates use the current culture. Example: EntryID 0 and Id 3 give
        /// ",EntryID=,Id=3,...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The leading comma and the fixed sentinel pair at the end are what ToStringUrl
            // strips; with withParents the parent's own string goes between brackets, and the flag
            // is passed on, so every ancestor is loaded and nested one level deeper.
            return
                "," +
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "," : "EntryID=,") +
                (Id < 1 ? "Id=," : "Id=" + Id.ToString() + ",") +
                (AllatiaBankId < 1 ? "AllatiaBankId=," : "AllatiaBankId=" + AllatiaBankId.ToString() + ",") +
                (AllatiaBankFK < 1 ? "" : (withParents ?
                                       "AllatiaBankFK=[" + AllatiaBankAllatiaBankFK.ToStringUrlParameters(withParents) + "]," :
                                       "AllatiaBankFK=" + AllatiaBankFK.ToString() + ","
                                      )
                ) +
                "ReportingDate=" + ReportingDate.ToString() + "," +
                (!CreatedBy.HasValue ? "CreatedBy=," : "CreatedBy=" + CreatedBy.ToString() + ",") +
                (!CreatedOn.HasValue ? "CreatedOn=," : "CreatedOn=" + CreatedOn.ToString() + ",") +
                (!UpdatedBy.HasValue ? "UpdatedBy=," : "UpdatedBy=" + UpdatedBy.ToString() + ",") +
                (!UpdatedOn.HasValue ? "UpdatedOn=," : "UpdatedOn=" + UpdatedOn.ToString() + ",") +
                "IsDeleted=" + IsDeleted.ToString() + "," +
                "SysRowVersion=" + SysRowVersion.ToString() + "," +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=," : "SysRef=" + SysRef + ",") +
                "PropertyWhichGuaranteesParamsStartWithComma=11";
        }
        /// <summary>
        /// Removes "EntryID=1," only for exactly that value, then the sentinel, then every comma,
        /// so fields run together: "Id=3,AllatiaBankId=2," becomes "Id=3AllatiaBankId=2".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("EntryID=1,", "").Replace("PropertyWhichGuaranteesParamsStartWithComma=11", "").Replace(",", "");
        }

        /// <summary>
        /// Child accounts whose AllatiaBankReportFK equals this EntryID; the caller's sqlFilter is
        /// wrapped in parentheses and joined with AND, so it must be a complete boolean SQL
        /// expression.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<AllatiaBankAccount>> AllatiaBankAccountAllatiaBankReportFKs(string sqlFilter = "")
        {
            return DTO.AllatiaBankAccount_X("SELECT * FROM tbAllatiaBankAccount WHERE AllatiaBankReportFK =" + this.EntryID + " AND (" + sqlFilter + ")");
        }
        /// <summary>
        /// Same pattern for transactions linked to this report's EntryID, narrowed by the
        /// parenthesised sqlFilter.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<AllatiaBankTrans>> AllatiaBankTransAllatiaBankReportFKs(string sqlFilter = "")
        {
            return DTO.AllatiaBankTrans_X("SELECT * FROM tbAllatiaBankTrans WHERE AllatiaBankReportFK =" + this.EntryID + " AND (" + sqlFilter + ")");
        }

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("AllatiaBankReportAllatiaBankFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AllatiaBankFK")]
        public virtual AllatiaBank AllatiaBankAllatiaBankFK
        {
            get
            {
                // A key below 1 means there is no parent, so no query runs and null is returned.
                if (AllatiaBankFK < 1)
                    return null;
                // Queries only when nothing is cached; if the lookup finds no row the field stays
                // null and the next read queries again.
                if (_AllatiaBankAllatiaBankFK == null)
                {
                    _AllatiaBankAllatiaBankFK = DTO.AllatiaBank_X("SELECT * FROM tbAllatiaBank WHERE EntryID =" + AllatiaBankFK).FirstOrDefault();
                }
                return _AllatiaBankAllatiaBankFK;
            }
        }

        // The select and the table that CRUD.AllatiaBankReport.cs reads and writes through (SelectTable() + " Where EntryID=...";
        // UpdateScript() is the table it gives Utils.K and Utils.M).
        public static string SelectTable() { return new AllatiaBankReport()._SelectSQL; }
        public static string UpdateScript() { return new AllatiaBankReport()._TableName; }
        /// <summary>
        /// Schema name placed in brackets before the procedure name in every script below; it can
        /// be set but not read from outside, and one value is shared by all instances.
        /// </summary>
        public static string SysDataSP { private get; set; } = "allatia";
        /// <summary>
        /// Runs AllatiaBankReport_X for one page; pageNo and pageSize are written with invariant
        /// culture so they are plain digits, and search goes through valNull before being placed
        /// into the script.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE @RC int" +
@"
EXECUTE @RC = [" + SysDataSP + @"].AllatiaBankReport_X " + @"
                @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," +
@"
                @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," +
@"
                @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," +
@"
                @pageNo=" + @pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"," +
@"
                @pageSize=" + @pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE @RC int" +
@"
EXECUTE @RC = [" + SysDataSP + @"].AllatiaBankReport_X " + @"
                @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," +
@"
                @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," +
@"
				@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," + @"
                @firstId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "DECLARE @RC int" +
@"
EXECUTE @RC = [" + SysDataSP + @"].AllatiaBankReport_X " + @"
                @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," +
@"
                @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," +
@"
				@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," + @"
                @lastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE @RC int" +
@"
EXECUTE @RC = [" + SysDataSP + @"].AllatiaBankReport_X " + @"
                @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," +
@"
                @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," +
@"
				@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," + @"
                @previousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "DECLARE @RC int" +
@"
EXECUTE @RC = [" + SysDataSP + @"].AllatiaBankReport_X " + @"
                @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," +
@"
                @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," +
@"
				@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @"," + @"
                @nextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
