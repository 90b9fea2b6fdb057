using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// Search class for HotelManager
	public partial class HotelManager_Search
	{
    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }


    [Display(Name = "HotelFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? HotelFK_1 { get; set; }


    [Display(Name = "NoncorporateFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? NoncorporateFK_1 { get; set; }


    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }


    [Display(Name = "HotelFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "HotelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? HotelFK_2 { get; set; }


    [Display(Name = "NoncorporateFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? NoncorporateFK_2 { get; set; }


    // Generated SQL CODE starts here //

    // usp_Search_FinEPS_EonHotelManager
    string sysDataSP = "usp_Search_FinEPS_EonHotelManager";
    #if REPEAT // built in WsJalraviaApi_Search-HotelManager.cs
    public string SysDataSP
    {
      private get { return sysDataSP; }
      set { sysDataSP = value; }
    }
    #endif

    // get search code for each single property
    public string Search()
    {
      return ""
           + "EXEC "
           + SysDataSP
           + " @pUserName=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest")
           + ",@pSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest")
           + ((EntryID_1 == null) ? "" : (",@pEntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric: true)))
           + ((EntryID_2 == null) ? "" : (",@pEntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric: true)))
           + ((HotelFK_1 == null) ? "" : (",@pHotelFK_1=" + MyCode.Utils.valNull(HotelFK_1.ToString(), isNumeric: true)))
           + ((HotelFK_2 == null) ? "" : (",@pHotelFK_2=" + MyCode.Utils.valNull(HotelFK_2.ToString(), isNumeric: true)))
           + ((NoncorporateFK_1 == null) ? "" : (",@pNoncorporateFK_1=" + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), isNumeric: true)))
           + ((NoncorporateFK_2 == null) ? "" : (",@pNoncorporateFK_2=" + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), isNumeric: true)));
    }
	}

}
