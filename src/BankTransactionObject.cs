using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in BankTransactionObject.Mapped.cs
	[Table(name: "tbBankTransactionObject", Schema = "dbo")]
	#endif
	public partial class BankTransactionObject
	{
		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public int EntryID { get; set; }
		public int BankTransactionFK { get; set; }
		public int ObjectsFK { get; set; }
		public int Eid { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public decimal? PaidAmount { get; set; }
		#endif

		private BankTransaction bankTransactionBankTransactionFK;
		private Objects objectsObjectsFK;

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public BankTransactionObject() { }
		#endif

		static string _SysDataSP = "sp_SysDataWebGetValues";
		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public string _ModelName { get => "BankTransactionObject"; }
		public string _TableName { get => "tbBankTransactionObject"; }
		public string _SelectSQL { get => "select EntryID, EntryID as BankTransactionObjectPK, BankTransactionFK, ObjectsFK, Eid, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, PaidAmount from tbBankTransactionObject"; }
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public override string ToString() => ToStringUrlParameters().Replace("&", "§").Replace(";", "¶").Replace("\r", "");
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", "§").Replace(";", "¶").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n");
		public string ToStringUrlParameters(bool withParents = false) => "" +
				"&BankTransactionObjectPK=" + (EntryID < 1 ? "-1" : EntryID.ToString()) + ";" +
				(BankTransactionFK >= 1 ? ("BankTransaction=" + (withParents ? BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) + "~" : BankTransactionFK.ToString()) + ";") : "") +
				(ObjectsFK >= 1 ? ("Objects=" + (withParents ? ObjectsObjectsFK.ToStringUrlParameters(withParents) + "~" : ObjectsFK.ToString()) + ";") : "") +
				"Eid=" + (Eid < 1 ? "1" : Eid.ToString()) + ";" +
				"CreatedBy=" + (CreatedBy == null ? "" : (CreatedBy.ToString() + ";")) +
				"CreatedOn=" + (CreatedOn == null ? "" : (CreatedOn.ToString() + ";")) +
				"UpdatedBy=" + (UpdatedBy == null ? "" : (UpdatedBy.ToString() + ";")) +
				"UpdatedOn=" + (UpdatedOn == null ? "" : (UpdatedOn.ToString() + ";")) +
				"IsDeleted=" + IsDeleted.ToString() + ";" +
				"Transaction=;" +
				"SysRowVersion=" + SysRowVersion.ToString() + ";" +
				"SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : (SysRef + ";")) +
				"PaidAmount=" + (PaidAmount == null ? "" : (PaidAmount.ToString() + ";")) +
				"zed=";
		public string ToStringUrl() => ToStringUrlParameters().Replace("&", "").Replace("zed=", "").Replace(";", "");
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		[InverseProperty("BankTransactionObjectBankTransactionFKs")]
		[ForeignKey("BankTransactionFK")]
		public virtual BankTransaction BankTransactionBankTransactionFK => BankTransactionFK < 1 ? null : bankTransactionBankTransactionFK ?? (bankTransactionBankTransactionFK = Models.DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + BankTransactionFK.ToString()).FirstOrDefault());
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		[InverseProperty("BankTransactionObjectObjectsFKs")]
		[ForeignKey("ObjectsFK")]
		public virtual Objects ObjectsObjectsFK => ObjectsFK < 1 ? null : objectsObjectsFK ?? (objectsObjectsFK = Models.DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + ObjectsFK.ToString()).FirstOrDefault());
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public virtual async Task<ICollection<CustomsDuty>> CustomsDutyBankTransactionObjectFKs(string sqlFilter = "") => await Models.DTO.CustomsDuty_X("SELECT * FROM tbCustomsDuty WHERE BankTransactionObjectFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public virtual async Task<ICollection<ExpectedFunding>> ExpectedFundingBankTransactionObjectFKs(string sqlFilter = "") => await Models.DTO.ExpectedFunding_X("SELECT * FROM tbExpectedFunding WHERE BankTransactionObjectFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public virtual async Task<ICollection<FuelVoucherPrepayment>> FuelVoucherPrepaymentBankTransactionObjectFKs(string sqlFilter = "") => await Models.DTO.FuelVoucherPrepayment_X("SELECT * FROM tbFuelVoucherPrepayment WHERE BankTransactionObjectFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public virtual async Task<ICollection<PayHistory>> PayHistoryBankTransactionObjectFKs(string sqlFilter = "") => await Models.DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE BankTransactionObjectFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public virtual async Task<ICollection<SubscriptionPayment>> SubscriptionPaymentBankTransactionObjectFKs(string sqlFilter = "") => await Models.DTO.SubscriptionPayment_X("SELECT * FROM tbSubscriptionPayment WHERE BankTransactionObjectFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		#if REPEAT // built in BankTransactionObject.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC [dbo].[" + _SysDataSP + "] @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @ModelName = 'BankTransactionObject', @Search = " + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
		public static string RowFirst(int id, string search = "") => "EXEC [dbo].[" + _SysDataSP + "] @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @ModelName = 'BankTransactionObject', @Search = " + Utils.valNull(search) + ", @CommandName= 'Select_First', @LastID = " + id.ToString(CultureInfo.InvariantCulture) + "";
		public static string RowLast(int id, string search = "") => "EXEC [dbo].[" + _SysDataSP + "] @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @ModelName = 'BankTransactionObject', @Search = " + Utils.valNull(search) + ", @CommandName= 'Select_Last', @LastID = " + id.ToString(CultureInfo.InvariantCulture) + "";
		public static string RowPrevious(int id, string search = "") => "EXEC [dbo].[" + _SysDataSP + "] @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @ModelName = 'BankTransactionObject', @Search = " + Utils.valNull(search) + ", @CommandName= 'Select_Previous', @LastID = " + id.ToString(CultureInfo.InvariantCulture) + "";
		public static string RowNext(int id, string search = "") => "EXEC [dbo].[" + _SysDataSP + "] @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @ModelName = 'BankTransactionObject', @Search = " + Utils.valNull(search) + ", @CommandName= 'Select_Next', @LastID = " + id.ToString(CultureInfo.InvariantCulture) + "";
		#endif
	}

	public partial class BankTransactionObject_Search
	{
		#if REPEAT // built in BankTransactionObject_Search.cs
		public int? EntryID_1 { get; set; }
		public int? BankTransactionFK_1 { get; set; }
		public int? ObjectsFK_1 { get; set; }
		public int? Eid_1 { get; set; }
		public decimal? PaidAmount_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? BankTransactionFK_2 { get; set; }
		public int? ObjectsFK_2 { get; set; }
		public int? Eid_2 { get; set; }
		public decimal? PaidAmount_2 { get; set; }
		#endif

		string sysDataSP = "sp_SysDataWebGetValues";
		#if REPEAT // built in BankTransactionObject_Search.cs
		public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
		#endif

		#if REPEAT // built in BankTransactionObject_Search.cs
		public BankTransactionObject_Search() { }
		#endif
		public string Search() => "EXEC [dbo].[" + sysDataSP + "] @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @ModelName = 'BankTransactionObject'" +
			(EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
			(BankTransactionFK_1 == null ? "" : ", @BankTransactionFK_1 = " + Utils.valNull(BankTransactionFK_1.ToString(), true)) +
			(BankTransactionFK_2 == null ? "" : ", @BankTransactionFK_2 = " + Utils.valNull(BankTransactionFK_2.ToString(), true)) +
			(ObjectsFK_1 == null ? "" : ", @ObjectsFK_1 = " + Utils.valNull(ObjectsFK_1.ToString(), true)) +
			(ObjectsFK_2 == null ? "" : ", @ObjectsFK_2 = " + Utils.valNull(ObjectsFK_2.ToString(), true)) +
			(Eid_1 == null ? "" : ", @Eid_1 = " + Utils.valNull(Eid_1.ToString(), true)) +
			(Eid_2 == null ? "" : ", @Eid_2 = " + Utils.valNull(Eid_2.ToString(), true)) +
			(PaidAmount_1 == null ? "" : ", @PaidAmount_1 = " + Utils.valNull(PaidAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
			(PaidAmount_2 == null ? "" : ", @PaidAmount_2 = " + Utils.valNull(PaidAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
	}
}
