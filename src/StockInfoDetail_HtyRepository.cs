/*
 * Repository for Dt_StockInfoDetail_Hty rows that adds no members and passes the unit-of-work
 * manager straight to the generic base.
 */
using SqlSugar;
using DORDEBEX_IStockRepository;
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;

namespace PrireFen
{
    public class StockInfoDetail_HtyRepository : RepositoryBase<Dt_StockInfoDetail_Hty>, IStockInfoDetail_HtyRepository
    {
        public StockInfoDetail_HtyRepository(IUnitOfWorkManage unitOfWorkManage) : base(unitOfWorkManage)
        {
        }
    }
}
