using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Webite relating to the client's content management system.
    /// </summary>
	#if REPEAT // built in CmsSite.Mapped.cs
	[Table("tbCmsSite", Schema = "dbo")]
	#endif
    public partial class CmsSite // TABLE:tbCmsSite
    {
        #region Columns

        #region Content Management
        #if REPEAT // built in CmsSite.Mapped.cs
        public int EntryID { get; set; } // garvalia PK
		public int CmsClientFK { get; set; }
		public string SiteName { get; set; }
		public string RootUrl { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
        #endif
		
        #endregion

        #endregion

        #region Contructors

        public CmsSite()
        {
        }
        #endregion

        #region Properties
        #region Models
        public string _ModelName
        {
            get { return "CmsSite"; }
        }
        public string _TableName
        {
            get { return "tbCmsSite"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbCmsSite"; }
        }
        #if REPEAT // built in CmsSite.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\\", "\\\\").Replace(",", "").Replace("&nbsp;", "");
        }
        #endif

        #if REPEAT // built in CmsSite.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace(",", "").Replace("&", @""",""").Replace("=", @""":""").Replace(@""":""" + @""",""", @""":""");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +

            // SKIP ESCAPING PK
            ((this.EntryID < 1) ? "" : "&EntryID=" + this.EntryID + "") +

            // SKIP ESCAPING FKs
            ((this.CmsClientFK < 1) ? "" : (withParents ? "&CmsClientCmsClientFK.[" + this.CmsClientCmsClientFK.ToStringUrlParameters(withParents) + "]" : "&CmsClientFK=" + this.CmsClientFK + "")) +
            
            ((string.IsNullOrEmpty(this.SiteName)) ? "&SiteName=" : "&SiteName=" + this.SiteName + "") +

            ((string.IsNullOrEmpty(this.RootUrl)) ? "&RootUrl=" : "&RootUrl=" + this.RootUrl + "") +

            ((!this.CreatedBy.HasValue) ? "&CreatedBy=" : "&CreatedBy=" + this.CreatedBy + "") +

            ((!this.CreatedOn.HasValue) ? "&CreatedOn=" : "&CreatedOn=" + this.CreatedOn + "") +

            ((!this.UpdatedBy.HasValue) ? "&UpdatedBy=" : "&UpdatedBy=" + this.UpdatedBy + "") +

            ((!this.UpdatedOn.HasValue) ? "&UpdatedOn=" : "&UpdatedOn=" + this.UpdatedOn + "") +

            "&IsDeleted=" + this.IsDeleted +

            "&SysRow=" + this.SysRowVersion + "" +

            ((string.IsNullOrEmpty(this.SysRef)) ? "&SysRef=" : "&SysRef=" + this.SysRef + "") +

            "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                .Replace("&", "")
            .Replace("&nbsp;", "");
        }


        #endregion
        #region Data Transfer Objects
        CmsClient _CmsClientCmsClientFK = null;
        #region Children

        #if REPEAT // built in CmsSite.Mapped.cs
        public virtual async Task<ICollection<CmsFile>> CmsFileCmsSiteFKs(string sqlFilter = "")
        {
            var tableChildren = new CmsFile();
            var data = DTO.CmsFile_X(sqlFilter + (sqlFilter.Length == 0 ? " WHERE " : " AND ") + tableChildren._TableName + ".CmsSiteFK=" + this.EntryID);
            return data.Count == 0 ? null : data;
        }
        public virtual async Task<ICollection<CmsHtml>> CmsHtmlCmsSiteFKs(string sqlFilter = "")
        {
            var tableChildren = new CmsHtml();
            var data = DTO.CmsHtml_X(sqlFilter + (sqlFilter.Length == 0 ? " WHERE " : " AND ") + tableChildren._TableName + ".CmsSiteFK=" + this.EntryID);
            return data.Count == 0 ? null : data;
        }
        public virtual async Task<ICollection<CmsValue>> CmsValueCmsSiteFKs(string sqlFilter = "")
        {
            var tableChildren = new CmsValue();
            var data = DTO.CmsValue_X(sqlFilter + (sqlFilter.Length == 0 ? " WHERE " : " AND ") + tableChildren._TableName + ".CmsSiteFK=" + this.EntryID);
            return data.Count == 0 ? null : data;
        }
        #endif

        #endregion
        #region Parents

        [ForeignKey("CmsClientFK")]
        [InverseProperty("CmsSiteCmsClientFKs")]
        public virtual CmsClient CmsClientCmsClientFK
        {
            get
            {
                var obj = this;
                if (obj.CmsClientFK < 1)
                    return null;
                bool parentExist = _CmsClientCmsClientFK != null;
                _CmsClientCmsClientFK = parentExist ? _CmsClientCmsClientFK : (DTO.CmsClient_X("SELECT * FROM tbCmsClient WHERE EntryID = " + obj.CmsClientFK).FirstOrDefault());
                return _CmsClientCmsClientFK;
            }
        }

        #endregion
        #endregion
        #endregion

        #region Screen Utilities (do not modify)
        #region SP
        public static string SysDataSP { private get; set; } = "SET @Offset = 0; SET @NextNumber = 1; SET @Limit = 25;  " +
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE CmsSite.IsDeleted = 0 AND (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   )" +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* ACTION */;"+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE CmsSite.EntryID = @ValInt1; " +

"/* FIRST */;"+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* LAST */;"+
"SET @Offset = @Offset + @Limit; SET @Limit = @Offset + 1;  " +
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* PREVIOUS */; "+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* NEXT */; "+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +
";";

        // FILTER:USER
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + CmsSite.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@Offset=" + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
            ",@Limit=" + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // FILTER:USER
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + CmsSite.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@ValInt1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // FILTER:USER
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + CmsSite.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@LastID=1,@ValInt1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // FILTER:USER
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + CmsSite.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@PreviousID=1,@CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // FILTER:USER
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + CmsSite.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@NextID=1,@CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #endregion
    }

    // Advance Search
	/// <summary>
    /// Webite relating to the client's content management system.
    /// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CmsSite_Search
    { // TABLE:tbCmsSite
        public CmsSite_Search()
        {
        }
        #region Screen Utilities (do not modify)
        #region SP
        public string SysDataSP { private get; set; } = "SET @Offset = 0; SET @NextNumber = 1; SET @Limit = 25;  " +
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE CmsSite.IsDeleted = 0 AND (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   )" +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* ACTION */;"+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE CmsSite.EntryID = @ValInt1; " +

"/* FIRST */;"+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* LAST */;"+
"SET @Offset = @Offset + @Limit; SET @Limit = @Offset + 1;  " +
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* PREVIOUS */; "+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* NEXT */; "+
"SELECT CmsSite.* " +
"  FROM dbo.tbCmsSite " +
"        -- INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsSite.CmsFileFK " +
"        -- INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsSite.StkItemFK " +
" WHERE (1=1 " +
"        -- FILTER-KEYWORDS " +
"        OR tbCmsSite.SiteName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsSite.RootUrl LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +
";";
        // FILTER:USER
        public string Search()
        { var fltr = 
            "EXEC " + this.SysDataSP + 
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ((this.EntryID_1 == null) ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(),true) + "") + 
            ((this.EntryID_2 == null) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(),true) + "") + 
            ((this.CmsClientFK_1 == null) ? "" : ",@CmsClientFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.CmsClientFK_1.ToString(),true) + "") + 
            ((this.CmsClientFK_2 == null) ? "" : ",@CmsClientFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.CmsClientFK_2.ToString(),true) + "") + 
            ((this.SiteName_1 == null) ? "" : ",@SiteName_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.SiteName_1,false) + "") + 
            ((this.RootUrl_1 == null) ? "" : ",@RootUrl_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.RootUrl_1,false) + "");
            return fltr;
        }
        #endregion
		#region Columns
		#if REPEAT // built in CmsSite_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? CmsClientFK_1 { get; set; } // FKs garvalia EntryID
		public int? CmsClientFK_2 { get; set; } // FKs garvalia EntryID
		public string SiteName_1 { get; set; }
		public string RootUrl_1 { get; set; }
		#endif

		#endregion

		#endregion

    }
}
