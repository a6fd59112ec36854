-- ObmeVex 数据库结构（MariaDB）：由 db/setup.sh 载入 ObmeVex 库；日志表在文件末尾切换到 ObmeVexLog 库
SET SESSION innodb_strict_mode = 0;

-- 标签类型
CREATE TABLE `Product_Tag` (
  `TagId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `TagName` varchar(50),
  `SortCode` int,
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `ClassList` text,
  `ParentId` varchar(50),
  `Layer` int,
  `CheckMark` int,
  `MatchMark` int,
  `GoldTagMark` int,
  `CertificateMark` int,
  `LetteringMark` int,
  `BrandId` varchar(50),
  `RegUrl` text,
  `DiamondWebSite` text,
  `ShopWebSite` text,
  `Province` varchar(50),
  `City` varchar(50),
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `OpenDate` datetime(3),
  `SortCode` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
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
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`NewProductEntryId`)
);

-- 订单
CREATE TABLE `Client_Order` (
  `OrderId` varchar(50) NOT NULL,
  `OrderCode` varchar(50),
  `CustomerCId` varchar(50),
  `CustomerCName` varchar(50),
  `SellerId` varchar(50),
  `SellerName` varchar(50),
  `SellerTelphone` varchar(50),
  `CustomerBId` varchar(50),
  `CustomerBName` varchar(50),
  `TraceUserBId` varchar(50),
  `TraceUserBName` varchar(50),
  `CustomerAId` varchar(50),
  `CustomerAName` varchar(50),
  `TraceUserAId` varchar(50),
  `TraceUserAName` varchar(50),
  `Lettering` varchar(50),
  `Certificate` varchar(50),
  `GoldTag` varchar(50),
  `AcceptName` varchar(50),
  `AcceptProvince` varchar(50),
  `AcceptCity` varchar(50),
  `AcceptCounty` varchar(50),
  `AcceptStreet` varchar(50),
  `AcceptAddress` varchar(50),
  `AcceptPostCode` varchar(50),
  `AcceptMobile` varchar(50),
  `AcceptTelphone` varchar(50),
  `Description` text,
  `DiscountSum` decimal(18,4),
  `Accounts` decimal(18,4),
  `ReceivedAmount` decimal(18,4),
  `SaleCost` decimal(18,4),
  `OrderDate` datetime(3),
  `PaymentDate` datetime(3),
  `PaymentMode` varchar(50),
  `PaymentState` int,
  `AbstractInfo` text,
  `ContractCode` varchar(50),
  `ContractFile` varchar(50),
  `SortCode` int,
  `CheckCState` int,
  `CheckBState` int,
  `CheckAState` int,
  `PurchaseState` int,
  `BillState` int,
  `ExpressState` int,
  `CompleteState` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `TotalQuantity` int,
  `BrandSendMark` int,
  `AddOrderType` int,
  `HotMark` int,
  `ScmState` int,
  `TotalGoldWeight` decimal(18,4),
  `TotalGoldWeightB` decimal(18,4),
  `OrderState` varchar(50),
  `BrandName` varchar(50),
  `BrandUserNo` varchar(50),
  `ScmId` varchar(50),
  `TraceUserScmId` varchar(50),
  `TraceUserScmName` varchar(50),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderId`)
);

-- 订单明细
CREATE TABLE `Client_OrderEntry` (
  `OrderEntryId` varchar(50) NOT NULL,
  `OrderId` varchar(50),
  `ProductId` varchar(50),
  `ProductCode` varchar(50),
  `ProductName` varchar(50),
  `UnitId` varchar(50),
  `Barcode` varchar(50),
  `FactoryId` varchar(50),
  `ChannelId` varchar(50),
  `GoldTypeItemId` varchar(50),
  `CategoryId` varchar(50),
  `MarkNum` varchar(50),
  `ImgUrl` text,
  `MarkImgUrl` text,
  `Parameter` text,
  `GoodsData` text,
  `StockData` text,
  `UserData` text,
  `Description` text,
  `MarkCoordinate` text,
  `GoldWeight` decimal(18,4),
  `GoldWeightB` decimal(18,4),
  `Size` decimal(18,4),
  `SupplyPrice` decimal(18,4),
  `AgentPrice` decimal(18,4),
  `EnterprisePrice` decimal(18,4),
  `Price` decimal(18,4),
  `Amount` decimal(18,4),
  `Taxprice` decimal(18,4),
  `TaxRate` decimal(18,4),
  `Tax` decimal(18,4),
  `TaxAmount` decimal(18,4),
  `Quantity` int,
  `PurchaseState` int,
  `SortCode` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderEntryId`)
);

-- 订单针单
CREATE TABLE `Client_OrderBag` (
  `OrderBagId` varchar(50) NOT NULL,
  `OrderId` varchar(50),
  `FactoryId` varchar(50),
  `CustomerAId` varchar(50),
  `GoldTypeItemId` varchar(50),
  `CounterName` varchar(50),
  `BagQuantity` int,
  `BagGoldWeight` decimal(18,4),
  `PurchaseState` int,
  `RetrieveUserId` varchar(50),
  `RetrieveUserName` varchar(50),
  `AssignUserId` varchar(50),
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderBagId`)
);

