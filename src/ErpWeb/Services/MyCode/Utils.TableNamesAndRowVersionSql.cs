using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>Names of the database tables the save helpers (Utils.K) write (CRUD.AllegedCriminals.CreateEditDelete.cs).</summary>
        public static class TableName
        {
            public const string AllegedCriminals = "[dbo].[AllegedCriminals]";
            // The table of the entity FacilityType ([Table("tbFacilityType", Schema = "dbo")]), which CRUD.XSysMenuCategory-FacilityType.cs saves to.
            public static string FacilityType { get { return "[dbo].[tbFacilityType]"; } }
            // Hidden strings of the program that CRUD.XSysMenuCategory-FacilityType.cs takes by coded name (XSysMenuCategory is a save target and the
            // start of a select at once); declared only so that its callers compile: they are not decoded or written here,
            // so each throws when read (as A.OTWB does).
            public static string XSysMenuCategory { get { throw global::A.OTWB.Hidden(); } }
            public static string DGetRelatedPermissions { get { throw global::A.OTWB.Hidden(); } }
        }

        /// <summary>A line break, as the SQL the CRUD writes sets its clauses apart (CRUD.FuelVoucherUsage.cs, CRUD.Requestq-WeekDayq.cs).</summary>
        public static readonly string NL = Environment.NewLine;

        /// <summary>Names of the Config parameters (CRUD.SchoolCourse.cs).</summary>
        public static class ConfigName
        {
            public const string CanAccessAllClasses = "CanAccessAllClasses";
        }

        /// <summary>The SQL that reads the rows of source (a table and its alias) that condition finds (C.R.U.D.cs).</summary>
        public static string SingleDataAccessLogic(string source, string condition)
        {
            return "SELECT * FROM " + source + " WHERE " + condition;
        }

        /// <summary>The SQL binary literal of a row version (CRUD.BilledCustomerItem.cs, CRUD.WasteTruck-Wedding.cs): 0x and its eight bytes in hex.</summary>
        public static string SqlBinaryFor(long rowVersion)
        {
            return "0x" + rowVersion.ToString("X16", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public static partial class DB
    {
        /// <summary>Tables the save helpers write (CRUD.OnlineJobItem-OnlineJobReport.cs).</summary>
        public const string OnlineJobItem = "tbOnlineJobItem";
        public const string OnlineJobReport = "tbOnlineJobReport";
    }
}
