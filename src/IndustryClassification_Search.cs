/*
 * Holds the filters for an industry classification search as _1/_2 pairs, and Search turns the
 * filled-in values into an exec command string for a stored procedure. Model binding fills the
 * filter properties first. Search then reads them together with two session values. SysDataSP is
 * excluded from binding, so request data cannot choose which procedure is named.
 */
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public partial class IndustryClassification_Search
  {
    public IndustryClassification_Search()
    { 
        
    }

     
//**********************EntryID
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
      public int? EntryID_1 { get; set; }
    
	 /// <summary>
	 /// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual, so 5 to 3
	 /// fails with the message shown. The digits-only pattern also rejects negative numbers such as
	 /// -3.
	 /// </summary>
	 [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare( CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]    
    public int? EntryID_2 { get; set; }
	  
      
//**********************ParentFK
     [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ParentFK_1 { get; set; }
    
	 /// <summary>
	 /// Same start/end rule as the EntryID pair: ParentFK_2 must not be below ParentFK_1.
	 /// </summary>
	 [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
	[GenericCompare( CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]    
    public int? ParentFK_2 { get; set; }
	  
      
//**********************IndustryName
     [System.ComponentModel.DataAnnotations.Display(Name = "IndustryName")]
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
      public string IndustryName_1 { get; set; }
    
	 /// <summary>
	 /// The text pairs have no compare rule; only the 250-character limit applies.
	 /// </summary>
	 [System.ComponentModel.DataAnnotations.MaxLength(250)]
	[System.ComponentModel.DataAnnotations.Display(Name = "IndustryName")]    
    public string IndustryName_2 { get; set; }
	  
      
//**********************SicCode
     [System.ComponentModel.DataAnnotations.Display(Name = "SicCode")]
    [System.ComponentModel.DataAnnotations.MaxLength(150)]
      public string SicCode_1 { get; set; }
    
	 [System.ComponentModel.DataAnnotations.MaxLength(150)]
	[System.ComponentModel.DataAnnotations.Display(Name = "SicCode")]    
    public string SicCode_2 { get; set; }
	  
       

        #region "Admin Operator and Template"
        /// <summary>
        /// This default name is appended after exec without quotes, so any replacement must be a
        /// valid procedure name.
        /// </summary>
        private string _SysDataSP = "Admin.IndustryClassification_Search";

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but only this
        /// class reads it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


        public string Search()
        {
            // A parameter clause is added only when its filter has a value. With just EntryID_1 =
            // 7 set, the text ends with the two session parameters and then ", @EntryID_1 = " plus
            // what Utils.valNull returns for "7". Text filters pass false to Utils.valNull, while
            // numbers pass true.
            string Q = "exec " + SysDataSP + " @CurrentUserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @LogEntryID =  '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + ((EntryID_1.HasValue == false) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + ((EntryID_2.HasValue == false) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + ((ParentFK_1.HasValue == false) ? "" : ", @ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true))
            + ((ParentFK_2.HasValue == false) ? "" : ", @ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true))
            + ((IndustryName_1 == null) ? "" : ", @IndustryName_1 = " + Utils.valNull(IndustryName_1, false)) 
            + ((SicCode_1 == null) ? "" : ", @SicCode_1 = " + Utils.valNull(SicCode_1, false)) 
;
            // Only the command text is returned; nothing here executes it.
            return Q;
        }


        #endregion
        }
}
