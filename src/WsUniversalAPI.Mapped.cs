using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json.Serialization;
using System.Net.Http;
using System.Web.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using HttpGet = System.Web.Http.HttpGetAttribute;

namespace ErpWeb.Services.Models
{
    [Table("tbWsUniversalAPI", Schema = "dbo")]
    public partial class WsUniversalAPI
    {
        /// <summary>
        /// the name of the p_SELECT_ALL sp not the table.
        /// </summary>
        private static string _SysDataSP = @"WsUniversalAPI_FetchAll";

        public WsUniversalAPI()
        {
            
            
        }

        #region "Properties - Data Contract"

        [Key()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        [MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required()]
        [Display(Name = "Function Name")]
		public string FunctionName { get; set; }
        [MaxLength(250)]
		[DataType(DataType.MultilineText)]
		[Required()]
        [Display(Name = "Http End Point")]
		public string HttpEndPoint { get; set; }
        [MaxLength(500)]
		[DataType(DataType.MultilineText)]
		[Required()]
        [Display(Name = "Http Method")]
		public string HttpMethod { get; set; }
        [MaxLength(50)]
        [Display(Name = "Xml Root")]
		public string XmlRoot { get; set; }
        [MaxLength(50)]
        [Display(Name = "Xml Root User")]
		public string XmlRootUser { get; set; }
        [MaxLength(50)]
        [Display(Name = "Xml Root Trans")]
		public string XmlRootTrans { get; set; }
        [MaxLength(250)]
		[DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
		public string Notes { get; set; }
        [MaxLength(250)]
		[DataType(DataType.MultilineText)]
        [Display(Name = "Http Response End Point")]
		public string HttpResponseEndPoint { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }
        [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        [DataType(DataType.Date)]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn { get; set; }
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        #endregion
        #region "ToStrings"

        public string _ModelName
        {
            get
            {
                return @"WsUniversalAPI";
            }
        }

        public string _TableName
        {
            get
            {
                return @"tbWsUniversalAPI";
            }
        }
        public string _SelectSQL
		{
		    get
		    {
		        return @"select tbWsUniversalAPI.EntryID as [Id],   
tbWsUniversalAPI.FunctionName as [Function Name],  
tbWsUniversalAPI.HttpEndPoint as [Http End Point],  
tbWsUniversalAPI.HttpMethod as [Http Method],  
tbWsUniversalAPI.XmlRoot as [Xml Root],  
tbWsUniversalAPI.XmlRootUser as [Xml Root User],  
tbWsUniversalAPI.XmlRootTrans as [Xml Root Trans],  
tbWsUniversalAPI.Notes as [Notes],  
tbWsUniversalAPI.HttpResponseEndPoint as [Http Response End Point],  
tbWsUniversalAPI.CreatedBy as [Created By],  
tbWsUniversalAPI.CreatedOn as [Created On],  
tbWsUniversalAPI.UpdatedBy as [Updated By],  
tbWsUniversalAPI.UpdatedOn as [Updated On],  
tbWsUniversalAPI.IsDeleted as [Deleted?],  
tbWsUniversalAPI.SysRowVersion as [Sys Row Version]  from [dbo].tbWsUniversalAPI";
           }
       }

        public override string ToString()
            {
            // This is not JSON at all! It's in URL query string format - if you want it as JSON use .ToStringJSON();
            return ToStringUrlParameters(false).Replace("&lt;", "<").Replace("&gt;", "&").Replace("&amp;", "");
            }

        #if REPEAT // built in WsUniversalAPI.cs
        public string ToStringJson(bool withParents = true)
        {
            // NOTE: This sorta ends up in JSON but not as a complex type!
            // Is good for MVC NameValueConllection<string, string> objects

            return ToStringUrlParameters(withParents).Replace("&lt;", "<").Replace("&gt;", "&").Replace("&apos;", "'").Replace("&quot;", "\"").Replace("|", "\\");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "";
            s += "&";
            s += EntryID < 1 ? "&EntryID=null" : "&EntryID=" + EntryID.ToString() + "";
			s += string.IsNullOrEmpty(FunctionName) ? "&FunctionName=null" : "&FunctionName=" + FunctionName + "";
			s += string.IsNullOrEmpty(HttpEndPoint) ? "&HttpEndPoint=null" : "&HttpEndPoint=" + HttpEndPoint + "";
			s += string.IsNullOrEmpty(HttpMethod) ? "&HttpMethod=null" : "&HttpMethod=" + HttpMethod + "";
			s += string.IsNullOrEmpty(XmlRoot) ? "&XmlRoot=null" : "&XmlRoot=" + XmlRoot + "";
			s += string.IsNullOrEmpty(XmlRootUser) ? "&XmlRootUser=null" : "&XmlRootUser=" + XmlRootUser + "";
			s += string.IsNullOrEmpty(XmlRootTrans) ? "&XmlRootTrans=null" : "&XmlRootTrans=" + XmlRootTrans + "";
			s += string.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes + "";
			s += string.IsNullOrEmpty(HttpResponseEndPoint) ? "&HttpResponseEndPoint=null" : "&HttpResponseEndPoint=" + HttpResponseEndPoint + "";
			s += !CreatedBy.HasValue ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "";
			s += !CreatedOn.HasValue ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "";
			s += !UpdatedBy.HasValue ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "";
			s += !UpdatedOn.HasValue ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "";
            s += "&IsDeleted=";
            s += IsDeleted.ToString();
            s += "&SysRowVersion=";
            s += SysRowVersion.ToString();
            s += "";
            return s;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("EntryID=", "").Replace("&amp;", "");
        }

        #endregion
        #region "Parent (FK) Records"

        public virtual async Task<ICollection<WsUniversalRequest>> WsUniversalRequestWsUniversalAPIFKs(string sqlFilter = @"")
        {
            // sqlFilter is a full SQL WHERE clause (without the WHERE!). e.g: @"[Account] = '23456' and [Customer] = 'Fred'"
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(@"order by"))  // Also takes Order By by mistake
            {
                sqlFilter = @"and (" + sqlFilter + @")";
            }
            var ret = await DTO.WsUniversalRequest(@"SELECT * FROM tbWsUniversalRequest WHERE WsUniversalAPIFK = " + this.EntryID + sqlFilter + @"");
            return ret;
        }

        #endregion






        public static string SysDataSP
		{
			get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}

	#if REPEAT // built in WsUniversalAPI.cs
	public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25)
	{
		return ""
		+ "execute dbo." + SysDataSP + ""
		+ " @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@search=" + Utils.valNull(search) + ""
		+ ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ""
		+ ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + ""
		+ "";
	}
	#endif

	#if REPEAT // built in WsUniversalAPI.cs
	public static string RowFirst(int id, string search = @"")
	{
		return ""
		+ "execute dbo." + SysDataSP + ""
		+ " @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@search=" + Utils.valNull(search) + ""
		+ ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
		+ "";
	}
	#endif

	#if REPEAT // built in WsUniversalAPI.cs
	public static string RowLast(int id, string search = @"")
	{
		return ""
		+ "execute dbo." + SysDataSP + ""
		+ " @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@search=" + Utils.valNull(search) + ""
		+ ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
		+ "";
	}
	#endif

	#if REPEAT // built in WsUniversalAPI.cs
	public static string RowPrevious(int id, string search = @"")
	{
		return ""
		+ "execute dbo." + SysDataSP + ""
		+ " @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@search=" + Utils.valNull(search) + ""
		+ ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
		+ "";
	}
	#endif

	#if REPEAT // built in WsUniversalAPI.cs
	public static string RowNext(int id, string search = @"")
	{
		return ""
		+ "execute dbo." + SysDataSP + ""
		+ " @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
		+ ",@search=" + Utils.valNull(search) + ""
		+ ",@id=" + id.ToString(CultureInfo.InvariantCulture) + ""
		+ "";
	}
	#endif

	}
}
