/*
 * Creates, updates, deletes and reads DonationRequestAttachmentType rows. It joins bracketed
 * column names and valNull-rendered values into SQL fragments for the Utils helpers I, K, M and V,
 * then maps each reader through DTO.DonationRequestAttachmentType. Each write awaits
 * BusinessLogic.ValidateBeforePost first. Update and delete then call
 * DonationRequestAttachmentTypeCheckExisting, which reloads the row by EntryID, rejects a
 * SysRowVersion mismatch and, when the editor is not the creator, consults config, role and
 * recent-login queries. The read overloads select by EntryID, by exact name, or by name with
 * paging.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Security.Principal;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentTypeCreate(DonationRequestAttachmentType _b)
        {
            await BusinessLogic.ValidateBeforePost(_b, Utils.CrudAction.Create);

            // _C gathers the column list, _U the values, _T the column=value pairs and _V the
            // match condition. Each piece starts with a comma or ' AND ', which Substring(1) and
            // Substring(5) strip before the call.
            string _C = "";
            string _V = "";
            string _T = "";
            string _U = "";
            string _P = "";

            _P = Utils.valNull(_b.DonationRequestAttachmentTypeName);
            // Only the name feeds the match condition.
            _V += " AND [DonationRequestAttachmentTypeName] = " + _P;
            _U += "," + _P;
            _C += ",[DonationRequestAttachmentTypeName]";
            _T += ",[DonationRequestAttachmentTypeName]=" + _P;

            // IsRequired is rendered with invariant culture and marked numeric by the true
            // argument.
            _P = Utils.valNull(_b.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _U += "," + _P;
            _C += ",[IsRequired]";
            _T += ",[IsRequired]=" + _P;

            _P = Utils.valNull(_b.CreatedBy.ToString(), true);
            _U += "," + _P;
            _C += ",[CreatedBy]";
            _T += ",[CreatedBy]=" + _P;

            _P = Utils.valNull(Utils.ToDateString(_b.CreatedOn));
            _U += "," + _P;
            _C += ",[CreatedOn]";
            _T += ",[CreatedOn]=" + _P;

            // UpdatedBy and UpdatedOn are always inserted as SQL NULL, and IsDeleted as 0,
            // whatever the model holds.
            _P = "NULL";
            _U += "," + _P;
            _C += ",[UpdatedBy]";
            _T += ",[UpdatedBy]=" + _P;

            _P = "NULL";
            _U += "," + _P;
            _C += ",[UpdatedOn]";
            _T += ",[UpdatedOn]=" + _P;

            _P = "0";
            _U += "," + _P;
            _C += ",[IsDeleted]";
            _T += ",[IsDeleted]=" + _P;

            // With name value X, the condition becomes '[DonationRequestAttachmentTypeName] = X'
            // after Substring(5). The Replace then rewrites any ',N',' sequence in it to ',N''.
            SqlDataReader _dataReader = await Utils.I("DonationRequestAttachmentType", _C.Substring(1), _U.Substring(1), _T.Substring(1), _V.Substring(5).Replace(",N',", ",N'"));
            return DTO.DonationRequestAttachmentType(_dataReader);
        }

        public async static Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentTypeUpdate(DonationRequestAttachmentType _b)
        {
            await BusinessLogic.ValidateBeforePost(_b, Utils.CrudAction.Edit);
            string _C = "";
            string _V = "";
            string _T = "";
            string _U = "";
            // _a is the stored row after the concurrency and permission checks. Below, _V is
            // reused as scratch for each rendered new value, and _T carries only the EntryID
            // condition.
            DonationRequestAttachmentType _a = await DonationRequestAttachmentTypeCheckExisting(_b);

            _V = Utils.valNull(_b.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _T += "," + "EntryID" + "=" + _V;

            _V = Utils.valNull(_b.DonationRequestAttachmentTypeName);
            var _tempV = Utils.valNull(_a.DonationRequestAttachmentTypeName);
            // Each field is compared with the stored row in rendered form and is added to _C only
            // when the two differ.
            if (_V != _tempV) _C += ",[DonationRequestAttachmentTypeName]=" + _V;

            _V = Utils.valNull(_b.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _tempV = Utils.valNull(_a.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_V != _tempV) _C += ",[IsRequired]=" + _V;

            _V = Utils.valNull(_b.UpdatedBy.ToString(), true);
            _tempV = Utils.valNull(_a.UpdatedBy.ToString(), true);
            if (_V != _tempV) _C += ",[UpdatedBy]=" + _V;

            _V = Utils.valNull(Utils.ToDateString(_b.UpdatedOn));
            _tempV = Utils.valNull(Utils.ToDateString(_a.UpdatedOn));
            if (_V != _tempV) _C += ",[UpdatedOn]=" + _V;

            _V = Utils.valNull(_b.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _tempV = Utils.valNull(_a.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (_V != _tempV) _C += ",[IsDeleted]=" + _V;

            // Returns null without a database call when no field differs.
            if (_C == "") return null;

            // Without its leading comma, _C becomes the SET list. For example, two changed fields
            // give '[IsRequired]=<v1>,[UpdatedBy]=<v2>'.
            var _status = await Utils.K("DonationRequestAttachmentType", _C.Substring(1), _T.Substring(1).Replace(",N',", ",N'"));
            return DTO.DonationRequestAttachmentType(_status);
        }

        public async static Task<int> DonationRequestAttachmentTypeDelete(DonationRequestAttachmentType _b)
        {
            await BusinessLogic.ValidateBeforePost(_b, Utils.CrudAction.Delete);
            string _V = "";
            string _T = "";
            // The existing row is loaded only so that its checks can throw before Utils.M runs.
            // The condition sent to Utils.M is 'EntryID=<id>'.
            var _rowData = await DonationRequestAttachmentTypeCheckExisting(_b);
            _V = _b.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if ((string.IsNullOrEmpty(_V))) _V = "NULL";
            _T = _T + ",EntryID=" + _V;

            return await Utils.M("DonationRequestAttachmentType", _T.Substring(1).Replace(",N',", ",N'"));
        }

        public async static Task<DonationRequestAttachmentType> DonationRequestAttachmentTypeCheckExisting(DonationRequestAttachmentType _b)
        {
            DonationRequestAttachmentType _a;
            List<DonationRequestAttachmentType> _listA;
            // Reloads by EntryID and throws unless exactly one row comes back.
            _listA = await DonationRequestAttachmentType(_b.EntryID);
            if (_listA == null || _listA.Count != 1) throw new Exception("Unable to read existing information");
            _a = _listA[0];
            // A SysRowVersion mismatch throws a message telling the user to refresh and reapply
            // their changes.
            if (_a.SysRowVersion != _b.SysRowVersion) throw new Exception(@"Someone else has edited this information.
Please click Back button in your Web browser, refresh the data and apply your changes again.");

            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ.
            if ((_b.UpdatedBy != null && _a.CreatedBy != null) && _a.CreatedBy.Value != _b.UpdatedBy.Value)
            {
                var _configResult = await DTO.Config(@"where ConfigKeyName in ('Entry level to edit data after 48 hours'
                        ,'Entry level to edit data after 20 min'
                        )
                    and entryID in (select departmentEntryID from employee where UserEntryID = " + _b.UpdatedBy.Value.ToString() + ")");
                // Any Config row matching the two named edit-level keys for the department of the
                // editor's employee record returns the stored row at once, skipping the role and
                // login checks.
                if (_configResult != null && _configResult.Count > 0)
                {
                    return _a;
                }

                var _uResult = await DTO.UserData(" where EntryID in (select distinct roleentryID from RoleMenuRight where isactive=1 and isdeleted=0 and ProcessEntryID in (select ProcessEntryID from UserMenuRights where isactive=1 and isdeleted=0 and sessionid=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and usersessionid = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ")) and EntryID in (select roleEntryID from composite where isactive=1 and isdeleted=0 and MemberEntrtyID=" + _a.CreatedBy.Value.ToString() + " group by roleEntryID without(nolock))" + " and IsActive=1 and IsDeleted=0" + " and EntryID=" + 1.ToString() + " and IsRoleActive=1 and IsRoleDeleted=0" + " and RoleEntryID=" + 1.ToString());
                // The recent-login test applies only when the first user-role row is active and
                // undeleted. Otherwise the method falls through and returns the row.
                if (_uResult != null && _uResult.Count > 0 && _uResult[0].IsActive && !_uResult[0].IsDeleted)
                {
                    // Yields YES when the newest active login of either the editor or the creator
                    // has createdon later than now minus (1/24)/3 of a day. That is 1/72 of a day,
                    // so within the last 20 minutes.
                    var _direct = await Utils.GetDTAsync(@"select top 1 case when createdon > getdate()-((1.0/24.0)/3.0) then 'YES' else 'NO' end
from sysUserLogin a  where createdbyuserid IN (" + _b.UpdatedBy.Value.ToString() + ", " + _a.CreatedBy.Value.ToString() + @")       and isactive =1 and isdeleted=0
        order by createdon DESC", false, "", "");

                    // No table, no rows or a NO answer throws and blocks the edit.
                    if (_direct == null || _direct.Rows.Count == 0 || _direct.Rows[0][0].ToString() == "NO")
                    {
                        throw new Exception("You can't edit the record");
                    }
                    _direct = null;
                }
                _configResult = null;
                _uResult = null;
            }

            return _a;
        }

        public async static Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType()
        {
            // Loads the default page with an empty name and the Utils default page number and page
            // size.
            return DTO.DonationRequestAttachmentType(await Utils.V((ErpWeb.Services.Models.DonationRequestAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))));
        }
        public async static Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType(int _a)
        {
            // Selects by EntryID and resolves the creator and updater names through
            // dbo.fun_DonationRequestAttachmentTypeD2C. DonationRequestAttachmentTypeCheckExisting
            // relies on this returning exactly one row.
            return DTO.DonationRequestAttachmentType(await Utils.V(@"select 
                    P.*, dbo.fun_DonationRequestAttachmentTypeD2C(P.CreatedBy) as CreatedByName, dbo.fun_DonationRequestAttachmentTypeD2C(P.UpdatedBy) as UpdatedByName  
                    from DonationRequestAttachmentType P ((nolock))  where EntryID=" + _a.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public async static Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType(string _a)
        {
            // Rejects names longer than 150 characters unless the text is 'null' in any case. _a
            // must not be null, because ToLower is called on it first.
            if (_a.ToLower() != "null" && _a.Length > 150) throw new Exception("Invalid _DonationRequestAttachmentTypeName");
            return DTO.DonationRequestAttachmentType(await Utils.V(@"select
                    P.*, dbo.fun_DonationRequestAttachmentTypeD2C(P.CreatedBy) as CreatedByName, dbo.fun_DonationRequestAttachmentTypeD2C(P.UpdatedBy) as UpdatedByName 
                    from DonationRequestAttachmentType P ((nolock)) where DonationRequestAttachmentTypeName=N'" + Utils.SingleQuotesExceptNull(_a)));
        }

        public async static Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType(string _DonationRequestAttachmentTypeName, int _pPageNumber, int _pRecordsPerPage)
        {
            // Passes the name and paging values straight to ALL.
            return DTO.DonationRequestAttachmentType(await Utils.V(ErpWeb.Services.Models.DonationRequestAttachmentType.ALL(_DonationRequestAttachmentTypeName, _pPageNumber, _pRecordsPerPage)));
        }
    }
}
