using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
   [Table("tbBilledMeterItem", Schema = "dbo")]
   public partial class BilledMeterItem
   {
      #if REPEAT // built in BilledMeterItem.cs
      public string _ModelName { get { return "BilledMeterItem"; } }
      public string _TableName { get { return "tbBilledMeterItem"; } }
      public string _SelectSQL { get { return "SELECT * FROM tbBilledMeterItem [als] "+Environment.NewLine; } }   
      #endif

      #region Properties
      [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Id")]
      public int EntryID { get; set; }  

      [ForeignKey("BilledMeterItemParentFK")]
      [Display(Name = "Parent")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ParentFK { get; set; }
      
      [Required]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Billed Meter Class")]
      public int BilledMeterClassFK { get; set; }
      
      [Required]
      [Display(Name = "Bill Group")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int BillGroupFK { get; set; }
      
      [Required]
      [Display(Name = "Bill Item")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int BillItemFK { get; set; }   
    
      [Required]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Date Started")]
      public DateTime DateStarted { get; set; }   
    
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Date Stopped")]
      public DateTime? DateStopped { get; set; }   
    
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      [Display(Name = "Fixed Amount")]
      public decimal? FixedAmount { get; set; }   
    
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      [Display(Name = "Min Amount")]
      public decimal? MinAmount { get; set; }   
    
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      [Display(Name = "Max Amount")]
      public decimal? MaxAmount { get; set; }   
    
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Currency")]
      public int? CurrencyFK { get; set; }   
    
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
      [Display(Name = "Meter Rate")]
      public decimal? MeterRate { get; set; }   
    
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
      [Display(Name = "Valuation Rate")]
      public decimal? ValuationRate { get; set; }   
    
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
      [Display(Name = "Parent Percent")]
      public decimal? ParentPercent { get; set; }   
    
      [DataType(DataType.Currency)]
      [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      [Display(Name = "Price Per Unit")]
      public decimal? PricePerUnit { get; set; }   
    
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Units Of Measure")]
      public int? UnitsOfMeasureFK { get; set; }   
    
      [Required]
      [Display(Name = "Deduction?")]
      public Boolean IsDeduction { get; set; }   
    
      [Required]
      [Display(Name = "Once At Start?")]
      public Boolean IsOnceAtStart { get; set; }   
    
      [Required]
      [Display(Name = "Once At End?")]
      public Boolean IsOnceAtEnd { get; set; }   
    
      [Required]
      [Display(Name = "Monthly?")]
      public Boolean IsMonthly { get; set; }   
    
      [Required]
      [Display(Name = "Yearly?")]
      public Boolean IsYearly { get; set; }   
    
      [Required]
      [Display(Name = "Month01?")]
      public Boolean IsMonth01 { get; set; }   
    
      [Required]
      [Display(Name = "Month02?")]
      public Boolean IsMonth02 { get; set; }   
    
      [Required]
      [Display(Name = "Month03?")]
      public Boolean IsMonth03 { get; set; }   
    
      [Required]
      [Display(Name = "Month04?")]
      public Boolean IsMonth04 { get; set; }   
    
      [Required]
      [Display(Name = "Month05?")]
      public Boolean IsMonth05 { get; set; }   
    
      [Required]
      [Display(Name = "Month06?")]
      public Boolean IsMonth06 { get; set; }   
    
      [Required]
      [Display(Name = "Month07?")]
      public Boolean IsMonth07 { get; set; }   
    
      [Required]
      [Display(Name = "Month08?")]
      public Boolean IsMonth08 { get; set; }   
    
      [Required]
      [Display(Name = "Month09?")]
      public Boolean IsMonth09 { get; set; }   
    
      [Required]
      [Display(Name = "Month10?")]
      public Boolean IsMonth10 { get; set; }   
    
      [Required]
      [Display(Name = "Month11?")]
      public Boolean IsMonth11 { get; set; }   
    
      [Required]
      [Display(Name = "Month12?")]
      public Boolean IsMonth12 { get; set; }   
    
      [Required]
      [Display(Name = "By Schedule?")]
      public Boolean IsBySchedule { get; set; }   
    
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Min Violation Count")]
      public int? MinViolationCount { get; set; }   
    
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Max Violation Count")]
      public int? MaxViolationCount { get; set; }   
    
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Posting Chart")]
      public int? PostingChartFK { get; set; }   
    
      [Required]
      [MaxLength(150)]
      [Display(Name = "Notes")]
      public string Notes { get; set; }   
    
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Created By")]
      public int? CreatedBy { get; set; }
      
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Created On")]
      public DateTime? CreatedOn { get; set; }

      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Updated By")]
      public int? UpdatedBy { get; set; }   
    
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Updated On")]
      public DateTime? UpdatedOn { get; set; }   
    
      [Required]
      [Display(Name = "Deleted?")]
      public Boolean IsDeleted { get; set; }   
    
      [HiddenInput]
      [Display(Name = "Sys Row Version")]
      public Int64 SysRowVersion { get; set; }  
    
      [MaxLength(150)]
      [Display(Name = "Sys Ref")]
      public string SysRef { get; set; } 

      public override string ToString()
      {
         return ToStringUrlParameters(withParents: false)
            .Replace("&", "&amp;")
            .Replace("'", "&#39;")
            .Replace("\"", "");
      }

      public string ToStringJson(bool withParents = true)
      {
         return ToStringUrlParameters(withParents: withParents)
            .Replace("&", "&amp;")
            .Replace("'", "&#39;")
            .Replace("<", "lt;")
            .Replace(">", "gt;")
            .Replace("{", "&#8282;")
            .Replace("}", "&#8283;");
      }

      public string ToStringUrlParameters(bool withParents = false) //this is sent on the url
      {
         return "?"
            + (EntryID < 1 ? "" : "EntryId=" + EntryID.ToString() + "&") //PK
            + (!ParentFK.HasValue ? "" : (!withParents ? "ParentFK=" + ParentFK.ToString() + "&" : "ParentFK=" + BilledMeterItemParentFK.ToStringUrlParameters(withParents) + "&"))
            + (BilledMeterClassFK < 1 ? "" : (withParents ? "BilledMeterClassFK=" + BilledMeterClassBilledMeterClassFK.ToStringUrlParameters(withParents) + "&" : "BilledMeterClassFK=" + BilledMeterClassFK.ToString() + "&"))
            + (BillGroupFK < 1 ? "" : (withParents ? "BillGroupFK=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "&" : "BillGroupFK=" + BillGroupFK.ToString() + "&"))
            + (BillItemFK < 1 ? "" : (withParents ? "BillItemFK=" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "&" : "BillItemFK=" + BillItemFK.ToString() + "&"))
            + "DateStarted=" + DateStarted.ToString() + "&"
            + (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&")
            + (!FixedAmount.HasValue ? "" : "FixedAmount=" + FixedAmount.ToString() + "&")
            + (!MinAmount.HasValue ? "" : "MinAmount=" + MinAmount.ToString() + "&")
            + (!MaxAmount.HasValue ? "" : "MaxAmount=" + MaxAmount.ToString() + "&")
            + (!CurrencyFK.HasValue ? "" : (withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&"))
            + (!MeterRate.HasValue ? "" : "MeterRate=" + MeterRate.ToString() + "&")
            + (!ValuationRate.HasValue ? "" : "ValuationRate=" + ValuationRate.ToString() + "&")
            + (!ParentPercent.HasValue ? "" : "ParentPercent=" + ParentPercent.ToString() + "&")
            + (!PricePerUnit.HasValue ? "" : "PricePerUnit=" + PricePerUnit.ToString() + "&")
            + (!UnitsOfMeasureFK.HasValue ? "" : (withParents ? "UnitsOfMeasureFK=" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&" : "UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "&"))
            + "IsDeduction=" + IsDeduction.ToString() + "&"
            + "IsOnceAtStart=" + IsOnceAtStart.ToString() + "&"
            + "IsOnceAtEnd=" + IsOnceAtEnd.ToString() + "&"
            + "IsMonthly=" + IsMonthly.ToString() + "&"
            + "IsYearly=" + IsYearly.ToString() + "&"
            + "IsMonth01=" + IsMonth01.ToString() + "&"
            + "IsMonth02=" + IsMonth02.ToString() + "&"
            + "IsMonth03=" + IsMonth03.ToString() + "&"
            + "IsMonth04=" + IsMonth04.ToString() + "&"
            + "IsMonth05=" + IsMonth05.ToString() + "&"
            + "IsMonth06=" + IsMonth06.ToString() + "&"
            + "IsMonth07=" + IsMonth07.ToString() + "&"
            + "IsMonth08=" + IsMonth08.ToString() + "&"
            + "IsMonth09=" + IsMonth09.ToString() + "&"
            + "IsMonth10=" + IsMonth10.ToString() + "&"
            + "IsMonth11=" + IsMonth11.ToString() + "&"
            + "IsMonth12=" + IsMonth12.ToString() + "&"
            + "IsBySchedule=" + IsBySchedule.ToString() + "&"
            + (!MinViolationCount.HasValue ? "" : "MinViolationCount=" + MinViolationCount.ToString() + "&")
            + (!MaxViolationCount.HasValue ? "" : "MaxViolationCount=" + MaxViolationCount.ToString() + "&")
            + (!PostingChartFK.HasValue ? "" : (withParents ? "PostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "PostingChartFK=" + PostingChartFK.ToString() + "&"))
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "";
      }

      public string ToStringUrl() //this is for current controller
      {
         return ToStringUrlParameters(withParents: false)
            .Replace("?", "")
            .Replace("SysRef=&", "")
            .Replace("&", "");
      }

      #endregion

      #region Children
      public async virtual Task<ICollection<BillDetails>> BillDetailsBilledMeterItemFKs(string sqlFilter = "")
      {
         var dt = await Task.Run(() => DTO.BillDetails_X(
            "SELECT [als].* FROM tbBillDetails [als] WHERE BilledMeterItemFK = " + this.EntryID
            + sqlFilter
            + " ORDER BY EntryID DESC"));
         return dt;
      }

      public async virtual Task<ICollection<BilledMeterItem>> BilledMeterItemParentFKs(string sqlFilter = "")
      {
         var dt = await Task.Run(() => DTO.BilledMeterItem_X(
            "SELECT [als].* FROM tbBilledMeterItem [als] WHERE ParentFK = " + this.EntryID
            + sqlFilter
            + " ORDER BY EntryID DESC"));
         return dt;
      }

      #endregion

      #region Parents
      [InverseProperty("BilledMeterItemParentFKs")]
      [ForeignKey("ParentFK")]
      public virtual BilledMeterItem BilledMeterItemParentFK
      {
         get
         {
            return ParentFK == null ? null : BilledMeterItemParentExtension ?? (BilledMeterItemParentExtension = DTO.BilledMeterItem_X("SELECT [als].* FROM tbBilledMeterItem [als] WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
         }
      }
      private BilledMeterItem BilledMeterItemParentExtension = null;

      [InverseProperty("BilledMeterItemBilledMeterClassFKs")]
      [ForeignKey("BilledMeterClassFK")]
      public virtual BilledMeterClass BilledMeterClassBilledMeterClassFK
      {
         get
         {
            return BilledMeterClassFK < 1 ? null : BilledMeterClassBilledMeterClassExtension ?? (BilledMeterClassBilledMeterClassExtension = DTO.BilledMeterClass_X("SELECT [als].* FROM tbBilledMeterClass [als] WHERE EntryID = " + BilledMeterClassFK.ToString()).FirstOrDefault());
         }
      }
      private BilledMeterClass BilledMeterClassBilledMeterClassExtension = null;

      [InverseProperty("BilledMeterItemBillGroupFKs")]
      [ForeignKey("BillGroupFK")]
      public virtual BillGroup BillGroupBillGroupFK
      {
         get
         {
            return BillGroupFK < 1 ? null : BillGroupBillGroupExtension ?? (BillGroupBillGroupExtension = DTO.BillGroup_X("SELECT [als].* FROM tbBillGroup [als] WHERE EntryID = " + BillGroupFK.ToString()).FirstOrDefault());
         }
      }
      private BillGroup BillGroupBillGroupExtension = null;

      [InverseProperty("BilledMeterItemBillItemFKs")]
      [ForeignKey("BillItemFK")]
      public virtual BillItem BillItemBillItemFK
      {
         get
         {
            return BillItemFK < 1 ? null : BillItemBillItemExtension ?? (BillItemBillItemExtension = DTO.BillItem_X("SELECT [als].* FROM tbBillItem [als] WHERE EntryID = " + BillItemFK.ToString()).FirstOrDefault());
         }
      }
      private BillItem BillItemBillItemExtension = null;

      [InverseProperty("BilledMeterItemCurrencyFKs")]
      [ForeignKey("CurrencyFK")]
      public virtual Currency CurrencyCurrencyFK
      {
         get
         {
            return CurrencyFK == null ? null : CurrencyCurrencyExtension ?? (CurrencyCurrencyExtension = DTO.Currency_X("SELECT [als].* FROM tbCurrency [als] WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault());
         }
      }
      private Currency CurrencyCurrencyExtension = null;

      [InverseProperty("BilledMeterItemUnitsOfMeasureFKs")]
      [ForeignKey("UnitsOfMeasureFK")]
      public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
      {
         get
         {
            return UnitsOfMeasureFK == null ? null : UnitsOfMeasureUnitsOfMeasureExtension ?? (UnitsOfMeasureUnitsOfMeasureExtension = DTO.UnitsOfMeasure_X("SELECT [als].* FROM tbUnitsOfMeasure [als] WHERE EntryID = " + UnitsOfMeasureFK.ToString()).FirstOrDefault());
         }
      }
      private UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureExtension = null;

      [InverseProperty("BilledMeterItemPostingChartFKs")]
      [ForeignKey("PostingChartFK")]
      public virtual PostingChart PostingChartPostingChartFK
      {
         get
         {
            return PostingChartFK == null ? null : PostingChartPostingChartExtension ?? (PostingChartPostingChartExtension = DTO.PostingChart_X("SELECT [als].* FROM tbPostingChart [als] WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault());
         }
      }
      private PostingChart PostingChartPostingChartExtension = null;

      #endregion

      #region Other
      public static string SysDataSP { private get; set; } = "[dbo].[zSysData]";

      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
      {
         return @"{""sp"":""" + SysDataSP + @""", "
           + @" ""p"":""" + Utils.GetSessionValue(Sessions.UserEntryID) + @""", "
           + @" ""s"":""" + Utils.GetSessionValue(Sessions.SessionID) + @""", "
           + @" ""search"":""" + Utils.valNull(search) + @""", "
           + @" ""pageNo"":""" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @""", "
           + @" ""pageSize"":""" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowFirst(int id, string search = "")
      {
         return @"{""sp"":""" + SysDataSP + @""", "
           + @" ""p"":""" + Utils.GetSessionValue(Sessions.UserEntryID) + @""", "
           + @" ""s"":""" + Utils.GetSessionValue(Sessions.SessionID) + @""", "
           + @" ""search"":""" + Utils.valNull(search) + @""", "
           + @" ""EntryID"":""" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowLast(int id, string search = "")
      {
         return @"{""sp"":""" + SysDataSP + @""", "
           + @" ""p"":""" + Utils.GetSessionValue(Sessions.UserEntryID) + @""", "
           + @" ""s"":""" + Utils.GetSessionValue(Sessions.SessionID) + @""", "
           + @" ""search"":""" + Utils.valNull(search) + @""", "
           + @" ""EntryID"":""" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowPrevious(int id, string search = "")
      {
         return @"{""sp"":""" + SysDataSP + @""", "
           + @" ""p"":""" + Utils.GetSessionValue(Sessions.UserEntryID) + @""", "
           + @" ""s"":""" + Utils.GetSessionValue(Sessions.SessionID) + @""", "
           + @" ""search"":""" + Utils.valNull(search) + @""", "
           + @" ""EntryID"":""" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }

      public static string RowNext(int id, string search = "")
      {
         return @"{""sp"":""" + SysDataSP + @""", "
           + @" ""p"":""" + Utils.GetSessionValue(Sessions.UserEntryID) + @""", "
           + @" ""s"":""" + Utils.GetSessionValue(Sessions.SessionID) + @""", "
           + @" ""search"":""" + Utils.valNull(search) + @""", "
           + @" ""EntryID"":""" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
      }     
      #endregion
   }
}
