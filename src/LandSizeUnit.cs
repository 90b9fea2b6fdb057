using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Land Size Unit
    /// </summary>
    [Table("tbLandSizeUnit", Schema = "dbo")]
    public partial class LandSizeUnit
    {
        private static string _SysDataSP = @"spLandSizeUnit ";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private int _EntryID;
        /// <summary>
        /// Id
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get { return _EntryID; }
            set { this._EntryID = value; }
        }
        private string _LandSizeUnitName;
        /// <summary>
        /// Land Size Unit Name
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Land Size Unit Name")]
        [Required]
        public string LandSizeUnitName
        {
            get { return _LandSizeUnitName; }
            set { this._LandSizeUnitName = value; }
        }
        private Nullable<int> _CreatedBy;
        /// <summary>
        /// Created By
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy
        {
            get { return _CreatedBy; }
            set { this._CreatedBy = value; }
        }
        private Nullable<DateTime> _CreatedOn;
        /// <summary>
        /// Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> CreatedOn
        {
            get { return _CreatedOn; }
            set { this._CreatedOn = value; }
        }
        private Nullable<int> _UpdatedBy;
        /// <summary>
        /// Updated By
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy
        {
            get { return _UpdatedBy; }
            set { this._UpdatedBy = value; }
        }
        private Nullable<DateTime> _UpdatedOn;
        /// <summary>
        /// Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> UpdatedOn
        {
            get { return _UpdatedOn; }
            set { this._UpdatedOn = value; }
        }
        private bool _IsDeleted;
        /// <summary>
        /// Deleted?
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { this._IsDeleted = value; }
        }
        private long _SysRowVersion;
        /// <summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { this._SysRowVersion = value; }
        }


        /// <summary>
        /// Metadata about the model
        /// </summary> 
        /// <returns>String representation of this instance</returns>
        public string _ModelName
        {
            get
            {
                return "LandSizeUnit";
            }
        }

        /// <summary>
        /// Metadata about the table that the model represents 
        /// </summary> 
        /// <returns>String representation of this instance</returns>
        public string _TableName
        {
            get
            {
                return "tbLandSizeUnit";
            }
        }

        /// <summary>
        /// Similar to _TableName, but includes the schema 
        /// </summary> 
        /// <returns>String representation of this instance</returns>
        public string _SelectSQL
        {
            get
            {
                return "SELECT a.* FROM dbo.tbLandSizeUnit a";
            }
        }

        /// <summary>
        /// String representation of this instance 
        /// </summary> 
        /// <returns>String representation of this instance</returns>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", "&amp;").Replace("?", "").Replace("=", "");
        }

        /// <summary>
        /// Json string representation of this instance 
        /// </summary> 
        /// <returns>String representation of this instance</returns>
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("?", "").Replace("=", "").Replace("%2F", "/").Replace(".", "");
        }

        /// <summary>
        /// URL parameters representation of this instance 
        /// </summary> 
        /// <returns>String representation of this instance</returns>
        #if REPEAT // built in Model.t4d.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
        + ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (String.IsNullOrEmpty(LandSizeUnitName) ? "LandSizeUnitName=null&" : "LandSizeUnitName=" + LandSizeUnitName + "&")
                    + (CreatedBy == null ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                        + (CreatedOn == null ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                        + (UpdatedBy == null ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                        + (UpdatedOn == null ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                        + "IsDeleted=" + IsDeleted.ToString() + "&"
                        + "SysRowVersion=" + SysRowVersion.ToString() + "&";
        }
        #endif

        /// <summary>
        /// URL encoded parameters representation of this instance 
        /// </summary> 
        /// <returns>String representation of this instance</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&amp;", "").Replace("&", "");
        }

        public virtual async Task<ICollection<PlotSurvey>> PlotSurveyLandSizeUnitFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " and " + sqlFilter;
            }

            List<PlotSurvey> PlotSurveyList = await DTO.PlotSurvey(
                                    "[$Filter_PlotSurvey$] where ([$Where$]) and LandSizeUnitFK = " + EntryID + sqlFilter + " ");
            return PlotSurveyList;
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Select   %Y (none%) " + SysDataSP + Sessions.UserEntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID) + "%Y (none%) and   %Y (none%) " + Sessions.SessionID + "=" + Utils.GetSessionValue(Sessions.SessionID) + "%Y (none%) " + "," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Select   %Y (none%) " + SysDataSP + Sessions.UserEntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID) + "%Y (none%) and   %Y (none%) " + Sessions.SessionID + "=" + Utils.GetSessionValue(Sessions.SessionID) + "%Y (none%) " + "," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Select   %Y (none%) " + SysDataSP + Sessions.UserEntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID) + "%Y (none%) and   %Y (none%) " + Sessions.SessionID + "=" + Utils.GetSessionValue(Sessions.SessionID) + "%Y (none%) " + "," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Help to simply prepare sql for function on Db
        /// </summary> 
        public static string RowPrevious(int id, string search = "")
        {
            return "Select   %Y (none%) " + SysDataSP + Sessions.UserEntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID) + "%Y (none%) and   %Y (none%) " + Sessions.SessionID + "=" + Utils.GetSessionValue(Sessions.SessionID) + "%Y (none%) " + "," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Help to simply prepare sql for function on Db
        /// </summary> 
        public static string RowNext(int id, string search = "")
        {
            return "Select   %Y (none%) " + SysDataSP + Sessions.UserEntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID) + "%Y (none%) and   %Y (none%) " + Sessions.SessionID + "=" + Utils.GetSessionValue(Sessions.SessionID) + "%Y (none%) " + "," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }

    }

}
