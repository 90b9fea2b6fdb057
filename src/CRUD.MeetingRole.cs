using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Create Record, Read Record, Update Record, and Delete Record Logic
    /// </summary>
    public partial class CRUD
    {

        /// <summary>
        /// Gets a Record or Records by Wildcard Search on Column string
        /// </summary>
        /// <param name="wild">Wildcard Search on Column</param>
        /// <returns></returns>
        public static async Task<List<MeetingRole>> MeetingRole(string wild)
        {
            if (wild.ToLower() != global::A.OTWB.B(1525) && wild.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2242422));
            }
            SqlDataReader rs = await Utils.V(global::A.OTWB.B(2242547) + Utils.SingleQuotesExceptNull(wild));
            return DTO.MeetingRole(rs);
        }

        /// <summary>
        /// Gets a Record or Records by a date range that can be accessed from subforms
        /// </summary>
        /// <param name="DateF">Start Date on Subform</param>
        /// <returns></returns>
        public static async Task<List<MeetingRole>> MeetingRole(string DateF, int CompanyLocationFK, int PrimaryContactFK)
        {
            SqlDataReader rs = await Utils.V(Models.MeetingRole.ALL(DateF, CompanyLocationFK, PrimaryContactFK));
            return DTO.MeetingRole(rs);
        }

        /// <summary>
        /// Gets a Record or Records by a date range that can be accessed from subforms, filtered on a column value
        /// </summary>
        /// <param name="DateF">Start Date on Subform</param>
        /// <param name="FilterColumnName">The column in the recordsets Filter Section</param>
        /// <param name="FilterValue">The value the filter column must have</param>
        /// <returns></returns>
        public static async Task<List<MeetingRole>> MeetingRole(string DateF, string FilterColumnName, int FilterValue, int CompanyLocationFK, int PrimaryContactFK)
        {
            if (!IsColumnName(FilterColumnName)) throw new ArgumentException("Invalid column name.", nameof(FilterColumnName));
            SqlDataReader rs = await Utils.V(Models.MeetingRole.ALL(DateF, CompanyLocationFK, PrimaryContactFK) + global::A.OTWB.B(1493668) + FilterColumnName + global::A.OTWB.B(1493675) + FilterValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.MeetingRole(rs);
        }

        /// <summary>
        /// Gets a Record or Records by a date range that can be accessed from subforms with an added filter
        /// </summary>
        /// <param name="DateF">Start Date on Subform</param>
        /// <param name="Filter">The filter appended to the query</param>
        /// <returns></returns>
        public static async Task<List<MeetingRole>> MeetingRole(string DateF, int CompanyLocationFK, int PrimaryContactFK, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader rs = await Utils.V(Models.MeetingRole.ALL(DateF, CompanyLocationFK, PrimaryContactFK) + Filter);
            return DTO.MeetingRole(rs);
        }

        /// <summary>
        /// Inserts a Record
        /// </summary>
        /// <param name="TDTO">Datatransfer Object of MeetingRole for the Record to create</param>
        /// <returns></returns>
        public static async Task<List<MeetingRoles>> Create(MeetingRoles TDTO)
        {
            await BusinessLogic.ValidateBeforePost(TDTO, Utils.CrudAction.Create);
            string NS = "";
            string NSW = "";
                string SCV = "";
            string NSV = "";
            string NSU = "";

            SCV = Utils.valNull(TDTO.CorporateStaffingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NSW += global::A.OTWB.B(2242672) + SCV;
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(2242727);
            NSU += global::A.OTWB.B(2242770) + SCV;
				SCV = Utils.valNull(TDTO.MeetingRoleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NSW += global::A.OTWB.B(2242819) + SCV;
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(2242862);
            NSU += global::A.OTWB.B(2242893) + SCV;
				SCV = Utils.valNull(TDTO.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(1562241);
            NSU += global::A.OTWB.B(1562280) + SCV;
				SCV = Utils.valNull(TDTO.CreatedBy.ToString(), true);
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(1492285);
            NSU += global::A.OTWB.B(1492308) + SCV;
				SCV = Utils.valNull(Utils.ToDateString(TDTO.CreatedOn));
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(1492337);
            NSU += global::A.OTWB.B(1492360) + SCV;
				SCV = global::A.OTWB.B(1525);
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(1492389);
            NSU += global::A.OTWB.B(1492412) + SCV;
				SCV = global::A.OTWB.B(1525);
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(1492441);
            NSU += global::A.OTWB.B(1492464) + SCV;
				SCV = global::A.OTWB.B(1534);
            NSV += global::A.OTWB.B(2226) + SCV;
            NS += global::A.OTWB.B(1492493);
            NSU += global::A.OTWB.B(1492516) + SCV;

            SqlDataReader rs = await Utils.I(global::A.OTWB.B(2242930), NS.Substring(2), NSV.Substring(2), NSU.Substring(2), NSW.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.MeetingRoles(rs);
        }

        /// <summary>
        /// Updates the changed fields of a Record
        /// </summary>
        /// <param name="TDTO">Datatransfer Object of MeetingRole for the Record to update</param>
        /// <returns></returns>
        public static async Task<List<MeetingRoles>> Update(MeetingRoles TDTO)
        {
            await BusinessLogic.ValidateBeforePost(TDTO, Utils.CrudAction.Edit);
            string NSU = "";
            string NSV = "";
            string SCV = "";
            string SCO = "";
            MeetingRoles oldTDTO = await MeetingRoles(TDTO);
            string SC= Utils.valNull(TDTO.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            NSV += global::A.OTWB.B(1492638) + SC;
            SCV = Utils.valNull(TDTO.CorporateStaffingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SCO = Utils.valNull(oldTDTO.CorporateStaffingFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if( SCV != SCO)
                NSU += global::A.OTWB.B(2242770) + SCV;
				SCV = Utils.valNull(TDTO.MeetingRoleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SCO = Utils.valNull(oldTDTO.MeetingRoleFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if( SCV != SCO)
                NSU += global::A.OTWB.B(2242893) + SCV;
				SCV = Utils.valNull(TDTO.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SCO = Utils.valNull(oldTDTO.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if( SCV != SCO)
                NSU += global::A.OTWB.B(1562280) + SCV;

            SCV = Utils.valNull(TDTO.UpdatedBy.ToString(), true);
            SCO = Utils.valNull(oldTDTO.UpdatedBy.ToString(), true);
            if( SCV != SCO)
                NSU += global::A.OTWB.B(1492412) + SCV;
				SCV = Utils.valNull(Utils.ToDateString(TDTO.UpdatedOn));
            SCO = Utils.valNull(Utils.ToDateString(oldTDTO.UpdatedOn));
            if( SCV != SCO)
                NSU += global::A.OTWB.B(1492464) + SCV;
				SCV = Utils.valNull(TDTO.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SCO = Utils.valNull(oldTDTO.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if( SCV != SCO)
                NSU += global::A.OTWB.B(1492516) + SCV;
			// No Updates Made then exit
            if (NSU == "")
                return null;
            SqlDataReader rs = await Utils.K(global::A.OTWB.B(2242930), NSU.Substring(2), NSV.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.MeetingRoles(rs);
        }

        /// <summary>
        /// Deletes a Record
        /// </summary>
        /// <param name="TDTO">Datatransfer Object of MeetingRole for the Record to delete</param>
        /// <returns></returns>
        public static async Task<int> Delete(MeetingRoles TDTO)
        {
            await BusinessLogic.ValidateBeforePost(TDTO, Utils.CrudAction.Delete);
            string SCO = "";
            string SC = "";
            MeetingRoles oldTDTO = await MeetingRoles(TDTO);
                SC = TDTO.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SC))
            {
                    SC = global::A.OTWB.B(1525);
            }
            SCO += global::A.OTWB.B(1492638) + SC;

            int rs = await Utils.M(global::A.OTWB.B(2242930), SCO.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rs;
        }
    }
}
