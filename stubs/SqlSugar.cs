// Stand-in for the SqlSugar ORM, which is not served here: the members this project calls, on linq2db.
using System.Linq.Expressions;
using System.Reflection;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;

namespace SqlSugar;

public class SugarColumn : ColumnAttribute { }

public enum NavigateType { OneToMany }

/// <summary>
/// Only OneToMany exists here and the type argument is ignored, unlike SqlSugar, which also maps
/// one-to-one and many-to-many links.
/// </summary>
public class Navigate : AssociationAttribute
{
    public Navigate(NavigateType type, string childKey, string parentKey) { OtherKey = childKey; ThisKey = parentKey; }
}

public interface ISqlSugarClient
{
    SugarQueryable<T> Queryable<T>() where T : class;
    UpdateNavTask<T> UpdateNav<T>(T entity);
}

/// <summary>
/// Takes a bare connection string and always opens SQLite in this stub, unlike SqlSugar's client,
/// which is built from a connection config naming the database type.
/// </summary>
public class SqlSugarClient(string connectionString) : ISqlSugarClient
{
    readonly DataConnection db = new(new DataOptions().UseSQLite(connectionString));

    public SugarQueryable<T> Queryable<T>() where T : class => new(db, db.GetTable<T>());
    public UpdateNavTask<T> UpdateNav<T>(T entity) => new(db, entity);
}

public class SugarQueryable<T>(DataConnection db, IQueryable<T> query) where T : class
{
    public SugarQueryable<T> Where(Expression<Func<T, bool>> predicate) => new(db, query.Where(predicate));
    public SugarQueryable<T> Includes<TNav>(Expression<Func<T, TNav>> navigation) => new(db, query.LoadWith(navigation));
    public T First() => query.FirstOrDefault();
    public List<T> ToList() => query.ToList();
    public SugarJoin<T2> InnerJoin<T2>(Expression<Func<T, T2, bool>> on) where T2 : class => new(db, query, on);

    public class SugarJoin<T2>(DataConnection db, IQueryable<T> query, Expression<Func<T, T2, bool>> on) where T2 : class
    {
        public SugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> selector) where TResult : class =>
            new(db, query.InnerJoin(db.GetTable<T2>(), on, selector));
    }
}

public class UpdateNavTask<T>(DataConnection db, T entity)
{
    public NavTask<TChild> Include<TChild>(Expression<Func<T, List<TChild>>> navigation) where TChild : class => new(db, entity, navigation);

    public class NavTask<TChild>(DataConnection db, T entity, Expression<Func<T, List<TChild>>> navigation) where TChild : class
    {
        // In one transaction: the row, its listed children (key 0: inserted), its other children deleted.
        public bool ExecuteCommand()
        {
            var link = ((MemberExpression)navigation.Body).Member.GetCustomAttribute<Navigate>();
            var parentKey = db.MappingSchema.GetEntityDescriptor(typeof(T))[link.ThisKey].MemberAccessor.GetValue(entity);
            var child = db.MappingSchema.GetEntityDescriptor(typeof(TChild));
            var key = child.Columns.Single(c => c.IsPrimaryKey).MemberAccessor;
            var lines = navigation.Compile()(entity);
            using var transaction = db.BeginTransaction();
            var written = db.Update(entity) > 0;
            foreach (var old in db.GetTable<TChild>().Where(c => Sql.Property<object>(c, link.OtherKey).Equals(parentKey)).ToList())
                if (!lines.Any(c => Equals(key.GetValue(c), key.GetValue(old)))) db.Delete(old);
            foreach (var line in lines)
            {
                child[link.OtherKey].MemberAccessor.SetValue(line, parentKey);
                if (Equals(key.GetValue(line), 0)) db.Insert(line); else db.Update(line);
            }
            transaction.Commit();
            return written;
        }
    }
}
