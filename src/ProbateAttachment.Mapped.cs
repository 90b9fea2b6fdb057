using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbProbateAttachment", Schema = "dbo")]
    public partial class ProbateAttachment
    {
        private Probate _probateProbateFK;
        private ProbateAttachmentType _probateAttachmentTypeAttachmentType;

        public ProbateAttachment()
        {
        }

        [Key,DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name="Id"),RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public int EntryID { get; set; }

        [Required,Display(Name="Probate"),RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers"),ForeignKey("ProbateProbateFK")]
        public int ProbateFK { get; set; }

        [Required,Display(Name="Filename"),MaxLength(250),DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name="File Size"),RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name="Mime Type"),MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name="Notes"),MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name="Attachment Type"),RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name="Created By"),RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name="Created On"),DataType(DataType.Date),DisplayFormat(ApplyFormatInEditMode=true, DataFormatString ="{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name="Updated By"),RegularExpression(@"^\d+$",ErrorMessage ="Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name="Updated On"),DataType(DataType.Date),DisplayFormat(ApplyFormatInEditMode=true, DataFormatString ="{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }

        [Required,Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput,Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name="Sys Ref"),MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName => "ProbateAttachment";
        public string _TableName => "tbProbateAttachment";

        public string _SelectSQL =>
"SELECT " +
"tbProbateAttachment.EntryID, " +
"tbProbateAttachment.ProbateFK, " +
"tbProbateAttachment.Filename, " +
"tbProbateAttachment.FileSize, " +
"tbProbateAttachment.MimeType, " +
"tbProbateAttachment.Notes, " +
"tbProbateAttachment.AttachmentType, " +
"tbProbateAttachment.CreatedBy, " +
"tbProbateAttachment.CreatedOn, " +
"tbProbateAttachment.UpdatedBy, " +
"tbProbateAttachment.UpdatedOn, " +
"tbProbateAttachment.IsDeleted, " +
"tbProbateAttachment.SysRowVersion, " +
"tbProbateAttachment.SysRef " +
"FROM dbo.tbProbateAttachment";


        public override string ToString()
        {
            return ToStringUrlParameters()
               .Replace("EntryID","Id")
               .Replace("ProbateProbateFK","Probate")
               .Replace("&","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
               .Replace("EntryID","Id")
               .Replace("ProbateProbateFK","ProbateFK")
               .Replace("}","){")
               .Replace("*/(","")
               .Replace("/*", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                 + (EntryID<1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                 + (ProbateFK < 1 ? "" : withParents ? "ProbateProbateFK=" + ProbateProbateFK.ToStringUrlParameters(withParents) + "&" : "ProbateFK=" + ProbateFK.ToString() + "&")
                 + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
                 + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
                 + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
                 + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                 + (!AttachmentType.HasValue ? "" : withParents ? "ProbateAttachmentTypeAttachmentType=" + ProbateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
                 + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                 + "IsDeleted=" + IsDeleted.ToString() + "&"
                 + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                 + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                 + "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
               .Replace("?", "")
               .Replace("&", "");
        }

        public virtual async Task<ICollection<ProbateAssetsBankAccounts>> ProbateAssetsBankAccountsProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsBankAccountsProbateAttachmentFKs = await DTO.ProbateAssetsBankAccounts("SELECT * FROM tbProbateAssetsBankAccounts WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsBankAccountsProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsBuilding>> ProbateAssetsBuildingProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsBuildingProbateAttachmentFKs = await DTO.ProbateAssetsBuilding("SELECT * FROM tbProbateAssetsBuilding WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsBuildingProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsDebtors>> ProbateAssetsDebtorsProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsDebtorsProbateAttachmentFKs = await DTO.ProbateAssetsDebtors("SELECT * FROM tbProbateAssetsDebtors WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsDebtorsProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsEquipment>> ProbateAssetsEquipmentProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsEquipmentProbateAttachmentFKs = await DTO.ProbateAssetsEquipment("SELECT * FROM tbProbateAssetsEquipment WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsEquipmentProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsLand>> ProbateAssetsLandProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsLandProbateAttachmentFKs = await DTO.ProbateAssetsLand("SELECT * FROM tbProbateAssetsLand WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsLandProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicyProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsLifeInsurancePolicyProbateAttachmentFKs = await DTO.ProbateAssetsLifeInsurancePolicy("SELECT * FROM tbProbateAssetsLifeInsurancePolicy WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsLifeInsurancePolicyProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsMovableItems>> ProbateAssetsMovableItemsProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsMovableItemsProbateAttachmentFKs = await DTO.ProbateAssetsMovableItems("SELECT * FROM tbProbateAssetsMovableItems WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsMovableItemsProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsShares>> ProbateAssetsSharesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsSharesProbateAttachmentFKs = await DTO.ProbateAssetsShares("SELECT * FROM tbProbateAssetsShares WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsSharesProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateAssetsVehicles>> ProbateAssetsVehiclesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateAssetsVehiclesProbateAttachmentFKs = await DTO.ProbateAssetsVehicles("SELECT * FROM tbProbateAssetsVehicles WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateAssetsVehiclesProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateExpenses>> ProbateExpensesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateExpensesProbateAttachmentFKs = await DTO.ProbateExpenses("SELECT * FROM tbProbateExpenses WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateExpensesProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateLiabilities>> ProbateLiabilitiesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateLiabilitiesProbateAttachmentFKs = await DTO.ProbateLiabilities("SELECT * FROM tbProbateLiabilities WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateLiabilitiesProbateAttachmentFKs;
        }

        public virtual async Task<ICollection<ProbateNotice>> ProbateNoticeProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = "AND " + sqlFilter;
            var _ProbateNoticeProbateAttachmentFKs = await DTO.ProbateNotice("SELECT * FROM tbProbateNotice WHERE ProbateAttachmentFK = " + this.EntryID + sqlFilter + " ");
            return _ProbateNoticeProbateAttachmentFKs;
        }

        #if REPEAT // built in ProbateAttachment.cs
        [InverseProperty("ProbateAttachmentProbateFKs"),ForeignKey("ProbateFK")]
        public virtual Probate ProbateProbateFK =>
            this.ProbateFK < 1 ? null : (_probateProbateFK ?? (_probateProbateFK = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID = " + ProbateFK.ToString()).FirstOrDefault()));
        #endif

        #if REPEAT // built in ProbateAttachment.cs
        [InverseProperty("ProbateAttachmentAttachmentTypes"),ForeignKey("AttachmentType")]
        public virtual ProbateAttachmentType ProbateAttachmentTypeAttachmentType =>
            !AttachmentType.HasValue ? null : (_probateAttachmentTypeAttachmentType ?? (_probateAttachmentTypeAttachmentType = DTO.ProbateAttachmentType_X("SELECT * FROM tbProbateAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()));
        #endif

        private static string _sysDataSP = "PR.usrs_gen_545";
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        #if REPEAT // built in ProbateAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC PR.usrs_ProbateAttachment_All @SysDataSP = '" + SysDataSP + "'"
                + ", @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @PageSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC PR.usrs_ProbateAttachment_First @SysDataSP = '" + SysDataSP + "'"
                + ", @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @PageSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC PR.usrs_ProbateAttachment_Last @SysDataSP = '" + SysDataSP + "'"
                + ", @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @PageSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC PR.usrs_ProbateAttachment_Previous @SysDataSP = '" + SysDataSP + "'"
                + ", @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @PageSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC PR.usrs_ProbateAttachment_Next @SysDataSP = '" + SysDataSP + "'"
                + ", @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @PageSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        public DateTime? Modified { get; set; }
        public string AttachmentName { get; set; }
        public int AttachmentTypeId { get; set; }
        public string AttachmentTypeName { get; set; }
        public string Creator { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        public int ItemOrder { get; set; }
        public string Modifier { get; set; }
        public string Note { get; set; }
        public string Path { get; set; }
        public int ProbateId { get; set; }
    } // Probate Attachment
}
