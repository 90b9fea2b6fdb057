/*
 * Builds SQL command text from session values and caller arguments, runs it through the shared
 * query helpers, and turns the returned rows into MVC drop-down lists or user-session records.
 * login checks and quotes its inputs, stores the email in session state, then expects exactly one
 * session row back. The FillCombo methods share one command prefix and one row mapping: each row's
 * display text comes from the column named by the Country argument, and its value comes from a
 * fixed column. Some variants add a fixed first entry, and the division and days variants pass
 * extra filter arguments.
 */
using A;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web.Mvc;
namespace ErpWeb.Services.MyCode
{
	public static partial class Utils
	{
		public static async Task<List<UserSession>> login(int? CountryID, string Mobile, string email, string FirstName, string LastName, string source)
		{
			List<UserSession> list = new List<UserSession>();
			try
			{
				// Each length check rejects input over 50 characters before any trimming, so a
				// 51-character mobile throws instead of being cut short.
				if (Mobile != null && Mobile.Length > 50)
				{
					throw new Exception(OTWB.B(1479920));
				}
				if (email != null && email.Length > 50)
				{
					throw new Exception(OTWB.B(1477836));
				}
				if (FirstName != null && FirstName.Length > 50)
				{
					throw new Exception(OTWB.B(1477893));
				}
				if (LastName != null && LastName.Length > 50)
				{
					throw new Exception(OTWB.B(1477956));
				}
				// source is required: null and over-long values both throw, and the message
				// reaches DisplayErrorMsg through the catch below.
				if (source == null)
				{
					throw new Exception(OTWB.B(1479987));
				}
				if (source.Length > 50)
				{
					throw new Exception(OTWB.B(1480026));
				}
				// Each optional field is trimmed and then quoted; when the quoting helper returns
				// null, the field falls back to an empty string.
				email = SingleQuotesExceptNull(TrimToLength(email, 50)) ?? "";
				FirstName = SingleQuotesExceptNull(TrimToLength(FirstName, 50)) ?? "";
				LastName = SingleQuotesExceptNull(TrimToLength(LastName, 0)) ?? "";
				Mobile = SingleQuotesExceptNull(TrimToLength(Mobile, 0)) ?? "";
				// source was already checked for null, so the plain SingleQuotes is used rather
				// than the null-tolerant variant.
				source = SingleQuotes(source);
				// text holds the country argument for the command and keeps a fixed default when
				// CountryID has no value.
				string text = OTWB.B(1525);
				if (CountryID.HasValue)
				{
					text = CountryID.Value.ToString();
				}
				// The email is stored in session before the query runs, so it stays stored even if
				// the lookup below fails.
				SetSessionValue(Sessions.RegisterEmail, email, false);
				// Arguments are joined in a fixed order (country, mobile, email, first name, last
				// name, source), with the same separator between each.
				string Sql = OTWB.B(1480087) + text + OTWB.B(2226) + Mobile + OTWB.B(2226) + email + OTWB.B(2226) + FirstName + OTWB.B(2226) + LastName + OTWB.B(2226) + source;
				SqlDataReader reader = await V(Sql);
				list = DTO.UserSession(reader);
				// Exactly one row is accepted; zero rows and several rows both throw.
				if (list == null || list.Count == 0)
				{
					throw new Exception(OTWB.B(1478048));
				}
				if (list.Count > 1)
				{
					throw new Exception(OTWB.B(1478111));
				}
				return list;
			}
			catch (Exception ex)
			{
				// Every failure, including the input checks, is reported here and ends in a null
				// return rather than an exception, so callers must test for null.
				DisplayErrorMsg(ex.Message);
			}
			return null;
		}
		public static async Task<SelectList> FillComboCountry(string EntryID, string Country, object SelectValue)
		{
			// The command starts with the current user's entry ID and session ID from session
			// state, each with a fixed default when absent, followed by EntryID and Country passed
			// through valNull.
			string SQL = OTWB.B(1480144) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(2226) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(2226) + valNull(EntryID) + OTWB.B(2226) + valNull(Country);
			var dt = await GetDTAsync(SQL, false, "", "");
			// A missing or empty result gives null, not an empty list, so callers must handle
			// null.
			if (dt == null || dt.Rows.Count == 0)
			{
				return null;
			}
			List<SelectListItem> list1 = new List<SelectListItem>();
			foreach (DataRow dr in dt.Rows)
			{
				list1.Add(new SelectListItem
				{
					Text = dr[Country].ToString(),
					Value = dr[OTWB.B(29234)].ToString()
				});
			}
			// No leading entry is added in this overload; SelectValue marks the pre-selected item.
			return new SelectList(list1, OTWB.B(11563), OTWB.B(1473705), SelectValue);
		}
		public static async Task<SelectList> FillComboCountry(string EntryID, string Country)
		{
			string SQL = OTWB.B(1480144) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(2226) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(2226) + valNull(EntryID) + OTWB.B(2226) + valNull(Country);
			var dt = await GetDTAsync(SQL, false, "", "");
			if (dt == null || dt.Rows.Count == 0)
			{
				return null;
			}
			List<SelectListItem> list = new List<SelectListItem>();
			foreach (DataRow dr in dt.Rows)
			{
				list.Add(new SelectListItem
				{
					Text = dr[Country].ToString(),
					Value = dr[OTWB.B(29234)].ToString()
				});
			}
			// A fixed first item is inserted at index 0, so a query returning 3 rows yields a list
			// of 4 entries.
			list.Insert(0, new SelectListItem
			{
				Text = OTWB.B(1473681),
				Value = OTWB.B(1473700)
			});
			return new SelectList(list, OTWB.B(11563), OTWB.B(1473705));
		}
		public static async Task<SelectList> FillComboCountry(string EntryID, string Country, int sel)
		{
			string SQL = OTWB.B(1480144) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(2226) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(2226) + valNull(EntryID) + OTWB.B(2226) + valNull(Country);
			var dt = await GetDTAsync(SQL, false, "", "");
			if (dt == null || dt.Rows.Count == 0)
			{
				sel = 0;
				return null;
			}
			// sel is set to the row count plus one, matching the list length after the leading
			// item: 5 rows give 6.
			sel = dt.Rows.Count + 1;
			List<SelectListItem> list1 = new List<SelectListItem>();
			foreach (DataRow dr in dt.Rows)
			{
				list1.Add(new SelectListItem
				{
					Text = dr[Country].ToString(),
					Value = dr[OTWB.B(29234)].ToString()
				});
			}
			list1.Insert(0, new SelectListItem
			{
				Text = OTWB.B(1473681),
				Value = OTWB.B(1473700)
			});
			return new SelectList(list1, OTWB.B(11563), OTWB.B(1473705));
		}
		public static async Task<SelectList> FillComboCompanyDivision(string EntryID, string Country, string optional, int? sl, int? CountryID, int rowCount)
		{
			// Appends optional, CountryID and sl; ToString on an int? without a value gives an
			// empty string, which valNull then receives.
			string SQL = OTWB.B(1480144) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(2226) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(2226) + valNull(EntryID) + OTWB.B(2226) + valNull(Country) + OTWB.B(2226) + valNull(optional) + OTWB.B(2226) + valNull(CountryID.ToString()) + OTWB.B(2226) + valNull(sl.ToString());
			var list = await GetDTAsync(SQL, false, "", "");
			if (list == null || list.Rows.Count == 0)
			{
				rowCount = 0;
				return null;
			}
			// The count is read from a column of the first row only, with 0 as the default handed
			// to GetDBInt32.
			rowCount = GetDBInt32(list.Rows[0][OTWB.B(37254)], 0);
			List<SelectListItem> list2 = new List<SelectListItem>();
			foreach (DataRow dr in list.Rows)
			{
				list2.Add(new SelectListItem
				{
					Text = dr[Country].ToString(),
					Value = dr[OTWB.B(29234)].ToString()
				});
			}
			return new SelectList(list2, OTWB.B(11563), OTWB.B(1473705));
		}
		public static async Task<DataTable> FillCampanyDivision(string EntryID, string Country, string optional, int? sl, int? CountryID, int rowCount)
		{
			string SQL = OTWB.B(1480144) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(2226) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(2226) + valNull(EntryID) + OTWB.B(2226) + valNull(Country) + OTWB.B(2226) + valNull(optional) + OTWB.B(2226) + valNull(CountryID.ToString()) + OTWB.B(2226) + valNull(sl.ToString());
			var list = await GetDTAsync(SQL, false, "", "");
			if (list == null || list.Rows.Count == 0)
			{
				rowCount = 0;
				return null;
			}
			rowCount = GetDBInt32(list.Rows[0][OTWB.B(37254)], 0);
			// Returns the raw table from the same query as FillComboCompanyDivision, for callers
			// that need columns beyond text and value.
			return list;
		}
		public static async Task<SelectList> FillComboDays(string EntryID, string Country, string optional, int? sl, int? CountryID, string Month, int rowCount)
		{
			// Uses the division command with Month appended after a different separator, quoted
			// with SingleQuotes.
			string SQL = OTWB.B(1480144) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(2226) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(2226) + valNull(EntryID) + OTWB.B(2226) + valNull(Country) + OTWB.B(2226) + valNull(optional) + OTWB.B(2226) + valNull(CountryID.ToString()) + OTWB.B(2226) + valNull(sl.ToString()) + OTWB.B(4394) + SingleQuotes(Month);
			var list = await GetDTAsync(SQL, false, "", "");
			if (list == null || list.Rows.Count == 0)
			{
				rowCount = 0;
				return null;
			}
			rowCount = GetDBInt32(list.Rows[0][OTWB.B(37254)], 0);
			List<SelectListItem> list2 = new List<SelectListItem>();
			foreach (DataRow dr in list.Rows)
			{
				list2.Add(new SelectListItem
				{
					Text = dr[Country].ToString(),
					Value = dr[OTWB.B(29234)].ToString()
				});
			}
			return new SelectList(list2, OTWB.B(11563), OTWB.B(1473705));
		}
		public static async Task<SelectList> FillComboMonths(string EntryID, string Country, string optional)
		{
			string SQL = OTWB.B(1480144) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(2226) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(2226) + valNull(EntryID) + OTWB.B(2226) + valNull(Country) + OTWB.B(2226) + valNull(optional);
			var list = await GetDTAsync(SQL, false, "", "");
			if (list == null || list.Rows.Count == 0)
			{
				return null;
			}
			List<SelectListItem> list2 = new List<SelectListItem>();
			foreach (DataRow dr in list.Rows)
			{
				list2.Add(new SelectListItem
				{
					Text = dr[Country].ToString(),
					Value = dr[OTWB.B(29234)].ToString()
				});
			}
			// Like the two-argument country overload, the months list gets the fixed leading entry
			// at index 0.
			list2.Insert(0, new SelectListItem
			{
				Text = OTWB.B(1473681),
				Value = OTWB.B(1473700)
			});
			return new SelectList(list2, OTWB.B(11563), OTWB.B(1473705));
		}
	}
}
