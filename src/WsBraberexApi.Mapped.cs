using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbWsBraberexApi", Schema = ("dbo"))]
	public partial class WsBraberexApi
	{
		#region Navigation Properties

		/// <summary>
		/// return - ICollection<WsBraberexPmtRequest> linked to this WsBraberexApi
		/// </summary>
		#if REPEAT // built in WsBraberexApi.cs
		public virtual async Task<ICollection<WsBraberexPmtRequest>> WsBraberexPmtRequestWsBraberexApiFKs (string sqlFilter = "")
		{
			if(sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith(Constants.strAndU))
			{
				sqlFilter = Constants.strAnd + sqlFilter;
			}

			return await DTO.WsBraberexPmtRequest(@"SELECT * FROM [dbo].[tbWsBraberexPmtRequest] WHERE WsBraberexApiFK = " + EntryID + sqlFilter + @" ORDER BY WsBraberexApiFK ASC");
		}
		#endif

		#endregion Navigation Properties


		#region Constructors

		#endregion Constructors

		#region Member Variables


		private int _EntryID;
		private string _FunctionName;
		private string _HttpEndPoint;
		private string _HttpMethod;
		private string _XmlRoot;
		private string _XmlRootHdr;
		private string _XmlRootIn;
		private string _XmlRootOut;
		private string _Notes;
		private string _HttpResponseEndPoint;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		#endregion Member Variables



		#region Public Properties

		private static string _sysDataSP = "";

		/// <summary>
		/// Gets or Sets SysDataSP
		/// </summary>
		public static string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}



		/// <summary>
		/// Gets or Sets EntryID
		/// </summary>
		[Key,DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = ("Id")), RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
		public int EntryID
		{
			get { return _EntryID; }
			set { _EntryID = value; }
		}

		/// <summary>
		/// Gets or Sets FunctionName
		/// </summary>
		[Display(Name = ("Function Name")), DataType(DataType.MultilineText)]
		[Required, MaxLength(250)]
		public string FunctionName
		{
			get { return _FunctionName; }
			set { _FunctionName = value; }
		}

		/// <summary>
		/// Gets or Sets HttpEndPoint
		/// </summary>
		[Display(Name = ("Http End Point")), DataType(DataType.MultilineText)]
		[Required, MaxLength(250)]
		public string HttpEndPoint
		{
			get { return _HttpEndPoint; }
			set { _HttpEndPoint = value; }
		}

		/// <summary>
		/// Gets or Sets HttpMethod
		/// </summary>
		[Display(Name = ("Http Method")), DataType(DataType.MultilineText)]
		[Required, MaxLength(500)]
		public string HttpMethod
		{
			get { return _HttpMethod; }
			set { _HttpMethod = value; }
		}

		/// <summary>
		/// Gets or Sets XmlRoot
		/// </summary>
		[Display(Name = ("Xml Root")), MaxLength(50)]
		public string XmlRoot
		{
			get { return _XmlRoot; }
			set { _XmlRoot = value; }
		}

		/// <summary>
		/// Gets or Sets XmlRootHdr
		/// </summary>
		[Display(Name = ("Xml Root Hdr")), MaxLength(50)]
		public string XmlRootHdr
		{
			get { return _XmlRootHdr; }
			set { _XmlRootHdr = value; }
		}

		/// <summary>
		/// Gets or Sets XmlRootIn
		/// </summary>
		[Display(Name = ("Xml Root In")), MaxLength(50)]
		public string XmlRootIn
		{
			get { return _XmlRootIn; }
			set { _XmlRootIn = value; }
		}

		/// <summary>
		/// Gets or Sets XmlRootOut
		/// </summary>
		[Display(Name = ("Xml Root Out")), MaxLength(50)]
		public string XmlRootOut
		{
			get { return _XmlRootOut; }
			set { _XmlRootOut = value; }
		}

		/// <summary>
		/// Gets or Sets Notes
		/// </summary>
		[Display(Name = ("Notes")), DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}

		/// <summary>
		/// Gets or Sets HttpResponseEndPoint
		/// </summary>
		[Display(Name = ("Http Response End Point")), DataType(DataType.MultilineText)]
		[MaxLength(250)]
		public string HttpResponseEndPoint
		{
			get { return _HttpResponseEndPoint; }
			set { _HttpResponseEndPoint = value; }
		}

		/// <summary>
		/// Gets or Sets CreatedBy
		/// </summary>
		[Display(Name = ("Created By")), RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set { _CreatedBy = value; }
		}

		/// <summary>
		/// Gets or Sets CreatedOn
		/// </summary>
		[Display(Name = ("Created On"))
		, DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
		, DataType(DataType.Date)]
		public DateTime? CreatedOn
		{
			get { return _CreatedOn; }
			set { _CreatedOn = value; }
		}

		/// <summary>
		/// Gets or Sets UpdatedBy
		/// </summary>
		[Display(Name = ("Updated By")), RegularExpression(@"^\d+$", ErrorMessage = ("Please enter only numbers"))]
		public int? UpdatedBy
		{
			get { return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}

		/// <summary>
		/// Gets or Sets UpdatedOn
		/// </summary>
		[Display(Name = ("Updated On"))
		, DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)
		, DataType(DataType.Date)]
		public DateTime? UpdatedOn
		{
			get { return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}

		/// <summary>
		/// Gets or Sets IsDeleted
		/// </summary>
		[Display(Name = ("Deleted?"))]
		[Required]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { _IsDeleted = value; }
		}

		/// <summary>
		/// Gets or Sets SysRowVersion
		/// </summary>
		[HiddenInput]
		[Display(Name = ("Sys Row Version"))]
		public long SysRowVersion
		{
			get { return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}


		/// <summary>
		/// Gets the ModelName
		/// </summary>
		public string _ModelName
		{
			get { return "WsBraberexApi"; }
		}

		/// <summary>
		/// Gets the Table Name
		/// </summary>
		public string _TableName
		{
			get { return "[dbo].[tbWsBraberexApi]"; }
		}

		/// <summary>
		/// Gets the Select SQL
		/// </summary>
		public string _SelectSQL
		{
			get { return @"SELECT * FROM [dbo].[tbWsBraberexApi]"; }
		}
		#endregion Public Properties

		/// <summary>
		/// Formats the object to a text string
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in WsBraberexApi.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("\"","\\\"").Replace("&amp;","&").Replace("%7B","");
		}
		#endif

		#if REPEAT // built in WsBraberexApi.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("\"","\\\"").Replace("&amp;","&").Replace("%2C", ",").Replace("%5B", "[").Replace("%5D", "]");
		}
		#endif
		/// <summary>
		/// Formats the object to a text string with parameterised names
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in WsBraberexApi.cs
		public string ToStringUrlParameters(bool withParents= false)
		{
			return "&EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "%7B" : "") +
			"&FunctionName=" + (string.IsNullOrEmpty(FunctionName) ? "": FunctionName + "%7B") +
			"&HttpEndPoint=" + (string.IsNullOrEmpty(HttpEndPoint) ? "": HttpEndPoint + "%7B") +
			"&HttpMethod=" + (string.IsNullOrEmpty(HttpMethod) ? "": HttpMethod + "%7B") +
			"&XmlRoot=" + (string.IsNullOrEmpty(XmlRoot) ? "": XmlRoot + "%7B") +
			"&XmlRootHdr=" + (string.IsNullOrEmpty(XmlRootHdr) ? "": XmlRootHdr + "%7B") +
			"&XmlRootIn=" + (string.IsNullOrEmpty(XmlRootIn) ? "": XmlRootIn + "%7B") +
			"&XmlRootOut=" + (string.IsNullOrEmpty(XmlRootOut) ? "": XmlRootOut + "%7B") +
			"&Notes=" + (string.IsNullOrEmpty(Notes) ? "": Notes + "%7B") +
			"&HttpResponseEndPoint=" + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "": HttpResponseEndPoint + "%7B") +
			"&CreatedBy=" + (!CreatedBy.HasValue ? "": CreatedBy.ToString() + "%7B") +
			"&CreatedOn=" + (!CreatedOn.HasValue ? "": CreatedOn.ToString() + "%7B") +
			"&UpdatedBy=" + (!UpdatedBy.HasValue ? "": UpdatedBy.ToString() + "%7B") +
			"&UpdatedOn=" + (!UpdatedOn.HasValue ? "": UpdatedOn.ToString() + "%7B") +
			"&IsDeleted=" + IsDeleted +
			"&SysRowVersion=" + SysRowVersion +
			"";
		}
		#endif
		/// <summary>
		/// Formats the object to a text string with parameterised names url encoded
		/// </summary>
		/// <returns></returns>
		#if REPEAT // built in WsBraberexApi.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&EntryID=","").Replace("&CreatedBy=","").Replace("%7B","");
		}
		#endif

		#region MS SQL Server Stored Procedure Generation

		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "exec " + SysDataSP + " @sysAction=\"ALL\", @sysUserName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\", @sysSessionKey=\"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\", @sysModelName=\"WsBraberexApi\", @strSearch=\"" + Utils.valNull(search) + "\", @intPageNo="+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @intPageSize="+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search="")
		{
			return "exec " + SysDataSP + " @sysAction=\"ROW_FIRST\", @sysUserName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\", @sysSessionKey=\"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\", @sysModelName=\"WsBraberexApi\", @strSearch=\"" + Utils.valNull(search) + "\", @intEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search="")
		{
			return "exec " + SysDataSP + " @sysAction=\"ROW_LAST\", @sysUserName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\", @sysSessionKey=\"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\", @sysModelName=\"WsBraberexApi\", @strSearch=\"" + Utils.valNull(search) + "\", @intEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search="")
		{
			return "exec " + SysDataSP + " @sysAction=\"ROW_PREV\", @sysUserName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\", @sysSessionKey=\"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\", @sysModelName=\"WsBraberexApi\", @strSearch=\"" + Utils.valNull(search) + "\", @intEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search="")
		{
			return "exec " + SysDataSP + " @sysAction=\"ROW_NEXT\", @sysUserName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "\", @sysSessionKey=\"" + Utils.GetSessionValue(Sessions.SessionID, "1") + "\", @sysModelName=\"WsBraberexApi\", @strSearch=\"" + Utils.valNull(search) + "\", @intEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion MS SQL Server Stored Procedure Generation
	}
}
