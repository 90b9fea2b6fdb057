using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// table tbProbateAssetsBuildingDistribution, schema dbo
    /// </summary>
    [Table("tbProbateAssetsBuildingDistribution", Schema = "dbo")]
    public partial class ProbateAssetsBuildingDistribution
    {
        #region class properties
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID                  {get; set;}

        [Display(Name = "Probate Assets Building")]
        [Required]
        [ForeignKey("ProbateAssetsBuildingProbateAssetsBuildingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ProbateAssetsBuildingFK  {get; set;}

        [Display(Name = "Probate Relatives")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ProbateRelativesFK       {get; set;}

        [Display(Name = "Amount Due")]
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal AmountDue            {get; set;}

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy               {get; set;}

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn          {get; set;}

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy               {get; set;}

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn          {get; set;}

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted               {get; set;}

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion          {get; set;}

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef                {get; set;}

        #endregion
            
        #region class commands

        private ProbateAssetsBuilding ProbateAssetsBuildingProbateAssetsBuildingFK_cmd;
        private ProbateRelatives ProbateRelativesProbateRelativesFK_cmd;

        private static string sysDataSP = Sys.DataSP;
        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        /// <summary>
        /// C# public string _ModelName
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public string _ModelName {get{ return "ProbateAssetsBuildingDistribution";}}
        #endif

        /// <summary>
        /// C# public string _TableName
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public string _TableName {get{ return "dbo.tbProbateAssetsBuildingDistribution";}}
        #endif

        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public string _SelectSQL {get{return "SELECT EntryID,ProbateAssetsBuildingFK,ProbateRelativesFK,AmountDue,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef from dbo.tbProbateAssetsBuildingDistribution";}}
        #endif

        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","&&").Replace("\r","").Replace("\n","");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&","&&").Replace("\r","").Replace("\n","").Replace("%","`pct`").Replace("@", "`at`")  ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
             return $"?EntryID={(EntryID <1 ? "&" : EntryID.ToString() + "&")}" + 
                     $"{(ProbateAssetsBuildingFK <1 ? "" : (withParents ? ("ProbateAssetsBuildingFK" + ProbateAssetsBuildingProbateAssetsBuildingFK.ToStringUrlParameters(withParents) + "&") :  "ProbateAssetsBuildingFK=" + ProbateAssetsBuildingFK.ToString() + "&"))}" + 
                     $"{(ProbateRelativesFK <1 ? "" : (withParents ? ("ProbateRelativesFK" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "&") :  "ProbateRelativesFK=" + ProbateRelativesFK.ToString() + "&"))}" + 
                     $"AmountDue={(AmountDue == 0 ? "&" : AmountDue.ToString() + "&")}" + 
                     $"CreatedBy={(CreatedBy == null ? "&" : (CreatedBy.ToString() + "&"))}" + 
                     $"CreatedOn={(CreatedOn == null ? "&" : (CreatedOn.ToString() + "&"))}" + 
                     $"UpdatedBy={(UpdatedBy == null ? "&" : (UpdatedBy.ToString() + "&"))}" + 
                     $"UpdatedOn={(UpdatedOn == null ? "&" : (UpdatedOn.ToString() + "&"))}" + 
                     "IsDeleted="  + IsDeleted.ToString() + "&" + 
                     "SysRowVersion=" + SysRowVersion.ToString() + "&" + 
                     $"SysRef={(string.IsNullOrEmpty(SysRef) ? "" : (SysRef + "&"))}" ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","");
        }
        #endregion
        #region child objects
        /// <summary>
        /// 1 to 1..* <see cref="ProbateAssetsBuilding"/>
        /// </summary>
        [ForeignKey("ProbateAssetsBuildingFK")]
        [InverseProperty("ProbateAssetsBuildingDistributionProbateAssetsBuildingFKs")]
        public virtual ProbateAssetsBuilding ProbateAssetsBuildingProbateAssetsBuildingFK               
        {
            get
            {
                if (ProbateAssetsBuildingFK < 1 ) // 0 is possible when we add a record
                    return null;
                else
                    return ProbateAssetsBuildingProbateAssetsBuildingFK_cmd == null ? ProbateAssetsBuildingProbateAssetsBuildingFK_cmd = DTO.ProbateAssetsBuilding_X("SELECT * FROM tbProbateAssetsBuilding WHERE EntryID = " + ProbateAssetsBuildingFK.ToString()).FirstOrDefault() : ProbateAssetsBuildingProbateAssetsBuildingFK_cmd; 
            }
        }

        /// <summary>
        /// 1 to 1..* <see cref="ProbateRelatives"/>
        /// </summary>
        [ForeignKey("ProbateRelativesFK")]
        [InverseProperty("ProbateAssetsBuildingDistributionProbateRelativesFKs")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK               
        {
            get
            {
                if (ProbateRelativesFK < 1 ) // 0 is possible when we add a record
                    return null;
                else
                    return ProbateRelativesProbateRelativesFK_cmd == null ? ProbateRelativesProbateRelativesFK_cmd = DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID=" + ProbateRelativesFK.ToString()).FirstOrDefault() : ProbateRelativesProbateRelativesFK_cmd; 
            }
        }
        #endregion

        #region Static methods to get a call for the stored procedure to gather data
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec {SysDataSP} @SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},@UserAgentSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))},@Sys=1,@Take=1" +
                $",@ProcName=ProbateAssetsBuildingDistribution_Get,@JsonField=ProbateAssetsBuildingDistribution" +
                $",@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                $",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} @SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},@UserAgentSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))},@Sys=1,@Take=1,@ProcName=ProbateAssetsBuildingDistribution_Row_First,@JsonField=ProbateAssetsBuildingDistribution" +
                $",@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@Filter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} @SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},@UserAgentSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))},@Sys=1,@Take=1,@ProcName=ProbateAssetsBuildingDistribution_Row_Last,@JsonField=ProbateAssetsBuildingDistribution" +
                $",@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@Filter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} @SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},@UserAgentSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))},@Sys=1,@Take=1,@ProcName=ProbateAssetsBuildingDistribution_Row_Previous,@JsonField=ProbateAssetsBuildingDistribution" +
                $",@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@Filter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ProbateAssetsBuildingDistribution.cs
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} @SessionID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},@UserAgentSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))},@Sys=1,@Take=1,@ProcName=ProbateAssetsBuildingDistribution_Row_Next,@JsonField=ProbateAssetsBuildingDistribution" +
                $",@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@Filter1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }
}
