using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CmsFile.Mapped.cs
    [Table(@"tbCmsFile", Schema = @"dbo")]
    #endif
    public partial class CmsFile
    {
        //############ multiview Stuff ############
        public String _ModelName {
            get { return @"CmsFile"; }
        }
        public String _TableName {
            get { return @"dbo.tbCmsFile"; }
        }
        public String _SelectSQL {
            get { return @"SELECT * FROM [dbo].[fnCmsFile](@UserEntryID, @SessionID)"; }
        }

        #if REPEAT // built in CmsFile.Mapped.cs
        public override String ToString() {
            return ToStringUrlParameters().Replace("'NULL'", "NULL").Replace("ID: ", "?ID=").Replace("'", "");
        }
        public String ToStringJson(Boolean withParents = true) {
            return ToStringUrlParameters(withParents).Replace("'NULL'", "NULL").Replace("ID: ", "?ID=").Replace("\\\"", "&quot;").Replace("\"", "\\\"").Replace("\'", "\"");
        }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return ""
                + "?ID=" + (this.EntryID < 1 ? "NULL" : "" + this.EntryID + "'")
                + ((this.CmsSiteFK>=1) ? (!withParents ? "&CmsSiteFK='" + this.CmsSiteFK + "'" : "&CmsSiteCmsSiteFK=" + this.CmsSiteCmsSiteFK.ToStringUrlParameters(withParents) + "&") : "")
                + ((String.IsNullOrEmpty(this.Filename)) ? "" : ("&Filename='"+this.Filename+"'"))
                + ((String.IsNullOrEmpty(this.PageUrl)) ? "&PageUrl='NULL'" : ("&PageUrl='"+this.PageUrl+"'"))
                + ((String.IsNullOrEmpty(this.FileContent)) ? "&FileContent='NULL'" : ("&FileContent='"+this.FileContent+"'"))
                + ((String.IsNullOrEmpty(this.Notes)) ? "&Notes='NULL'" : ("&Notes='"+this.Notes+"'"))
+ ((!this.CreatedBy.HasValue) ? "&CreatedBy='NULL'" : ("&CreatedBy='" + this.CreatedBy + "'"))
+ ((!this.CreatedOn.HasValue) ? "&CreatedOn='NULL'" : ("&CreatedOn='" + this.CreatedOn + "'"))
+ ((!this.UpdatedBy.HasValue) ? "&UpdatedBy='NULL'" : ("&UpdatedBy='" + this.UpdatedBy + "'"))
+ ((!this.UpdatedOn.HasValue) ? "&UpdatedOn='NULL'" : ("&UpdatedOn='" + this.UpdatedOn + "'"))
                + "&IsDeleted='" + this.IsDeleted + "'"
                + "&SysRowVersion='" + this.SysRowVersion + "'"
                + ((String.IsNullOrEmpty(this.SysRef) ? "" : ("&SysRef='" + this.SysRef + "'")))
                + "&_SearchOr=";
        }
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public String ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?ID=", "").Replace("&_SearchOr=", "").Replace("'", "");
        }
        #endif

        #region Navigation property / Foreign Key Helpers

        // Init
        private CmsSite __CmsSiteCmsSiteFK;
        // GET
        #if REPEAT // built in CmsFile.Mapped.cs
        [ForeignKey("CmsSiteFK")]
        [InverseProperty("CmsFileCmsSiteFKs")]
        public virtual CmsSite CmsSiteCmsSiteFK
        {
            get { return (CmsSiteFK >= 1) ? (__CmsSiteCmsSiteFK ?? (__CmsSiteCmsSiteFK = DTO.CmsSite_X("SELECT * FROM tbCmsSite WHERE EntryID = " + this.CmsSiteFK).FirstOrDefault())) : null; }
        }
        #endif

        // GET ALL
        #if REPEAT // built in CmsFile.Mapped.cs
        public virtual async Task<ICollection<CmsHtml>> CmsHtmlCmsFileFKs(String sqlFilter = "") {
            return await DTO.CmsHtml_XAsync(" WHERE (CmsFileFK = " + this.EntryID + ")" + sqlFilter);
        }
        #endif
        // GET ALL
        #if REPEAT // built in CmsFile.Mapped.cs
        public virtual async Task<ICollection<CmsValue>> CmsValueCmsFileFKs(String sqlFilter = "") {
            return await DTO.CmsValue_XAsync(" WHERE (CmsFileFK = " + this.EntryID + ")" + sqlFilter);
        }
        #endif

        #endregion

        #region Metods
        #if REPEAT // built in CmsFile.Mapped.cs
        public static String SysDataSP { private get; set; } = "dbo.spCmsFileLIVE";
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public static String ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
            + @",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in CmsFile.Mapped.cs
        public static String RowFirst(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        public static String RowLast(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@LastID=" + id.ToString(CultureInfo.InvariantCulture);
        public static String RowPrevious(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        public static String RowNext(Int32 id, String search = "")
            => @"EXEC " + SysDataSP
            + @" @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'"
            + @",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + @"'"
            + @",@Search=" + Utils.valNull(search)
            + @",@NextID=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #endregion
        public string CaseNumber { get; set; }
        public int? ClientCodeFK { get; set; }
        public DateTime? CloseDate { get; set; }
        public int? CourtFK { get; set; }
        public int? FeeSheetFK { get; set; }
        public int? FeeTypeFK { get; set; }
        public string FileNotes { get; set; }
        public DateTime? OpenDate { get; set; }
        public string Status { get; set; }
        public decimal? ConsultancyFeePercentage { get; set; }
        public decimal? LegalServiceFeePercentage { get; set; }
        public decimal? VatPercentage { get; set; }
    }
}
