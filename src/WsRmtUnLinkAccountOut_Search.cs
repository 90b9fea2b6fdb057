using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using ErpWeb.Services.Models;

using System.Web.Mvc;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsRmtUnLinkAccountOut_Search

        { 
         
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } 
        
        [Display(Name = "WsRmtUnLinkAccountHdrFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtUnLinkAccountHdrFK_1 { get; set; } 
        
        [MaxLength(500)]
        [Display(Name = "responseId")]
         public string responseId_1 { get; set; } 
        
        [Display(Name = "responseCode")] 
        [MaxLength(500)]
         public string responseCode_1 { get; set; } 
        
        [Display(Name = "status")] 
        [MaxLength(500)]
         public string status_1 { get; set; } 
        
        [Display(Name = "responseDescription")] 
        [MaxLength(250)]
         public string responseDescription_1 { get; set; } 
       
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; } 
        
        [Display(Name = "WsRmtUnLinkAccountHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtUnLinkAccountHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtUnLinkAccountHdrFK_2 { get; set; } 
        
        [MaxLength(500)]
        [Display(Name = "responseId")]
         public string responseId_2 { get; set; } 
        
        [Display(Name = "responseCode")] 
        [MaxLength(500)]
         public string responseCode_2 { get; set; } 
        
        [Display(Name = "status")] 
        [MaxLength(500)]
         public string status_2 { get; set; } 
        
        [Display(Name = "responseDescription")] 
        [MaxLength(250)]
         public string responseDescription_2 { get; set; } 


        string sysDataSP = "get_WsRmtUnLinkAccountOut";

public string SysDataSP
{
  private get { return sysDataSP; }
  set
  {
          sysDataSP = value;
   }
}

        #if REPEAT // built in WsRmtUnLinkAccountOut.cs
        public String Search()
        { 

            return @" exec " + SysDataSP + @"  @UsrFK = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"' , @ScrOrigin = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'" +
        ((EntryID_1 != null) ? " , @EntryID = " + EntryID_1.ToString().valNull(true) : "") +
        ((EntryID_2 != null) ? " , @EntryID_1 = " + EntryID_2.ToString().valNull(true) : "") +
        ((WsRmtUnLinkAccountHdrFK_1 != null) ? " , @WsRmtUnLinkAccountHdrFK = " + WsRmtUnLinkAccountHdrFK_1.ToString().valNull(true) : "") +
        ((WsRmtUnLinkAccountHdrFK_2 != null) ? " , @WsRmtUnLinkAccountHdrFK_1 = " + WsRmtUnLinkAccountHdrFK_2.ToString().valNull(true) : "") +      
        (responseId_1 == null ? "" : " , @responseId = " + responseId_1.valNull())     
        +  (responseCode_1 == null ? "" : " , @responseCode = " + responseCode_1.valNull())     
        +  (status_1 == null ? "" : " , @status = " + status_1.valNull())     
        +  (responseDescription_1 == null ? "" : " , @responseDescription = " + responseDescription_1.valNull());     
        }
        #endif
    }
}
