/*
 * Creates, updates and deletes InsuranceCompanyAttachmentType rows and offers read overloads for
 * InsuranceCompanyAttachment, all as part of the CRUD partial class. Writes await
 * ValidateBeforePost first. Update and Destroy then load the stored row with GetRecord before
 * building condition and assignment text with Utils.valNull and passing it, with TableName, to
 * Utils.I, Utils.K or Utils.M. Reads concatenate the model's ALL or GET_BY_ID text with arguments
 * and map the reader through DTO.InsuranceCompanyAttachment. Unlike the attachment edit path,
 * Update here compares no SysRowVersion and applies no ownership check.
 */
namespace ErpWeb.Services.Models
{
	using System;
	using System.Web.Mvc;
	using System.Web.Routing;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Linq;
	using Newtonsoft.Json;
	using System.Net.Http;
	using ErpWeb.Services.MyCode;
	using System.Threading.Tasks;

	public partial class CRUD
	{
		/// <summary>
		/// This private const belongs to the whole CRUD partial class, so the name TableName is
		/// shared by every CRUD file. Here it is used by Create, Update and Destroy.
		/// </summary>
		private const string TableName = "InsuranceCompanyAttachmentType";

		/// <summary>
		/// Each property appends to Fields (column names), ParameterValues (values) and Parameters
		/// ("column=value" pairs). The first separator of each is dropped with Substring(2) at the
		/// end.
		/// </summary>
		public static async Task<List<InsuranceCompanyAttachmentType>> Create(InsuranceCompanyAttachmentType objInsuranceCompanyAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(objInsuranceCompanyAttachmentType, Utils.CrudAction.Create);

			string Parameters = "";
			string Fields = "";
			string ParameterValues = "";
			string FieldValue = "";
			string Conditions = "";

			// The type name is the only property added to Conditions, so it alone makes up the
			// last argument passed to Utils.I.
			FieldValue = Utils.valNull(objInsuranceCompanyAttachmentType.DrivingLicenseAppnAttachmentTypeName); Conditions += " AND DrivingLicenseAppnAttachmentTypeName=" + (FieldValue); Fields += ", DrivingLicenseAppnAttachmentTypeName"; ParameterValues += ", " + (FieldValue); Parameters += ", DrivingLicenseAppnAttachmentTypeName=" + (FieldValue);
			FieldValue = Utils.valNull(objInsuranceCompanyAttachmentType.IsRequired.ToString(), true); Fields += ", IsRequired"; ParameterValues += ", " + (FieldValue); Parameters += ", IsRequired=" + (FieldValue);
			FieldValue = Utils.valNull(objInsuranceCompanyAttachmentType.CreatedBy.ToString(), true); Fields += ", CreatedBy"; ParameterValues += ", " + (FieldValue); Parameters += ", CreatedBy=" + (FieldValue);
			FieldValue = Utils.valNull(Utils.ToDateString(objInsuranceCompanyAttachmentType.CreatedOn)); Fields += ", CreatedOn"; ParameterValues += ", " + (FieldValue); Parameters += ", CreatedOn=" + (FieldValue);
			// UpdatedBy, UpdatedOn and IsDeleted are fixed literals that bypass valNull, so a new
			// row starts with no updater and not deleted.
			FieldValue = "NULL"; Fields += ", UpdatedBy"; ParameterValues += ", " + (FieldValue); Parameters += ", UpdatedBy=" + (FieldValue);
			FieldValue = "NULL"; Fields += ", UpdatedOn"; ParameterValues += ", " + (FieldValue); Parameters += ", UpdatedOn=" + (FieldValue);
			FieldValue = "'0'"; Fields += ", IsDeleted"; ParameterValues += ", " + (FieldValue); Parameters += ", IsDeleted=" + (FieldValue);

			SqlDataReader dr = await Utils.I(TableName, Fields.Substring(2), ParameterValues.Substring(2), Parameters.Substring(2), Conditions.Substring(5).Replace("EntryID", "NULL"));
			return DTO.InsuranceCompanyAttachmentType(dr);
		}

