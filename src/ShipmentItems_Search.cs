using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using ErpWeb.Services;

namespace ErpWeb.Services.Models
{
	public partial class ShipmentItems_Search
	{

		#if REPEAT // built in ShipmentItems_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public string ItemDescription_1 { get; set; }
		public int? GoodsClassificationFK_1 { get; set; }
		public DateTime? DateManufactured_1 { get; set; }
		public DateTime? DatePurchased_1 { get; set; }
		public string ManufacturingCode_1 { get; set; }
		public int? SourceCountry_1 { get; set; }
		public int? Seller_1 { get; set; }
		public decimal? InitialCost_1 { get; set; }
		public int? InitialCurrencyFK_1 { get; set; }
		public decimal? PurchaseCost_1 { get; set; }
		public int? PurchaseCurrencyFK_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string ItemDescription_2 { get; set; }
		public int? GoodsClassificationFK_2 { get; set; }
		public DateTime? DateManufactured_2 { get; set; }
		public DateTime? DatePurchased_2 { get; set; }
		public string ManufacturingCode_2 { get; set; }
		public int? SourceCountry_2 { get; set; }
		public int? Seller_2 { get; set; }
		public decimal? InitialCost_2 { get; set; }
		public int? InitialCurrencyFK_2 { get; set; }
		public decimal? PurchaseCost_2 { get; set; }
		public int? PurchaseCurrencyFK_2 { get; set; }
		#endif
		private string util = "ShipmentItems";

		public ShipmentItems_Search()
		{
		}

		public string Search()
		{
			var sb = new StringBuilder(
				" exec spShipmentItems_Search"
				+ " " + SysDataSP
				+ "," + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ (EntryID_1 == null ? "" : "," + "@_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))

				+ (EntryID_2 == null ? "" : "," + "@_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))

				+ (ItemDescription_1 == null ? "" : "," + "@_ItemDescription_1=" + Utils.valNull(ItemDescription_1, false))

				+ (GoodsClassificationFK_1 == null ? "" : "," + "@_GoodsClassificationFK_1=" + Utils.valNull(GoodsClassificationFK_1.ToString(), true))

				+ (GoodsClassificationFK_2 == null ? "" : "," + "@_GoodsClassificationFK_2=" + Utils.valNull(GoodsClassificationFK_2.ToString(), true))

				+ (DateManufactured_1 == null ? "" : "," + "@_DateManufactured_1=" + Utils.valNull(Utils.ToDateString(DateManufactured_1)))

				+ (DateManufactured_2 == null ? "" : "," + "@_DateManufactured_2=" + Utils.valNull(Utils.ToDateString(DateManufactured_2)))

				+ (DatePurchased_1 == null ? "" : "," + "@_DatePurchased_1=" + Utils.valNull(Utils.ToDateString(DatePurchased_1)))

				+ (DatePurchased_2 == null ? "" : "," + "@_DatePurchased_2=" + Utils.valNull(Utils.ToDateString(DatePurchased_2)))

				+ (ManufacturingCode_1 == null ? "" : "," + "@_ManufacturingCode_1=" + Utils.valNull(ManufacturingCode_1, false))

				+ (SourceCountry_1 == null ? "" : "," + "@_SourceCountry_1=" + Utils.valNull(SourceCountry_1.ToString(), true))

				+ (SourceCountry_2 == null ? "" : "," + "@_SourceCountry_2=" + Utils.valNull(SourceCountry_2.ToString(), true))

				+ (Seller_1 == null ? "" : "," + "@_Seller_1=" + Utils.valNull(Seller_1.ToString(), true))

				+ (Seller_2 == null ? "" : "," + "@_Seller_2=" + Utils.valNull(Seller_2.ToString(), true))

				+ (InitialCost_1 == null ? "" : "," + "@_InitialCost_1=" + Utils.valNull(InitialCost_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))

				+ (InitialCost_2 == null ? "" : "," + "@_InitialCost_2=" + Utils.valNull(InitialCost_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))

				+ (InitialCurrencyFK_1 == null ? "" : "," + "@_InitialCurrencyFK_1=" + Utils.valNull(InitialCurrencyFK_1.ToString(), true))

				+ (InitialCurrencyFK_2 == null ? "" : "," + "@_InitialCurrencyFK_2=" + Utils.valNull(InitialCurrencyFK_2.ToString(), true))

				+ (PurchaseCost_1 == null ? "" : "," + "@_PurchaseCost_1=" + Utils.valNull(PurchaseCost_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))

				+ (PurchaseCost_2 == null ? "" : "," + "@_PurchaseCost_2=" + Utils.valNull(PurchaseCost_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))

				+ (PurchaseCurrencyFK_1 == null ? "" : "," + "@_PurchaseCurrencyFK_1=" + Utils.valNull(PurchaseCurrencyFK_1.ToString(), true))

				+ (PurchaseCurrencyFK_2 == null ? "" : "," + "@_PurchaseCurrencyFK_2=" + Utils.valNull(PurchaseCurrencyFK_2.ToString(), true))
			);

			return sb.ToString();
		}


	}
}
