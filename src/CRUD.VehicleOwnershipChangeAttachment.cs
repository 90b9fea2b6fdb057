/*
 * Loads vehicle ownership change attachments in several ways, checks one before it is changed, and
 * inserts attachment types, all as static CRUD members. Most read methods build SQL from
 * VehicleOwnershipChangeAttachment.ALL plus extra text, or from fixed pieces returned by
 * global::A.OTWB.B. They pass it to Utils.V and map the reader with
 * DTO.VehicleOwnershipChangeAttachment. The lookup by EntryID instead binds the id as a
 * SqlParameter. VehicleOwnershipChangeAttachmentCheck builds on that lookup, and the attachment
 * update and delete methods depend on it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {



        #region FieldWise

        //Get
        public static async System.Threading.Tasks.Task<List<VehicleOwnershipChangeAttachment>> GetVehicleOwnershipChangeAttachmentList()
        {
            // Uses an empty filter with the default page number and size.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehicleOwnershipChangeAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleOwnershipChangeAttachment(dr);
        }

        public static async System.Threading.Tasks.Task<List<VehicleOwnershipChangeAttachment>> GetVehicleOwnershipChangeAttachmentList(String WhereClauseLastPart, int pStartRowNumber, int pEndRowNumber)
        {
            // The where-clause ending and the start and end row numbers are handed to ALL
            // unchanged.
            string ssql = ErpWeb.Services.Models.VehicleOwnershipChangeAttachment.ALL(WhereClauseLastPart, pStartRowNumber, pEndRowNumber);
            SqlDataReader dr = await Utils.V(ssql);
            return DTO.VehicleOwnershipChangeAttachment(dr);

        }

        public static async System.Threading.Tasks.Task<List<VehicleOwnershipChangeAttachment>> GetVehicleOwnershipChangeAttachmentList(String WhereClauseLastPart, int pStartRowNumber, int pEndRowNumber, string pLastPart)
        {
            // pLastPart is appended directly after ALL's text, so it must continue that SQL
            // correctly.
            string ssql = ErpWeb.Services.Models.VehicleOwnershipChangeAttachment.ALL(WhereClauseLastPart, pStartRowNumber, pEndRowNumber) + pLastPart;
            SqlDataReader dr = await Utils.V(ssql);
            return DTO.VehicleOwnershipChangeAttachment(dr);
        }

        public static async System.Threading.Tasks.Task<List<VehicleOwnershipChangeAttachment>> GetVehicleOwnershipChangeAttachmentListUsingField(String WhereClauseLastPart, string pFieldName, int pFieldValue, int pStartRowNumber, int pEndRowNumber)
        {
            // IsColumnName must accept the field name before it is placed between the two fixed
            // pieces. The integer is formatted with the invariant culture.
            if (!IsColumnName(pFieldName)) throw new ArgumentException("Invalid column name.", nameof(pFieldName));
            string ssql = ErpWeb.Services.Models.VehicleOwnershipChangeAttachment.ALL(WhereClauseLastPart, pStartRowNumber, pEndRowNumber) + global::A.OTWB.B(1493668) + pFieldName + global::A.OTWB.B(1493675) + pFieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(ssql);
            return DTO.VehicleOwnershipChangeAttachment(dr);
        }

        public static async System.Threading.Tasks.Task<List<VehicleOwnershipChangeAttachment>> GetVehicleOwnershipChangeAttachmentListUsingVehicleOwnershipChangeEntryID(int VehicleOwnershipChangeEntryID)
        {
            // The owning change's id is appended after a fixed piece of SQL text, formatted with
            // the invariant culture.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2927561) + VehicleOwnershipChangeEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.VehicleOwnershipChangeAttachment(dr);
        }

        public static async Task<List<VehicleOwnershipChangeAttachment>> VehicleOwnershipChangeAttachment(int EntryID)
        {
            // The id is bound as @EntryID, so it never becomes part of the SQL text. This query
            // reads tbVehicleOwnershipChangeAttachment directly.
            return DTO.VehicleOwnershipChangeAttachment(await Utils.V("SELECT * FROM [dbo].[tbVehicleOwnershipChangeAttachment] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }

        public static async System.Threading.Tasks.Task<List<VehicleOwnershipChangeAttachment>> GetVehicleOwnershipChangeAttachmentByGroup(string groupEntryID, string pLogIDs)
        {
            int entryID;
            // groupEntryID must equal B(1525), ignoring case, or parse as an int. pLogIDs may
            // exceed 250 characters only when it equals that same value. Either failure throws
            // before any SQL is built, and a null argument throws from ToLower.
            if (groupEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(groupEntryID, out entryID))
            {
                throw new Exception(global::A.OTWB.B(1605868));
            }

            if (pLogIDs.ToLower() != global::A.OTWB.B(1525) && pLogIDs.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }

            // groupEntryID goes in as given, while pLogIDs is wrapped by
            // Utils.SingleQuotesExceptNull.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2927713) + groupEntryID + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(pLogIDs));
            return DTO.VehicleOwnershipChangeAttachment(dr);
        }

        #endregion



        #region FieldWise

        //Delete

        public static async System.Threading.Tasks.Task<VehicleOwnershipChangeAttachment> VehicleOwnershipChangeAttachmentCheck(VehicleOwnershipChangeAttachment pVehicleOwnershipChangeAttachment)
        {
            // Loads by EntryID through the parameterised lookup above.
            var VehicleOwnershipChangeAttachmentList = await CRUD.VehicleOwnershipChangeAttachment(pVehicleOwnershipChangeAttachment.EntryID);
            
            // No row and more than one row both raise the first message.
            if (VehicleOwnershipChangeAttachmentList == null || VehicleOwnershipChangeAttachmentList.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var VehicleOwnershipChangeAttachment = VehicleOwnershipChangeAttachmentList[0];

            

            // A row version mismatch means another save happened since the caller read the row.
            if (VehicleOwnershipChangeAttachment.SysRowVersion != pVehicleOwnershipChangeAttachment.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks only run when editor and creator are both known and they differ.
            if(pVehicleOwnershipChangeAttachment.UpdatedBy.HasValue && VehicleOwnershipChangeAttachment.CreatedBy.HasValue )
            {
                if (VehicleOwnershipChangeAttachment.CreatedBy.Value != pVehicleOwnershipChangeAttachment.UpdatedBy.Value)
                {
                    // A Config entry found for the editor skips the rest of the check and allows
                    // the edit.
                    var UserPermission = await DTO.Config(global::A.OTWB.B(14533) + pVehicleOwnershipChangeAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                    if (UserPermission == null || UserPermission.Count == 0)
                    {
                        // The creator is looked up with the session values and the fixed flags 1.
                        // Only an active, non-deleted match leads to the site query, so an
                        // unmatched creator lets the edit through.
                        var User = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) +
                             Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                             global::A.OTWB.B(393186) + VehicleOwnershipChangeAttachment.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() +
                             global::A.OTWB.B(16477) + 1.ToString());

                        if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                        {
                            // The query text combines the editor's and the creator's ids. A null
                            // table, no rows, or a first cell equal to B(1534) blocks the edit.
                            var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + pVehicleOwnershipChangeAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + VehicleOwnershipChangeAttachment.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            {
                                throw new Exception(global::A.OTWB.B(1492988));
                            }
                            dt = null;
                        }
                        User = null;
                    }
                    UserPermission = null;
                }
            }
            
            // Returns the stored row so callers can compare their values against it.
            return VehicleOwnershipChangeAttachment;
        }

        #endregion



        #region Insert

        public static async Task<List<VehicleOwnershipChangeAttachmentType>> InsertVehicleOwnershipChangeAttachmentType(VehicleOwnershipChangeAttachmentType pVehicleOwnershipChangeAttachmentType)
        {
            // Create validation runs before any SQL text is built.
            await BusinessLogic.ValidateBeforePost(pVehicleOwnershipChangeAttachmentType, Utils.CrudAction.Create);

            string ssql = "";
            string ss = "";
            string ssv = "";
            string ssu = "";

            // Each column adds its value to ssv and its entries to ssql and ssu. Only the type
            // name also goes into ss, which becomes the last argument.
            var pVehicleOwnershipChangeAttachmentTypeName = Utils.valNull(pVehicleOwnershipChangeAttachmentType.VehicleOwnershipChangeAttachmentTypeName);
            ss = ss + global::A.OTWB.B(2927899) + pVehicleOwnershipChangeAttachmentTypeName;
            ssv = ssv + global::A.OTWB.B(2226) + pVehicleOwnershipChangeAttachmentTypeName;
            ssql = ssql + global::A.OTWB.B(2927996);
            ssu = ssu + global::A.OTWB.B(2928081) + pVehicleOwnershipChangeAttachmentTypeName;

            var IsRequiredString = Utils.valNull(pVehicleOwnershipChangeAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ssv = ssv + global::A.OTWB.B(2226) + IsRequiredString;
            ssql = ssql + global::A.OTWB.B(1511118);
            ssu = ssu + global::A.OTWB.B(1511143) + IsRequiredString;

            var CreatedByString = Utils.valNull(pVehicleOwnershipChangeAttachmentType.CreatedBy.ToString(), true);
            ssv = ssv + global::A.OTWB.B(2226) + CreatedByString;
            ssql = ssql + global::A.OTWB.B(1492285);
            ssu = ssu + global::A.OTWB.B(1492308) + CreatedByString;

            var CreatedOnString = Utils.valNull(Utils.ToDateString(pVehicleOwnershipChangeAttachmentType.CreatedOn));
            ssv = ssv + global::A.OTWB.B(2226) + CreatedOnString;
            ssql = ssql + global::A.OTWB.B(1492337);
            ssu = ssu + global::A.OTWB.B(1492360) + CreatedOnString;

            // UpdatedBy and UpdatedOn take the fixed B(1525) value, and SysRowVersion the B(1534)
            // value, rather than anything from the input.
            var pVehicleOwnershipChangeAttachmentTypeUpdatedBy = global::A.OTWB.B(1525); 
            ssv = ssv + global::A.OTWB.B(2226) + pVehicleOwnershipChangeAttachmentTypeUpdatedBy;
            ssql = ssql + global::A.OTWB.B(1492389);
            ssu = ssu + global::A.OTWB.B(1492412) + pVehicleOwnershipChangeAttachmentTypeUpdatedBy;

            var pVehicleOwnershipChangeAttachmentTypeUpdatedOn = global::A.OTWB.B(1525); 
            ssv = ssv + global::A.OTWB.B(2226) + pVehicleOwnershipChangeAttachmentTypeUpdatedOn;
            ssql = ssql + global::A.OTWB.B(1492441);
            ssu = ssu + global::A.OTWB.B(1492464) + pVehicleOwnershipChangeAttachmentTypeUpdatedOn;

            var pVehicleOwnershipChangeAttachmentTypeSysRowVersion = global::A.OTWB.B(1534); 
            ssv = ssv + global::A.OTWB.B(2226) + pVehicleOwnershipChangeAttachmentTypeSysRowVersion;
            ssql = ssql + global::A.OTWB.B(1492493);
            ssu = ssu + global::A.OTWB.B(1492516) + pVehicleOwnershipChangeAttachmentTypeSysRowVersion;

            // Substring(2) trims the first two characters of ssql, ssv and ssu, and Substring(5)
            // the first five of ss. The reader is then mapped with
            // DTO.VehicleOwnershipChangeAttachmentType.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2928172), ssql.Substring(2), ssv.Substring(2), ssu.Substring(2), ss.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.VehicleOwnershipChangeAttachmentType(dr);
        }
        #endregion




    }
}
