#pragma warning restore 1591

using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {

	[Table("tbPropertyOwnershipChangeAttachment", Schema = "dbo")]
	public partial class PropertyOwnershipChangeAttachment  {

		private PropertyOwnershipChange PropertyOwnershipChangePropertyOwnershipChangeFKV;
		private PropertyOwnershipChangeAttachmentType PropertyOwnershipChangeAttachmentTypeAttachmentTypeV;

		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		public PropertyOwnershipChangeAttachment() {
		}
		#endif



		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		public string _ModelName {
			get { return "PropertyOwnershipChangeAttachment"; }
		}
		#endif

		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		public string _TableName {
			get { return "tbPropertyOwnershipChangeAttachment"; }
		}
		#endif

		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		public string _SelectSQL {
			get { return "SELECT * FROM tbPropertyOwnershipChangeAttachment"; }
		}
		#endif



		/*** ToString(0) - JSON Variables ***/
		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("'null'","null").Replace("'',", "null,").Replace("&", "");
		}
		#endif
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("'null'", "null")
			.Replace("'',", "null,")
			.Replace("JSON.parse(", "")
			.Replace(")", ",")
			.Replace("&", "");
		}
		/// <summary>
		/// Returns Var:Value added with comma at the end
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false) {
			string sURL ="";
			sURL += "{";
			sURL += EntryID < 1 ? "EntryID:'null', ": "EntryID:'" + EntryID.ToString() + "', ";
			sURL += PropertyOwnershipChangeFK < 1 ? "": withParents ? "PropertyOwnershipChangeFK:JSON.parse(" + PropertyOwnershipChangePropertyOwnershipChangeFK.ToStringUrlParameters(withParents) + "), ": "PropertyOwnershipChangeFK:'"+ PropertyOwnershipChangeFK.ToString() + "', ";
			sURL += string.IsNullOrEmpty(Filename)? "Filename: 'null'," : "Filename: '"+ Filename + "', ";
			sURL += !FileSize.HasValue? "FileSize: 'null'," : "FileSize: '"+ FileSize.ToString() + "', ";
			sURL += string.IsNullOrEmpty(MimeType)? "MimeType: 'null'," : "MimeType: '"+ MimeType + "', ";
			sURL += string.IsNullOrEmpty(Notes)? "Notes: 'null'," : "Notes: '"+ Notes + "', ";
			sURL += !AttachmentType.HasValue ? "" : withParents ? "AttachmentType:JSON.parse(" + PropertyOwnershipChangeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "), ": "AttachmentType:'"+ AttachmentType.ToString() + "', ";
			sURL += !CreatedBy.HasValue? "CreatedBy: 'null'," : "CreatedBy: '"+ CreatedBy.ToString() + "', ";
			sURL += !CreatedOn.HasValue? "CreatedOn: 'null'," : "CreatedOn: '"+ CreatedOn.ToString() + "', ";
			sURL += !UpdatedBy.HasValue? "UpdatedBy: 'null'," : "UpdatedBy: '"+ UpdatedBy.ToString() + "', ";
			sURL += !UpdatedOn.HasValue? "UpdatedOn: 'null'," : "UpdatedOn: '"+ UpdatedOn.ToString() + "', ";
			sURL += "IsDeleted:'" + IsDeleted.ToString() + "', ";
			sURL += "SysRowVersion:'" + SysRowVersion.ToString() + "', ";
			sURL += string.IsNullOrEmpty(SysRef)? "SysRef: 'null'" : "SysRef: '"+ SysRef + "'";
			sURL += "}";
			return sURL;
		}
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("'", "").Replace("{", "").Replace("}", "").Replace("&", "");
		}
		#endif
//parents and children
		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		[InverseProperty("PropertyOwnershipChangeAttachmentPropertyOwnershipChangeFKs")]
		[ForeignKey("PropertyOwnershipChangeFK")]
		public virtual PropertyOwnershipChange PropertyOwnershipChangePropertyOwnershipChangeFK {
			get {
				return PropertyOwnershipChangeFK < 1 ? null : PropertyOwnershipChangePropertyOwnershipChangeFKV ?? (PropertyOwnershipChangePropertyOwnershipChangeFKV = DTO.PropertyOwnershipChange_X("SELECT * FROM tbPropertyOwnershipChange WHERE EntryID = " + PropertyOwnershipChangeFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		#if REPEAT // built in PropertyOwnershipChangeAttachment.Mapped.cs
		[InverseProperty("PropertyOwnershipChangeAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual PropertyOwnershipChangeAttachmentType PropertyOwnershipChangeAttachmentTypeAttachmentType {
			get {
				return AttachmentType == null ? null : PropertyOwnershipChangeAttachmentTypeAttachmentTypeV ?? (PropertyOwnershipChangeAttachmentTypeAttachmentTypeV = DTO.PropertyOwnershipChangeAttachmentType_X("SELECT * FROM tbPropertyOwnershipChangeAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
			}
		}
		#endif

	}
}

#pragma warning restore 1591