		/// <summary>
		/// Update builds assignments only for properties whose formatted value differs from the
		/// stored row. It returns null without calling Utils.K when nothing changed.
		/// </summary>
		public static async Task<List<InsuranceCompanyAttachmentType>> Update(InsuranceCompanyAttachmentType objInsuranceCompanyAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(objInsuranceCompanyAttachmentType, Utils.CrudAction.Edit);

			string Fields = "";
			string Parameters = "";
			string FieldValue = "";
			string FieldValueOrg = "";

			InsuranceCompanyAttachmentType objInsuranceCompanyAttachmentType_Org = await GetRecord(objInsuranceCompanyAttachmentType);

      // Here Fields holds the key condition rather than column names. Its leading " AND " is
      // removed with Substring(5) before the call.
      Fields = Fields + " AND EntryID=" + Utils.valNull(objInsuranceCompanyAttachmentType.EntryID.ToString(), true);

      // DrivingLicenseAppnAttachmentTypeName, IsRequired, UpdatedBy, UpdatedOn and IsDeleted are
      // compared. CreatedBy and CreatedOn are never updated by this method.
      FieldValue = Utils.valNull(objInsuranceCompanyAttachmentType.DrivingLicenseAppnAttachmentTypeName);
			FieldValueOrg = Utils.valNull(objInsuranceCompanyAttachmentType_Org.DrivingLicenseAppnAttachmentTypeName);
			if (FieldValue != FieldValueOrg) { Parameters = Parameters + ", DrivingLicenseAppnAttachmentTypeName=" + (FieldValue); }
			FieldValue = Utils.valNull(objInsuranceCompanyAttachmentType.IsRequired.ToString(), true);
			FieldValueOrg = Utils.valNull(objInsuranceCompanyAttachmentType_Org.IsRequired.ToString(), true);
			if (FieldValue != FieldValueOrg) { Parameters = Parameters + ", IsRequired=" + (FieldValue); }
			FieldValue = Utils.valNull(objInsuranceCompanyAttachmentType.UpdatedBy.ToString(), true);
			FieldValueOrg = Utils.valNull(objInsuranceCompanyAttachmentType_Org.UpdatedBy.ToString(), true);
			if (FieldValue != FieldValueOrg) { Parameters = Parameters + ", UpdatedBy=" + (FieldValue); }
			FieldValue = Utils.valNull(Utils.ToDateString(objInsuranceCompanyAttachmentType.UpdatedOn));
			FieldValueOrg = Utils.valNull(Utils.ToDateString(objInsuranceCompanyAttachmentType_Org.UpdatedOn));
			if (FieldValue != FieldValueOrg) { Parameters = Parameters + ", UpdatedOn=" + (FieldValue); }
			FieldValue = Utils.valNull(objInsuranceCompanyAttachmentType.IsDeleted.ToString(), true);
			FieldValueOrg = Utils.valNull(objInsuranceCompanyAttachmentType_Org.IsDeleted.ToString(), true);
			if (FieldValue != FieldValueOrg) { Parameters = Parameters + ", IsDeleted=" + (FieldValue); }

      if (Parameters == "")
				return null;

			SqlDataReader dr = await Utils.K(TableName, Parameters.Substring(2), Fields.Substring(5));
			return DTO.InsuranceCompanyAttachmentType(dr);
		}

		/// <summary>
		/// Destroy validates, loads the stored row, then passes an EntryID condition to Utils.M and
		/// returns its integer result.
		/// </summary>
		public static async Task<int> Destroy(InsuranceCompanyAttachmentType objInsuranceCompanyAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(objInsuranceCompanyAttachmentType, Utils.CrudAction.Delete);
			string Fields = "";
			string FieldValue = "";

			InsuranceCompanyAttachmentType objInsuranceCompanyAttachmentType_Org = await GetRecord(objInsuranceCompanyAttachmentType);

			FieldValue = objInsuranceCompanyAttachmentType.EntryID.ToString(); if (string.IsNullOrEmpty(FieldValue)) { FieldValue = "NULL"; }
      Fields += " AND EntryID=" + (FieldValue);

			int intReturn = await Utils.M(TableName, Fields.Substring(5));
			return intReturn;
		}

