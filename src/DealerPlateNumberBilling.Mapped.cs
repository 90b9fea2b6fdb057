using System;


using System.Linq;


using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    //< summary>Namespace: ErpWeb.Services
    //Class: DealerPlateNumberBilling

    /// Description: Model Logic for DealerPlateNumberBilling
    
    //</summary>
    
    [System.ComponentModel.DataAnnotations.Schema.Table("tbDealerPlateNumberBilling", Schema = "dbo")]
    public partial class DealerPlateNumberBilling 
    {
    
    /// 	Id

        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]	
	
        [System.ComponentModel.DataAnnotations.Display(Name ="Id")]
		[System.ComponentModel.DataAnnotations.Key]
			[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		public System.Int32 EntryID { get; set; }
		
	/// 	DealerPlateNumberDetails  -- ForeignKey(DealerPlateNumberDetailsFK), ParentFK(DealerPlateNumberDetailsPKFields)
			[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
					[System.ComponentModel.DataAnnotations.Schema.ForeignKey("DealerPlateNumberDetailsDealerPlateNumberDetailsFK")]
						[System.ComponentModel.DataAnnotations.Display(Name ="Dealer Plate Number Details")]
				[System.ComponentModel.DataAnnotations.Required]
		public System.Int32 DealerPlateNumberDetailsFK { get; set; }

	/// Issued Date

      
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name ="Issued Date")]
		        public System.DateTime IssuedDate { get; set; }
		
	/// Expiry Date

      
        [System.ComponentModel.DataAnnotations.Display(Name ="Expiry Date")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		        public System.DateTime ExpiryDate { get; set; }
		
	/// 	BillDetails  -- ParentFK(BillDetailsPKFields)
			[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
						[System.ComponentModel.DataAnnotations.Display(Name ="Bill Details")]
		public System.Nullable<System.Int32> BillDetailsFK { get; set; }

	/// 	Created By

            [System.ComponentModel.DataAnnotations.Display(Name="Created By")]
            [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

		public System.Nullable<System.Int32> CreatedBy { get; set; }
		
	/// Created On

            [System.ComponentModel.DataAnnotations.Display(Name ="Created On")]
            [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
            [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.Nullable<System.DateTime> CreatedOn { get; set; }
		
	/// 	Updated By

             [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [System.ComponentModel.DataAnnotations.Display(Name ="Updated By")]

		public System.Nullable<System.Int32> UpdatedBy { get; set; }
		
	/// Updated On

            [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
            [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [System.ComponentModel.DataAnnotations.Display(Name ="Updated On")]
		public System.Nullable<System.DateTime> UpdatedOn { get; set; }
		
	/// Deleted ?

        [System.ComponentModel.DataAnnotations.Display(Name ="Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
				public System.Boolean IsDeleted { get; set; }
		
	/// 	Sys Row Version
				[System.ComponentModel.DataAnnotations.Display(Name ="Sys Row Version")]
        		[System.Web.Mvc.HiddenInput]
		public System.Int64 SysRowVersion { get; set; }

	/// 	Sys Ref

        [System.ComponentModel.DataAnnotations.Display(Name ="Sys Ref")]			[System.ComponentModel.DataAnnotations.MaxLength(150)] //Max length 150
		public System.String SysRef { get; set; }

        public override string ToString()
        {
            return ToStringUrlParameters(false)

                .Replace("{", "[")

                .Replace("}", "]")

                .Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)

                .Replace("{", "[")

                .Replace("}", "]")

                .Replace("#", "<hash>")

                .Replace("|", "<pipe>")

                .Replace("^", "<hat>");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("#{EntryID:" + (EntryID >= 1 ? EntryID.ToString() : "") + ",")

                + (DealerPlateNumberDetailsFK < 1 ? "" : withParents ? "DealerPlateNumberDetailsDealerPlateNumberDetailsFK:" + DealerPlateNumberDetailsDealerPlateNumberDetailsFK.ToStringUrlParameters(withParents) + "," : "DealerPlateNumberDetailsFK:" + DealerPlateNumberDetailsFK.ToString() + ",")

                + "IssuedDate:" + IssuedDate   + ","

                + "ExpiryDate:" + ExpiryDate   + ","

                + (!BillDetailsFK.HasValue ? "" : withParents ? "BillDetailsBillDetailsFK:" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "," : "BillDetailsFK:" + BillDetailsFK.ToString() + ",")

                + (!CreatedBy.HasValue ? "CreatedBy:null," : "CreatedBy:" + CreatedBy.ToString() + ",")

                + (!CreatedOn.HasValue ? "CreatedOn:null," : "CreatedOn:" + CreatedOn.ToString() + ",")

                + (!UpdatedBy.HasValue ? "UpdatedBy:null," : "UpdatedBy:" + UpdatedBy.ToString() + ",")

                + (!UpdatedOn.HasValue ? "UpdatedOn:null," : "UpdatedOn:" + UpdatedOn.ToString() + ",")

                + "IsDeleted:" + IsDeleted   + ","

                + "SysRowVersion:" + SysRowVersion + ","

                + (string.IsNullOrEmpty(SysRef) ? "SysRef:null" : "SysRef:" + SysRef + ",")

                + "}#";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)

            .Replace("{", "")

            .Replace("}", "")

            .Replace(",", "");
        }

		    
        #if REPEAT // built in DealerPlateNumberBilling.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("DealerPlateNumberBillingDealerPlateNumberDetailsFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DealerPlateNumberDetailsFK")]
        public virtual ErpWeb.Services.Models.DealerPlateNumberDetails DealerPlateNumberDetailsDealerPlateNumberDetailsFK            
        {
            get
            {
                if (DealerPlateNumberDetailsFK < 1 )
                    return null  ;
                
                if ( _DealerPlateNumberDetailsDealerPlateNumberDetailsFK == null )
                    _DealerPlateNumberDetailsDealerPlateNumberDetailsFK = DTO.DealerPlateNumberDetails_X("select * from dbo.tbDealerPlateNumberDetails where EntryID=" + DealerPlateNumberDetailsFK.ToString()).FirstOrDefault();

                return _DealerPlateNumberDetailsDealerPlateNumberDetailsFK;
            }
        }
        #endif
        private ErpWeb.Services.Models.DealerPlateNumberDetails _DealerPlateNumberDetailsDealerPlateNumberDetailsFK;

        
        #if REPEAT // built in DealerPlateNumberBilling.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("DealerPlateNumberBillingBillDetailsFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("BillDetailsFK")]
        public virtual ErpWeb.Services.Models.BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (!BillDetailsFK.HasValue )
                    return null  ;
                
                if ( _BillDetailsBillDetailsFK == null )
                    _BillDetailsBillDetailsFK = DTO.BillDetails_X("select * from dbo.tbBillDetails where EntryID=" + BillDetailsFK.ToString()).FirstOrDefault();

                return _BillDetailsBillDetailsFK;
            }
        }
        #endif
        private ErpWeb.Services.Models.BillDetails _BillDetailsBillDetailsFK;
    


        //Model SP
    
        private static string _SysDataSP = "Exd.SysData";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        


        public static string ALL(string search="", int pageNo =1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Mode=1, @CurrentUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @Mode=2, @CurrentUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @FK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @Mode=3, @CurrentUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @FK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @Mode=4, @CurrentUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @FK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @Mode=5, @CurrentUserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) + ", @Search=" + MyCode.Utils.valNull(search) + ", @FK=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        


        public string _ModelName { 
        
        
            get 
            {
                return "DealerPlateNumberBilling";
            }
        }
    
        public string _TableName { 
        
        
            get 
            {
                return "tbDealerPlateNumberBilling";
            }
        }
    
        public string _SelectSQL { 
        
        
            get 
            {
                return "select Exd.DealerPlateNumberBillingSELECT() from ";
            }
        }
    } 

    //< summary>Namespace: ErpWeb.Services
    //Class: DealerPlateNumberBilling_Search

    /// Description: Model SearchLogic for DealerPlateNumberBilling
    
    //</summary>
    public partial class DealerPlateNumberBilling_Search
    {
	/// 	EntryID From

        [System.ComponentModel.DataAnnotations.Display(Name ="EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		
		public System.Nullable<System.Int32>  EntryID_1  { get; set; }

	/// 	DealerPlateNumberDetailsFK From

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name ="DealerPlateNumberDetailsFK")]
		
		public System.Nullable<System.Int32>  DealerPlateNumberDetailsFK_1  { get; set; }

	/// Issued Date From
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name ="IssuedDate")]
		
		public System.Nullable<System.DateTime>  IssuedDate_1 {get; set;}

	/// Expiry Date From
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name ="ExpiryDate")]
		
		public System.Nullable<System.DateTime>  ExpiryDate_1 {get; set;}

	/// 	BillDetailsFK From

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name ="BillDetailsFK")]
		
		public System.Nullable<System.Int32>  BillDetailsFK_1  { get; set; }

	/// 	EntryID To

        [System.ComponentModel.DataAnnotations.Display(Name ="EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		
		public System.Nullable<System.Int32>  EntryID_2  { get; set; }

	/// 	DealerPlateNumberDetailsFK To

        [System.ComponentModel.DataAnnotations.Display(Name ="DealerPlateNumberDetailsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DealerPlateNumberDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		
		public System.Nullable<System.Int32>  DealerPlateNumberDetailsFK_2  { get; set; }

	/// Issued Date To
        [System.ComponentModel.DataAnnotations.Display(Name ="IssuedDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "IssuedDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		
		public System.Nullable<System.DateTime>  IssuedDate_2 {get; set;}

	/// Expiry Date To
        [System.ComponentModel.DataAnnotations.Display(Name ="ExpiryDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ExpiryDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		
		public System.Nullable<System.DateTime>  ExpiryDate_2 {get; set;}

	/// 	BillDetailsFK To

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name ="BillDetailsFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		
		public System.Nullable<System.Int32>  BillDetailsFK_2  { get; set; }

    
    //Search SP
        private string _SysDataSP = "Exd.SysData";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        
        public string Search()
        {
            return "EXEC " + this.SysDataSP 
			
            + " @Mode=1, @CurrentUserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")) 
            
            + (EntryID_1.HasValue ?" ,@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "")

            + (EntryID_2.HasValue ?" ,@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "")

            + (DealerPlateNumberDetailsFK_1.HasValue ? ", @DealerPlateNumberDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DealerPlateNumberDetailsFK_1.ToString(),true) : "")

            + (DealerPlateNumberDetailsFK_2.HasValue ? ", @DealerPlateNumberDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DealerPlateNumberDetailsFK_2.ToString(),true) : "")

            + (IssuedDate_1.HasValue ? ", @IssuedDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(IssuedDate_1)) : "")

            + (IssuedDate_2.HasValue ? ", @IssuedDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(IssuedDate_2)) : "")

            + (ExpiryDate_1.HasValue ? ", @ExpiryDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_1)) : "")

            + (ExpiryDate_2.HasValue ? ", @ExpiryDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_2)) : "")

            + (BillDetailsFK_1.HasValue ? ", @BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(),true) : "")

            + (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(),true) : "")
            
            ;
        }
    }
}
