/*
 * Maps one row of the attachment type table and renders it as text or SQL command strings.
 * ToStringUrlParameters builds an ampersand-separated key=value string wrapped in AMP markers, and
 * ToString, ToStringJson and ToStringUrl each rewrite that one string with chained Replace calls.
 * ShipmentItemsAttachmentAttachmentTypes loads the attachments whose AttachmentType equals this
 * row's EntryID. The static ALL and Row* methods only build EXEC text for the procedure named by
 * the static SysDataSP, read at call time, and put the session user and session ID first.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{

    [Table("tbShipmentItemsAttachmentType", Schema = "dbo")]
	public class ShipmentItemsAttachmentType
	{
   static string _auditLogName = "ShipmentItemsAttachmentType";

	public string _ModelName {
	get { return "ShipmentItemsAttachmentType"; } 
	}

	public string _TableName {
	get { return "[tbShipmentItemsAttachmentType]"; }
	}

	/// <summary>
	/// Reads go through this view rather than _TableName; both names carry square brackets so they
	/// can be placed into SQL text as identifiers.
	/// </summary>
	public string _SelectSQL	{
	get { return "[_view_ShipmentItemsAttachmentType]"; }
	}





	/// <summary>
	/// A value below 1 counts as unsaved, and ToStringUrlParameters then leaves the pair out. The
	/// same number filters ShipmentItemsAttachmentAttachmentTypes.
	/// </summary>
	public int		EntryID	{ get; set; }




	public string		ShipmentItemsAttachmentTypeName	{ get; set; }



	public bool		IsRequired	{ get; set; }




	/// <summary>
	/// Null audit values are written as the quoted marker 'null', which ToStringJson later turns
	/// into a bare null.
	/// </summary>
	public int	?	CreatedBy	{ get; set; }



	public DateTime	?	CreatedOn	{ get; set; }



	public int	?	UpdatedBy	{ get; set; }



	public DateTime	?	UpdatedOn	{ get; set; }




	public bool		IsDeleted	{ get; set; }




	/// <summary>
	/// Always written, as the last pair and with no trailing ampersand.
	/// </summary>
	public Int64		SysRowVersion	{ get; set; }





	/// <summary>
	/// Rewrites the parameter string, putting MyCode.Consts.Eq in place of " = " and AMP in place
	/// of Constants.NEWLINE, and then deletes every ampersand, so the pairs run together.
	/// </summary>
	public override string ToString()
	{
			return this.ToStringUrlParameters().Replace(" = ", MyCode.Consts.Eq).Replace(Constants.NEWLINE, AMP).Replace("&", "");
	}






	/// <summary>
	/// withParents is passed through, but this class has no parent links, so it does not change the
	/// output here.
	/// </summary>
	public string ToStringJson(bool withParents = true)
	{
			return this.ToStringUrlParameters(withParents).Replace(" = ", MyCode.Consts.Eq).Replace(Constants.NEWLINE, AMP)
				.Replace("'true'", "1").Replace("'false'", "0").Replace("'null'", "null");
	}

	


	/// <summary>
	/// Fields are emitted in declaration order. For example, with EntryID 0 the EntryID pair is
	/// dropped, a null CreatedBy gives "CreatedBy='null'&amp;", and IsRequired true gives
	/// "IsRequired=True&amp;", because bool.ToString capitalises.
	/// </summary>
	public string ToStringUrlParameters(bool withParents = false)
	{
		return AMP
			+ (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")
            + (String.IsNullOrEmpty(this.ShipmentItemsAttachmentTypeName) ? "ShipmentItemsAttachmentTypeName='null'&" : "ShipmentItemsAttachmentTypeName='" + this.ShipmentItemsAttachmentTypeName + "&")
			 + "IsRequired=" + this.IsRequired.ToString() + "&"
			 + (this.CreatedBy == null ? "CreatedBy='null'&" : "CreatedBy=" + this.CreatedBy + "&")
			 + (this.CreatedOn == null ? "CreatedOn='null'&" : "CreatedOn=" + this.CreatedOn + "&")
			 + (this.UpdatedBy == null ? "UpdatedBy='null'&" : "UpdatedBy=" + this.UpdatedBy + "&")
			 + (this.UpdatedOn == null ? "UpdatedOn='null'&" : "UpdatedOn=" + this.UpdatedOn + "&")
			 + "IsDeleted=" + this.IsDeleted.ToString() + "&"
			 + "SysRowVersion=" + this.SysRowVersion.ToString()
			 + AMP;
	}


	/// <summary>
	/// Removes the AMP markers, " = " and every ampersand, leaving the bare pairs joined end to
	/// end.
	/// </summary>
	public string ToStringUrl()
	{
			return this.ToStringUrlParameters().Replace(AMP, "").Replace(" = ", "").Replace("&", "");
	}



	/// <summary>
	/// Task.Run moves the synchronous DTO query onto the thread pool. sqlFilter is appended
	/// straight after the EntryID number, so it has to begin with its own separator, such as " AND
	/// ...".
	/// </summary>
	public virtual async Task<ICollection<ShipmentItemsAttachment>> ShipmentItemsAttachmentAttachmentTypes(string sqlFilter = "")
	{
		return await Task.Run(() => DTO.ShipmentItemsAttachment_X("SELECT * FROM tbShipmentItemsAttachment WHERE AttachmentType=" + EntryID + sqlFilter));
	}








    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "EXEC " + SysDataSP + " @UserFK='" + GetSessionValue(Sessions.UserEntryID) + "',@SessionID='" + GetSessionValue(Sessions.SessionID) +
            "',@Search = " + valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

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
