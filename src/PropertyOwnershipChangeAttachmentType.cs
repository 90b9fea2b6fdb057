/*
 * Maps one row of dbo.tbPropertyOwnershipChangeAttachmentType and renders its columns as text.
 * ToStringUrlParameters builds a Name:'value' list, and ToString, ToStringJson and ToStringUrl
 * each post-process that same text with string replacements.
 * PropertyOwnershipChangeAttachmentAttachmentTypes loads the attachment rows whose AttachmentType
 * equals this EntryID and keeps them in a private field between calls.
 */
#pragma warning restore 1591

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {

	[Table("tbPropertyOwnershipChangeAttachmentType", Schema = "dbo")]
	public partial class PropertyOwnershipChangeAttachmentType  {

		public PropertyOwnershipChangeAttachmentType() {
		}



		public string _ModelName {
			get { return "PropertyOwnershipChangeAttachmentType"; }
		}

		public string _TableName {
			get { return "tbPropertyOwnershipChangeAttachmentType"; }
		}

		public string _SelectSQL {
			get { return "SELECT * FROM tbPropertyOwnershipChangeAttachmentType"; }
		}



		/*** ToString(0) - JSON Variables ***/
		public override string ToString() {
			// 'null' becomes bare null and an empty quoted value before a comma becomes null, so
			// EntryID 0 renders as EntryID:null, ; every & is removed, even inside the name.
			return ToStringUrlParameters().Replace("'null'","null").Replace("'',", "null,").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			// Beyond ToString's replacements, "JSON.parse(" is dropped and every ")" becomes a
			// comma, including any inside the name.
			return ToStringUrlParameters(withParents).Replace("'null'", "null")
			.Replace("'',", "null,")
			.Replace("JSON.parse(", "")
			.Replace(")", ",")
			.Replace("&", "");
		}
		/// <summary>
		/// Returns Var:Value added with comma at the end
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			string sURL ="";
			sURL += "";
			// Any EntryID below 1, such as 0 or -3, renders as 'null'.
			sURL += EntryID < 1 ? "EntryID:'null', ": "EntryID:'" + EntryID.ToString() + "', ";
			sURL += string.IsNullOrEmpty(PropertyOwnershipChangeAttachmentTypeName)? "PropertyOwnershipChangeAttachmentTypeName: 'null'," : "PropertyOwnershipChangeAttachmentTypeName: '"+ PropertyOwnershipChangeAttachmentTypeName + "', ";
			sURL += "IsRequired:'" + IsRequired.ToString() + "', ";
			sURL += !CreatedBy.HasValue? "CreatedBy: 'null'," : "CreatedBy: '"+ CreatedBy.ToString() + "', ";
			sURL += !CreatedOn.HasValue? "CreatedOn: 'null'," : "CreatedOn: '"+ CreatedOn.ToString() + "', ";
			sURL += !UpdatedBy.HasValue? "UpdatedBy: 'null'," : "UpdatedBy: '"+ UpdatedBy.ToString() + "', ";
			sURL += !UpdatedOn.HasValue? "UpdatedOn: 'null'," : "UpdatedOn: '"+ UpdatedOn.ToString() + "', ";
			sURL += "IsDeleted:'" + IsDeleted.ToString() + "', ";
			sURL += "SysRowVersion:'" + SysRowVersion.ToString() + "', ";
			sURL += "";
			return sURL;
		}
		public string ToStringUrl() {
			// Removing every single quote turns EntryID:'5', into EntryID:5, .
			return ToStringUrlParameters().Replace("'", "").Replace("}", "").Replace("&", "");
		}
//parents and children
		private ICollection<PropertyOwnershipChangeAttachment> PropertyOwnershipChangeAttachmentAttachmentTypeGP;
		public virtual async Task<ICollection<PropertyOwnershipChangeAttachment>> PropertyOwnershipChangeAttachmentAttachmentTypes(string sqlFilter = "") {
			// A rejected filter throws before any query runs, leaving the stored list untouched.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
			// The stored list is reused only for unfiltered calls; a non-empty filter reruns the
			// query and replaces it, so the next unfiltered call returns that filtered list.
			if (PropertyOwnershipChangeAttachmentAttachmentTypeGP == null || !string.IsNullOrEmpty(sqlFilter)) {
				// The filter sits directly between WHERE and the AttachmentType test, so it needs
				// its own trailing connector: "IsDeleted = 0 AND " with EntryID 5 gives WHERE
				// IsDeleted = 0 AND AttachmentType = 5.
				PropertyOwnershipChangeAttachmentAttachmentTypeGP = await DTO.PropertyOwnershipChangeAttachment("SELECT * FROM [dbo].[tbPropertyOwnershipChangeAttachment] WHERE " + sqlFilter + " AttachmentType = " + EntryID.ToString());
			}
			return PropertyOwnershipChangeAttachmentAttachmentTypeGP;
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public System.DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public string PropertyOwnershipChangeAttachmentTypeName { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public System.DateTime? UpdatedOn { get; set; }
	}
}

#pragma warning restore 1591
