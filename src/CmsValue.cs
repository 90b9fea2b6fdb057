/*
 * Maps one row of tbCmsValue, a named piece of content that may hang off a file, a site and a
 * client, and turns it into URL-style, JSON-like and SQL-command text. ToStringUrlParameters
 * builds the key=value chain that ToString, ToStringJson and ToStringUrl rewrite, and when asked
 * it nests each parent's own chain by calling the lazy parent properties. Those properties and the
 * child lookup load rows through DTO with SQL built from the key values. The static SysDataSP
 * script, shared by every instance, is wrapped by ALL and the Row* helpers into an EXEC string
 * whose parameters come from session values and the caller.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The strings and numbers that the application uses to populate the final document.
    /// </summary>
	[Table("tbCmsValue", Schema = "dbo")]
    public partial class CmsValue // TABLE:tbCmsValue
    {
        #region Columns

        #region Content Management
        /// <summary>
        /// An EntryID below 1 is taken as not yet saved and is left out of ToStringUrlParameters
        /// entirely.
        /// </summary>
        public int EntryID { get; set; } // garvalia PK
		public string ValueName { get; set; }
		/// <summary>
		/// The three nullable keys are optional links; a null key drops its pair from the URL text
		/// and makes the matching parent property return null without a query.
		/// </summary>
		public int? CmsFileFK { get; set; }
		public int? CmsSiteFK { get; set; }
		public int? CmsClientFK { get; set; }
		public string ValueContent { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// StartDisplay and StopDisplay are only stored and serialised here; no code in this class
		/// compares them with the current time.
		/// </summary>
		public DateTime? StartDisplay { get; set; }
		public DateTime? StopDisplay { get; set; }
		
        #endregion

        #endregion

        #region Contructors

        public CmsValue()
        {
        }
        #endregion

        #region Properties
        #region Models
        public string _ModelName
        {
            get { return "CmsValue"; }
        }
        /// <summary>
        /// Other classes' child lookups read _TableName to qualify the foreign key column, as
        /// CmsSite.CmsValueCmsSiteFKs builds "tbCmsValue.CmsSiteFK=" from it.
        /// </summary>
        public string _TableName
        {
            get { return "tbCmsValue"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM tbCmsValue"; }
        }
        public override string ToString()
        {
            // Backslashes are doubled and commas dropped so the text can sit inside a delimited or
            // quoted context; ValueName, ValueContent and Notes are already percent-escaped by
            // Uri.EscapeDataString.
            return this.ToStringUrlParameters(false).Replace("\\", "\\\\").Replace(",", "").Replace("&nbsp;", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The first three replacements turn "&EntryID=5&IsDeleted=False" into
            // `","EntryID":"5","IsDeleted":"False`; no braces are added, and with the default
            // withParents true every set key pulls in its parent's chain.
            return this.ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace(",", "").Replace("&", @""",""").Replace("=", @""":""").Replace(@""":""" + @""",""", @""":""");
        }

        /// <summary>
        /// Pairs always appear in a fixed order, and empty text or null values still emit
        /// "&amp;Name=" so the field list stays stable; only EntryID and the three keys are omitted
        /// when unset.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +

            // SKIP ESCAPING PK
            ((this.EntryID < 1) ? "" : "&EntryID=" + this.EntryID + "") +

            ((string.IsNullOrEmpty(this.ValueName)) ? "&ValueName=" : "&ValueName=" + Uri.EscapeDataString(this.ValueName) + "") +

            // SKIP ESCAPING FKs
            ((!this.CmsFileFK.HasValue) ? "" : (withParents ? "&CmsFileCmsFileFK.[" + this.CmsFileCmsFileFK.ToStringUrlParameters(withParents) + "]" : "&CmsFileFK=" + this.CmsFileFK + "")) +
            ((!this.CmsSiteFK.HasValue) ? "" : (withParents ? "&CmsSiteCmsSiteFK.[" + this.CmsSiteCmsSiteFK.ToStringUrlParameters(withParents) + "]" : "&CmsSiteFK=" + this.CmsSiteFK + "")) +
            ((!this.CmsClientFK.HasValue) ? "" : (withParents ? "&CmsClientCmsClientFK.[" + this.CmsClientCmsClientFK.ToStringUrlParameters(withParents) + "]" : "&CmsClientFK=" + this.CmsClientFK + "")) +
            
            ((string.IsNullOrEmpty(this.ValueContent)) ? "&ValueContent=" : "&ValueContent=" + Uri.EscapeDataString(this.ValueContent) + "") +

            ((string.IsNullOrEmpty(this.Notes)) ? "&Notes=" : "&Notes=" + Uri.EscapeDataString(this.Notes) + "") +

            ((!this.CreatedBy.HasValue) ? "&CreatedBy=" : "&CreatedBy=" + this.CreatedBy + "") +

            ((!this.CreatedOn.HasValue) ? "&CreatedOn=" : "&CreatedOn=" + this.CreatedOn + "") +

            ((!this.UpdatedBy.HasValue) ? "&UpdatedBy=" : "&UpdatedBy=" + this.UpdatedBy + "") +

            ((!this.UpdatedOn.HasValue) ? "&UpdatedOn=" : "&UpdatedOn=" + this.UpdatedOn + "") +

            "&IsDeleted=" + this.IsDeleted +

            "&SysRow=" + this.SysRowVersion + "" +

            ((string.IsNullOrEmpty(this.SysRef)) ? "&SysRef=" : "&SysRef=" + this.SysRef + "") +

            ((!this.StartDisplay.HasValue) ? "&StartDisplay=" : "&StartDisplay=" + this.StartDisplay + "") +

            ((!this.StopDisplay.HasValue) ? "&StopDisplay=" : "&StopDisplay=" + this.StopDisplay + "") +

            "";
        }
        /// <summary>
        /// Every ampersand is removed first, so "&amp;EntryID=5&amp;IsDeleted=False" becomes
        /// "EntryID=5IsDeleted=False".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                .Replace("&", "")
            .Replace("&nbsp;", "");
        }


        #endregion
        #region Data Transfer Objects
        /// <summary>
        /// Backing caches for the parent properties; each starts null and is filled on first read.
        /// </summary>
        CmsFile _CmsFileCmsFileFK = null;
        CmsSite _CmsSiteCmsSiteFK = null;
        CmsClient _CmsClientCmsClientFK = null;
        #region Children

        /// <summary>
        /// Marked async but awaits nothing, so the query runs synchronously on the calling thread
        /// and the task is already complete when returned.
        /// </summary>
        public virtual async Task<ICollection<CmsValueAttachment>> CmsValueAttachmentCmsValueFKs(string sqlFilter = "")
        {
            var tableChildren = new CmsValueAttachment();
            // With an empty sqlFilter the text passed is " WHERE <child table>.CmsValueFK=7" for
            // EntryID 7; a non-empty filter gets " AND ..." appended instead, so it must already
            // end in a WHERE clause.
            var data = DTO.CmsValueAttachment_X(sqlFilter + (sqlFilter.Length == 0 ? " WHERE " : " AND ") + tableChildren._TableName + ".CmsValueFK=" + this.EntryID);
            // No matching rows yields null rather than an empty collection, so callers must test
            // for null before enumerating.
            return data.Count == 0 ? null : data;
        }

        #endregion
        #region Parents

        [ForeignKey("CmsFileFK")]
        [InverseProperty("CmsValueCmsFileFKs")]
        public virtual CmsFile CmsFileCmsFileFK
        {
            get
            {
                var obj = this;
                // A null key short-circuits before any query or cache check.
                if (obj.CmsFileFK == null)
                    return null;
                bool parentExist = _CmsFileCmsFileFK != null;
                // Once a parent is cached it is returned as is, even if CmsFileFK is changed
                // afterwards; if no row is found, null is stored and the next read queries again.
                _CmsFileCmsFileFK = parentExist ? _CmsFileCmsFileFK : (DTO.CmsFile_X("SELECT * FROM tbCmsFile WHERE EntryID = " + obj.CmsFileFK).FirstOrDefault());
                return _CmsFileCmsFileFK;
            }
        }
        [ForeignKey("CmsSiteFK")]
        [InverseProperty("CmsValueCmsSiteFKs")]
        public virtual CmsSite CmsSiteCmsSiteFK
        {
            get
            {
                var obj = this;
                if (obj.CmsSiteFK == null)
                    return null;
                bool parentExist = _CmsSiteCmsSiteFK != null;
                // Same lazy load as the file parent, against tbCmsSite by EntryID.
                _CmsSiteCmsSiteFK = parentExist ? _CmsSiteCmsSiteFK : (DTO.CmsSite_X("SELECT * FROM tbCmsSite WHERE EntryID = " + obj.CmsSiteFK).FirstOrDefault());
                return _CmsSiteCmsSiteFK;
            }
        }
        [ForeignKey("CmsClientFK")]
        [InverseProperty("CmsValueCmsClientFKs")]
        public virtual CmsClient CmsClientCmsClientFK
        {
            get
            {
                var obj = this;
                if (obj.CmsClientFK == null)
                    return null;
                bool parentExist = _CmsClientCmsClientFK != null;
                // Same lazy load as the file parent, against tbCmsClient by EntryID.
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
"SELECT tbCmsValue.* " +
"  FROM dbo.tbCmsValue " +
"        /* INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsValue.CmsFileFK */ " +
"        /* INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsValue.StkItemFK */ " +
" WHERE tbCmsValue.IsDeleted = 0 AND (ISNULL(@Keywords, '') = '' " +
"        /* FILTER-KEYWORDS */ " +
"        OR tbCmsValue.ValueName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.ValueContent LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.Notes LIKE '%' + @Keywords + '%' " +
"   )" +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* ACTION */;"+
"SELECT tbCmsValue.* " +
"  FROM dbo.tbCmsValue " +
"        /* INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsValue.CmsFileFK */ " +
"        /* INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsValue.StkItemFK */ " +
" WHERE tbCmsValue.EntryID = @ValInt1; " +

