using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Web;
    using System.Runtime.CompilerServices;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;

    [Table("tbRouteFare", Schema = "dbo")]
    public partial class RouteFare
    {
        public string _ModelName { get { return "RouteFareModel"; } }
        public string _TableName { get { return "tbRouteFare"; } }
        public string _SelectSQL { get { return "SELECT tbRouteFare.*, tbRoute.RouteDescription AS 'RouteRouteDescriptionFK', tbFareType.FareTypeDescription AS 'FareTypeFareTypeDescriptionFK', tbTicketType.TicketTypeDescription AS 'TicketTypeTicketTypeDescriptionFK', tbTicketTenor.TicketTenorDescription AS 'TicketTenorTicketTenorDescriptionFK', tbCurrency.CurrencyDescription AS 'CurrencyCurrencyDescriptionFK' FROM tbRouteFare tbRouteFare"; } }

        private int _EntryID;
        [Key]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        private String _RouteFareName;
        [Required]
        public String RouteFareName { get { return _RouteFareName; } set { _RouteFareName = value; } }

        private Nullable<int> _RouteFK;
        public Nullable<int> RouteFK { get { return _RouteFK; } set { _RouteFK = value; } }

        [InverseProperty("RouteFareRouteFKs")]
        [ForeignKey("RouteFK")]
        public virtual Route RouteRouteFK
        {
            get
            {
                return RouteFK.HasValue ? _Route ?? (_Route = DTO.Route_X("SELECT * FROM tbRoute WHERE EntryID=" + RouteFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private Route _Route;

        private Nullable<int> _FareTypeFK;
        public Nullable<int> FareTypeFK { get { return _FareTypeFK; } set { _FareTypeFK = value; } }

        [InverseProperty("RouteFareFareTypeFKs")]
        [ForeignKey("FareTypeFK")]
        public virtual FareType FareTypeFareTypeFK
        {
            get
            {
                return FareTypeFK.HasValue ? _FareType ?? (_FareType = DTO.FareType_X("SELECT * FROM tbFareType WHERE EntryID=" + FareTypeFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private FareType _FareType;

        private Nullable<int> _TicketTypeFK;
        public Nullable<int> TicketTypeFK { get { return _TicketTypeFK; } set { _TicketTypeFK = value; } }

        [InverseProperty("RouteFareTicketTypeFKs")]
        [ForeignKey("TicketTypeFK")]
        public virtual TicketType TicketTypeTicketTypeFK
        {
            get
            {
                return TicketTypeFK.HasValue ? _TicketType ?? (_TicketType = DTO.TicketType_X("SELECT * FROM tbTicketType WHERE EntryID=" + TicketTypeFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private TicketType _TicketType;

        private Nullable<int> _TicketTenorFK;
        public Nullable<int> TicketTenorFK { get { return _TicketTenorFK; } set { _TicketTenorFK = value; } }

        [InverseProperty("RouteFareTicketTenorFKs")]
        [ForeignKey("TicketTenorFK")]
        public virtual TicketTenor TicketTenorTicketTenorFK
        {
            get
            {
                return TicketTenorFK.HasValue ? _TicketTenor ?? (_TicketTenor = DTO.TicketTenor_X("SELECT * FROM tbTicketTenor WHERE EntryID=" + TicketTenorFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private TicketTenor _TicketTenor;

        private Nullable<decimal> _FareAmountFixed;
        public Nullable<decimal> FareAmountFixed { get { return _FareAmountFixed; } set { _FareAmountFixed = value; } }

        private Nullable<decimal> _FareAmountPerMinute;
        public Nullable<decimal> FareAmountPerMinute { get { return _FareAmountPerMinute; } set { _FareAmountPerMinute = value; } }

        private Nullable<decimal> _FareAmountPerKilometre;
        public Nullable<decimal> FareAmountPerKilometre { get { return _FareAmountPerKilometre; } set { _FareAmountPerKilometre = value; } }

        private Nullable<decimal> _FareCommissionPercent;
        public Nullable<decimal> FareCommissionPercent { get { return _FareCommissionPercent; } set { _FareCommissionPercent = value; } }

        private Nullable<int> _CurrencyFK;
        [Required]
        public Nullable<int> CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }

        [InverseProperty("RouteFareCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK.HasValue ? _Currency ?? (_Currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private Currency _Currency;

        private DateTime _DateStarted;
        [Required]
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }

        private Nullable<DateTime> _DateStopped;
        public Nullable<DateTime> DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }

        private Nullable<int> _CreatedBy;
        public Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        private Nullable<DateTime> _CreatedOn;
        public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        private Nullable<int> _UpdatedBy;
        public Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        private Nullable<DateTime> _UpdatedOn;
        public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        private bool _IsDeleted;
        [Required]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        private Int64 _SysRowVersion;
        [Required]
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

        private String _SysRef;
        public String SysRef { get { return _SysRef; } set { _SysRef = value; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "?&").Replace("&&", "&").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "?&").Replace("&&", "&").Replace("\"", "&quot;").Replace("'", "&apos;").Replace("+", " ");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") +
                (string.IsNullOrEmpty(RouteFareName) ? "" : "RouteFareName=" + RouteFareName + "&") +
                (!RouteFK.HasValue ? "" : !withParents ? "RouteFK=" + RouteFK.ToString() + "&" : (RouteRouteFK.ToStringUrlParameters(withParents) + "&")) +
                (!FareTypeFK.HasValue ? "" : !withParents ? "FareTypeFK=" + FareTypeFK.ToString() + "&" : (FareTypeFareTypeFK.ToStringUrlParameters(withParents) + "&")) +
                (!TicketTypeFK.HasValue ? "" : !withParents ? "TicketTypeFK=" + TicketTypeFK.ToString() + "&" : (TicketTypeTicketTypeFK.ToStringUrlParameters(withParents) + "&")) +
                (!TicketTenorFK.HasValue ? "" : !withParents ? "TicketTenorFK=" + TicketTenorFK.ToString() + "&" : (TicketTenorTicketTenorFK.ToStringUrlParameters(withParents) + "&")) +
                (!FareAmountFixed.HasValue ? "" : "FareAmountFixed=" + FareAmountFixed.ToString() + "&") +
                (!FareAmountPerMinute.HasValue ? "" : "FareAmountPerMinute=" + FareAmountPerMinute.ToString() + "&") +
                (!FareAmountPerKilometre.HasValue ? "" : "FareAmountPerKilometre=" + FareAmountPerKilometre.ToString() + "&") +
                (!FareCommissionPercent.HasValue ? "" : "FareCommissionPercent=" + FareCommissionPercent.ToString() + "&") +
                (!CurrencyFK.HasValue ? "" : !withParents ? "CurrencyFK=" + CurrencyFK.ToString() + "&" : (CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&")) +
                "DateStarted=" + DateStarted.ToString() + "&" +
                (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #region Exec_SP
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + ".RouteFare_All " + Utils.GetSessionValue(Sessions.UserEntryID, ValNullEnum.InIEntryIDError) + ", " + Utils.GetSessionValue(Sessions.SessionID, ValNullEnum.InIEntryIDError) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

        public static string RowFirst(int id, string search = "")
        { return "EXEC " + SysDataSP + ".RouteFare_Row_First " + Utils.GetSessionValue(Sessions.UserEntryID, ValNullEnum.InIEntryIDError) + ", " + Utils.GetSessionValue(Sessions.SessionID, ValNullEnum.InIEntryIDError) + ", " + Utils.valNull(search) + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + ".RouteFare_Row_Last " + Utils.GetSessionValue(Sessions.UserEntryID, ValNullEnum.InIEntryIDError) + ", " + Utils.GetSessionValue(Sessions.SessionID, ValNullEnum.InIEntryIDError) + ", " + Utils.valNull(search) + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + ".RouteFare_Row_Previous " + Utils.GetSessionValue(Sessions.UserEntryID, ValNullEnum.InIEntryIDError) + ", " + Utils.GetSessionValue(Sessions.SessionID, ValNullEnum.InIEntryIDError) + ", " + Utils.valNull(search) + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + ".RouteFare_Row_Next " + Utils.GetSessionValue(Sessions.UserEntryID, ValNullEnum.InIEntryIDError) + ", " + Utils.GetSessionValue(Sessions.SessionID, ValNullEnum.InIEntryIDError) + ", " + Utils.valNull(search) + ", " + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        public string RouteFareCode { get; set; }
        public decimal RouteFareAmt { get; set; }
        public int? SeatTypeID_FK { get; set; }
    }
    public partial class RouteFare_Search
    {
        #region Search
        private Nullable<int> _EntryID_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        #endif

        private Nullable<int> _EntryID_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        #endif

        private String _RouteFareName_1;
        #if REPEAT // built in RouteFare_Search.cs
        public String RouteFareName_1 { get { return _RouteFareName_1; } set { _RouteFareName_1 = value; } }
        #endif

        private String _RouteFareName_2;
        #if REPEAT // built in RouteFare_Search.cs
        public String RouteFareName_2 { get { return _RouteFareName_2; } set { _RouteFareName_2 = value; } }
        #endif

        private Nullable<int> _RouteFK_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> RouteFK_1 { get { return _RouteFK_1; } set { _RouteFK_1 = value; } }
        #endif

        private Nullable<int> _RouteFK_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> RouteFK_2 { get { return _RouteFK_2; } set { _RouteFK_2 = value; } }
        #endif

        private Nullable<int> _FareTypeFK_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> FareTypeFK_1 { get { return _FareTypeFK_1; } set { _FareTypeFK_1 = value; } }
        #endif

        private Nullable<int> _FareTypeFK_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> FareTypeFK_2 { get { return _FareTypeFK_2; } set { _FareTypeFK_2 = value; } }
        #endif

        private Nullable<int> _TicketTypeFK_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> TicketTypeFK_1 { get { return _TicketTypeFK_1; } set { _TicketTypeFK_1 = value; } }
        #endif

        private Nullable<int> _TicketTypeFK_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> TicketTypeFK_2 { get { return _TicketTypeFK_2; } set { _TicketTypeFK_2 = value; } }
        #endif

        private Nullable<int> _TicketTenorFK_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> TicketTenorFK_1 { get { return _TicketTenorFK_1; } set { _TicketTenorFK_1 = value; } }
        #endif

        private Nullable<int> _TicketTenorFK_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> TicketTenorFK_2 { get { return _TicketTenorFK_2; } set { _TicketTenorFK_2 = value; } }
        #endif

        private Nullable<decimal> _FareAmountFixed_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareAmountFixed_1 { get { return _FareAmountFixed_1; } set { _FareAmountFixed_1 = value; } }
        #endif

        private Nullable<decimal> _FareAmountFixed_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareAmountFixed_2 { get { return _FareAmountFixed_2; } set { _FareAmountFixed_2 = value; } }
        #endif

        private Nullable<decimal> _FareAmountPerMinute_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareAmountPerMinute_1 { get { return _FareAmountPerMinute_1; } set { _FareAmountPerMinute_1 = value; } }
        #endif

        private Nullable<decimal> _FareAmountPerMinute_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareAmountPerMinute_2 { get { return _FareAmountPerMinute_2; } set { _FareAmountPerMinute_2 = value; } }
        #endif

        private Nullable<decimal> _FareAmountPerKilometre_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareAmountPerKilometre_1 { get { return _FareAmountPerKilometre_1; } set { _FareAmountPerKilometre_1 = value; } }
        #endif

        private Nullable<decimal> _FareAmountPerKilometre_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareAmountPerKilometre_2 { get { return _FareAmountPerKilometre_2; } set { _FareAmountPerKilometre_2 = value; } }
        #endif

        private Nullable<decimal> _FareCommissionPercent_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareCommissionPercent_1 { get { return _FareCommissionPercent_1; } set { _FareCommissionPercent_1 = value; } }
        #endif

        private Nullable<decimal> _FareCommissionPercent_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<decimal> FareCommissionPercent_2 { get { return _FareCommissionPercent_2; } set { _FareCommissionPercent_2 = value; } }
        #endif

        private Nullable<int> _CurrencyFK_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> CurrencyFK_1 { get { return _CurrencyFK_1; } set { _CurrencyFK_1 = value; } }
        #endif

        private Nullable<int> _CurrencyFK_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<int> CurrencyFK_2 { get { return _CurrencyFK_2; } set { _CurrencyFK_2 = value; } }
        #endif

        private Nullable<DateTime> _DateStarted_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<DateTime> DateStarted_1 { get { return _DateStarted_1; } set { _DateStarted_1 = value; } }
        #endif

        private Nullable<DateTime> _DateStarted_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<DateTime> DateStarted_2 { get { return _DateStarted_2; } set { _DateStarted_2 = value; } }
        #endif

        private Nullable<DateTime> _DateStopped_1;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<DateTime> DateStopped_1 { get { return _DateStopped_1; } set { _DateStopped_1 = value; } }
        #endif

        private Nullable<DateTime> _DateStopped_2;
        #if REPEAT // built in RouteFare_Search.cs
        public Nullable<DateTime> DateStopped_2 { get { return _DateStopped_2; } set { _DateStopped_2 = value; } }
        #endif
        #endregion

        #region Exec_SP
        #if REPEAT // built in RouteFare_Search.cs
        public string Search()
        { return "EXEC " + SysDataSP + ".RouteFare_Search " + Utils.GetSessionValue(Sessions.UserEntryID, ValNullEnum.InIEntryIDError) + ", " + Utils.GetSessionValue(Sessions.SessionID, ValNullEnum.InIEntryIDError) + ((EntryID_1.HasValue) ? ", " + Utils.valNull(EntryID_1.ToString(), true) : "") + ((EntryID_2.HasValue) ? ", " + Utils.valNull(EntryID_2.ToString(), true) : "") + (RouteFareName_1 == null ? "" : ", " + Utils.valNull(RouteFareName_1)) + ((RouteFK_1.HasValue) ? ", " + Utils.valNull(RouteFK_1.ToString(), true) : "") + ((RouteFK_2.HasValue) ? ", " + Utils.valNull(RouteFK_2.ToString(), true) : "") + ((FareTypeFK_1.HasValue) ? ", " + Utils.valNull(FareTypeFK_1.ToString(), true) : "") + ((FareTypeFK_2.HasValue) ? ", " + Utils.valNull(FareTypeFK_2.ToString(), true) : "") + ((TicketTypeFK_1.HasValue) ? ", " + Utils.valNull(TicketTypeFK_1.ToString(), true) : "") + ((TicketTypeFK_2.HasValue) ? ", " + Utils.valNull(TicketTypeFK_2.ToString(), true) : "") + ((TicketTenorFK_1.HasValue) ? ", " + Utils.valNull(TicketTenorFK_1.ToString(), true) : "") + ((TicketTenorFK_2.HasValue) ? ", " + Utils.valNull(TicketTenorFK_2.ToString(), true) : "") + ((FareAmountFixed_1.HasValue) ? ", " + Utils.valNull(FareAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((FareAmountFixed_2.HasValue) ? ", " + Utils.valNull(FareAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((FareAmountPerMinute_1.HasValue) ? ", " + Utils.valNull(FareAmountPerMinute_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((FareAmountPerMinute_2.HasValue) ? ", " + Utils.valNull(FareAmountPerMinute_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((FareAmountPerKilometre_1.HasValue) ? ", " + Utils.valNull(FareAmountPerKilometre_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((FareAmountPerKilometre_2.HasValue) ? ", " + Utils.valNull(FareAmountPerKilometre_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((FareCommissionPercent_1.HasValue) ? ", " + Utils.valNull(FareCommissionPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((FareCommissionPercent_2.HasValue) ? ", " + Utils.valNull(FareCommissionPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + ((CurrencyFK_1.HasValue) ? ", " + Utils.valNull(CurrencyFK_1.ToString(), true) : "") + ((CurrencyFK_2.HasValue) ? ", " + Utils.valNull(CurrencyFK_2.ToString(), true) : "") + ((DateStarted_1.HasValue) ? ", " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") + ((DateStarted_2.HasValue) ? ", " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") + ((DateStopped_1.HasValue) ? ", " + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") + ((DateStopped_2.HasValue) ? ", " + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "") + ""; }
        #endif
        #endregion
    }
}
