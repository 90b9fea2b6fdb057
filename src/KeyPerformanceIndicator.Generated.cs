using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in KeyPerformanceIndicator.cs
    [Table("tbKeyPerformanceIndicator", Schema = "dbo")]
    #endif
    public partial class KeyPerformanceIndicator
    {
        #region Model
        private int _EntryID;
        private string _IndicatorName;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private static string _SysDataSP = "KeyPerformanceIndicator_SysDataSP";

        public string _ModelName { get { return "KeyPerformanceIndicator"; } } 
        public string _TableName { get { return "tbKeyPerformanceIndicator"; } } 
        public string _SelectSQL { get { return DTO.KeyPerformanceIndicator_SQLSelect; } } 

        #region Generated Properties
        /// <summary>
        /// Primary Key. Desc:-
        /// </summary>
        public int EntryID 
        {
            get => _EntryID;
            set {
                if (_EntryID != value)
                {
                    _EntryID = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public string IndicatorName 
        {
            get => _IndicatorName;
            set {
                if (_IndicatorName != value)
                {
                    _IndicatorName = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public int? CreatedBy 
        {
            get => _CreatedBy;
            set {
                if (_CreatedBy != value)
                {
                    _CreatedBy = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public DateTime? CreatedOn 
        {
            get => _CreatedOn;
            set {
                if (_CreatedOn != value)
                {
                    _CreatedOn = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public int? UpdatedBy 
        {
            get => _UpdatedBy;
            set {
                if (_UpdatedBy != value)
                {
                    _UpdatedBy = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public DateTime? UpdatedOn 
        {
            get => _UpdatedOn;
            set {
                if (_UpdatedOn != value)
                {
                    _UpdatedOn = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public bool IsDeleted 
        {
            get => _IsDeleted;
            set {
                if (_IsDeleted != value)
                {
                    _IsDeleted = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public long SysRowVersion 
        {
            get => _SysRowVersion;
            set {
                if (_SysRowVersion != value)
                {
                    _SysRowVersion = value;
                }
            }
        }

        #endregion

        #region Html Properties

        #endregion Html

        #region Mappings
        

        #region Html
        #endregion








        #endregion

        #region ToString

        #if REPEAT // built in KeyPerformanceIndicator.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("<br>", "&#013;").Replace("#", "$").Replace("&", "");
        }
        #endif

        #if REPEAT // built in KeyPerformanceIndicator.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("<br>", "&#013;").Replace("#", "$").Replace("\t", " ").Replace("\"", @"\\""");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                // Primary Key
                "#" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&" ) +
                (string.IsNullOrEmpty(IndicatorName) ? "" : "IndicatorName=\"" + IndicatorName + "&" ) +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" ) +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" ) +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" ) +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" ) +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
               "<br>" +
               "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("#", "").Replace("<br>", "").Replace("&", "");
        }
        #endregion

        #region Methods

        /// <summary>
        /// DepartmentKpi(s) related to the current model using the property DepartmentKpi.KeyPerformanceIndicatorFK.
        /// </summary>    
        #if REPEAT // built in KeyPerformanceIndicator.cs
        public virtual async Task<ICollection<DepartmentKpi>> DepartmentKpiKeyPerformanceIndicatorFKs(string sqlFilter = "")
        {
            return await DTO.DepartmentKpi.DepartmentKpi_LoadByKeyPerformanceIndicatorFK(EntryID, sqlFilter);
        }
        #endif
        /// <summary>
        /// EmployeeKpi(s) related to the current model using the property EmployeeKpi.KeyPerformanceIndicatorFK.
        /// </summary>    
        #if REPEAT // built in KeyPerformanceIndicator.cs
        public virtual async Task<ICollection<EmployeeKpi>> EmployeeKpiKeyPerformanceIndicatorFKs(string sqlFilter = "")
        {
            return await DTO.EmployeeKpi.EmployeeKpi_LoadByKeyPerformanceIndicatorFK(EntryID, sqlFilter);
        }
        #endif
        #endregion
        #endregion

        // Standard static methods

        /// <summary>
        /// Get a paginated collection of records from the database for the current model.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_ASC$,#System.PageNumber#={pageNo.ToString(CultureInfo.InvariantCulture)},#System.PageSize#={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_ASC$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_Descending$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_Descending$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_ASC$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }

    }
}