		#region READ/LIST

		/// <summary>
		/// This reads the first page, using the default page number and size and an empty search.
		/// </summary>
		public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment()
		{
			SqlDataReader dr = await Utils.V(Models.InsuranceCompanyAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.InsuranceCompanyAttachment(dr);
		}

		/// <summary>
		/// The ID is appended directly to GET_BY_ID, giving the single-row lookup that
		/// CheckInsuranceCompanyAttachment relies on.
		/// </summary>
		public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment(int ID)
		{
			SqlDataReader dr = await Utils.V(Models.InsuranceCompanyAttachment.GET_BY_ID + ID.ToString());
			return DTO.InsuranceCompanyAttachment(dr);
		}

		/// <summary>
		/// Each argument may be the word "null" in any letter case, which is passed through
		/// unchanged. Otherwise ID must parse as an int and Name must be at most 250 characters.
		/// For example, ID "NULL" with Name "abc" passes, while ID "12a" throws "Invalid ID.".
		/// </summary>
		public static async Task<List<InsuranceCompanyAttachment>> Find(string ID, string Name)
		{
			int intID;
			if (ID.ToLower() != "null" && !int.TryParse(ID, out intID))
				throw new Exception("Invalid ID.");
			if (Name.ToLower() != "null" && Name.Length > 250)
				throw new Exception("Name must not exceed 250 characters.");

			// Name is wrapped by Utils.SingleQuotesExceptNull, while ID goes in as typed because
			// it is either an integer or "null".
			SqlDataReader dr = await Utils.V("EXEC spInsuranceCompanyAttachment_Find @ID=" + ID + ", @Name=" + Utils.SingleQuotesExceptNull(Name));
			return DTO.InsuranceCompanyAttachment(dr);
		}

		public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment(string Search, int PageNumber, int PageSize)
		{
			SqlDataReader dr = await Utils.V(Models.InsuranceCompanyAttachment.ALL(Search, PageNumber, PageSize));
			return DTO.InsuranceCompanyAttachment(dr);
		}

		/// <summary>
		/// The filter is checked before any query runs. Sort is placed after ORDER BY as a number,
		/// which SQL treats as a column position, so 2 sorts by the second selected column.
		/// </summary>
		public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment(string Search, string Filter, int Sort, int PageNumber, int PageSize)
		{
			if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(Models.InsuranceCompanyAttachment.ALL(Search, PageNumber, PageSize) + " WHERE " + Filter + " ORDER BY " + Sort.ToString());
			return DTO.InsuranceCompanyAttachment(dr);
		}

		/// <summary>
		/// Condition is appended directly after the ALL text, with no WHERE added, after the same
		/// IsFilterCondition check.
		/// </summary>
		public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment(string Search, int PageNumber, int PageSize, string Condition)
		{
			if (!IsFilterCondition(Condition)) throw new System.Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(Models.InsuranceCompanyAttachment.ALL(Search, PageNumber, PageSize) + Condition);
			return DTO.InsuranceCompanyAttachment(dr);
		}

		#endregion

		#region PRIVATE

		/// <summary>
		/// This returns the first mapped row for the EntryID, or null when the reader maps to no
		/// rows.
		/// </summary>
		private static async Task<InsuranceCompanyAttachmentType> GetRecord(InsuranceCompanyAttachmentType objInsuranceCompanyAttachmentType)
		{
			try
			{
				SqlDataReader dr = await Utils.V(Models.InsuranceCompanyAttachmentType.GET_BY_ID + objInsuranceCompanyAttachmentType.EntryID.ToString());
				return DTO.InsuranceCompanyAttachmentType(dr).FirstOrDefault();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		#endregion
	}
}
