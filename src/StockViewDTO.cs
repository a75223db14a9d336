/*
 * Flattened stock-and-location row for the stock views. Its Details navigation matches detail
 * lines to the StockId field, since the class has no Id of its own.
 */
using DORDEBEX_Model.Models;
using SqlSugar;

namespace DORDEBEX_DTO.Stock;

public class StockViewDTO
{
    public int StockId, AreaId, Row, Column, Layer, Depth, LocationType, LocationStatus, EnalbeStatus, StockStatus;
    public string PalletCode, LocationCode, LocationName, RoadwayNo, StockRemark, Creater, Modifier;
    public bool IsFull;
    public DateTime CreateDate;
    public DateTime? ModifyDate;

    [Navigate(NavigateType.OneToMany, nameof(Dt_StockInfoDetail.StockId), nameof(StockId))]
    public List<Dt_StockInfoDetail> Details;
}
