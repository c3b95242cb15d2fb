/*
 * Reads and writes recipes with plain Npgsql commands; each public method opens and disposes its
 * own connection. Reflection does the mapping: Read fills objects from columns, and Parameters
 * builds SQL parameters from properties. GetGazTypes loads the recipes and their lookup tables and
 * links them in memory. Every recipe save runs through SaveGAZTYPE, which writes the header and
 * replaces the lines inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using Npgsql;
using RalreMex.Data.Model.Model;

namespace RalreMex.Common
{
    /// <summary>Reads and writes the recipe database (PostgreSQL; the connection string is the setting "garlenia").</summary>
    public class garleniaRepository
    {
        /// <summary>
        /// A missing "garlenia" entry makes the indexer return null, so reading ConnectionString
        /// throws.
        /// </summary>
        static NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["garlenia"].ConnectionString);
            connection.Open();
            return connection;
        }

        static NpgsqlParameter[] Parameters(object entity, params string[] names)
        {
            return names.Select(n => new NpgsqlParameter(n, entity.GetType().GetProperty(n).GetValue(entity) ?? DBNull.Value))
                .ToArray();
        }

        /// <summary>
        /// Returns the first column of the first row, here the RETURNING ID. When an UPDATE matches
        /// no row, this gives null, and the callers' (int) cast then throws a
        /// NullReferenceException.
        /// </summary>
        static object Scalar(NpgsqlConnection connection, string sql, params NpgsqlParameter[] parameters)
        {
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                return command.ExecuteScalar();
            }
        }

        /// <summary>Fills one T a row, each column into the property of the same name.</summary>
        static List<T> Read<T>(string sql, params NpgsqlParameter[] parameters) where T : new()
        {
            var list = new List<T>();
            using (var connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddRange(parameters);
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        // DBNull columns are skipped, so their properties keep the value new T()
                        // gave them. A column with no matching property makes GetProperty return
                        // null and throws, and so does a column value whose type does not fit the
                        // property.
                        var item = new T();
                        for (int i = 0; i < reader.FieldCount; i++)
                            if (!reader.IsDBNull(i))
                                typeof(T).GetProperty(reader.GetName(i),
                                        BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance)
                                    .SetValue(item, reader.GetValue(i));
                        list.Add(item);
                    }
            }
            return list;
        }

        static T Find<T>(Dictionary<int, T> items, int? id)
        {
            // Returns default(T), null for these classes, when the ID is null or not among the
            // loaded items.
            return id.HasValue && items.TryGetValue(id.Value, out var item) ? item : default(T);
        }

        /// <summary>Every recipe with its stock card, danger code, production area and ingredient lines.</summary>
        public List<GAZTYPE> GetGazTypes()
        {
            // Runs four queries, each on its own connection, and links them by ID in memory
            // instead of with SQL joins.
            var stocks = GetMainStok(null).ToDictionary(x => x.ID);
            var dangers = GetDANGERCODES().ToDictionary(x => x.ID);
            var areas = GetPRODUCTION_AREA(-1).ToDictionary(x => x.ID);
            var gazlar = Read<GAZTYPE>("SELECT * FROM GAZTYPE ORDER BY ID");
            var byId = gazlar.ToDictionary(x => x.ID);
            foreach (var gaz in gazlar)
            {
                gaz.MAINSTOCK = Find(stocks, gaz.MAINSTOKID);
                gaz.DANGERCODES = Find(dangers, gaz.DANGERCODEID);
                gaz.PRODUCTION_AREA = Find(areas, gaz.AREAID);
            }
            foreach (var line in Read<GAZMAINSTOCK>("SELECT * FROM GAZMAINSTOCK ORDER BY ID"))
            {
                // Unlike Find, these indexers throw KeyNotFoundException when a line names a
                // recipe or stock card that was not loaded.
                line.GAZTYPE1 = byId[line.GAZTYPE];
                line.MAINSTOCK1 = stocks[line.MAINSTOCK];
                line.GAZTYPE1.GAZMAINSTOCK.Add(line);
            }
            return gazlar;
        }

        public List<DANGERCODES> GetDANGERCODES()
        {
            return Read<DANGERCODES>("SELECT * FROM DANGERCODES ORDER BY ID");
        }

        /// <summary>The stock cards of the given KIND; null gives every kind.</summary>
        public List<MAINSTOCK> GetMainStok(int? kind)
        {
            // The ::int cast gives PostgreSQL a type for a null parameter; kind 2 returns only
            // KIND 2 rows, and null returns every row.
            return Read<MAINSTOCK>("SELECT * FROM MAINSTOCK WHERE @KIND::int IS NULL OR KIND = @KIND ORDER BY ID",
                new NpgsqlParameter("KIND", (object)kind ?? DBNull.Value));
        }

        public List<UNITS> GetUnits()
        {
            return Read<UNITS>("SELECT * FROM UNITS ORDER BY ID");
        }

        public List<PRICEPRODUCTS> GetPRICEPRODUCTS()
        {
            return Read<PRICEPRODUCTS>("SELECT * FROM PRICEPRODUCTS ORDER BY ID");
        }

        /// <summary>The production area with the given ID; -1 gives them all.</summary>
        public List<PRODUCTION_AREA> GetPRODUCTION_AREA(int id)
        {
            // Passing -1 makes the first condition true for every row, which returns all areas.
            return Read<PRODUCTION_AREA>("SELECT * FROM PRODUCTION_AREA WHERE @ID = -1 OR ID = @ID ORDER BY ID",
                new NpgsqlParameter("ID", id));
        }

        /// <summary>Deletes the recipe and, through the cascade, its lines; false when no such recipe was found.</summary>
        public bool deleteGAZTYPE(GAZTYPE gaz)
        {
            using (var connection = Open())
            using (var command = new NpgsqlCommand("DELETE FROM GAZTYPE WHERE ID = @ID", connection))
            {
                command.Parameters.AddWithValue("ID", gaz.ID);
                return command.ExecuteNonQuery() > 0;
            }
        }

        public DANGERCODES InsertDANGERCODES(DANGERCODES danger)
        {
            using (var connection = Open())
                danger.ID = (int)Scalar(connection,
                    "INSERT INTO DANGERCODES (DANGERCODE, EXPLAIN, GUID, BRANCHID) VALUES (@DANGERCODE, @EXPLAIN, @GUID, @BRANCHID) RETURNING ID",
                    Parameters(danger, "DANGERCODE", "EXPLAIN", "GUID", "BRANCHID"));
            return danger;
        }

        /// <summary>
        /// BRANCHID is left as stored; an unknown ID makes the (int) cast throw.
        /// </summary>
        public DANGERCODES updateDANGERCODES(DANGERCODES danger)
        {
            using (var connection = Open())
                danger.ID = (int)Scalar(connection,
                    "UPDATE DANGERCODES SET DANGERCODE = @DANGERCODE, EXPLAIN = @EXPLAIN, GUID = @GUID WHERE ID = @ID RETURNING ID",
                    Parameters(danger, "ID", "DANGERCODE", "EXPLAIN", "GUID"));
            return danger;
        }

        public GAZTYPE InsertGAZTYPE(GAZTYPE gaz)
        {
            return SaveGAZTYPE(gaz,
                "INSERT INTO GAZTYPE (MAINSTOKID, NAME, FNC, DANGERCODEID, AREAID, ACTIVE, GUID) VALUES (@MAINSTOKID, @NAME, @FNC, @DANGERCODEID, @AREAID, @ACTIVE, @GUID) RETURNING ID");
        }

        public GAZTYPE updateGAZTYPE(GAZTYPE gaz)
        {
            return SaveGAZTYPE(gaz,
                "UPDATE GAZTYPE SET MAINSTOKID = @MAINSTOKID, NAME = @NAME, FNC = @FNC, DANGERCODEID = @DANGERCODEID, AREAID = @AREAID, ACTIVE = @ACTIVE, GUID = @GUID WHERE ID = @ID RETURNING ID");
        }

        /// <summary>Saves the recipe, then replaces its lines with the given ones, in one transaction.</summary>
        static GAZTYPE SaveGAZTYPE(GAZTYPE gaz, string sql)
        {
            // Steps in order: the header is saved first to get the ID, then the old lines are
            // deleted and each given line is inserted under that ID. Leaving the using block
            // without Commit, as an exception does, ends the transaction without committing. For
            // example, a recipe saved with 2 lines where 3 were stored loses all 3 and gets 2 new
            // rows with new IDs.
            using (var connection = Open())
            using (var transaction = connection.BeginTransaction())
            {
                gaz.ID = (int)Scalar(connection, sql,
                    Parameters(gaz, "ID", "MAINSTOKID", "NAME", "FNC", "DANGERCODEID", "AREAID", "ACTIVE", "GUID"));
                Scalar(connection, "DELETE FROM GAZMAINSTOCK WHERE GAZTYPE = @ID", Parameters(gaz, "ID"));
                foreach (var line in gaz.GAZMAINSTOCK)
                {
                    // This also sets the key on the caller's line objects, which are the dialog's
                    // binding-source items.
                    line.GAZTYPE = gaz.ID;
                    line.ID = (int)Scalar(connection,
                        "INSERT INTO GAZMAINSTOCK (GAZTYPE, MAINSTOCK, PERCENTAGE) VALUES (@GAZTYPE, @MAINSTOCK, @PERCENTAGE) RETURNING ID",
                        Parameters(line, "GAZTYPE", "MAINSTOCK", "PERCENTAGE"));
                }
                transaction.Commit();
            }
            return gaz;
        }
    }
}
