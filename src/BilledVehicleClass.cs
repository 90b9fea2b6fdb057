/*
 * Describes a billed vehicle class row in dbo.tbBilledVehicleClass and turns it into text in three
 * forms: URL parameters, a quoted key/value string and a run-together string. It also builds the
 * SQL that loads related vehicles, vehicle items and bill headers by this row's EntryID. Static
 * methods build EXEC calls for paging and row navigation. Every one of those calls uses the shared
 * static SysDataSP prefix, the session user, the session ID and a search value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbBilledVehicleClass", Schema = "dbo")]
	public class BilledVehicleClass
	{

		/// <summary>
		/// Shared by every instance. Setting it redirects ALL and all the Row* calls for every
		/// caller, because each of them appends its own suffix such as "_all" or "_rowNext" to it.
		/// </summary>
		private static string _SysDataSP = "xBilledVehicleClass";
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		/// <summary>
		/// Identity key, so the database assigns EntryID on insert; ToStringUrlParameters leaves it
		/// out while it is still below 1.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID { get; set; }

		[Display(Name = "Billed Vehicle Class Name")]
		[Required]
		[MaxLength(150)]
		public string BilledVehicleClassName { get; set; }

		[Display(Name = "Vehicle Class Rate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? VehicleClassRate { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public System.Int64 SysRowVersion { get; set; }

		public string _ModelName => "BilledVehicleClass";
		public string _TableName => "tbBilledVehicleClass";
		/// <summary>
		/// Built from _TableName, so both always name the same table.
		/// </summary>
		public string _SelectSQL => "SELECT * FROM " + _TableName;

		public override string ToString()
		{
			// Turns the URL form into quoted pairs with the "?" dropped, e.g.
			// "?&EntryID=5&IsDeleted=False&SysRowVersion=0" becomes
			// EntryID":"5","IsDeleted":"False","SysRowVersion":"0 with a leading "," before it.
			return ToStringUrlParameters().Replace(@"=", "\":\"").Replace(@"&", "\",\"").Replace(@"?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Same as ToString, except the "?" becomes a quote, so the result starts with
			// "","EntryID":"...
			return ToStringUrlParameters(withParents).Replace(@"=", "\":\"").Replace(@"&", "\",\"").Replace(@"?", "\"")
				.Replace("true", "true").Replace("false", "false");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each pair starts with "&", so the text always begins "?&". EntryID is skipped below
			// 1, the name when it is null or empty, and the nullable fields when they have no
			// value. IsDeleted and SysRowVersion are always written, with bool printed as True or
			// False.
			return "?" +
				(EntryID < 1 ? "" : ("&" + nameof(EntryID) + "=" + EntryID + "")) +
				(string.IsNullOrEmpty(BilledVehicleClassName) ? "" : "&" + nameof(BilledVehicleClassName) + "=" + BilledVehicleClassName + "") +
				(!VehicleClassRate.HasValue ? "" : "&" + nameof(VehicleClassRate) + "=" + VehicleClassRate + "") +
				(!CreatedBy.HasValue ? "" : "&" + nameof(CreatedBy) + "=" + CreatedBy + "") +
				(!CreatedOn.HasValue ? "" : "&" + nameof(CreatedOn) + "=" + CreatedOn + "") +
				(!UpdatedBy.HasValue ? "" : "&" + nameof(UpdatedBy) + "=" + UpdatedBy + "") +
				(!UpdatedOn.HasValue ? "" : "&" + nameof(UpdatedOn) + "=" + UpdatedOn + "") +
				"&" + nameof(IsDeleted) + "=" + IsDeleted + "" +
				"&" + nameof(SysRowVersion) + "=" + SysRowVersion + ""
				;
		}

		public string ToStringUrl()
		{
			// Removes every "?" and "&", so pairs join with no separator, e.g.
			// EntryID=5IsDeleted=False.
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		public async virtual System.Threading.Tasks.Task<ICollection<BilledVehicle>> BilledVehicleBilledVehicleClassFKs(string sqlFilter = "")
		{
			// sqlFilter is appended right after the EntryID with no space or connector, so it must
			// supply its own, e.g. " AND IsDeleted=0". The finished query string goes to
			// DTO.BilledVehicle_X.
			return DTO.BilledVehicle_X("SELECT * FROM tbBilledVehicle WHERE BilledVehicleClassFK=" + this.EntryID + sqlFilter);
		}

		public async virtual System.Threading.Tasks.Task<ICollection<BilledVehicleItem>> BilledVehicleItemBilledVehicleClassFKs(string sqlFilter = "")
		{
			// Same pattern as the vehicle lookup, on tbBilledVehicleItem, with the query handed to
			// DTO.BilledVehicleItem_X.
			return DTO.BilledVehicleItem_X("SELECT * FROM tbBilledVehicleItem WHERE BilledVehicleClassFK=" + this.EntryID + sqlFilter);
		}

		public async virtual System.Threading.Tasks.Task<ICollection<BillHeader>> BillHeaderBilledVehicleClassFKs(string sqlFilter = "")
		{
			// Same pattern again, on tbBillHeader, with the query handed to DTO.BillHeader_X.
			return DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE BilledVehicleClassFK=" + this.EntryID + sqlFilter);

		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Arguments go in this order: session user, session ID quoted, search, page number and
			// page size. With the defaults the call ends in "1, 25". The numbers use invariant
			// culture so no locale separators appear.
			return "EXEC " + SysDataSP + "_all " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// Same first three arguments as ALL, followed by the current row id in place of the
			// paging values.
			return "EXEC " + SysDataSP + "_rowFirst " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "_rowLast " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "_rowPrevious " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "_rowNext " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// These three carry no display or validation attributes and are left out of
		/// ToStringUrlParameters and every string built from it.
		/// </summary>
		public int BilledVehicleClassID { get; set; }
		public string BilledVehicleClassVerbose { get; set; }
		public string BilledVehicleClass_ { get; set; }
	}
}
