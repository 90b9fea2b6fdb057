/*
 * LandFeeDetails holds one row of tbLandFeeDetails: a line with a description and an amount, tied
 * to a required LandFeeHeader and an optional PostingChart. The two navigation properties load
 * their parent row on first read and keep it in a private cache field. The ToString family builds
 * a "#name=value&...<br>" text from the fields and then rewrites its markers for each use. The
 * static methods do not touch the database. They only build "Call <procedure>(...)" command
 * strings, filled with the current session's user and session ID, a where clause, a sort order and
 * paging. All of them share the static procedure name in _SysDataSP.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbLandFeeDetails", Schema = "dbo")]
    public partial class LandFeeDetails
    {
        #region Model
        /// <summary>
        /// Backing fields for the properties below. Each setter writes only when the new value
        /// differs from the stored one, and nothing else happens on a change.
        /// </summary>
        private int _EntryID;
        private int _LandFeeHeaderFK;
        private string _ItemDescription;
        private decimal _Amount;
        private int? _PostingChartFK;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        /// <summary>
        /// This field is static, so one value serves every instance and every static command
        /// builder. The public static SysDataSP property at the end of the class can replace it,
        /// which changes the procedure named by ALL and the Row methods everywhere.
        /// </summary>
        private static string _SysDataSP = "LandFeeDetails_SysDataSP";

        public string _ModelName { get { return "LandFeeDetails"; } } 
        public string _TableName { get { return "tbLandFeeDetails"; } } 
        /// <summary>
        /// A fixed statement over the whole table, with no filter on IsDeleted or on the session.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbLandFeeDetails]"; } } 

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
        /// Returns null while LandFeeHeaderFK is below 1, for example 0 on a new object. Otherwise
        /// it queries by EntryID and caches the first row found. If no row is found, the cache
        /// stays null, so the next read queries again. Once a header is cached, later reads return
        /// it without comparing it with the current LandFeeHeaderFK.
        /// </summary>
        [ForeignKey("LandFeeHeaderFK")]
        [InverseProperty("LandFeeDetailsLandFeeHeaderFKs")]
        public virtual LandFeeHeader LandFeeHeaderLandFeeHeaderFK { get { if(LandFeeHeaderFK >= 1) { return _LandFeeHeaderLandFeeHeaderFK ?? (_LandFeeHeaderLandFeeHeaderFK = DTO.LandFeeHeader_X("SELECT * FROM tbLandFeeHeader WHERE EntryID = " + LandFeeHeaderFK.ToString()).FirstOrDefault()); } else { return null; } } }
        /// <summary>
        /// A non-nullable key, so 0 stands for no header both here and in ToStringUrlParameters.
        /// </summary>
        public int LandFeeHeaderFK 
        {
            get => _LandFeeHeaderFK;
            set {
                if (_LandFeeHeaderFK != value)
                {
                    _LandFeeHeaderFK = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public string ItemDescription 
        {
            get => _ItemDescription;
            set {
                if (_ItemDescription != value)
                {
                    _ItemDescription = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public decimal Amount 
        {
            get => _Amount;
            set {
                // ToStringUrlParameters leaves out an Amount of exactly 0, so a zero amount and an
                // unset one print the same way.
                if (_Amount != value)
                {
                    _Amount = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        [ForeignKey("PostingChartFK")]
        [InverseProperty("LandFeeDetailsPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { get { if(PostingChartFK.HasValue ) { return _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault()); } else { return null; } } }
        /// <summary>
        /// Unlike the header key, the chart navigation above tests only HasValue, so any stored
        /// value, including 0, leads to a lookup.
        /// </summary>
        public int? PostingChartFK 
        {
            get => _PostingChartFK;
            set {
                if (_PostingChartFK != value)
                {
                    _PostingChartFK = value;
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
            // ToStringUrlParameters always writes this value and IsDeleted, even when they are 0
            // or false.
            get => _SysRowVersion;
            set {
                if (_SysRowVersion != value)
                {
                    _SysRowVersion = value;
                }
            }
        }

        /// <summary>
        /// Desc:-
        /// </summary>
        
        public string SysRef 
        {
            get => _SysRef;
            set {
                if (_SysRef != value)
                {
                    _SysRef = value;
                }
            }
        }

        #endregion

        #region Html Properties

        #endregion Html

        #region Mappings
        /// <summary>
        /// Caches for the two navigation properties. Each is null until its first lookup finds a
        /// row.
        /// </summary>
        private LandFeeHeader _LandFeeHeaderLandFeeHeaderFK;
        private PostingChart _PostingChartPostingChartFK;

        #region Html
        #endregion









        #endregion

        #region ToString

        /// <summary>
        /// Trace for EntryID=5 and LandFeeHeaderFK=2 with the other fields at their defaults.
        /// ToStringUrlParameters gives
        /// "#EntryID=5&amp;LandFeeHeaderFK=2&amp;IsDeleted=False&amp;SysRowVersion=0&amp;&lt;br&gt;".
        /// Replacing "&lt;br&gt;" adds "&amp;#013;", then "#" becomes "$", then every "&amp;" is
        /// removed. The result is "$EntryID=5LandFeeHeaderFK=2IsDeleted=FalseSysRowVersion=0$013;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("<br>", "&#013;").Replace("#", "$").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so the parent rows are written out nested in braces,
        /// and that can run their lookups. The "&amp;" separators are kept. Tabs become spaces, and
        /// each double quote becomes the three characters \\".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("<br>", "&#013;").Replace("#", "$").Replace("\t", " ").Replace("\"", @"\\""");
        }

        /// <summary>
        /// Fields appear in a fixed order, each ending with "&amp;". An EntryID or header key below
        /// 1, an empty string, a zero Amount and an unset nullable are all left out. With
        /// withParents set, a key is replaced by "{...}" holding the parent's own output, taken
        /// from the navigation property, so the parent must load.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                // Primary Key
                "#" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&" ) +
                (LandFeeHeaderFK < 1 ? "" : withParents ? "LandFeeHeaderFK={" + LandFeeHeaderLandFeeHeaderFK.ToStringUrlParameters(withParents) + "}&": "LandFeeHeaderFK=" + LandFeeHeaderFK.ToString() + "&" ) +
                (string.IsNullOrEmpty(ItemDescription) ? "" : "ItemDescription=\"" + ItemDescription + "&" ) +
                (Amount == 0 ? "" : "Amount=" + Amount.ToString() + "&" ) +
                (!PostingChartFK.HasValue ? "" : withParents ? "PostingChartFK={" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "}&": "PostingChartFK=" + PostingChartFK.ToString() + "&" ) +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" ) +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" ) +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" ) +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" ) +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=\"" + SysRef + "&" ) + 
               "<br>" +
               "";
        }

        /// <summary>
        /// Drops every marker and separator. The example traced at ToString becomes
        /// "EntryID=5LandFeeHeaderFK=2IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("#", "").Replace("<br>", "").Replace("&", "");
        }
        #endregion

        #region Methods


        #endregion
        #endregion

        // Standard static methods

        /// <summary>
        /// Get a paginated collection of records from the database for the current model.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session user and session ID come from Utils.GetSessionValue at the moment of the
            // call. search passes through Utils.valNull into the where clause, and rows sort by
            // EntryID ascending. The page numbers use the invariant culture, so pageNo 3 with
            // pageSize 25 always prints as 3 and 25.
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_ASC$,#System.PageNumber#={pageNo.ToString(CultureInfo.InvariantCulture)},#System.PageSize#={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // The same shape as ALL, but fixed at page 1 with a page size of 1, sorted ascending,
            // with the given id added as #System.EntryID#.
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_ASC$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Differs from RowFirst only in its descending sort.
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_Descending$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Builds exactly the same text as RowLast: a descending sort, one row, and the given
            // EntryID.
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_Descending$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Get a single record from the database based on the primary key for the current model.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Builds exactly the same text as RowFirst: an ascending sort, one row, and the given
            // EntryID.
            return $"Call {SysDataSP}(#System.EntryObjectOwnerFK#={Utils.GetSessionValue(Sessions.UserEntryID)},#System.SessionID#={Utils.GetSessionValue(Sessions.SessionID)},#System.WhereClause#=$ BEGIN_OF_SQL_$ where {Utils.valNull(search)} END_OF_SQL$,#System.SortColumn#=$EntryID_ASC$,#System.PageNumber#=1,#System.PageSize#=1,#System.EntryID#={id.ToString(CultureInfo.InvariantCulture)}";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
