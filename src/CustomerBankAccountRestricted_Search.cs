namespace ErpWeb.Services.Models
{
  using System;
  using System.Diagnostics;
  using ErpWeb.Services.MyCode;

  public partial class CustomerBankAccountRestricted_Search
  {
    

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1;
    public int?  EntryID_1
    {
      get => _EntryID_1;
      set => _EntryID_1 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2;
    public int?  EntryID_2
    {
      get => _EntryID_2;
      set => _EntryID_2 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CustomerFK_1;
    public int?  CustomerFK_1
    {
      get => _CustomerFK_1;
      set => _CustomerFK_1 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _CustomerFK_2;
    public int?  CustomerFK_2
    {
      get => _CustomerFK_2;
      set => _CustomerFK_2 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RestrictionTypeFK_1;
    public int?  RestrictionTypeFK_1
    {
      get => _RestrictionTypeFK_1;
      set => _RestrictionTypeFK_1 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RestrictionTypeFK_2;
    public int?  RestrictionTypeFK_2
    {
      get => _RestrictionTypeFK_2;
      set => _RestrictionTypeFK_2 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _RestrictionStarted_1;
    public DateTime?  RestrictionStarted_1
    {
      get => _RestrictionStarted_1;
      set => _RestrictionStarted_1 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _RestrictionStarted_2;
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public DateTime?  RestrictionStarted_2
    {
      get => _RestrictionStarted_2;
      set => _RestrictionStarted_2 = value;
    }
    #endif
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _RestrictionEnded_1;
    public DateTime?  RestrictionEnded_1
    {
      get => _RestrictionEnded_1;
      set => _RestrictionEnded_1 = value;
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _RestrictionEnded_2;
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public DateTime?  RestrictionEnded_2
    {
      get => _RestrictionEnded_2;
      set => _RestrictionEnded_2 = value;
    }
    #endif
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_1;
    public string Notes_1
    {
      get => _Notes_1;
      set => _Notes_1 = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_2;
    
    #if REPEAT // built in CustomerBankAccountRestricted.Mapped.cs
    public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; } private string _SysDataSP = "dbo.usp_ModelCore_CustomerBankAccountRestricted_";
    public string Search() =>    "select * from " + SysDataSP + "Search(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "" +
    /*EntryID_1*/ ((EntryID_1.HasValue ? "," + Utils.valNull(EntryID_1.ToString(), true) : "")) + 
    /*EntryID_2*/ ((EntryID_2.HasValue ? "," + Utils.valNull(EntryID_2.ToString(), true) : "")) + 
    /*CustomerFK_1*/ ((CustomerFK_1.HasValue ? "," + Utils.valNull(CustomerFK_1.ToString(), true) : "")) + 
    /*CustomerFK_2*/ ((CustomerFK_2.HasValue ? "," + Utils.valNull(CustomerFK_2.ToString(), true) : "")) + 
    /*RestrictionTypeFK_1*/ ((RestrictionTypeFK_1.HasValue ? "," + Utils.valNull(RestrictionTypeFK_1.ToString(), true) : "")) + 
    /*RestrictionTypeFK_2*/ ((RestrictionTypeFK_2.HasValue ? "," + Utils.valNull(RestrictionTypeFK_2.ToString(), true) : "")) + 
    /*RestrictionStarted_1*/ ((RestrictionStarted_1.HasValue ? "," + Utils.valNull(Utils.ToDateString( RestrictionStarted_1)) : "")) + 
    /*RestrictionStarted_2*/ ((RestrictionStarted_2.HasValue ? "," + Utils.valNull(Utils.ToDateString( RestrictionStarted_2)) : "")) + 
    /*RestrictionEnded_1*/ ((RestrictionEnded_1.HasValue ? "," + Utils.valNull(Utils.ToDateString( RestrictionEnded_1)) : "")) + 
    /*RestrictionEnded_2*/ ((RestrictionEnded_2.HasValue ? "," + Utils.valNull(Utils.ToDateString( RestrictionEnded_2)) : "")) + 
    /*Notes_1*/ ((null != Notes_1 ? "," + Utils.valNull(Notes_1, false) : ""));
    #endif
    
  }
}
