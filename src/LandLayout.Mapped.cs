/*
 * Maps the dbo.tbLandLayout table to a land layout entity with validation and display attributes,
 * and gives it text forms for URLs, JSON and display. ToStringUrlParameters is the single builder:
 * ToString, ToStringJson and ToStringUrl take its ?id=...&Name=value text and differ only in the
 * character replacements they apply afterwards. The custom section adds static builders that
 * return JSON request bodies naming a data procedure, the current user and session, and an action.
 * They share one static procedure name, so changing SysDataSP affects every later request in the
 * application domain.
 */
using System;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbLandLayout", Schema = "dbo")]
    public partial class LandLayout
    {

        /// <summary>
        /// Identity key generated by the database; an unsaved object keeps the default 0, which
        /// ToStringUrlParameters writes as null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Id")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="Layout Name")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string LayoutName
        {
            get;
            set;
        }

        /// <summary>
        /// Square-foot and square-metre areas are separate columns, and nothing in this class
        /// derives one from the other; both show six decimals, so 1.5 displays as 1.500000.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Plot Area Sq Ft")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.000000}", ApplyFormatInEditMode=true)]
        public decimal? PlotAreaSqFt
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="Plot Area Sq M")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.000000}", ApplyFormatInEditMode=true)]
        public decimal? PlotAreaSqM
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="File Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string FileRef
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Shown as day, abbreviated month and year, while ToStringUrlParameters uses the default
        /// ToString, which follows the current culture and includes the time.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name="Deleted?")]
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsDeleted
        {
            get;
            set;
        }

        /// <summary>
        /// Rendered as a hidden input, so edit forms post back the value that was loaded.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version")]
        public long SysRowVersion
        {
            get;
            set;
        }

        /// <summary>
        /// _ModelName is lower case and _TableName drops the tb prefix of the Table attribute, so
        /// code that reads them gets text different from the mapped table name.
        /// </summary>
        public string _ModelName
        {
            get{return "landlayout";}
        }
        public string _TableName
        {
            get{return "LandLayout";}
        }

        /// <summary>
        /// Selects every mapped column in property order with no WHERE clause, so it returns all
        /// rows, including those flagged IsDeleted, unless a caller appends a filter.
        /// </summary>
        public string _SelectSQL
        {
            get{return @"
                select
                    tbLandLayout.EntryID,
                    tbLandLayout.LayoutName,
                    tbLandLayout.PlotAreaSqFt,
                    tbLandLayout.PlotAreaSqM,
                    tbLandLayout.FileRef,
                    tbLandLayout.Notes,
                    tbLandLayout.CreatedBy,
                    tbLandLayout.CreatedOn,
                    tbLandLayout.UpdatedBy,
                    tbLandLayout.UpdatedOn,
                    tbLandLayout.IsDeleted,
                    tbLandLayout.SysRowVersion
                from tbLandLayout"; }
        }

        /// <summary>
        /// Swaps single quotes for double quotes, drops the ?id= prefix and removes every comma,
        /// including commas inside text values. For EntryID 7 and LayoutName A, B the result begins
        /// 7&amp;LayoutName=A B.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("'","\"").Replace("?id=","").Replace(",","");
        }
        /// <summary>
        /// Turns single quotes into double quotes, drops ?id=, and then escapes each double quote
        /// as a backslash and a quote. Any literal %27 left in the data becomes a bare double
        /// quote, and commas are kept. Notes of it's therefore come out as it\"s.
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace("'","\"").Replace("?id=","")
            .Replace("\"","\\\"").Replace("'","%27").Replace("%27",@"""");
        }
        /// <summary>
        /// Writes every column in a fixed order as &amp;Name=value after ?id=, so the set of fields
        /// never varies. A missing nullable value, an empty string or an EntryID below 1 becomes
        /// the literal text null, and IsDeleted appears as True or False. For EntryID 0 and
        /// LayoutName Plot A, the text begins ?id=null&amp;LayoutName=Plot A.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return @"?id=" +
                (EntryID < 1 ? "null" : @"" + EntryID.ToString() + "") +
                 (string.IsNullOrEmpty(LayoutName) ? @"&LayoutName=null" : @"&LayoutName=" + LayoutName + "") +
                 (!PlotAreaSqFt.HasValue ? @"&PlotAreaSqFt=null" : @"&PlotAreaSqFt=" + PlotAreaSqFt.ToString() + "") +
                 (!PlotAreaSqM.HasValue ? @"&PlotAreaSqM=null" : @"&PlotAreaSqM=" + PlotAreaSqM.ToString() + "") +
                 (string.IsNullOrEmpty(FileRef) ? @"&FileRef=null" : @"&FileRef=" + FileRef + "") +
                 (string.IsNullOrEmpty(Notes) ? @"&Notes=null" : @"&Notes=" + Notes + "") +
                 (!CreatedBy.HasValue ? @"&CreatedBy=null" : @"&CreatedBy=" + CreatedBy.ToString() + "") +
                 (!CreatedOn.HasValue ? @"&CreatedOn=null" : @"&CreatedOn=" + CreatedOn.ToString() + "") +
                 (!UpdatedBy.HasValue ? @"&UpdatedBy=null" : @"&UpdatedBy=" + UpdatedBy.ToString() + "") +
                 (!UpdatedOn.HasValue ? @"&UpdatedOn=null" : @"&UpdatedOn=" + UpdatedOn.ToString() + "") +
                 @"&IsDeleted=" + IsDeleted +
                 @"&SysRowVersion=" + SysRowVersion + "" +
                 "";
        }
        /// <summary>
        /// Strips ?id=, any opening brace and all commas, but keeps quotes and ampersands.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?id=","").Replace("{","").Replace(",","");
        }


        //**CustomCodeStartSection
        private static string mySysDataSP = "sysdatasp_LandLayout";
        /// <summary>
        /// Static, so one value is shared by every LandLayout request builder in the application
        /// domain. The setter is public and the getter private, so other code can swap the
        /// procedure name, but only these builders read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return mySysDataSP; }
            set { mySysDataSP = value; }
        }
        /// <summary>
        /// Builds the body for a paged list: sysdatasp, the session user ID as entryid, the quoted
        /// session ID, search-query, act ALL and the page settings. The user ID is inserted without
        /// quotes, so the body is valid JSON only when that session value is numeric. search-query
        /// gets no quotes here and takes the output of Utils.valNull as it is. Page values use the
        /// invariant culture, so pageNo 2 and pageSize 25 give "search-pageno":
        /// 2,"search-pagesize": 25.
        /// </summary>
        public static string ALL(string search="",int pageNo=1,int pageSize=25)
        {
            //LandLayout.ALL()
            string json = @"{"
                + "\"sysdatasp\":\"" + SysDataSP + "\""
                + ",\"entryid\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) //user current entryid
                + ",\"session\": \"" +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) //user current session
                + "\",\"search-query\": " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",\"act\": \"ALL\",\"search-pageno\": " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",\"search-pagesize\": " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
            return json;
        }
        /// <summary>
        /// Uses the same header as ALL but with act FirstRow and the given id as row-entryid, and
        /// no paging fields; id 12 ends the body with "row-entryid": 12}.
        /// </summary>
        public static string RowFirst(int id, string search="")
        {
            //LandLayout.RowFirst(id:\"\", search:\"\")
            string json = @"{"
                + "\"sysdatasp\":\"" + SysDataSP + "\""
                + ",\"entryid\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) //user current entryid
                + ",\"session\": \"" +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) //user current session
                + "\",\"search-query\": " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",\"act\": \"FirstRow\", \"row-entryid\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
            return json;
        }
        /// <summary>
        /// Differs from RowFirst only in the action name LastRow.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            //LandLayout.RowLast(id:\"\", search:\"\")
            string json = @"{"
                + "\"sysdatasp\":\"" + SysDataSP + "\""
                + ",\"entryid\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) //user current entryid
                + ",\"session\": \"" +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) //user current session
                + "\",\"search-query\": " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",\"act\": \"LastRow\", \"row-entryid\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
            return json;
        }
        /// <summary>
        /// Same body as RowFirst with act PreviousRow; the id uses the invariant culture, so a
        /// negative id keeps a plain minus sign.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            //LandLayout.RowPrevious(id:\"\", search:\"\")
            string json = @"{"
                + "\"sysdatasp\":\"" + SysDataSP + "\""
                + ",\"entryid\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) //user current entryid
                + ",\"session\": \"" +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) //user current session
                + "\",\"search-query\": " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",\"act\": \"PreviousRow\", \"row-entryid\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
            return json;
        }
        /// <summary>
        /// Same body as RowFirst with act NextRow, and search passes through Utils.valNull as in
        /// the other builders.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            //LandLayout.RowNext(id:\"\", search:\"\")
            string json = @"{"
                + "\"sysdatasp\":\"" + SysDataSP + "\""
                + ",\"entryid\": " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) //user current entryid
                + ",\"session\": \"" +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) //user current session
                + "\",\"search-query\": " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",\"act\": \"NextRow\", \"row-entryid\": " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";
            return json;
        }
        //**CustomCodeEndSection
    }
}
