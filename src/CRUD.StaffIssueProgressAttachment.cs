/*
 * Maintains StaffIssueProgressAttachmentType rows and offers further StaffIssueProgressAttachment
 * lookups. The type Get validates its two arguments, calls the
 * StaffIssueProgressAttachmentType_Select procedure, and returns the rows through
 * DTO.StaffIssueProgressAttachment. Post builds column, value, pair and match strings for Utils.I.
 * Put and Delete first await CRUD.GetV on the incoming object, then call Utils.K or Utils.M. The
 * OnetoMany overloads add a RefKey filter or a checked filter expression to
 * StaffIssueProgressAttachment.ALL.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "CRUD"
        /// <summary>
        /// Entry must be "null" in any case or an int. FilterExp must be "null" or at most 250
        /// characters. A null argument throws from ToLower before either check.
        /// </summary>
        public static async Task<List<StaffIssueProgressAttachment>> GetStaffIssueProgressAttachment(string Entry , string FilterExp)
        {
            if (Entry.ToLower() != "null")
            {
                int id;
                if (!int.TryParse(Entry, out id))
                {
                    throw new Exception("Invalid Request, Entry ID should be number");
                }
            }

            if (FilterExp.ToLower() != "null")
            {
                if (FilterExp.Length > 250)
                {
                    throw new Exception("Invalid Request, Filter Expression Can have Maximum 250 Charactor");
                }
            }

            // Entry is spliced in exactly as given, while FilterExp first goes through
            // Utils.SingleQuotesExceptNull. For Entry "5" the call text starts
            // "StaffIssueProgressAttachmentType_Select 5,".
            SqlDataReader _reader = await Utils.V("StaffIssueProgressAttachmentType_Select " + Entry + "," + Utils.SingleQuotesExceptNull(FilterExp));
            return DTO.StaffIssueProgressAttachment(_reader);
        }
        

        /// <summary>
        /// _param collects column names, _paramFormat the values and _valueFormat the column=value
        /// pairs. _value holds only the name pair and is passed as the match text to Utils.I.
        /// </summary>
        public static async Task<List<StaffIssueProgressAttachmentType>> PostStaffIssueProgressAttachmentType(StaffIssueProgressAttachmentType StaffIssueProgressAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(StaffIssueProgressAttachmentType, Utils.CrudAction.Create);
            string _param = "";
            string _value = "";
            string _paramFormat = "";
            string _valueFormat = "";
            string _val;

            _val = Utils.valNull(StaffIssueProgressAttachmentType.StaffIssueProgressAttachmentTypeName);
            _value = _value + ",StaffIssueProgressAttachmentTypeName=" + _val;
            _paramFormat = _paramFormat + "," + _val;

            _param += ",StaffIssueProgressAttachmentTypeName";
            _valueFormat += ",StaffIssueProgressAttachmentTypeName=" + _val;
            
            _val = Utils.valNull(StaffIssueProgressAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _paramFormat = _paramFormat + "," + _val;

            _param += ",IsRequired";
            _valueFormat += ",IsRequired=" + _val;
            
            _val = Utils.valNull(StaffIssueProgressAttachmentType.CreatedBy.ToString(), true);
            _paramFormat = _paramFormat + "," + _val;

            _param += ",CreatedBy";
            _valueFormat += ",CreatedBy=" + _val;
            
            _val = Utils.valNull(Utils.ToDateString(StaffIssueProgressAttachmentType.CreatedOn));
            _paramFormat = _paramFormat + "," + _val;

            _param += ",CreatedOn";
            _valueFormat += ",CreatedOn=" + _val;
            
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, ignoring the
            // incoming object.
            _val = "null";
            _paramFormat = _paramFormat + "," + _val;

            _param += ",UpdatedBy";
            _valueFormat += ",UpdatedBy=" + _val;
            
            _val = "null";
            _paramFormat = _paramFormat + "," + _val;

            _param += ",UpdatedOn";
            _valueFormat += ",UpdatedOn=" + _val;
            
            _val = "0";
            _paramFormat = _paramFormat + "," + _val;

            _param += ",IsDeleted";
            _valueFormat += ",IsDeleted=" + _val;
            


            // Substring(1) drops each string's leading comma. In the match text, Replace turns
            // every "$0" into one backslash, since "\\" is a single backslash in C#.
            SqlDataReader _reader = await Utils.I("StaffIssueProgressAttachmentType", _param.Substring(1), _paramFormat.Substring(1), _valueFormat.Substring(1), _value.Substring(1).Replace("$0", "\\"));
            return DTO.StaffIssueProgressAttachmentType(_reader);
        }

        /// <summary>
        /// _newData holds the row from CRUD.GetV and is what every field is compared against.
        /// EntryID goes only into the equality text. The type name is compared, but CreatedBy and
        /// CreatedOn are not, so they are never updated.
        /// </summary>
        public static async Task<List<StaffIssueProgressAttachmentType>> PutStaffIssueProgressAttachmentType(StaffIssueProgressAttachmentType StaffIssueProgressAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(StaffIssueProgressAttachmentType, Utils.CrudAction.Edit);
            string _paramChanged = "";
            string _paramEqual = "";
            string _val;
            StaffIssueProgressAttachmentType _oldData = await CRUD.GetV(StaffIssueProgressAttachmentType);
            StaffIssueProgressAttachmentType _newData = _oldData;
            _oldData = null;
            _val = Utils.valNull(StaffIssueProgressAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _paramEqual = _paramEqual + ",EntryID=" + _val;

            _val = Utils.valNull(StaffIssueProgressAttachmentType.StaffIssueProgressAttachmentTypeName);
            var _oldvalue = Utils.valNull(_newData.StaffIssueProgressAttachmentTypeName);
            // Values are compared as formatted strings, so a change appears only when the valNull
            // output differs.
            if(_val != _oldvalue) _paramChanged += ",StaffIssueProgressAttachmentTypeName=" + _val;

            _val =  Utils.valNull(StaffIssueProgressAttachmentType.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _oldvalue =  Utils.valNull(_newData.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if(_val != _oldvalue) _paramChanged += ",IsRequired=" + _val;

            _val =  Utils.valNull(StaffIssueProgressAttachmentType.UpdatedBy.ToString(), true);
            _oldvalue =  Utils.valNull(_newData.UpdatedBy.ToString(), true);
            if(_val != _oldvalue) _paramChanged += ",UpdatedBy=" + _val;

            _val =  Utils.valNull(Utils.ToDateString(StaffIssueProgressAttachmentType.UpdatedOn));
            _oldvalue =  Utils.valNull(Utils.ToDateString(_newData.UpdatedOn));
            if(_val != _oldvalue) _paramChanged += ",UpdatedOn=" + _val;

            _val =  Utils.valNull(StaffIssueProgressAttachmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _oldvalue =  Utils.valNull(_newData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if(_val != _oldvalue) _paramChanged += ",IsDeleted=" + _val;

            // Returns null, not an empty list, when no compared field changed, and skips the
            // database call.
            if(_paramChanged == "") return null; 

            // Substring(1) drops the leading comma. The "$0" replacement applies only to the
            // EntryID equality text, not to the changed values.
            SqlDataReader _reader = await Utils.K("StaffIssueProgressAttachmentType", _paramChanged.Substring(1), _paramEqual.Substring(1).Replace("$0", "\\"));
            return DTO.StaffIssueProgressAttachmentType(_reader);
        }

        public static async Task<int> DeleteStaffIssueProgressAttachmentType(StaffIssueProgressAttachmentType StaffIssueProgressAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(StaffIssueProgressAttachmentType, Utils.CrudAction.Delete);
            string _paramEqual = "";
            string _val;
            // CRUD.GetV is awaited before Utils.M, so any exception it raises stops the delete.
            StaffIssueProgressAttachmentType _oldData = await CRUD.GetV(StaffIssueProgressAttachmentType);
            StaffIssueProgressAttachmentType _newData = _oldData;
            _oldData = null;
            _val = StaffIssueProgressAttachmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // If EntryID formats to an empty string, the text "null" is used so the equality still
            // has a value.
            if (String.IsNullOrEmpty(_val)) _val = "null";

            _paramEqual = _paramEqual + ",EntryID=" + _val;


            int _result = await Utils.M("StaffIssueProgressAttachmentType",  _paramEqual.Substring(1).Replace("$0", "\\"));
            return _result;
        }
        #endregion CRUD


        #region "OnetoMany"
        public static async Task<List<StaffIssueProgressAttachment>> GetStaffIssueProgressAttachment(string Entry, int StaffIssueProgressAttachmentTypeID, int EntryID)
        {
            // Entry, the type id and EntryID go straight to StaffIssueProgressAttachment.ALL,
            // which decides how they filter.
            SqlDataReader _reader = await Utils.V(Models.StaffIssueProgressAttachment.ALL(Entry, StaffIssueProgressAttachmentTypeID, EntryID));
            return DTO.StaffIssueProgressAttachment(_reader);
        }

        public static async Task<List<StaffIssueProgressAttachment>> GetStaffIssueProgressAttachment(string Entry, string RefKey, int RefID, int StaffIssueProgressAttachmentTypeID, int EntryID)
        {
            // A null RefKey becomes empty and single quotes are doubled. RefID is appended right
            // after the closing quote, so RefKey "a'b" with RefID 7 gives " and RefKey='a''b'7".
            SqlDataReader _reader = await Utils.V(Models.StaffIssueProgressAttachment.ALL(Entry, StaffIssueProgressAttachmentTypeID, EntryID) + " and RefKey='" + (RefKey ?? "").Replace("'", "''") + "'" + RefID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.StaffIssueProgressAttachment(_reader);
        }

        public static async Task<List<StaffIssueProgressAttachment>> GetStaffIssueProgressAttachment(string Entry, int StaffIssueProgressAttachmentTypeID, int EntryID, string FilterExp)
        {
            // FilterExp is appended directly after the ALL output, so IsFilterCondition must
            // accept it first.
            if (!IsFilterCondition(FilterExp)) throw new Exception("Invalid filter");
            SqlDataReader _reader = await Utils.V(Models.StaffIssueProgressAttachment.ALL(Entry, StaffIssueProgressAttachmentTypeID, EntryID) + FilterExp);
            return DTO.StaffIssueProgressAttachment(_reader);
        }

        #endregion
    }
}
