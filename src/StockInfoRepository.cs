/*
 * Reads and writes stock headers (Dt_StockInfo) together with their Details navigation rows
 * through SqlSugar. Each query here calls Includes, so the stock records it returns come with
 * their detail lists loaded. Filters work on header columns such as pallet or location code, on
 * the material code held in the details, or on both. The one write method saves a header and its
 * details in a single navigation update.
 */
using DORDEBEX_IStockRepository;
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;
using SqlSugar;
using DORDEBEX_DTO.Stock;

namespace PrireFen
{
    public class StockInfoRepository : RepositoryBase<Dt_StockInfo>, IStockInfoRepository
    {
        public StockInfoRepository(IUnitOfWorkManage unitOfWorkManage) : base(unitOfWorkManage)
        {
        }

        public List<StockViewDTO> GetAllStockViews() {
            // Inner join on LocationCode, so a stock row without a matching location, and a
            // location holding no stock, are both left out of the views.
            var join = Db.Queryable<Dt_LocationInfo>().InnerJoin<Dt_StockInfo>((a,b)=> a.LocationCode == b.LocationCode);

            // Location fields come from a and stock fields from b; the stock key becomes StockId,
            // the stock Remark becomes StockRemark, and Includes is applied to the projected
            // Details.
            return join.Select((a, b) => new StockViewDTO
            {
                AreaId = a.AreaId,
                LocationCode = b.LocationCode,
                Column = a.Column,
                CreateDate = b.CreateDate,
                Creater = b.Creater,
                Depth = a.Depth,
                EnalbeStatus = a.EnableStatus,
                IsFull = b.IsFull,
                Layer = a.Layer,
                LocationName = a.LocationName,
                LocationStatus = a.LocationStatus,
                LocationType = a.LocationType,
                Modifier = b.Modifier,
                ModifyDate = b.ModifyDate,
                PalletCode = b.PalletCode,
                StockRemark = b.Remark,
                RoadwayNo = a.RoadwayNo,
                Row = a.Row,
                StockId = b.Id,
                StockStatus = b.StockStatus,
                Details = b.Details
            }).Includes(x=>x.Details).ToList();
        }

        /// <summary>
        /// Looks up one stock by pallet code along with its details; if several rows share the
        /// code, only the first one returned comes back.
        /// </summary>
        public Dt_StockInfo GetStockInfo(string palletCode)
        {
            return Db.Queryable<Dt_StockInfo>().Where(x => x.PalletCode == palletCode).Includes(x => x.Details).First();
        }

        /// <summary>
        /// A stock matches when any one of its detail rows has the material code; Includes still
        /// loads all of that stock's details, not only the matching ones.
        /// </summary>
        public List<Dt_StockInfo> GetStockInfos(string materielCode)
        {
            return Db.Queryable<Dt_StockInfo>().Includes(x=>x.Details).Where(x => x.Details.Any(v=>v.MaterielCode == materielCode)).ToList();
        }

        /// <summary>
        /// Same material filter as the overload above, but the stocks are first narrowed to those
        /// whose LocationCode is in locationCodes.
        /// </summary>
        public List<Dt_StockInfo> GetStockInfos(string materielCode, List<string> locationCodes)
        {
            return Db.Queryable<Dt_StockInfo>().Where(x=>locationCodes.Contains(x.LocationCode)).Includes(x => x.Details).Where(x => x.Details.Any(v => v.MaterielCode == materielCode)).ToList();
        }

        public List<Dt_StockInfo> GetStockInfosByIds(List<int> ids)
        {
            return Db.Queryable<Dt_StockInfo>().Where(x => ids.Contains(x.Id)).Includes(x=>x.Details).ToList();
        }

        public List<Dt_StockInfo> GetStockInfosByPalletCodes(List<string> palletCodes)
        {
            return Db.Queryable<Dt_StockInfo>().Where(x => palletCodes.Contains(x.PalletCode)).Includes(x => x.Details).ToList();
        }

        /// <summary>
        /// Reverses the pallet filter: keeps stocks whose pallet code is not in palletCodes and
        /// that hold the material in at least one detail.
        /// </summary>
        public List<Dt_StockInfo> GetStockInfosExclude(string materielCode, List<string> palletCodes)
        {
            return Db.Queryable<Dt_StockInfo>().Where(x => !palletCodes.Contains(x.PalletCode)).Includes(x => x.Details).Where(x => x.Details.Any(v => v.MaterielCode == materielCode)).ToList();
        }


        /// <summary>
        /// Saves the header and, through Include, its Details list as one navigation update, and
        /// returns SqlSugar's bool result for that command.
        /// </summary>
        public bool UpdateDataWithDetail(Dt_StockInfo stockInfo)
        {
            return Db.UpdateNav(stockInfo).Include(x=>x.Details).ExecuteCommand();
        }


    }
}
