using System;
using System.Collections.Generic;

 using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Globalization;
using Newtonsoft.Json;
using System.Diagnostics;

 using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in GeneratedModels.cs
    [Table("tbMaritalStatus", Schema = "dbo")]
    #endif
    public partial class MaritalStatus
    {
        public MaritalStatus() { }  
        
        #if REPEAT // built in GeneratedModels.cs
        public static string SysDataSP { private get; set; } = "wsGet_MaritalStatus";
        #endif
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID; 
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { 
           get { return this._EntryID; }
           set { this._EntryID = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StatusName;
        
        [Required()]
        [Display(Name = "Status Name")]
        [MaxLength(50)]
        public string StatusName { 
           get { return this._StatusName; }
           set { this._StatusName = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         
        public int? CreatedBy { 
           get { return this._CreatedBy; }
           set { this._CreatedBy = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { 
           get { return this._CreatedOn; }
           set { this._CreatedOn = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
         
        public int? UpdatedBy { 
           get { return this._UpdatedBy; }
           set { this._UpdatedBy = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { 
           get { return this._UpdatedOn; }
           set { this._UpdatedOn = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { 
           get { return this._IsDeleted; }
           set { this._IsDeleted = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput()] 
        public long SysRowVersion { 
           get { return this._SysRowVersion; }
           set { this._SysRowVersion = value; }
        }
          
        
        /// <summary> Name of the Model, used for getting properties/fields from code outside the object.</summary>
        #if REPEAT // built in GeneratedModels.cs
        public string _ModelName { get
            {   return nameof(MaritalStatus);
            }
        }
        #endif
        /// <summary> Table used on server for select and update </summary>
        #if REPEAT // built in GeneratedModels.cs
        public string _TableName { get
            {   return "tbMaritalStatus";
            }
        }
        #endif
        /// <summary> Select method used on server that returns DataReader </summary>
        #if REPEAT // built in GeneratedModels.cs
        public string _SelectSQL { get
            {   return "wsSet_MaritalStatus";
            }
        }
        #endif
        
        
        /// <summary> Convert this object's property plus another inner object's property to URL parameters. </summary>
        #if REPEAT // built in GeneratedModels.cs
        public override string ToString()
        {   return ToStringUrlParameters().Replace("\"", "").Replace("'", "").Replace("&", "");
        }
        #endif
        /// <summary> Convert this object's property plus another inner object's property to a valid object string from where parameters come from the Client's controls such : $('#control'), but instead, here we use variables. </summary>
        #if REPEAT // built in GeneratedModels.cs
        public string ToStringJson(bool withParents = true)
        {   return "{\"" + ToStringUrlParameters(withParents).Replace("\"", "").Replace("'", "").TrimStart('&').Replace("=", "\":\"").Replace("&", "\",\"") + "\"}";
        }
        #endif
        /// <summary> 
        /// Convert this object's property plus another inner object's property to URL parameters. 
        /// </summary> 
        #if REPEAT // built in GeneratedModels.cs
        public string ToStringUrlParameters(bool withParents = false)
        {   return ""
            + "&EntryID="   +  (this.EntryID   <  1 ? ""  :  this.EntryID.ToString()   ) + "" + ""
            + "&StatusName=" + (string.IsNullOrEmpty(this.StatusName)   ?  "" : this.StatusName  ) + "" + ""
            + "&CreatedBy="  +  (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) + "" + ""
            + "&CreatedOn="  +  (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) + "" + ""
            + "&UpdatedBy="  +  (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) + "" + ""
            + "&UpdatedOn="  +  (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) + "" + ""
            + "&IsDeleted="  +            this.IsDeleted.ToString() + ""
            + "&SysRowVersion="  +        this.SysRowVersion.ToString() + "";
        }
        #endif
        /// <summary> Convert only this object's property to URL. </summary>
        #if REPEAT // built in GeneratedModels.cs
        public string ToStringUrl()
        {   return this.ToStringUrlParameters().Replace("&","").Replace("\"","").Replace("%","");
        }
        #endif
        
        
        
        /// <summary> Select list of MaritalProfileMaritalStatusFKs using a foreign key for this object. </summary>
        #if REPEAT // built in GeneratedModels.cs
        public virtual async Task<ICollection<MaritalProfile>> MaritalProfileMaritalStatusFKs(string sqlFilter = "")
        { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = "and " + sqlFilter;
            return await DTO.MaritalProfile("; exec wsGet_MaritalProfile "+this.EntryID  + sqlFilter);
        }
        #endif
        
        
        /// <summary> Select list of NoncorporateMaritalProfileMaritalStatusFKs using a foreign key for this object. </summary>
        #if REPEAT // built in GeneratedModels.cs
        public virtual async Task<ICollection<NoncorporateMaritalProfile>> NoncorporateMaritalProfileMaritalStatusFKs(string sqlFilter = "")
        { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");   if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) sqlFilter = "and " + sqlFilter;
            return await DTO.NoncorporateMaritalProfile("; exec wsGet_NoncorporateMaritalProfile "+this.EntryID  + sqlFilter);
        }
        #endif
        
        /// <summary>
        /// Return SQL Execute string of SysDataSP with list parameters. 
        /// </summary>
        #if REPEAT // built in GeneratedModels.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {   return "; exec " + SysDataSP + " @UserMasterID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") +",@SessionKey="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        
        /// <summary>
        /// Return SQL Execute string of SysDataSP for the first row
        /// </summary> 
        #if REPEAT // built in GeneratedModels.cs
        public static string RowFirst(int id, string search = "")
        {   return "; exec " + SysDataSP + " @UserMasterID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") +",@SessionKey="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@filterID="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Return SQL Execute string of SysDataSP for the last row
        /// </summary> 
        #if REPEAT // built in GeneratedModels.cs
        public static string RowLast(int id, string search = "")
        {   return "; exec " + SysDataSP + " @UserMasterID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") +",@SessionKey="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@atID="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Return SQL Execute string of SysDataSP for the previous row
        /// </summary> 
        #if REPEAT // built in GeneratedModels.cs
        public static string RowPrevious(int id, string search = "")
        {   return "; exec " + SysDataSP + " @UserMasterID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") +",@SessionKey="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@atID="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Return SQL Execute string of SysDataSP for the next row
        /// </summary> 
        #if REPEAT // built in GeneratedModels.cs
        public static string RowNext(int id, string search = "")
        {   return "; exec " + SysDataSP + " @UserMasterID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") +",@SessionKey="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) + ",@search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@atID="+id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
 }
}
