using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CmsFile_Search
    {
        #if REPEAT // built in CmsFile.Mapped.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public int? CmsSiteFK_1 { get; set; }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public int? CmsSiteFK_2 { get; set; }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public string Filename_1 { get; set; }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public string PageUrl_1 { get; set; }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public string Notes_1 { get; set; }
        #endif

        private String _SysDataSP = Config.SysDataSP;
        
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return "CALL " + SysDataSP 
            + "("
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ","
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + ","

            + (EntryID_1 != null ? " AND a.[EntryID] >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2 != null ? " AND a.[EntryID] <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")

            + (CmsSiteFK_1 != null ? " AND a.[CmsSiteFK] >= " + MyCode.Utils.valNull(CmsSiteFK_1.ToString(), true) : "")
            + (CmsSiteFK_2 != null ? " AND a.[CmsSiteFK] <= " + MyCode.Utils.valNull(CmsSiteFK_2.ToString(), true) : "")

            + (Filename_1 != null ? " AND b.[Filename] LIKE " + MyCode.Utils.valNull(Filename_1, false) : "")
            + (PageUrl_1 != null ? " AND b.[PageUrl] LIKE " + MyCode.Utils.valNull(PageUrl_1, false) : "")

            + (Notes_1 != null ? " AND a.[Notes] LIKE " + MyCode.Utils.valNull(Notes_1, false) : "")
            + ")";
        }

    }


    // POCO Classes

    #region CmsHtml POCO
    [Table("tbCmsHtml", Schema = "dbo")]
    public class CmsHtml
    {
        #region Model
        public Int32 EntryID { get; set; }
        public String HtmlName { get; set; }
        public Int32? CmsFileFK { get; set; }
        public Int32? CmsSiteFK { get; set; }
        public Int32? CmsClientFK { get; set; }
        public Int32? ParentFK { get; set; }
        public String HtmlContent { get; set; }
        public String Notes { get; set; }
        public Int32? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Int32? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Boolean IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        public String SysRef { get; set; }
        public DateTime? StartDisplay { get; set; }
        public DateTime? StopDisplay { get; set; }
        private CmsFile _CmsFileCmsFileFK;
        private CmsSite _CmsSiteCmsSiteFK;
        private CmsClient _CmsClientCmsClientFK;
        private CmsHtml _CmsHtmlParentFK;

        #endregion

        public CmsHtml() { }

        public string _ModelName
        {
          get { return "CmsHtml"; }
        }

        public string _TableName
        {
          get { return "tbCmsHtml"; }
        }

        public string _SelectSQL
        {
          get { return "SELECT [EntryID],[HtmlName],[CmsFileFK],[CmsSiteFK],[CmsClientFK],[ParentFK],[HtmlContent],[Notes],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],[StartDisplay],[StopDisplay] FROM dbo.tbCmsHtml"; }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters()
                .Replace("{", "[")
                .Replace("}", "]")
                .Replace("/&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("{", "[")
                .Replace("}", "]")
                .Replace("\"{[", "[{")
                .Replace("]}\"", "}]")
                .Replace("\"[{", "[{")
            ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
            "/&"
            + (EntryID >= 1 ? "EntryID/=/" + EntryID.ToString() + "/&/" : "EntryID/=//&/")
            + (string.IsNullOrEmpty(HtmlName) ? "HtmlName/=//&/" : "HtmlName/=/" + HtmlName + "/&/")
            + (CmsFileFK == null ? "" : !withParents ? "CmsFileFK/=/" + CmsFileFK.ToString() + "/&/" : "CmsFileCmsFileFK/=/{" + CmsFileCmsFileFK.ToStringUrlParameters(withParents) + "}/&/")
            + (CmsSiteFK == null ? "" : !withParents ? "CmsSiteFK/=/" + CmsSiteFK.ToString() + "/&/" : "CmsSiteCmsSiteFK/=/{" + CmsSiteCmsSiteFK.ToStringUrlParameters(withParents) + "}/&/")
            + (CmsClientFK == null ? "" : !withParents ? "CmsClientFK/=/" + CmsClientFK.ToString() + "/&/" : "CmsClientCmsClientFK/=/{" + CmsClientCmsClientFK.ToStringUrlParameters(withParents) + "}/&/")
            + (ParentFK == null ? "" : !withParents ? "ParentFK/=/" + ParentFK.ToString() + "/&/" : "CmsHtmlParentFK/=/{" + CmsHtmlParentFK.ToStringUrlParameters(withParents) + "}/&/")
            + (string.IsNullOrEmpty(HtmlContent) ? "HtmlContent/=//&/" : "HtmlContent/=/" + HtmlContent + "/&/")
            + (string.IsNullOrEmpty(Notes) ? "Notes/=//&/" : "Notes/=/" + Notes + "/&/")
            + (CreatedBy == null ? "CreatedBy/=//&/" : "CreatedBy/=/" + CreatedBy.ToString() + "/&/")
            + (CreatedOn == null ? "CreatedOn/=//&/" : "CreatedOn/=/" + CreatedOn.Value.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + "/&/")
            + (UpdatedBy == null ? "UpdatedBy/=//&/" : "UpdatedBy/=/" + UpdatedBy.ToString() + "/&/")
            + (UpdatedOn == null ? "UpdatedOn/=//&/" : "UpdatedOn/=/" + UpdatedOn.Value.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + "/&/")
            + "IsDeleted/=/" + IsDeleted.ToString() + "/&/"
            + "SysRowVersion/=/" + SysRowVersion.ToString() + "/&/"
            + (string.IsNullOrEmpty(SysRef) ? "SysRef/=//&/" : "SysRef/=/" + SysRef + "/&/")
            + (StartDisplay == null ? "StartDisplay/=//&/" : "StartDisplay/=/" + StartDisplay.Value.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + "/&/")
            + (StopDisplay == null ? "StopDisplay/=//&/" : "StopDisplay/=/" + StopDisplay.Value.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + "/&/")
            + "/&";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
                .Replace("/&", "")
                .Replace("{", "")
                .Replace("}", "");
        }



        /// <summary>
        /// Method to return all foreign key 'CmsHtmlParentFKs' for ParentFK
        /// </summary>
        public async virtual 
        System.Threading.Tasks.Task<ICollection<CmsHtml>> CmsHtmlParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
              var childResult = new List<CmsHtml>();
              var top = 7;
              var skip = 0;

              // use api to retrieve 'CmsHtmlParentFK'
              var ret = DTO.CmsHtml_X("SELECT * FROM tbCmsHtml a WHERE a.[ParentFK] = " + EntryID + " " 
                  + (string.IsNullOrEmpty(sqlFilter) ? " " : " AND " + sqlFilter) 
                  + " ORDER BY a.[ParentFK]  OFFSET " + skip + " ROWS FETCH NEXT " + top + " ROWS ONLY ");

              foreach (CmsHtml item in ret)
              {
                childResult.Add(item);
              }

              // return List
              return childResult;
        }

        /// <summary>
        /// CmsFile table 'CmsHtml' via CmsFileFK
        /// </summary>
        [ForeignKey("CmsFileFK")]
        [InverseProperty("CmsHtmlCmsFileFKs")]
        public virtual CmsFile CmsFileCmsFileFK
        {
            get 
            {
                if (CmsFileFK == null)
                    return null;
                if (_CmsFileCmsFileFK == null)
                    _CmsFileCmsFileFK = DTO.CmsFile_X("SELECT * FROM tbCmsFile WHERE EntryID = " + CmsFileFK).FirstOrDefault();

            return _CmsFileCmsFileFK;
            }
        }

        /// <summary>
        /// CmsSite table 'CmsHtml' via CmsSiteFK
        /// </summary>
        [ForeignKey("CmsSiteFK")]
        [InverseProperty("CmsHtmlCmsSiteFKs")]
        public virtual CmsSite CmsSiteCmsSiteFK
        {
            get 
            {
                if (CmsSiteFK == null)
                    return null;
                if (_CmsSiteCmsSiteFK == null)
                    _CmsSiteCmsSiteFK = DTO.CmsSite_X("SELECT * FROM tbCmsSite WHERE EntryID = " + CmsSiteFK).FirstOrDefault();

            return _CmsSiteCmsSiteFK;
            }
        }

        /// <summary>
        /// CmsClient table 'CmsHtml' via CmsClientFK
        /// </summary>
        [ForeignKey("CmsClientFK")]
        [InverseProperty("CmsHtmlCmsClientFKs")]
        public virtual CmsClient CmsClientCmsClientFK
        {
            get 
            {
                if (CmsClientFK == null)
                    return null;
                if (_CmsClientCmsClientFK == null)
                    _CmsClientCmsClientFK = DTO.CmsClient_X("SELECT * FROM tbCmsClient WHERE EntryID = " + CmsClientFK).FirstOrDefault();

            return _CmsClientCmsClientFK;
            }
        }

        /// <summary>
        /// CmsHtml table 'CmsHtml' via ParentFK
        /// </summary>
        [ForeignKey("ParentFK")]
        [InverseProperty("CmsHtmlParentFKs")]
        public virtual CmsHtml CmsHtmlParentFK
        {
            get 
            {
                if (ParentFK == null)
                    return null;
                if (_CmsHtmlParentFK == null)
                    _CmsHtmlParentFK = DTO.CmsHtml_X("SELECT * FROM tbCmsHtml WHERE EntryID = " + ParentFK).FirstOrDefault();

            return _CmsHtmlParentFK;
            }
        }

        private static String _SysDataSP = Config.SysDataSP;
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "CALL " + SysDataSP
            + "("
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ","
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + ","
            + MyCode.Utils.valNull(search)
            + ","
            + pageNo.ToString(CultureInfo.InvariantCulture)
            + ","
            + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "CALL " + SysDataSP
            + "("
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ","
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + ","
            + MyCode.Utils.valNull(search)
            + ",-1," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowLast(int id, string search = "")
        {
            return "CALL " + SysDataSP
            + "("
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ","
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + ","
            + MyCode.Utils.valNull(search)
            + ",-2," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "CALL " + SysDataSP
            + "("
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ","
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + ","
            + MyCode.Utils.valNull(search)
            + ",-3," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public static string RowNext(int id, string search = "")
        {
            return "CALL " + SysDataSP
            + "("
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ","
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + ","
            + MyCode.Utils.valNull(search)
            + ",-4," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }



    }

    #endregion

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CmsHtml_Search
    {
        #if REPEAT // built in CmsHtml_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public String HtmlName_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? CmsFileFK_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? CmsFileFK_2 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? CmsSiteFK_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? CmsSiteFK_2 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? CmsClientFK_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? CmsClientFK_2 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? ParentFK_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public int? ParentFK_2 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public DateTime? StartDisplay_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public DateTime? StartDisplay_2 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public DateTime? StopDisplay_1 { get; set; }
        #endif

        #if REPEAT // built in CmsHtml_Search.cs
        public DateTime? StopDisplay_2 { get; set; }
        #endif

        private String _SysDataSP = Config.SysDataSP;
        
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            return "CALL " + SysDataSP 
            + "("
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ","
            + MyCode.Utils.GetSessionValue(Sessions.SessionID)
            + ","

            + (EntryID_1 != null ? " AND a.[EntryID] >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2 != null ? " AND a.[EntryID] <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")

            + (HtmlName_1 != null ? " AND a.[HtmlName] LIKE " + MyCode.Utils.valNull(HtmlName_1, false) : "")

            + (CmsFileFK_1 != null ? " AND a.[CmsFileFK] >= " + MyCode.Utils.valNull(CmsFileFK_1.ToString(), true) : "")
            + (CmsFileFK_2 != null ? " AND a.[CmsFileFK] <= " + MyCode.Utils.valNull(CmsFileFK_2.ToString(), true) : "")

            + (CmsSiteFK_1 != null ? " AND a.[CmsSiteFK] >= " + MyCode.Utils.valNull(CmsSiteFK_1.ToString(), true) : "")
            + (CmsSiteFK_2 != null ? " AND a.[CmsSiteFK] <= " + MyCode.Utils.valNull(CmsSiteFK_2.ToString(), true) : "")

            + (CmsClientFK_1 != null ? " AND a.[CmsClientFK] >= " + MyCode.Utils.valNull(CmsClientFK_1.ToString(), true) : "")
            + (CmsClientFK_2 != null ? " AND a.[CmsClientFK] <= " + MyCode.Utils.valNull(CmsClientFK_2.ToString(), true) : "")

            + (ParentFK_1 != null ? " AND a.[ParentFK] >= " + MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "")
            + (ParentFK_2 != null ? " AND a.[ParentFK] <= " + MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")

            + (Notes_1 != null ? " AND a.[Notes] LIKE " + MyCode.Utils.valNull(Notes_1, false) : "")

            + (StartDisplay_1 != null ? " AND a.[StartDisplay] >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDisplay_1)) : "")
            + (StartDisplay_2 != null ? " AND a.[StartDisplay] <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDisplay_2)) : "")

            + (StopDisplay_1 != null ? " AND a.[StopDisplay] >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDisplay_1)) : "")
            + (StopDisplay_2 != null ? " AND a.[StopDisplay] <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDisplay_2)) : "")
            + ")";
        }

    }


}
