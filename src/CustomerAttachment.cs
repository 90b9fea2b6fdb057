using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
   #if REPEAT // built in CustomerAttachment.Mapped.cs
   [Table("tbCustomerAttachment", Schema = "dbo")]
   #endif
public partial class CustomerAttachment 
   { 
#if REPEAT // built in CustomerAttachment.Mapped.cs
public string _ModelName => "CustomerAttachment"; 
public string _TableName => "tbCustomerAttachment"; 
public string _SelectSQL => "SELECT * FROM dbo.tbCustomerAttachment";
#endif

#if REPEAT // built in CustomerAttachment.Mapped.cs
public int EntryID { get; set; }
public int CustomerFK { get; set; }
public string Filename { get; set; }
public int? FileSize { get; set; }
public string MimeType { get; set; }
public string Notes { get; set; }
public int? AttachmentType { get; set; }
public int? CreatedBy { get; set; }
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
public DateTime? UpdatedOn { get; set; }
public bool IsDeleted { get; set; }
public long SysRowVersion { get; set; }
public string SysRef { get; set; }
#endif


#if REPEAT // built in CustomerAttachment.Mapped.cs
public override string ToString()
{ 
	return ToStringUrlParameters().Replace("\r\n","<br>").Replace("\r","<br>").Replace("&","");
} 
#endif

#if REPEAT // built in CustomerAttachment.Mapped.cs
public string ToStringJson(bool withParents = true)
{ 
	return ToStringUrlParameters(withParents).Replace("\r\n","<br>").Replace("\r","<br>")
		.Replace("\\","&#92;").Replace("\"","&#8220;").Replace("'","&#8217;");
} 
#endif


#if REPEAT // built in CustomerAttachment.Mapped.cs
public string ToStringUrlParameters(bool withParents = false)
{ 
	string parameters = ""
		+ (EntryID >= 1 ?  "&EntryID=" + EntryID + "" : "")
		+ (CustomerFK < 1 ? "" : (withParents ? "&CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : "&CustomerFK=" + CustomerFK + ""))
		+ (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "")
		+ (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "")
		+ (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "") 
		+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
		+ (!AttachmentType.HasValue ? "" : (withParents ? "&CustomerAttachmentTypeAttachmentType=" + CustomerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType + ""))
		+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "")
		+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "")
		+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "")
		+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "")
		+ "&IsDeleted=" + IsDeleted
		+ "&SysRowVersion=" + SysRowVersion + ""
		+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") + "";
	return parameters;
} 
#endif

#if REPEAT // built in CustomerAttachment.Mapped.cs
public string ToStringUrl()
{ 
	return ToStringUrlParameters().Replace("&","");
} 
#endif


[ForeignKey("CustomerFK")]
[InverseProperty("CustomerAttachmentCustomerFKs")]
public virtual Customer CustomerCustomerFK
{ 
	get 
	{ 
			return CustomerFK < 1 ? null : _customercustomerfk ?? (_customercustomerfk = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK).FirstOrDefault()); 
	}
} private Customer _customercustomerfk = null;  
[ForeignKey("AttachmentType")]
[InverseProperty("CustomerAttachmentAttachmentTypes")]
public virtual CustomerAttachmentType CustomerAttachmentTypeAttachmentType
{ 
	get 
	{ 
			return AttachmentType == null ? null : _customerattachmenttypeattachmenttype ?? (_customerattachmenttypeattachmenttype = DTO.CustomerAttachmentType_X("SELECT * FROM tbCustomerAttachmentType WHERE EntryID = " + this.AttachmentType).FirstOrDefault()); 
	}
} private CustomerAttachmentType _customerattachmenttypeattachmenttype = null;  


/// <summary> 
///<br /> <br /> Returns the query for all records according to search and pagination parameters.
///<br /> <br />Input Parameters:
///<br /> search -> search word that includes all fields
///<br /> pageNo -> 1..n
///<br /> pageSize -> 1..n
///<br /><i>returns the SQL query text</i>
/// </summary> 
#if REPEAT // built in CustomerAttachment.Mapped.cs
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
 	+ ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endif



