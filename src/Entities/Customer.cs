/*
 * Maps rows of the Customers table to Customer objects for the NBear entity layer. The embedded
 * configuration lists eleven string columns, with CustomerID, an nchar(5), as the primary key, and
 * marks the entity for batch updates in batches of 10. Each setter reports the name, old value and
 * new value through OnPropertyChanged before storing, while GetPropertyValues and the two
 * SetPropertyValues overloads copy all eleven fields by fixed position in the configured order.
 * The caller sets CustomerID itself, since the configuration does not mark it read-only. The
 * nested __Columns class and the static _ and __Alias members provide PropertyItem column
 * references for queries.
 */
using System;
using System.Text;

using System.Data;

using NBear.Common;
using System.Xml.Serialization;
using NBear.Common.Design;

namespace Entities
{
    // The sqlType values record column sizes, from nchar(5) for CustomerID to nvarchar(60) for
    // Address; the setters below assign any string length they are given.
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Customer"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""true"" isRelation=""false"" mappingName=""Customers"" batchSize=""10"">
  <Properties>
    <Property name=""CustomerID"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CustomerID"" mappingColumnType=""System.String"" sqlType=""nchar(5)"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""CompanyName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CompanyName"" mappingColumnType=""System.String"" sqlType=""nvarchar(40)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ContactName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ContactName"" mappingColumnType=""System.String"" sqlType=""nvarchar(30)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""ContactTitle"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ContactTitle"" mappingColumnType=""System.String"" sqlType=""nvarchar(30)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Address"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Address"" mappingColumnType=""System.String"" sqlType=""nvarchar(60)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""City"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""City"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Region"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Region"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""PostalCode"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""PostalCode"" mappingColumnType=""System.String"" sqlType=""nvarchar(10)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Country"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Country"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Phone"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Phone"" mappingColumnType=""System.String"" sqlType=""nvarchar(24)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Fax"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Fax"" mappingColumnType=""System.String"" sqlType=""nvarchar(24)"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class Customer : Entity
    {

        #region internal fields

        // Holds the primary key value. It stays null on a new instance until the CustomerID setter
        // or a SetPropertyValues overload assigns it.
        protected string _CustomerID;

        // All backing fields are protected and are filled directly by SetPropertyValues, without
        // going through OnPropertyChanged.
        protected string _CompanyName;

        protected string _ContactName;

        protected string _ContactTitle;

        protected string _Address;

        protected string _City;

        protected string _Region;

        // Stored as a string, so postal codes with leading zeros or letters are kept exactly as
        // given.
        protected string _PostalCode;

        protected string _Country;

        protected string _Phone;

        protected string _Fax;
        #endregion

        #region public properties

        public string CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // Reports the change before storing, so OnPropertyChanged receives the previous
                // key alongside the new one, for example null and then "test" on a new customer.
                OnPropertyChanged("CustomerID", _CustomerID, value);
                _CustomerID = value;
            }
        }


        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                // Every setter in this class keeps this order: notify with the name, the old value
                // and the new value, then assign. This column is configured as nvarchar(40).
                OnPropertyChanged("CompanyName", _CompanyName, value);
                _CompanyName = value;
            }
        }


        public string ContactName
        {
            get
            {
                return _ContactName;
            }
            set
            {
                // ContactName maps to nvarchar(30); a null value is passed through and stored like
                // any other value.
                OnPropertyChanged("ContactName", _ContactName, value);
                _ContactName = value;
            }
        }


        public string ContactTitle
        {
            get
            {
                return _ContactTitle;
            }
            set
            {
                OnPropertyChanged("ContactTitle", _ContactTitle, value);
                _ContactTitle = value;
            }
        }


        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnPropertyChanged("Address", _Address, value);
                _Address = value;
            }
        }


        // City, Region and Country each map to nvarchar(15).
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                OnPropertyChanged("City", _City, value);
                _City = value;
            }
        }


        // Region and every other non-key column are configured as not requiring a value, so null
        // is a valid stored value.
        public string Region
        {
            get
            {
                return _Region;
            }
            set
            {
                OnPropertyChanged("Region", _Region, value);
                _Region = value;
            }
        }


        public string PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                OnPropertyChanged("PostalCode", _PostalCode, value);
                _PostalCode = value;
            }
        }


        public string Country
        {
            get
            {
                return _Country;
            }
            set
            {
                OnPropertyChanged("Country", _Country, value);
                _Country = value;
            }
        }


        // Phone and Fax both map to nvarchar(24).
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                OnPropertyChanged("Phone", _Phone, value);
                _Phone = value;
            }
        }


        public string Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                OnPropertyChanged("Fax", _Fax, value);
                _Fax = value;
            }
        }


        #endregion

        #region Construct	/ Destroy

        // Creates a customer with every field null; nothing is loaded or saved here.
        public Customer() { }

        #endregion

        #region public methods

        /// <summary>
        /// Just reload all query properties which have zero cost.
        /// </summary>
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {

        }


        // Builds a new eleven-element array whose indexes follow the configured order, from 0 for
        // CustomerID through 10 for Fax. Fields never assigned appear as null.
        public override object[] GetPropertyValues()
        {
            object[] obj_list=new object[11];

            obj_list[0] = _CustomerID;

            obj_list[1] = _CompanyName;

            obj_list[2] = _ContactName;

            obj_list[3] = _ContactTitle;

            obj_list[4] = _Address;

            // Index 5 is City. Inserting a property would shift every later index, and the change
            // would have to be matched in both SetPropertyValues overloads.
            obj_list[5] = _City;

            obj_list[6] = _Region;

            obj_list[7] = _PostalCode;

            obj_list[8] = _Country;

            obj_list[9] = _Phone;

            // Fax fills index 10, the last slot, so the array length of 11 equals the number of
            // configured properties.
            obj_list[10] = _Fax;

		    return obj_list;
        }

        // Reads eleven string columns by ordinal, so the reader must return them in the configured
        // order, CustomerID at 0 through Fax at 10. A reader with fewer columns fails at the first
        // missing ordinal.
        public override void SetPropertyValues(IDataReader reader)
        {

            if (!reader.IsDBNull(0))
            {
                // GetString throws if the column holds a non-string value.
                _CustomerID = reader.GetString(0);
            }

            if (!reader.IsDBNull(1))
            {
                _CompanyName = reader.GetString(1);
            }

            if (!reader.IsDBNull(2))
            {
                _ContactName = reader.GetString(2);
            }

            if (!reader.IsDBNull(3))
            {
                _ContactTitle = reader.GetString(3);
            }

            if (!reader.IsDBNull(4))
            {
                _Address = reader.GetString(4);
            }

            if (!reader.IsDBNull(5))
            {
                _City = reader.GetString(5);
            }

            if (!reader.IsDBNull(6))
            {
                // If column 6 is DBNull, the existing _Region is kept, so on a reused instance a
                // value from an earlier row survives.
                _Region = reader.GetString(6);
            }

            if (!reader.IsDBNull(7))
            {
                _PostalCode = reader.GetString(7);
            }

            if (!reader.IsDBNull(8))
            {
                _Country = reader.GetString(8);
            }

            if (!reader.IsDBNull(9))
            {
                _Phone = reader.GetString(9);
            }

            if (!reader.IsDBNull(10))
            {
                _Fax = reader.GetString(10);
            }
            // ReloadQueries has an empty body in this class, so this final call has no effect
            // here.
            ReloadQueries(false);
        }


        // DataRow version of the same mapping: positions 0 to 10, DBNull skipped, and each value
        // cast straight to string, which throws for a non-string column.
        public override void SetPropertyValues(DataRow row)
        {

            if (!row.IsNull(0))
            {
                // The cast never sees DBNull, because IsNull is checked first.
                _CustomerID = (string)row[0];
            }

            if (!row.IsNull(1))
            {
                _CompanyName = (string)row[1];
            }

            if (!row.IsNull(2))
            {
                _ContactName = (string)row[2];
            }

            if (!row.IsNull(3))
            {
                _ContactTitle = (string)row[3];
            }

            if (!row.IsNull(4))
            {
                _Address = (string)row[4];
            }

            if (!row.IsNull(5))
            {
                _City = (string)row[5];
            }

            if (!row.IsNull(6))
            {
                _Region = (string)row[6];
            }

            if (!row.IsNull(7))
            {
                _PostalCode = (string)row[7];
            }

            if (!row.IsNull(8))
            {
                _Country = (string)row[8];
            }

            if (!row.IsNull(9))
            {
                _Phone = (string)row[9];
            }

            if (!row.IsNull(10))
            {
                // Fax at position 10 is the last column read; a row with only ten columns throws
                // at the IsNull check above.
                _Fax = (string)row[10];
            }
            ReloadQueries(false);
        }

        #endregion

		#region No Support Syntax
		
		// Returns a new __Columns carrying the alias, so each column property read from it yields
		// an item tagged with that alias.
		public static __Columns @__Alias(string aliasName)
        {
		    return new __Columns(aliasName);
		}

		// Holds column references for queries. The public underscore fields hold the unaliased
		// items, created once per instance. Each property returns that item when no alias is set,
		// or otherwise builds a new aliased copy.
		public class __Columns
        {
            /// <summary>
            /// Stays null for the shared _ instance and for any instance made with the
            /// parameterless constructor.
            /// </summary>
            protected string aliasName;

            public __Columns()
            {
            }

            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }

            /// <summary>
            /// Created once per __Columns instance. Because the field is public, replacing it
            /// changes what the unaliased property returns and what aliased copies are built from.
            /// </summary>
            public PropertyItem _CustomerID = new PropertyItem("CustomerID", "Entities.Customer");
				
			public PropertyItem CustomerID
			{
                get
                {
                    // For example, Customer._.CustomerID returns this stored item each time.
                    // Customer.__Alias("c").CustomerID instead creates a new item with the same
                    // entity and property configuration plus the alias "c".
                    if (aliasName == null) return _CustomerID;
                    return new PropertyItem("CustomerID", _CustomerID.EntityConfiguration, _CustomerID.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _CompanyName = new PropertyItem("CompanyName", "Entities.Customer");
				
			public PropertyItem CompanyName
			{
                get
                {
                    // Each of the other column properties repeats this pattern with its own stored
                    // item and column name.
                    if (aliasName == null) return _CompanyName;
                    return new PropertyItem("CompanyName", _CompanyName.EntityConfiguration, _CompanyName.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _ContactName = new PropertyItem("ContactName", "Entities.Customer");
				
			public PropertyItem ContactName
			{
                get
                {
                    if (aliasName == null) return _ContactName;
                    return new PropertyItem("ContactName", _ContactName.EntityConfiguration, _ContactName.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _ContactTitle = new PropertyItem("ContactTitle", "Entities.Customer");
				
			public PropertyItem ContactTitle
			{
                get
                {
                    if (aliasName == null) return _ContactTitle;
                    return new PropertyItem("ContactTitle", _ContactTitle.EntityConfiguration, _ContactTitle.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _Address = new PropertyItem("Address", "Entities.Customer");
				
			public PropertyItem Address
			{
                get
                {
                    if (aliasName == null) return _Address;
                    return new PropertyItem("Address", _Address.EntityConfiguration, _Address.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _City = new PropertyItem("City", "Entities.Customer");
				
			public PropertyItem City
			{
                get
                {
                    if (aliasName == null) return _City;
                    return new PropertyItem("City", _City.EntityConfiguration, _City.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _Region = new PropertyItem("Region", "Entities.Customer");
				
			public PropertyItem Region
			{
                get
                {
                    if (aliasName == null) return _Region;
                    return new PropertyItem("Region", _Region.EntityConfiguration, _Region.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _PostalCode = new PropertyItem("PostalCode", "Entities.Customer");
				
			public PropertyItem PostalCode
			{
                get
                {
                    if (aliasName == null) return _PostalCode;
                    return new PropertyItem("PostalCode", _PostalCode.EntityConfiguration, _PostalCode.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _Country = new PropertyItem("Country", "Entities.Customer");
				
			public PropertyItem Country
			{
                get
                {
                    if (aliasName == null) return _Country;
                    return new PropertyItem("Country", _Country.EntityConfiguration, _Country.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _Phone = new PropertyItem("Phone", "Entities.Customer");
				
			public PropertyItem Phone
			{
                get
                {
                    if (aliasName == null) return _Phone;
                    return new PropertyItem("Phone", _Phone.EntityConfiguration, _Phone.PropertyConfiguration, aliasName);
                }

			}
            public PropertyItem _Fax = new PropertyItem("Fax", "Entities.Customer");
				
			public PropertyItem Fax
			{
                get
                {
                    if (aliasName == null) return _Fax;
                    return new PropertyItem("Fax", _Fax.EntityConfiguration, _Fax.PropertyConfiguration, aliasName);
                }

			}
		}

		// Shared instance with a null alias, reached as Customer._ for unaliased column
		// references.
		public static __Columns @_ = new __Columns();

		#endregion


    }
}
