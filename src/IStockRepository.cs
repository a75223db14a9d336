/*
 * Declares the stock repository contracts. A bundle exposes the stock and stock-detail
 * repositories. The stock repository adds lookups by pallet, material, location and id, plus a
 * save of one stock together with its detail lines. The history and detail-view repositories
 * declare nothing beyond the Db client they inherit.
 */
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_DTO.Stock;
using DORDEBEX_Model.Models;

namespace DORDEBEX_IStockRepository;

public interface IStockRepository
{
    IStockInfoDetailRepository StockInfoDetailRepository { get; }
    IStockInfoRepository StockInfoRepository { get; }
}

public interface IStockInfoRepository : IRepository<Dt_StockInfo>
{
    List<StockViewDTO> GetAllStockViews();
    Dt_StockInfo GetStockInfo(string palletCode);
    List<Dt_StockInfo> GetStockInfos(string materielCode);
    List<Dt_StockInfo> GetStockInfos(string materielCode, List<string> locationCodes);
    List<Dt_StockInfo> GetStockInfosByIds(List<int> ids);
    List<Dt_StockInfo> GetStockInfosByPalletCodes(List<string> palletCodes);
    List<Dt_StockInfo> GetStockInfosExclude(string materielCode, List<string> palletCodes);
    bool UpdateDataWithDetail(Dt_StockInfo stockInfo);
}

public interface IStockInfoDetailRepository : IRepository<Dt_StockInfoDetail> { }

public interface IStockInfoDetail_HtyRepository : IRepository<Dt_StockInfoDetail_Hty> { }

public interface IStockInfo_HtyRepository : IRepository<Dt_StockInfo_Hty> { }

public interface IVV_StockInfoDetRepository : IRepository<VV_StockInfoDet> { }
