/*
 * Repositories get their database client from a shared unit of work: RepositoryBase calls
 * GetDbClient on each Db access, so repositories built on one unit share its client.
 */
using SqlSugar;

namespace DORDEBEX_Core.BaseRepository;

public interface IUnitOfWorkManage
{
    ISqlSugarClient GetDbClient();
}

public class UnitOfWorkManage(ISqlSugarClient dbClient) : IUnitOfWorkManage
{
    public ISqlSugarClient GetDbClient() => dbClient;
}

public interface IRepository<TEntity>
{
    ISqlSugarClient Db { get; }
}

public class RepositoryBase<TEntity>(IUnitOfWorkManage unitOfWorkManage) : IRepository<TEntity>
{
    public ISqlSugarClient Db => unitOfWorkManage.GetDbClient();
}
