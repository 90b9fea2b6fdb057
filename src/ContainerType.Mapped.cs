using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbContainerType", Schema = "dbo")]
    public partial class ContainerType
    {
        // Default constructor.
        public ContainerType()
        {
        }
        
        #region Properties
        
        private static string SysDataSP_global = "cp_SysDataRW68";
        
        #if REPEAT // built in ContainerType.cs
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Required]
        [Display(Name = "Container Type Name")]
        [MaxLength(150)]
        public string ContainerTypeName { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Required]
        [Display(Name = "Height In Cm")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int HeightInCm { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Required]
        [Display(Name = "Width In Cm")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int WidthInCm { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Required]
        [Display(Name = "Length In Cm")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int LengthInCm { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        #endif
		
        #if REPEAT // built in ContainerType.cs
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        #endif
	    #endregion
        
        #region Class Methods
        
        public string _ModelName
        {
            get { return "ContainerType"; }
        }

        public string _TableName
        {
            get { return "tbContainerType"; }
        }

        //default _SelectSQL
        #if REPEAT // built in ContainerType.cs
        public string _SelectSQL
        {
            get { return "select tbContainerType.EntryID,tbContainerType.ContainerTypeName,tbContainerType.HeightInCm,tbContainerType.WidthInCm,tbContainerType.LengthInCm,tbContainerType.CreatedBy,tbContainerType.CreatedOn,tbContainerType.UpdatedBy,tbContainerType.UpdatedOn,tbContainerType.IsDeleted,tbContainerType.SysRowVersion from tbContainerType "; }
        }
        #endif
        
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\r\n", "<br>").Replace("\n", "<br />").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\r\n", "<br>").Replace("\n", "<br />").Replace("\"", "\\\"").Replace("{", "{{").Replace("}", "}}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" +
                (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(this.ContainerTypeName) ? "" : "ContainerTypeName=" + this.ContainerTypeName + "&") +
                (this.HeightInCm < 1 ? "" :  "HeightInCm=" + this.HeightInCm.ToString() + "&") +
                (this.WidthInCm < 1 ? "" :   "WidthInCm=" + this.WidthInCm.ToString() + "&") +
                (this.LengthInCm < 1 ? "" :  "LengthInCm=" + this.LengthInCm.ToString() + "&") +
                (!this.CreatedBy.HasValue ? "" :       "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                (!this.CreatedOn.HasValue ? "" :       "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                (!this.UpdatedBy.HasValue ? "" :      "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                (!this.UpdatedOn.HasValue ? "" :      "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                "";
        }

        public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&","").Replace("EntryID=", "").Replace("\n", "");
		}


        #endregion
        
        #region Virtual Fields
        
        /// <summary>
        /// Child List: ContainerTypeAttachment. ContainerTypeFK Foreign Key Relationship
        /// </summary>
        public virtual async Task<ICollection<ContainerTypeAttachment>> ContainerTypeAttachmentContainerTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<ContainerTypeAttachment> l = await DTO.ContainerTypeAttachment("select * from tbContainerTypeAttachment where  ContainerTypeFK = " + this.EntryID + sqlFilter).ConfigureAwait(false);
            return l;
        }
        
        /// <summary>
        /// Child List: Shipment. ContainerTypeFK Foreign Key Relationship
        /// </summary>
        public virtual async Task<ICollection<Shipment>> ShipmentContainerTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<Shipment> l = await DTO.Shipment("select * from tbShipment where  ContainerTypeFK = " + this.EntryID + sqlFilter).ConfigureAwait(false);
            return l;
        }

        #endregion
        
        #region SP
        public static string SysDataSP
        {
            private get { return SysDataSP_global; }
            set { SysDataSP_global = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + ContainerType.SysDataSP_global + " @QueryType='ROW', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ", @StartNode=8, @Search=" +  Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + ContainerType.SysDataSP_global + " @QueryType='ROW', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ", @StartNode=8, @Search=" +  Utils.valNull(search) + ",@Find = 'first|" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + ContainerType.SysDataSP_global + " @QueryType='ROW', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ", @StartNode=8, @Search=" +  Utils.valNull(search) + ",@Find = 'last|" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + ContainerType.SysDataSP_global + " @QueryType='ROW', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ", @StartNode=8, @Search=" +  Utils.valNull(search) + ",@Find = 'prev|" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + ContainerType.SysDataSP_global + " @QueryType='ROW', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) + ", @StartNode=8, @Search=" +  Utils.valNull(search) + ",@Find = 'next|" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }

        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ContainerType_Search
    {
      private string sysDataSP = "cp_SysDataRW68";

      public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        
            #if REPEAT // built in ContainerType_Search.cs
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            [Display(Name = "EntryID")]
            public int? EntryID_1 { get; set; }
            #endif
            
            #if REPEAT // built in ContainerType_Search.cs
            [MaxLength(150)]
            [Display(Name = "ContainerTypeName")]
            public string ContainerTypeName_1 { get; set; }
            #endif
            
            #if REPEAT // built in ContainerType_Search.cs
            [Display(Name = "HeightInCm")]
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            public int? HeightInCm_1 { get; set; }
            #endif
            
            #if REPEAT // built in ContainerType_Search.cs
            [Display(Name = "WidthInCm")]
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            public int? WidthInCm_1 { get; set; }
            #endif
            
            #if REPEAT // built in ContainerType_Search.cs
            [Display(Name = "LengthInCm")]
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            public int? LengthInCm_1 { get; set; }
            #endif
            
            #if REPEAT // built in ContainerType_Search.cs
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            [Display(Name = "EntryID")]
            [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? EntryID_2 { get; set; }
            #endif
            
            [MaxLength(150)]
            [Display(Name = "ContainerTypeName")]
            public string ContainerTypeName_2 { get; set; }
            
            #if REPEAT // built in ContainerType_Search.cs
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            [Display(Name = "HeightInCm")]
            [GenericCompare(CompareToPropertyName = "HeightInCm_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? HeightInCm_2 { get; set; }
            #endif
            
            #if REPEAT // built in ContainerType_Search.cs
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            [Display(Name = "WidthInCm")]
            [GenericCompare(CompareToPropertyName = "WidthInCm_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? WidthInCm_2 { get; set; }
            #endif
            
            #if REPEAT // built in ContainerType_Search.cs
            [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
            [Display(Name = "LengthInCm")]
            [GenericCompare(CompareToPropertyName = "LengthInCm_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? LengthInCm_2 { get; set; }
            #endif
            
        #if REPEAT // built in ContainerType_Search.cs
        public string Search()
        {
            return "exec " + this.SysDataSP + " @QueryType='ROW', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"0")) +
            (!this.EntryID_1.HasValue ? "" : ", @SearchEntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (!this.EntryID_2.HasValue ? "" : ", @SearchEntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (this.ContainerTypeName_1 == null ? "" : ", @SearchContainerTypeName_1=" + Utils.valNull(this.ContainerTypeName_1, false)) +
            (!this.HeightInCm_1.HasValue ? "" : ", @SearchHeightInCm_1=" + Utils.valNull(this.HeightInCm_1.ToString(), true)) +
            (!this.HeightInCm_2.HasValue ? "" : ", @SearchHeightInCm_2=" + Utils.valNull(this.HeightInCm_2.ToString(), true)) +
            (!this.WidthInCm_1.HasValue ? "" : ", @SearchWidthInCm_1=" + Utils.valNull(this.WidthInCm_1.ToString(), true)) +
            (!this.WidthInCm_2.HasValue ? "" : ", @SearchWidthInCm_2=" + Utils.valNull(this.WidthInCm_2.ToString(), true)) +
            (!this.LengthInCm_1.HasValue ? "" : ", @SearchLengthInCm_1=" + Utils.valNull(this.LengthInCm_1.ToString(), true)) +
            (!this.LengthInCm_2.HasValue ? "" : ", @SearchLengthInCm_2=" + Utils.valNull(this.LengthInCm_2.ToString(), true)) +
            "";
        }
        #endif
    }
}