/// <summary> 
///<br /> <br /> Returns the query for the first record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
#if REPEAT // built in CustomerAttachment.Mapped.cs
public static string RowFirst(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endif


/// <summary> 
///<br /> <br /> Returns the query for the last record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
#if REPEAT // built in CustomerAttachment.Mapped.cs
public static string RowLast(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endif


/// <summary> 
///<br /> <br /> Returns the query for the previous record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
#if REPEAT // built in CustomerAttachment.Mapped.cs
public static string RowPrevious(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", <" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endif



/// <summary> 
///<br /> <br /> Returns the query for the next record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
#if REPEAT // built in CustomerAttachment.Mapped.cs
public static string RowNext(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", >" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
#endif
}
 
//--------------- SEARCH OBJECT --------------------------------------------- 
public partial class CustomerAttachment_Search
   { 
#if REPEAT // built in CustomerAttachment_Search.cs
public int? EntryID_1 { get; set; }
public int? CustomerFK_1 { get; set; }
public string Filename_1 { get; set; }
public int? FileSize_1 { get; set; }
public string MimeType_1 { get; set; }
public string Notes_1 { get; set; }
public int? AttachmentType_1 { get; set; }
public int? EntryID_2 { get; set; }
public int? CustomerFK_2 { get; set; }
public string Filename_2 { get; set; }
public int? FileSize_2 { get; set; }
public string MimeType_2 { get; set; }
public string Notes_2 { get; set; }
public int? AttachmentType_2 { get; set; }
#endif

#if REPEAT // built in CustomerAttachment_Search.cs
public CustomerAttachment_Search(){}	
public string Search()
{ 
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
	+ (!EntryID_1.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) )
	+ (!EntryID_2.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) )
	+ (!CustomerFK_1.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true) )
	+ (!CustomerFK_2.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true) )
	+ (Filename_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false) )
	+ (!FileSize_1.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) )
	+ (!FileSize_2.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) )
	+ (MimeType_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false) )
	+ (Notes_1 == null ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) )
	+ (!AttachmentType_1.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) )
	+ (!AttachmentType_2.HasValue ? "" : ", " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) ); 
}
#endif

} 
//+++++++++++++++ CUSTOMERATTACHMENTTYPE +++++ PARENT TABLE IS +++++ CustomerAttachmentType --------------------------------
[Table("tbCustomerAttachmentType", Schema = "dbo")]
public partial class CustomerAttachmentType 
   { 
public string _ModelName => "CustomerAttachmentType"; 
public string _TableName => "tbCustomerAttachmentType"; 
public string _SelectSQL => "SELECT * FROM dbo.tbCustomerAttachmentType";

public int EntryID { get; set; }
public string CustomerAttachmentTypeName { get; set; }
public bool IsRequired { get; set; }
public int? CreatedBy { get; set; }
public DateTime? CreatedOn { get; set; }
public int? UpdatedBy { get; set; }
public DateTime? UpdatedOn { get; set; }
public bool IsDeleted { get; set; }
public long SysRowVersion { get; set; }

public virtual async Task<ICollection<CustomerAttachment>> CustomerAttachmentAttachmentTypes(string sqlFilter = "") 
{ 
	return await DTO.CustomerAttachment("SELECT * FROM dbo.sfnCustomerAttachmentX() where AttachmentType = " + EntryID + ""	+ (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
}


public override string ToString()
{ 
	return ToStringUrlParameters().Replace("\r\n","<br>").Replace("\r","<br>").Replace("&","");
} 

public string ToStringJson(bool withParents = true)
{ 
	return ToStringUrlParameters(withParents).Replace("\r\n","<br>").Replace("\r","<br>")
		.Replace("\\","&#92;").Replace("\"","&#8220;").Replace("'","&#8217;");
} 


public string ToStringUrlParameters(bool withParents = false)
{ 
	string parameters = ""
		+ (EntryID >= 1 ?  "&EntryID=" + EntryID + "" : "")
		+ (string.IsNullOrEmpty(CustomerAttachmentTypeName) ? "" : "&CustomerAttachmentTypeName=" + CustomerAttachmentTypeName + "")
		+ "&IsRequired=" + IsRequired + "" 
		+ (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "")
		+ (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "")
		+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "")
		+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "")
		+ "&IsDeleted=" + IsDeleted
		+ "&SysRowVersion=" + SysRowVersion
		+ "&";
	return parameters;
} 

public string ToStringUrl()
{ 
	return ToStringUrlParameters().Replace("&","");
} 

/// <summary> 
///<br /> <br /> Returns the query for all records according to search and pagination parameters.
///<br /> <br />Input Parameters:
///<br /> search -> search word that includes all fields
///<br /> pageNo -> 1..n
///<br /> pageSize -> 1..n
///<br /><i>returns the SQL query text</i>
/// </summary> 
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
 	+ ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}


/// <summary> 
///<br /> <br /> Returns the query for the first record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
public static string RowFirst(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}


/// <summary> 
///<br /> <br /> Returns the query for the last record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
public static string RowLast(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}


/// <summary> 
///<br /> <br /> Returns the query for the previous record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
public static string RowPrevious(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", <" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}



/// <summary> 
///<br /> <br /> Returns the query for the next record according to search parameters.
///<br /> <br />Input Parameters:
///<br /> id -> current record id
///<br /> search -> search word that includes all fields
///<br /><i>returns the SQL query text</i>
/// </summary> 
public static string RowNext(int id, string search = "")
{
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
 	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search )
 	+ ", >" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}
	public static string SysDataSP { get; set; }
}
 
//--------------- SEARCH OBJECT --------------------------------------------- 
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class CustomerAttachmentType_Search
   { 
public int? EntryID_1 { get; set; }
public string CustomerAttachmentTypeName_1 { get; set; }
public bool? IsRequired_1 { get; set; }
public int? EntryID_2 { get; set; }
public string CustomerAttachmentTypeName_2 { get; set; }
public bool? IsRequired_2 { get; set; }

public CustomerAttachmentType_Search(){}	
public string Search()
{ 
	return "select * from " + SysDataSP + "_SelectAllX(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)
	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(CustomerAttachmentTypeName_1, false)
	+ ", " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1?.ToString(), true) + ")"; 
}

	public string SysDataSP { get; set; }
} 
}
