/*
 * Maps the ToolsModel schema onto an Entity Framework ObjectContext and defines the Area, Good and
 * Option entity classes used to read and change those tables. The context creates each of its
 * eight ObjectSets on first use and binds it by set name. Its AddTo helpers place a new entity in
 * a named set, and nothing is written until SaveChanges runs on that same context. Every entity
 * setter wraps the store in ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * sees the assignment. Key setters skip both calls when the value is unchanged.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

[assembly: EdmSchemaAttribute()]

namespace QuaveTro.DAL
{
    public partial class ToolsEntities : ObjectContext
    {
        /// <summary>
        /// Initializes a new ToolsEntities object using the connection string found in the 'ToolsEntities' section of the application configuration file.
        /// </summary>
        private ToolsEntities() : base("name=ToolsEntities", "ToolsEntities")
        {
            // The base call resolves the connection from the configuration entry named
            // ToolsEntities. Lazy loading lets related entities load on first access instead of
            // being requested up front. All three constructors set it, so the behavior does not
            // depend on which one built the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new ToolsEntities object.
        /// </summary>
        public ToolsEntities(string connectionString) : base(connectionString, "ToolsEntities")
        {
            // The second base argument makes ToolsEntities the default container. That is why the
            // set names passed to CreateObjectSet and AddObject below can be bare names such as
            // "Goods".
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Initialize a new ToolsEntities object.
        /// </summary>
        public ToolsEntities(EntityConnection connection) : base(connection, "ToolsEntities")
        {
            // Builds the context over an EntityConnection the caller already has, instead of
            // looking one up by name. It uses the same default container and lazy-loading setting
            // as the other constructors.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Area> Areas
        {
            get
            {
                // The set is built on first read and cached in _Areas, so every later query or Add
                // through Areas on this context shares one ObjectSet. A second context instance
                // builds its own.
                if ((_Areas == null))
                {
                    // The string must match an entity set name in the ToolsEntities container. A
                    // misspelt name fails here, on the first read of the property, not when the
                    // context is constructed.
                    _Areas = base.CreateObjectSet<Area>("Areas");
                }
                return _Areas;
            }
        }
        /// <summary>
        /// Null until the Areas getter first runs and fills it.
        /// </summary>
        private ObjectSet<Area> _Areas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Option> Options
        {
            get
            {
                // Uses the same create-once pattern as Areas: the Options set is built on first
                // access and then reused for the life of this context.
                if ((_Options == null))
                {
                    _Options = base.CreateObjectSet<Option>("Options");
                }
                return _Options;
            }
        }
        private ObjectSet<Option> _Options;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Package> Packages
        {
            get
            {
                if ((_Packages == null))
                {
                    // Bound by the literal set name "Packages", the same string AddToPackages
                    // passes to AddObject, so both routes reach one entity set.
                    _Packages = base.CreateObjectSet<Package>("Packages");
                }
                return _Packages;
            }
        }
        private ObjectSet<Package> _Packages;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Good> Goods
        {
            get
            {
                // Because the set is cached, a query built from Goods and an AddToGoods call on
                // the same context work against one tracked set. Goods that were added but not yet
                // saved are not in the database, so queries that run there do not return them.
                if ((_Goods == null))
                {
                    _Goods = base.CreateObjectSet<Good>("Goods");
                }
                return _Goods;
            }
        }
        /// <summary>
        /// Holds the query root for Goods, not the rows themselves; each enumeration of a query
        /// built on it goes back to the store.
        /// </summary>
        private ObjectSet<Good> _Goods;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<UserInfo> UserInfoes
        {
            get
            {
                if ((_UserInfoes == null))
                {
                    // UserInfoes is the model's own set name and is used verbatim. Changing the
                    // spelling here without changing the model makes the lookup fail on first
                    // access.
                    _UserInfoes = base.CreateObjectSet<UserInfo>("UserInfoes");
                }
                return _UserInfoes;
            }
        }
        private ObjectSet<UserInfo> _UserInfoes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TaoBaoItem> TaoBaoItems
        {
            get
            {
                if ((_TaoBaoItems == null))
                {
                    // Follows the same pattern: built once per context under the set name
                    // "TaoBaoItems" and reused afterwards.
                    _TaoBaoItems = base.CreateObjectSet<TaoBaoItem>("TaoBaoItems");
                }
                return _TaoBaoItems;
            }
        }
        private ObjectSet<TaoBaoItem> _TaoBaoItems;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<ShopInfo> ShopInfoes
        {
            get
            {
                if ((_ShopInfoes == null))
                {
                    // The set name "ShopInfoes" must stay identical to the one used in
                    // AddToShopInfoes and in the model.
                    _ShopInfoes = base.CreateObjectSet<ShopInfo>("ShopInfoes");
                }
                return _ShopInfoes;
            }
        }
        private ObjectSet<ShopInfo> _ShopInfoes;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TaoBaoSkuInfo> TaoBaoSkuInfoes
        {
            get
            {
                if ((_TaoBaoSkuInfoes == null))
                {
                    // The first read creates the set; later reads on the same context return the
                    // same instance.
                    _TaoBaoSkuInfoes = base.CreateObjectSet<TaoBaoSkuInfo>("TaoBaoSkuInfoes");
                }
                return _TaoBaoSkuInfoes;
            }
        }
        /// <summary>
        /// The last of the eight cached sets. Like the others it belongs to one context instance
        /// and is never shared across contexts.
        /// </summary>
        private ObjectSet<TaoBaoSkuInfo> _TaoBaoSkuInfoes;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Areas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAreas(Area area)
        {
            // Puts the area into the context in the Added state under the Areas set, and the
            // context now tracks it. It is inserted only when SaveChanges is called on this same
            // context.
            base.AddObject("Areas", area);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Options EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOptions(Option option)
        {
            // Addresses the set by name rather than through the Options property, so it works even
            // if that property has never been read.
            base.AddObject("Options", option);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Packages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPackages(Package package)
        {
            // The typed parameter limits what callers can pass, but the set name string is what
            // actually routes the object into Packages.
            base.AddObject("Packages", package);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Goods EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGoods(Good good)
        {
            // A Good is identified by outer_id, the only property marked as its entity key, so
            // that value is normally set before adding, as CreateGood does.
            base.AddObject("Goods", good);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the UserInfoes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserInfoes(UserInfo userInfo)
        {
            // Same Added-state behavior as the other helpers, routed to the UserInfoes set.
            base.AddObject("UserInfoes", userInfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the TaoBaoItems EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTaoBaoItems(TaoBaoItem taoBaoItem)
        {
            // Adds to TaoBaoItems; the row is written on the next SaveChanges of this context.
            base.AddObject("TaoBaoItems", taoBaoItem);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ShopInfoes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToShopInfoes(ShopInfo shopInfo)
        {
            // Adds to ShopInfoes by set name.
            base.AddObject("ShopInfoes", shopInfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the TaoBaoSkuInfoes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTaoBaoSkuInfoes(TaoBaoSkuInfo taoBaoSkuInfo)
        {
            // Adds to TaoBaoSkuInfoes by set name; like every AddTo helper it does not save.
            base.AddObject("TaoBaoSkuInfoes", taoBaoSkuInfo);
        }

        #endregion

    }

    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="Area")]
    public partial class Area : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Area object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static Area CreateArea(long id)
        {
            // The factory sets only the key. parent_id, type, name and zip stay null until
            // assigned.
            Area area = new Area();
            area.id = id;
            return area;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                // The equality guard turns reassigning the current key into a no-op. A real change
                // to the key of an entity the context already tracks is refused by the change
                // tracker, so fix keys before the entity is added or attached.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    // For a non-nullable long, SetValidValue returns the value unchanged.
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private long _id;
        /// <summary>
        /// In these classes a backing field sits just above the property that uses it, except _id,
        /// which follows its property.
        /// </summary>
        private global::System.Nullable<long> _parent_id;

        /// <summary>
        /// EntityKeyProperty=false and IsNullable=true mark parent_id as an ordinary optional
        /// column, not part of the key.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> parent_id
        {
            get
            {
                return _parent_id;
            }
            set
            {
                // There is no equality check here. Assigning the same parent_id still raises both
                // notifications, unlike the key setter above.
                ReportPropertyChanging("parent_id");
                // SetValidValue accepts null for this nullable long, so clearing parent_id is
                // allowed.
                _parent_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("parent_id");
            }
        }
        private global::System.Nullable<long> _type;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<long> type
        {
            get
            {
                return _type;
            }
            set
            {
                ReportPropertyChanging("type");
                // Area.type is a nullable long, while Good.type and Option.type are strings, so
                // the three values cannot be copied across directly.
                _type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
            }
        }
        private string _name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                ReportPropertyChanging("name");
                // The true argument marks name as nullable, so null is stored. With false,
                // SetValidValue throws a ConstraintException on null, which is what the outer_id
                // setter uses.
                _name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("name");
            }
        }
        private string _zip;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string zip
        {
            get
            {
                return _zip;
            }
            set
            {
                ReportPropertyChanging("zip");
                // A zip such as "01234" keeps its leading zero because it is held as a string
                // rather than a number.
                _zip = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("zip");
            }
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="Good")]
    public partial class Good : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Good object.
        /// </summary>
        /// <param name="outer_id">Initial value of the outer_id property.</param>
        public static Good CreateGood(string outer_id)
        {
            // The factory sets only outer_id. Prices, fees, flags and text fields all start null,
            // so Profit on a fresh good is 0 - 0 = 0.
            Good good = new Good();
            good.outer_id = outer_id;
            return good;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string list_time
        {
            get
            {
                return _list_time;
            }
            set
            {
                // list_time is text, not a DateTime, so any parsing or date ordering is left to
                // the caller.
                ReportPropertyChanging("list_time");
                _list_time = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("list_time");
            }
        }
        private string _list_time;
        /// <summary>
        /// The three fee fields are nullable decimals, so a missing fee reads as null, not as 0.
        /// </summary>
        private global::System.Nullable<decimal> _ems_fee;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> ems_fee
        {
            get
            {
                return _ems_fee;
            }
            set
            {
                ReportPropertyChanging("ems_fee");
                // Assigning null is accepted here, so clearing ems_fee leaves the column empty.
                _ems_fee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ems_fee");
            }
        }
        private global::System.Nullable<decimal> _express_fee;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> express_fee
        {
            get
            {
                return _express_fee;
            }
            set
            {
                ReportPropertyChanging("express_fee");
                _express_fee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("express_fee");
            }
        }
        private global::System.Nullable<decimal> _post_fee;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> post_fee
        {
            get
            {
                return _post_fee;
            }
            set
            {
                ReportPropertyChanging("post_fee");
                // post_fee follows the same nullable-decimal rules as ems_fee and express_fee.
                _post_fee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("post_fee");
            }
        }
        private string _shop_url;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string shop_url
        {
            get
            {
                return _shop_url;
            }
            set
            {
                ReportPropertyChanging("shop_url");
                _shop_url = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("shop_url");
            }
        }
        private string _freight_payer;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string freight_payer
        {
            get
            {
                return _freight_payer;
            }
            set
            {
                ReportPropertyChanging("freight_payer");
                // freight_payer is free text; nothing in the setter restricts which values it
                // holds.
                _freight_payer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("freight_payer");
            }
        }
        private string _approve_status;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string approve_status
        {
            get
            {
                return _approve_status;
            }
            set
            {
                ReportPropertyChanging("approve_status");
                _approve_status = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("approve_status");
            }
        }
        private string _location_city;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string location_city
        {
            get
            {
                return _location_city;
            }
            set
            {
                ReportPropertyChanging("location_city");
                // location_city and location_state are separate strings on Good. Option stores the
                // same pair as city and state.
                _location_city = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("location_city");
            }
        }
        private string _location_state;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string location_state
        {
            get
            {
                return _location_state;
            }
            set
            {
                ReportPropertyChanging("location_state");
                _location_state = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("location_state");
            }
        }
        private string _title;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                ReportPropertyChanging("title");
                _title = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("title");
            }
        }
        private global::System.Nullable<short> _stuff_status;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<short> stuff_status
        {
            get
            {
                return _stuff_status;
            }
            set
            {
                ReportPropertyChanging("stuff_status");
                // Good.stuff_status is a nullable short, while Option.stuff_status is a string, so
                // moving the value between them needs a conversion.
                _stuff_status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("stuff_status");
            }
        }
        private string _type;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("type");
            }
        }
        private global::System.Nullable<int> _num;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> num
        {
            get
            {
                return _num;
            }
            set
            {
                ReportPropertyChanging("num");
                // num is a nullable int, so null and 0 stay distinct.
                _num = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("num");
            }
        }
        private string _desc;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc
        {
            get
            {
                return _desc;
            }
            set
            {
                ReportPropertyChanging("desc");
                _desc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("desc");
            }
        }
        private string _sale_props;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string sale_props
        {
            get
            {
                return _sale_props;
            }
            set
            {
                ReportPropertyChanging("sale_props");
                // sale_props, input_str, input_pids, property_alias, binds and props are all plain
                // strings here. Any inner format is left to the code that reads and writes them.
                _sale_props = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("sale_props");
            }
        }
        private string _input_str;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string input_str
        {
            get
            {
                return _input_str;
            }
            set
            {
                ReportPropertyChanging("input_str");
                _input_str = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("input_str");
            }
        }
        private string _input_pids;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string input_pids
        {
            get
            {
                return _input_pids;
            }
            set
            {
                ReportPropertyChanging("input_pids");
                _input_pids = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("input_pids");
            }
        }
        private string _property_alias;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string property_alias
        {
            get
            {
                return _property_alias;
            }
            set
            {
                ReportPropertyChanging("property_alias");
                _property_alias = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("property_alias");
            }
        }
        private string _binds;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string binds
        {
            get
            {
                return _binds;
            }
            set
            {
                ReportPropertyChanging("binds");
                _binds = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("binds");
            }
        }
        private string _props;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string props
        {
            get
            {
                return _props;
            }
            set
            {
                ReportPropertyChanging("props");
                _props = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("props");
            }
        }
        private string _image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string image
        {
            get
            {
                return _image;
            }
            set
            {
                ReportPropertyChanging("image");
                _image = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("image");
            }
        }
        private global::System.Nullable<decimal> _price;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> price
        {
            get
            {
                return _price;
            }
            set
            {
                ReportPropertyChanging("price");
                // price is the first operand of Profit. For example, price 99.50 with member_price
                // 80.00 gives a Profit of 19.50.
                _price = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("price");
            }
        }
        private global::System.Nullable<decimal> _member_price;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<decimal> member_price
        {
            get
            {
                return _member_price;
            }
            set
            {
                ReportPropertyChanging("member_price");
                // A null member_price counts as 0 in Profit, so price 50 with no member_price
                // yields 50. A member_price above price makes Profit negative.
                _member_price = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("member_price");
            }
        }
        private string _name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                ReportPropertyChanging("name");
                _name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("name");
            }
        }
        private global::System.Nullable<int> _cid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> cid
        {
            get
            {
                return _cid;
            }
            set
            {
                ReportPropertyChanging("cid");
                // cid is a nullable int, unlike seller_cids below, which is a string.
                _cid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("cid");
            }
        }
        private string _outer_id;

        /// <summary>
        /// outer_id is the only property of Good marked as an entity key and the only non-nullable
        /// one, which is why its setter differs from the rest.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public string outer_id
        {
            get
            {
                return _outer_id;
            }
            set
            {
                // On a new Good, _outer_id starts null, so assigning null fails this check and
                // skips the block without error. CreateGood(null) therefore returns a Good whose
                // key is still null.
                if (_outer_id != value)
                {
                    ReportPropertyChanging("outer_id");
                    // false forbids null. Replacing "A100" with null throws after
                    // ReportPropertyChanging but before the store, so the old key stays in place.
                    _outer_id = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("outer_id");
                }
            }
        }
        private string _seller_cids;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string seller_cids
        {
            get
            {
                return _seller_cids;
            }
            set
            {
                ReportPropertyChanging("seller_cids");
                // seller_cids and seller_names are separate text fields, and nothing in these
                // setters keeps them in step.
                _seller_cids = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("seller_cids");
            }
        }
        private string _good_status;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string good_status
        {
            get
            {
                return _good_status;
            }
            set
            {
                ReportPropertyChanging("good_status");
                _good_status = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("good_status");
            }
        }
        private global::System.Nullable<int> _postage_id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> postage_id
        {
            get
            {
                return _postage_id;
            }
            set
            {
                ReportPropertyChanging("postage_id");
                // postage_id and postage_name are set independently, so updating one does not
                // update the other.
                _postage_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("postage_id");
            }
        }
        private global::System.Nullable<int> _package_id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> package_id
        {
            get
            {
                return _package_id;
            }
            set
            {
                ReportPropertyChanging("package_id");
                // package_id is a plain nullable int column, not a navigation property, so lazy
                // loading fetches nothing through it.
                _package_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("package_id");
            }
        }
        private global::System.Nullable<int> _delete_flag;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> delete_flag
        {
            get
            {
                return _delete_flag;
            }
            set
            {
                ReportPropertyChanging("delete_flag");
                // delete_flag is stored like any other column. Assigning it does not remove the
                // good from the Goods set or the database.
                _delete_flag = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("delete_flag");
            }
        }
        private string _seller_names;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string seller_names
        {
            get
            {
                return _seller_names;
            }
            set
            {
                ReportPropertyChanging("seller_names");
                _seller_names = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("seller_names");
            }
        }
        private string _postage_name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string postage_name
        {
            get
            {
                return _postage_name;
            }
            set
            {
                ReportPropertyChanging("postage_name");
                _postage_name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("postage_name");
            }
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="Option")]
    public partial class Option : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Option object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static Option CreateOption(long id)
        {
            // Sets only the key id; every other Option property starts null.
            Option option = new Option();
            option.id = id;
            return option;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                // Uses the same key rules as Area.id: an unchanged value skips the notifications,
                // and a changed key on a tracked entity is refused.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private long _id;
        /// <summary>
        /// user_id and supplier_id are nullable ints, while Option's own id is a long.
        /// </summary>
        private global::System.Nullable<int> _user_id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> user_id
        {
            get
            {
                return _user_id;
            }
            set
            {
                ReportPropertyChanging("user_id");
                _user_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("user_id");
            }
        }
        private global::System.Nullable<int> _supplier_id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<int> supplier_id
        {
            get
            {
                return _supplier_id;
            }
            set
            {
                ReportPropertyChanging("supplier_id");
                _supplier_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("supplier_id");
            }
        }
        private string _type;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                ReportPropertyChanging("type");
                // Option.type is a string, unlike Area.type.
                _type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("type");
            }
        }
        private string _valid_thru;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string valid_thru
        {
            get
            {
                return _valid_thru;
            }
            set
            {
                ReportPropertyChanging("valid_thru");
                // valid_thru is kept as text, so any date handling belongs to the caller.
                _valid_thru = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("valid_thru");
            }
        }
        private string _stuff_status;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string stuff_status
        {
            get
            {
                return _stuff_status;
            }
            set
            {
                ReportPropertyChanging("stuff_status");
                // Option.stuff_status is a string, unlike the nullable short of the same name on
                // Good.
                _stuff_status = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("stuff_status");
            }
        }
        private string _city;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string city
        {
            get
            {
                return _city;
            }
            set
            {
                ReportPropertyChanging("city");
                _city = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("city");
            }
        }
        private string _state;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string state
        {
            get
            {
                return _state;
            }
            set
            {
                ReportPropertyChanging("state");
                _state = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("state");
            }
        }
        private string _ems_fee;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ems_fee
        {
            get
            {
                return _ems_fee;
            }
            set
            {
                // Option stores ems_fee, express_fee and post_fee as text, while Good stores them
                // as nullable decimals, so copying a fee between the two needs an explicit parse
                // or format.
                ReportPropertyChanging("ems_fee");
                _ems_fee = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ems_fee");
            }
        }
        private string _express_fee;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string express_fee
        {
            get
            {
                return _express_fee;
            }
            set
            {
                ReportPropertyChanging("express_fee");
                _express_fee = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("express_fee");
            }
        }
        private string _post_fee;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string post_fee
        {
            get
            {
                return _post_fee;
            }
            set
            {
                ReportPropertyChanging("post_fee");
                _post_fee = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("post_fee");
            }
        }
        private string _taobao_nick;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string taobao_nick
        {
            get
            {
                return _taobao_nick;
            }
            set
            {
                ReportPropertyChanging("taobao_nick");
                // taobao_nick is an ordinary nullable string column, with the same
                // change-reporting setter as the other non-key properties.
                _taobao_nick = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("taobao_nick");
            }
        }

        #endregion
    
    }

    #endregion
    
}
