namespace ErpWeb.Services.Models {
	/************************************************************/
	/***** PLEASE DO NOT MODIFY THIS FILE - AUTO GENERATED ******/
	/************************************************************/
	using System.Linq;
	using System;
	using System.Data.SqlTypes;
	using System.Data.Entity;
	using System.Data.Entity.Core.Objects;
	using System.Data.Entity.Infrastructure;
	using System.Data.Entity.Validation;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Globalization;
	using Models = ErpWeb.Services.Models;
	using Utils = ErpWeb.Services.MyCode.Utils;
	
	using System.Data.SqlClient;
	using ErpWeb.Services.MyCode;

	public partial class GoodsReceivedNotes_Search {
		public GoodsReceivedNotes_Search() { }

		private string MyModelName = "GoodsReceivedNotes";
		public string Search() {
			// The literal "{action}" placeholder (doubled braces escape the interpolation) stays
			// in the result for the caller to fill. Each criterion is appended only when non-null,
			// so an unset filter adds no parameter at all. Pairs named _1 and _2 are sent
			// independently, so either bound may be given alone. Text criteria pass false to
			// Utils.valNull while the rest use its default.
			return $"{{action}}{SysDataSP}?sessionUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&sessionSessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				(EntryID_1 !=null ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString()) : "") + (EntryID_2 !=null ? "&EntryID_2=" + Utils.valNull(EntryID_2.ToString()) : "") +
				(InvoiceDetailsFK_1 !=null ? "&InvoiceDetailsFK_1=" + Utils.valNull(InvoiceDetailsFK_1.ToString()) : "") + (InvoiceDetailsFK_2 !=null ? "&InvoiceDetailsFK_2=" + Utils.valNull(InvoiceDetailsFK_2.ToString()) : "") +
				(Quantity_1 !=null ? "&Quantity_1=" + Utils.valNull(Quantity_1.ToString()) : "") + (Quantity_2 !=null ? "&Quantity_2=" + Utils.valNull(Quantity_2.ToString()) : "") +
				(UnitsOfMeasureFK_1 !=null ? "&UnitsOfMeasureFK_1=" + Utils.valNull(UnitsOfMeasureFK_1.ToString()) : "") + (UnitsOfMeasureFK_2 !=null ? "&UnitsOfMeasureFK_2=" + Utils.valNull(UnitsOfMeasureFK_2.ToString()) : "") +
				(DateReceived_1 !=null ? "&DateReceived_1=" + Utils.valNull(Utils.ToDateString(DateReceived_1)) : "") + (DateReceived_2 !=null ? "&DateReceived_2=" + Utils.valNull(Utils.ToDateString(DateReceived_2)) : "") +
				(ReceivedBy_1 !=null ? "&ReceivedBy_1=" + Utils.valNull(ReceivedBy_1.ToString()) : "") + (ReceivedBy_2 !=null ? "&ReceivedBy_2=" + Utils.valNull(ReceivedBy_2.ToString()) : "") +
				(IsTestedOk_1 !=null ? "&IsTestedOk_1=" + Utils.valNull(IsTestedOk_1.ToString()) : "") + (WarehouseFK_1 !=null ? "&WarehouseFK_1=" + Utils.valNull(WarehouseFK_1.ToString()) : "") +
				(WarehouseFK_2 !=null ? "&WarehouseFK_2=" + Utils.valNull(WarehouseFK_2.ToString()) : "") + (ShelfLocation_1 != null ? "&ShelfLocation_1=" + System.Uri.EscapeDataString(Utils.valNull(ShelfLocation_1, false)) : "") +
				(BatchNo_1 != null ? "&BatchNo_1=" + System.Uri.EscapeDataString(Utils.valNull(BatchNo_1, false)) : "") + (ExpiryDate_1 !=null ? "&ExpiryDate_1=" + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) : "") +
				(ExpiryDate_2 !=null ? "&ExpiryDate_2=" + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) : "") + (AssetCode_1 != null ? "&AssetCode_1=" + System.Uri.EscapeDataString(Utils.valNull(AssetCode_1, false)) : "") +
				(SerialNo_1 != null ? "&SerialNo_1=" + System.Uri.EscapeDataString(Utils.valNull(SerialNo_1, false)) : "") + (AssetTypeFK_1 !=null ? "&AssetTypeFK_1=" + Utils.valNull(AssetTypeFK_1.ToString()) : "") +
				(AssetTypeFK_2 !=null ? "&AssetTypeFK_2=" + Utils.valNull(AssetTypeFK_2.ToString()) : "") + (ExpectedLifeSpanMonths_1 !=null ? "&ExpectedLifeSpanMonths_1=" + Utils.valNull(ExpectedLifeSpanMonths_1.ToString()) : "") +
				(ExpectedLifeSpanMonths_2 !=null ? "&ExpectedLifeSpanMonths_2=" + Utils.valNull(ExpectedLifeSpanMonths_2.ToString()) : "") + (DepreciationRate_1 !=null ? "&DepreciationRate_1=" + Utils.valNull(DepreciationRate_1.ToString()) : "") +
				(DepreciationRate_2 !=null ? "&DepreciationRate_2=" + Utils.valNull(DepreciationRate_2.ToString()) : "") + (PostingChartCostFK_1 !=null ? "&PostingChartCostFK_1=" + Utils.valNull(PostingChartCostFK_1.ToString()) : "") +
				(PostingChartCostFK_2 !=null ? "&PostingChartCostFK_2=" + Utils.valNull(PostingChartCostFK_2.ToString()) : "") + (PostingChartDepnFK_1 !=null ? "&PostingChartDepnFK_1=" + Utils.valNull(PostingChartDepnFK_1.ToString()) : "") +
				(PostingChartDepnFK_2 !=null ? "&PostingChartDepnFK_2=" + Utils.valNull(PostingChartDepnFK_2.ToString()) : "") + (Notes_1 != null ? "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false)) : "");
		}
	} /////////// end of Search

	#if REPEAT // built in GroupMembers.cs
	[Table("tbGroupMembers", Schema = "dbo")]
	#endif
	public partial class GroupMembers {
		/// <summary>
		/// These cache the parent records loaded on first access.
		/// </summary>
		private UserGroup _UserGroupUserGroupFK;
		private UserData _UserDataUserDataFK;
		private static string SysDataName = "";

		/// <summary>
		/// The model name, table name and view query are fixed text. Reads go through
		/// vwGroupMembers rather than the table itself.
		/// </summary>
		#if REPEAT // built in GroupMembers.cs
		public string _ModelName => "GroupMembers";
		public string _TableName => "tbGroupMembers";
		public string _SelectSQL => "SELECT * FROM [dbo].[vwGroupMembers]";
		#endif

		/// <summary>
		/// Slashes and backslashes are swapped for "!" and "@", and the "?" markers are removed.
		/// </summary>
		#if REPEAT // built in GroupMembers.cs
		public override string ToString() { return ToStringUrlParameters().Replace("/", "!").Replace(@"\", "@").Replace("?", ""); }
		#endif

		/// <summary>
		/// Replacement order matters: "&amp;" and "=" are rewritten after the slashes, and the
		/// nested parents' "GroupMembers-" prefix is dropped last. For example
		/// "&amp;IsDeleted=False" becomes "-and-IsDeleted:False".
		/// </summary>
		#if REPEAT // built in GroupMembers.cs
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("/", "!").Replace(@"\", "@").Replace("&", "-and-").Replace("=", ":").Replace("GroupMembers-", ""); }
		#endif

		/// <summary>
		/// Each present value is closed by "?" so ToString and ToStringUrl can strip the markers
		/// afterwards. Absent values still emit the bare key, e.g. "&amp;DateLeft", so the field
		/// list is the same with and without data. An EntryID below 1 prints as "?EntryID" with no
		/// value.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
			=> "GroupMembers" + (EntryID >= 1 ? "?EntryID=" + EntryID.ToString() + "?" : "?EntryID")
			 +(UserGroupFK < 1 ? "" : !withParents ? "&UserGroupFK=" + UserGroupFK.ToString() + "?" : "&UserGroupUserGroupFK=" + UserGroupUserGroupFK.ToStringUrlParameters(withParents)+"&")
			 +(UserDataFK < 1 ? "" : !withParents ? "&UserDataFK=" + UserDataFK.ToString() + "?" : "&UserDataUserDataFK=" + UserDataUserDataFK.ToStringUrlParameters(withParents)+"&")
			 +"&DateJoined=" + DateJoined.ToString() + "?"
			 +(DateLeft == null ? "&DateLeft" : "&DateLeft=" + DateLeft.ToString() + "?")
			 +(string.IsNullOrEmpty(Notes) ? "&Notes" : "&Notes=" + Notes + "?")
			 +(CreatedBy == null ? "&CreatedBy" : "&CreatedBy=" + CreatedBy.ToString() + "?")
			 +(CreatedOn == null ? "&CreatedOn" : "&CreatedOn=" + CreatedOn.ToString() + "?")
			 +(UpdatedBy == null ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy.ToString() + "?")
			 +(UpdatedOn == null ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn.ToString() + "?")
			 +"&IsDeleted=" + IsDeleted.ToString()
			 +"&SysRowVersion=" + SysRowVersion.ToString() + "?"
			 +(string.IsNullOrEmpty(SysRef) ? "&SysRef" : "&SysRef=" + SysRef + "?")
			+"";

		/// <summary>
		/// Removes the model name and the "?" markers, which leaves only the parameter list.
		/// </summary>
		#if REPEAT // built in GroupMembers.cs
		public string ToStringUrl() { return ToStringUrlParameters().Replace("GroupMembers", "").Replace("?", ""); }
		#endif

		/******** PARENT TABLES ********/
		#if REPEAT // built in GroupMembers.cs
		[ForeignKey("UserGroupFK")] [InverseProperty("GroupMembersUserGroupFKs")] public virtual UserGroup UserGroupUserGroupFK { get { return UserGroupFK < 1 ? null : _UserGroupUserGroupFK ?? (_UserGroupUserGroupFK = DTO.UserGroup_X("SELECT * FROM tbUserGroup WHERE EntryID=" + UserGroupFK.ToString()).FirstOrDefault()); } }
		#endif
		/// <summary>
		/// Same rule as UserGroupUserGroupFK: a key below 1 gives null, and the first loaded row
		/// stays cached.
		/// </summary>
		#if REPEAT // built in GroupMembers.cs
		[ForeignKey("UserDataFK")] [InverseProperty("GroupMembersUserDataFKs")] public virtual UserData UserDataUserDataFK { get { return UserDataFK < 1 ? null : _UserDataUserDataFK ?? (_UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + UserDataFK.ToString()).FirstOrDefault()); } }
		#endif

		/// <summary>
		/// The page numbers are formatted with the invariant culture so the digits do not depend on
		/// the server's regional settings.
		/// </summary>
		#if REPEAT // built in GroupMembers.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return $"{{action}}{SysDataSP}?sessionUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&sessionSessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the key name that carries id.
		/// The current search is resent, so navigation stays inside the filtered rows.
		/// </summary>
		#if REPEAT // built in GroupMembers.cs
		public static string RowFirst(int id, string search = "") {
			return $"{{action}}{SysDataSP}?sessionUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&sessionSessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&rowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in GroupMembers.cs
		public static string RowLast(int id, string search = "") {
			return $"{{action}}{SysDataSP}?sessionUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&sessionSessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&rowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in GroupMembers.cs
		public static string RowPrevious(int id, string search = "") {
			return $"{{action}}{SysDataSP}?sessionUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&sessionSessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&rowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in GroupMembers.cs
		public static string RowNext(int id, string search = "") {
			return $"{{action}}{SysDataSP}?sessionUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}&sessionSessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				"&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&rowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	} /////////// END OF GroupMembers
}