-- 订单记录
CREATE TABLE `Client_OrderNote` (
  `OrderNoteId` varchar(50) NOT NULL,
  `OrderId` varchar(50),
  `NoteType` int,
  `Note` text,
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderNoteId`)
);

-- 订单物流
CREATE TABLE `Client_OrderExpress` (
  `OrderExpressId` varchar(50) NOT NULL,
  `OrderId` varchar(50),
  `ExpressId` varchar(50),
  `ExpressName` varchar(50),
  `ExpressNo` varchar(50),
  `ExpressFee` decimal(18,4),
  `ExpressState` int,
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderExpressId`)
);

-- 物流跟踪
CREATE TABLE `Client_OrderExpressEntry` (
  `OrderExpressEntryId` varchar(50) NOT NULL,
  `OrderExpressId` varchar(50),
  `ExpressTime` datetime(3),
  `ExpressRemark` text,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderExpressEntryId`)
);

-- 订单状态记录
CREATE TABLE `Client_OrderState` (
  `OrderStateId` varchar(50) NOT NULL,
  `OrderId` varchar(50),
  `ActionType` varchar(50),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderStateId`)
);

-- 订单排产
CREATE TABLE `Client_OrderPurchase` (
  `OrderPurchaseId` varchar(50) NOT NULL,
  `OrderId` varchar(50),
  `OrderEntryId` varchar(50),
  `OrderBagId` varchar(50),
  `FactoryId` varchar(50),
  `CustomerAId` varchar(50),
  `ChooseUserId` varchar(50),
  `ChooseUserName` varchar(50),
  `Quantity` int,
  `RealQuantity` int,
  `PurchaseState` int,
  `ProduceMark` int,
  `ProduceDate` datetime(3),
  `EnabledMark` int,
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`OrderPurchaseId`)
);

-- 购物车
CREATE TABLE `Client_Cart` (
  `CartId` varchar(50) NOT NULL,
  `CustomerContactId` varchar(50),
  `ProductId` varchar(50),
  `ChannelId` varchar(50),
  `Quantity` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CartId`)
);

-- 客户联系人（登录用户）
CREATE TABLE `Client_CustomerContact` (
  `CustomerContactId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `GroupId` varchar(50),
  `UserName` varchar(50),
  `UserPassword` text,
  `Secretkey` varchar(50),
  `Contact` varchar(50),
  `Mobile` varchar(50),
  `SmsMobile` varchar(50),
  `IsSys` int,
  `SortCode` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CustomerContactId`)
);

-- 活动码
CREATE TABLE `Activity_Code` (
  `CodeId` varchar(50) NOT NULL,
  `CodeNo` varchar(50),
  `CodeType` int,
  `ValueId` varchar(50),
  `FromUserId` varchar(50),
  `ToUserId` varchar(50),
  `LinkUrl` text,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CodeId`)
);

-- 工厂（供应商）
CREATE TABLE `Factory_Manufacturers` (
  `FactoryId` varchar(50) NOT NULL,
  `EnCode` varchar(50),
  `FullName` varchar(50),
  `ShortName` varchar(50),
  `Contact` varchar(50),
  `Mobile` varchar(50),
  `TraceUserName` varchar(50),
  `CustTypeId` varchar(50),
  `CustIndustryId` varchar(50),
  `CustLevelId` varchar(50),
  `CustDegreeId` varchar(50),
  `OpenCustomers` text,
  `SortCode` int,
  `OpenMark` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryId`)
);

-- 工厂登录用户
CREATE TABLE `Factory_UserContact` (
  `UserContactId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `UserName` varchar(50),
  `UserPassword` text,
  `Secretkey` varchar(50),
  `Contact` varchar(50),
  `Mobile` varchar(50),
  `Gender` int,
  `SysMark` int,
  `SortCode` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`UserContactId`)
);

-- 快捷登录组（同组账号可切换）
CREATE TABLE `Factory_UserFastLogin` (
  `UserFastLoginId` varchar(50) NOT NULL,
  `UserContactId` varchar(50),
  `UserName` varchar(50),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`UserFastLoginId`)
);

-- 工厂标签类型
CREATE TABLE `Factory_ProductTag` (
  `ProductTagId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `TagId` varchar(50),
  `TagName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`ProductTagId`)
);

-- 工厂标签
CREATE TABLE `Factory_ProductTagItem` (
  `ProductTagItemId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `TagId` varchar(50),
  `TagItemId` varchar(50),
  `TagItemName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`ProductTagItemId`)
);

-- 工厂渠道
CREATE TABLE `Factory_ProductChannel` (
  `ProductChannelId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `ChannelId` varchar(50),
  `ChannelName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`ProductChannelId`)
);

