namespace QuaveTro.DAL
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="Package")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Package : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Package object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static Package CreatePackage(long id)
        {
            Package package = new Package();
            package.id = id;
            return package;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    this.ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
        private long _id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> package_id
        {
            get
            {
                return _package_id;
            }
            set
            {
                this.ReportPropertyChanging("package_id");
                _package_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("package_id");
            }
        }
        private global::System.Nullable<int> _package_id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string product_line
        {
            get
            {
                return _product_line;
            }
            set
            {
                this.ReportPropertyChanging("product_line");
                _product_line = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("product_line");
            }
        }
        private string _product_line;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string package_name
        {
            get
            {
                return _package_name;
            }
            set
            {
                this.ReportPropertyChanging("package_name");
                _package_name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("package_name");
            }
        }
        private string _package_name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string create_time
        {
            get
            {
                return _create_time;
            }
            set
            {
                this.ReportPropertyChanging("create_time");
                _create_time = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("create_time");
            }
        }
        private string _create_time;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> supplier_id
        {
            get
            {
                return _supplier_id;
            }
            set
            {
                this.ReportPropertyChanging("supplier_id");
                _supplier_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("supplier_id");
            }
        }
        private global::System.Nullable<int> _supplier_id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> status
        {
            get
            {
                return _status;
            }
            set
            {
                this.ReportPropertyChanging("status");
                _status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("status");
            }
        }
        private global::System.Nullable<int> _status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string fileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                this.ReportPropertyChanging("fileName");
                _fileName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("fileName");
            }
        }
        private string _fileName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string month
        {
            get
            {
                return _month;
            }
            set
            {
                this.ReportPropertyChanging("month");
                _month = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("month");
            }
        }
        private string _month;

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="ShopInfo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ShopInfo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ShopInfo object.
        /// </summary>
        /// <param name="shop_id">Initial value of the shop_id property.</param>
        public static ShopInfo CreateShopInfo(long shop_id)
        {
            ShopInfo shopInfo = new ShopInfo();
            shopInfo.shop_id = shop_id;
            return shopInfo;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long shop_id
        {
            get
            {
                return _shop_id;
            }
            set
            {
                if (_shop_id != value)
                {
                    this.ReportPropertyChanging("shop_id");
                    _shop_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("shop_id");
                }
            }
        }
        private long _shop_id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                this.ReportPropertyChanging("type");
                _type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("type");
            }
        }
        private string _type;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> is_xinpin
        {
            get
            {
                return _is_xinpin;
            }
            set
            {
                this.ReportPropertyChanging("is_xinpin");
                _is_xinpin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("is_xinpin");
            }
        }
        private global::System.Nullable<int> _is_xinpin;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> valid_thru
        {
            get
            {
                return _valid_thru;
            }
            set
            {
                this.ReportPropertyChanging("valid_thru");
                _valid_thru = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("valid_thru");
            }
        }
        private global::System.Nullable<int> _valid_thru;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string location
        {
            get
            {
                return _location;
            }
            set
            {
                this.ReportPropertyChanging("location");
                _location = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("location");
            }
        }
        private string _location;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> post_fee
        {
            get
            {
                return _post_fee;
            }
            set
            {
                this.ReportPropertyChanging("post_fee");
                _post_fee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("post_fee");
            }
        }
        private global::System.Nullable<decimal> _post_fee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> express_fee
        {
            get
            {
                return _express_fee;
            }
            set
            {
                this.ReportPropertyChanging("express_fee");
                _express_fee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("express_fee");
            }
        }
        private global::System.Nullable<decimal> _express_fee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> ems_fee
        {
            get
            {
                return _ems_fee;
            }
            set
            {
                this.ReportPropertyChanging("ems_fee");
                _ems_fee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ems_fee");
            }
        }
        private global::System.Nullable<decimal> _ems_fee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string taobao_nick
        {
            get
            {
                return _taobao_nick;
            }
            set
            {
                this.ReportPropertyChanging("taobao_nick");
                _taobao_nick = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("taobao_nick");
            }
        }
        private string _taobao_nick;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsDel
        {
            get
            {
                return _IsDel;
            }
            set
            {
                this.ReportPropertyChanging("IsDel");
                _IsDel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDel");
            }
        }
        private global::System.Nullable<bool> _IsDel;

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="TaoBaoItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TaoBaoItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TaoBaoItem object.
        /// </summary>
        /// <param name="num_iid">Initial value of the num_iid property.</param>
        /// <param name="cid">Initial value of the cid property.</param>
        /// <param name="num">Initial value of the num property.</param>
        /// <param name="valid_thru">Initial value of the valid_thru property.</param>
        /// <param name="has_showcase">Initial value of the has_showcase property.</param>
        /// <param name="postage_id">Initial value of the postage_id property.</param>
        public static TaoBaoItem CreateTaoBaoItem(long num_iid, long cid, long num, long valid_thru, bool has_showcase, long postage_id)
        {
            TaoBaoItem taoBaoItem = new TaoBaoItem();
            taoBaoItem.num_iid = num_iid;
            taoBaoItem.cid = cid;
            taoBaoItem.num = num;
            taoBaoItem.valid_thru = valid_thru;
            taoBaoItem.has_showcase = has_showcase;
            taoBaoItem.postage_id = postage_id;
            return taoBaoItem;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string detail_url
        {
            get
            {
                return _detail_url;
            }
            set
            {
                this.ReportPropertyChanging("detail_url");
                _detail_url = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("detail_url");
            }
        }
        private string _detail_url;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long num_iid
        {
            get
            {
                return _num_iid;
            }
            set
            {
                if (_num_iid != value)
                {
                    this.ReportPropertyChanging("num_iid");
                    _num_iid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("num_iid");
                }
            }
        }
        private long _num_iid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                this.ReportPropertyChanging("title");
                _title = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("title");
            }
        }
        private string _title;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                this.ReportPropertyChanging("type");
                _type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("type");
            }
        }
        private string _type;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long cid
        {
            get
            {
                return _cid;
            }
            set
            {
                this.ReportPropertyChanging("cid");
                _cid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("cid");
            }
        }
        private long _cid;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string seller_cids
        {
            get
            {
                return _seller_cids;
            }
            set
            {
                this.ReportPropertyChanging("seller_cids");
                _seller_cids = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("seller_cids");
            }
        }
        private string _seller_cids;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string seller_cid_names
        {
            get
            {
                return _seller_cid_names;
            }
            set
            {
                this.ReportPropertyChanging("seller_cid_names");
                _seller_cid_names = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("seller_cid_names");
            }
        }
        private string _seller_cid_names;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long num
        {
            get
            {
                return _num;
            }
            set
            {
                this.ReportPropertyChanging("num");
                _num = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("num");
            }
        }
        private long _num;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long valid_thru
        {
            get
            {
                return _valid_thru;
            }
            set
            {
                this.ReportPropertyChanging("valid_thru");
                _valid_thru = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("valid_thru");
            }
        }
        private long _valid_thru;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string list_time
        {
            get
            {
                return _list_time;
            }
            set
            {
                this.ReportPropertyChanging("list_time");
                _list_time = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("list_time");
            }
        }
        private string _list_time;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string delist_time
        {
            get
            {
                return _delist_time;
            }
            set
            {
                this.ReportPropertyChanging("delist_time");
                _delist_time = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("delist_time");
            }
        }
        private string _delist_time;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string price
        {
            get
            {
                return _price;
            }
            set
            {
                this.ReportPropertyChanging("price");
                _price = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("price");
            }
        }
        private string _price;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string post_fee
        {
            get
            {
                return _post_fee;
            }
            set
            {
                this.ReportPropertyChanging("post_fee");
                _post_fee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("post_fee");
            }
        }
        private string _post_fee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string express_fee
        {
            get
            {
                return _express_fee;
            }
            set
            {
                this.ReportPropertyChanging("express_fee");
                _express_fee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("express_fee");
            }
        }
        private string _express_fee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ems_fee
        {
            get
            {
                return _ems_fee;
            }
            set
            {
                this.ReportPropertyChanging("ems_fee");
                _ems_fee = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ems_fee");
            }
        }
        private string _ems_fee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string freight_payer
        {
            get
            {
                return _freight_payer;
            }
            set
            {
                this.ReportPropertyChanging("freight_payer");
                _freight_payer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("freight_payer");
            }
        }
        private string _freight_payer;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool has_showcase
        {
            get
            {
                return _has_showcase;
            }
            set
            {
                this.ReportPropertyChanging("has_showcase");
                _has_showcase = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("has_showcase");
            }
        }
        private bool _has_showcase;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string approve_status
        {
            get
            {
                return _approve_status;
            }
            set
            {
                this.ReportPropertyChanging("approve_status");
                _approve_status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("approve_status");
            }
        }
        private string _approve_status;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long postage_id
        {
            get
            {
                return _postage_id;
            }
            set
            {
                this.ReportPropertyChanging("postage_id");
                _postage_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("postage_id");
            }
        }
        private long _postage_id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string postage_names
        {
            get
            {
                return _postage_names;
            }
            set
            {
                this.ReportPropertyChanging("postage_names");
                _postage_names = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("postage_names");
            }
        }
        private string _postage_names;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string outer_id
        {
            get
            {
                return _outer_id;
            }
            set
            {
                this.ReportPropertyChanging("outer_id");
                _outer_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("outer_id");
            }
        }
        private string _outer_id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string banner
        {
            get
            {
                return _banner;
            }
            set
            {
                this.ReportPropertyChanging("banner");
                _banner = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("banner");
            }
        }
        private string _banner;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string edit_flag
        {
            get
            {
                return _edit_flag;
            }
            set
            {
                this.ReportPropertyChanging("edit_flag");
                _edit_flag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("edit_flag");
            }
        }
        private string _edit_flag;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string taobao_nick
        {
            get
            {
                return _taobao_nick;
            }
            set
            {
                this.ReportPropertyChanging("taobao_nick");
                _taobao_nick = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("taobao_nick");
            }
        }
        private string _taobao_nick;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> member_price
        {
            get
            {
                return _member_price;
            }
            set
            {
                this.ReportPropertyChanging("member_price");
                _member_price = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("member_price");
            }
        }
        private global::System.Nullable<decimal> _member_price;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string edited_Field
        {
            get
            {
                return _edited_Field;
            }
            set
            {
                this.ReportPropertyChanging("edited_Field");
                _edited_Field = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("edited_Field");
            }
        }
        private string _edited_Field;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Collections.Generic.List<TaoBaoSkuInfo> Skus
        {
            get;
            set;
        } = new global::System.Collections.Generic.List<TaoBaoSkuInfo>();
    
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="TaoBaoSkuInfo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class TaoBaoSkuInfo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TaoBaoSkuInfo object.
        /// </summary>
        /// <param name="sku_id">Initial value of the sku_id property.</param>
        /// <param name="num_iid">Initial value of the num_iid property.</param>
        public static TaoBaoSkuInfo CreateTaoBaoSkuInfo(long sku_id, long num_iid)
        {
            TaoBaoSkuInfo taoBaoSkuInfo = new TaoBaoSkuInfo();
            taoBaoSkuInfo.sku_id = sku_id;
            taoBaoSkuInfo.num_iid = num_iid;
            return taoBaoSkuInfo;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long sku_id
        {
            get
            {
                return _sku_id;
            }
            set
            {
                if (_sku_id != value)
                {
                    this.ReportPropertyChanging("sku_id");
                    _sku_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("sku_id");
                }
            }
        }
        private long _sku_id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string properties
        {
            get
            {
                return _properties;
            }
            set
            {
                this.ReportPropertyChanging("properties");
                _properties = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("properties");
            }
        }
        private string _properties;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string price
        {
            get
            {
                return _price;
            }
            set
            {
                this.ReportPropertyChanging("price");
                _price = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("price");
            }
        }
        private string _price;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long num_iid
        {
            get
            {
                return _num_iid;
            }
            set
            {
                this.ReportPropertyChanging("num_iid");
                _num_iid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("num_iid");
            }
        }
        private long _num_iid;

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ToolsModel", Name="UserInfo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class UserInfo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UserInfo object.
        /// </summary>
        /// <param name="emailName">Initial value of the EmailName property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        public static UserInfo CreateUserInfo(string emailName, long userId)
        {
            UserInfo userInfo = new UserInfo();
            userInfo.EmailName = emailName;
            userInfo.UserId = userId;
            return userInfo;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailName
        {
            get
            {
                return _EmailName;
            }
            set
            {
                this.ReportPropertyChanging("EmailName");
                _EmailName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("EmailName");
            }
        }
        private string _EmailName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                this.ReportPropertyChanging("Password");
                _Password = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Password");
            }
        }
        private string _Password;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SafePassword
        {
            get
            {
                return _SafePassword;
            }
            set
            {
                this.ReportPropertyChanging("SafePassword");
                _SafePassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SafePassword");
            }
        }
        private string _SafePassword;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsRememberPassword
        {
            get
            {
                return _IsRememberPassword;
            }
            set
            {
                this.ReportPropertyChanging("IsRememberPassword");
                _IsRememberPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsRememberPassword");
            }
        }
        private global::System.Nullable<bool> _IsRememberPassword;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsAutoLogin
        {
            get
            {
                return _IsAutoLogin;
            }
            set
            {
                this.ReportPropertyChanging("IsAutoLogin");
                _IsAutoLogin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsAutoLogin");
            }
        }
        private global::System.Nullable<bool> _IsAutoLogin;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                _CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreateDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> LastLoginTime
        {
            get
            {
                return _LastLoginTime;
            }
            set
            {
                this.ReportPropertyChanging("LastLoginTime");
                _LastLoginTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastLoginTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _LastLoginTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Mac
        {
            get
            {
                return _Mac;
            }
            set
            {
                this.ReportPropertyChanging("Mac");
                _Mac = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Mac");
            }
        }
        private string _Mac;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (_UserId != value)
                {
                    this.ReportPropertyChanging("UserId");
                    _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserId");
                }
            }
        }
        private long _UserId;

        #endregion
    }

    #endregion
    
}
