/*
 * Repository for Dt_StockInfo_Hty rows; its constructor only forwards the unit-of-work manager to
 * the generic base class.
 */
using DORDEBEX_IStockRepository;
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;

namespace PrireFen
{
    public class StockInfo_HtyRepository : RepositoryBase<Dt_StockInfo_Hty>, IStockInfo_HtyRepository
    {
        public StockInfo_HtyRepository(IUnitOfWorkManage unitOfWorkManage) : base(unitOfWorkManage)
        {
        }
    }
}
