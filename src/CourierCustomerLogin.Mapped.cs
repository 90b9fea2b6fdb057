using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Database table: tbCourierCustomerLogin
	/// </summary>
	[Table("tbCourierCustomerLogin", Schema = "dbo")]
	public partial class CourierCustomerLogin
	{
		public CourierCustomerLogin()
		{
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[DisplayAttribute(Name = "Id")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int  EntryID { get; set; }

		[RequiredAttribute]
		[ForeignKey("CourierCustomerCourierCustomerFK")]
		[DisplayAttribute(Name = "Courier Customer")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int  CourierCustomerFK { get; set; }
		CourierCustomer _CourierCustomerCourierCustomerFK;
		#if REPEAT // built in CourierCustomerLogin.cs
		[ForeignKey("CourierCustomerFK")]
		[InverseProperty("CourierCustomerLoginCourierCustomerFKs")]
		public virtual CourierCustomer  CourierCustomerCourierCustomerFK
		{
			get
			{
				return (CourierCustomerFK < 1 ? null : _CourierCustomerCourierCustomerFK ?? (_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("SELECT * FROM tbCourierCustomer WHERE tbCourierCustomer.EntryID=" + CourierCustomerFK.ToString()).FirstOrDefault()));
			}
		}
		#endif

		[DataType(DataType.Password)]
		[RequiredAttribute]
		[DisplayAttribute(Name = "Password")]
		[MaxLength(150)]
		public System.String  Password { get; set; }

		[DisplayAttribute(Name = "Created By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int>  CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[DisplayAttribute(Name = "Created On")]
		public System.Nullable<DateTime>  CreatedOn { get; set; }

		[DisplayAttribute(Name = "Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int>  UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[DisplayAttribute(Name = "Updated On")]
		public System.Nullable<DateTime>  UpdatedOn { get; set; }

		[RequiredAttribute]
		[DisplayAttribute(Name = "Deleted?")]
		public System.Boolean  IsDeleted { get; set; }

		[HiddenInput]
		[DisplayAttribute(Name = "Sys Row Version")]
		public long  SysRowVersion { get; set; }

		[MaxLength(150)]
		[DisplayAttribute(Name = "Sys Ref")]
		public System.String  SysRef { get; set; }
		public string _ModelName {
			get
			{
				return "CourierCustomerLogin";
			}

		}
		public string _TableName {
			get
			{
				return "tbCourierCustomerLogin";
			}

		}
		public string _SelectSQL {
			get
			{
				return Resources.SQL_File._3.SQL_File1.SQL_File7;
			}
		}
		/// <summary>
		/// To create a string representation of the model URL parameters. Required for grids and JSON
		/// </summary>
		#if REPEAT // built in CourierCustomerLogin.cs
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("'null'", "null").Replace("'undefined'", "undefined").Replace(",", "");
		}
		#endif
		/// <summary>
		/// To create a string representation of the model JSON. Required for multiple EDIT using grids
		/// </summary>
		#if REPEAT // built in CourierCustomerLogin.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("'undefined'", "undefined").Replace(":", "/dot/").Replace("~", "/tilde/").Replace("enter here", "` ` `enter here` ` `");
		}
		#endif
		/// <summary>
		/// To create a string representation of the model parameters. parents=true will include parents including foreign key ids
		/// but without their foreign key ids, because we can get that from [this] itself
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
				+ "," + (EntryID < 1 ? "" : "'EntryID':" + EntryID.ToString() + ",")
	+ "" + (CourierCustomerFK < 1 ? "" : (withParents ? "'CourierCustomerCourierCustomerFK':{" + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + "}," : "'CourierCustomerFK':" + CourierCustomerFK.ToString() +  ","))
	+ "" + (string.IsNullOrEmpty(Password) ? "'Password':null,"  : "'Password':'******'," )
	+ "" + (!CreatedBy.HasValue ? "'CreatedBy':null,"  : "'CreatedBy':'" + CreatedBy.ToString() + "'," )
	+ "" + (!CreatedOn.HasValue ? "'CreatedOn':null,"  : "'CreatedOn':'" + CreatedOn.ToString() + "'," )
	+ "" + (!UpdatedBy.HasValue ? "'UpdatedBy':null,"  : "'UpdatedBy':'" + UpdatedBy.ToString() + "'," )
	+ "" + (!UpdatedOn.HasValue ? "'UpdatedOn':null,"  : "'UpdatedOn':'" + UpdatedOn.ToString() + "'," )
	+ "'IsDeleted':" + IsDeleted.ToString()
		+ ",'SysRowVersion':" + SysRowVersion.ToString()
	+ "," + (string.IsNullOrEmpty(SysRef) ? "'SysRef':null,"  : "'SysRef':'" + SysRef + "'," )
	+ ""
	+ ",";
		}
		#if REPEAT // built in CourierCustomerLogin.cs
		public System.String  ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(",", "").Replace("'", "");
		}
		#endif
		public static string SysDataSP {
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}
		static string _SysDataSP =  "ers_spCourierCustomerLogin_X" ;
		/// <summary>
		/// Will generate the read all stored procedure code instead of the raw SQL
		/// </summary>
		#if REPEAT // built in CourierCustomerLogin.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec [" + SysDataSP + "] "
				+ "@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				+ "@search=" + Utils.valNull(search) + ","
				+ "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
				+ "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
		/// <summary>
		/// Will generate the read one stored procedure code instead of the raw SQL
		/// </summary>
		#if REPEAT // built in CourierCustomerLogin.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec [" + SysDataSP + "] "
				+ "@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				+ "@search=" + Utils.valNull(search) + ","
				+ "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		#endif
		/// <summary>
		/// Will generate the read one stored procedure code instead of the raw SQL
		/// </summary>
		#if REPEAT // built in CourierCustomerLogin.cs
		public static string RowLast(int id, string search = "")
		{
			return "exec [" + SysDataSP + "] "
				+ "@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				+ "@search=" + Utils.valNull(search) + ","
				+ "@idLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		#endif
		/// <summary>
		/// Will generate the read one stored procedure code instead of the raw SQL
		/// </summary>
		#if REPEAT // built in CourierCustomerLogin.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "exec [" + SysDataSP + "] "
				+ "@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				+ "@search=" + Utils.valNull(search) + ","
				+ "@idPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		#endif
		/// <summary>
		/// Will generate the read one stored procedure code instead of the raw SQL
		/// </summary>
		#if REPEAT // built in CourierCustomerLogin.cs
		public static string RowNext(int id, string search = "")
		{
			return "exec [" + SysDataSP + "] "
				+ "@SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ","
				+ "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
				+ "@search=" + Utils.valNull(search) + ","
				+ "@idNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		#endif
	}
}
