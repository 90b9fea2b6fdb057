using System;
using System.Collections.Generic;
using System.Web;

using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
		/// <summary>
		/// Only the fetch is awaited. The rows are then mapped on the continuation by the blocking
		/// reader overload, so a large result holds that thread while it is read.
		/// </summary>
		#if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
		public async static Task<List<Building>> Building(string sql)
        {
            return Building(await Utils.V(sql));
        }
		#endif
		/// <summary>
		/// Blocking counterpart of Building(string). It shares the same row mapping, so a column
		/// change needs editing in one place only.
		/// </summary>
		public static List<Building> Building_X(string sql)
        {
            return Building(Utils.W(sql));
        }
		/// <summary>
		/// Maps every row of the reader to a Building, in the order the query returned them. The
		/// reader is disposed on every exit path, including a null reader and an exception thrown
		/// while reading. The result is null when the reader is null, and an empty list when the
		/// query returns no rows. Callers must tell these two cases apart.
		/// </summary>
		public static List<Building> Building(SqlDataReader rdr)
        {
            // A using block over a null reference is legal in C#. It skips Dispose, so the null
            // check can sit inside the block without a NullReferenceException.
            using (rdr)
            {
                if (rdr == null) return null;

                List<Building> res = new List<Building>();

                // Each row is read once, forward only. The reader cannot be rewound after this
                // loop, so anything that reads it again gets nothing.
                while (rdr.Read())
                {
                    Building o = new Building();

                    
                    // Looking up a column by name throws IndexOutOfRangeException if the query did
                    // not select that column. The SQL passed in must return every column named in
                    // this loop, even ones the caller does not need.
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    // Non-nullable targets get a fallback instead of null. For example, a row with
                    // BuildingName NULL and PlotFK NULL becomes "" and 0. That is
                    // indistinguishable from a stored empty name or a stored 0.
                    o.BuildingName = Utils.GetDBString(rdr["BuildingName"], "");
                      
                    o.PlotFK = Utils.GetDBInt32(rdr["PlotFK"], 0);
                      
                    // The audit columns use the nullable getters, so a NULL in the database stays
                    // null on the record rather than becoming 0 or a default date.
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    // The fallback 0 means a row with no SysRowVersion looks the same as version
                    // 0. Any comparison on this value must allow for that.
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                      
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<BuildingAttachment>> BuildingAttachment(string sql)
        {
            return BuildingAttachment(await Utils.V(sql));
        }
        #endif
		public static List<BuildingAttachment> BuildingAttachment_X(string sql)
        {
            return BuildingAttachment(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as Building(SqlDataReader): the reader is disposed, null gives null, no
		/// rows gives an empty list, and every named column must be in the query.
		/// </summary>
		public static List<BuildingAttachment> BuildingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<BuildingAttachment> res = new List<BuildingAttachment>();

                while (rdr.Read())
                {
                    BuildingAttachment o = new BuildingAttachment();

                    
                    // BuildingFK falls back to 0 when NULL, so an attachment whose parent link is
                    // NULL reads as pointing at EntryID 0.
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.BuildingFK = Utils.GetDBInt32(rdr["BuildingFK"], 0);
                      
                    o.Filename = Utils.GetDBString(rdr["Filename"], "");
                      
                    // FileSize and AttachmentType stay null when NULL. Code that sums sizes or
                    // looks up the type must handle the missing value.
                    o.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                      
                    o.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                      
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                      
                    o.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                      
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<BuildingAttachmentType>> BuildingAttachmentType(string sql)
        {
            return BuildingAttachmentType(await Utils.V(sql));
        }
        #endif
		public static List<BuildingAttachmentType> BuildingAttachmentType_X(string sql)
        {
            return BuildingAttachmentType(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. This record has no SysRef column, so the
		/// query for it need not select one.
		/// </summary>
		public static List<BuildingAttachmentType> BuildingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<BuildingAttachmentType> res = new List<BuildingAttachmentType>();

                while (rdr.Read())
                {
                    BuildingAttachmentType o = new BuildingAttachmentType();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.BuildingAttachmentTypeName = Utils.GetDBString(rdr["BuildingAttachmentTypeName"], "");
                      
                    // IsRequired falls back to false, so a NULL in the database counts as not
                    // required.
                    o.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<BuildingUnits>> BuildingUnits(string sql)
        {
            return BuildingUnits(await Utils.V(sql));
        }
        #endif
		public static List<BuildingUnits> BuildingUnits_X(string sql)
        {
            return BuildingUnits(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. UnitName falls back to "" and BuildingFK to
		/// 0 when NULL.
		/// </summary>
		public static List<BuildingUnits> BuildingUnits(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<BuildingUnits> res = new List<BuildingUnits>();

                while (rdr.Read())
                {
                    BuildingUnits o = new BuildingUnits();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.BuildingFK = Utils.GetDBInt32(rdr["BuildingFK"], 0);
                      
                    o.UnitName = Utils.GetDBString(rdr["UnitName"], "");
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                      
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<CarriageMode>> CarriageMode(string sql)
        {
            return CarriageMode(await Utils.V(sql));
        }
        #endif
		public static List<CarriageMode> CarriageMode_X(string sql)
        {
            return CarriageMode(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. This record has no SysRef column.
		/// </summary>
		public static List<CarriageMode> CarriageMode(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CarriageMode> res = new List<CarriageMode>();

                while (rdr.Read())
                {
                    CarriageMode o = new CarriageMode();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.CarriageModeName = Utils.GetDBString(rdr["CarriageModeName"], "");
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<Category>> Category(string sql)
        {
            return Category(await Utils.V(sql));
        }
        #endif
		public static List<Category> Category_X(string sql)
        {
            return Category(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. ParentFK stays nullable, so a null parent
		/// is kept as null and is not turned into 0.
		/// </summary>
		public static List<Category> Category(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<Category> res = new List<Category>();

                while (rdr.Read())
                {
                    Category o = new Category();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    // Keeping ParentFK null lets a row with no parent be told apart from one
                    // pointing at EntryID 0.
                    o.ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]);
                      
                    o.CategoryName = Utils.GetDBString(rdr["CategoryName"], "");
                      
                    // IsHidden and IsDashboard fall back to false, so a NULL flag shows the
                    // category and keeps it off the dashboard.
                    o.IsHidden = Utils.GetDBBool(rdr["IsHidden"], false);
                      
                    o.IsDashboard = Utils.GetDBBool(rdr["IsDashboard"], false);
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                      
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<CauseOfDeath>> CauseOfDeath(string sql)
        {
            return CauseOfDeath(await Utils.V(sql));
        }
        #endif
		public static List<CauseOfDeath> CauseOfDeath_X(string sql)
        {
            return CauseOfDeath(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. This record has no SysRef column.
		/// </summary>
		public static List<CauseOfDeath> CauseOfDeath(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CauseOfDeath> res = new List<CauseOfDeath>();

                while (rdr.Read())
                {
                    CauseOfDeath o = new CauseOfDeath();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.CauseOfDeathName = Utils.GetDBString(rdr["CauseOfDeathName"], "");
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<CertificateType>> CertificateType(string sql)
        {
            return CertificateType(await Utils.V(sql));
        }
        #endif
		public static List<CertificateType> CertificateType_X(string sql)
        {
            return CertificateType(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. This record has no SysRef column.
		/// </summary>
		public static List<CertificateType> CertificateType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<CertificateType> res = new List<CertificateType>();

                while (rdr.Read())
                {
                    CertificateType o = new CertificateType();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.CertificateTypeName = Utils.GetDBString(rdr["CertificateTypeName"], "");
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<ChangeOfName>> ChangeOfName(string sql)
        {
            return ChangeOfName(await Utils.V(sql));
        }
        #endif
		public static List<ChangeOfName> ChangeOfName_X(string sql)
        {
            return ChangeOfName(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. This is the only mapping here that reads a
		/// date with no nullable getter and no fallback argument.
		/// </summary>
		public static List<ChangeOfName> ChangeOfName(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<ChangeOfName> res = new List<ChangeOfName>();

                while (rdr.Read())
                {
                    ChangeOfName o = new ChangeOfName();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    // DateOfChange goes through GetDBDateTime, not the nullable variant, so what a
                    // NULL here yields depends on that helper and not on this loop.
                    o.DateOfChange = Utils.GetDBDateTime(rdr["DateOfChange"]);
                      
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                      
                    o.BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
                      
                    // Applicant falls back to 0 when NULL, while BillDetailsFK above stays
                    // nullable. A 0 applicant therefore means either NULL or a stored 0.
                    o.Applicant = Utils.GetDBInt32(rdr["Applicant"], 0);
                      
                    // IsExpired falls back to false, so a NULL reads as not expired.
                    o.IsExpired = Utils.GetDBBool(rdr["IsExpired"], false);
                      
                    // Both name columns fall back to "". A change with a missing old or new name
                    // still produces a record, with an empty string in that field.
                    o.NewNoncorporateFullName = Utils.GetDBString(rdr["NewNoncorporateFullName"], "");
                      
                    o.OldNoncorporateFullName = Utils.GetDBString(rdr["OldNoncorporateFullName"], "");
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                      
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<ChangeOfNameAttachment>> ChangeOfNameAttachment(string sql)
        {
            return ChangeOfNameAttachment(await Utils.V(sql));
        }
        #endif
		public static List<ChangeOfNameAttachment> ChangeOfNameAttachment_X(string sql)
        {
            return ChangeOfNameAttachment(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as BuildingAttachment(SqlDataReader), with ChangeOfNameFK in place of
		/// BuildingFK, also falling back to 0.
		/// </summary>
		public static List<ChangeOfNameAttachment> ChangeOfNameAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<ChangeOfNameAttachment> res = new List<ChangeOfNameAttachment>();

                while (rdr.Read())
                {
                    ChangeOfNameAttachment o = new ChangeOfNameAttachment();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.ChangeOfNameFK = Utils.GetDBInt32(rdr["ChangeOfNameFK"], 0);
                      
                    o.Filename = Utils.GetDBString(rdr["Filename"], "");
                      
                    o.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                      
                    o.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                      
                    o.Notes = Utils.GetDBString(rdr["Notes"], "");
                      
                    o.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                      
                    o.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    res.Add(o);
                }

                return  res ;
            }
        }

        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<ChangeOfNameAttachmentType>> ChangeOfNameAttachmentType(string sql)
        {
            return ChangeOfNameAttachmentType(await Utils.V(sql));
        }
        #endif
		public static List<ChangeOfNameAttachmentType> ChangeOfNameAttachmentType_X(string sql)
        {
            return ChangeOfNameAttachmentType(Utils.W(sql));
        }
		/// <summary>
		/// Same contract as the other reader overloads. This record has no SysRef column, and
		/// IsRequired falls back to false.
		/// </summary>
		public static List<ChangeOfNameAttachmentType> ChangeOfNameAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<ChangeOfNameAttachmentType> res = new List<ChangeOfNameAttachmentType>();

                while (rdr.Read())
                {
                    ChangeOfNameAttachmentType o = new ChangeOfNameAttachmentType();

                    
                    o.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                      
                    o.ChangeOfNameAttachmentTypeName = Utils.GetDBString(rdr["ChangeOfNameAttachmentTypeName"], "");
                      
                    o.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                      
                    o.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                      
                    o.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                      
                    o.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                      
                    o.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                      
                    o.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                      
                    o.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    res.Add(o);
                }

                return  res ;
            }
        }

        /// <summary>
        /// Same async pattern as the others: only the fetch is awaited, and the rows are then
        /// mapped by the overload that takes the reader.
        /// </summary>
        #if REPEAT // built in DTO.BudgetAnalysis-ChangeOfNameCorporateAttachmentType.cs
        public async static Task<List<ChangeOfNameCorporate>> ChangeOfNameCorporate(string sql)
        {
            return ChangeOfNameCorporate(await Utils.V(sql));
        }
        #endif
        public static List<ChangeOfNameCorporate> ChangeOfNameCorporate_X(string sql)
        {
            return ChangeOfNameCorporate(Utils.W(sql));
        }
	}
}