-- 工厂成色
CREATE TABLE `Factory_ProductGoldTypeItem` (
  `ProductGoldTypeItemId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `GoldTypeItemId` varchar(50),
  `GoldTypeItemName` varchar(50),
  `Price` decimal(18,4),
  `AutoExecGoldPriceMark` int,
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`ProductGoldTypeItemId`)
);

-- 工厂主石
CREATE TABLE `Factory_ProductMainStone` (
  `ProductMainStoneId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `MainStoneId` varchar(50),
  `MainStoneName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`ProductMainStoneId`)
);

-- 成色
CREATE TABLE `Product_GoldTypeItem` (
  `GoldTypeItemId` varchar(50) NOT NULL,
  `GoldTypeId` varchar(50),
  `GoldTypeItemName` varchar(50),
  `SortCode` int,
  `DeleteMark` int,
  PRIMARY KEY (`GoldTypeItemId`)
);

-- 品类
CREATE TABLE `Product_Category` (
  `CategoryId` varchar(50) NOT NULL,
  `ParentId` varchar(50),
  `CategoryName` varchar(50),
  `SortCode` int,
  `DeleteMark` int,
  PRIMARY KEY (`CategoryId`)
);

-- 商品
CREATE TABLE `Product_ProductMain` (
  `ProductId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `GoodsNo` varchar(50),
  `ChannelId` varchar(50),
  `CategoryId` varchar(50),
  `CategoryItemId` varchar(50),
  `ClassificationId` varchar(50),
  `GoldTypeItemId` varchar(50),
  `MainStoneId` varchar(50),
  `Unit` varchar(50),
  `Size` varchar(50),
  `InternalNo` varchar(50),
  `InternalGoodsNo` varchar(50),
  `CounterId` varchar(50),
  `FeeUnit` varchar(50),
  `GoodsOption` varchar(50),
  `Title` text,
  `ImgUrl` text,
  `ZhaiYao` text,
  `Content` text,
  `Tags` text,
  `NewMark` int,
  `FineMark` int,
  `SpecialMark` int,
  `WatermarkMark` int,
  `StockQuantity` int,
  `BookQuantity` int,
  `WarningQuantity` int,
  `CycleDay` int,
  `MainMark` int,
  `TopMark` int,
  `SysMark` int,
  `DownDay` int,
  `SortCode` int,
  `DeleteMark` int,
  `EnabledMark` int,
  `Price` decimal(18,4),
  `GoldWeight` decimal(18,4),
  `GoldWeightB` decimal(18,4),
  `Fee` decimal(18,4),
  `AddFee` decimal(18,4),
  `DeleteDate` datetime(3),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`ProductId`)
);

-- 商品图片
CREATE TABLE `Product_ImageAlbums` (
  `ImageAlbumsId` varchar(50) NOT NULL,
  `ProductId` varchar(50),
  `ThumbPath` text,
  `OriginalPath` text,
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`ImageAlbumsId`)
);

-- 裸钻
CREATE TABLE `Product_Diamond` (
  `DiamondId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `No` varchar(50),
  `Certificate` varchar(50),
  `Location` varchar(50),
  `Label` varchar(50),
  `Color` varchar(50),
  `Clarity` varchar(50),
  `Cut` varchar(50),
  `Polish` varchar(50),
  `Symmetry` varchar(50),
  `Fluorescence` varchar(50),
  `Shape` varchar(50),
  `Meas` varchar(50),
  `Cream` varchar(50),
  `Coffee` varchar(50),
  `Green` varchar(50),
  `BlackSpot` varchar(50),
  `ImgUrl` varchar(50),
  `Remarks` text,
  `Status` int,
  `Spot` int,
  `SortShape` int,
  `SortClarity` int,
  `SortFluorescence` int,
  `SortCode` int,
  `Carat` decimal(18,4),
  `Price` decimal(18,4),
  `Wide` decimal(18,4),
  `Depth` decimal(18,4),
  `Rapaport` decimal(18,4),
  `Discount` decimal(18,4),
  `Cost` decimal(18,4),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`DiamondId`)
);

-- 供应商上传的裸钻（暂存）
CREATE TABLE `Tem_Product_Diamond` (
  `TemDiamondId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `No` varchar(50),
  `Certificate` varchar(50),
  `Location` varchar(50),
  `Label` varchar(50),
  `Color` varchar(50),
  `Clarity` varchar(50),
  `Cut` varchar(50),
  `Polish` varchar(50),
  `Symmetry` varchar(50),
  `Fluorescence` varchar(50),
  `Shape` varchar(50),
  `Meas` varchar(50),
  `Cream` varchar(50),
  `Coffee` varchar(50),
  `Green` varchar(50),
  `BlackSpot` varchar(50),
  `ImgUrl` varchar(50),
  `Remarks` text,
  `Status` int,
  `Spot` int,
  `SortShape` int,
  `SortClarity` int,
  `SortFluorescence` int,
  `SortCode` int,
  `Carat` decimal(18,4),
  `Price` decimal(18,4),
  `Wide` decimal(18,4),
  `Depth` decimal(18,4),
  `Rapaport` decimal(18,4),
  `Discount` decimal(18,4),
  `Cost` decimal(18,4),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TemDiamondId`)
);

-- 现货（二次镶嵌、戒指）
CREATE TABLE `Product_Stock` (
  `StockId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `Barcode` varchar(50),
  `GoodsNo` varchar(50),
  `MainStoneName` varchar(50),
  `GoldTypeName` varchar(50),
  `CategoryName` varchar(50),
  `SubtotalsA` varchar(50),
  `SubtotalsB` varchar(50),
  `SizeStr` varchar(50),
  `InnerNumber` varchar(50),
  `MainStoneSize` varchar(50),
  `MainStoneShape` varchar(50),
  `MainStoneColor` varchar(50),
  `MainStoneClea` varchar(50),
  `MainStoneCut` varchar(50),
  `Remarks` text,
  `StockParameter` text,
  `StockType` int,
  `Status` int,
  `SortCode` int,
  `TotalGoldWeight` decimal(18,4),
  `GoldWeight` decimal(18,4),
  `GoldPrice` decimal(18,4),
  `GoldLoss` decimal(18,4),
  `Size` decimal(18,4),
  `MainStoneWeight` decimal(18,4),
  `Price` decimal(18,4),
  `SupplyPrice` decimal(18,4),
  `EnterprisePrice` decimal(18,4),
  `AgentPrice` decimal(18,4),
  `Cost` decimal(18,4),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`StockId`)
);

