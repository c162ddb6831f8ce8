// Stand-in (see SQLiteProviderServices.cs): SQLite text for the command trees that IapEntities
// produces. Each relational node becomes a sub-select whose columns are named by the path of the
// value they hold in the node's element type, e.g. "Extent1.IdOperation" in a joined row.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace SQLiteEF6Provider
{
    internal sealed class SqlGenerator
    {
        private readonly DbCommand command;
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>();
        private string dmlTarget;

        internal SqlGenerator(DbCommand command)
        {
            this.command = command;
        }

        internal string Generate(DbCommandTree tree)
        {
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Select(query.Query);
                case DbInsertCommandTree insert:
                    return Insert(insert);
                case DbUpdateCommandTree update:
                    return Update(update);
                case DbDeleteCommandTree delete:
                    dmlTarget = delete.Target.VariableName;
                    return string.Format("DELETE FROM {0} WHERE {1};", Table(delete.Target.Expression), Sql(delete.Predicate));
            }
            // Only query and DML trees are written; a function command tree throws here, whereas
            // the SQL Server provider's generator also handles function trees.
            throw new NotSupportedException(tree.CommandTreeKind.ToString());
        }

        private string Insert(DbInsertCommandTree tree)
        {
            dmlTarget = tree.Target.VariableName;
            string table = Table(tree.Target.Expression);
            var clauses = tree.SetClauses.Cast<DbSetClause>().ToList();
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2});", table,
                string.Join(", ", clauses.Select(c => Sql(c.Property))), string.Join(", ", clauses.Select(c => Sql(c.Value))));
            // Store-generated values are read back from the row just inserted.
            return tree.Returning == null ? sql
                : sql + string.Format("\nSELECT {0} FROM {1} WHERE rowid = last_insert_rowid();", Columns(tree.Returning), table);
        }

        private string Update(DbUpdateCommandTree tree)
        {
            dmlTarget = tree.Target.VariableName;
            string table = Table(tree.Target.Expression);
            var clauses = tree.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Property) + " = " + Sql(c.Value));
            return string.Format("UPDATE {0} SET {1} WHERE {2};", table, string.Join(", ", clauses), Sql(tree.Predicate));
        }

        private static string Table(DbExpression scan)
        {
            EntitySetBase set = ((DbScanExpression)scan).Target;
            return Quote(set.Table ?? set.Name);
        }

        private string Source(DbExpressionBinding binding)
        {
            string from = binding.Expression.ExpressionKind == DbExpressionKind.Scan ? Table(binding.Expression) : "(" + Select(binding.Expression) + ")";
            return from + " AS " + Quote(binding.VariableName);
        }

        /// <summary>A relational node as one SELECT statement.</summary>
        private string Select(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT * FROM " + Table(e);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return string.Format("SELECT * FROM {0} WHERE {1}", Source(filter.Input), Sql(filter.Predicate));
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    return string.Format("SELECT * FROM {0} ORDER BY {1}", Source(sort.Input), OrderBy(sort.SortOrder));
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    if (project.Input.Expression.ExpressionKind == DbExpressionKind.Sort)
                    {
                        // Projected in the sort's own statement, so that the order holds.
                        var sorted = (DbSortExpression)project.Input.Expression;
                        aliases[project.Input.VariableName] = sorted.Input.VariableName;
                        return string.Format("SELECT {0} FROM {1} ORDER BY {2}", Columns(project.Projection), Source(sorted.Input), OrderBy(sorted.SortOrder));
                    }
                    return string.Format("SELECT {0} FROM {1}", Columns(project.Projection), Source(project.Input));
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    string limited = limit.Argument.ExpressionKind == DbExpressionKind.Sort
                        ? Select(limit.Argument)
                        : "SELECT * FROM (" + Select(limit.Argument) + ") AS " + Quote("Limit");
                    return limited + " LIMIT " + Sql(limit.Limit);
                case DbExpressionKind.InnerJoin:
                    var join = (DbJoinExpression)e;
                    return string.Format("SELECT {0}, {1} FROM {2} INNER JOIN {3} ON {4}", JoinColumns(join.Left), JoinColumns(join.Right), Source(join.Left), Source(join.Right), Sql(join.JoinCondition));
                case DbExpressionKind.GroupBy:
                    // Only the aggregates over a whole input, as in Count().
                    var group = (DbGroupByExpression)e;
                    // The group keys are never read, so a grouping with keys still yields one row
                    // of aggregates over the whole input, where the SQL Server generator writes
                    // GROUP BY.
                    aliases[group.Input.GroupVariableName] = group.Input.VariableName;
                    var names = Properties(ElementType(e)).Select(p => p.Name).ToList();
                    var aggregates = group.Aggregates.Select((aggregate, i) => string.Format("{0}({1}) AS {2}",
                        ((DbFunctionAggregate)aggregate).Function.Name.ToUpperInvariant(), Sql(aggregate.Arguments[0]), Quote(names[i])));
                    return string.Format("SELECT {0} FROM ({1}) AS {2}", string.Join(", ", aggregates), Select(group.Input.Expression), Quote(group.Input.VariableName));
                case DbExpressionKind.NewInstance:
                    // A collection of rows, as in the single-row table that Any() is asked over.
                    return string.Join(" UNION ALL ", ((DbNewInstanceExpression)e).Arguments.Select(row => "SELECT " + Columns(row)));
            }
            // Kinds not listed, among them outer and cross joins, Distinct, Skip and UnionAll,
            // throw here; the SQL Server generator handles them.
            throw new NotSupportedException("Relational expression " + e.ExpressionKind);
        }

        /// <summary>A scalar expression.</summary>
        private string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    // No constant is ever written into the text: each becomes a parameter named
                    // @c0, @c1 and so on from the current count, whereas the SQL Server generator
                    // writes most constants as literals.
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@c" + command.Parameters.Count;
                    parameter.Value = ((DbConstantExpression)e).Value;
                    command.Parameters.Add(parameter);
                    return parameter.ParameterName;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property:
                    return Column(e);
                case DbExpressionKind.Equals: return Binary(e, "=");
                case DbExpressionKind.And: return Binary(e, "AND");
                case DbExpressionKind.Or: return Binary(e, "OR");
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    return "CASE" + string.Concat(c.When.Select((when, i) => " WHEN " + Sql(when) + " THEN " + Sql(c.Then[i]))) + " ELSE " + Sql(c.Else) + " END";
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Select(((DbIsEmptyExpression)e).Argument) + "))";
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression)e;
                    if (function.Function.NamespaceName == "Edm" && function.Function.Name == "Length")
                    {
                        return "LENGTH(" + Sql(function.Arguments[0]) + ")";
                    }
                    // Any function but the canonical Length throws, while the SQL Server generator
                    // translates the canonical functions and store functions.
                    throw new NotSupportedException("Function " + function.Function.FullName);
            }
            // Scalar kinds not listed, such as the other comparisons, arithmetic, casts and LIKE,
            // throw here, though the SQL Server generator supports them.
            throw new NotSupportedException("Expression " + e.ExpressionKind);
        }

        private string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + " " + op + " " + Sql(binary.Right) + ")";
        }

        private string OrderBy(IList<DbSortClause> keys)
        {
            return string.Join(", ", keys.Select(k => Sql(k.Expression) + (k.Ascending ? " ASC" : " DESC")));
        }

        /// <summary>The select list of a value: one column per primitive leaf, named by its path.</summary>
        private string Columns(DbExpression e)
        {
            return string.Join(", ", Items(e, null));
        }

        private IEnumerable<string> Items(DbExpression e, string path)
        {
            if (e.ExpressionKind != DbExpressionKind.NewInstance)
            {
                return new[] { Sql(e) + " AS " + Quote(path ?? "Value") };
            }
            var properties = Properties(e.ResultType.EdmType);
            return ((DbNewInstanceExpression)e).Arguments.SelectMany((argument, i) => Items(argument, Join(path, properties[i].Name))).ToList();
        }

        private string JoinColumns(DbExpressionBinding binding)
        {
            return string.Join(", ", Leaves(ElementType(binding.Expression), null)
                .Select(leaf => Quote(binding.VariableName) + "." + Quote(leaf) + " AS " + Quote(Join(binding.VariableName, leaf))));
        }

        /// <summary>A column of a variable, reached by a chain of properties.</summary>
        private string Column(DbExpression e)
        {
            var names = new List<string>();
            while (e.ExpressionKind == DbExpressionKind.Property)
            {
                var property = (DbPropertyExpression)e;
                names.Insert(0, property.Property.Name);
                e = property.Instance;
            }
            string variable = ((DbVariableReferenceExpression)e).VariableName;
            string column = Quote(string.Join(".", names));
            if (variable == dmlTarget)
            {
                return column;
            }
            return Quote(aliases.TryGetValue(variable, out string alias) ? alias : variable) + "." + column;
        }

        private static IEnumerable<string> Leaves(EdmType type, string path)
        {
            if (type is PrimitiveType)
            {
                return new[] { path };
            }
            return Properties(type).SelectMany(p => Leaves(p.TypeUsage.EdmType, Join(path, p.Name)));
        }

        private static List<EdmProperty> Properties(EdmType type)
        {
            return ((StructuralType)type).Members.OfType<EdmProperty>().ToList();
        }

        private static EdmType ElementType(DbExpression collection)
        {
            return ((CollectionType)collection.ResultType.EdmType).TypeUsage.EdmType;
        }

        private static string Join(string path, string name)
        {
            return path == null ? name : path + "." + name;
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
