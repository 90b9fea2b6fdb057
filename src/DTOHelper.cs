/*
 * Turns SQL result rows into lists of spare-part related model objects, with one static mapper for
 * each model type in a partial static class. Most types have three entry points: an async method
 * that awaits V(sql), an _X method that calls W(sql) without awaiting, and an overload that takes
 * a SqlDataReader, to which both of the others hand their reader. The reader overload owns the
 * reader: it disposes it through a using block, walks the rows with Read and builds one object per
 * row. Each column is fetched by a key that B produces from a number and is converted by a GetDB
 * helper from Utils. A null reader yields null, while a reader with no rows yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one ItemSize per row and disposes the reader once mapping ends, so the caller
        /// must not read from it after this call.
        /// </summary>
        public static List<ItemSize> ItemSize(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit, including when Read or a
            // conversion throws. A null reader is allowed here because using skips disposal when
            // the value is null.
            using (rdr)
            {
                // Returning null rather than an empty list lets a caller tell a missing reader
                // apart from a query with zero rows, which falls through to the empty list built
                // below.
                if (rdr == null) return null;
                var items = new List<ItemSize>();
                while (rdr.Read())
                {
                    var it = new ItemSize();
                    // Every mapper in this class uses the same B(29234) key for EntryID, and the
                    // audit columns below use one fixed set of key numbers. A change to one of
                    // these keys has to be repeated in each mapper to keep them aligned.
                    it.EntryID = GetDBInt32(rdr[B(29234)], 0);
                    it.ItemSizeName = GetDBString(rdr[B(111560)], "");
                    // The audit columns use the Null helpers, which are given no fallback
                    // argument. EntryID and IsDeleted are instead given 0 and false.
                    it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
                    it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
                    it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
                    it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
                    it.IsDeleted = GetDBBool(rdr[B(29527)], false);
                    it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
                    items.Add(it);
                }
                return items;
            }
        }
        /// <summary>
        /// Awaits V for a reader and passes it straight to the reader overload, which disposes it,
        /// so the list or null comes from there.
        /// </summary>
        public async static Task<List<Sparepart>> Sparepart(string sql)
        {
            SqlDataReader rdr = await V(sql);
            return Sparepart(rdr);
        }
        /// <summary>
        /// Does the same mapping without async, taking its reader from W, so the caller blocks
        /// until every row has been mapped.
        /// </summary>
        public static List<Sparepart> Sparepart_X(string sql)
        {
            SqlDataReader rdr = W(sql);
            return Sparepart(rdr);
        }

        /// <summary>
        /// Foreign keys here go through GetDBInt32Null with no fallback, whereas each string column
        /// passes an empty string. This means links and text fields are handled by different
        /// helpers.
        /// </summary>
        public static List<Sparepart> Sparepart(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<Sparepart>();
                while (rdr.Read())
                {
                    var it = new Sparepart();
                    it.EntryID = GetDBInt32(rdr[B(29234)], 0);
                    it.SparepartName = GetDBString(rdr[B(111585)], "");
                    it.ColorFK = GetDBInt32Null(rdr[B(111612)]);
                    it.ItemSizeFK = GetDBInt32Null(rdr[B(111627)]);
                    it.Weight = GetDBInt32Null(rdr[B(111648)]);
                    // YearOfManufacture is the only field in these mappers that is converted with
                    // GetDBInt16Null rather than a 32-bit helper. Changing the column's type means
                    // changing this helper call.
                    it.YearOfManufacture = GetDBInt16Null(rdr[B(111661)]);
                    it.Reference = GetDBString(rdr[B(80406)], "");
                    it.Notes = GetDBString(rdr[B(29674)], "");
                    // SparePartCategory reads its ParentFK through the same B(32796) key.
                    it.ParentFK = GetDBInt32Null(rdr[B(32796)]);
                    it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
                    it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
                    it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
                    it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
                    it.IsDeleted = GetDBBool(rdr[B(29527)], false);
                    it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
                    it.SysRef = GetDBString(rdr[B(29573)], "");
                    // This mapper reads B(31275) with GetDBInt32Null, while SparepartModel reads
                    // the same key with GetDBInt32 and a fallback of 0.
                    it.VehicleModelFK = GetDBInt32Null(rdr[B(31275)]);
                    items.Add(it);
                }
                return items;
            }
        }
		/// <summary>
		/// Awaits V and passes the reader to the category reader overload, which disposes it.
		/// </summary>
		public async static Task<List<SparePartCategory>> SparePartCategory(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparePartCategory(rdr);
		}
		/// <summary>
		/// Synchronous counterpart that takes its reader from W.
		/// </summary>
		public static List<SparePartCategory> SparePartCategory_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparePartCategory(rdr);
		}
		
		/// <summary>
		/// Shares the B(32796) key for ParentFK with the Sparepart mapper. The rest of the row is
		/// the name plus the common identifier and audit columns.
		/// </summary>
		public static List<SparePartCategory> SparePartCategory(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparePartCategory>();
				while (rdr.Read())
				{
					var it = new SparePartCategory();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					it.CategoryName = GetDBString(rdr[B(43070)], "");
					it.ParentFK = GetDBInt32Null(rdr[B(32796)]);
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					it.SysRef = GetDBString(rdr[B(29573)], "");
					items.Add(it);
				}
				return items;
			}
		}
		/// <summary>
		/// Awaits V and hands the reader on to the link-row mapper.
		/// </summary>
		public async static Task<List<SparePartCategoryList>> SparePartCategoryList(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparePartCategoryList(rdr);
		}
		/// <summary>
		/// Synchronous counterpart that takes its reader from W.
		/// </summary>
		public static List<SparePartCategoryList> SparePartCategoryList_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparePartCategoryList(rdr);
		}
		
		/// <summary>
		/// Both link keys are read with GetDBInt32 and a fallback of 0 rather than with a Null
		/// helper. As a result, each mapped row carries two plain integer keys.
		/// </summary>
		public static List<SparePartCategoryList> SparePartCategoryList(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparePartCategoryList>();
				while (rdr.Read())
				{
					var it = new SparePartCategoryList();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					// SparepartModel, SparepartPrice, SparepartTrans and SparepartAttachment read
					// their sparepart link through this same B(111696) key.
					it.SparepartFK = GetDBInt32(rdr[B(111696)], 0);
					it.SparePartCategoryFK = GetDBInt32(rdr[B(111719)], 0);
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					it.SysRef = GetDBString(rdr[B(29573)], "");
					items.Add(it);
				}
				return items;
			}
		}
		/// <summary>
		/// Awaits V and hands the reader on to the SparepartModel reader overload.
		/// </summary>
		public async static Task<List<SparepartModel>> SparepartModel(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparepartModel(rdr);
		}
		public static List<SparepartModel> SparepartModel_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparepartModel(rdr);
		}
		
		/// <summary>
		/// Pairs a sparepart key with a vehicle model key, and reads both with GetDBInt32 and a
		/// fallback of 0.
		/// </summary>
		public static List<SparepartModel> SparepartModel(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparepartModel>();
				while (rdr.Read())
				{
					var it = new SparepartModel();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					it.SparepartFK = GetDBInt32(rdr[B(111696)], 0);
					it.VehicleModelFK = GetDBInt32(rdr[B(31275)], 0);
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					it.SysRef = GetDBString(rdr[B(29573)], "");
					items.Add(it);
				}
				return items;
			}
		}
		/// <summary>
		/// Awaits V and hands the reader on to the price mapper.
		/// </summary>
		public async static Task<List<SparepartPrice>> SparepartPrice(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparepartPrice(rdr);
		}
		public static List<SparepartPrice> SparepartPrice_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparepartPrice(rdr);
		}
		
		/// <summary>
		/// DateStarted is read with GetDBDateTime and no fallback argument, while DateStopped goes
		/// through the Null variant.
		/// </summary>
		public static List<SparepartPrice> SparepartPrice(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparepartPrice>();
				while (rdr.Read())
				{
					var it = new SparepartPrice();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					it.SparepartFK = GetDBInt32(rdr[B(111696)], 0);
					it.Price = GetDBDecimal(rdr[B(108975)], 0);
					it.DateStarted = GetDBDateTime(rdr[B(29728)]);
					it.DateStopped = GetDBDateTimeNull(rdr[B(29751)]);
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					it.SysRef = GetDBString(rdr[B(29573)], "");
					// Only DiscountedPrice here and TransactionPrice in the transaction mapper
					// call a Null helper with a second argument, 0.
					it.DiscountedPrice = GetDBDecimalNull(rdr[B(111758)], 0);
					// The transaction mapper reads PromoCode and SellerFK through the same keys,
					// B(111789) and B(111808).
					it.PromoCode = GetDBString(rdr[B(111789)], "");
					it.SellerFK = GetDBInt32(rdr[B(111808)], 0);
					items.Add(it);
				}
				return items;
			}
		}
        /// <summary>
        /// Awaits V and hands the reader on to the transaction mapper.
        /// </summary>
        public async static Task<List<SparepartTrans>> SparepartTrans(string sql)
        {
            SqlDataReader rdr = await V(sql);
            return SparepartTrans(rdr);
        }
        public static List<SparepartTrans> SparepartTrans_X(string sql)
        {
            SqlDataReader rdr = W(sql);
            return SparepartTrans(rdr);
        }

        /// <summary>
        /// Reads the most columns of these mappers. It combines the sparepart link, an optional
        /// price link, quantity, date, addresses, payment, promo code, seller, buyer and price with
        /// the common audit fields.
        /// </summary>
        public static List<SparepartTrans> SparepartTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<SparepartTrans>();
                while (rdr.Read())
                {
                    var it = new SparepartTrans();
                    it.EntryID = GetDBInt32(rdr[B(29234)], 0);
                    it.SparepartFK = GetDBInt32(rdr[B(111696)], 0);
                    it.SparepartPriceFK = GetDBInt32Null(rdr[B(111825)]);
                    // Quantity is read with GetDBInt32 and a fallback of 0.
                    it.Quantity = GetDBInt32(rdr[B(51492)], 0);
                    // TransDate uses the non-null date helper, like DateStarted in the price
                    // mapper.
                    it.TransDate = GetDBDateTime(rdr[B(31095)]);
                    it.StartingAddressFK = GetDBInt32Null(rdr[B(111858)]);
                    it.DeliveryAddressFK = GetDBInt32Null(rdr[B(111893)]);
                    it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
                    it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
                    it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
                    it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
                    it.IsDeleted = GetDBBool(rdr[B(29527)], false);
                    it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
                    it.SysRef = GetDBString(rdr[B(29573)], "");
                    // BatchOrderId is read as a string with an empty-string fallback, like the
                    // other text columns.
                    it.BatchOrderId = GetDBString(rdr[B(111928)], "");
                    it.IcePaymentFK = GetDBInt32Null(rdr[B(34663)]);
                    it.PromoCode = GetDBString(rdr[B(111789)], "");
                    it.SellerFK = GetDBInt32(rdr[B(111808)], 0);
                    it.BuyerFK = GetDBInt32Null(rdr[B(111953)]);
                    it.TransactionPrice = GetDBDecimalNull(rdr[B(111968)], 0);
                    items.Add(it);
                }
                return items;
            }
        }
		/// <summary>
		/// Awaits V and hands the reader on to the rating mapper.
		/// </summary>
		public async static Task<List<SparepartTransRating>> SparepartTransRating(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparepartTransRating(rdr);
		}
		public static List<SparepartTransRating> SparepartTransRating_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparepartTransRating(rdr);
		}
		
		/// <summary>
		/// The transaction link, the rating item link and the score are each read with GetDBInt32
		/// and a fallback of 0.
		/// </summary>
		public static List<SparepartTransRating> SparepartTransRating(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparepartTransRating>();
				while (rdr.Read())
				{
					var it = new SparepartTransRating();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					it.SparepartTransFK = GetDBInt32(rdr[B(112001)], 0);
					it.SparepartTransRatingItemFK = GetDBInt32(rdr[B(112034)], 0);
					it.Rating = GetDBInt32(rdr[B(34143)], 0);
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					it.SysRef = GetDBString(rdr[B(29573)], "");
					// RatedBy uses GetDBInt32 with a fallback of 0, whereas CreatedBy above goes
					// through the Null helper.
					it.RatedBy = GetDBInt32(rdr[B(54582)], 0);
					items.Add(it);
				}
				return items;
			}
		}
		/// <summary>
		/// Awaits V and hands the reader on to the rating item mapper.
		/// </summary>
		public async static Task<List<SparepartTransRatingItem>> SparepartTransRatingItem(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparepartTransRatingItem(rdr);
		}
		public static List<SparepartTransRatingItem> SparepartTransRatingItem_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparepartTransRatingItem(rdr);
		}
		
		/// <summary>
		/// Like the ItemSize and SparepartAttachmentType mappers, this one reads no SysRef column.
		/// </summary>
		public static List<SparepartTransRatingItem> SparepartTransRatingItem(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparepartTransRatingItem>();
				while (rdr.Read())
				{
					var it = new SparepartTransRatingItem();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					it.SparepartTransRatingItemName = GetDBString(rdr[B(112087)], "");
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					items.Add(it);
				}
				return items;
			}
		}
		/// <summary>
		/// Awaits V and hands the reader on to the attachment mapper.
		/// </summary>
		public async static Task<List<SparepartAttachment>> SparepartAttachment(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparepartAttachment(rdr);
		}
		public static List<SparepartAttachment> SparepartAttachment_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparepartAttachment(rdr);
		}
		
		/// <summary>
		/// Attachment rows link to a sparepart through B(111696). File metadata comes in as strings
		/// with empty fallbacks, or through GetDBInt32Null for size and type.
		/// </summary>
		public static List<SparepartAttachment> SparepartAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparepartAttachment>();
				while (rdr.Read())
				{
					var it = new SparepartAttachment();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					it.SparepartFK = GetDBInt32(rdr[B(111696)], 0);
					it.Filename = GetDBString(rdr[B(32344)], "");
					it.FileSize = GetDBInt32Null(rdr[B(32361)]);
					it.MimeType = GetDBString(rdr[B(32378)], "");
					it.Notes = GetDBString(rdr[B(29674)], "");
					// AttachmentType is read through the Null helper, while the sparepart link
					// above gets a fallback of 0.
					it.AttachmentType = GetDBInt32Null(rdr[B(32395)]);
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					it.SysRef = GetDBString(rdr[B(29573)], "");
					items.Add(it);
				}
				return items;
			}
		}
		/// <summary>
		/// Awaits V and hands the reader on to the attachment type mapper.
		/// </summary>
		public async static Task<List<SparepartAttachmentType>> SparepartAttachmentType(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparepartAttachmentType(rdr);
		}
		public static List<SparepartAttachmentType> SparepartAttachmentType_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparepartAttachmentType(rdr);
		}
		
		/// <summary>
		/// Maps the name, the IsRequired flag with a fallback of false, and the common identifier
		/// and audit fields.
		/// </summary>
		public static List<SparepartAttachmentType> SparepartAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				var items = new List<SparepartAttachmentType>();
				while (rdr.Read())
				{
					var it = new SparepartAttachmentType();
					it.EntryID = GetDBInt32(rdr[B(29234)], 0);
					it.SparepartAttachmentTypeName = GetDBString(rdr[B(112144)], "");
					it.IsRequired = GetDBBool(rdr[B(32477)], false);
					it.CreatedBy = GetDBInt32Null(rdr[B(29451)]);
					it.CreatedOn = GetDBDateTimeNull(rdr[B(29470)]);
					it.UpdatedBy = GetDBInt32Null(rdr[B(29489)]);
					it.UpdatedOn = GetDBDateTimeNull(rdr[B(29508)]);
					it.IsDeleted = GetDBBool(rdr[B(29527)], false);
					it.SysRowVersion = GetDBInt64(rdr[B(29546)], 0);
					items.Add(it);
				}
				return items;
			}
		}
		/// <summary>
		/// Follows the same pattern: it awaits V and passes the reader to the SparepartCombo
		/// overload that takes a SqlDataReader.
		/// </summary>
		public async static Task<List<SparepartCombo>> SparepartCombo(string sql)
		{
		    SqlDataReader rdr = await V(sql);
		    return SparepartCombo(rdr);
		}
		/// <summary>
		/// Synchronous counterpart that takes its reader from W and hands it to the same overload.
		/// </summary>
		public static List<SparepartCombo> SparepartCombo_X(string sql)
		{
			SqlDataReader rdr = W(sql);
			return SparepartCombo(rdr);
		}
    }
}
