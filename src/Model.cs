/*
 * Holds the entity classes read and written by garleniaRepository. Its Read method fills
 * properties by case-insensitive column name, so these property names must match the table
 * columns. The integer fields are the stored keys, and the navigation properties (MAINSTOCK,
 * GAZTYPE1, MAINSTOCK1 and so on) are not columns: GetGazTypes links them in memory, and the
 * dialog sets MAINSTOCK1 itself.
 */
using System;
using System.Collections.Generic;

namespace RalreMex.Data.Model.Model
{
    /// <summary>A recipe: a gas mixture made as the stock card MAINSTOKID, with its ingredient lines.</summary>
    public class GAZTYPE
    {
        public int ID { get; set; }
        public int? MAINSTOKID { get; set; }
        public string NAME { get; set; }
        public string FNC { get; set; }
        public int? DANGERCODEID { get; set; }
        public int? AREAID { get; set; }
        /// <summary>
        /// The dialog writes 1 or 0; a stored null shows as active there.
        /// </summary>
        public int? ACTIVE { get; set; }
        public Guid? GUID { get; set; }
        public virtual MAINSTOCK MAINSTOCK { get; set; }
        public virtual DANGERCODES DANGERCODES { get; set; }
        public virtual PRODUCTION_AREA PRODUCTION_AREA { get; set; }
        /// <summary>
        /// Starts as an empty list because Read only calls new GAZTYPE(), and GetGazTypes then
        /// appends each line to it.
        /// </summary>
        public virtual ICollection<GAZMAINSTOCK> GAZMAINSTOCK { get; set; } = new List<GAZMAINSTOCK>();
    }

    /// <summary>An ingredient line of a recipe: the stock card MAINSTOCK used in the amount PERCENTAGE.</summary>
    public class GAZMAINSTOCK
    {
        public int ID { get; set; }
        /// <summary>
        /// The owning recipe's ID; SaveGAZTYPE overwrites it with the recipe's ID on every save.
        /// </summary>
        public int GAZTYPE { get; set; }
        public int MAINSTOCK { get; set; }
        /// <summary>
        /// Entered freely in the dialog, with no range or total checked.
        /// </summary>
        public decimal? PERCENTAGE { get; set; }
        public virtual GAZTYPE GAZTYPE1 { get; set; }
        public virtual MAINSTOCK MAINSTOCK1 { get; set; }
    }

    public class MAINSTOCK
    {
        public int ID { get; set; }
        public string CODE { get; set; }
        public string PRODUCT { get; set; }
        public string RNAME { get; set; }
        public int? KIND { get; set; }
    }

    public class DANGERCODES
    {
        public int ID { get; set; }
        public string DANGERCODE { get; set; }
        public string EXPLAIN { get; set; }
        public Guid? GUID { get; set; }
        public int? BRANCHID { get; set; }
    }

    public class PRICEPRODUCTS
    {
        public int ID { get; set; }
        public int? KIND { get; set; }
    }

    public class UNITS
    {
        public int ID { get; set; }
    }

    public class PRODUCTION_AREA
    {
        public int ID { get; set; }
        public string AREANAME { get; set; }
    }

    public class MAINSTOCK_KIND
    {
        public int ID { get; set; }
        public string KIND { get; set; }
    }

    public class MAINSTOCK_SPEC
    {
    }
}
