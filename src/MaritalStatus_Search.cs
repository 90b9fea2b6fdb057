using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{   
    public partial class MaritalStatus_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
         
        public int? EntryID_1 { 
           get { return this._EntryID_1; }
           set { this._EntryID_1 = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StatusName_1;
        
        [MaxLength(50)]
        [Display(Name = "StatusName")]
        public string StatusName_1 { 
           get { return this._StatusName_1; }
           set { this._StatusName_1 = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
         
        public int? EntryID_2 { 
           get { return this._EntryID_2; }
           set { this._EntryID_2 = value; }
        }
          
        
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StatusName_2;
        
        [Display(Name = "StatusName")]
        [MaxLength(50)]
        public string StatusName_2 { 
           get { return this._StatusName_2; }
           set { this._StatusName_2 = value; }
        }
          
        
        #if REPEAT // built in GeneratedModels.cs
        public string SysDataSP { private get; set; } = "wsGet_MaritalStatus";
        #endif
        
        /// <summary>
        /// Return SQL Execute string of SysDataSP with search parameters
        /// </summary>
        #if REPEAT // built in GeneratedModels.cs
        public string Search()
        {   return "; exec " + SysDataSP + " @UserMasterID="+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") +",@SessionKey="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")) 
            + "" + (EntryID_1.HasValue ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + "" + (EntryID_2.HasValue ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
            + "" + (StatusName_1 == null ? "" : ",@StatusName_1=" + ErpWeb.Services.MyCode.Utils.valNull(StatusName_1))
            + "";
        }
        #endif
    }
}
