/*
 * Tests the stock repository against a fresh in-memory SQLite database per test. The schema file
 * and a small seed set are loaded through a raw connection, and the repositories then read and
 * write it through their own client. Each fact checks query filters, plain repository row counts,
 * or the saving of a stock together with its edited detail lines.
 */
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;
using Microsoft.Data.Sqlite;
using PrireFen;
using SqlSugar;
using Xunit;

public class StockRepositoryTests
{
    /// <summary>
    /// The unique name keeps tests apart. This connection stays open so the shared in-memory
    /// database survives while the repository's client connects to it by the same name.
    /// </summary>
    readonly SqliteConnection keeper = new($"Data Source=file:{Guid.NewGuid()}?mode=memory&cache=shared");
    readonly UnitOfWorkManage unitOfWork;
    readonly StockInfoRepository stock;

    public StockRepositoryTests()
    {
        keeper.Open();
        // Seed data: P1 sits at L1, which exists and is named R, and holds M1 and M2. P2 sits at
        // L9, which has no location row, and holds M1. Identity ids 1 and 2 tie the detail lines
        // to P1 and P2.
        new SqliteCommand(File.ReadAllText("../../../../src/schema.sql") + """
            INSERT INTO Dt_LocationInfo (LocationCode, LocationName) VALUES ('L1', 'R');
            INSERT INTO Dt_StockInfo (PalletCode, LocationCode) VALUES ('P1', 'L1'), ('P2', 'L9');
            INSERT INTO Dt_StockInfoDetail (StockId, MaterielCode) VALUES (1, 'M1'), (1, 'M2'), (2, 'M1');
            """, keeper).ExecuteNonQuery();
        unitOfWork = new UnitOfWorkManage(new SqlSugarClient(keeper.ConnectionString));
        stock = new StockInfoRepository(unitOfWork);
    }

    static string Pallets(List<Dt_StockInfo> stocks) => string.Join(",", stocks.Select(x => x.PalletCode).Order());

    static int Rows<T>(IRepository<T> repository) where T : class => repository.Db.Queryable<T>().ToList().Count;

    [Fact]
    public void QueriesApplyTheirFiltersAndKeepAllDetailLines()
    {
        // Only P1's location exists, so one view is expected. "1P1R2" reads as StockId 1, pallet
        // P1, location name R and 2 detail lines.
        var view = Assert.Single(stock.GetAllStockViews());
        Assert.Equal("1P1R2", $"{view.StockId}{view.PalletCode}{view.LocationName}{view.Details.Count}");
        Assert.Null(stock.GetStockInfo("none"));
        // 3 is P1's two lines plus P2's one, so stocks matching M1 must come back with all their
        // lines, M2 included.
        Assert.Equal(3, stock.GetStockInfos("M1").Sum(x => x.Details.Count));
        Assert.Equal("P1", Pallets(stock.GetStockInfos("M1", ["L1"])));
        Assert.Equal("P2", Pallets(stock.GetStockInfosByIds([2])));
        Assert.Equal("P2", Pallets(stock.GetStockInfosByPalletCodes(["P2"])));
        Assert.Empty(stock.GetStockInfosByPalletCodes([]));
        Assert.Equal("P2", Pallets(stock.GetStockInfosExclude("M1", ["P1"])));
        // An empty exclusion list removes no pallet.
        Assert.Equal("P1,P2", Pallets(stock.GetStockInfosExclude("M1", [])));
    }

    [Fact]
    public void PlainRepositoriesReadTheirRows() =>
        Assert.Equal([3, 0, 0, 3], [Rows(new StockRepository(new StockInfoDetailRepository(unitOfWork), stock).StockInfoDetailRepository),
            Rows(new StockInfo_HtyRepository(unitOfWork)), Rows(new StockInfoDetail_HtyRepository(unitOfWork)), Rows(new VV_StockInfoDetRepository(unitOfWork))]);

    [Fact]
    public void UpdateDataWithDetailWritesStockAndExactlyTheListedLines()
    {
        var stockInfo = stock.GetStockInfo("P1");
        stockInfo.Remark = "moved";
        // Drops M2, renames M1 to M5 and adds M6 with Id 0. The save must therefore delete one
        // line, update one and insert one.
        stockInfo.Details.RemoveAt(1);
        stockInfo.Details[0].MaterielCode = "M5";
        stockInfo.Details.Add(new Dt_StockInfoDetail { MaterielCode = "M6" });
        Assert.True(stock.UpdateDataWithDetail(stockInfo));
        var saved = stock.GetStockInfo("P1");
        Assert.Equal("moved M5,M6", saved.Remark + " " + string.Join(",", saved.Details.Select(x => x.MaterielCode).Order()));
        // P2's own line must be left untouched by P1's save.
        Assert.Single(stock.GetStockInfo("P2").Details);
    }
}
