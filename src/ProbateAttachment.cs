using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>Métodos y propiedades de la instancia</summary>
    #if REPEAT // built in ProbateAttachment.Mapped.cs
    [Table("tbProbateAttachment", Schema = "dbo")]
    #endif
    public partial class ProbateAttachment
    {

#region PROPERTIES

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public int ProbateFK { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string Filename { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public System.Nullable<int> FileSize { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string MimeType { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string Notes { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public System.Nullable<int> AttachmentType { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public System.Nullable<int> CreatedBy { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public System.Nullable<DateTime> CreatedOn { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public System.Nullable<int> UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public System.Nullable<DateTime> UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string SysRef { get; set; }
        #endif

        private Probate _probate;

        private ProbateAttachmentType _attachmentType;

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        private static string SysDataSP = "";
        #endif

        [ForeignKey("ProbateFK")]
        [InverseProperty("ProbateAttachmentProbateFKs")]
        public virtual Probate ProbateProbateFK
        {
            get
            {
                if (this.ProbateFK >= 1)
                {
                    if (_probate == null)
                        _probate = DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID = " + this.ProbateFK).FirstOrDefault();
                    return _probate;
                }
                else
                    return null;
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("ProbateAttachmentAttachmentTypes")]
        public virtual ProbateAttachmentType ProbateAttachmentTypeAttachmentType
        {
            get
            {
                if (this.AttachmentType != null)
                {
                    if (_attachmentType == null)
                        _attachmentType = DTO.ProbateAttachmentType_X("SELECT * FROM tbProbateAttachmentType WHERE EntryID = " + this.AttachmentType).FirstOrDefault();
                    return _attachmentType;
                }
                else
                    return null;
            }
        }

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string _ModelName { get { return "ProbateAttachment"; } }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string _TableName { get { return "tbProbateAttachment"; } }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string _SelectSQL { get { return "Select * from " + _TableName; } }
        #endif

#endregion

#region METHODS

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public override string ToString() { return this.ToStringUrlParameters().Replace("\"","'").Replace("&lt;", "<").Replace("\"", ""); }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("&lt;", "<").Replace("&#x2F;", "/").Replace("\\r", "\\\\r").Replace("&amp;", "\\u0026"); }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
             return "{"
                + (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + "")
                + (ProbateFK < 1 ? "" : (withParents ? ",\"ProbateFK_p\":" + ProbateProbateFK.ToStringUrlParameters(withParents) + "" : ",\"ProbateFK\":" + ProbateFK.ToString() + ""))
                + (Filename == null || Filename == "" ? "" : ",\"Filename\":\"" + Filename + "\"")
                + (FileSize == null ? "" : ",\"FileSize\":" + FileSize.ToString() + "")
                + (MimeType == null || MimeType == "" ? "" : ",\"MimeType\":\"" + MimeType + "\"")
                + (Notes == null || Notes == "" ? "" : ",\"Notes\":\"" + Notes + "\"")
                + (AttachmentType == null ? "" : (withParents ? ",\"AttachmentType_p\":" + ProbateAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : ",\"AttachmentType\":" + AttachmentType.ToString() + ""))
                + (CreatedBy == null ? "" : ",\"CreatedBy\":" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"")
                + (UpdatedBy == null ? "" : ",\"UpdatedBy\":" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"")
                + ",\"IsDeleted\":" + IsDeleted.ToString().ToLower()
                + ",\"SysRowVersion\":" + SysRowVersion + ""
                + (SysRef == null || SysRef == "" ? "" : ",\"SysRef\":\"" + SysRef + "\"")
                + "}";
        }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{","").Replace("}","").Replace("\"","");
        }
        #endif

        /*(virtual) Lookups go straigth to the database financing the more effitient way to load the relationships */

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public virtual async Task<ICollection<ProbateAssetsBankAccounts>> ProbateAssetsBankAccountsProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsBankAccounts_X("SELECT * FROM tbProbateAssetsBankAccounts WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsBuilding>> ProbateAssetsBuildingProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsBuilding_X("SELECT * FROM tbProbateAssetsBuilding WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsDebtors>> ProbateAssetsDebtorsProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsDebtors_X("SELECT * FROM tbProbateAssetsDebtors WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsEquipment>> ProbateAssetsEquipmentProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsEquipment_X("SELECT * FROM tbProbateAssetsEquipment WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsLand>> ProbateAssetsLandProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsLand_X("SELECT * FROM tbProbateAssetsLand WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsLifeInsurancePolicy>> ProbateAssetsLifeInsurancePolicyProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsLifeInsurancePolicy_X("SELECT * FROM tbProbateAssetsLifeInsurancePolicy WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsMovableItems>> ProbateAssetsMovableItemsProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsMovableItems_X("SELECT * FROM tbProbateAssetsMovableItems WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsShares>> ProbateAssetsSharesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsShares_X("SELECT * FROM tbProbateAssetsShares WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateAssetsVehicles>> ProbateAssetsVehiclesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateAssetsVehicles_X("SELECT * FROM tbProbateAssetsVehicles WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateExpenses>> ProbateExpensesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateExpenses_X("SELECT * FROM tbProbateExpenses WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateLiabilities>> ProbateLiabilitiesProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateLiabilities_X("SELECT * FROM tbProbateLiabilities WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        public virtual async Task<ICollection<ProbateNotice>> ProbateNoticeProbateAttachmentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ProbateNotice_X("SELECT * FROM tbProbateNotice WHERE ProbateAttachmentFK = " + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter));
        }
        #endif

#endregion

#region STATIC FUNCTIONS

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
            + " @FieldName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + "', @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + ", @Search = " + Utils.valNull(search)
            + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
            + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @FieldName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @FieldName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @FieldName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        #if REPEAT // built in ProbateAttachment.Mapped.cs
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @FieldName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture); }
        #endif

        #endregion

    }
}
