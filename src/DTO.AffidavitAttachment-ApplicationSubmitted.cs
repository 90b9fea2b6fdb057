using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region //Affidavit:

        /// <summary>
        /// Mapping is by column name, so the query must return every column read below; a missing
        /// column throws IndexOutOfRangeException from the reader indexer and no partial list is
        /// returned. Column order in the query does not matter.
        /// </summary>
        public static List<AffidavitAttachment> AffidavitAttachment(SqlDataReader rdr)
        {
            // The using block takes ownership of the reader: it is disposed on every return and on
            // any exception, so callers must not read from or close it after this call. Disposing
            // a null reference in a using block is skipped by the language, which lets the null
            // check sit inside it.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers must tell "no
                // reader" apart from "query returned no rows", which gives an empty list.
                if (rdr == null) return null;

                List<AffidavitAttachment> s = new List<AffidavitAttachment>();

                // Only the first result set is read; any further result sets returned by the query
                // are dropped when the reader is disposed.
                while (rdr.Read())
                {
                    // Non-nullable targets (GetDBInt32, GetDBBool, GetDBInt64) are used for key
                    // columns, while audit columns go through the Null variants, so a NULL in
                    // CreatedBy or UpdatedOn survives as null instead of becoming a default value.
                    AffidavitAttachment n = new AffidavitAttachment
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							AffidavitFK 		= Utils.GetDBInt32(rdr["AffidavitFK"]),
							Filename 		= Utils.GetDBString(rdr["Filename"]),
							FileSize 		= Utils.GetDBInt32Null(rdr["FileSize"]),
							MimeType 		= Utils.GetDBString(rdr["MimeType"]),
							Notes 		= Utils.GetDBString(rdr["Notes"]),
							AttachmentType 		= Utils.GetDBInt32Null(rdr["AttachmentType"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(n);
                }
                // The list keeps the row order of the query; nothing here sorts or removes
                // duplicates, so ordering must come from the SQL.
                return s;
            }
        }


        /// <summary>
        /// The awaited loader: the reader comes from Utils.ReadRdr and is then mapped on the
        /// continuation, so the row loop itself runs synchronously after the await.
        /// </summary>
        #if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
        public static async Task<List<AffidavitAttachmentType>> AffidavitAttachmentType(string sql)
        {
            return AffidavitAttachmentType(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// The blocking twin of the loader above; the _X suffix marks the version that gets its
        /// reader from Utils.W without awaiting. Both share the same mapper, so a column change
        /// needs only one edit.
        /// </summary>
        public static List<AffidavitAttachmentType> AffidavitAttachmentType_X(string sql)
        {
            return AffidavitAttachmentType(Utils.W(sql));
        }


        /// <summary>
        /// Attachment types here fill a property named DivorceAttachmentTypeName from a column of
        /// the same name, so the query must alias that column exactly even though the record is an
        /// affidavit attachment type.
        /// </summary>
        public static List<AffidavitAttachmentType> AffidavitAttachmentType(SqlDataReader rdr)
        {                
            using (rdr)
            {
                // Null in, null out, as in every mapper in this file; the list is created only
                // once a reader exists.
                if (rdr == null) return null;

                List<AffidavitAttachmentType> s = new List<AffidavitAttachmentType>();

                while (rdr.Read())
                {
                    AffidavitAttachmentType n = new AffidavitAttachmentType
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							DivorceAttachmentTypeName 		= Utils.GetDBString(rdr["DivorceAttachmentTypeName"]),
							IsRequired 		= Utils.GetDBBool(rdr["IsRequired"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

            
        /// <summary>
        /// Recipients are read through the same ReadRdr path as other awaited loaders; the SQL
        /// string is passed through unchanged, so any filtering is up to the caller.
        /// </summary>
        #if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
        public static async Task<List<AffidavitRecipient>> AffidavitRecipient(string sql)
        {
            return AffidavitRecipient(await Utils.V(sql));
        }
        #endif

        public static List<AffidavitRecipient> AffidavitRecipient_X(string sql)
        {
            return AffidavitRecipient(Utils.W(sql));
        }


        /// <summary>
        /// Recipient and RecipientTypeFK are read as non-nullable integers, while the four contact
        /// foreign keys below are nullable, so a row may link to any subset of email, phone and the
        /// two location kinds.
        /// </summary>
        public static List<AffidavitRecipient> AffidavitRecipient(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<AffidavitRecipient> s = new List<AffidavitRecipient>();

                while (rdr.Read())
                {
                    AffidavitRecipient n = new AffidavitRecipient
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							AffidavitFK 		= Utils.GetDBInt32(rdr["AffidavitFK"]),
							Recipient 		= Utils.GetDBInt32(rdr["Recipient"]),
							Notes 		= Utils.GetDBString(rdr["Notes"]),
							RecipientTypeFK 		= Utils.GetDBInt32(rdr["RecipientTypeFK"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"]),
							CustomerEmailFK 		= Utils.GetDBInt32Null(rdr["CustomerEmailFK"]),
							CustomerPhoneFK 		= Utils.GetDBInt32Null(rdr["CustomerPhoneFK"]),
							NoncorporateLocationFK 		= Utils.GetDBInt32Null(rdr["NoncorporateLocationFK"]),
							CorporateLocationFK 		= Utils.GetDBInt32Null(rdr["CorporateLocationFK"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }
	
	#endregion

	#region //AllegedCriminals:

        /// <summary>
        /// Loaders for alleged-offender entries follow the same async and blocking pair as the
        /// affidavit loaders.
        /// </summary>
        #if REPEAT // built in DTO.AddressLocation-AllegedCriminals.cs
        public static async Task<List<AllegedCriminals>> AllegedCriminals(string sql)
        {
            return AllegedCriminals(await Utils.V(sql));
        }
        #endif

        public static List<AllegedCriminals> AllegedCriminals_X(string sql)
        {
            return AllegedCriminals(Utils.W(sql));
        }


        /// <summary>
        /// CrimeReportingFK and AllegedCriminal are required integers; a NULL in either depends on
        /// how GetDBInt32 treats DBNull, so queries should not return such rows unless that
        /// handling is known.
        /// </summary>
        public static List<AllegedCriminals> AllegedCriminals(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<AllegedCriminals> s = new List<AllegedCriminals>();

                while (rdr.Read())
                {
                    AllegedCriminals n = new AllegedCriminals
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							CrimeReportingFK 		= Utils.GetDBInt32(rdr["CrimeReportingFK"]),
							AllegedCriminal 		= Utils.GetDBInt32(rdr["AllegedCriminal"]),
							Notes 		= Utils.GetDBString(rdr["Notes"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

	#endregion

	#region //AllegedCriminalsAttachment:

        public static async Task<List<AllegedCriminalsAttachment>> AllegedCriminalsAttachment(string sql)
        {
            return AllegedCriminalsAttachment(await Utils.V(sql));
        }

        public static List<AllegedCriminalsAttachment> AllegedCriminalsAttachment_X(string sql)
        {
            return AllegedCriminalsAttachment(Utils.W(sql));
        }


        /// <summary>
        /// Same column set as AffidavitAttachment except that the parent key is AllegedCriminalsFK,
        /// so the two mappers can't share a query.
        /// </summary>
        public static List<AllegedCriminalsAttachment> AllegedCriminalsAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<AllegedCriminalsAttachment> s = new List<AllegedCriminalsAttachment>();

                while (rdr.Read())
                {
                    AllegedCriminalsAttachment n = new AllegedCriminalsAttachment
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							AllegedCriminalsFK 		= Utils.GetDBInt32(rdr["AllegedCriminalsFK"]),
							Filename 		= Utils.GetDBString(rdr["Filename"]),
							FileSize 		= Utils.GetDBInt32Null(rdr["FileSize"]),
							MimeType 		= Utils.GetDBString(rdr["MimeType"]),
							Notes 		= Utils.GetDBString(rdr["Notes"]),
							AttachmentType 		= Utils.GetDBInt32Null(rdr["AttachmentType"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

	#endregion

	#region //AllegedCriminalsAttachmentType:

        public static async Task<List<AllegedCriminalsAttachmentType>> AllegedCriminalsAttachmentType(string sql)
        {
            return AllegedCriminalsAttachmentType(await Utils.V(sql));
        }

        public static List<AllegedCriminalsAttachmentType> AllegedCriminalsAttachmentType_X(string sql)
        {
            return AllegedCriminalsAttachmentType(Utils.W(sql));
        }


        /// <summary>
        /// Unlike the entity mappers, type tables carry no SysRef column, so the query must not be
        /// expected to supply one and the record gets none.
        /// </summary>
        public static List<AllegedCriminalsAttachmentType> AllegedCriminalsAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<AllegedCriminalsAttachmentType> s = new List<AllegedCriminalsAttachmentType>();

                while (rdr.Read())
                {
                    AllegedCriminalsAttachmentType n = new AllegedCriminalsAttachmentType
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							AllegedCriminalsAttachmentTypeName 		= Utils.GetDBString(rdr["AllegedCriminalsAttachmentTypeName"]),
							IsRequired 		= Utils.GetDBBool(rdr["IsRequired"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

	#endregion

	#region //AnniversaryProfile:

        public static async Task<List<AnniversaryProfile>> AnniversaryProfile(string sql)
        {
            return AnniversaryProfile(await Utils.V(sql));
        }

        public static List<AnniversaryProfile> AnniversaryProfile_X(string sql)
        {
            return AnniversaryProfile(Utils.W(sql));
        }


        /// <summary>
        /// EffectiveDate uses the non-nullable date getter while FrequencyFK may be null, so a
        /// profile always has a date but may have no frequency.
        /// </summary>
        public static List<AnniversaryProfile> AnniversaryProfile(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<AnniversaryProfile> s = new List<AnniversaryProfile>();

                while (rdr.Read())
                {
                    AnniversaryProfile n = new AnniversaryProfile
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							NoncorporateFK 		= Utils.GetDBInt32(rdr["NoncorporateFK"]),
							AnniversaryTypeFK 		= Utils.GetDBInt32(rdr["AnniversaryTypeFK"]),
							EffectiveDate 		= Utils.GetDBDateTime(rdr["EffectiveDate"]),
							FrequencyFK 		= Utils.GetDBInt32Null(rdr["FrequencyFK"]),
							Notes 		= Utils.GetDBString(rdr["Notes"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

	#endregion

	#region //AnniversaryType:

        public static async Task<List<AnniversaryType>> AnniversaryType(string sql)
        {
            return AnniversaryType(await Utils.V(sql));
        }

        public static List<AnniversaryType> AnniversaryType_X(string sql)
        {
            return AnniversaryType(Utils.W(sql));
        }


        /// <summary>
        /// AnniversaryType has only a name besides the audit columns; no IsRequired flag is read,
        /// unlike the attachment type tables.
        /// </summary>
        public static List<AnniversaryType> AnniversaryType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<AnniversaryType> s = new List<AnniversaryType>();

                while (rdr.Read())
                {
                    AnniversaryType n = new AnniversaryType
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							AnniversaryTypeName 		= Utils.GetDBString(rdr["AnniversaryTypeName"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

        #endregion

        #region //ApplicationItem:

        public static async Task<List<ApplicationItem>> ApplicationItem(string sql)
        {
            return ApplicationItem(await Utils.V(sql));
        }

        public static List<ApplicationItem> ApplicationItem_X(string sql)
        {
            return ApplicationItem(Utils.W(sql));
        }


        /// <summary>
        /// ColWhere and ColSelect are read as plain strings and stored as given; this mapper does
        /// not check or change their text.
        /// </summary>
        public static List<ApplicationItem> ApplicationItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<ApplicationItem> s = new List<ApplicationItem>();

                while (rdr.Read())
                {
                    ApplicationItem n = new ApplicationItem
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							ApplicationItemName 		= Utils.GetDBString(rdr["ApplicationItemName"]),
							ObjectsFK 		= Utils.GetDBInt32Null(rdr["ObjectsFK"]),
							ColWhere 		= Utils.GetDBString(rdr["ColWhere"]),
							ColSelect 		= Utils.GetDBString(rdr["ColSelect"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

	#endregion

	#region //ApplicationProcessingAction:

        public static async Task<List<ApplicationProcessingAction>> ApplicationProcessingAction(string sql)
        {
            return ApplicationProcessingAction(await Utils.V(sql));
        }

        public static List<ApplicationProcessingAction> ApplicationProcessingAction_X(string sql)
        {
            return ApplicationProcessingAction(Utils.W(sql));
        }


        /// <summary>
        /// SortOrder is read as a string, so ordering on it in SQL or in code is textual: "10"
        /// sorts before "2". ExpectedDuration and DurationUnit are both required integers, and the
        /// duration is meant to be read together with its unit.
        /// </summary>
        public static List<ApplicationProcessingAction> ApplicationProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<ApplicationProcessingAction> s = new List<ApplicationProcessingAction>();

                while (rdr.Read())
                {
                    // ParentFK is the only nullable key in this row, so root actions come back
                    // with a null parent and children point at another row's key.
                    ApplicationProcessingAction n = new ApplicationProcessingAction
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							ApplicationTypeFK 		= Utils.GetDBInt32(rdr["ApplicationTypeFK"]),
							ProcessingActionFK 		= Utils.GetDBInt32(rdr["ProcessingActionFK"]),
							ParentFK 		= Utils.GetDBInt32Null(rdr["ParentFK"]),
							ActionBy 		= Utils.GetDBInt32(rdr["ActionBy"]),
							ActionRequired 		= Utils.GetDBString(rdr["ActionRequired"]),
							ExpectedDuration 		= Utils.GetDBInt32(rdr["ExpectedDuration"]),
							DurationUnit 		= Utils.GetDBInt32(rdr["DurationUnit"]),
							SortOrder 		= Utils.GetDBString(rdr["SortOrder"]),
							IsRequired 		= Utils.GetDBBool(rdr["IsRequired"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

	#endregion

	#region //ApplicationSubmitted:

        public static async Task<List<ApplicationSubmitted>> ApplicationSubmitted(string sql)
        {
            return ApplicationSubmitted(await Utils.V(sql));
        }

        public static List<ApplicationSubmitted> ApplicationSubmitted_X(string sql)
        {
            return ApplicationSubmitted(Utils.W(sql));
        }


        /// <summary>
        /// DateReceived is required and read with the non-nullable date getter; CreatedOn, which is
        /// nullable, is kept as a separate audit value.
        /// </summary>
        public static List<ApplicationSubmitted> ApplicationSubmitted(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<ApplicationSubmitted> s = new List<ApplicationSubmitted>();

                while (rdr.Read())
                {
                    ApplicationSubmitted n = new ApplicationSubmitted
                    {
							EntryID 		= Utils.GetDBInt32(rdr["EntryID"]),
							CustomerFK 		= Utils.GetDBInt32(rdr["CustomerFK"]),
							ApplicationTypeFK 		= Utils.GetDBInt32(rdr["ApplicationTypeFK"]),
							DateReceived 		= Utils.GetDBDateTime(rdr["DateReceived"]),
							Notes 		= Utils.GetDBString(rdr["Notes"]),
							CreatedBy 		= Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn 		= Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy 		= Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn 		= Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted 		= Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion 		= Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef 		= Utils.GetDBString(rdr["SysRef"])
                    };
                    s.Add(n);
                }
                return s;
            }
        }

        #endregion
    }
}