-- 供应商上传的现货（暂存）
CREATE TABLE `Tem_Product_Stock` (
  `TemProductStockId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `Barcode` varchar(50),
  `GoodsNo` varchar(50),
  `MainStoneName` varchar(50),
  `GoldTypeName` varchar(50),
  `CategoryName` varchar(50),
  `SubtotalsA` varchar(50),
  `SubtotalsB` varchar(50),
  `SizeStr` varchar(50),
  `InnerNumber` varchar(50),
  `MainStoneSize` varchar(50),
  `MainStoneShape` varchar(50),
  `MainStoneColor` varchar(50),
  `MainStoneClea` varchar(50),
  `MainStoneCut` varchar(50),
  `Remarks` text,
  `StockParameter` text,
  `StockType` int,
  `Status` int,
  `SortCode` int,
  `TotalGoldWeight` decimal(18,4),
  `GoldWeight` decimal(18,4),
  `GoldPrice` decimal(18,4),
  `GoldLoss` decimal(18,4),
  `Size` decimal(18,4),
  `MainStoneWeight` decimal(18,4),
  `Price` decimal(18,4),
  `SupplyPrice` decimal(18,4),
  `EnterprisePrice` decimal(18,4),
  `AgentPrice` decimal(18,4),
  `Cost` decimal(18,4),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TemProductStockId`)
);

-- 导入的商品库存数（暂存）
CREATE TABLE `Tem_Product_ProductMain` (
  `TemProductMainId` varchar(50) NOT NULL,
  `FactoryId` varchar(50),
  `GoodsNo` varchar(50),
  `StockQuantity` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TemProductMainId`)
);

-- 客户用户组
CREATE TABLE `Client_CustomerGroup` (
  `GroupId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `GroupName` varchar(50),
  `SysGroupId` varchar(50),
  `IsSys` int,
  `Layer` int,
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`GroupId`)
);

-- 客户品牌
CREATE TABLE `Client_CustomerBrands` (
  `CustomerBrandsId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `BrandId` varchar(50),
  `BrandName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CustomerBrandsId`)
);

-- 客户用户组权限
CREATE TABLE `Client_CustomerAuthorize` (
  `CustomerAuthorizeId` varchar(50) NOT NULL,
  `GroupId` varchar(50),
  `NavName` varchar(50),
  `ActionType` varchar(50),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`CustomerAuthorizeId`)
);

-- 客户合作工厂
CREATE TABLE `Client_FactoryContact` (
  `FactoryContactId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `FactoryId` varchar(50),
  `FullName` varchar(50),
  `SortCode` int,
  `HideMark` int,
  `EditMark` int,
  `DiamondDiscountType` int,
  `DiamondDiscount` decimal(18,4),
  `RingDiscount` decimal(18,4),
  `StockDiscount` decimal(18,4),
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryContactId`)
);

-- 客户向工厂取的渠道
CREATE TABLE `Client_FactoryProductChannel` (
  `FactoryProductChannelId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `FactoryId` varchar(50),
  `ChannelId` varchar(50),
  `ChannelName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryProductChannelId`)
);

