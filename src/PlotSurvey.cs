using System.Linq;
using System;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Globalization;

using System.Threading.Tasks;
using ErpWeb.Services.Models;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Data.Common;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PlotSurvey.Mapped.cs
    [Table("tbPlotSurvey", Schema = "dbo")]
    #endif
    public partial class PlotSurvey
    {
        #if REPEAT // built in PlotSurvey.Mapped.cs
        public string _ModelName { get { return "PlotSurvey";}}
        public string _TableName { get { return "tbPlotSurvey";}}
        public string _SelectSQL { get { return "SELECT * FROM [tbPlotSurvey] WHERE ";} }
        #endif

        public override string ToString()
                   {
                       return ToStringUrlParameters().Replace("&","|").Replace("=", ":").Replace("\"", "");
                   }
         
        public string ToStringJson(bool withParents=true)
         {
             return ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", ":").Replace("{", "[").Replace("}", "]").Replace("\"", "'");
         }
        
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "?" +
               "EntryID=" + ((this.EntryID < 1) ?  "0" : this.EntryID.ToString()) + "&" +
                  ((!PlotFK.HasValue) ?  "" : ((withParents) ? "PlotPlotFK=" + PlotPlotFK.ToStringUrlParameters(withParents) + "&" : "PlotFK=" + PlotFK.ToString() + "&")) +
		          "SurveyDate=" + SurveyDate.ToString() + "&" +
		          ((!LandSize.HasValue) ?  "LandSize=&" : "LandSize=" + LandSize.ToString() + "&") +
                  ((!LandSizeUnitFK.HasValue) ?  "" : ((withParents) ? "LandSizeUnitLandSizeUnitFK=" + LandSizeUnitLandSizeUnitFK.ToStringUrlParameters(withParents) + "&" : "LandSizeUnitFK=" + LandSizeUnitFK.ToString() + "&")) +
		          "IsGPSComplete=" + IsGPSComplete.ToString() + "&" +
		          ((!CreatedBy.HasValue) ?  "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
		          ((!CreatedOn.HasValue) ?  "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
		          ((!UpdatedBy.HasValue) ?  "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
		          ((!UpdatedOn.HasValue) ?  "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
		          "IsDeleted=" + IsDeleted.ToString() + "&" +
		          "SysRowVersion=" + SysRowVersion.ToString() + "&" +
		          ((String.IsNullOrEmpty(SysRef)) ?  "SysRef=&" : "SysRef=" + SysRef + "&") +
                  ""; 
        }	

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("\"", "");
        }

        #if REPEAT // built in PlotSurvey.Mapped.cs
        public async virtual Task<ICollection<LandSurveyors>> LandSurveyorsPlotSurveyFKs(string sqlFilter = "")
        {
            ICollection<LandSurveyors> list = await DTO.LandSurveyors_List("SELECT * FROM [tbLandSurveyors] WHERE PlotSurveyFK = " + this.EntryID + " " + sqlFilter + "");
            return list;
        }
        #endif

        #if REPEAT // built in PlotSurvey.Mapped.cs
        public async virtual Task<ICollection<PlotCoordinates>> PlotCoordinatesPlotSurveyFKs(string sqlFilter = "")
        {
            ICollection<PlotCoordinates> list = await DTO.PlotCoordinates_List("SELECT * FROM [tbPlotCoordinates] WHERE PlotSurveyFK = " + this.EntryID + " " + sqlFilter + "");
            return list;
        }
        #endif

        #if REPEAT // built in PlotSurvey.Mapped.cs
        public async virtual Task<ICollection<PlotSurveyAttachment>> PlotSurveyAttachmentPlotSurveyFKs(string sqlFilter = "")
        {
            ICollection<PlotSurveyAttachment> list = await DTO.PlotSurveyAttachment_List("SELECT * FROM [tbPlotSurveyAttachment] WHERE PlotSurveyFK = " + this.EntryID + " " + sqlFilter + "");
            return list;
        }
        #endif

        [InverseProperty("PlotSurveyPlotFKs"), ForeignKey("PlotFK")]
        public virtual Plot PlotPlotFK
        {
            get
            {
                if(PlotFK.HasValue)
                {
                if (lazyPlotPlotFK == null) {
                    lazyPlotPlotFK = (DTO.Plot_X("SELECT * FROM [tbPlot] WHERE EntryID = " + this.PlotFK).FirstOrDefault());
                }
                return lazyPlotPlotFK;
                }
                else {
                    return null;
                }
            }
        }
        
        private Plot lazyPlotPlotFK;
        [InverseProperty("PlotSurveyLandSizeUnitFKs"), ForeignKey("LandSizeUnitFK")]
        public virtual LandSizeUnit LandSizeUnitLandSizeUnitFK
        {
            get
            {
                if(LandSizeUnitFK.HasValue)
                {
                if (lazyLandSizeUnitLandSizeUnitFK == null) {
                    lazyLandSizeUnitLandSizeUnitFK = (DTO.LandSizeUnit_X("SELECT * FROM [tbLandSizeUnit] WHERE EntryID = " + this.LandSizeUnitFK).FirstOrDefault());
                }
                return lazyLandSizeUnitLandSizeUnitFK;
                }
                else {
                    return null;
                }
            }
        }
        
        private LandSizeUnit lazyLandSizeUnitLandSizeUnitFK;


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            string sql = "" +
            "exec dbo.tbPlotSurvey_ALL " + SysDataSP + ", " +
"@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
"@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
"@Search = " + MyCode.Utils.valNull(search) + ", " +
            "@PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) +  ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
            return sql;
        }
        public static string RowFirst(int id, string search = "") {
            string sql = "" +
            "exec dbo.tbPlotSurvey_ALL " + SysDataSP + ", " +
"@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
"@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
"@Search = " + MyCode.Utils.valNull(search) + ", " +
 "@EntryID = " + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowLast(int id, string search = "") {
            string sql = "" +
            "exec dbo.tbPlotSurvey_ALL " + SysDataSP + ", " +
"@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
"@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
"@Search = " + MyCode.Utils.valNull(search) + ", " +
 "@IDLast = " + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowPrevious(int id, string search = "")  {
            string sql = "" +
            "exec dbo.tbPlotSurvey_ALL " + SysDataSP + ", " +
"@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
"@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
"@Search = " + MyCode.Utils.valNull(search) + ", " +
 "@GotoDirection = 2, @IDCurrent = " + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

        public static string RowNext (int id, string search = "") {
            string sql = "" +
            "exec dbo.tbPlotSurvey_ALL " + SysDataSP + ", " +
"@UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
"@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
"@Search = " + MyCode.Utils.valNull(search) + ", " +
 "@GotoDirection = 3, @IDCurrent = " + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }

    }
}
