using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbSqlChangeDelete",Schema = "dbo")]
    public partial class SqlChangeDelete
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _RequestedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime _DateRequested;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _RequestNotes;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _ReviewedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _ApprovedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _SupportFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        private ErpWeb.Services.Models.Noncorporate _NoncorporateRequestedBy;
        
        private ErpWeb.Services.Models.Noncorporate _NoncorporateReviewedBy;
        
        private ErpWeb.Services.Models.Noncorporate _NoncorporateApprovedBy;
        
        private ErpWeb.Services.Models.Support _SupportSupportFK;
        
        public SqlChangeDelete()
        {
        }

        private static string _SysDataSP = "SqlChangeDelete_SearchX";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            
            return @"EXEC " + SysDataSP + @" 0," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,"0") + @"," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,"0") + @"," + MyCode.Utils.valNull(search) + @"," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            
            return @"EXEC " + SysDataSP + @" 1," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,"0") + @"," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,"0") + @"," + MyCode.Utils.valNull(search) + @"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            
            return @"EXEC " + SysDataSP + @" 2," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,"0") + @"," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,"0") + @"," + MyCode.Utils.valNull(search) + @"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            
            return @"EXEC " + SysDataSP + @" 3," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,"0") + @"," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,"0") + @"," + MyCode.Utils.valNull(search) + @"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            
            return @"EXEC " + SysDataSP + @" 4," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,"0") + @"," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,"0") + @"," + MyCode.Utils.valNull(search) + @"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _ModelName
        {
            get
            {
                return "SqlChangeDelete";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbSqlChangeDelete";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT tbSqlChangeDelete.* FROM tbSqlChangeDelete " ;
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("||", "!-!-!").Replace(";","");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("||", "!-!-!").Replace("={", ":{").Replace(";,", ",").Replace(";}", "}");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  "||" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + ";") +
(RequestedBy < 1 ? "" : (withParents? "RequestedBy=|||" + NoncorporateRequestedBy.ToStringUrlParameters(withParents) + "||;": "RequestedBy=" + RequestedBy.ToString() + ";"))+
"DateRequested=" + DateRequested.ToString() + ";" +
(string.IsNullOrEmpty(RequestNotes) ? "" : "RequestNotes=" + RequestNotes + ";") +
(!ReviewedBy.HasValue ? "" : (withParents? "ReviewedBy=|||" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "||;": "ReviewedBy=" + ReviewedBy.ToString() + ";"))+
(!ApprovedBy.HasValue ? "" : (withParents? "ApprovedBy=|||" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "||;": "ApprovedBy=" + ApprovedBy.ToString() + ";"))+
(!SupportFK.HasValue ? "" : (withParents? "SupportFK=|||" + SupportSupportFK.ToStringUrlParameters(withParents) + "||;": "SupportFK=" + SupportFK.ToString() + ";"))+
(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + ";") +
(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + ";") +
(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + ";") +
(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + ";") +
"IsDeleted=" + IsDeleted.ToString() + ";" +
"SysRowVersion=" + SysRowVersion.ToString() + ";" +
(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ";") + 
"||" 
;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("||", "").Replace("||", "").Replace(";","");
        }
        
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.SqlChangeDeleteDetails>> SqlChangeDeleteDetailsSqlChangeDeleteFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await ErpWeb.Services.Models.DTO.SqlChangeDeleteDetails("SELECT * FROM tbSqlChangeDeleteDetails WHERE SqlChangeDeleteFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SqlChangeDeleteRequestedBys")]
        [ForeignKey("RequestedBy")]
        public virtual ErpWeb.Services.Models.Noncorporate NoncorporateRequestedBy
        {
            get
            {
                if (RequestedBy < 1)
                    return null;
                return _NoncorporateRequestedBy ?? (_NoncorporateRequestedBy = ErpWeb.Services.Models.DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + RequestedBy).FirstOrDefault());
            }
        }
        
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SqlChangeDeleteReviewedBys")]
        [ForeignKey("ReviewedBy")]
        public virtual ErpWeb.Services.Models.Noncorporate NoncorporateReviewedBy
        {
            get
            {
                if (!ReviewedBy.HasValue)
                    return null;
                return _NoncorporateReviewedBy ?? (_NoncorporateReviewedBy = ErpWeb.Services.Models.DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReviewedBy).FirstOrDefault());
            }
        }
        
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SqlChangeDeleteApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual ErpWeb.Services.Models.Noncorporate NoncorporateApprovedBy
        {
            get
            {
                if (!ApprovedBy.HasValue)
                    return null;
                return _NoncorporateApprovedBy ?? (_NoncorporateApprovedBy = ErpWeb.Services.Models.DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ApprovedBy).FirstOrDefault());
            }
        }
        
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("SqlChangeDeleteSupportFKs")]
        [ForeignKey("SupportFK")]
        public virtual ErpWeb.Services.Models.Support SupportSupportFK
        {
            get
            {
                if (!SupportFK.HasValue)
                    return null;
                return _SupportSupportFK ?? (_SupportSupportFK = ErpWeb.Services.Models.DTO.Support_X("SELECT * FROM tbSupport WHERE EntryID=" + SupportFK).FirstOrDefault());
            }
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.Nullable<int> ApprovedBy { get { return _ApprovedBy; } set { _ApprovedBy = value; } }
        public System.Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public System.DateTime DateRequested { get { return _DateRequested; } set { _DateRequested = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string RequestNotes { get { return _RequestNotes; } set { _RequestNotes = value; } }
        public int RequestedBy { get { return _RequestedBy; } set { _RequestedBy = value; } }
        public System.Nullable<int> ReviewedBy { get { return _ReviewedBy; } set { _ReviewedBy = value; } }
        public System.Nullable<int> SupportFK { get { return _SupportFK; } set { _SupportFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public System.Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SqlChangeDelete_Search
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _RequestedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _RequestedBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _DateRequested_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime? _DateRequested_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _RequestNotes_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _RequestNotes_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReviewedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReviewedBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ApprovedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ApprovedBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SupportFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _SupportFK_2;
        
        private string _SysDataSP = "SqlChangeDelete_SearchX";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in SqlChangeDelete_Search.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP + @" 0," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID,"0") + @"," + MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID,"0") + 
                                                                                        (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(),true))+
(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(),true))+
(!RequestedBy_1.HasValue ? "" : ",@RequestedBy_1=" + MyCode.Utils.valNull(RequestedBy_1.ToString(),true))+
(!RequestedBy_2.HasValue ? "" : ",@RequestedBy_2=" + MyCode.Utils.valNull(RequestedBy_2.ToString(),true))+
(!DateRequested_1.HasValue ? "" : ",@DateRequested_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRequested_1)))+
(!DateRequested_2.HasValue ? "" : ",@DateRequested_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRequested_2)))+
(RequestNotes_1 == null ? "" : ",@RequestNotes_1=" + MyCode.Utils.valNull(RequestNotes_1,false))+
(!ReviewedBy_1.HasValue ? "" : ",@ReviewedBy_1=" + MyCode.Utils.valNull(ReviewedBy_1.ToString(),true))+
(!ReviewedBy_2.HasValue ? "" : ",@ReviewedBy_2=" + MyCode.Utils.valNull(ReviewedBy_2.ToString(),true))+
(!ApprovedBy_1.HasValue ? "" : ",@ApprovedBy_1=" + MyCode.Utils.valNull(ApprovedBy_1.ToString(),true))+
(!ApprovedBy_2.HasValue ? "" : ",@ApprovedBy_2=" + MyCode.Utils.valNull(ApprovedBy_2.ToString(),true))+
(!SupportFK_1.HasValue ? "" : ",@SupportFK_1=" + MyCode.Utils.valNull(SupportFK_1.ToString(),true))+
(!SupportFK_2.HasValue ? "" : ",@SupportFK_2=" + MyCode.Utils.valNull(SupportFK_2.ToString(),true))+
"";
        }
        #endif
    }
}
