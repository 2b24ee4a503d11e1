// Stand-in for LINQ to SQL on the phone (System.Data.Linq with its SQL CE file in isolated storage):
// a DataContext keeps its tables in one file of the application's isolated storage, as XML of the
// entities' [Column] properties. A query runs over the rows read from the file when it runs; an entity
// that the context has handed out before is handed out again as the same object; SubmitChanges writes
// the context's inserts (IsDbGenerated keys 1, 2, 3, ...), deletes and changed columns.
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;

namespace System.Data.Linq
{
    public class DataContext : IDisposable
    {
        private readonly string file;
        private readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();
        private readonly Dictionary<(Type, object), object> known = new Dictionary<(Type, object), object>();
        private readonly Dictionary<object, string[]> original = new Dictionary<object, string[]>();
        private readonly List<object> inserts = new List<object>();
        private readonly List<object> deletes = new List<object>();

        public DataContext(string fileOrConnection)
        {
            // Only an "isostore:/" prefix is taken off, and the rest of the string stays in the
            // file name; the real DataContext parses a connection string such as "Data
            // Source=isostore:/x.sdf".
            file = fileOrConnection.Replace("isostore:/", "");
        }

        public Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            if (!tables.TryGetValue(typeof(TEntity), out var table))
            {
                tables[typeof(TEntity)] = table = new Table<TEntity>(this);
            }
            return (Table<TEntity>)table;
        }

