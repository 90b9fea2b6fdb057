/*
 * Reads VehiclePlateLicenseRate rows and writes ItemSize rows by building query text, handing it
 * to Utils helpers and mapping the returned SqlDataReader through the matching DTO method. The
 * read overloads differ only in how they shape that text: a default page, one id, five checked
 * filter values, or a field list plus a column test or a suffix. Create, Update and Delete each
 * call BusinessLogic.ValidateBeforePost first, so a failed validation stops them before any text
 * is built. Update and Delete also load the stored record through CRUD.ItemSizePost before
 * building their key condition on EntryID.
 */
namespace ErpWeb.Services.Models { using System; using System.Collections.Generic; using System.Data; using System.Data.SqlClient; using System.Globalization; using System.Linq; using System.Text.RegularExpressions; using System.Threading.Tasks; using MyCode; using Formatting = Newtonsoft.Json.Formatting; using OTWB = global::A.OTWB;

    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty field text with the page number and size defaults from Utils, so how many
        /// rows come back depends on those defaults.
        /// </summary>
        public static async Task<List<VehiclePlateLicenseRate>> VehiclePlateLicenseRate()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.VehiclePlateLicenseRate.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            var list = DTO.VehiclePlateLicenseRate(reader);
            return list;
        }
        public static async Task<List<VehiclePlateLicenseRate>> VehiclePlateLicenseRate(int id)
        {
            // The id is formatted with InvariantCulture, so only digits and an optional minus sign
            // join the fixed prefix.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2262100) + id.ToString(CultureInfo.InvariantCulture));
            var list = DTO.VehiclePlateLicenseRate(reader);
            return list;
        }
        public static async Task<List<VehiclePlateLicenseRate>> ReadWhere(string value1, string value2, string value3, string dateFrom, string dateTo)
        {
            // Each argument must equal the OTWB.B(1525) text, compared after ToLower so case is
            // ignored, or parse as an int for the three values or as a DateTime for the two dates.
            // The first failing argument throws and nothing is queried. A null argument throws
            // NullReferenceException at ToLower.
            if (value1.ToLower() != OTWB.B(1525) && !int.TryParse(value1, out _))
            { throw new Exception(OTWB.B(2262187)); }
            if (value2.ToLower() != OTWB.B(1525) && !int.TryParse(value2, out _))
            { throw new Exception(OTWB.B(1795336)); }
            if (value3.ToLower() != OTWB.B(1525) && !int.TryParse(value3, out _))
            { throw new Exception(OTWB.B(2262280)); }
            if (dateFrom.ToLower() != OTWB.B(1525) && !DateTime.TryParse(dateFrom, out _))
            { throw new Exception(OTWB.B(1495405)); }
            if (dateTo.ToLower() != OTWB.B(1525) && !DateTime.TryParse(dateTo, out _))
            { throw new Exception(OTWB.B(2247502)); }

            // The values go in exactly as passed, in the order value1, value2, value3, dateFrom,
            // dateTo. The parsing above only checked them and didn't reformat them.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2262377) + value1 + OTWB.B(1794878) + value2 + OTWB.B(2261988) + value3 + OTWB.B(1494544) + dateFrom + OTWB.B(2247741) + dateTo + OTWB.B(1495838));
            var list = DTO.VehiclePlateLicenseRate(reader);
            return list;
        }
        public static async Task<List<VehiclePlateLicenseRate>> VehiclePlateLicenseRate(string Fields, int take, int num)
        {
            // num fills the slot that the parameterless overload gives PageNumberDefault, and take
            // fills the PageSizeDefault slot.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.VehiclePlateLicenseRate.ALL(Fields, num, take));
            var list = DTO.VehiclePlateLicenseRate(reader);
            return list;
        }
        public static async Task<List<VehiclePlateLicenseRate>> VehiclePlateLicenseRate(string Fields, string wherefield, int wherevalue, int take, int num)
        {
            // The check runs only when a name is given. A name must start with a letter or
            // underscore and may then hold letters, digits, underscores, dots and square brackets,
            // so t.[EntryID] passes while 1x or Entry ID throws.
            if (!string.IsNullOrEmpty(wherefield) && !Regex.IsMatch(wherefield, @"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$"))
            { throw new Exception("Invalid field name."); }

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.VehiclePlateLicenseRate.ALL(Fields, num, take) + OTWB.B(1493668) + wherefield + OTWB.B(1493675) + wherevalue.ToString(CultureInfo.InvariantCulture));
            var list = DTO.VehiclePlateLicenseRate(reader);
            return list;
        }
        public static async Task<List<VehiclePlateLicenseRate>> VehiclePlateLicenseRate(string Fields, int take, int num, string sortOrder)
        {
            // sortOrder is appended after the ALL text unchanged, so only a value that
            // IsFilterCondition accepts reaches the query.
            if (!IsFilterCondition(sortOrder)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(Models.VehiclePlateLicenseRate.ALL(Fields, num, take) + sortOrder);
            var list = DTO.VehiclePlateLicenseRate(reader);
            return list;
        }
        public static async Task<List<ItemSize>> Create(ItemSize item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string values = "";
            string updates = "";

            // Each call extends all three lists at once: the value after a separator in values,
            // the column text in columns, and the assignment text plus the same value in updates.
            // Columns and values stay aligned by position only while every column goes through
            // this helper.
            void AddColumn(string column, string update, string value)
            {
                values = values + OTWB.B(2226) + value;
                columns += column;
                updates = updates + update + value;
            }

            // The formatted name feeds both the key condition and the ItemSizeName column, so both
            // see the same text.
            string name = ErpWeb.Services.MyCode.Utils.valNull(item.ItemSizeName);
            where = where + OTWB.B(2262529) + name;
            AddColumn(OTWB.B(2262570), OTWB.B(2262599), name);
            AddColumn(OTWB.B(1492285), OTWB.B(1492308), ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true));
            AddColumn(OTWB.B(1492337), OTWB.B(1492360), ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn)));
            // These last three entries take fixed OTWB texts instead of fields of item.
            AddColumn(OTWB.B(1492389), OTWB.B(1492412), OTWB.B(1525));
            AddColumn(OTWB.B(1492441), OTWB.B(1492464), OTWB.B(1525));
            AddColumn(OTWB.B(1492493), OTWB.B(1492516), OTWB.B(1534));

            // Each Substring drops the characters a list gained ahead of its first entry. The key
            // condition also has one fixed text replaced by another before Utils.I receives the
            // table text and the four texts.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2262634), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var list = DTO.ItemSize(reader);
            return list;
        }
        public static async Task<List<ItemSize>> Update(ItemSize item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string updates = "";
            string where = "";
            // The record returned by CRUD.ItemSizePost is the baseline, and each field is
            // formatted the same way on both sides before comparing.
            ItemSize current = await CRUD.ItemSizePost(item);

            // Appends an assignment only when the two texts differ as strings.
            void CompareColumn(string update, string value, string currentValue)
            {
                if (value != currentValue) updates = updates + update + value;
            }

            where = where + OTWB.B(1492638) + ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Example: if only ItemSizeName changed, updates ends up holding just that assignment
            // and the other three comparisons add nothing.
            CompareColumn(OTWB.B(2262599),
                ErpWeb.Services.MyCode.Utils.valNull(item.ItemSizeName),
                ErpWeb.Services.MyCode.Utils.valNull(current.ItemSizeName));
            CompareColumn(OTWB.B(1492412),
                ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true),
                ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true));
            CompareColumn(OTWB.B(1492464),
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn)),
                ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn)));
            CompareColumn(OTWB.B(1492516),
                ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true),
                ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true));

            // When no field differs, the method returns null rather than a list and Utils.K is
            // never called.
            if (updates == "")
            { return null; }

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2262634), updates.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            var list = DTO.ItemSize(reader);
            return list;
        }
        public static async Task<int> Delete(ItemSize item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string where = "";
            // The loaded record is discarded, but an exception from this call still stops the
            // delete before Utils.M runs.
            await CRUD.ItemSizePost(item);

            where = where + OTWB.B(1492638) + item.EntryID.ToString(CultureInfo.InvariantCulture);
            int result = await ErpWeb.Services.MyCode.Utils.M(OTWB.B(2262634), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return result;
        }
        }
}
