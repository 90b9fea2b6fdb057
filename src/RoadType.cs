/*
 * Maps rows of the tbRoadType table and turns them into text: each instance renders its fields
 * through one string builder, and the other formats are made by editing that builder's output. The
 * static helpers and the search class build SELECT statements that call a table-valued search
 * function. Each statement first passes the session's user id and session id, then the search or
 * filter values. The function name is held in SysDataSP, and the static copy is shared by every
 * static builder.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    //
    // Table Models
    //

    /// <summary>
    /// RoadType table model
    /// </summary>
    [Table("tbRoadType", Schema = "dbo")]
    public partial class RoadType
    {
        public int EntryID { get; set; }
        public string RoadTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Defaults to false, and the string builder always emits it, unlike the nullable columns.
        /// </summary>
        public bool IsDeleted { get; set; } = (false);
        public long SysRowVersion { get; set; }


        #region Model Methods

        public string _ModelName => "RoadType";

        public string _TableName => "tbRoadType";

        /// <summary>
        /// Lists the columns in property order and has no WHERE clause, so rows with IsDeleted set
        /// are read too.
        /// </summary>
        public string _SelectSQL =>
          "SELECT EntryID, RoadTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion "
           + "FROM tbRoadType";



        /// <summary>
        /// Uses the URL-parameter text and removes the opening brace, so the fields are listed
        /// without their enclosing start marker.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("Delimiters.SetStart \"{", "[")
                .Replace("Delimiters.SetEnd \"}", "]")
                .Replace("{", "")
            ;
        }

        /// <summary>
        /// Uses the same builder text and rewrites quote-adjacent braces, turning '{ into '[{ and
        /// }' into }]', so a quoted value that starts and ends with a brace becomes a bracketed
        /// list.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("Delimiters.SetStart \"{", "[")
                .Replace("Delimiters.SetEnd \"}", "]")
                .Replace("{\\\"", "[{\"")
                .Replace("'{", "'[{")
                .Replace("}'", "}]'")
            ;
        }


        /// <summary>
        /// Starts with "{" and appends name=value pairs. EntryID appears only when it is 1 or more,
        /// text only when it is non-empty (in single quotes), and nullable columns only when set.
        /// Dates use the current culture's format. Example: EntryID 3, RoadTypeName Paved, nothing
        /// else set, SysRowVersion 7 gives {EntryID=3, RoadTypeName='Paved', IsDeleted=False,
        /// SysRowVersion=7}.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            dynamic payload = "{";
            payload += (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "" : "");
            payload += (string.IsNullOrEmpty(RoadTypeName) ? "" : ", RoadTypeName='" + RoadTypeName + "'");
            payload += (CreatedBy == null ? "" : ", CreatedBy=" + CreatedBy.ToString() + "");
            payload += (CreatedOn == null ? "" : ", CreatedOn='" + CreatedOn.ToString() + "'");
            payload += (UpdatedBy == null ? "" : ", UpdatedBy=" + UpdatedBy.ToString() + "");
            payload += (UpdatedOn == null ? "" : ", UpdatedOn='" + UpdatedOn.ToString() + "'");
            payload += ", IsDeleted=" + IsDeleted.ToString();
            payload += ", SysRowVersion=" + SysRowVersion.ToString();
            payload += "}";
            return payload;
        }

        /// <summary>
        /// Removes all braces and single quotes, including any inside RoadTypeName, so the example
        /// above becomes EntryID=3, RoadTypeName=Paved, IsDeleted=False, SysRowVersion=7.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("{", "")
                .Replace("'", "")
                .Replace("}", "")
            ;
        }


        #endregion


        #region Model Statics
        /// <summary>
        /// Can only be read inside the class. Assigning it changes the function that every static
        /// builder below calls, for all later callers.
        /// </summary>
        public static string SysDataSP { set; private get; } = "dbo.RoadType_Search";
        


        #region Statics

        /// <summary>
        /// Returns ALL list
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Arguments in order: user id, session id quoted unless null, search through valNull,
            // then page number and size in invariant format. For example, pageNo 2 and pageSize 25
            // end the call with ", 2, 25)".
            return ("SELECT * FROM " + SysDataSP + '('
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""

                + ", " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture) + ")"

                );
        }


        /// <summary>
        /// Returns first row only
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext all build the same text: page 0, size 1,
            // and a JSON filter on EntryID. For example, id 42 ends the call with , 0, 1,
            // '{"EntryID": 42}').
            return ("SELECT * FROM " + SysDataSP + '('
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""

                + ", " + Utils.valNull(search) + ", 0, 1, '{\"EntryID\": " + id.ToString(CultureInfo.InvariantCulture) + "}')"
                );
        }


        /// <summary>
        /// Returns last row only
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return ("SELECT * FROM " + SysDataSP + '('
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""

                + ", " + Utils.valNull(search) + ", 0, 1, '{\"EntryID\": " + id.ToString(CultureInfo.InvariantCulture) + "}')"
                );
        }


        /// <summary>
        /// Returns the previous row before given 'id'
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return ("SELECT * FROM " + SysDataSP + '('
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""

                + ", " + Utils.valNull(search) + ", 0, 1, '{\"EntryID\": " + id.ToString(CultureInfo.InvariantCulture) + "}')"
                );
        }

        
        /// <summary>
        /// Returns the next row after given 'id'
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return ("SELECT * FROM " + SysDataSP + '('
                + Utils.GetSessionValue(Sessions.UserEntryID) + ", "
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""

                + ", " + Utils.valNull(search) + ", 0, 1, '{\"EntryID\": " + id.ToString(CultureInfo.InvariantCulture) + "}')"
                );
        }


        #endregion
        
        #endregion
    }






    /// <summary>
    /// RoadType_Search model
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class RoadType_Search
    {
        /// <summary>
        /// Per-instance copy of the function name. The Bind exclusion on the class stops MVC model
        /// binding from filling it from request data.
        /// </summary>
        public string SysDataSP { set; private get; } = "dbo.RoadType_Search";


        public string Search()
        {
            // Unlike the static builders, this passes no paging values. A null EntryID_1 or
            // EntryID_2 reaches valNull as null through ?.ToString(), and both are flagged numeric
            // while the name is not.
            var sql = 
                  "SELECT * FROM " + SysDataSP + "(" 
                    + Utils.GetSessionValue(Sessions.UserEntryID) + ", " 
                    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" 
                    + ", " + Utils.valNull(EntryID_1?.ToString(), isNumeric: true) + ""
                    + ", " + Utils.valNull(EntryID_2?.ToString(), isNumeric: true) + ""
                    + ", " + Utils.valNull(RoadTypeName_1, isNumeric: false) + "" + ")";
            return sql;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Passed to the function right after EntryID_1.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public string RoadTypeName_1 { get; set; }
    }

}
