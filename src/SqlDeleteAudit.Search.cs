/*
 * Builds the text of a stored-procedure call for a search over table tbSqlDeleteAudit. The
 * procedure name comes from SysDataSP, the user and session come from session values, and only the
 * filter properties that have a value are added as named parameters. Search returns the command
 * text and does not run it.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search modal class for table tbSqlDeleteAudit
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SqlDeleteAudit_Search
    {
        /// <summary>
        /// Parameterless, so the MVC model binder can create the object before filling its filter
        /// properties.
        /// </summary>
        public SqlDeleteAudit_Search()
        {
        }

        /// <summary>
        /// The binder attribute on the class excludes this property, so request data cannot set it;
        /// only code can. The private getter keeps it readable inside the class alone.
        /// </summary>
        public string SysDataSP { private get; set; } = "udfGetJSON_Grid1";

        public string Search()
        {
            // Nullable numbers are added only when HasValue and go through valNull(text, true).
            // Strings are added only when not null, and dates go through ToDateString first. For
            // example, if only EntryID_1 = 5 is set, the text ends with ", @EntryID_1 = " plus
            // valNull("5", true).
            return @"exec " + SysDataSP + @" @IsSearchQuery = 1
                            , @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"
                            , @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + (EntryID_1.HasValue ? (@"
                            , @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "")
                    + (EntryID_2.HasValue ? (@"
                            , @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "")
                    + (ObjectName_1 == null ? "" : (@"
                            , @ObjectName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ObjectName_1))) 
                    + (RequestedBy_1.HasValue ? (@"
                            , @RequestedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RequestedBy_1.ToString(), true)) : "")
                    + (RequestedBy_2.HasValue ? (@"
                            , @RequestedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RequestedBy_2.ToString(), true)) : "")
                    + (DateRequested_1.HasValue ? (@"
                            , @DateRequested_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRequested_1))) : "")
                    + (DateRequested_2.HasValue ? (@"
                            , @DateRequested_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRequested_2))) : "")
                    + (RequestNotes_1 == null ? "" : (@"
                            , @RequestNotes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RequestNotes_1))) 
                    + (ReviewedBy_1.HasValue ? (@"
                            , @ReviewedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ReviewedBy_1.ToString(), true)) : "")
                    + (ReviewedBy_2.HasValue ? (@"
                            , @ReviewedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ReviewedBy_2.ToString(), true)) : "")
                    + (ApprovedBy_1.HasValue ? (@"
                            , @ApprovedBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_1.ToString(), true)) : "")
                    + (ApprovedBy_2.HasValue ? (@"
                            , @ApprovedBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_2.ToString(), true)) : "")
                    + (SupportFK_1.HasValue ? (@"
                            , @SupportFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SupportFK_1.ToString(), true)) : "")
                    + (SupportFK_2.HasValue ? (@"
                            , @SupportFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SupportFK_2.ToString(), true)) : "")
                    + (DateCompleted_1.HasValue ? (@"
                            , @DateCompleted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1))) : "")
                    + (DateCompleted_2.HasValue ? (@"
                            , @DateCompleted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2))) : "");
        }
    }
}
