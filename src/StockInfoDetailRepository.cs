/*
 * Repository for Dt_StockInfoDetail rows that adds nothing of its own and hands the unit-of-work
 * manager to the generic base.
 */
using SqlSugar;
using DORDEBEX_IStockRepository;
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;

namespace PrireFen
{
    public class StockInfoDetailRepository: RepositoryBase<Dt_StockInfoDetail>,IStockInfoDetailRepository
    {
        public StockInfoDetailRepository(IUnitOfWorkManage unitOfWorkManage) : base(unitOfWorkManage)
        {
        }
    }
}
