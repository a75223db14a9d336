/*
 * Groups the stock detail and stock header repositories behind one IStockRepository object, so
 * callers reach both through it; the constructor stores the two injected instances as read-only
 * properties.
 */
using DORDEBEX_IStockRepository;
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;

namespace PrireFen
{
    public class StockRepository : IStockRepository
    {
        public IStockInfoDetailRepository StockInfoDetailRepository { get; }
        public IStockInfoRepository StockInfoRepository { get; }

        public StockRepository(IStockInfoDetailRepository stockInfoDetailRepository,IStockInfoRepository stockInfoRepository)
        {
            this.StockInfoDetailRepository= stockInfoDetailRepository;
            this.StockInfoRepository=stockInfoRepository;
        }
    }
}
