/*
 * Entity classes for locations, stock records and their detail lines. The history classes and the
 * view class take every stock or detail field by inheritance, and the view adds pallet and
 * location codes.
 */
using SqlSugar;

namespace DORDEBEX_Model.Models;

public class Dt_LocationInfo
{
    public string LocationCode, LocationName, RoadwayNo;
    public int AreaId, Row, Column, Layer, Depth, LocationType, LocationStatus, EnableStatus;
}

public class Dt_StockInfo
{
    [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
    public int Id;
    public string PalletCode, LocationCode, Remark, Creater, Modifier;
    public int StockStatus;
    public bool IsFull;
    public DateTime CreateDate;
    public DateTime? ModifyDate;

    /// <summary>
    /// Details holds the detail rows whose StockId equals this record's Id. The parent key is the
    /// database-generated identity, so a new stock has no lines until it is saved.
    /// </summary>
    [Navigate(NavigateType.OneToMany, nameof(Dt_StockInfoDetail.StockId), nameof(Id))]
    public List<Dt_StockInfoDetail> Details;
}

public class Dt_StockInfoDetail
{
    [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
    public int Id;
    public int StockId;
    public string MaterielCode;
}

public class Dt_StockInfo_Hty : Dt_StockInfo { }

public class Dt_StockInfoDetail_Hty : Dt_StockInfoDetail { }

public class VV_StockInfoDet : Dt_StockInfoDetail
{
    public string PalletCode, LocationCode;
}
