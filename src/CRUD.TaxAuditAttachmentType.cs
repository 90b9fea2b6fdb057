using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
        #region Read

        #if REPEAT // built in CRUD.TaxAuditAttachmentType.Paged.cs
        public static async Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentType(string shortTaxAuditAttachmentTypeName, int pageNumber = 1, int pageSize = 25)
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.TaxAuditAttachmentType.ALL(shortTaxAuditAttachmentTypeName, pageNumber, pageSize));
            return DTO.TaxAuditAttachmentType(dr);
        }
        #endif

        public static async Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentType(int taxAuditAttachmentTypeEntryID)
        {
            SqlDataReader dr = await MyCode.Utils.V("Select * from TaxAuditAttachmentType WITH (NOLOCK) Where TaxAuditAttachmentType.EntryID = " + taxAuditAttachmentTypeEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuditAttachmentType(dr);
        }

        public static async Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentTypeByName(string taxAuditAttachmentTypeName)
        {
            if(taxAuditAttachmentTypeName.ToLower() != "null" && taxAuditAttachmentTypeName.Length > 150)
            {
                throw new Exception("Validations Failed: " + "Filtering value for TaxAuditAttachmentTypeName cannot exceed 150 characters ");
            }

            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM TaxAuditAttachmentType WITH (NOLOCK) WHERE TaxAuditAttachmentType.TaxAuditAttachmentTypeName" + (taxAuditAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(taxAuditAttachmentTypeName)));
            return DTO.TaxAuditAttachmentType(dr);
        }

        public static async Task<List<TaxAuditAttachmentType>> TaxAuditAttachmentType()
        {
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.TaxAuditAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuditAttachmentType(dr);
        }
        #endregion

        #region Create

        public static async Task<List<TaxAuditAttachmentType>> CreateTaxAuditAttachmentType(TaxAuditAttachmentType csDataForm)
		{
            await BusinessLogic.ValidateBeforePost(csDataForm, MyCode.Utils.CrudAction.Create);

            // Query Properties.
            string strQueryFields = "";
            string strQueryWhere = "";
			string strQueryValues = "";
            string strQueryUpdates = "";

			// Data Properties.
            string _taxAuditAttachmentTypeName;
            string _isRequired;

			string _createdBy;
			string _createdOn;
			string _updatedBy;
			string _updatedOn;
			string _isDeleted;

            _taxAuditAttachmentTypeName = MyCode.Utils.valNull(csDataForm.TaxAuditAttachmentTypeName);
            strQueryWhere += " AND TaxAuditAttachmentTypeName = " + _taxAuditAttachmentTypeName;
            strQueryFields += ", TaxAuditAttachmentTypeName" ;
            strQueryValues += ", " + _taxAuditAttachmentTypeName ;
            strQueryUpdates += ", TaxAuditAttachmentTypeName = " + _taxAuditAttachmentTypeName;

            _isRequired = MyCode.Utils.valNull(csDataForm.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            strQueryFields += ", IsRequired" ;
            strQueryValues += ", " + _isRequired ;
            strQueryUpdates += ", IsRequired = " + _isRequired;
            _createdBy = MyCode.Utils.valNull(csDataForm.CreatedBy.ToString(), true);
            strQueryFields += ", CreatedBy" ;
            strQueryValues += ", " + _createdBy ;
            strQueryUpdates += ", CreatedBy = " + _createdBy;
            _createdOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(csDataForm.CreatedOn));
            strQueryFields += ", CreatedOn" ;
            strQueryValues += ", " + _createdOn ;
            strQueryUpdates += ", CreatedOn = " + _createdOn;
            _updatedBy = "NULL";
            strQueryFields += ", UpdatedBy" ;
            strQueryValues += ", " + _updatedBy ;
            strQueryUpdates += ", UpdatedBy = " + _updatedBy;
            _updatedOn = "NULL";
            strQueryFields += ", UpdatedOn" ;
            strQueryValues += ", " + _updatedOn ;
            strQueryUpdates += ", UpdatedOn = " + _updatedOn;
            _isDeleted = "0";
            strQueryFields += ", IsDeleted" ;
            strQueryValues += ", " + _isDeleted ;
            strQueryUpdates += ", IsDeleted = " + _isDeleted;
            SqlDataReader dr = await MyCode.Utils.I("TaxAuditAttachmentType", strQueryFields.Substring(2), strQueryValues.Substring(2), strQueryUpdates.Substring(2), strQueryWhere.Substring(5).Replace("= NULL", "IS NULL"));
			return DTO.TaxAuditAttachmentType(dr);
		}
		#endregion

		#region Edit
		public static async Task<List<TaxAuditAttachmentType>> EditTaxAuditAttachmentType(TaxAuditAttachmentType csDataForm)
		{
            await BusinessLogic.ValidateBeforePost(csDataForm, MyCode.Utils.CrudAction.Edit);

            // Query Properties.
            string strQueryFields = "";
			string strQueryValues = "";

			// Data Properties.
            string taxAuditAttachmentTypeEntryID;

            string version_taxAuditAttachmentTypeName;
            string _taxAuditAttachmentTypeName;

            string version_isRequired;
            string _isRequired;

			string version_updatedBy;
			string _updatedBy;
			string version_updatedOn;
			string _updatedOn;

			string version_isDeleted;
			string _isDeleted;
            TaxAuditAttachmentType oldTaxAuditAttachmentType = await CheckConcurrency(csDataForm);

            taxAuditAttachmentTypeEntryID = MyCode.Utils.valNull(csDataForm.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strQueryValues += " AND EntryID = " + taxAuditAttachmentTypeEntryID;

            version_taxAuditAttachmentTypeName = MyCode.Utils.valNull(csDataForm.TaxAuditAttachmentTypeName);
            _taxAuditAttachmentTypeName = MyCode.Utils.valNull(oldTaxAuditAttachmentType.TaxAuditAttachmentTypeName);
            if (version_taxAuditAttachmentTypeName != _taxAuditAttachmentTypeName)
            {
                strQueryFields += ", TaxAuditAttachmentTypeName = " + version_taxAuditAttachmentTypeName ;
            }

            version_isRequired = MyCode.Utils.valNull(csDataForm.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            _isRequired = MyCode.Utils.valNull(oldTaxAuditAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (version_isRequired != _isRequired) strQueryFields += ", IsRequired = " + version_isRequired;

			version_updatedBy = MyCode.Utils.valNull(csDataForm.UpdatedBy.ToString(), true);
			_updatedBy = MyCode.Utils.valNull(oldTaxAuditAttachmentType.UpdatedBy.ToString(), true);
			if (version_updatedBy != _updatedBy) strQueryFields += ", UpdatedBy = " + version_updatedBy;
			version_updatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(csDataForm.UpdatedOn));
			_updatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oldTaxAuditAttachmentType.UpdatedOn));
			if (version_updatedOn != _updatedOn) strQueryFields += ", UpdatedOn = " + version_updatedOn;

			version_isDeleted = MyCode.Utils.valNull(csDataForm.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			_isDeleted = MyCode.Utils.valNull(oldTaxAuditAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (version_isDeleted != _isDeleted) strQueryFields += ", IsDeleted = " + version_isDeleted;
			if (strQueryFields == "")
			{
				return null;
			}
			SqlDataReader dr = await MyCode.Utils.K("TaxAuditAttachmentType", strQueryFields.Substring(2), strQueryValues.Substring(5).Replace("= NULL", "IS NULL"));
			return DTO.TaxAuditAttachmentType(dr);
		}
		#endregion Edit

		#region Delete
		public static async Task<int> DeleteTaxAuditAttachmentType(TaxAuditAttachmentType csDataForm)
		{
            await BusinessLogic.ValidateBeforePost(csDataForm, MyCode.Utils.CrudAction.Delete);

            string strQueryFields = "";
			string taxAuditAttachmentTypeEntryID;

			TaxAuditAttachmentType version_taxAuditAttachmentType;

			version_taxAuditAttachmentType = await CheckConcurrency(csDataForm);

			taxAuditAttachmentTypeEntryID = csDataForm.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(taxAuditAttachmentTypeEntryID)){ taxAuditAttachmentTypeEntryID = "NULL"; }
            strQueryFields += " AND EntryID = " + taxAuditAttachmentTypeEntryID;
			int x = await MyCode.Utils.M("TaxAuditAttachmentType", strQueryFields.Substring(5).Replace("= NULL", "IS NULL"));
			return x;
		}
		#endregion

		#region BusinessLogic

		private static async Task<TaxAuditAttachmentType> CheckConcurrency(TaxAuditAttachmentType csDataForm)
        {
            List<TaxAuditAttachmentType> taxAuditAttachmentTypes = await ErpWeb.Services.Models.CRUD.TaxAuditAttachmentType(csDataForm.EntryID);
            if (taxAuditAttachmentTypes == null || taxAuditAttachmentTypes.Count != 1) throw new Exception("An error has occured. Please try again later.");

            TaxAuditAttachmentType oldTaxAuditAttachmentType = taxAuditAttachmentTypes[0];

            //Concurrency Check
            if (oldTaxAuditAttachmentType.SysRowVersion != csDataForm.SysRowVersion) throw new Exception("The record has been changed by another user therefore the changes you are trying to save will be lost");

            //3 Way Comparison Check
            if (csDataForm.UpdatedBy.HasValue && oldTaxAuditAttachmentType.CreatedBy.HasValue && oldTaxAuditAttachmentType.CreatedBy.Value != csDataForm.UpdatedBy.Value)
            {
                List<Config> _configs = await DTO.Config("SELECT CompanyWide, value FROM Config WITH (NOLOCK) WHERE[Config].[Key] = 'AllowedToConfirmTheirOwnEntry' And Value like '%" + csDataForm.UpdatedBy.Value.ToString() + "%'");
                if (_configs != null && _configs.Count > 0)
                {
                    return oldTaxAuditAttachmentType;
                }

                List<UserData> _userDatas = await DTO.UserData("Exec [dbo].[SYSUserData] @SessionEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @FilterList = '[{[op]:[EQ],[field]:[EntryID],[value]:" + oldTaxAuditAttachmentType.CreatedBy.Value.ToString() + "}]', @AdvancedFilter = '" + 1.ToString() + "', @NoFilter = " + 1.ToString());
                if (_userDatas != null && _userDatas.Count > 0 && _userDatas[0].IsActive && !_userDatas[0].IsDeleted) {

                    DataTable dt = await MyCode.Utils.GetDTAsync("SELECT IsSupervisor FROM UserData WITH (NOLOCK) WHERE UserData.EntryID IN (" + csDataForm.UpdatedBy.Value.ToString() + ", " + oldTaxAuditAttachmentType.CreatedBy.Value.ToString() + ") and UserData.IsActive = 1 and IsNull(UserData.IsDeleted, '0') <> '1'", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") {
                        throw new Exception("The selected User is not allowed to confirm their own Entry");
                    }
                }
            }

            return oldTaxAuditAttachmentType;
        }
        #endregion
    }
}