        public bool DatabaseExists()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                return store.FileExists(file);
            }
        }

        public void CreateDatabase()
        {
            // Overwrites an existing file with an empty database, and a table appears only when
            // its first row is inserted; the real CreateDatabase fails if the database exists and
            // creates every mapped table.
            Write(new XElement("Database"));
        }

        public void SubmitChanges()
        {
            var database = Read();
            foreach (var entity in deletes)
            {
                Row(database, entity)?.Remove();
                known.Remove((entity.GetType(), Key(entity.GetType()).GetValue(entity)));
                original.Remove(entity);
            }
            foreach (var entity in original.Keys.ToList())
            {
                var columns = Columns(entity.GetType());
                string[] values = Values(entity);
                var row = Row(database, entity);
                for (int i = 0; i < columns.Length; i++)
                {
                    if (values[i] != original[entity][i])
                    {
                        row?.SetAttributeValue(columns[i].Name, values[i]);
                    }
                }
                original[entity] = values;
            }
            foreach (var entity in inserts)
            {
                var type = entity.GetType();
                var table = database.Element(type.Name);
                if (table == null)
                {
                    database.Add(table = new XElement(type.Name, new XAttribute("Next", 1)));
                }
                var key = Key(type);
                if (key.GetCustomAttribute<ColumnAttribute>().IsDbGenerated)
                {
                    int next = (int)table.Attribute("Next");
                    key.SetValue(entity, next);
                    table.SetAttributeValue("Next", next + 1);
                }
                string[] values = Values(entity);
                table.Add(new XElement("Row", Columns(type).Select((c, i) => values[i] == null ? null : new XAttribute(c.Name, values[i]))));
                known[(type, key.GetValue(entity))] = entity;
                original[entity] = values;
            }
            inserts.Clear();
            deletes.Clear();
            Write(database);
        }

        /// <summary>
        /// Does nothing: this context still works after Dispose, where the real one throws
        /// ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
        }

        internal void InsertOnSubmit(object entity)
        {
            inserts.Add(entity);
        }

        /// <summary>
        /// Accepts any entity and removes its row by key at SubmitChanges; the real DeleteOnSubmit
        /// throws InvalidOperationException for an entity the context has not attached.
        /// </summary>
        internal void DeleteOnSubmit(object entity)
        {
            deletes.Add(entity);
        }

        /// <summary>The table's rows as they stand in the file now, as the entities this context knows.</summary>
        internal List<TEntity> Rows<TEntity>()
        {
            var type = typeof(TEntity);
            var columns = Columns(type);
            var key = Key(type);
            var rows = new List<TEntity>();
            foreach (var row in Read().Element(type.Name)?.Elements() ?? Enumerable.Empty<XElement>())
            {
                object id = Parse((string)row.Attribute(key.Name), key.PropertyType);
                if (!known.TryGetValue((type, id), out var entity))
                {
                    entity = Activator.CreateInstance(type);
                    foreach (var column in columns)
                    {
                        // Each column is set through its property setter, so the entity's setter
                        // code runs while rows are read; the real context writes the field named
                        // by Storage directly when one is given.
                        column.SetValue(entity, Parse((string)row.Attribute(column.Name), column.PropertyType));
                    }
                    known[(type, id)] = entity;
                    original[entity] = Values(entity);
                }
                rows.Add((TEntity)entity);
            }
            return rows;
        }

        private static PropertyInfo[] Columns(Type type)
        {
            // Only properties are mapped here, and a [Column] on a field is ignored, though the
            // attribute and the real mapping allow fields.
            return type.GetProperties().Where(p => p.GetCustomAttribute<ColumnAttribute>() != null).ToArray();
        }

        private static PropertyInfo Key(Type type)
        {
            return Columns(type).First(p => p.GetCustomAttribute<ColumnAttribute>().IsPrimaryKey);
        }

        private static string[] Values(object entity)
        {
            return Columns(entity.GetType()).Select(c => c.GetValue(entity)).Select(v => v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray();
        }

        private static object Parse(string value, Type type)
        {
            return value == null ? null : Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
        }

        private static XElement Row(XElement database, object entity)
        {
            var key = Key(entity.GetType());
            string id = Convert.ToString(key.GetValue(entity), CultureInfo.InvariantCulture);
            return database.Element(entity.GetType().Name)?.Elements().FirstOrDefault(r => (string)r.Attribute(key.Name) == id);
        }

        private XElement Read()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.OpenFile(file, FileMode.Open))
            {
                return XDocument.Load(stream).Root;
            }
        }

        private void Write(XElement database)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.CreateFile(file))
            {
                database.Save(stream);
            }
        }
    }

    /// <summary>A table of the context: an IQueryable over its rows, read from the file when the query runs.</summary>
    public sealed class Table<TEntity> : IQueryable<TEntity>, IQueryProvider where TEntity : class
    {
        private readonly DataContext context;

        internal Table(DataContext context)
        {
            this.context = context;
        }

        public Type ElementType
        {
            get { return typeof(TEntity); }
        }

        public Expression Expression
        {
            get { return Expression.Constant(this); }
        }

        public IQueryProvider Provider
        {
            get { return this; }
        }

        public void InsertOnSubmit(TEntity entity)
        {
            context.InsertOnSubmit(entity);
        }

        public void DeleteOnSubmit(TEntity entity)
        {
            context.DeleteOnSubmit(entity);
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return context.Rows<TEntity>().GetEnumerator();
        }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression)
        {
            return new Query<TElement>(this, expression);
        }

        public IQueryable CreateQuery(Expression expression)
        {
            throw new NotSupportedException();
        }

        public TResult Execute<TResult>(Expression expression)
        {
            // The query runs as LINQ to Objects over rows already in memory, so any method works
            // in it; the real provider translates it to SQL and throws NotSupportedException for
            // what it cannot translate.
            var bound = new Binder().Visit(expression);
            return ((IQueryProvider)new EnumerableQuery<TResult>(bound)).Execute<TResult>(bound);
        }

        public object Execute(Expression expression)
        {
            throw new NotSupportedException();
        }

        /// <summary>Puts the rows of the file, as they are now, in the place of each table of the query.</summary>
        private sealed class Binder : ExpressionVisitor
        {
            protected override Expression VisitConstant(ConstantExpression node)
            {
                return node.Value is Table<TEntity> table
                    ? Expression.Constant(table.context.Rows<TEntity>().AsQueryable(), typeof(IQueryable<TEntity>))
                    : node;
            }
        }

        private sealed class Query<TElement> : IOrderedQueryable<TElement>
        {
            private readonly Table<TEntity> table;

            public Query(Table<TEntity> table, Expression expression)
            {
                this.table = table;
                Expression = expression;
            }

            public Type ElementType
            {
                get { return typeof(TElement); }
            }

            public Expression Expression { get; }

            public IQueryProvider Provider
            {
                get { return table; }
            }

            public IEnumerator<TElement> GetEnumerator()
            {
                return table.Execute<IEnumerable<TElement>>(Expression).GetEnumerator();
            }

            Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}

namespace System.Data.Linq.Mapping
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TableAttribute : Attribute
    {
    }

    public enum AutoSync
    {
        Default,
        Always,
        Never,
        OnInsert,
        OnUpdate
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ColumnAttribute : Attribute
    {
        public string Storage { get; set; }

        public bool IsPrimaryKey { get; set; }

        public bool IsDbGenerated { get; set; }

        public string DbType { get; set; }

        public AutoSync AutoSync { get; set; }

        public bool CanBeNull { get; set; } = true;
    }
}