-- 客户向工厂取的成色
CREATE TABLE `Client_FactoryProductGoldTypeItem` (
  `FactoryProductGoldTypeItemId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `FactoryId` varchar(50),
  `GoldTypeItemId` varchar(50),
  `GoldTypeItemName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryProductGoldTypeItemId`)
);

-- 客户可见的工厂商品
CREATE TABLE `Client_FactoryProductMain` (
  `FactoryProductMainId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `FactoryId` varchar(50),
  `ProductId` varchar(50),
  `GoodsNo` varchar(50),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryProductMainId`)
);

-- 客户可见的工厂品类
CREATE TABLE `Client_FactoryProductCategory` (
  `FactoryProductCategoryId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `FactoryId` varchar(50),
  `CategoryId` varchar(50),
  `CategoryName` varchar(50),
  `ParentId` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryProductCategoryId`)
);

-- 客户可见的工厂标签
CREATE TABLE `Client_FactoryProductTag` (
  `FactoryProductTagId` varchar(50) NOT NULL,
  `CustomerId` varchar(50),
  `FactoryId` varchar(50),
  `TagId` varchar(50),
  `TagItemId` varchar(50),
  `TagItemName` varchar(50),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`FactoryProductTagId`)
);

-- 品牌合作工厂
CREATE TABLE `Client_BrandFactoryContact` (
  `BrandFactoryContactId` varchar(50) NOT NULL,
  `BrandId` varchar(50),
  `FactoryId` varchar(50),
  `FullName` varchar(50),
  `SortCode` int,
  `EditMark` int,
  `HideMark` int,
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`BrandFactoryContactId`)
);

-- 品牌向工厂取的渠道
CREATE TABLE `Client_BrandFactoryProductChannel` (
  `BrandFactoryProductChannelId` varchar(50) NOT NULL,
  `BrandId` varchar(50),
  `FactoryId` varchar(50),
  `ChannelId` varchar(50),
  `ChannelName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`BrandFactoryProductChannelId`)
);

-- 品牌向工厂取的成色
CREATE TABLE `Client_BrandFactoryProductGoldTypeItem` (
  `BrandFactoryProductGoldTypeItemId` varchar(50) NOT NULL,
  `BrandId` varchar(50),
  `FactoryId` varchar(50),
  `GoldTypeId` varchar(50),
  `GoldTypeName` varchar(50),
  `GoldTypeItemId` varchar(50),
  `GoldTypeItemName` varchar(50),
  `SortCode` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`BrandFactoryProductGoldTypeItemId`)
);

-- 品牌可取的工厂款号
CREATE TABLE `Client_BrandFactoryProductId` (
  `BrandFactoryProductIdId` varchar(50) NOT NULL,
  `BrandId` varchar(50),
  `FactoryId` varchar(50),
  `GoodsNo` varchar(50),
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`BrandFactoryProductIdId`)
);

-- 跟进记录
CREATE TABLE `Base_TrailRecord` (
  `TrailId` varchar(50) NOT NULL,
  `ObjectId` varchar(50),
  `TrailContent` text,
  `DeleteMark` int,
  `CreateDate` datetime(3),
  `CreateUserId` varchar(50),
  `CreateUserName` varchar(50),
  `ModifyDate` datetime(3),
  `ModifyUserId` varchar(50),
  `ModifyUserName` varchar(50),
  PRIMARY KEY (`TrailId`)
);

-- 系统用户组的默认权限
CREATE TABLE `Base_GroupDefaultNavigation` (
  `GroupDefaultNavigationId` varchar(50) NOT NULL,
  `SysGroupId` varchar(50),
  `NavigationId` varchar(50),
  `ActionType` varchar(50),
  PRIMARY KEY (`GroupDefaultNavigationId`)
);

-- 数据字典分类
CREATE TABLE `Base_DataItem` (
  `ItemId` varchar(50) NOT NULL,
  `ItemCode` varchar(50),
  `ItemName` varchar(50),
  `SortCode` int,
  `DeleteMark` int,
  PRIMARY KEY (`ItemId`)
);

-- 数据字典明细
CREATE TABLE `Base_DataItemDetail` (
  `ItemDetailId` varchar(50) NOT NULL,
  `ItemId` varchar(50),
  `ItemName` varchar(50),
  `ItemValue` varchar(50),
  `SortCode` int,
  `DeleteMark` int,
  `EnabledMark` int,
  PRIMARY KEY (`ItemDetailId`)
);

-- 单据编码流水号（CodeRuleService.SetBillCode），每个功能模块一行
CREATE TABLE `Base_CodeRule` (
  `ModuleId` varchar(50) NOT NULL,
  `SeedValue` int NOT NULL,
  `ModifyUserId` varchar(50),
  `ModifyDate` datetime(3),
  PRIMARY KEY (`ModuleId`)
);

-- 商品渠道（订货、镶嵌、二次镶嵌、裸钻、戒指）
CREATE TABLE `Product_Channel` (
  `ChannelId` varchar(50) NOT NULL,
  `ChannelName` varchar(50),
  `SortCode` int,
  PRIMARY KEY (`ChannelId`)
);

