/*
 * Command-line demo that opens a SQLite database through a unit of work and builds the stock
 * repositories on it. It prints the result of each stock query for one pallet code and one
 * material code, then the row counts of the plain repositories. If the pallet has stock, it adds a
 * detail line for the material, saves the stock together with its lines, and prints the pallet's
 * materials as read back.
 */
#:project ../src/PrireFen.csproj
using DORDEBEX_Core.BaseRepository;
using DORDEBEX_Model.Models;
using PrireFen;
using SqlSugar;

// args[0] becomes the SQLite data source.
var unitOfWork = new UnitOfWorkManage(new SqlSugarClient("Data Source=" + args[0]));
var repositories = new StockRepository(new StockInfoDetailRepository(unitOfWork), new StockInfoRepository(unitOfWork));
var stock = repositories.StockInfoRepository;
// args[1] is the pallet code to look up and args[2] the material code.
string pallet = args[1], material = args[2];
void Show(string what, IEnumerable<object> items) => Console.WriteLine($"{what}: {string.Join(" ", items)}");
void Pallets(string what, List<Dt_StockInfo> stocks) => Show(what, stocks.Select(x => x.PalletCode));
int Rows<T>(IRepository<T> repository) where T : class => repository.Db.Queryable<T>().ToList().Count;

var views = stock.GetAllStockViews();
Show("views", views.Select(x => $"{x.PalletCode}@{x.LocationCode}({x.LocationName}):{x.Details.Count}"));
var onPallet = stock.GetStockInfo(pallet);
Show(pallet, onPallet?.Details.Select(x => x.MaterielCode) ?? ["no stock"]);
Pallets(material, stock.GetStockInfos(material));
Pallets("in views", stock.GetStockInfos(material, views.Select(x => x.LocationCode).ToList()));
Pallets("by ids", stock.GetStockInfosByIds(views.Select(x => x.StockId).ToList()));
Pallets(pallet, stock.GetStockInfosByPalletCodes([pallet]));
Pallets("others", stock.GetStockInfosExclude(material, [pallet]));
Show("rows", [Rows(repositories.StockInfoDetailRepository), Rows(new StockInfo_HtyRepository(unitOfWork)),
    Rows(new StockInfoDetail_HtyRepository(unitOfWork)), Rows(new VV_StockInfoDetRepository(unitOfWork))]);
// Without a stock record for the pallet there is nothing to attach the new line to, so the demo
// ends after the queries.
if (onPallet == null) return;
onPallet.Details.Add(new Dt_StockInfoDetail { MaterielCode = material });
// Prints "saved True" or "saved False", then the materials re-read from the database rather than
// from the edited object.
Show("saved " + stock.UpdateDataWithDetail(onPallet), stock.GetStockInfo(pallet).Details.Select(x => x.MaterielCode));
