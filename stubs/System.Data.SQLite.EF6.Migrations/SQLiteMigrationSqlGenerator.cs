// Stand-in: an EF6 MigrationSqlGenerator for SQLite (System.Data.SQLite.EF6 has none). It turns the
// operations code-based migrations use into SQLite DDL: CreateTable, AddColumn, DropColumn,
// RenameColumn, AddForeignKey, DropForeignKey, CreateIndex, DropIndex, DropTable, Sql, and the
// migration history rows. SQLite can't add a foreign key to an existing table, so each AddForeignKey goes into the
// CREATE TABLE or ADD COLUMN of the same migration that makes its column; index names, which are
// per database in SQLite, are prefixed with their table's name. SQL Server's words SQLite lacks in a
// Sql(...) statement (clustered, nonclustered, an index named through its table) are dropped.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SQLite.EF6.Migrations
{
    public class SQLiteMigrationSqlGenerator : MigrationSqlGenerator
    {
        private string _providerManifestToken;
        private List<AddForeignKeyOperation> _foreignKeys;
        private HashSet<AddForeignKeyOperation> _placedForeignKeys;

        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            var operations = migrationOperations.ToList();
            _providerManifestToken = providerManifestToken;
            _foreignKeys = operations.OfType<AddForeignKeyOperation>().ToList();
            _placedForeignKeys = new HashSet<AddForeignKeyOperation>();
            var statements = new List<MigrationStatement>();
            foreach (var operation in operations)
            {
                statements.AddRange(Generate(operation).Select(sql => new MigrationStatement { Sql = sql, SuppressTransaction = (operation as SqlOperation)?.SuppressTransaction ?? false }));
            }
            return statements;
        }

        private IEnumerable<string> Generate(MigrationOperation operation)
        {
            switch (operation)
            {
                case CreateTableOperation createTable:
                    yield return CreateTable(createTable);
                    break;
                case AddColumnOperation addColumn:
                    yield return "ALTER TABLE " + Quote(Name(addColumn.Table)) + " ADD COLUMN " + Column(addColumn.Column, true) + References(addColumn.Table, addColumn.Column.Name);
                    break;
                case DropColumnOperation dropColumn:
                    yield return "ALTER TABLE " + Quote(Name(dropColumn.Table)) + " DROP COLUMN " + Quote(dropColumn.Name);
                    break;
                case RenameColumnOperation renameColumn:
                    yield return "ALTER TABLE " + Quote(Name(renameColumn.Table)) + " RENAME COLUMN " + Quote(renameColumn.Name) + " TO " + Quote(renameColumn.NewName);
                    break;
                case AddForeignKeyOperation addForeignKey:
                    if (!_placedForeignKeys.Contains(addForeignKey))
                    {
                        throw new NotSupportedException("SQLite can't add the foreign key " + addForeignKey.Name + " to the existing table " + addForeignKey.DependentTable + ".");
                    }
                    break;
                case DropForeignKeyOperation _:
                    // A SQLite foreign key lives in its table's definition and goes with the table
                    // or column it belongs to: there is nothing to drop on its own.
                    break;
                case CreateIndexOperation createIndex:
                    yield return "CREATE " + (createIndex.IsUnique ? "UNIQUE " : "") + "INDEX " + Quote(IndexName(createIndex.Table, createIndex.Name))
                        + " ON " + Quote(Name(createIndex.Table)) + " (" + string.Join(", ", createIndex.Columns.Select(Quote)) + ")";
                    break;
                case DropIndexOperation dropIndex:
                    yield return "DROP INDEX " + Quote(IndexName(dropIndex.Table, dropIndex.Name));
                    break;
                case DropTableOperation dropTable:
                    yield return "DROP TABLE " + Quote(Name(dropTable.Name));
                    break;
                case SqlOperation sql:
                    yield return Regex.Replace(Regex.Replace(sql.Sql, @"\b(non)?clustered\s+", "", RegexOptions.IgnoreCase),
                        @"(drop\s+index\s+)\[[^\]]+\]\.(\[[^\]]+\])", "$1$2", RegexOptions.IgnoreCase);
                    break;
                case HistoryOperation history:
                    foreach (var commandTree in history.CommandTrees)
                    {
                        yield return HistoryCommand(commandTree);
                    }
                    break;
                default:
                    throw new NotSupportedException("SQLite migrations don't support " + operation.GetType().Name + ".");
            }
        }

        private string CreateTable(CreateTableOperation createTable)
        {
            var definitions = createTable.Columns.Select(c => Column(c, false)).ToList();
            if (createTable.PrimaryKey != null)
            {
                definitions.Add("PRIMARY KEY (" + string.Join(", ", createTable.PrimaryKey.Columns.Select(Quote)) + ")");
            }
            foreach (var foreignKey in _foreignKeys.Where(fk => Name(fk.DependentTable) == Name(createTable.Name)))
            {
                definitions.Add("FOREIGN KEY (" + string.Join(", ", foreignKey.DependentColumns.Select(Quote)) + ") REFERENCES "
                    + Quote(Name(foreignKey.PrincipalTable)) + " (" + string.Join(", ", foreignKey.PrincipalColumns.Select(Quote)) + ")"
                    + (foreignKey.CascadeDelete ? " ON DELETE CASCADE" : ""));
                _placedForeignKeys.Add(foreignKey);
            }
            return "CREATE TABLE " + Quote(Name(createTable.Name)) + " (\r\n  " + string.Join(",\r\n  ", definitions) + "\r\n)";
        }

        /// <summary>
        /// The REFERENCES clause of a column added to an existing table, when this migration adds a
        /// foreign key on that column alone.
        /// </summary>
        private string References(string table, string column)
        {
            var foreignKey = _foreignKeys.FirstOrDefault(fk => Name(fk.DependentTable) == Name(table) && fk.DependentColumns.Count == 1 && fk.DependentColumns[0] == column);
            if (foreignKey == null)
            {
                return "";
            }
            _placedForeignKeys.Add(foreignKey);
            return " REFERENCES " + Quote(Name(foreignKey.PrincipalTable)) + " (" + Quote(foreignKey.PrincipalColumns.Single()) + ")"
                + (foreignKey.CascadeDelete ? " ON DELETE CASCADE" : "");
        }

        private string Column(ColumnModel column, bool added)
        {
            var sql = new StringBuilder(Quote(column.Name) + " " + ColumnType(column));
            if (column.IsNullable == false)
            {
                sql.Append(" NOT NULL");
            }
            if (column.DefaultValueSql != null)
            {
                sql.Append(" DEFAULT (" + column.DefaultValueSql + ")");
            }
            else if (column.DefaultValue != null)
            {
                sql.Append(" DEFAULT " + Literal(column.DefaultValue));
            }
            else if (added && column.IsNullable == false)
            {
                // Rows already in the table need a value for a required column.
                sql.Append(" DEFAULT " + Literal(column.ClrDefaultValue));
            }
            return sql.ToString();
        }

        /// <summary>
        /// A declared type System.Data.SQLite reads back as the column's CLR type.
        /// </summary>
        private static string ColumnType(ColumnModel column)
        {
            switch (column.Type)
            {
                case PrimitiveTypeKind.Guid: return "uniqueidentifier";
                case PrimitiveTypeKind.DateTime: return "datetime";
                case PrimitiveTypeKind.String: return "nvarchar" + (column.MaxLength.HasValue ? "(" + column.MaxLength + ")" : "");
                case PrimitiveTypeKind.Boolean: return "bit";
                case PrimitiveTypeKind.Byte: return "tinyint";
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "int";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Binary: return "blob";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.Double: return "float";
                case PrimitiveTypeKind.Decimal: return "decimal(" + (column.Precision ?? 18) + ", " + (column.Scale ?? 2) + ")";
                default: return column.StoreType ?? column.Type.ToString().ToLowerInvariant();
            }
        }

        /// <summary>
        /// A history row's insert or delete, with the values written into the statement.
        /// </summary>
        private string HistoryCommand(DbModificationCommandTree commandTree)
        {
            var services = SQLiteProviderServices.Instance;
            using (var command = services.CreateCommandDefinition(services.GetProviderManifest(_providerManifestToken), commandTree).CreateCommand())
            {
                var sql = command.CommandText;
                foreach (var parameter in command.Parameters.Cast<DbParameter>().OrderByDescending(p => p.ParameterName.Length))
                {
                    var name = parameter.ParameterName.StartsWith("@", StringComparison.Ordinal) ? parameter.ParameterName : "@" + parameter.ParameterName;
                    sql = sql.Replace(name, Literal(parameter.Value));
                }
                return sql;
            }
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case null: return "NULL";
                case DBNull _: return "NULL";
                case string s: return "'" + s.Replace("'", "''") + "'";
                case bool b: return b ? "1" : "0";
                case byte[] bytes: return "X'" + string.Concat(bytes.Select(x => x.ToString("X2"))) + "'";
                case Guid guid: return Literal(guid.ToString());
                case DateTime dateTime: return "'" + dateTime.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture) + "'";
                case IFormattable formattable: return formattable.ToString(null, CultureInfo.InvariantCulture);
                default: return Literal(value.ToString());
            }
        }

        /// <summary>
        /// SQLite has no schemas here: "dbo.Teams" is the table Teams.
        /// </summary>
        private static string Name(string name) => name.Substring(name.LastIndexOf('.') + 1);

        private static string IndexName(string table, string index) => Name(table) + "_" + index;

        private static string Quote(string identifier) => "[" + identifier + "]";
    }
}