-- 行政区域
CREATE TABLE `Base_Area` (
  `AreaId` varchar(50) NOT NULL,
  `ParentId` varchar(50),
  `AreaName` varchar(50),
  PRIMARY KEY (`AreaId`)
);

DELIMITER //
-- 供应商上传裸钻后，按证书号（无证书时按编号）把 Product_Diamond 对齐暂存表：新增、更新、删除；订单已锁定或已售（Status 2、3）的保持状态且不删除
CREATE PROCEDURE Proc_Diamond_DifferenceUpdate(IN FactoryId varchar(50), IN UserId varchar(50), IN UserName varchar(50))
BEGIN
  IF EXISTS (SELECT 1 FROM Tem_Product_Diamond s WHERE s.FactoryId = FactoryId) THEN
  UPDATE Product_Diamond t
  JOIN Tem_Product_Diamond s ON s.FactoryId = t.FactoryId AND COALESCE(NULLIF(s.Certificate, ''), s.No) = COALESCE(NULLIF(t.Certificate, ''), t.No)
  SET t.No = s.No,
    t.Certificate = s.Certificate,
    t.Location = s.Location,
    t.Label = s.Label,
    t.Color = s.Color,
    t.Clarity = s.Clarity,
    t.Cut = s.Cut,
    t.Polish = s.Polish,
    t.Symmetry = s.Symmetry,
    t.Fluorescence = s.Fluorescence,
    t.Shape = s.Shape,
    t.Meas = s.Meas,
    t.Cream = s.Cream,
    t.Coffee = s.Coffee,
    t.Green = s.Green,
    t.BlackSpot = s.BlackSpot,
    t.ImgUrl = s.ImgUrl,
    t.Remarks = s.Remarks,
    t.Status = CASE WHEN t.Status IN (2, 3) THEN t.Status ELSE s.Status END,
    t.Spot = s.Spot,
    t.SortShape = s.SortShape,
    t.SortClarity = s.SortClarity,
    t.SortFluorescence = s.SortFluorescence,
    t.SortCode = s.SortCode,
    t.Carat = s.Carat,
    t.Price = s.Price,
    t.Wide = s.Wide,
    t.Depth = s.Depth,
    t.Rapaport = s.Rapaport,
    t.Discount = s.Discount,
    t.Cost = s.Cost,
    t.ModifyDate = NOW(), t.ModifyUserId = UserId, t.ModifyUserName = UserName
  WHERE t.FactoryId = FactoryId;
  DELETE t FROM Product_Diamond t
  WHERE t.FactoryId = FactoryId AND (t.Status IS NULL OR t.Status NOT IN (2, 3))
    AND NOT EXISTS (SELECT 1 FROM Tem_Product_Diamond s WHERE s.FactoryId = t.FactoryId AND COALESCE(NULLIF(s.Certificate, ''), s.No) = COALESCE(NULLIF(t.Certificate, ''), t.No));
  INSERT INTO Product_Diamond (DiamondId, FactoryId, No, Certificate, Location, Label, Color, Clarity, Cut, Polish, Symmetry, Fluorescence, Shape, Meas, Cream, Coffee, Green, BlackSpot, ImgUrl, Remarks, Status, Spot, SortShape, SortClarity, SortFluorescence, SortCode, Carat, Price, Wide, Depth, Rapaport, Discount, Cost, CreateDate, CreateUserId, CreateUserName)
  SELECT UUID(), s.FactoryId, s.No, s.Certificate, s.Location, s.Label, s.Color, s.Clarity, s.Cut, s.Polish, s.Symmetry, s.Fluorescence, s.Shape, s.Meas, s.Cream, s.Coffee, s.Green, s.BlackSpot, s.ImgUrl, s.Remarks, s.Status, s.Spot, s.SortShape, s.SortClarity, s.SortFluorescence, s.SortCode, s.Carat, s.Price, s.Wide, s.Depth, s.Rapaport, s.Discount, s.Cost, NOW(), UserId, UserName FROM Tem_Product_Diamond s
  WHERE s.FactoryId = FactoryId
    AND NOT EXISTS (SELECT 1 FROM Product_Diamond t WHERE t.FactoryId = s.FactoryId AND COALESCE(NULLIF(t.Certificate, ''), t.No) = COALESCE(NULLIF(s.Certificate, ''), s.No));
  END IF;
END //

-- Excel 导入库存数后，按款号把暂存数量写入该工厂的 Product_ProductMain.StockQuantity
CREATE PROCEDURE Proc_Product_StockNumsUpdate(IN FactoryId varchar(50), IN UserId varchar(50), IN UserName varchar(50))
BEGIN
  UPDATE Product_ProductMain t
  JOIN (SELECT s.GoodsNo, SUM(s.StockQuantity) AS StockQuantity FROM Tem_Product_ProductMain s WHERE s.FactoryId = FactoryId GROUP BY s.GoodsNo) s ON s.GoodsNo = t.GoodsNo
  SET t.StockQuantity = s.StockQuantity, t.ModifyDate = NOW(), t.ModifyUserId = UserId, t.ModifyUserName = UserName
  WHERE t.FactoryId = FactoryId;
