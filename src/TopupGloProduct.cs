using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbTopupGloProduct", Schema = "dbo")]
    public class TopupGloProduct
    {
        #region Attributes & Properties
        static string SysDataSP = "SP_SysData000";
        public string _ModelName { get { return "TopupGloProduct"; } }
        public string _TableName { get { return "tbTopupGloProduct"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.vwTopupGloProduct"; } }
        int _EntryID;
        [Editable(false), DebuggerBrowsable(DebuggerBrowsableState.Never), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
            }
        }
        string _ProductId;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250), Required]
        public string ProductId { get { return _ProductId; } set { _ProductId = value; } }
        string _ProductType;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250), Required]
        public string ProductType { get { return _ProductType; } set { _ProductType = value; } }
        int? _CreatedBy;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        DateTime? _CreatedOn;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        int? _UpdatedBy;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        DateTime? _UpdatedOn;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        bool _IsDeleted;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        long _SysRowVersion;
        [Editable(false), DebuggerBrowsable(DebuggerBrowsableState.Never), ConcurrencyCheck]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        int? _TopupGloRequestFK;
        [Editable(true), DisplayName("TopupGloRequest"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? TopupGloRequestFK { get { return _TopupGloRequestFK; } set { _TopupGloRequestFK = value; } }
        string _SysRef;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        decimal? _FixedAmount;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), Column(TypeName = "decimal(19,2)")]
        public decimal? FixedAmount { get { return _FixedAmount; } set { _FixedAmount = value; } }
        int? _ParentFK;
        [Editable(true), DisplayName("Parent"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        int? _NewValidity;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? NewValidity { get { return _NewValidity; } set { _NewValidity = value; } }
        string _NewDataPlan;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string NewDataPlan { get { return _NewDataPlan; } set { _NewDataPlan = value; } }
        int? _OldValidity;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? OldValidity { get { return _OldValidity; } set { _OldValidity = value; } }
        string _OldDataPlan;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string OldDataPlan { get { return _OldDataPlan; } set { _OldDataPlan = value; } }
        int? _GloPlanID;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? GloPlanID { get { return _GloPlanID; } set { _GloPlanID = value; } }
        string _ServiceProvider;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string ServiceProvider { get { return _ServiceProvider; } set { _ServiceProvider = value; } }
        string _Vendor;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string Vendor { get { return _Vendor; } set { _Vendor = value; } }
        decimal? _UserCommissionPercent;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), Column(TypeName = "decimal(19,2)")]
        public decimal? UserCommissionPercent { get { return _UserCommissionPercent; } set { _UserCommissionPercent = value; } }
        DateTime? _DateConfirmed;
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        TopupGloRequest TopupGloRequestFKNavigation;
        TopupGloProduct TopupGloProductParentFKNavigation;
        #endregion Attributes & Properties

        #region Methods
        //--------------------------
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("=", " : ").Replace(": null", "");
        }
        //--------------------------
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "\",\"").Replace("=", "\":\"").Replace("EntryID", "id");
        }
        //--------------------------
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + ((EntryID < 1) ? "" : "&EntryID=" + EntryID.ToString())
                + ((string.IsNullOrEmpty(ProductId)) ? "" : "&ProductId=" + ProductId)
                + ((string.IsNullOrEmpty(ProductType)) ? "" : "&ProductType=" + ProductType)
                + ((CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy.ToString())
                + ((CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn.ToString())
                + ((UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy.ToString())
                + ((UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn.ToString())
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + ((TopupGloRequestFK == null) ? "" : !withParents ? "&TopupGloRequestFK=" + TopupGloRequestFK.ToString() : "&TopupGloRequest={" + TopupGloRequestTopupGloRequestFK.ToStringUrlParameters(withParents) + "}")
                + ((string.IsNullOrEmpty(SysRef)) ? "" : "&SysRef=" + SysRef)
                + ((FixedAmount == null) ? "" : "&FixedAmount=" + FixedAmount.ToString())
                + ((ParentFK == null) ? "" : !withParents ? "&Parent=" + ParentFK.ToString() : "&Parent={" + TopupGloProductParentFK.ToStringUrlParameters(withParents) + "}")
                + ((NewValidity == null) ? "" : "&NewValidity=" + NewValidity.ToString())
                + ((string.IsNullOrEmpty(NewDataPlan)) ? "" : "&NewDataPlan=" + NewDataPlan)
                + ((OldValidity == null) ? "" : "&OldValidity=" + OldValidity.ToString())
                + ((string.IsNullOrEmpty(OldDataPlan)) ? "" : "&OldDataPlan=" + OldDataPlan)
                + ((GloPlanID == null) ? "" : "&GloPlanID=" + GloPlanID.ToString())
                + ((string.IsNullOrEmpty(ServiceProvider)) ? "" : "&ServiceProvider=" + ServiceProvider)
                + ((string.IsNullOrEmpty(Vendor)) ? "" : "&Vendor=" + Vendor)
                + ((UserCommissionPercent == null) ? "" : "&UserCommissionPercent=" + UserCommissionPercent.ToString())
                + ((DateConfirmed == null) ? "" : "&DateConfirmed=" + DateConfirmed.ToString())
                ;
        }
        //--------------------------
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        //--------------------------
        [InverseProperty("TopupGloProductTopupGloRequestFKs"), ForeignKey("TopupGloRequestFK")]
        public virtual TopupGloRequest TopupGloRequestTopupGloRequestFK
        {
            get
            {
                return (TopupGloRequestFK == null) ? null : TopupGloRequestFKNavigation ?? (TopupGloRequestFKNavigation = DTO.TopupGloRequest_X("TopupGloRequestFK=" + TopupGloRequestFK.ToString())[0]);
            }
        }
        //--------------------------
        public virtual async Task<ICollection<TopupGloProduct>> TopupGloProductParentFKs(string sqlFilter = "")
        {
            return DTO.TopupGloProduct_X("ParentFK=" + EntryID.ToString() + sqlFilter);
        }
        //--------------------------
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransProductFKs(string sqlFilter = "")
        {
            return DTO.TopupGloTrans_X("ProductFK=" + EntryID.ToString() + sqlFilter);
        }
        //--------------------------
        public virtual async Task<ICollection<TopUpGloTransDetails>> TopUpGloTransDetailsTopupGloProductFKs(string sqlFilter = "")
        {
            return DTO.TopUpGloTransDetails_X("TopupGloProductFK=" + EntryID.ToString() + sqlFilter);
        }
        //--------------------------
        [InverseProperty("TopupGloProductParentFKs"), ForeignKey("ParentFK")]
        public virtual TopupGloProduct TopupGloProductParentFK
        {
            get
            {
                return (ParentFK == null) ? null : TopupGloProductParentFKNavigation ?? (TopupGloProductParentFKNavigation = DTO.TopupGloProduct_X("EntryID=" + ParentFK.ToString())[0]);
            }
        }
        //--------------------------
        // Specify Model - SP mapping

        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25
            )
        {
            return SysDataSP
                + "?FU=_vw&ModelName=TopupGloProduct&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&s=" + Utils.valNull(search)
                + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }
        //--------------------------
        public static string RowFirst(
            int id,
            string search = ""
            )
        {
            return SysDataSP
                + "?FU=_vw&ModelName=TopupGloProduct&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&s=" + Utils.valNull(search)
                + "&First=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        //--------------------------
        public static string RowLast(
            int id,
            string search = ""
            )
        {
            return SysDataSP
                + "?FU=_vw&ModelName=TopupGloProduct&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&s=" + Utils.valNull(search)
                + "&Last=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        //--------------------------
        public static string RowPrevious(
            int id,
            string search = ""
            )
        {
            return SysDataSP
                + "?FU=_vw&ModelName=TopupGloProduct&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&s=" + Utils.valNull(search)
                + "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        //--------------------------
        public static string RowNext(
            int id,
            string search = ""
            )
        {
            return SysDataSP
                + "?FU=_vw&ModelName=TopupGloProduct&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&s=" + Utils.valNull(search)
                + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        //--------------------------
        #endregion Methods
    }
}
