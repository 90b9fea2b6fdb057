using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode {
	public static partial class Utils {
		/// <summary>
		/// The rows of a CMS site's files, HTML blocks and values: the caller appends the site's EntryID, its filter
		/// and SqlFilterEnd.
		/// </summary>
		public const string CmsFileBySiteSql = "SELECT * FROM tbCmsFile WHERE CmsSiteFK = ";
		public const string CmsHtmlBySiteSql = "SELECT * FROM tbCmsHtml WHERE CmsSiteFK = ";
		public const string CmsValueBySiteSql = "SELECT * FROM tbCmsValue WHERE CmsSiteFK = ";
		public const string SqlFilterEnd = ";";

		/// <summary>
		/// HTML-encoded forms of the characters that ToStringJson of the entity classes escapes.
		/// </summary>
		public const string strAmpHtmlEncoded = "&amp;";
		public const string strForwardSlashHtmlEncoded = "&#47;";
		public const string strSQEncoded = "&#39;";
		public const string strCrLfEncoded = "&#13;&#10;";
		public const string strTab = "\t";
		public const string strTabEncoded = "&#9;";

		/// <summary>
		/// Marks in the URL-parameter text of the entity classes that ToString / ToStringJson turn into other marks: the
		/// bounds of the text and of a nested parent, a parent's end, the name=value sign and the quote, and their JSON forms.
		/// </summary>
		public const string jsonCaseStart = "(";
		public const string jsonCaseEnd = ")";
		public const string parentCaseStart = "[";
		public const string parentCaseEnd = "]";
		public const string endOfString = ";";
		public const string _hash = "#";
		public const string _v = "|";
		public const string _delimiter = ",";
		public const string _equ = "=";
		public const string _se_bl = ":";
		public const string _est = "'";
		public const string _se = "\"";

		/// <summary>
		/// The IsDeleted and SysRowVersion pairs of the URL-parameter text (the row version after a separator).
		/// </summary>
		public const string isDeleted1 = "isDeleted=";
		public const string sysRowVersion1 = AMP + "sysRowVersion=";

		/// <summary>
		/// value as JSON text (Json.NET, default settings).
		/// </summary>
		public static string ToJSON(this object value) {
			return Newtonsoft.Json.JsonConvert.SerializeObject(value);
		}

		/// <summary>
		/// The rows of dt as T objects: each column sets the property of the same name (case ignored); DBNull and
		/// columns without a property are skipped.
		/// </summary>
		public static List<T> ConvertClassFromDataTable<T>(DataTable dt) where T : new() {
			List<T> list = new List<T>();
			if (dt == null) return list;
			Dictionary<string, PropertyInfo> properties = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
			foreach (PropertyInfo property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
				if (property.CanWrite && property.GetIndexParameters().Length == 0 && !properties.ContainsKey(property.Name))
					properties.Add(property.Name, property);
			foreach (DataRow row in dt.Rows) {
				T item = new T();
				foreach (DataColumn column in dt.Columns) {
					PropertyInfo property;
					object value = row[column];
					if (value == DBNull.Value || !properties.TryGetValue(column.ColumnName, out property))
						continue;
					Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					if (type.IsEnum)
						value = Enum.ToObject(type, value);
					else if (!type.IsInstanceOfType(value))
						value = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
					property.SetValue(item, value);
				}
				list.Add(item);
			}
			return list;
		}
	}
}