END //

-- 供应商上传现货后，按条码把该工厂该类型的 Product_Stock 对齐暂存表，再清掉已处理的暂存行；订单已锁定或已售（Status 2、3）的保持状态且不删除
CREATE PROCEDURE Proc_Stock_DifferenceUpdate(IN StockType int, IN FactoryId varchar(50), IN UserId varchar(50), IN UserName varchar(50))
BEGIN
  IF EXISTS (SELECT 1 FROM Tem_Product_Stock s WHERE s.FactoryId = FactoryId AND s.StockType = StockType) THEN
  UPDATE Product_Stock t
  JOIN Tem_Product_Stock s ON s.FactoryId = t.FactoryId AND s.StockType = t.StockType AND s.Barcode = t.Barcode
  SET t.Barcode = s.Barcode,
    t.GoodsNo = s.GoodsNo,
    t.MainStoneName = s.MainStoneName,
    t.GoldTypeName = s.GoldTypeName,
    t.CategoryName = s.CategoryName,
    t.SubtotalsA = s.SubtotalsA,
    t.SubtotalsB = s.SubtotalsB,
    t.SizeStr = s.SizeStr,
    t.InnerNumber = s.InnerNumber,
    t.MainStoneSize = s.MainStoneSize,
    t.MainStoneShape = s.MainStoneShape,
    t.MainStoneColor = s.MainStoneColor,
    t.MainStoneClea = s.MainStoneClea,
    t.MainStoneCut = s.MainStoneCut,
    t.Remarks = s.Remarks,
    t.StockParameter = s.StockParameter,
    t.Status = CASE WHEN t.Status IN (2, 3) THEN t.Status ELSE s.Status END,
    t.SortCode = s.SortCode,
    t.TotalGoldWeight = s.TotalGoldWeight,
    t.GoldWeight = s.GoldWeight,
    t.GoldPrice = s.GoldPrice,
    t.GoldLoss = s.GoldLoss,
    t.Size = s.Size,
    t.MainStoneWeight = s.MainStoneWeight,
    t.Price = s.Price,
    t.SupplyPrice = s.SupplyPrice,
    t.EnterprisePrice = s.EnterprisePrice,
    t.AgentPrice = s.AgentPrice,
    t.Cost = s.Cost,
    t.ModifyDate = NOW(), t.ModifyUserId = UserId, t.ModifyUserName = UserName
  WHERE t.FactoryId = FactoryId AND t.StockType = StockType;
  DELETE t FROM Product_Stock t
  WHERE t.FactoryId = FactoryId AND t.StockType = StockType AND (t.Status IS NULL OR t.Status NOT IN (2, 3))
    AND NOT EXISTS (SELECT 1 FROM Tem_Product_Stock s WHERE s.FactoryId = t.FactoryId AND s.StockType = t.StockType AND s.Barcode = t.Barcode);
  INSERT INTO Product_Stock (StockId, FactoryId, Barcode, GoodsNo, MainStoneName, GoldTypeName, CategoryName, SubtotalsA, SubtotalsB, SizeStr, InnerNumber, MainStoneSize, MainStoneShape, MainStoneColor, MainStoneClea, MainStoneCut, Remarks, StockParameter, StockType, Status, SortCode, TotalGoldWeight, GoldWeight, GoldPrice, GoldLoss, Size, MainStoneWeight, Price, SupplyPrice, EnterprisePrice, AgentPrice, Cost, CreateDate, CreateUserId, CreateUserName)
  SELECT UUID(), s.FactoryId, s.Barcode, s.GoodsNo, s.MainStoneName, s.GoldTypeName, s.CategoryName, s.SubtotalsA, s.SubtotalsB, s.SizeStr, s.InnerNumber, s.MainStoneSize, s.MainStoneShape, s.MainStoneColor, s.MainStoneClea, s.MainStoneCut, s.Remarks, s.StockParameter, s.StockType, s.Status, s.SortCode, s.TotalGoldWeight, s.GoldWeight, s.GoldPrice, s.GoldLoss, s.Size, s.MainStoneWeight, s.Price, s.SupplyPrice, s.EnterprisePrice, s.AgentPrice, s.Cost, NOW(), UserId, UserName FROM Tem_Product_Stock s
  WHERE s.FactoryId = FactoryId AND s.StockType = StockType
    AND NOT EXISTS (SELECT 1 FROM Product_Stock t WHERE t.FactoryId = s.FactoryId AND t.StockType = s.StockType AND t.Barcode = s.Barcode);
  DELETE s FROM Tem_Product_Stock s WHERE s.FactoryId = FactoryId AND s.StockType = StockType;
  END IF;
END //
DELIMITER ;

