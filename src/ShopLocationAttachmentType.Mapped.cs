using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbShopLocationAttachmentType", Schema = "dbo")]
	public partial class ShopLocationAttachmentType
	{
		#region Constructors

		public ShopLocationAttachmentType()
		{
		}

		#endregion

		#region Private Properties

		private static string _SysDataSP = "uspSysData";
        /// <summary>
        /// CRUD prefix
        /// </summary>
        public static string SysDataSP
        {
            private get { return ShopLocationAttachmentType._SysDataSP; }
            set { ShopLocationAttachmentType._SysDataSP = value; }
        }

        #endregion

        #region Auto properties


        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "Shop Location Attachment Type Name")]
        [MaxLength(150)]
        public string ShopLocationAttachmentTypeName { get; set; }

        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        #endregion

        #region Intelli-sense


        public string _ModelName => "ShopLocationAttachmentType";
        public string _TableName => "tbShopLocationAttachmentType";
        public string _SelectSQL => @"select  [EntryID],[ShopLocationAttachmentTypeName] from [" + _TableName + @"]";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"new ", @"").Replace(@"20add_new20", @"add new").Replace(@"?actionID=", @"");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"new ", @"").Replace(@"20add_new20", @"add new").Replace(@"{", @"%7B").Replace(@"}", @"%7D").Replace(@":", @"&colon;");
        }

        #if REPEAT // built in ShopLocationAttachmentType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?actionID=" + (EntryID < 1 ? "new" : EntryID.ToString()) + "&ShopLocationAttachmentTypeName=" + (string.IsNullOrEmpty(ShopLocationAttachmentTypeName) ? "add_new" : ShopLocationAttachmentTypeName) + "&IsRequired=" + IsRequired + "" + "&CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"?actionID=", @"").Replace(@"&ShopLocationAttachmentTypeName=add_new", @"").Replace(@"?actionID=", @"");
        }

        /// <summary>
        /// ShopLocationAttachmentType For ShopLocationAttachment By AttachmentTypeFK
        /// </summary>
        public virtual async Task<ICollection<ShopLocationAttachment>> ShopLocationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            List<ShopLocationAttachment> xList = DTO.ShopLocationAttachment(await Utils.V("SELECT * FROM [dbo].[tbShopLocationAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
            ICollection<ShopLocationAttachment> yList = xList;
            return yList;
        }
        #endregion

        #region Json
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "use erp; exec " + SysDataSP + " " +
				"@WhoID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				"@ModelName = 'ShopLocationAttachmentType', @ActionID = 'SearchAll', " +
				"@Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "use erp; exec " + SysDataSP + " " +
				"@WhoID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				"@ModelName = 'ShopLocationAttachmentType', @ActionID = 'SearchAll', " +
				"@Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "use erp; exec " + SysDataSP + " " +
				"@WhoID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				"@ModelName = 'ShopLocationAttachmentType', @ActionID = 'SearchAll', " +
				"@Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "use erp; exec " + SysDataSP + " " +
				"@WhoID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				"@ModelName = 'ShopLocationAttachmentType', @ActionID = 'SearchAll', " +
				"@Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "use erp; exec " + SysDataSP + " " +
				"@WhoID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
				"@ModelName = 'ShopLocationAttachmentType', @ActionID = 'SearchAll', " +
				"@Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        #endregion
    }
}
