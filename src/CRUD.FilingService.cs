/*
 * Reads, pages and searches filing service rows, and inserts and updates filing service
 * attachments. Every read builds SQL text, runs it through MyCode.Utils.V and maps the reader with
 * DTO.FilingService or DTO.FilingServiceAttachment. The dto overload of FilingService reloads the
 * stored row by EntryID and checks its row version and the caller's rights over another user's row
 * before handing back that stored row. The attachment writes first call
 * BusinessLogic.ValidateBeforePost, then pack their columns into comma-joined strings for
 * MyCode.Utils.I.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row, not dto. It throws when EntryID matches anything other than
        /// exactly one row, or when the stored SysRowVersion differs from the one the caller
        /// loaded.
        /// </summary>
        public static async Task<FilingService> FilingService(FilingService dto)
        {
            List<FilingService> _ds = await FilingService(dto.EntryID);
            if (_ds == null || _ds.Count != 1)
                throw new Exception("لا يوجد معاملة بهذا الرقم");
            FilingService _DTO = _ds[0];

            if (_DTO.SysRowVersion != dto.SysRowVersion)
                throw new Exception("المعاملة تغيرت قيمها منذ تم بدء التغيير");

            // The rights check runs only when UpdatedBy and CreatedBy both have values and differ.
            // For example, CreatedBy 5 with UpdatedBy 5 skips straight to the final return.
            if (dto.UpdatedBy.HasValue && _DTO.CreatedBy.HasValue && _DTO.CreatedBy.Value != dto.UpdatedBy.Value)
            {
                // Any Config row matching one of the listed IDs, or an ID equal to the updater's
                // number, counts as permission and returns the stored row at once.
                var _configs = await DTO.Config("WHERE (ConfigID = 14400) OR (ConfigID = 14402) OR (ConfigID = 14404) OR " +
                        "(ConfigID = 14408) OR (ConfigID = 14412) OR (ConfigID = 14416) OR (ConfigID = 14419) OR " +
                        "(ConfigID = 14420) OR (ConfigID = 14436) OR (ConfigID = 14450) OR (ConfigID = 14458) OR " +
                        "(ConfigID = 14459) OR (ConfigID = 14436) OR (ConfigID = 14457) OR (ConfigID = 14467) OR " +
                        "(ConfigID = 14400) OR (ConfigID = 14533) OR (CONFIGID = " + dto.UpdatedBy.Value.ToString() + ") OR (ConfigID = 14705)");

                if (_configs != null && _configs.Count > 0)
                    return _DTO;

                // Selects the current session user's row, or the creator's row, ordered by the
                // first column descending. Only the first row returned is inspected below.
                List<UserData> _li = await DTO.UserData(" WHERE  (EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                  " AND SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "') OR  EntryID=" +
                  _DTO.CreatedBy.Value.ToString() + " ORDER BY " + 1.ToString() + " DESC," + 1.ToString());
                // If that first row is missing, inactive or deleted, no EventCondition check is
                // made and the stored row is returned.
                if (_li != null && _li.Count > 0 && _li[0].IsActive && !_li[0].IsDeleted)
                {
                    // Counts non-deleted EventCondition rows pairing the updater (ConditionTypeFK)
                    // with the creator (EventTypeFK).
                    DataTable _dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT COUNT(EntryID) FROM dbo.EventCondition WHERE ConditionTypeFK=" +
                      dto.UpdatedBy.Value.ToString() + " AND EventTypeFK=" + _DTO.CreatedBy.Value.ToString() + " AND ISNULL(IsDeleted, 0) = 0", false, "", "");

                    // Anything other than a count of exactly "1" throws. A count of 0 and a count
                    // of 2 both reject the change.
                    if (_dt == null || _dt.Rows.Count == 0 || _dt.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("لا يمكن تنفيذ إجراء علي معاملة لم يتم إنشاؤها من قبلك في حال عدم وجود صلاحية. الرجاء التصريح بلازم");
                    }
                    _dt = null;
                }
                _configs = null;

            }

            return _DTO;
        }

        /// <summary>
        /// First page of 25 rows with an empty filter.
        /// </summary>
        public static async Task<List<FilingService>> FilingService()
        {
            SqlDataReader _dr = await MyCode.Utils.V(ErpWeb.Services.Models.FilingService.ALL("",1,25));

            return DTO.FilingService(_dr);
        }

        public static async Task<List<FilingService>> FilingService(int EntryID)
        {
            // Returns a list rather than a single row; callers such as the dto overload check that
            // it has exactly one element.
            SqlDataReader _dr = await MyCode.Utils.V("SELECT * FROM dbo.tbFilingService WHERE (EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")");

            return DTO.FilingService(_dr);
        }

        public static async Task<List<FilingService>> FilingService(string Where, int PageNo, int PageSize)
        {
            SqlDataReader _dr = await MyCode.Utils.V(ErpWeb.Services.Models.FilingService.ALL(Where, PageNo, PageSize));

            return DTO.FilingService(_dr);
        }

        public static async Task<List<FilingService>> FilingService(string Where, int PageNo, int PageSize, string OrderBy)
        {
            // OrderBy must pass IsFilterCondition, then is appended directly after the ALL text
            // with no keyword or space added.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader _dr = await MyCode.Utils.V(ErpWeb.Services.Models.FilingService.ALL(Where, PageNo, PageSize) + OrderBy);

            return DTO.FilingService(_dr);
        }

        public static async Task<List<FilingService>> FilingService(string Where, string OrderBy, int OrderType, int PageNo, int PageSize)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Produces " ORDER BY <OrderBy> <OrderType>", with OrderType written as an
            // invariant-culture integer.
            SqlDataReader _dr = await MyCode.Utils.V(ErpWeb.Services.Models.FilingService.ALL(Where, PageNo, PageSize) + " ORDER BY " + OrderBy + " " + OrderType.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.FilingService(_dr);
        }

        /// <summary>
        /// Each argument must be the literal "null" (any case) or parse: the integers PageNo,
        /// PageSize, OrderType and ReferenceID, and the date OrderBy. The parsed values are
        /// discarded; the original strings are spliced into the EXEC. A null argument throws from
        /// ToLower.
        /// </summary>
        public static async Task<List<FilingService>> FilingService(string PageNo, string PageSize, string OrderBy, string OrderType, string ReferenceID)
        {
            int _id;
            if (PageNo.ToLower() != "null")
                if (!int.TryParse(PageNo, out _id))
                {
                    throw new Exception("خطأ في متغير الرقم المرجعي صفحة");
                }

            if (PageSize.ToLower() != "null")
                if (!int.TryParse(PageSize, out _id))
                {
                    throw new Exception("خطأ في متغير الرقم حجم صفحة");
                }

            if (OrderBy.ToLower() != "null")
                if (!DateTime.TryParse(OrderBy, out DateTime _Date))
                {
                    throw new Exception("خطأ في متغير التاريخ ترتيب حسب");
                }

            if (OrderType.ToLower() != "null")
                if (!int.TryParse(OrderType, out _id))
                {
                    throw new Exception("خطأ في متغير الرقم نوع ترتيب");
                }

            if (ReferenceID.ToLower() != "null")
                if (!int.TryParse(ReferenceID, out _id))
                {
                    throw new Exception("خطأ في متغير الرقم المرجعي");
                }


            // Numeric "null" arguments reach the procedure as SQL NULL, but OrderBy is quoted, so
            // a "null" OrderBy arrives as the text 'null'.
            SqlDataReader _dr = await MyCode.Utils.V("EXEC [Dba].[SpFilingServiceSearch] @PageNo = " + PageNo + ", @PageSize = " + PageSize +
                ", @OrderBy = '" + OrderBy + "', @OrderType = " + OrderType + ", @ReferenceID = " + ReferenceID + ";");

            return DTO.FilingService(_dr);
        }

        /// <summary>
        /// Each column appends a comma-prefixed piece to _names (column list), _values (value list)
        /// and _parValues (a semicolon-separated descriptor starting with column name and type and
        /// ending with the value). Only FilingServiceFK and Filename also add " AND col=value" to
        /// _where.
        /// </summary>
        public static async Task<List<FilingServiceAttachment>> InsertFilingServiceAttachment(FilingServiceAttachment dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, MyCode.Utils.CrudAction.Create);
            string _names = "",_parValues ="",_values="",_where="";
            string _v;


            _v = MyCode.Utils.valNull(dto.FilingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _where += " AND FilingServiceFK=" + _v; _values += ","+_v;
            _names += ",FilingServiceFK";
            _parValues +=",FilingServiceFK;Int32;0;False;false;0;19;" + _v;


            _v = MyCode.Utils.valNull(dto.Filename);
            _where += " AND Filename=" + _v; _values += ","+_v;
            _names += ",Filename";
            _parValues +=",Filename;String;200;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.FileSize.ToString(), true);
            _values += ","+_v;
            _names += ",FileSize";
            _parValues +=",FileSize;Int32;10;True;false;0;10;" + _v;


            _v = MyCode.Utils.valNull(dto.MimeType);
            _values += ","+_v;
            _names += ",MimeType";
            _parValues +=",MimeType;String;200;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.Notes);
            _values += ","+_v;
            _names += ",Notes";
            _parValues +=",Notes;String;2147483646;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.AttachmentType.ToString(), true);
            _values += ","+_v;
            _names += ",AttachmentType";
            _parValues +=",AttachmentType;Int32;0;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.CreatedBy.ToString(), true);
            _values += ","+_v;
            _names += ",CreatedBy";
            _parValues +=",CreatedBy;Int32;10;True;false;0;19;" + _v;


            _v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dto.CreatedOn));
            _values += ","+_v;
            _names += ",CreatedOn";
            _parValues +=",CreatedOn;DateTime;23;True;false;0;34;" + _v;


            // IsActive, IsDefaultItem and IsDeleted are inserted as 0 whatever the dto holds.
            _v = "0";
            _values += ","+_v;
            _names += ",IsActive";
            _parValues +=",IsActive;Boolean;4;False;false;0;1;" + _v;


            _v = "0";
            _values += ","+_v;
            _names += ",IsDefaultItem";
            _parValues +=",IsDefaultItem;Boolean;4;False;false;0;1;" + _v;


            _v = "0";
            _values += ","+_v;
            _names += ",IsDeleted";
            _parValues +=",IsDeleted;Boolean;4;False;false;0;1;" + _v;


            // Substring(1) drops the leading comma, and _where.Substring(5) drops the first " AND
            // ". Replace turns "=null" into " IS NULL", so a Filename of null yields "Filename IS
            // NULL".
            SqlDataReader _dr = await MyCode.Utils.I("[Dba].[SpFilingServiceAttachment]", _names.Substring(1), _values.Substring(1), _parValues.Substring(2), _where.Substring(5).Replace("=null", " IS NULL"));

            return DTO.FilingServiceAttachment(_dr);

        }

        /// <summary>
        /// Only FilingServiceFK, Filename, Notes and AttachmentType go into _names and _par.
        /// _values and _parValues carry every field, including the updater, flags and
        /// SysRowVersion.
        /// </summary>
        public static async Task<List<FilingServiceAttachment>> UpdateFilingServiceAttachment(FilingServiceAttachment dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, MyCode.Utils.CrudAction.Update);
            string _names = "",_parValues ="",_values="",_par="";
            string _v;


            _v = MyCode.Utils.valNull(dto.FilingServiceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            _names += ",FilingServiceFK"; _par += "@FilingServiceFK"; _values += ","+_v;
            _parValues +=",FilingServiceFK;Int32;0;False;false;0;19;" + _v;


            _v = MyCode.Utils.valNull(dto.Filename);
            _names += ",Filename"; _par += "@Filename"; _values += ","+_v;
            _parValues +=",Filename;String;200;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.FileSize.ToString(), true);
            _values += ","+_v;
            _parValues +=",FileSize;Int32;10;True;false;0;10;" + _v;


            _v = MyCode.Utils.valNull(dto.MimeType);
            _values += ","+_v;
            _parValues +=",MimeType;String;200;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.Notes);
            _names += ",Notes"; _par += "@Notes"; _values += ","+_v;
            _parValues +=",Notes;String;2147483646;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.AttachmentType.ToString(), true);
            _names += ",AttachmentType"; _par += "@AttachmentType"; _values += ","+_v;
            _parValues +=",AttachmentType;Int32;0;True;false;0;0;" + _v;


            _v = MyCode.Utils.valNull(dto.UpdatedBy.ToString(), true);
            _values += ","+_v;
            _parValues +=",UpdatedBy;Int32;10;True;false;0;19;" + _v;


            _v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(dto.UpdatedOn));
            _values += ","+_v;
            _parValues +=",UpdatedOn;DateTime;23;True;false;0;34;" + _v;


            // The flags use the dto value's own ToString instead of valNull, unlike the fixed 0
            // used on insert.
            _v = dto.IsActive.ToString();
            _values += ","+_v;
            _parValues +=",IsActive;Boolean;4;False;false;0;1;" + _v;


            _v = dto.IsDefaultItem.ToString();
            _values += ","+_v;
            _parValues +=",IsDefaultItem;Boolean;4;False;false;0;1;" + _v;


            _v = dto.IsDeleted.ToString();
            _values += ","+_v;
            _parValues +=",IsDeleted;Boolean;4;False;false;0;1;" + _v;


            // SysRowVersion travels with the values; this method makes no version comparison
            // itself, unlike FilingService(dto).
            _v = MyCode.Utils.valNull(dto.SysRowVersion.ToString());
            _values += ","+_v;
            _parValues +=",SysRowVersion;Binary;30;False;true;0;232;" + _v;


            // Arguments are passed to MyCode.Utils.I in a different order from the insert:
            // descriptors, values, parameter names, then column names.
            SqlDataReader _dr = await MyCode.Utils.I("[Dba].[SpFilingServiceAttachment]", _parValues.Substring(2), _values.Substring(1), _par.Substring(1), _names.Length > 0 ? _names.Substring(1) : "");

            return DTO.FilingServiceAttachment(_dr);
        }

    }
}
