using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using ErpWeb.Services.MyCode;
	using static ErpWeb.Services.MyCode.Utils;

	#region Model
	#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
	[Table(@"tbAllatiaSignatoryPhone", Schema = @"dbo")]
	#endif
	public partial class AllatiaSignatoryPhone
	{
		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public string _ModelName { get { return @"AllatiaSignatoryPhone"; } }
		public string _TableName { get { return @"tbAllatiaSignatoryPhone"; } }
		#endif
		public string _SelectSQL
		{
			get
			{
				return @"	SELECT   tbAllatiaSignatoryPhone.intRecID [Id]
                ,tbAllatiaSignatoryPhone.intAllatiaAccountSignatoryFK [AllatiaAccountSignatoryFK]
                ,tbAllatiaSignatoryPhone.strSignatoryPhone [SignatoryPhone]
                ,tbAllatiaSignatoryPhone.intCreatedBy [CreatedBy]
                ,tbAllatiaSignatoryPhone.dtmCreatedOn [CreatedOn]
                ,tbAllatiaSignatoryPhone.intUpdatedBy [UpdatedBy]
                ,tbAllatiaSignatoryPhone.dtmUpdatedOn [UpdatedOn]
                ,tbAllatiaSignatoryPhone.bitDeleted [IsDeleted]
                ,tbAllatiaSignatoryPhone.timeStamp [SysRowVersion]
                ,tbAllatiaSignatoryPhone.uiRef [SysRef]  
                FROM tbAllatiaSignatoryPhone
                WHERE tbAllatiaSignatoryPhone.intRecID IS NOT NULL";
			}
		}

		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("[EntryID]&", "").Replace("EntryID=-1&", "").Replace("&", "");
		}
		#endif

		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("[EntryID]&", "").Replace("EntryID=-1&", "").Replace("Id@=", "id:").Replace("&", ",").Replace(",", "");
		}
		#endif

		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "&"
				   + (this.EntryID >= 1 ? "EntryID=" + this.EntryID.ToString() + "&" : "[EntryID]&")
				   + (this.Id < 1 ? "" : "Id=" + this.Id.ToString() + "&")
				   + (this.AllatiaAccountSignatoryId < 1 ? "" : "AllatiaAccountSignatoryId=" + this.AllatiaAccountSignatoryId.ToString() + "&")
				   + (this.AllatiaAccountSignatoryFK < 1 ? "" : withParents ? "AllatiaAccountSignatoryFK[" + this.AllatiaAccountSignatoryAllatiaAccountSignatoryFK.ToStringUrlParameters(withParents) + "]&" : "AllatiaAccountSignatoryFK=" + this.AllatiaAccountSignatoryFK.ToString() + "&")
				   + (!this.SignatoryPhone.HasValue ? "" : "SignatoryPhone=" + this.SignatoryPhone.ToString() + "&")
				   + (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
				   + (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
				   + (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
				   + (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
				   + "IsDeleted=" + this.IsDeleted.ToString() + "&"
				   + "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
				   + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
				   + "";
		}
		#endif

		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("&", "").Replace("&", "");
		}
		#endif

		/// <summary>
		/// Specifies the **Owning object on the other end**, so where to "navigate by"
		/// </summary>
		[ForeignKey(@"AllatiaAccountSignatoryFK")]
		[InverseProperty(@"AllatiaSignatoryPhoneAllatiaAccountSignatoryFKs")]
		public virtual AllatiaAccountSignatory AllatiaAccountSignatoryAllatiaAccountSignatoryFK
		{
			get
			{
				return this.AllatiaAccountSignatoryFK < 1 ? null : this._allatiaAccountSignatory ?? (_allatiaAccountSignatory = DTO.AllatiaAccountSignatory_X(@"AllatiaAccountSignatory.intRecID In (" + this.AllatiaAccountSignatoryFK.ToString()).FirstOrDefault());
			}
		}

		AllatiaAccountSignatory _allatiaAccountSignatory;

		static string _sysDataSP = @"AllatiaSignatoryPhone_X";
		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public static string SysDataSP
		{
			set { _sysDataSP = value; }
			private get { return _sysDataSP; }
		}
		#endif

		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + ";11 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in AllatiaSignatoryPhone.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ";12 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ";13 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ";14 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ";15 @EntryID=" + GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "1")) + ",@SearchText=" + valNull(search) + ",@Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif
	}
	#endregion Model

	#region Models__Search
	/// <summary>
	/// Represents an entity-filter
	/// </summary>
	public partial class AllatiaSignatoryPhone_Search
	{
		string _sysDataSP = @"AllatiaSignatoryPhone_X";
		#if REPEAT // built in AllatiaSignatoryPhone_Search.cs
		public string SysDataSP
		{
			set { _sysDataSP = value; }
			private get { return _sysDataSP; }
		}
		#endif

		public string Search()
		{
			return @"EXEC " + SysDataSP + @";11 @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				   + ((EntryID_1 == null)
						  ? ""
						  : @",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null)
																												? ""
																												: @",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + ((Id_1 == null)
																																													  ? ""
																																													  : @",@Id_1=" + Utils.valNull(Id_1.ToString(), true)) + ((Id_2 == null)
																																																											  ? ""
																																																											  : @",@Id_2=" + Utils.valNull(Id_2.ToString(), true)) + ((AllatiaAccountSignatoryId_1 == null)
																																																																																		   ? ""
																																																																																		   : @",@AllatiaAccountSignatoryId_1=" + Utils.valNull(AllatiaAccountSignatoryId_1.ToString(), true)) + ((AllatiaAccountSignatoryId_2 == null)
																																																																																																															? ""
																																																																																																															: @",@AllatiaAccountSignatoryId_2=" + Utils.valNull(AllatiaAccountSignatoryId_2.ToString(), true)) + ((AllatiaAccountSignatoryFK_1 == null)
																																																																																																																																																		 ? ""
																																																																																																																																																		 : @",@AllatiaAccountSignatoryFK_1=" + Utils.valNull(AllatiaAccountSignatoryFK_1.ToString(), true)) + ((AllatiaAccountSignatoryFK_2 == null)
																																																																																																																																																																															  ? ""
																																																																																																																																																																															  : @",@AllatiaAccountSignatoryFK_2=" + Utils.valNull(AllatiaAccountSignatoryFK_2.ToString(), true)) + ((SignatoryPhone_1 == null)
																																																																																																																																																																																																				   ? ""
																																																																																																																																																																																																				   : @",@SignatoryPhone_1=" + Utils.valNull(SignatoryPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((SignatoryPhone_2 == null)
																																																																																																																																																																																																																													? ""
																																																																																																																																																																																																																													: @",@SignatoryPhone_2=" + Utils.valNull(SignatoryPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "";
		}
	}
	#endregion
}
