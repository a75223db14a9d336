/*
 * Repository for VV_StockInfoDet rows, adding nothing beyond the generic base class that receives
 * the unit-of-work manager.
 */
using DORDEBEX_IStockRepository;
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;

namespace PrireFen
{
    public class VV_StockInfoDetRepository : RepositoryBase<VV_StockInfoDet>, IVV_StockInfoDetRepository
    {
        public VV_StockInfoDetRepository(IUnitOfWorkManage unitOfWorkManage) : base(unitOfWorkManage)
        {
        }
    }
}
