/*
 * Holds search criteria for a category menu list and turns them into the text of a stored
 * procedure call. Each criterion comes as a _1 start and a _2 end property, each backed by a
 * private field whose accessors only read or write it. The numeric end properties carry a
 * GenericCompare attribute naming their start property. Search reads whatever values the
 * properties hold when it is called and returns the command text without running it.
 */
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public partial class XSysCategoryMenu_Search
  {
      /// <summary>
      /// The integer criteria take a digits-only pattern, so a value such as -4 is rejected by the
      /// pattern because of its minus sign.
      /// </summary>
      private int? _EntryID_1;
    [Display(Name = "EntryID")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1
    {
        get
        {
            return _EntryID_1;
        }
        set
        {
            _EntryID_1 = value ;
        }
    }
      private int? _CategoryFK_1;
    [Display(Name = "CategoryFK")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CategoryFK_1
    {
        get
        {
            return _CategoryFK_1;
        }
        set
        {
            _CategoryFK_1 = value ;
        }
    }
      private int? _ObjectMenuFK_1;
    [Display(Name = "ObjectMenuFK")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ObjectMenuFK_1
    {
        get
        {
            return _ObjectMenuFK_1;
        }
        set
        {
            _ObjectMenuFK_1 = value ;
        }
    }
      private int? _ACLRoleFK_1;
    [Display(Name = "ACLRoleFK")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ACLRoleFK_1
    {
        get
        {
            return _ACLRoleFK_1;
        }
        set
        {
            _ACLRoleFK_1 = value ;
        }
    }
      /// <summary>
      /// String criteria are limited only by MaxLength 150 and take no pattern, so any characters
      /// within that length reach Search.
      /// </summary>
      private string _ControllerName_1;
    [Display(Name = "ControllerName")]
          [MaxLength(150)]
    public string ControllerName_1
    {
        get
        {
            return _ControllerName_1;
        }
        set
        {
            _ControllerName_1 = value ;
        }
    }
      private string _ActionName_1;
      [MaxLength(150)]
    [Display(Name = "ActionName")]
    public string ActionName_1
    {
        get
        {
            return _ActionName_1;
        }
        set
        {
            _ActionName_1 = value ;
        }
    }
      private string _MenuName_1;
      [MaxLength(150)]
    [Display(Name = "MenuName")]
    public string MenuName_1
    {
        get
        {
            return _MenuName_1;
        }
        set
        {
            _MenuName_1 = value ;
        }
    }

      private int? _EntryID_2;
      /// <summary>
      /// Pairs this end value with EntryID_1 under the GreaterThanOrEqual operator; the same
      /// pairing repeats for every numeric end value below, while the string end values carry no
      /// such attribute.
      /// </summary>
      [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [Display(Name = "EntryID")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EntryID_2
      {
          get
          {
              return _EntryID_2;
          }
          set
          {
              _EntryID_2 = value;
          }
      }
      private int? _CategoryFK_2;
      [GenericCompare(CompareToPropertyName = "CategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [Display(Name = "CategoryFK")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? CategoryFK_2
      {
          get
          {
              return _CategoryFK_2;
          }
          set
          {
              _CategoryFK_2 = value;
          }
      }
      private int? _ObjectMenuFK_2;
      [GenericCompare(CompareToPropertyName = "ObjectMenuFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [Display(Name = "ObjectMenuFK")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ObjectMenuFK_2
      {
          get
          {
              return _ObjectMenuFK_2;
          }
          set
          {
              _ObjectMenuFK_2 = value;
          }
      }
      private int? _ACLRoleFK_2;
      [GenericCompare(CompareToPropertyName = "ACLRoleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [Display(Name = "ACLRoleFK")]
          [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ACLRoleFK_2
      {
          get
          {
              return _ACLRoleFK_2;
          }
          set
          {
              _ACLRoleFK_2 = value;
          }
      }
      private string _ControllerName_2;
      [Display(Name = "ControllerName")]
      [MaxLength(150)]
      public string ControllerName_2
      {
          get
          {
              return _ControllerName_2;
          }
          set
          {
              _ControllerName_2 = value;
          }
      }
      private string _ActionName_2;
      [MaxLength(150)]
    [Display(Name = "ActionName")]
    public string ActionName_2
    {
        get
        {
            return _ActionName_2;
        }
        set
        {
            _ActionName_2 = value;
        }
    }
      private string _MenuName_2;
      [Display(Name = "MenuName")]
      [MaxLength(150)]
      public string MenuName_2
      {
          get
          {
              return _MenuName_2;
          }
          set
          {
              _MenuName_2 = value;
          }
      }

      /// <summary>
      /// Name of the stored procedure that Search puts after exec; the class-level Bind attribute
      /// excludes it, so a posted form field with this name is not bound onto it.
      /// </summary>
      private string _SysDataSP = "SYS_DATA_SP_PLACEHOLDER";
      public string SysDataSP
      {
          // The getter is private, so only this class reads the name, while other code can still
          // set it before calling Search.
          private get
          {
              return _SysDataSP;
          }
          set
          {
              _SysDataSP = value;
          }
      }

      /// <summary>
      /// Builds the text by appending to s in a fixed order: the procedure name, then the
      /// positional arguments, then one named argument for each criterion that is not null.
      /// </summary>
      public string Search()
      {
          string s = "";
          s += " exec " + SysDataSP + "";
          // XSysCategoryMenu_XML and 'ALL' follow the procedure name directly as its first
          // positional arguments.
          s += " XSysCategoryMenu_XML 'ALL'";
          // The session's user entry id and session id are added in single quotes as further
          // positional arguments; T-SQL accepts positional arguments only before the first @name=
          // argument, so these two lines must stay ahead of the criteria.
          s += " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'";
          s += " ,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'";
          // A null criterion adds nothing, so the procedure receives no value for it; with only
          // EntryID_1 = 5 and EntryID_2 = 9 set, the text gets just the @EntryID_1 and @EntryID_2
          // clauses after the session values.
          s += EntryID_1 == null ? "" : " ,@EntryID_1 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true);
          s += EntryID_2 == null ? "" : " ,@EntryID_2 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true);
          s += CategoryFK_1 == null ? "" : " ,@CategoryFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(CategoryFK_1.ToString(), true);
          s += CategoryFK_2 == null ? "" : " ,@CategoryFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(CategoryFK_2.ToString(), true);
          s += ObjectMenuFK_1 == null ? "" : " ,@ObjectMenuFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ObjectMenuFK_1.ToString(), true);
          s += ObjectMenuFK_2 == null ? "" : " ,@ObjectMenuFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ObjectMenuFK_2.ToString(), true);
          s += ACLRoleFK_1 == null ? "" : " ,@ACLRoleFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ACLRoleFK_1.ToString(), true);
          s += ACLRoleFK_2 == null ? "" : " ,@ACLRoleFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ACLRoleFK_2.ToString(), true);
          // Only the _1 string values are appended here; an empty string is not null, so a
          // criterion set to "" still adds its clause.
          s += ControllerName_1 == null ? "" : " ,@ControllerName_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ControllerName_1);
          s += ActionName_1 == null ? "" : " ,@ActionName_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ActionName_1);
          s += MenuName_1 == null ? "" : " ,@MenuName_1 =" + ErpWeb.Services.MyCode.Utils.valNull(MenuName_1);

          return s;
      }
  }
}