"/* FIRST */;"+
"SELECT tbCmsValue.* " +
"  FROM dbo.tbCmsValue " +
"        /* INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsValue.CmsFileFK */ " +
"        /* INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsValue.StkItemFK */ " +
" WHERE (ISNULL(@Keywords, '') = '' " +
"        /* FILTER-KEYWORDS */ " +
"        OR tbCmsValue.ValueName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.ValueContent LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.Notes LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* LAST */;"+
"SET @Offset = @Offset + @Limit; SET @Limit = @Offset + 1;  " +
"SELECT tbCmsValue.* " +
"  FROM dbo.tbCmsValue " +
"        /* INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsValue.CmsFileFK */ " +
"        /* INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsValue.StkItemFK */ " +
" WHERE (ISNULL(@Keywords, '') = '' " +
"        /* FILTER-KEYWORDS */ " +
"        OR tbCmsValue.ValueName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.ValueContent LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.Notes LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* PREVIOUS */; "+
"SELECT tbCmsValue.* " +
"  FROM dbo.tbCmsValue " +
"        /* INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsValue.CmsFileFK */ " +
"        /* INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsValue.StkItemFK */ " +
" WHERE (ISNULL(@Keywords, '') = '' " +
"        /* FILTER-KEYWORDS */ " +
"        OR tbCmsValue.ValueName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.ValueContent LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.Notes LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +

"/* NEXT */; "+
"SELECT tbCmsValue.* " +
"  FROM dbo.tbCmsValue " +
"        /* INNER JOIN dbo.tbCmsFile ON tbCmsFile.EntryID = tbCmsValue.CmsFileFK */ " +
"        /* INNER JOIN dbo.tbStkItem ON tbStkItem.EntryID = tbCmsValue.StkItemFK */ " +
" WHERE (ISNULL(@Keywords, '') = '' " +
"        /* FILTER-KEYWORDS */ " +
"        OR tbCmsValue.ValueName LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.ValueContent LIKE '%' + @Keywords + '%' " +
"        OR tbCmsValue.Notes LIKE '%' + @Keywords + '%' " +
"   ) " +
" ORDER BY EntryID OFFSET @Offset ROWS FETCH NEXT @Limit ROWS ONLY " +
";";

        // FILTER:USER
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // @Offset receives pageNo as given, so pageNo 3 sends @Offset=3; numbers use the
            // invariant culture so no group separators appear, while the user id is appended as
            // returned by GetSessionValue.
            return "EXEC " + CmsValue.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@Offset=" + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
            ",@Limit=" + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // FILTER:USER
        public static string RowFirst(int id, string search = "")
        {
            // Sends the row id as @ValInt1, the parameter the ACTION section compares with
            // EntryID.
            return "EXEC " + CmsValue.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@ValInt1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // FILTER:USER
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only by adding @LastID=1; the LAST section shifts paging, so
            // Offset 0 and Limit 25 become Offset 25 and Limit 26.
            return "EXEC " + CmsValue.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@LastID=1,@ValInt1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // FILTER:USER
        public static string RowPrevious(int id, string search = "")
        {
            // Passes the id as @CurrentID with @PreviousID=1 as a flag rather than @ValInt1.
            return "EXEC " + CmsValue.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@PreviousID=1,@CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // FILTER:USER
        public static string RowNext(int id, string search = "")
        {
            // Mirrors RowPrevious with @NextID=1 as the flag.
            return "EXEC " + CmsValue.SysDataSP +
            " @EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
            ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" +
            ",@Keywords=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" +
            ",@NextID=1,@CurrentID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #endregion
        /// <summary>
        /// These columns are not written by ToStringUrlParameters, so they never appear in
        /// ToString, ToStringJson or ToStringUrl output.
        /// </summary>
        public int? CmsHtmlFK { get; set; }
        public int? CmsValueTypeFK { get; set; }
        public int? ParentFK { get; set; }
        public int Priority { get; set; }
        /// <summary>
        /// A char defaults to '\0' on a new instance, and Priority to 0.
        /// </summary>
        public char Text1 { get; set; }
        public string Title { get; set; }
        public string CustomType { get; set; }
    }
}
