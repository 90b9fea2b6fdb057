using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;


namespace ErpWeb.Services.Models
{
	[Table(@"tbWsElvedorApi", Schema=@"dbo")]
	public partial class WsElvedorApi : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
        #region Primitive Properties
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
        [Key]  
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Required]
		public int EntryID
		{
		    get { return _EntryID; }
		    set 
		    {
		        if (_EntryID != value)    
		        {
		            OnEntryIDChanging(value);
		            SendPropertyChanging();
		            _EntryID = value;
		            SendPropertyChanged("EntryID");
		            OnEntryIDChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName;
		
        [MaxLength(250)]
        [StringLength(250)]
        [Required(AllowEmptyStrings=false)] 
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string FunctionName
		{
		    get { return _FunctionName; }
		    set 
		    {
		        if (_FunctionName != value)    
		        {
		            OnFunctionNameChanging(value);
		            SendPropertyChanging();
		            _FunctionName = value;
		            SendPropertyChanged("FunctionName");
		            OnFunctionNameChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint;
		
        [MaxLength(250)]
        [StringLength(250)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string HttpEndPoint
		{
		    get { return _HttpEndPoint; }
		    set 
		    {
		        if (_HttpEndPoint != value)    
		        {
		            OnHttpEndPointChanging(value);
		            SendPropertyChanging();
		            _HttpEndPoint = value;
		            SendPropertyChanged("HttpEndPoint");
		            OnHttpEndPointChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod;
		
        [MaxLength(250)]
        [StringLength(250)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string HttpMethod
		{
		    get { return _HttpMethod; }
		    set 
		    {
		        if (_HttpMethod != value)    
		        {
		            OnHttpMethodChanging(value);
		            SendPropertyChanging();
		            _HttpMethod = value;
		            SendPropertyChanged("HttpMethod");
		            OnHttpMethodChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot;
		
        [MaxLength(250)]
        [StringLength(250)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string XmlRoot
		{
		    get { return _XmlRoot; }
		    set 
		    {
		        if (_XmlRoot != value)    
		        {
		            OnXmlRootChanging(value);
		            SendPropertyChanging();
		            _XmlRoot = value;
		            SendPropertyChanged("XmlRoot");
		            OnXmlRootChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootUser;
		
        [MaxLength(50)]
        [StringLength(50)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string XmlRootUser
		{
		    get { return _XmlRootUser; }
		    set 
		    {
		        if (_XmlRootUser != value)    
		        {
		            OnXmlRootUserChanging(value);
		            SendPropertyChanging();
		            _XmlRootUser = value;
		            SendPropertyChanged("XmlRootUser");
		            OnXmlRootUserChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootTrans;
		
        [MaxLength(50)]
        [StringLength(50)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string XmlRootTrans
		{
		    get { return _XmlRootTrans; }
		    set 
		    {
		        if (_XmlRootTrans != value)    
		        {
		            OnXmlRootTransChanging(value);
		            SendPropertyChanging();
		            _XmlRootTrans = value;
		            SendPropertyChanged("XmlRootTrans");
		            OnXmlRootTransChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		
        [MaxLength(500)]
        [StringLength(500)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string Notes
		{
		    get { return _Notes; }
		    set 
		    {
		        if (_Notes != value)    
		        {
		            OnNotesChanging(value);
		            SendPropertyChanging();
		            _Notes = value;
		            SendPropertyChanged("Notes");
		            OnNotesChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
        [Required(AllowEmptyStrings=false)] 
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int? CreatedBy
		{
		    get { return _CreatedBy; }
		    set 
		    {
		        if (_CreatedBy != value)    
		        {
		            OnCreatedByChanging(value);
		            SendPropertyChanging();
		            _CreatedBy = value;
		            SendPropertyChanged("CreatedBy");
		            OnCreatedByChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
        [Required(AllowEmptyStrings=false)] 
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public DateTime? CreatedOn
		{
		    get { return _CreatedOn; }
		    set 
		    {
		        if (_CreatedOn != value)    
		        {
		            OnCreatedOnChanging(value);
		            SendPropertyChanging();
		            _CreatedOn = value;
		            SendPropertyChanged("CreatedOn");
		            OnCreatedOnChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
        [Required(AllowEmptyStrings=false)] 
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public int? UpdatedBy
		{
		    get { return _UpdatedBy; }
		    set 
		    {
		        if (_UpdatedBy != value)    
		        {
		            OnUpdatedByChanging(value);
		            SendPropertyChanging();
		            _UpdatedBy = value;
		            SendPropertyChanged("UpdatedBy");
		            OnUpdatedByChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
        [Required(AllowEmptyStrings=false)] 
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public DateTime? UpdatedOn
		{
		    get { return _UpdatedOn; }
		    set 
		    {
		        if (_UpdatedOn != value)    
		        {
		            OnUpdatedOnChanging(value);
		            SendPropertyChanging();
		            _UpdatedOn = value;
		            SendPropertyChanged("UpdatedOn");
		            OnUpdatedOnChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
        [Required(AllowEmptyStrings=false)] 
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public bool IsDeleted
		{
		    get { return _IsDeleted; }
		    set 
		    {
		        if (_IsDeleted != value)    
		        {
		            OnIsDeletedChanging(value);
		            SendPropertyChanging();
		            _IsDeleted = value;
		            SendPropertyChanged("IsDeleted");
		            OnIsDeletedChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
        [Timestamp]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public long SysRowVersion
		{
		    get { return _SysRowVersion; }
		    set 
		    {
		        if (_SysRowVersion != value)    
		        {
		            OnSysRowVersionChanging(value);
		            SendPropertyChanging();
		            _SysRowVersion = value;
		            SendPropertyChanged("SysRowVersion");
		            OnSysRowVersionChanged();
		        }
		    }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint;
		
        [MaxLength(250)]
        [StringLength(250)]
		[DatabaseGenerated(DatabaseGeneratedOption.None)]
		public string HttpResponseEndPoint
		{
		    get { return _HttpResponseEndPoint; }
		    set 
		    {
		        if (_HttpResponseEndPoint != value)    
		        {
		            OnHttpResponseEndPointChanging(value);
		            SendPropertyChanging();
		            _HttpResponseEndPoint = value;
		            SendPropertyChanged("HttpResponseEndPoint");
		            OnHttpResponseEndPointChanged();
		        }
		    }
		}
		#endregion

        #region 

        public string _ModelName 
        { 
            get { return "WsElvedorApi"; } 
        }
        
        public string _TableName
        { 
            get { return "tbWsElvedorApi"; } 
        }        

        public string _SelectSQL 
        { 
            get { return 
@"
SELECT 
  this.*
  ,Now.EntryName AS _
FROM tbWsElvedorApi AS this 
  LEFT JOIN tbUsers as Now ON this.EntryID = Now.EntryID
"; } 
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ", ").Replace("=", ": ").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", ": ").Replace("{", "{\"").Replace(", ", ", \"").Replace(": ", "\": ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
            + (EntryID >= 1 ? "EntryID=\"" + EntryID.ToString() + "\"" : "EntryID=null")
            + (string.IsNullOrEmpty(FunctionName) ? "&FunctionName=null" : "&FunctionName=\"" + FunctionName + "\"")
            + (string.IsNullOrEmpty(HttpEndPoint) ? "&HttpEndPoint=null" : "&HttpEndPoint=\"" + HttpEndPoint + "\"")
            + (string.IsNullOrEmpty(HttpMethod) ? "&HttpMethod=null" : "&HttpMethod=\"" + HttpMethod + "\"")
            + (string.IsNullOrEmpty(XmlRoot) ? "&XmlRoot=null" : "&XmlRoot=\"" + XmlRoot + "\"")
            + (string.IsNullOrEmpty(XmlRootUser) ? "&XmlRootUser=null" : "&XmlRootUser=\"" + XmlRootUser + "\"")
            + (string.IsNullOrEmpty(XmlRootTrans) ? "&XmlRootTrans=null" : "&XmlRootTrans=\"" + XmlRootTrans + "\"")
            + (string.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=\"" + Notes + "\"")
            + (!CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=\"" + CreatedBy.ToString() + "\"")
            + (!CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=\"" + CreatedOn.ToString() + "\"")
            + (!UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=\"" + UpdatedBy.ToString() + "\"")
            + (!UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=\"" + UpdatedOn.ToString() + "\"")
            + "&IsDeleted=\""
            + IsDeleted.ToString()
            + "\"&SysRowVersion=\""
            + SysRowVersion.ToString()
            + "\""
            + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "&HttpResponseEndPoint=null" : "&HttpResponseEndPoint=\"" + HttpResponseEndPoint + "\"")
            + "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }
	
		#endregion
		
		#region Associations

        #region Parents


        #endregion

        #region Children

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorAccountBalance>> WsElvedorAccountBalanceWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorAccountBalance>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAllWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorAccountBalanceAll>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorAccountStmt>> WsElvedorAccountStmtWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorAccountStmt>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorApiUploadFile>> WsElvedorApiUploadFileWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorApiUploadFile>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorGetAccountInElvedor>> WsElvedorGetAccountInElvedorWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorGetAccountInElvedor>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOtherWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorGetAccountInOther>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorUploadFileJson>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorUploadFileToken>> WsElvedorUploadFileTokenWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorUploadFileToken>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorUploadFileXml>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #if REPEAT // built in WsElvedorApi.Children.cs
        public virtual async Task<ICollection<WsElvedorValidateToken>> WsElvedorValidateTokenWsElvedorApiFKs(string sqlFilter = "")
        {
            return await MyApp.GetChildsAsync<WsElvedorValidateToken>(x => x.WsElvedorApi = this, sqlFilter);
        }
        #endif

        #endregion End-Children
        #endregion End-Associations

        #region Custom Events / Methods

        #if REPEAT // built in WsElvedorApi.Children.cs
        static string _SysDataSP = "Usr.pr_rptWsElvedorApi";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            var x = "EXEC " + SysDataSP + " " 
            + "0," 
            + Utils.GetSessionValue(Sessions.UserEntryID) + "," 
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + ",'ALL'" 
            + "," + Utils.valNull(search) 
            + "," + pageNo.ToString(CultureInfo.InvariantCulture) 
            + "," + pageSize.ToString(CultureInfo.InvariantCulture);

            return x;
        }

        public static string RowFirst(int id, string search = "")
        {
            var x = "EXEC " + SysDataSP + " " 
            + "0," 
            + Utils.GetSessionValue(Sessions.UserEntryID) + "," 
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + ",'ALL'" 
            + "," + Utils.valNull(search) 
            + "," + id.ToString(CultureInfo.InvariantCulture);

            return x;
        }

        public static string RowLast(int id, string search = "")
        {
            var x = "EXEC " + SysDataSP + " " 
            + "0," 
            + Utils.GetSessionValue(Sessions.UserEntryID) + "," 
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + ",'ALL'" 
            + "," + Utils.valNull(search) 
            + "," + id.ToString(CultureInfo.InvariantCulture);

            return x;
        }

        public static string RowPrevious(int id, string search = "")
        {
            var x = "EXEC " + SysDataSP + " " 
            + "0," 
            + Utils.GetSessionValue(Sessions.UserEntryID) + "," 
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + ",'ALL'" 
            + "," + Utils.valNull(search) 
            + "," + id.ToString(CultureInfo.InvariantCulture);

            return x;
        }

        public static string RowNext(int id, string search = "")
        {
            var x = "EXEC " + SysDataSP + " " 
            + "0," 
            + Utils.GetSessionValue(Sessions.UserEntryID) + "," 
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
            + ",'ALL'" 
            + "," + Utils.valNull(search) 
            + "," + id.ToString(CultureInfo.InvariantCulture);

            return x;
        }
        #endregion

        #region Change notification

        partial void OnEntryIDChanging(int value);
        partial void OnEntryIDChanged();
        partial void OnFunctionNameChanging(string value);
        partial void OnFunctionNameChanged();
        partial void OnHttpEndPointChanging(string value);
        partial void OnHttpEndPointChanged();
        partial void OnHttpMethodChanging(string value);
        partial void OnHttpMethodChanged();
        partial void OnXmlRootChanging(string value);
        partial void OnXmlRootChanged();
        partial void OnXmlRootUserChanging(string value);
        partial void OnXmlRootUserChanged();
        partial void OnXmlRootTransChanging(string value);
        partial void OnXmlRootTransChanged();
        partial void OnNotesChanging(string value);
        partial void OnNotesChanged();
        partial void OnCreatedByChanging(int? value);
        partial void OnCreatedByChanged();
        partial void OnCreatedOnChanging(DateTime? value);
        partial void OnCreatedOnChanged();
        partial void OnUpdatedByChanging(int? value);
        partial void OnUpdatedByChanged();
        partial void OnUpdatedOnChanging(DateTime? value);
        partial void OnUpdatedOnChanged();
        partial void OnIsDeletedChanging(bool value);
        partial void OnIsDeletedChanged();
        partial void OnSysRowVersionChanging(long value);
        partial void OnSysRowVersionChanged();
        partial void OnHttpResponseEndPointChanging(string value);
        partial void OnHttpResponseEndPointChanged();

        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(this, new System.ComponentModel.PropertyChangingEventArgs(string.Empty));
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsElvedorApi_Search
    {
        #region Primitive Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set
            {
                if (_EntryID_1 != value)
                {
                    _EntryID_1 = value;
                }
            }
        }
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set
            {
                if (_EntryID_2 != value)
                {
                    _EntryID_2 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FunctionName_1;
        public string FunctionName_1
        {
            get { return _FunctionName_1; }
            set
            {
                if (_FunctionName_1 != value)
                {
                    _FunctionName_1 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpEndPoint_1;
        public string HttpEndPoint_1
        {
            get { return _HttpEndPoint_1; }
            set
            {
                if (_HttpEndPoint_1 != value)
                {
                    _HttpEndPoint_1 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpMethod_1;
        public string HttpMethod_1
        {
            get { return _HttpMethod_1; }
            set
            {
                if (_HttpMethod_1 != value)
                {
                    _HttpMethod_1 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRoot_1;
        public string XmlRoot_1
        {
            get { return _XmlRoot_1; }
            set
            {
                if (_XmlRoot_1 != value)
                {
                    _XmlRoot_1 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootUser_1;
        public string XmlRootUser_1
        {
            get { return _XmlRootUser_1; }
            set
            {
                if (_XmlRootUser_1 != value)
                {
                    _XmlRootUser_1 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XmlRootTrans_1;
        public string XmlRootTrans_1
        {
            get { return _XmlRootTrans_1; }
            set
            {
                if (_XmlRootTrans_1 != value)
                {
                    _XmlRootTrans_1 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        public string Notes_1
        {
            get { return _Notes_1; }
            set
            {
                if (_Notes_1 != value)
                {
                    _Notes_1 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedBy_2;
        public string CreatedBy_1
        {
            get { return _CreatedBy_1; }
            set
            {
                if (_CreatedBy_1 != value)
                {
                    _CreatedBy_1 = value;
                }
            }
        }
        public string CreatedBy_2
        {
            get { return _CreatedBy_2; }
            set
            {
                if (_CreatedBy_2 != value)
                {
                    _CreatedBy_2 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedOn_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CreatedOn_2;
        public string CreatedOn_1
        {
            get { return _CreatedOn_1; }
            set
            {
                if (_CreatedOn_1 != value)
                {
                    _CreatedOn_1 = value;
                }
            }
        }
        public string CreatedOn_2
        {
            get { return _CreatedOn_2; }
            set
            {
                if (_CreatedOn_2 != value)
                {
                    _CreatedOn_2 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedBy_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedBy_2;
        public string UpdatedBy_1
        {
            get { return _UpdatedBy_1; }
            set
            {
                if (_UpdatedBy_1 != value)
                {
                    _UpdatedBy_1 = value;
                }
            }
        }
        public string UpdatedBy_2
        {
            get { return _UpdatedBy_2; }
            set
            {
                if (_UpdatedBy_2 != value)
                {
                    _UpdatedBy_2 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedOn_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _UpdatedOn_2;
        public string UpdatedOn_1
        {
            get { return _UpdatedOn_1; }
            set
            {
                if (_UpdatedOn_1 != value)
                {
                    _UpdatedOn_1 = value;
                }
            }
        }
        public string UpdatedOn_2
        {
            get { return _UpdatedOn_2; }
            set
            {
                if (_UpdatedOn_2 != value)
                {
                    _UpdatedOn_2 = value;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HttpResponseEndPoint_1;
        public string HttpResponseEndPoint_1
        {
            get { return _HttpResponseEndPoint_1; }
            set
            {
                if (_HttpResponseEndPoint_1 != value)
                {
                    _HttpResponseEndPoint_1 = value;
                }
            }
        }
        #endregion

        string _SysDataSP = "Usr.pr_rptWsElvedorApi";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            var x = "EXEC " + SysDataSP + " " 
          + "0," 
          + Utils.GetSessionValue(Sessions.UserEntryID) + "," 
          + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
          + "," + Utils.valNull(EntryID_1?.ToString(), true) 
          + "," + Utils.valNull(EntryID_2?.ToString(), true) 
          + "," + Utils.valNull(FunctionName_1, false) 
          + "," + Utils.valNull(HttpEndPoint_1, false) 
          + "," + Utils.valNull(HttpMethod_1, false) 
          + "," + Utils.valNull(XmlRoot_1, false) 
          + "," + Utils.valNull(XmlRootUser_1, false) 
          + "," + Utils.valNull(XmlRootTrans_1, false) 
          + "," + Utils.valNull(Notes_1, false) 
          + "," + Utils.valNull(HttpResponseEndPoint_1, false);

            return x;
        }

    }		

}
