CREATE TABLE Dt_LocationInfo (LocationCode, LocationName, AreaId, RoadwayNo, Row, Column, Layer, Depth, LocationType, LocationStatus, EnableStatus);
CREATE TABLE Dt_StockInfo (Id INTEGER PRIMARY KEY, PalletCode, LocationCode, StockStatus, IsFull, Remark, Creater, CreateDate DEFAULT CURRENT_TIMESTAMP, Modifier, ModifyDate);
CREATE TABLE Dt_StockInfoDetail (Id INTEGER PRIMARY KEY, StockId, MaterielCode);
CREATE TABLE Dt_StockInfo_Hty AS SELECT * FROM Dt_StockInfo;
CREATE TABLE Dt_StockInfoDetail_Hty AS SELECT * FROM Dt_StockInfoDetail;
CREATE VIEW VV_StockInfoDet AS SELECT d.*, PalletCode, LocationCode FROM Dt_StockInfoDetail d JOIN Dt_StockInfo s ON s.Id = StockId;
