using System.Globalization;
using System;
using System.Data.Common;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class InvoiceRequestQuotesRanking_Search
    {
        public InvoiceRequestQuotesRanking_Search() {}
        
        private int? _EntryID;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        
        private int? _InvoiceRequestQuotesFK;
        [Display(Name = "InvoiceRequestQuotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceRequestQuotesFK_1
        {
            get { return _InvoiceRequestQuotesFK; }
            set { _InvoiceRequestQuotesFK = value; }
        }
        
        private decimal? _PriceRank;
        [Display(Name = "PriceRank")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PriceRank_1
        {
            get { return _PriceRank; }
            set { _PriceRank = value; }
        }
        
        private int? _QualityRank;
        [Display(Name = "QualityRank")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QualityRank_1
        {
            get { return _QualityRank; }
            set { _QualityRank = value; }
        }
        
        private int? _RelationshipRank;
        [Display(Name = "RelationshipRank")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RelationshipRank_1
        {
            get { return _RelationshipRank; }
            set { _RelationshipRank = value; }
        }
        
        private int? _OtherRank;
        [Display(Name = "OtherRank")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OtherRank_1
        {
            get { return _OtherRank; }
            set { _OtherRank = value; }
        }
        
        private int? _RankedBy;
        [Display(Name = "RankedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RankedBy_1
        {
            get { return _RankedBy; }
            set { _RankedBy = value; }
        }
        
        private DateTime? _DateRanked;
        [Display(Name = "DateRanked")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRanked_1
        {
            get { return _DateRanked; }
            set { _DateRanked = value; }
        }
        
        private string _Notes;
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_1
        {
            get { return _Notes; }
            set { _Notes = value; }
        }
        
        private int? _EntryID2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }
        
        private int? _InvoiceRequestQuotesFK2;
        [Display(Name = "InvoiceRequestQuotesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceRequestQuotesFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvoiceRequestQuotesFK_2
        {
            get { return _InvoiceRequestQuotesFK2; }
            set { _InvoiceRequestQuotesFK2 = value; }
        }
        
        private decimal? _PriceRank2;
        [Display(Name = "PriceRank")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PriceRank_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PriceRank_2
        {
            get { return _PriceRank2; }
            set { _PriceRank2 = value; }
        }
        
        private int? _QualityRank2;
        [Display(Name = "QualityRank")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "QualityRank_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? QualityRank_2
        {
            get { return _QualityRank2; }
            set { _QualityRank2 = value; }
        }
        
        private int? _RelationshipRank2;
        [Display(Name = "RelationshipRank")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RelationshipRank_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RelationshipRank_2
        {
            get { return _RelationshipRank2; }
            set { _RelationshipRank2 = value; }
        }
        
        private int? _OtherRank2;
        [Display(Name = "OtherRank")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OtherRank_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? OtherRank_2
        {
            get { return _OtherRank2; }
            set { _OtherRank2 = value; }
        }
        
        private int? _RankedBy2;
        [Display(Name = "RankedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RankedBy_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RankedBy_2
        {
            get { return _RankedBy2; }
            set { _RankedBy2 = value; }
        }
        
        private DateTime? _DateRanked2;
        [Display(Name = "DateRanked")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRanked_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRanked_2
        {
            get { return _DateRanked2; }
            set { _DateRanked2 = value; }
        }
        
        private string _Notes2;
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2
        {
            get { return _Notes2; }
            set { _Notes2 = value; }
        }

        private string _SorDataSP = "usp_InvoiceRequestQuotesRanking_Search";
        #if REPEAT // built in InvoiceRequestQuotesRanking_Search.cs
        public string SysDataSP { private get { return _SorDataSP; } set { _SorDataSP = value; } }
        #endif

        #if REPEAT // built in InvoiceRequestQuotesRanking_Search.cs
        public string Search()
        {
            return String.Concat("exec ",SysDataSP," @User_EntryID=",Utils.GetSessionValue(Sessions.UserEntryID, "-1")," ,@SessionID=",Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
            ,EntryID_1==null?"":" ,@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true),EntryID_2==null?"":" ,@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true),InvoiceRequestQuotesFK_1==null?"":" ,@InvoiceRequestQuotesFK_1="+Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true),InvoiceRequestQuotesFK_2==null?"":" ,@InvoiceRequestQuotesFK_2="+Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true),PriceRank_1==null?"":" ,@PriceRank_1="+Utils.valNull(PriceRank_1?.ToString(CultureInfo.InvariantCulture) ?? "", true),PriceRank_2==null?"":" ,@PriceRank_2="+Utils.valNull(PriceRank_2?.ToString(CultureInfo.InvariantCulture) ?? "", true),QualityRank_1==null?"":" ,@QualityRank_1="+Utils.valNull(QualityRank_1.ToString(), true),QualityRank_2==null?"":" ,@QualityRank_2="+Utils.valNull(QualityRank_2.ToString(), true),RelationshipRank_1==null?"":" ,@RelationshipRank_1="+Utils.valNull(RelationshipRank_1.ToString(), true),RelationshipRank_2==null?"":" ,@RelationshipRank_2="+Utils.valNull(RelationshipRank_2.ToString(), true),OtherRank_1==null?"":" ,@OtherRank_1="+Utils.valNull(OtherRank_1.ToString(), true),OtherRank_2==null?"":" ,@OtherRank_2="+Utils.valNull(OtherRank_2.ToString(), true),RankedBy_1==null?"":" ,@RankedBy_1="+Utils.valNull(RankedBy_1.ToString(), true),RankedBy_2==null?"":" ,@RankedBy_2="+Utils.valNull(RankedBy_2.ToString(), true),DateRanked_1==null?"":" ,@DateRanked_1="+Utils.valNull(Utils.ToDateString(DateRanked_1)),DateRanked_2==null?"":" ,@DateRanked_2="+Utils.valNull(Utils.ToDateString(DateRanked_2)),Notes_1==null?"":" ,@Notes_1="+Utils.valNull(Notes_1, false));
        }
        #endif
    }
}
