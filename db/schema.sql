-- ObmeVex 数据库结构（MariaDB）：由 db/setup.sh 载入 ObmeVex 库；日志表在文件末尾切换到 ObmeVexLog 库

-- 标签类型
CREATE TABLE `Product_Tag` (
  `TagId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `TagName` varchar(50),
  `SortCode` int,
  `DeleteMark` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TagId`)
);

-- 标签
CREATE TABLE `Product_TagItem` (
  `TagItemId` varchar(50) NOT NULL,
  `TagId` varchar(50),
  `TagItemName` varchar(50),
  `SortCode` int,
  `DeleteMark` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TagItemId`)
);

-- 商品标签
CREATE TABLE `Product_TagAlbums` (
  `TagAlbumsId` varchar(50) NOT NULL,
  `ProductId` varchar(50),
  `TagId` varchar(50),
  `TagItemId` varchar(50),
  `TagItemName` varchar(50),
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TagAlbumsId`)
);

-- 客户
CREATE TABLE `Client_Customer` (
  `CustomerId` varchar(50) NOT NULL,
  `EnCode` varchar(50),
  `FullName` varchar(50),
  `ShortName` varchar(50),
  `Contact` varchar(50),
  `Mobile` varchar(50),
  `TraceUserName` varchar(50),
  `CustTypeId` varchar(50),
  `ClassList` varchar(50),
  `ParentId` varchar(50),
  `Layer` int,
  `CheckMark` int,
  `MatchMark` int,
  `GoldTagMark` int,
  `CertificateMark` int,
  `LetteringMark` int,
  `BrandId` varchar(50),
  `RegUrl` varchar(50),
  `DiamondWebSite` text,
  `ShopWebSite` text,
  `Province` varchar(50),
  `City` varchar(50),
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CustomerId`)
);

-- 客户收货地址
CREATE TABLE `Client_CustomerAddress` (
  `CustomerAddressId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `Contact` varchar(50),
  `Mobile` varchar(50),
  `Address` text,
  `DeleteMark` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CustomerAddressId`)
);

-- 客户申请（待审核）
CREATE TABLE `Client_CustomerTem` (
  `CustomerTemId` varchar(50) NOT NULL,
  `FullName` varchar(50),
  `Contact` varchar(50),
  `Mobile` varchar(50),
  `DeleteMark` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CustomerTemId`)
);

-- 客户加价率
CREATE TABLE `Client_CustomerRate` (
  `CustomerRateId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `Dia10Fen` decimal(18,4),
  `Dia20Fen` decimal(18,4),
  `Dia30Fen` decimal(18,4),
  `Dia40Fen` decimal(18,4),
  `Dia50Fen` decimal(18,4),
  `Dia60Fen` decimal(18,4),
  `Dia70Fen` decimal(18,4),
  `Dia80Fen` decimal(18,4),
  `Dia90Fen` decimal(18,4),
  `Dia100Fen` decimal(18,4),
  `Dia110Fen` decimal(18,4),
  `Dia120Fen` decimal(18,4),
  `Dia130Fen` decimal(18,4),
  `Dia140Fen` decimal(18,4),
  `Dia150Fen` decimal(18,4),
  `Dia200Fen` decimal(18,4),
  `Dia250Fen` decimal(18,4),
  `Dia300Fen` decimal(18,4),
  `Dia400Fen` decimal(18,4),
  `Dia500Fen` decimal(18,4),
  `Dia1000Fen` decimal(18,4),
  `Ring` decimal(18,4),
  `Stock` decimal(18,4),
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CustomerRateId`)
);

-- 客户可见的供应商钻石范围
CREATE TABLE `Client_FactoryProductDiamond` (
  `FactoryProductDiamondId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `FactoryId` varchar(50),
  `Spot` text,
  `Label` text,
  `Color` text,
  `Clarity` text,
  `Cut` text,
  `Polish` text,
  `Symmetry` text,
  `Fluorescence` text,
  `Shape` text,
  `CaratStart` decimal(18,4),
  `CaratEnd` decimal(18,4),
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryProductDiamondId`)
);

-- 品牌可见的供应商钻石范围
CREATE TABLE `Client_BrandFactoryProductDiamond` (
  `BrandFactoryProductDiamondId` varchar(50) NOT NULL,
  `BrandId` varchar(50),
  `FactoryId` varchar(50),
  `Spot` text,
  `Label` text,
  `Color` text,
  `Clarity` text,
  `Cut` text,
  `Polish` text,
  `Symmetry` text,
  `Fluorescence` text,
  `Shape` text,
  `CaratStart` decimal(18,4),
  `CaratEnd` decimal(18,4),
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`BrandFactoryProductDiamondId`)
);

-- 新品活动
CREATE TABLE `Activity_NewProduct` (
  `NewProductId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `Title` varchar(50),
  `SubTitle` varchar(50),
  `ImgUrl` text,
  `OpenDate` datetime,
  `SortCode` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`NewProductId`)
);

-- 新品活动商品
CREATE TABLE `Activity_NewProductEntry` (
  `NewProductEntryId` varchar(50) NOT NULL,
  `NewProductId` varchar(50),
  `CodeNo` varchar(50),
  `Title` varchar(50),
  `Avatar` text,
  `ProductId` varchar(50),
  `FactoryId` varchar(50),
  `ChannelId` varchar(50),
  `GoodsNo` varchar(50),
  `ImgUrl` text,
  `ZhaiYao` text,
  `Content` text,
  `ClickCount` int,
  `SortCode` int,
  `DeleteMark` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`NewProductEntryId`)
);

-- 供应商上传的钻石（暂存）
CREATE TABLE `Tem_Product_Diamond` (
  `TemDiamondId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `Status` int,
  `Spot` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TemDiamondId`)
);

-- 导入的商品库存数（暂存）
CREATE TABLE `Tem_Product_ProductMain` (
  `TemProductMainId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `GoodsNo` varchar(50),
  `StockQuantity` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TemProductMainId`)
);

-- 供应商上传的现货（暂存）
CREATE TABLE `Tem_Product_Stock` (
  `TemProductStockId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `Status` int,
  `StockType` int,
  `CreateDate` datetime,
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime,
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TemProductStockId`)
);
