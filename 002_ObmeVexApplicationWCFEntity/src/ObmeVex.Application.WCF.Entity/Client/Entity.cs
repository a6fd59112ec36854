/*
 * Defines the data shapes exchanged by client-facing service calls for carts, addresses, orders,
 * stock, diamonds and factory product settings. Types named Req* derive from WcfBaseEntity, carry
 * [DataContract] and mark every property [DataMember], so only those properties take part in
 * data-contract serialization. Res* types are outgoing results that nest one another; for example,
 * order rows and cart entries embed ResClientGetListDiamondEntity. Many of them expose a static
 * GetEntity that only returns a new, empty instance. No type holds logic or shared state, so
 * nothing here depends on calls made in a given order.
 */
using ObmeVex.Application.Entity.CustomerManage;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObmeVex.Application.WCF.Entity.Client
{
    /// <summary>
    /// One product line sent inside ReqClientAddCartEntity. It has no DataContract attribute, so as
    /// a nested type it is serialized through its public read/write properties.
    /// </summary>
    public class Products
    {
        public string ImgUrl { get; set; }
        public decimal GoldWeight { get; set; }
        public decimal GoldWeightB { get; set; }
        public decimal Size { get; set; }
        public string MarkNum { get; set; }
        public string MarkImgUrl { get; set; }
        public int Quantity { get; set; }
        public string Message { get; set; }
        public string GoodsData { get; set; }
        public string StockData { get; set; }
        public string UserData { get; set; }
        public string ChannelId { get; set; }
        /// <summary>
        /// MarkCoordinate is also carried by CartData, so a value posted here can be read back on
        /// the returned cart entry under the same name.
        /// </summary>
        public string MarkCoordinate { get; set; }
    }

    [DataContract]
    public class ReqClientAddCartEntity : WcfBaseEntity
    {
        /// <summary>
        /// Arrives null when the sender omits it, and can also be empty, so code that iterates it
        /// has to handle both cases.
        /// </summary>
        [DataMember]
        public List<Products> Products { get; set; }
    }

    /// <summary>
    /// Holds only the editable parts of a cart entry, a message and a quantity;
    /// ReqClientEditCartEntity nests it under its Cart property.
    /// </summary>
    public class Cart
    {
        public string Message { get; set; }
        public int Quantity { get; set; }
    }

    [DataContract]
    public class ReqClientEditCartEntity : WcfBaseEntity
    {
        [DataMember]
        public string CartId { get; set; }

        [DataMember]
        public Cart Cart { get; set; }

        /// <summary>
        /// A plain int rather than int?, so a request that omits it deserializes as 0 and cannot be
        /// told apart from an explicit 0.
        /// </summary>
        [DataMember]
        public int DeleteMark { get; set; }
    }

    [DataContract]
    public class ReqClientEditListCutEntity : WcfBaseEntity
    {
        /// <summary>
        /// Null when omitted. Duplicate ids are neither removed nor rejected by this type.
        /// </summary>
        [DataMember]
        public List<string> CartIds { get; set; }

        [DataMember]
        public int DeleteMark { get; set; }
    }

    [DataContract]
    public class ReqClientAddressEntity : WcfBaseEntity
    {
        [DataMember]
        public CustomerAddressEntity Address { get; set; }

        [DataMember]
        public string AddressId { get; set; }

        [DataMember]
        public int DeleteMark { get; set; }

        /// <summary>
        /// Declared int? unlike DeleteMark, so an omitted value stays null and is distinguishable
        /// from 0; the response type ResClientGetListAddressEntity uses a plain int for the same
        /// name.
        /// </summary>
        [DataMember]
        public int? DefaultMark { get; set; }
    }

    public class ResClientAddOrderEntity
    {
        /// <summary>
        /// Returns a fresh instance on every call, with strings and lists null and numbers 0;
        /// nothing is cached or shared between callers.
        /// </summary>
        public static ResClientAddOrderEntity GetEntity()
        {
            return new ResClientAddOrderEntity();
        }
        public string OrderId { get; set; }
        public string OrderCode { get; set; }
    }

    /// <summary>
    /// Carries the same flat order fields as ResClientGetListOrderEntity plus the OrderGoods list,
    /// so one row can hold an order together with its goods.
    /// </summary>
    public class ResClientGetExportListOrderEntity
    {
        public static ResClientGetExportListOrderEntity GetEntity()
        {
            return new ResClientGetExportListOrderEntity();
        }


        public List<OrderGoods> OrderGoods { get; set; }

        public string OrderId { get; set; }
        public string OrderCode { get; set; }
        public string CustomerCId { get; set; }
        public string CustomerCName { get; set; }

        public string CustomerBId { get; set; }
        public string CustomerBName { get; set; }

        public string TraceUserBId { get; set; }
        public string TraceUserBName { get; set; }

        public string SellerId { get; set; }
        public string SellerName { get; set; }

        public string SellerTelphone { get; set; }

        /// <summary>
        /// Kept as text rather than DateTime, so serialization does no date parsing or time-zone
        /// shifting and sends whatever string was assigned.
        /// </summary>
        public string CreateDate { get; set; }


        public string AcceptName { get; set; }
        public string AcceptProvince { get; set; }
        public string AcceptCity { get; set; }

        public string AcceptMobile { get; set; }

        /// <summary>
        /// The seven int state fields (CheckC, CheckB, CheckA, Purchase, Bill, Express, Complete)
        /// are not tied to an enum here, so any int is accepted, and each reads 0 on a new
        /// instance.
        /// </summary>
        public int CheckCState { get; set; }

        public int CheckBState { get; set; }

        public int CheckAState { get; set; }

        public int PurchaseState { get; set; }

        public int BillState { get; set; }

        public int ExpressState { get; set; }

        public int CompleteState { get; set; }

        public int TotalQuantity { get; set; }

        public decimal TotalGoldWeight { get; set; }
        public decimal TotalGoldWeightB { get; set; }


        /// <summary>
        /// A string, held apart from the int state fields above; ResClientCountNumsEntity groups
        /// its counts by a string of the same name.
        /// </summary>
        public string OrderState { get; set; }

        public string Lettering { get; set; }

        public string Certificate { get; set; }

        public string GoldTag { get; set; }

        public string Description { get; set; }

    }


    /// <summary>
    /// Flat order row: the same fields as the export variant without OrderGoods.
    /// </summary>
    public class ResClientGetListOrderEntity
    {
        public static ResClientGetListOrderEntity GetEntity()
        {
            return new ResClientGetListOrderEntity();
        }
        public string OrderId { get; set; }

        public string OrderCode { get; set; }
        public string CustomerCId { get; set; }
        public string CustomerCName { get; set; }

        public string CustomerBId { get; set; }
        public string CustomerBName { get; set; }

        public string TraceUserBId { get; set; }
        public string TraceUserBName { get; set; }

        public string SellerId { get; set; }
        public string SellerName { get; set; }

        public string SellerTelphone { get; set; }

        public string CreateDate { get; set; }


        public string AcceptName { get; set; }
        public string AcceptProvince { get; set; }
        public string AcceptCity { get; set; }

        public string AcceptMobile { get; set; }

        public int CheckCState { get; set; }

        public int CheckBState { get; set; }

        public int CheckAState { get; set; }

        public int PurchaseState { get; set; }

        public int BillState { get; set; }

        public int ExpressState { get; set; }

        public int CompleteState { get; set; }

        public int TotalQuantity { get; set; }

        public decimal TotalGoldWeight { get; set; }
        public decimal TotalGoldWeightB { get; set; }


        public string OrderState { get; set; }

        public string Lettering { get; set; }

        public string Certificate { get; set; }

        public string GoldTag { get; set; }

        public string Description { get; set; }

    }
    /// <summary>
    /// Order row for a diamond, pairing order ids and a product with one embedded
    /// ResClientGetListDiamondEntity record.
    /// </summary>
    public class ResClientGetListOrderDiamondEntity
    {
        public static ResClientGetListOrderDiamondEntity GetEntity()
        {
            return new ResClientGetListOrderDiamondEntity();
        }
        public string OrderEntryId { get; set; }
        public string OrderId { get; set; }
        public string OrderCode { get; set; }

        public string CustomerCId { get; set; }

        public string CustomerCName { get; set; }

        public string CreateDate { get; set; }

        public string FactoryId { get; set; }
        /// <summary>
        /// Decimal here, while ResClientGetListDiamondEntity.AgentPrice is int. Copying from the
        /// diamond widens implicitly, but going the other way needs an explicit cast that truncates
        /// toward zero, so 1234.9 becomes 1234.
        /// </summary>
        public decimal AgentPrice { get; set; }

        public string ProductName { get; set; }
        public string ImgUrl { get; set; }

        public string OrderState { get; set; }

        public ResClientGetListDiamondEntity DiamondStockData { get; set; }

    }

    /// <summary>
    /// Detailed order that groups acceptance, header and state data into the nested Accept,
    /// OrderHead and State objects instead of the flat fields used by the list rows, and adds
    /// A-level trace user and customer ids.
    /// </summary>
    public class ResClientGetOrderEntity
    {
        public static ResClientGetOrderEntity GetEntity()
        {
            return new ResClientGetOrderEntity();
        }

        public string OrderId { get; set; }

        public string OrderCode { get; set; }
        public string CustomerCId { get; set; }
        public string CustomerCName { get; set; }


        public string CustomerBId { get; set; }
        public string CustomerBName { get; set; }

        public string TraceUserBId { get; set; }
        public string TraceUserBName { get; set; }


        public string SellerId { get; set; }
        public string SellerName { get; set; }

        public string CreateDate { get; set; }



        /// <summary>
        /// Null on a GetEntity instance, so reading a member through Accept, OrderHead or State
        /// throws NullReferenceException until the object is assigned.
        /// </summary>
        public Accept Accept { get; set; }



        public OrderHead OrderHead { get; set; }


        public State State { get; set; }

        public List<OrderGoods> OrderGoods { get; set; }


        public string TraceUserAId { get; set; }
        public string TraceUserAName { get; set; }


        public string CustomerAId { get; set; }
        public string CustomerAName { get; set; }

    }

    public class ResOrderNoteEntity
    {
        public static ResOrderNoteEntity GetEntity()
        {
            return new ResOrderNoteEntity();
        }
        public string OrderNoteId { get; set; }
        public string OrderId { get; set; }
        /// <summary>
        /// NoteType and DeleteMark are int?, so null means absent, unlike the plain int DeleteMark
        /// of the request types.
        /// </summary>
        public int? NoteType { get; set; }
        public string Note { get; set; }
        public int? DeleteMark { get; set; }
        public string CreateDate { get; set; }
        public string CreateUserId { get; set; }

        public string CreateUserName { get; set; }
    }

    /// <summary>
    /// One shipment with its fee, state and a list of OrderExpressEntry tracking events; the list
    /// is null until set.
    /// </summary>
    public class ResClientGetListOrderExpressEntity
    {
        public static ResClientGetListOrderExpressEntity GetEntity()
        {
            return new ResClientGetListOrderExpressEntity();
        }

        public string OrderExpressId { get; set; }
        public string ExpressId { get; set; }
        public string ExpressName { get; set; }
        public string ExpressNo { get; set; }
        public decimal ExpressFee { get; set; }
        public int ExpressState { get; set; }
        public string CreateDate { get; set; }
        public List<OrderExpressEntry> OrderExpressEntry { get; set; }

    }

    /// <summary>
    /// A single tracking event whose time is held as text, so entries keep whatever order and
    /// format they were added in.
    /// </summary>
    public class OrderExpressEntry
    {
        public string ExpressTime { get; set; }
        public string ExpressRemark { get; set; }
    }

    public class ResClientCountEntity
    {
        public string Date { get; set; }
        public int AddOrderNum { get; set; }
        public int CancelOrderNum { get; set; }
    }

    /// <summary>
    /// GoldWeight is an int here, so it holds whole numbers only. An explicit cast from a decimal
    /// weight truncates toward zero, so 12.7 becomes 12.
    /// </summary>
    public class ResClientCountOrderGoldTypeItemEntity
    {
        public string GoldTypeItemId { get; set; }
        public string GoldTypeItemName { get; set; }
        public int GoldWeight { get; set; }
        public int Num { get; set; }
    }

    /// <summary>
    /// One count per OrderState string value.
    /// </summary>
    public class ResClientCountNumsEntity
    {
        public string OrderState { get; set; }
        public int Nums { get; set; }
    }

    /// <summary>
    /// Aggregate row keyed by tag item, channel, gold type item and category, each as an id plus a
    /// name. SumGoldWeight is also an int, so the truncation rule above applies.
    /// </summary>
    public class ResClientCountWeightOrderEntity
    {
        public string TagItemId { get; set; }
        public string TagItemName { get; set; }
        public string ChannelId { get; set; }
        public string ChannelName { get; set; }
        public string GoldTypeItemId { get; set; }
        public string GoldTypeItemName { get; set; }
        public string CategoryId { get; set; }
        public string CategoryName { get; set; }
        public int SumQuantity { get; set; }
        public int SumGoldWeight { get; set; }
    }

    public class ResClientGetListDiamondEntity
    {
        public static ResClientGetListDiamondEntity GetEntity()
        {
            return new ResClientGetListDiamondEntity();
        }

        #region 表字段
        public string DiamondId { get; set; }
        public string FactoryId { get; set; }
        public string No { get; set; }
        /// <summary>
        /// Status and Spot are int?, so an unknown value stays null instead of reading 0.
        /// </summary>
        public int? Status { get; set; }
        public int? Spot { get; set; }
        public string Label { get; set; }
        public string Certificate { get; set; }
        public decimal Carat { get; set; }
        public string Color { get; set; }
        public string Clarity { get; set; }
        public string Cut { get; set; }
        public string Polish { get; set; }
        public string Symmetry { get; set; }
        public string Fluorescence { get; set; }
        public string Shape { get; set; }
        public string ImgUrl { get; set; }
        /// <summary>
        /// Wide and Depth are nullable while Carat, Rapaport and Discount are not, so those three
        /// read 0 when never set.
        /// </summary>
        public decimal? Wide { get; set; }
        public decimal? Depth { get; set; }
        public string Meas { get; set; }
        public decimal Rapaport { get; set; }
        public decimal Discount { get; set; }
        public string Coffee { get; set; }
        public string Cream { get; set; }
        public string BlackSpot { get; set; }
        public string Green { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Cost and all four price fields are ints, so they hold whole amounts only.
        /// </summary>
        public int Cost { get; set; }
        public int SupplyPrice { get; set; }
        public int EnterprisePrice { get; set; }
        public int AgentPrice { get; set; }
        public int Price { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
        #endregion

    }

    /// <summary>
    /// A stock page result: the Stock rows together with a Search object whose MainStoneWeights and
    /// Sizes string lists describe the filter choices.
    /// </summary>
    public class ResClientGetListKTStock
    {
        public List<ResClientGetListKTStockEntity> Stock { get; set; }
        public Search Search { get; set; }
    }

    public class ResClientGetListKTStockEntity
    {
        public static ResClientGetListKTStockEntity GetEntity()
        {
            return new ResClientGetListKTStockEntity();
        }


        #region 表字段
        public string StockId { get; set; }
        public string FactoryId { get; set; }
        public int Status { get; set; }
        public string Barcode { get; set; }
        public string MainStoneName { get; set; }
        public string GoldTypeName { get; set; }
        public string CategoryName { get; set; }
        public string GoodsNo { get; set; }
        public decimal TotalGoldWeight { get; set; }
        public decimal GoldWeight { get; set; }
        public decimal GoldPrice { get; set; }
        public decimal GoldLoss { get; set; }
        public decimal Size { get; set; }
        /// <summary>
        /// Nullability varies across the side-stone groups. Deputy1 and Deputy3 quantities and
        /// weights are nullable, but Deputy2 and Deputy4 quantities and weights are not, so an
        /// omitted value for those reads 0.
        /// </summary>
        public decimal? MainStoneWeight { get; set; }
        public int? Deputy1StoneType { get; set; }
        public string Deputy1StoneName { get; set; }
        public string Deputy1StoneNo { get; set; }
        public string Deputy1StoneSize { get; set; }
        public int? Deputy1StoneQuantity { get; set; }
        public decimal? Deputy1StoneWeight { get; set; }
        public string Deputy1StoneUnit { get; set; }
        public string Deputy1StoneShape { get; set; }
        public string Deputy1StoneColor { get; set; }
        public string Deputy1StoneClea { get; set; }
        public string Deputy1StoneCut { get; set; }
        public decimal? Deputy1StoneUnitPrice { get; set; }
        public decimal? Deputy1StonePrice { get; set; }
        public int? Deputy2StoneType { get; set; }
        public string Deputy2StoneName { get; set; }
        public string Deputy2StoneNo { get; set; }
        public string Deputy2StoneSize { get; set; }
        public int Deputy2StoneQuantity { get; set; }
        public decimal Deputy2StoneWeight { get; set; }
        public string Deputy2StoneUnit { get; set; }
        public string Deputy2StoneShape { get; set; }
        public string Deputy2StoneColor { get; set; }
        public string Deputy2StoneClea { get; set; }
        public string Deputy2StoneCut { get; set; }
        public decimal? Deputy2StoneUnitPrice { get; set; }
        public decimal? Deputy2StonePrice { get; set; }
        public int? Deputy3StoneType { get; set; }
        public string Deputy3StoneName { get; set; }
        public int? Deputy3StoneQuantity { get; set; }
        public decimal? Deputy3StoneWeight { get; set; }
        public string Deputy3StoneUnit { get; set; }
        public decimal? Deputy3StoneUnitPrice { get; set; }
        public decimal? Deputy3StonePrice { get; set; }
        public int? Deputy4StoneType { get; set; }
        public string Deputy4StoneName { get; set; }
        public int Deputy4StoneQuantity { get; set; }
        public decimal Deputy4StoneWeight { get; set; }
        public string Deputy4StoneUnit { get; set; }
        public decimal Deputy4StoneUnitPrice { get; set; }
        public decimal Deputy4StonePrice { get; set; }
        public int DeputyStoneQuantity { get; set; }
        public decimal DeputyStoneWeight { get; set; }
        public decimal OtherPrice { get; set; }
        public decimal FeePrice { get; set; }
        public int Price { get; set; }
        public int SupplyPrice { get; set; }
        public int EnterprisePrice { get; set; }
        public int AgentPrice { get; set; }
        /// <summary>
        /// Cost is decimal here while Price and the other price fields are int, which is the
        /// reverse of the diamond record, where Cost is also int.
        /// </summary>
        public decimal Cost { get; set; }
        public string Remarks { get; set; }
        public string StockParameter { get; set; }
        public int SortCode { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }

        #endregion

        /// <summary>
        /// These four strings sit outside the field region above. SubtotalsA and SubtotalsB share
        /// their names with the string lists in ResGetStockSubtotals.
        /// </summary>
        public string SubtotalsA { get; set; }
        public string SubtotalsB { get; set; }
        public string SizeStr { get; set; }
        public string InnerNumber { get; set; }
    }

    public class Search
    {
        public List<string> MainStoneWeights { get; set; }
        public List<string> Sizes { get; set; }
    }

    public class ResGetStockSubtotals
    {
        public List<string> SubtotalsA { get; set; }
        public List<string> SubtotalsB { get; set; }
    }

    /// <summary>
    /// One cart entry as returned to the client, with product, factory, mark and pricing data.
    /// DiamondStockData is null unless a diamond record is attached.
    /// </summary>
    public class CartData
    {
        public string CartId { get; set; }
        public string Title { get; set; }
        public string ProductId { get; set; }
        public string GoodsNo { get; set; }
        public string ImgUrl { get; set; }
        public string FactoryId { get; set; }
        public string FactoryName { get; set; }
        public string MarkNum { get; set; }
        public string MarkImgUrl { get; set; }
        public string ProductImgUrl { get; set; }
        public int Quantity { get; set; }
        public string Message { get; set; }
        public string Parameter { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate { get; set; }
        /// <summary>
        /// EnabledMark is an int flag paired with EnabledMsg text; both are simply carried, and
        /// nothing here ties one to the other.
        /// </summary>
        public int EnabledMark { get; set; }
        public string EnabledMsg { get; set; }

        public decimal Price { get; set; }
        public string MarkCoordinate { get; set; }

        public ResClientGetListDiamondEntity DiamondStockData { get; set; }


        /// <summary>
        /// Fee and AddFee are non-null decimals here but decimal? in
        /// ResClientFactoryGetProductEntity. Copying across needs .Value or ??, and .Value on null
        /// throws InvalidOperationException.
        /// </summary>
        public decimal Fee { get; set; }

        public decimal AddFee { get; set; }


    }

    /// <summary>
    /// Pairs one gold type item and channel with quantity and two weight values, plus the CartData
    /// entries listed under them.
    /// </summary>
    public class ResClientGetListCartEntity
    {
        public static ResClientGetListCartEntity GetEntity()
        {
            return new ResClientGetListCartEntity();
        }
        public string GoldTypeItemId { get; set; }
        public string GoldTypeItemName { get; set; }
        public string ChannelId { get; set; }
        public string ChannelName { get; set; }
        public int Quantity { get; set; }
        public decimal GoldWeight { get; set; }
        public decimal GoldWeightB { get; set; }
        public List<CartData> CartData { get; set; }
    }

    public class ResClientGetBarcodeEntity
    {
        /// <summary>
        /// An array rather than a list, null when unset.
        /// </summary>
        public string[] Barcodes { get; set; }
    }

    /// <summary>
    /// A product id with a count.
    /// </summary>
    public class ResClientGetListCartGoodsEntity
    {
        public string ProductId { get; set; }
        public int Nums { get; set; }
    }

    /// <summary>
    /// Address row returned to the client. DefaultMark here is a plain int, so an address with no
    /// default flag set reads 0.
    /// </summary>
    public class ResClientGetListAddressEntity
    {
        public static ResClientGetListAddressEntity GetEntity()
        {
            return new ResClientGetListAddressEntity();
        }
        public string AddressId { get; set; }
        public string Contacts { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string Street { get; set; }
        public string Address { get; set; }
        public int SortCode { get; set; }
        public int DeleteMark { get; set; }
        public int DefaultMark { get; set; }
        public string CreateDate { get; set; }
    }
    /// <summary>
    /// Factory settings: the channels and gold type items offered, plus one FactoryDiamondChannel
    /// filter. FactoryData repeats the same fields and is the form a request carries.
    /// </summary>
    public class ResClientFactoryProductEntity
    {
        public static ResClientFactoryProductEntity GetEntity()
        {
            return new ResClientFactoryProductEntity();
        }
        public string FactoryContactId { get; set; }
        public string FactoryId { get; set; }
        public string FullName { get; set; }
        public int SortCode { get; set; }
        public List<FactoryProductChannel> FactoryProductChannel { get; set; }
        public List<FactoryProductGoldTypeItem> FactoryProductGoldTypeItem { get; set; }

        public FactoryDiamondChannel FactoryDiamondChannel { get; set; }

        public string CreateDate { get; set; }
    }

    /// <summary>
    /// Product detail. Most numeric fields are nullable, so absent values stay null, while DownDay,
    /// StockQuantity, Price and ReserveDay read 0 when unset.
    /// </summary>
    public class ResClientFactoryGetProductEntity
    {
        public static ResClientFactoryGetProductEntity GetEntity()
        {
            return new ResClientFactoryGetProductEntity();
        }
        public string ProductId { get; set; }
        public string FactoryId { get; set; }
        public string ChannelId { get; set; }
        public string CategoryId { get; set; }

        public string GoldTypeItemId { get; set; }
        public string GoodsNo { get; set; }
        public string Title { get; set; }
        public string ImgUrl { get; set; }
        public string ZhaiYao { get; set; }
        public string Content { get; set; }
        public decimal? Fee { get; set; }
        public decimal? AddFee { get; set; }
        public string FeeUnit { get; set; }
        public decimal? GoldWeight { get; set; }
        public decimal? GoldWeightB { get; set; }
        public int? SortCode { get; set; }
        public int? TopMark { get; set; }
        public string SysMark { get; set; }
        public int? NewMark { get; set; }
        public int? FineMark { get; set; }
        public int? SpecialMark { get; set; }
        public string Size { get; set; }
        public int DownDay { get; set; }
        public string CounterId { get; set; }
        public string CreateDate { get; set; }

        /// <summary>
        /// ImageAlbums and TagAlbums are lists that are null until assigned.
        /// </summary>
        public List<ImageAlbums> ImageAlbums { get; set; }

        public List<TagAlbums> TagAlbums { get; set; }

        public string Unit { get; set; }
        public int StockQuantity { get; set; }
        public int Price { get; set; }
        public int ReserveDay { get; set; }


    }

    /// <summary>
    /// One specification option of a product. SelectMark is a plain int that defaults to 0.
    /// </summary>
    public class ResClientGoodsSpecEntity
    {
        public string GoodsSpecId { get; set; }
        public string ProductId { get; set; }
        public string SpecName { get; set; }
        public string SpecImgUrl { get; set; }
        public int SortCode { get; set; }
        public string CreateDate { get; set; }
        public int SelectMark { get; set; }
    }

    /// <summary>
    /// A channel with its display name and sort position; FactoryProductGoldTypeItem has the same
    /// three-part shape.
    /// </summary>
    public class FactoryProductChannel
    {
        public string ChannelId { get; set; }

        public string ChannelName { get; set; }

        public int SortCode { get; set; }

    }

    public class FactoryProductGoldTypeItem
    {
        public string GoldTypeItemId { get; set; }

        public string GoldTypeItemName { get; set; }

        public int SortCode { get; set; }

    }

    /// <summary>
    /// Request-side copy of the factory settings in ResClientFactoryProductEntity, sent nested
    /// inside ReqClientFactoryProductEntity.
    /// </summary>
    public class FactoryData
    {
        public string FactoryContactId { get; set; }
        public string FactoryId { get; set; }
        public string FullName { get; set; }
        public int SortCode { get; set; }
        public List<FactoryProductChannel> FactoryProductChannel { get; set; }
        public List<FactoryProductGoldTypeItem> FactoryProductGoldTypeItem { get; set; }


        public string CreateDate { get; set; }


        [DataMember]
        public FactoryDiamondChannel FactoryDiamondChannel { get; set; }
    }

    [DataContract]
    public class ReqClientFactoryProductEntity : WcfBaseEntity
    {
        [DataMember]
        public string FactoryContactId { get; set; }

        [DataMember]
        public FactoryData FactoryData { get; set; }

        [DataMember]
        public int DeleteMark { get; set; }
        /// <summary>
        /// Update and DeleteMark are plain ints, so both arrive as 0 when the sender leaves them
        /// out.
        /// </summary>
        [DataMember]
        public int Update { get; set; }
    }

    /// <summary>
    /// Diamond filter criteria: text fields for the grades and shape, plus a carat range. Nothing
    /// here checks that CaratStart is not greater than CaratEnd, and both read 0 when unset.
    /// </summary>
    public class FactoryDiamondChannel
    {
        public string Spot { get; set; }
        public string Label { get; set; }
        public string Color { get; set; }
        public string Clarity { get; set; }
        public string Cut { get; set; }
        public string Polish { get; set; }
        public string Symmetry { get; set; }
        public string Fluorescence { get; set; }
        public string Shape { get; set; }
        public decimal CaratStart { get; set; }
        public decimal CaratEnd { get; set; }
    }

    [DataContract]
    public class ReqClientGetListFactoryProductEntity : WcfBaseEntity
    {
        [DataMember]
        public string SearchString { get; set; }

        [DataMember]
        public string FactoryId { get; set; }

        /// <summary>
        /// Uses the pagination type under the same lower-case name as the property.
        /// </summary>
        [DataMember]
        public pagination pagination { get; set; }

    }

    [DataContract]
    public class ReqClientGetFactoryProductEntity : WcfBaseEntity
    {
        /// <summary>
        /// Selects one factory by id; a null or empty value is passed through unchanged.
        /// </summary>
        [DataMember]
        public string FactoryId { get; set; }
    }

}
