using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class FareType_Search
  {
    private string _sysDataSP = global::A.OTWB.B(416936);

    #if REPEAT // built in FareType.cs
    public FareType_Search()
    {
    }
    #endif

    [Display(Name = "EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "FareTypeName")]
    [MaxLength(150)]
    public string FareTypeName_1 { get; set; }

    [Display(Name = "EntryID")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 { get; set; }

    [MaxLength(150)]
    [Display(Name = "FareTypeName")]
    public string FareTypeName_2 { get; set; }

    public string SysDataSP
    {
      private get
      {
        return this._sysDataSP;
      }
      set
      {
        this._sysDataSP = value;
      }
    }

    public string Search()
    {
      string[] parts = new string[9];
      parts[0] = global::A.OTWB.B(5722);
      parts[1] = this.SysDataSP;
      parts[2] = global::A.OTWB.B(16373);
      parts[3] = Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525));
      parts[4] = global::A.OTWB.B(16392);
      parts[5] = Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525));
      string entryFrom;
      if (this.EntryID_1.HasValue)
        entryFrom = global::A.OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true);
      else
        entryFrom = "";
      parts[6] = entryFrom;
      string entryTo;
      if (!this.EntryID_2.HasValue)
        entryTo = "";
      else
        entryTo = global::A.OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true);
      parts[7] = entryTo;
      parts[8] = this.FareTypeName_1 == null ? "" : global::A.OTWB.B(416965) + Utils.valNull(this.FareTypeName_1, false);
      return string.Concat(parts);
    }
  }
}
