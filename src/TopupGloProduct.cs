using System.Linq;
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
    #if REPEAT // built in TopupGloProduct.Mapped.cs
    [Table("tbTopupGloProduct", Schema = "dbo")]
    #endif
    public partial class TopupGloProduct
    {
        #region Attributes & Properties
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        static string SysDataSP = "SP_SysData000";
        public string _ModelName { get { return "TopupGloProduct"; } }
        public string _TableName { get { return "tbTopupGloProduct"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.vwTopupGloProduct"; } }
        #endif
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
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250), Required]
        public string ProductId { get { return _ProductId; } set { _ProductId = value; } }
        #endif
        string _ProductType;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250), Required]
        public string ProductType { get { return _ProductType; } set { _ProductType = value; } }
        #endif
        int? _CreatedBy;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        #endif
        DateTime? _CreatedOn;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        #endif
        int? _UpdatedBy;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        #endif
        DateTime? _UpdatedOn;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        #endif
        bool _IsDeleted;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        #endif
        long _SysRowVersion;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(false), DebuggerBrowsable(DebuggerBrowsableState.Never), ConcurrencyCheck]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        #endif
        int? _TopupGloRequestFK;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DisplayName("TopupGloRequest"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? TopupGloRequestFK { get { return _TopupGloRequestFK; } set { _TopupGloRequestFK = value; } }
        #endif
        string _SysRef;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        #endif
        decimal? _FixedAmount;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), Column(TypeName = "decimal(19,2)")]
        public decimal? FixedAmount { get { return _FixedAmount; } set { _FixedAmount = value; } }
        #endif
        int? _ParentFK;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DisplayName("Parent"), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        #endif
        int? _NewValidity;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? NewValidity { get { return _NewValidity; } set { _NewValidity = value; } }
        #endif
        string _NewDataPlan;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string NewDataPlan { get { return _NewDataPlan; } set { _NewDataPlan = value; } }
        #endif
        int? _OldValidity;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? OldValidity { get { return _OldValidity; } set { _OldValidity = value; } }
        #endif
        string _OldDataPlan;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string OldDataPlan { get { return _OldDataPlan; } set { _OldDataPlan = value; } }
        #endif
        int? _GloPlanID;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? GloPlanID { get { return _GloPlanID; } set { _GloPlanID = value; } }
        #endif
        string _ServiceProvider;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string ServiceProvider { get { return _ServiceProvider; } set { _ServiceProvider = value; } }
        #endif
        string _Vendor;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), StringLength(250)]
        public string Vendor { get { return _Vendor; } set { _Vendor = value; } }
        #endif
        decimal? _UserCommissionPercent;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never), Column(TypeName = "decimal(19,2)")]
        public decimal? UserCommissionPercent { get { return _UserCommissionPercent; } set { _UserCommissionPercent = value; } }
        #endif
        DateTime? _DateConfirmed;
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        [Editable(true), DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        #endif
        TopupGloRequest TopupGloRequestFKNavigation;
        TopupGloProduct TopupGloProductParentFKNavigation;
        #endregion Attributes & Properties

        #region Methods
        //--------------------------
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", ", ").Replace("=", " : ").Replace(": null", "");
        }
        #endif
        //--------------------------
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "\",\"").Replace("=", "\":\"").Replace("EntryID", "id");
        }
        #endif
        //--------------------------
        #if REPEAT // built in TopupGloProduct.Mapped.cs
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
        #endif
        //--------------------------
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #endif
        //--------------------------
        [InverseProperty("TopupGloProductTopupGloRequestFKs"), ForeignKey("TopupGloRequestFK")]
        public virtual TopupGloRequest TopupGloRequestTopupGloRequestFK
        {
            get
            {
                return (TopupGloRequestFK == null) ? null : TopupGloRequestFKNavigation ?? (TopupGloRequestFKNavigation = DTO.TopupGloRequest_X("SELECT * FROM tbTopupGloRequest WHERE EntryID = " + TopupGloRequestFK.ToString()).FirstOrDefault());
            }
        }
        //--------------------------
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        public virtual async Task<ICollection<TopupGloProduct>> TopupGloProductParentFKs(string sqlFilter = "")
        {
            return DTO.TopupGloProduct_X("SELECT * FROM tbTopupGloProduct WHERE ParentFK=" + EntryID.ToString() + sqlFilter);
        }
        #endif
        //--------------------------
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransProductFKs(string sqlFilter = "")
        {
            return DTO.TopupGloTrans_X("SELECT * FROM tbTopupGloTrans WHERE ProductFK=" + EntryID.ToString() + sqlFilter);
        }
        #endif
        //--------------------------
        #if REPEAT // built in TopupGloProduct.Mapped.cs
        public virtual async Task<ICollection<TopUpGloTransDetails>> TopUpGloTransDetailsTopupGloProductFKs(string sqlFilter = "")
        {
            return DTO.TopUpGloTransDetails_X("SELECT * FROM tbTopUpGloTransDetails WHERE TopupGloProductFK=" + EntryID.ToString() + sqlFilter);
        }
        #endif
        //--------------------------
        [InverseProperty("TopupGloProductParentFKs"), ForeignKey("ParentFK")]
        public virtual TopupGloProduct TopupGloProductParentFK
        {
            get
            {
                return (ParentFK == null) ? null : TopupGloProductParentFKNavigation ?? (TopupGloProductParentFKNavigation = DTO.TopupGloProduct_X("SELECT * FROM tbTopupGloProduct WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault());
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
                + "&s=" + System.Uri.EscapeDataString(Utils.valNull(search))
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
                + "&s=" + System.Uri.EscapeDataString(Utils.valNull(search))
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
                + "&s=" + System.Uri.EscapeDataString(Utils.valNull(search))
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
                + "&s=" + System.Uri.EscapeDataString(Utils.valNull(search))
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
                + "&s=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }
        //--------------------------
        #endregion Methods
    }
}
