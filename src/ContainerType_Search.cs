using static ErpWeb.Services.Models.DTO;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
  public partial class ContainerType_Search
  {

    #region Properties
		#if REPEAT // built in ContainerType.Mapped.cs
		string SysDataSP = "dbo.spContainerType_SysData";
		#endif

		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _EntryID_1 = null;    
    public int? EntryID_1
    {
			get { return _EntryID_1; }
      set { _EntryID_1 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _EntryID_2 = null;    
    public int? EntryID_2
    {
			get { return _EntryID_2; }
      set { _EntryID_2 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _ContainerTypeName_1 = null;    
    public string ContainerTypeName_1
    {
			get { return _ContainerTypeName_1; }
      set { _ContainerTypeName_1 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _HeightInCm_1 = null;    
    public int? HeightInCm_1
    {
			get { return _HeightInCm_1; }
      set { _HeightInCm_1 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _HeightInCm_2 = null;    
    public int? HeightInCm_2
    {
			get { return _HeightInCm_2; }
      set { _HeightInCm_2 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _WidthInCm_1 = null;    
    public int? WidthInCm_1
    {
			get { return _WidthInCm_1; }
      set { _WidthInCm_1 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _WidthInCm_2 = null;    
    public int? WidthInCm_2
    {
			get { return _WidthInCm_2; }
      set { _WidthInCm_2 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _LengthInCm_1 = null;    
    public int? LengthInCm_1
    {
			get { return _LengthInCm_1; }
      set { _LengthInCm_1 = value; }
    }


		[JsonIgnore]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _LengthInCm_2 = null;    
    public int? LengthInCm_2
    {
			get { return _LengthInCm_2; }
      set { _LengthInCm_2 = value; }
    }

        #endregion Properties

    #region Converters

    public string Search()
    {
      string txt = "";      
      txt += "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'";
			txt += EntryID_1.HasValue ?   ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "";
			txt += EntryID_2.HasValue ?   ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "";
			txt += ContainerTypeName_1 != null ?   ",@ContainerTypeName_1=" + Utils.valNull(ContainerTypeName_1) : "";
			txt += HeightInCm_1.HasValue ?   ",@HeightInCm_1=" + Utils.valNull(HeightInCm_1.ToString(), true) : "";
			txt += HeightInCm_2.HasValue ?   ",@HeightInCm_2=" + Utils.valNull(HeightInCm_2.ToString(), true) : "";
			txt += WidthInCm_1.HasValue ?   ",@WidthInCm_1=" + Utils.valNull(WidthInCm_1.ToString(), true) : "";
			txt += WidthInCm_2.HasValue ?   ",@WidthInCm_2=" + Utils.valNull(WidthInCm_2.ToString(), true) : "";
			txt += LengthInCm_1.HasValue ?   ",@LengthInCm_1=" + Utils.valNull(LengthInCm_1.ToString(), true) : "";
			txt += LengthInCm_2.HasValue ?   ",@LengthInCm_2=" + Utils.valNull(LengthInCm_2.ToString(), true) : "";      
      return txt;
    }

    #endregion Converters


  }

}
