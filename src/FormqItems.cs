using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbFormqItems", Schema = "dbo")]
    public partial class FormqItems
    {
        /// <summary>
        /// Cached parent form; it is filled on the first read of FormqFormqFK and kept for the life
        /// of this instance.
        /// </summary>
        private Formq _FormqFormqFK;
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;

        public FormqItems() { }

        /// <summary>
        /// Static and shared by every FormqItems. The getter is private, so only the query builders
        /// in this class read it.
        /// </summary>
        public static  string SysDataSP { private get; set; } = "spModelsFormqItems";

        public string _ModelName { get { return "Formqitems"; } }
        public string _TableName { get { return "tbFormqItems"; } }
        public string _SelectSQL { get { return @"select EntryID,FormqFK,ItemDescription,Quantity,UnitsOfMeasureFK,UnitCost,IsDiscount,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRef,SysRowVersion from tbFormqItems"; } }

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("&", ";&#10;")
                .Replace("?", "")
                .Replace("*/*", "");
        }

        /// <summary>
        /// Parents are nested by default. "=" becomes ":" and the "{{/" and "/}}" markers become
        /// "{{" and "}}", so a parent shows as a braced block inside its child.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", ";&#10;")
                .Replace("?", "")
                .Replace("=", ":")
                .Replace("{{/", "{{")
                .Replace("/}}", "}}");
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?"
                + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" 
                + (this.FormqFK < 1 ? "" : (withParents ? "FormqFK={{/" + this.FormqFormqFK.ToStringUrlParameters(withParents) + "/}}&": "FormqFK=" + FormqFK.ToString() + "&")) 
                + "ItemDescription=" + (string.IsNullOrEmpty(ItemDescription) ? "" : ItemDescription) + "&"
                + "Quantity=" + (Quantity < 1 ? "" : Quantity.ToString()) + "&" 
                + (!this.UnitsOfMeasureFK.HasValue ? "" : (withParents ? "UnitsOfMeasureFK={{/" + this.UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "/}}&": "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&")) 
                + "UnitCost=" + (!UnitCost.HasValue ? "" : UnitCost.ToString()) + "&"
                + "IsDiscount=" + IsDiscount.ToString() + "&"
                + "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&" 
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") 
                + "*/*"
                ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("*/*", "")
                .Replace("&", "");
        }

        [ForeignKey("FormqFK")]
		[InverseProperty("FormqItemsFormqFKs")]
		public virtual Formq FormqFormqFK 
		{ 
			get
			{
                // A key below 1 returns null without a lookup.
                if (FormqFK < 1)
                    return null;
                // Takes the first row of the lookup by EntryID and caches it. The cache is not
                // refreshed if FormqFK changes later.
                return _FormqFormqFK ?? (_FormqFormqFK = DTO.Formq_X("SELECT * FROM tbFormq WHERE EntryID=" + FormqFK.ToString()).FirstOrDefault()); 
			}
		} 
		[ForeignKey("UnitsOfMeasureFK")]
		[InverseProperty("FormqItemsUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK 
		{ 
			get
			{
                // Unlike FormqFK, this key is nullable, so null rather than "< 1" means no parent.
                if (UnitsOfMeasureFK == null)
                    return null;
                return _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID=" + UnitsOfMeasureFK.ToString()).FirstOrDefault()); 
			}
		} 

        /// <summary>
        /// Paged listing query. Page numbers are written with the invariant culture so they never
        /// pick up culture-specific digits or separators. The user and session IDs come from the
        /// current session on every call.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the final key name. The id is
        /// the row the navigation starts from, within the same search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&Search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
		
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int FormqFK { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDiscount { get; set; }
        public string ItemDescription { get; set; }
        public int? Quantity { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public decimal? UnitCost { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FormqItems_Search
    {
        public FormqItems_Search() { }
        /// <summary>
        /// An instance property here, unlike the static one on FormqItems, so each search object
        /// can target its own procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "spModelsFormqItems";

        /// <summary>
        /// Each bound is added only when it is non-null, so an empty search object yields just the
        /// procedure and session keys. The _1/_2 pairs are sent as separate keys for the same
        /// column.
        /// </summary>
        #if REPEAT // built in FormqItems_Search.cs
        public string Search()
        {
            return "?SysDataSP=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (FormqFK_1 == null ? "" : "&FormqFK_1=" + Utils.valNull(FormqFK_1.ToString(), true))
                + (FormqFK_2 == null ? "" : "&FormqFK_2=" + Utils.valNull(FormqFK_2.ToString(), true))
                + (ItemDescription_1 == null ? "" : "&ItemDescription_1=" + System.Uri.EscapeDataString(Utils.valNull(ItemDescription_1, false)))
                + (Quantity_1 == null ? "" : "&Quantity_1=" + Utils.valNull(Quantity_1.ToString(), true))
                + (Quantity_2 == null ? "" : "&Quantity_2=" + Utils.valNull(Quantity_2.ToString(), true))
                + (UnitsOfMeasureFK_1 == null ? "" : "&UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
                + (UnitsOfMeasureFK_2 == null ? "" : "&UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
                + (UnitCost_1 == null ? "" : "&UnitCost_1=" + Utils.valNull(UnitCost_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (UnitCost_2 == null ? "" : "&UnitCost_2=" + Utils.valNull(UnitCost_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (IsDiscount_1 == null ? "" : "&IsDiscount_1=" + Utils.valNull(IsDiscount_1.ToString(), true))
                ;

        }
        #endif


    }

}
