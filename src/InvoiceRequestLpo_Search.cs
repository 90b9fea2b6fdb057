using System;

namespace ErpWeb.Services.Models {
   public partial class InvoiceRequestLpo_Search
   {
      public InvoiceRequestLpo_Search()
      {
      }

      private int? entryID_1;
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
      public int? EntryID_1
      {
         get { return this.entryID_1; }set { this.entryID_1 = value; }
      }
      private int? invoiceRequestFK_1;
      [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestFK")]
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? InvoiceRequestFK_1
      {
         get { return this.invoiceRequestFK_1; }set { this.invoiceRequestFK_1 = value; }
      }
      private int? invoiceRequestQuotesFK_1;
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestQuotesFK")]
      public int? InvoiceRequestQuotesFK_1
      {
         get { return this.invoiceRequestQuotesFK_1; }set { this.invoiceRequestQuotesFK_1 = value; }
      }
      private decimal? approvedAmount_1;
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovedAmount")]
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
      public decimal? ApprovedAmount_1
      {
         get { return this.approvedAmount_1; }set { this.approvedAmount_1 = value; }
      }
      private DateTime? expectedDeliveryDate_1;
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
      [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDeliveryDate")]
      public DateTime? ExpectedDeliveryDate_1
      {
         get { return this.expectedDeliveryDate_1; }set { this.expectedDeliveryDate_1 = value; }
      }
      private int? customerBankAccountFK_1;
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
      public int? CustomerBankAccountFK_1
      {
         get { return this.customerBankAccountFK_1; }set { this.customerBankAccountFK_1 = value; }
      }
      private int? authorisedBy_1;
      [System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedBy")]
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? AuthorisedBy_1
      {
         get { return this.authorisedBy_1; }set { this.authorisedBy_1 = value; }
      }
      private DateTime? authorisedDate_1;
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedDate")]
      public DateTime? AuthorisedDate_1
      {
         get { return this.authorisedDate_1; }set { this.authorisedDate_1 = value; }
      }
      private string authorisedCode_1;
      [System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedCode")]
      [System.ComponentModel.DataAnnotations.MaxLength(50)]
      public string AuthorisedCode_1
      {
         get { return this.authorisedCode_1; }set { this.authorisedCode_1 = value; }
      }
      private int? approvedBy_1;
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovedBy")]
      public int? ApprovedBy_1
      {
         get { return this.approvedBy_1; }set { this.approvedBy_1 = value; }
      }
      private DateTime? approvalDate_1;
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovalDate")]
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
      public DateTime? ApprovalDate_1
      {
         get { return this.approvalDate_1; }set { this.approvalDate_1 = value; }
      }
      private string approvalCode_1;
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovalCode")]
      [System.ComponentModel.DataAnnotations.MaxLength(50)]
      public string ApprovalCode_1
      {
         get { return this.approvalCode_1; }set { this.approvalCode_1 = value; }
      }
      private int? entryID_2;
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
      public int? EntryID_2
      {
         get { return this.entryID_2; }set { this.entryID_2 = value; }
      }
      private int? invoiceRequestFK_2;
      [GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestFK")]
      public int? InvoiceRequestFK_2
      {
         get { return this.invoiceRequestFK_2; }set { this.invoiceRequestFK_2 = value; }
      }
      private int? invoiceRequestQuotesFK_2;
      [GenericCompare(CompareToPropertyName = "InvoiceRequestQuotesFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestQuotesFK")]
      public int? InvoiceRequestQuotesFK_2
      {
         get { return this.invoiceRequestQuotesFK_2; }set { this.invoiceRequestQuotesFK_2 = value; }
      }
      private decimal? approvedAmount_2;
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
      [GenericCompare(CompareToPropertyName = "ApprovedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovedAmount")]
      public decimal? ApprovedAmount_2
      {
         get { return this.approvedAmount_2; }set { this.approvedAmount_2 = value; }
      }
      private DateTime? expectedDeliveryDate_2;
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [GenericCompare(CompareToPropertyName = "ExpectedDeliveryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDeliveryDate")]
      public DateTime? ExpectedDeliveryDate_2
      {
         get { return this.expectedDeliveryDate_2; }set { this.expectedDeliveryDate_2 = value; }
      }
      private int? customerBankAccountFK_2;
      [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
      public int? CustomerBankAccountFK_2
      {
         get { return this.customerBankAccountFK_2; }set { this.customerBankAccountFK_2 = value; }
      }
      private int? authorisedBy_2;
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "AuthorisedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedBy")]
      public int? AuthorisedBy_2
      {
         get { return this.authorisedBy_2; }set { this.authorisedBy_2 = value; }
      }
      private DateTime? authorisedDate_2;
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [GenericCompare(CompareToPropertyName = "AuthorisedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedDate")]
      public DateTime? AuthorisedDate_2
      {
         get { return this.authorisedDate_2; }set { this.authorisedDate_2 = value; }
      }
      private string authorisedCode_2;
      [System.ComponentModel.DataAnnotations.Display(Name = "AuthorisedCode")]
      [System.ComponentModel.DataAnnotations.MaxLength(50)]
      public string AuthorisedCode_2
      {
         get { return this.authorisedCode_2; }set { this.authorisedCode_2 = value; }
      }
      private int? approvedBy_2;
      [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovedBy")]
      public int? ApprovedBy_2
      {
         get { return this.approvedBy_2; }set { this.approvedBy_2 = value; }
      }
      private DateTime? approvalDate_2;
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovalDate")]
      [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
      [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [GenericCompare(CompareToPropertyName = "ApprovalDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public DateTime? ApprovalDate_2
      {
         get { return this.approvalDate_2; }set { this.approvalDate_2 = value; }
      }
      private string approvalCode_2;
      [System.ComponentModel.DataAnnotations.MaxLength(50)]
      [System.ComponentModel.DataAnnotations.Display(Name = "ApprovalCode")]
      public string ApprovalCode_2
      {
         get { return this.approvalCode_2; }set { this.approvalCode_2 = value; }
      }

      #if REPEAT // built in ErpWeb.Services.Context.cs
      private string sysDataSP = A.OTWB.B(22235);
      public string SysDataSP
      {
         private get { return this.sysDataSP; }set { this.sysDataSP = value; }
      }
      #endif

      #if REPEAT // built in ErpWeb.Services.Context.cs
      public string Search()
      {
          return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1.HasValue ? A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (InvoiceRequestFK_1.HasValue ? A.OTWB.B(22282) + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestFK_1.ToString(), true) : "") + (InvoiceRequestFK_2.HasValue ? A.OTWB.B(22331) + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestFK_2.ToString(), true) : "") + (InvoiceRequestQuotesFK_1.HasValue ? A.OTWB.B(22380) + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), true) : "") + (InvoiceRequestQuotesFK_2.HasValue ? A.OTWB.B(22441) + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), true) : "") + (ApprovedAmount_1.HasValue ? A.OTWB.B(22502) + ErpWeb.Services.MyCode.Utils.valNull(ApprovedAmount_1.ToString(), true) : "") + (ApprovedAmount_2.HasValue ? A.OTWB.B(22547) + ErpWeb.Services.MyCode.Utils.valNull(ApprovedAmount_2.ToString(), true) : "") + (ExpectedDeliveryDate_1.HasValue ? A.OTWB.B(22592) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedDeliveryDate_1)) : "") + (ExpectedDeliveryDate_2.HasValue ? A.OTWB.B(22649) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedDeliveryDate_2)) : "") + (CustomerBankAccountFK_1.HasValue ? A.OTWB.B(22706) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "") + (CustomerBankAccountFK_2.HasValue ? A.OTWB.B(22765) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "") + (AuthorisedBy_1.HasValue ? A.OTWB.B(22824) + ErpWeb.Services.MyCode.Utils.valNull(AuthorisedBy_1.ToString(), true) : "") + (AuthorisedBy_2.HasValue ? A.OTWB.B(22865) + ErpWeb.Services.MyCode.Utils.valNull(AuthorisedBy_2.ToString(), true) : "") + (AuthorisedDate_1.HasValue ? A.OTWB.B(22906) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(AuthorisedDate_1)) : "") + (AuthorisedDate_2.HasValue ? A.OTWB.B(22951) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(AuthorisedDate_2)) : "") + (AuthorisedCode_1 != null ? A.OTWB.B(22996) + ErpWeb.Services.MyCode.Utils.valNull(AuthorisedCode_1, false) : "") + (ApprovedBy_1.HasValue ? A.OTWB.B(23041) + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_1.ToString(), true) : "") + (ApprovedBy_2.HasValue ? A.OTWB.B(23078) + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_2.ToString(), true) : "") + (ApprovalDate_1.HasValue ? A.OTWB.B(23115) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApprovalDate_1)) : "") + (ApprovalDate_2.HasValue ? A.OTWB.B(23156) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ApprovalDate_2)) : "") + (ApprovalCode_1 != null ? A.OTWB.B(23197) + ErpWeb.Services.MyCode.Utils.valNull(ApprovalCode_1, false) : "");
      }
      #endif
   }
}
