using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCourierCustomerAttachmentType", Schema = "dbo")]
    public partial class CourierCustomerAttachmentType
    {
        public CourierCustomerAttachmentType()
        {
        }

        /// <summary>
        /// Id
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Courier Customer Attachment Type Name
        /// </summary>
        [Required]
        [MaxLength(150)]
        [Display(Name = "Courier Customer Attachment Type Name")]
        public string CourierCustomerAttachmentTypeName { get; set; }

        /// <summary>
        /// Required?
        /// </summary>
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        /// <summary>
        /// Created By
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        /// Updated By
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }

        /// <summary>
        /// Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Deleted?
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Sys Row Version
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        public string _ModelName
        {
            get { return "CourierCustomerAttachmentType"; }
        }

        public string _TableName
        {
            get { return "tbCourierCustomerAttachmentType"; }
        }

        public string _SelectSQL
        {
            get { return "select EntryID, CourierCustomerAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion from tbCourierCustomerAttachmentType"; }
        }
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "~").Replace("%2f", "/").Replace("?", "");
        }

        /// <summary>
        /// Properly formats the object to JSON
        /// </summary>
        /// <param name="withParents">Include parent rows?  Do not include parents if getting a dropdown list</param>
        /// <returns>JSON formatted string</returns>
        #if REPEAT // built in CourierCustomerAttachmentTypes.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "~").Replace("%2f", "/")
                                    .Replace("%22", "\\u0022").Replace("%27", "\\u0027")
                                    .Replace("null", "{}");
        }
        #endif

        /// <summary>
        /// Formats the object to a url parameter list type string
        /// </summary>
        /// <param name="withParents">Include parents?</param>
        /// <returns>A string in key=value format</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                                    (EntryID < 1 ? "&EntryID=null" : "&EntryID=" + EntryID.ToString() + "") +
                                    (string.IsNullOrEmpty(CourierCustomerAttachmentTypeName) ? "&CourierCustomerAttachmentTypeName=null" : "&CourierCustomerAttachmentTypeName=" + CourierCustomerAttachmentTypeName + "") +
                                    "&IsRequired=" + IsRequired.ToString() + "" +
                                    (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                                    (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                                    (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                                    (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                                    "&IsDeleted=" + IsDeleted.ToString() + "" +
                                    "&SysRowVersion=" + SysRowVersion.ToString() + "" +
                            "";
        }

        /// <summary>
        /// Properly formats the object to URL
        /// </summary>
        /// <returns>URL encoded string</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("EntryID=", "").Replace("null", "");
        }

        /// <summary>
        /// Get object's children
        /// </summary>
        /// <param name="sqlFilter">Additional SQL filtering</param>
        /// <returns>ICollection</returns>
        public virtual async Task<ICollection<CourierCustomerAttachment>> CourierCustomerAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }
            return await DTO.CourierCustomerAttachment("select" +
                                    " EntryID, CourierCustomerFK, Filename, FileSize, MimeType, Notes, AttachmentType" +
                                    " from tbCourierCustomerAttachment" +
                                    " where" +
                                    " AttachmentType = " + this.EntryID.ToString() + sqlFilter + " and IsDeleted = 'false'");
        }

        private static string _SysDataSP = "spGetData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Gets all records
        /// </summary>
        /// <returns>An ADO Query string</returns>
        #if REPEAT // built in CourierCustomerAttachmentTypes.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " +
                                            SysDataSP + " " +
                                            "'','','','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" +
                                            Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," +
                                            Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets First Row
        /// </summary>
        /// <param name="id">The Unique ID of a specific row</param>
        /// <param name="search">If the URL is not a normal Id, then it's a URL Parameter filter string</param>
        /// <returns>An ADO Query string</returns>
        #if REPEAT // built in CourierCustomerAttachmentTypes.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " +
                                            SysDataSP + " " +
                                            "'','','','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" +
                                            Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets Last Row
        /// </summary>
        /// <param name="id">The Unique ID of a specific row</param>
        /// <param name="search">If the URL is not a normal Id, then it's a URL Parameter filter string</param>
        /// <returns>An ADO Query string</returns>
        #if REPEAT // built in CourierCustomerAttachmentTypes.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " +
                                            SysDataSP + " " +
                                            "'','','','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" +
                                            Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets Previous Row
        /// </summary>
        /// <param name="id">The Unique ID of a specific row</param>
        /// <param name="search">If the URL is not a normal Id, then it's a URL Parameter filter string</param>
        /// <returns>An ADO Query string</returns>
        #if REPEAT // built in CourierCustomerAttachmentTypes.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " +
                                            SysDataSP + " " +
                                            "'','','','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" +
                                            Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// Gets Next Row
        /// </summary>
        /// <param name="id">The Unique ID of a specific row</param>
        /// <param name="search">If the URL is not a normal Id, then it's a URL Parameter filter string</param>
        /// <returns>An ADO Query string</returns>
        #if REPEAT // built in CourierCustomerAttachmentTypes.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " +
                                            SysDataSP + " " +
                                            "'','','','" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','" +
                                            Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
