/*
 * Maps one shipment item charge row, which links a shipment item, a charge type and optionally a
 * currency and a bill detail. Each link is exposed by a getter that loads the parent through DTO
 * on first use and caches it in a private field; the getter returns null when the key is unset.
 * ToStringUrlParameters builds the key=value text, and with withParents it nests each parent's own
 * string in braces in place of the bare key. ALL and the Row* methods build EXEC text for the
 * procedure named in this class's own static SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbShipmentItemsCharges", Schema = "dbo")]
	public class ShipmentItemsCharges
	{
   static string _auditLogName = "ShipmentItemsCharges";

	/// <summary>
	/// Caches filled by the navigation getters. A lookup that finds no row leaves the field null,
	/// so the query runs again on the next access.
	/// </summary>
	private ShipmentItems _shipmentItems;
	private ChargeType _chargeType;
	private Currency _currency;
	private BillDetails _billDetails;

	public string _ModelName {
	get { return "ShipmentItemsCharges"; } 
	}

	public string _TableName {
	get { return "[tbShipmentItemsCharges]"; }
	}

	public string _SelectSQL	{
	get { return "[_view_ShipmentItemsCharges]"; }
	}





	public int		EntryID	{ get; set; }




	/// <summary>
	/// A value of 0 or less means no parent: the getter returns null and the pair is left out of
	/// ToStringUrlParameters.
	/// </summary>
	public int		ShipmentItemsFK	{ get; set; }




	public int		ChargeTypeFK	{ get; set; }




	/// <summary>
	/// Zero is treated as unset and omitted from the parameter string.
	/// </summary>
	public decimal		ChargeAmount	{ get; set; }




	public int	?	CurrencyFK	{ get; set; }




	/// <summary>
	/// Not nullable, so it is always written, formatted with the current culture.
	/// </summary>
	public DateTime		DueDate	{ get; set; }




	public int	?	BillDetailsFK	{ get; set; }




	public int	?	CreatedBy	{ get; set; }



	public DateTime	?	CreatedOn	{ get; set; }



	public int	?	UpdatedBy	{ get; set; }



	public DateTime	?	UpdatedOn	{ get; set; }




	public bool		IsDeleted	{ get; set; }




	public Int64		SysRowVersion	{ get; set; }




	/// <summary>
	/// Marked as generated by the database, so Entity Framework reads this value back instead of
	/// inserting it.
	/// </summary>
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	public string		SysRef	{ get; set; }




	public override string ToString()
	{
			return this.ToStringUrlParameters().Replace(" = ", MyCode.Consts.Eq).Replace(Constants.NEWLINE, AMP).Replace("&", "");
	}






	/// <summary>
	/// withParents defaults to true here, so every set parent key is resolved through its getter,
	/// which can query the database.
	/// </summary>
	public string ToStringJson(bool withParents = true)
	{
			return this.ToStringUrlParameters(withParents).Replace(" = ", MyCode.Consts.Eq).Replace(Constants.NEWLINE, AMP)
				.Replace("'true'", "1").Replace("'false'", "0").Replace("'null'", "null");
	}

	


	/// <summary>
	/// For example, with ShipmentItemsFK 7 and withParents false the output has
	/// "ShipmentItemsFK=7&amp;". With withParents true it has "ShipmentItemsFK={" plus the parent's
	/// own string and "}" plus AMP. withParents is passed down, so grandparents nest as well. If
	/// the parent row is not found, the getter returns null and the nested call throws.
	/// </summary>
	public string ToStringUrlParameters(bool withParents = false)
	{
		return AMP
			+ (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")
			 + (this.ShipmentItemsFK < 1 ? "" : withParents
				? "ShipmentItemsFK={" + ShipmentItemsShipmentItemsFK.ToStringUrlParameters(withParents) + "}" + AMP
				: "ShipmentItemsFK=" + this.ShipmentItemsFK            + "&")
			 + (this.ChargeTypeFK < 1 ? "" : withParents
				? "ChargeTypeFK={" + ChargeTypeChargeTypeFK.ToStringUrlParameters(withParents) + "}" + AMP
				: "ChargeTypeFK=" + this.ChargeTypeFK            + "&")
			 + (this.ChargeAmount == 0m ? "" : "ChargeAmount=" + this.ChargeAmount + "&")
			 + (this.CurrencyFK == null ? "" : withParents
				? "CurrencyFK={" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}" + AMP
				: "CurrencyFK=" + this.CurrencyFK            + "&")
			 + "DueDate=" + this.DueDate + "&"
			 + (this.BillDetailsFK == null ? "" : withParents
				? "BillDetailsFK={" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}" + AMP
				: "BillDetailsFK=" + this.BillDetailsFK            + "&")
			 + (this.CreatedBy == null ? "CreatedBy='null'&" : "CreatedBy=" + this.CreatedBy + "&")
			 + (this.CreatedOn == null ? "CreatedOn='null'&" : "CreatedOn=" + this.CreatedOn + "&")
			 + (this.UpdatedBy == null ? "UpdatedBy='null'&" : "UpdatedBy=" + this.UpdatedBy + "&")
			 + (this.UpdatedOn == null ? "UpdatedOn='null'&" : "UpdatedOn=" + this.UpdatedOn + "&")
			 + "IsDeleted=" + this.IsDeleted.ToString() + "&"
			 + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
			 + (string.IsNullOrEmpty(this.SysRef) ? "SysRef='null'&" : "SysRef='" + this.SysRef + "&")
			 + AMP;
	}


	/// <summary>
	/// Removes the AMP markers, " = " and every ampersand; nested parent text is flattened the same
	/// way.
	/// </summary>
	public string ToStringUrl()
	{
			return this.ToStringUrlParameters().Replace(AMP, "").Replace(" = ", "").Replace("&", "");
	}



	/// <summary>
	/// ForeignKey and InverseProperty tell Entity Framework which key column and which
	/// ShipmentItems collection pair with this reference. The getter keeps the first row whose
	/// EntryID matches.
	/// </summary>
	[ForeignKey("ShipmentItemsFK")]
	[InverseProperty("ShipmentItemsChargesShipmentItemsFKs")]
	public virtual ShipmentItems ShipmentItemsShipmentItemsFK { get
	{
		return ShipmentItemsFK < 1 ? null : 
			this._shipmentItems
			?? (_shipmentItems = DTO.ShipmentItems_X("SELECT * FROM tbShipmentItems WHERE EntryID=" + ShipmentItemsFK).FirstOrDefault());
	}}





	[InverseProperty("ShipmentItemsChargesChargeTypeFKs")]
	[ForeignKey("ChargeTypeFK")]
	public virtual ChargeType ChargeTypeChargeTypeFK { get
	{
		return ChargeTypeFK < 1 ? null : 
			this._chargeType
			?? (_chargeType = DTO.ChargeType_X("SELECT * FROM tbChargeType WHERE EntryID=" + ChargeTypeFK).FirstOrDefault());
	}}





	/// <summary>
	/// This getter tests HasValue rather than "&lt; 1", so a CurrencyFK of 0 still queries.
	/// BillDetailsBillDetailsFK behaves the same way.
	/// </summary>
	[InverseProperty("ShipmentItemsChargesCurrencyFKs")]
	[ForeignKey("CurrencyFK")]
	public virtual Currency CurrencyCurrencyFK { get
	{
		return (!CurrencyFK.HasValue) ? null : 
			this._currency
			?? (_currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + CurrencyFK).FirstOrDefault());
	}}





	[InverseProperty("ShipmentItemsChargesBillDetailsFKs")]
	[ForeignKey("BillDetailsFK")]
	public virtual BillDetails BillDetailsBillDetailsFK { get
	{
		return (!BillDetailsFK.HasValue) ? null : 
			this._billDetails
			?? (_billDetails = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault());
	}}






    /// <summary>
    /// Builds the same command shape as the attachment type model, but reads this class's own
    /// SysDataSP.
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "EXEC " + SysDataSP + " @UserFK='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) +
            "',@Search = " + valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// As with the attachment type model, only the name of the id parameter changes across the four
    /// Row* methods.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @UserFK='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) +
            "',@Search = " + valNull(search) + ",@FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @UserFK='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) +
            "',@Search = " + valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @UserFK='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) +
            "',@Search = " + valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @UserFK='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) +
            "',@Search = " + valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
