using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Type of confidential report: Criminal, administrational, production etc.
    /// </summary>
    #if REPEAT // built in Security_Model.cs
    [Table(name: "tbTypeOfConfidentialReport", Schema = "dbo")]
    #endif
    public partial class TypeOfConfidentialReport
    {
        #if REPEAT // built in Security_Model.cs
        private static string SysDataSP = "spTypeOfConfidentialReport";
        #endif

        //Model
        public string _ModelName
        {
            get { return "TypeOfConfidentialReport"; }
        }
        public string _TableName
        {
            get { return "tbTypeOfConfidentialReport"; }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT tbTypeOfConfidentialReport.EntryID, tbTypeOfConfidentialReport.TypeOfConfidentialReportName, tbTypeOfConfidentialReport.CreatedBy, tbTypeOfConfidentialReport.CreatedOn, tbTypeOfConfidentialReport.UpdatedBy, tbTypeOfConfidentialReport.UpdatedOn, tbTypeOfConfidentialReport.IsDeleted, tbTypeOfConfidentialReport.SysRowVersion FROM tbTypeOfConfidentialReport";
            }
        }

        //Properties
        #if REPEAT // built in Security_Model.cs
        [Required()]
        public int EntryID { get; set; }
        [Nullable()]
        public string TypeOfConfidentialReportName { get; set; }
        [Nullable()]
        public int? CreatedBy { get; set; }
        [Nullable()]
        public DateTime? CreatedOn { get; set; }
        [Nullable()]
        public int? UpdatedBy { get; set; }
        [Nullable()]
        public DateTime? UpdatedOn { get; set; }
        [Required()]
        public bool IsDeleted { get; set; }
        [Required()]
        public long SysRowVersion { get; set; }
        #endif

        #region Serializer
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"&""", @"&").Replace(@"""""",@"")
                .Replace(@"""", ""); // Formatted as URL parameters(compact)
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"&""", @"&").Replace(@"""""", @"")
                .Replace(@":""", @""":").Replace(@"""{", @"{").Replace(@"}""", @"}"); // Formatted as Json
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
            "" + "&" + ((this.EntryID < 1)? @"EntryID=null" : @"EntryID="+this.EntryID + "" + "") +
        (string.IsNullOrEmpty(this.TypeOfConfidentialReportName) ? "&TypeOfConfidentialReportName=null" : "" + "&" + "TypeOfConfidentialReportName="+this.TypeOfConfidentialReportName + "" +"") +
        (!this.CreatedBy.HasValue ? "&CreatedBy=null" : "" + "&" + "CreatedBy="+this.CreatedBy + "" +"") +
        (!this.CreatedOn.HasValue ? "&CreatedOn=null" : "" + "&" + "CreatedOn="+this.CreatedOn + "" +"") +
        (!this.UpdatedBy.HasValue ? "&UpdatedBy=null" : "" + "&" + "UpdatedBy="+this.UpdatedBy + "" +"") +
        (!this.UpdatedOn.HasValue ? "&UpdatedOn=null" : "" + "&" + "UpdatedOn="+this.UpdatedOn + "" +"") +
        "" + "&" + "IsDeleted="+this.IsDeleted + "" +
        "" + "&" + "SysRowVersion="+this.SysRowVersion + "" +
        ""
        ;
        }

        #if REPEAT // built in Security_Model.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(@"&","").Replace(@"""",@"").Replace(@"""",@""); //For Urls
        }
        #endif
        #endregion

        #region Serialize all children subobjects
        /// <summary>
        /// Collection of confidential reports. Fields: ConfidentialReport.EntryID, ConfidentialReport.TypeOfConfidentialReportFK
        /// </summary>
        public virtual async Task<ICollection<ConfidentialReport>> ConfidentialReportTypeOfConfidentialReportFKs(string sqlFilter="") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            var rows = new List<ConfidentialReport>();  //Connect to Table fields
            rows.Add(null); //Add first empty row - none is selected
            rows.AddRange(
            (DTO.ConfidentialReport_X("SELECT * FROM tbConfidentialReport WHERE TypeOfConfidentialReportFK=" + this.EntryID + (sqlFilter=="" ? "" : " AND " + sqlFilter))).AsEnumerable()
            );
            return rows;
        }

        #endregion

        #region Queries
        //ALL (SEARCH)
        public static string ALL(string search="",int pageNo=1,int pageSize=25)
        {
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ALL'"
                + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW FIRST
        public static string RowFirst(int id, string search = "")
        {
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_FIRST'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW LAST
        public static string RowLast(int id, string search = "")
        {
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_LAST'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW PREVIOUS
        public static string RowPrevious(int id, string search = "")
        {
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_PREVIOUS'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        //ROW NEXT
        public static string RowNext(int id, string search = "")
        {
            return
                 "EXEC " + SysDataSP
                + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@sessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@searchQuery=" + Utils.valNull(search) + ""
                + ",@action='ROW_NEXT'"
                + ",@id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        #endregion //End queries
    } //EoF class
} //EoF namespace
