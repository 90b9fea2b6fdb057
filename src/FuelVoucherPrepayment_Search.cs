/*
 * Holds optional search filters for fuel voucher prepayments and turns them into one text command.
 * The command is a quoted SysDataSP value, then a call to ws_tbFuelVoucherPrepayment_X with the
 * session's user entry ID and session ID, then each filter that has been set. MVC model binding
 * leaves SysDataSP alone, so code must assign it before calling Search.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FuelVoucherPrepayment_Search
    {
    	    
        public FuelVoucherPrepayment_Search() { }
        
     	/// <summary>
     	/// Both session values are read through Utils.GetSessionValue with "1" as the second
     	/// argument. Each set filter goes through Utils.valNull, with true for the integer filters
     	/// and false for Notes_1. Unset filters add nothing, so the text holds only the given
     	/// filters, always in the fixed order below.
     	/// </summary>
     	public string Search()
     	{
     	    return
     	    "'" + SysDataSP + "' exec ws_tbFuelVoucherPrepayment_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "" +
                (EntryID_1.HasValue ? "" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
     	   	(!EntryID_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") +
                (!FuelSupplierFK_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(FuelSupplierFK_1.ToString(), true) + "") +
     	   	(!FuelSupplierFK_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(FuelSupplierFK_2.ToString(), true) + "") +
                (!FuelTypeFK_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(FuelTypeFK_1.ToString(), true) + "") +
     	   	(!FuelTypeFK_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(FuelTypeFK_2.ToString(), true) + "") +
                (Notes_1 == null ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) + "") +
                (!BankTransactionFK_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(BankTransactionFK_1.ToString(), true) + "") +
     	   	(!BankTransactionFK_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(BankTransactionFK_2.ToString(), true) + "") +
                (!BankTransactionObjectFK_1.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(BankTransactionObjectFK_1.ToString(), true) + "") +
     	   	(!BankTransactionObjectFK_2.HasValue ? "" : "" + ErpWeb.Services.MyCode.Utils.valNull(BankTransactionObjectFK_2.ToString(), true) + "") + 
     	   	 "";
     	}
        /// <summary>
        /// Each of these _1 and _2 integer filters is appended only when HasValue is true.
        /// </summary>
        public int? BankTransactionFK_1 { get; set; }
        public int? BankTransactionFK_2 { get; set; }
        public int? BankTransactionObjectFK_1 { get; set; }
        public int? BankTransactionObjectFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? FuelSupplierFK_1 { get; set; }
        public int? FuelSupplierFK_2 { get; set; }
        public int? FuelTypeFK_1 { get; set; }
        public int? FuelTypeFK_2 { get; set; }
        /// <summary>
        /// Appended only when not null, so an empty string still counts as set.
        /// </summary>
        public string Notes_1 { get; set; }
        /// <summary>
        /// Written as the quoted first part of the command; the class attribute excludes it from
        /// MVC binding.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
