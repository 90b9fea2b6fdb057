/*
 * Maps one tbFuelVoucherPrepayment row to an object and renders it as URL-style parameter text for
 * the ToString variants. It also loads its four parent records on first access and builds exec
 * strings for the ws_tbFuelVoucherPrepayment_X procedure. ToStringUrlParameters is the single
 * renderer; the other ToString methods only post-process its output. When parents are requested it
 * recurses into each parent's own renderer through the lazy getters, so it may query the database.
 * The static query builders share SysDataSP and the session's user and session IDs, and differ
 * only in their trailing arguments.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbFuelVoucherPrepayment", Schema = "dbo")]
    public partial class FuelVoucherPrepayment
    {
    	  
        public string _ModelName { get { return "FuelVoucherPrepayment" ; } }
        public string _TableName { get { return "tbFuelVoucherPrepayment" ; } }
        /// <summary>
        /// Columns use the database's underscored names such as Entry_ID and Is_Deleted, while the
        /// properties below drop the underscores.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [Entry_ID],[FuelSupplierFK],[FuelTypeFK],[Notes],[Created_By],[Created_On],[Updated_By],[Updated_On],[Is_Deleted],[Sys_Row_Version],[Sys_Ref],[BankTransactionFK],[BankTransactionObjectFK] FROM [dbo].[tbFuelVoucherPrepayment]"; } }
        ///<summary>
        ///This returns the object as string.
        ///</summary>
        public override string ToString()
        {
            // Renders without parents, then escapes double quotes, turns every & into %26 and
            // drops the # terminator.
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("&", "%26").Replace("#", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Parents are included by default here. Order matters: & becomes %26 before commas
            // become &quot;, so the ampersand added by that last step is not escaped again.
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("&", "%26").Replace("?", "").Replace(",", "&quot;").Replace("#", "");
        }
        
        /// <summary>
        /// Scalar fields always appear, with an empty value when unset, but foreign keys are left
        /// out entirely when absent. With EntryID 5, FuelSupplierFK 3, FuelTypeFK null and
        /// withParents false, the text starts ?&amp;EntryID=5&amp;FuelSupplierFK=3&amp;Notes=,
        /// while EntryID 0 starts ?_=1 with no leading ampersand. With withParents set, a key such
        /// as FuelSupplierFK is replaced by FuelSupplierFuelSupplierFK= followed by the parent's
        /// own rendering, nested recursively.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
        	return
        	"?" +
        	(EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "_=1") +
        	(FuelSupplierFK< 1 ? "" : !withParents ? "&FuelSupplierFK=" + FuelSupplierFK.ToString() + "" : "&FuelSupplierFuelSupplierFK=" + FuelSupplierFuelSupplierFK.ToStringUrlParameters(withParents) + "") +
        	(!FuelTypeFK.HasValue ? "" : !withParents ? "&FuelTypeFK=" + FuelTypeFK.ToString() + "" : "&FuelTypeFuelTypeFK=" + FuelTypeFuelTypeFK.ToStringUrlParameters(withParents) + "") +
        	(string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "") +
        	(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "") +
        	(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "") +
        	(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
        	(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
        	"&IsDeleted=" + IsDeleted.ToString() + 
        	"&SysRowVersion=" + SysRowVersion.ToString() + "" +
        	(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "") +
        	(!BankTransactionFK.HasValue ? "" : !withParents ? "&BankTransactionFK=" + BankTransactionFK.ToString() + "" : "&BankTransactionBankTransactionFK=" + BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "") +
        	(!BankTransactionObjectFK.HasValue ? "" : !withParents ? "&BankTransactionObjectFK=" + BankTransactionObjectFK.ToString() + "" : "&BankTransactionObjectBankTransactionObjectFK=" + BankTransactionObjectBankTransactionObjectFK.ToStringUrlParameters(withParents) + "") +
        	"#";
        }
        
        
        /// <summary>
        /// Strips ?, # and every &amp;, so pairs run together with no separator: the example above
        /// becomes EntryID=5FuelSupplierFK=3Notes=.
        /// </summary>
        public string ToStringUrl()
        {
        	return ToStringUrlParameters(false).Replace("?", "").Replace("#", "").Replace("&", "");
        }
        
        
        #region Additional Fields (not mapped to the database)
    
            /// <summary>
            /// Caches for the lazy parent properties below; null means not yet loaded or not found.
            /// </summary>
            private FuelSupplier m_FuelSupplierFuelSupplierFK;
            private FuelType m_FuelTypeFuelTypeFK;
            private BankTransaction m_BankTransactionBankTransactionFK;
            private BankTransactionObject m_BankTransactionObjectBankTransactionObjectFK;
        #endregion
        #region Additional Fields (mapped to the database)
        
            /// <summary>
            /// FuelSupplierFK is a non-nullable int, so values below 1 mean no supplier and return
            /// null without a query. Otherwise the first get runs a SELECT through
            /// DTO.FuelSupplier_X and caches the first row; when no row matches, the cache stays
            /// null and each later get queries again.
            /// </summary>
            [ForeignKey("FuelSupplierFK")]
            [InverseProperty("FuelVoucherPrepaymentFuelSupplierFKs")]
            public virtual FuelSupplier FuelSupplierFuelSupplierFK
            {
                get
                {
                    return FuelSupplierFK < 1 ? null :m_FuelSupplierFuelSupplierFK != null ? m_FuelSupplierFuelSupplierFK: m_FuelSupplierFuelSupplierFK =
                    ErpWeb.Services.Models.DTO.FuelSupplier_X("SELECT * FROM tbFuelSupplier WHERE EntryID=" + FuelSupplierFK.ToString()).FirstOrDefault();
                }
            }
            /// <summary>
            /// Same lazy pattern, but the key is nullable, so only a missing value short-circuits
            /// to null; a FuelTypeFK of 0 still queries.
            /// </summary>
            [ForeignKey("FuelTypeFK")]
            [InverseProperty("FuelVoucherPrepaymentFuelTypeFKs")]
            public virtual FuelType FuelTypeFuelTypeFK
            {
                get
                {
                    return !FuelTypeFK.HasValue ? null :m_FuelTypeFuelTypeFK != null ? m_FuelTypeFuelTypeFK: m_FuelTypeFuelTypeFK =
                    ErpWeb.Services.Models.DTO.FuelType_X("SELECT * FROM tbFuelType WHERE EntryID=" + FuelTypeFK.ToString()).FirstOrDefault();
                }
            }
            /// <summary>
            /// Loads through DTO.BankTransaction_X, skipped only when BankTransactionFK has no
            /// value.
            /// </summary>
            [ForeignKey("BankTransactionFK")]
            [InverseProperty("FuelVoucherPrepaymentBankTransactionFKs")]
            public virtual BankTransaction BankTransactionBankTransactionFK
            {
                get
                {
                    return !BankTransactionFK.HasValue ? null :m_BankTransactionBankTransactionFK != null ? m_BankTransactionBankTransactionFK: m_BankTransactionBankTransactionFK =
                    ErpWeb.Services.Models.DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID=" + BankTransactionFK.ToString()).FirstOrDefault();
                }
            }
            /// <summary>
            /// Loads through DTO.BankTransactionObject_X, skipped only when BankTransactionObjectFK
            /// has no value.
            /// </summary>
            [ForeignKey("BankTransactionObjectFK")]
            [InverseProperty("FuelVoucherPrepaymentBankTransactionObjectFKs")]
            public virtual BankTransactionObject BankTransactionObjectBankTransactionObjectFK
            {
                get
                {
                    return !BankTransactionObjectFK.HasValue ? null :m_BankTransactionObjectBankTransactionObjectFK != null ? m_BankTransactionObjectBankTransactionObjectFK: m_BankTransactionObjectBankTransactionObjectFK =
                    ErpWeb.Services.Models.DTO.BankTransactionObject_X("SELECT * FROM tbBankTransactionObject WHERE EntryID=" + BankTransactionObjectFK.ToString()).FirstOrDefault();
                }
            }
        #endregion
    
        #region Services (All / Rows / RowsWithAddDefaults / RowFirst / RowLast / RowNext / RowPrevious /RowSelectOneDefaults)
        
    
        /// <summary>
        /// Returns command text, not results: the quoted SysDataSP, then exec of
        /// ws_tbFuelVoucherPrepayment_X with the session's user entry ID and session ID, the search
        /// text passed through valNull, and the page number and size. Numbers use the invariant
        /// culture so the text does not vary with the server's locale; page 2 of 25 ends with 2,
        /// 25.
        /// </summary>
        public static string ALL(string  search = "", int pageNo = 1, int pageSize = 25)
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherPrepayment_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        /// <summary>
        /// Passes 1, 1 in the page slots, then the selector 1 and the Entry_ID text; RowLast,
        /// RowPrevious and RowNext are identical except that the selector is 2, 3 and 4.
        /// </summary>
        public static string RowFirst(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherPrepayment_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 1, 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowLast(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherPrepayment_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 2, 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowPrevious(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherPrepayment_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 3 , 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowNext(int id, string  search = "")
        {
            return "'" + SysDataSP + "' exec ws_tbFuelVoucherPrepayment_X " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")  + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) +  ", 1, 1, 4, 'Entry_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        #endregion
        public int? BankTransactionFK { get; set; }
        public int? BankTransactionObjectFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Non-nullable, unlike the other keys; the renderer and the lazy getter treat values below
        /// 1 as no supplier.
        /// </summary>
        public int FuelSupplierFK { get; set; }
        public int? FuelTypeFK { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and by all the query builders, which
        /// quote it at the front of each command.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