DELIMITER //
-- 客户与工厂的合作设置（渠道、成色）保存后，重建该客户可见的该工厂商品，以及这些商品的品类与标签
CREATE PROCEDURE Proc_Product_DifferenceUpdate(IN CustomerId varchar(50), IN FactoryId varchar(50))
BEGIN
  DELETE t FROM Client_FactoryProductMain t
  WHERE t.CustomerId = CustomerId AND t.FactoryId = FactoryId
    AND NOT EXISTS (SELECT 1 FROM Product_ProductMain p
      WHERE p.ProductId = t.ProductId AND p.FactoryId = FactoryId AND (p.DeleteMark IS NULL OR p.DeleteMark = 0)
        AND p.ChannelId IN (SELECT c.ChannelId FROM Client_FactoryProductChannel c WHERE c.CustomerId = CustomerId AND c.FactoryId = FactoryId)
        AND p.GoldTypeItemId IN (SELECT g.GoldTypeItemId FROM Client_FactoryProductGoldTypeItem g WHERE g.CustomerId = CustomerId AND g.FactoryId = FactoryId));
  INSERT INTO Client_FactoryProductMain (FactoryProductMainId, CustomerId, FactoryId, ProductId, GoodsNo, CreateDate)
  SELECT UUID(), CustomerId, FactoryId, p.ProductId, p.GoodsNo, NOW() FROM Product_ProductMain p
  WHERE p.FactoryId = FactoryId AND (p.DeleteMark IS NULL OR p.DeleteMark = 0)
    AND p.ChannelId IN (SELECT c.ChannelId FROM Client_FactoryProductChannel c WHERE c.CustomerId = CustomerId AND c.FactoryId = FactoryId)
    AND p.GoldTypeItemId IN (SELECT g.GoldTypeItemId FROM Client_FactoryProductGoldTypeItem g WHERE g.CustomerId = CustomerId AND g.FactoryId = FactoryId)
    AND NOT EXISTS (SELECT 1 FROM Client_FactoryProductMain t WHERE t.CustomerId = CustomerId AND t.FactoryId = FactoryId AND t.ProductId = p.ProductId);
  DELETE t FROM Client_FactoryProductCategory t WHERE t.CustomerId = CustomerId AND t.FactoryId = FactoryId;
  INSERT INTO Client_FactoryProductCategory (FactoryProductCategoryId, CustomerId, FactoryId, CategoryId, CategoryName, ParentId, SortCode, CreateDate)
  SELECT UUID(), CustomerId, FactoryId, pc.CategoryId, pc.CategoryName, pc.ParentId, pc.SortCode, NOW() FROM Product_Category pc
  WHERE pc.CategoryId IN (SELECT p.CategoryId FROM Client_FactoryProductMain t JOIN Product_ProductMain p ON p.ProductId = t.ProductId
    WHERE t.CustomerId = CustomerId AND t.FactoryId = FactoryId);
  DELETE t FROM Client_FactoryProductTag t WHERE t.CustomerId = CustomerId AND t.FactoryId = FactoryId;
  INSERT INTO Client_FactoryProductTag (FactoryProductTagId, CustomerId, FactoryId, TagId, TagItemId, TagItemName, CreateDate)
  SELECT UUID(), CustomerId, FactoryId, a.TagId, a.TagItemId, MAX(a.TagItemName), NOW() FROM Product_TagAlbums a
  WHERE a.ProductId IN (SELECT t.ProductId FROM Client_FactoryProductMain t WHERE t.CustomerId = CustomerId AND t.FactoryId = FactoryId)
  GROUP BY a.TagId, a.TagItemId;
END //
DELIMITER ;

-- 商品系列
CREATE TABLE `Product_Classification` (
  `ClassificationId` varchar(50) NOT NULL,
  `ClassificationName` varchar(50),
  `SortCode` int,
  PRIMARY KEY (`ClassificationId`)
);

-- 商品规格（有规格的商品在订货渠道只显示主规格）
CREATE TABLE `Product_GoodsSpec` (
  `GoodsSpecId` varchar(50) NOT NULL,
  `ProductId` varchar(50),
  `SpecName` varchar(50),
  `SortCode` int,
  PRIMARY KEY (`GoodsSpecId`)
);

-- 工厂进行中的采购明细（库存预警时排除）
CREATE TABLE `Factory_OrderPurchaseEntry` (
  `OrderPurchaseEntryId` varchar(50) NOT NULL,
  `ProductId` varchar(50),
  `DeleteMark` int,
  `EnabledMark` int,
  PRIMARY KEY (`OrderPurchaseEntryId`)
);

USE ObmeVexLog;

-- 客户商品浏览次数
CREATE TABLE `evrador_AccessProductCount` (
  `AccessProductCountId` int NOT NULL AUTO_INCREMENT,
  `CustomerAId` varchar(50),
  `ProductId` varchar(50),
  `ChannelId` varchar(50),
  `Num` int,
  `CreateDate` datetime(3),
  PRIMARY KEY (`AccessProductCountId`)
);
