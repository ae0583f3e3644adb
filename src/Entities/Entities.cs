/*
 * Maps an eleven-column customer record, all strings, onto an entity object for the NBear
 * persistence layer, and declares a serializable list type for Product entities that adds no
 * members to EntityArrayList<Product>. The embedded XML attribute on Customer describes the table
 * mapping, each column's SQL type and nullability, and CustomerID as the primary key.
 * GetEntityConfiguration fetches that metadata by the name "Entities.Customer" and caches it in a
 * static field shared by all instances. Rows come in through SetPropertyValues by column ordinal
 * and go back out through GetPropertyValues in the same order, while the public setters pass each
 * change to the base class before storing it. The nested __Columns type hands out PropertyItem
 * objects, optionally tagged with a table alias, so queries can name these columns.
 */
using System;
using System.Data;
using NBear.Common;

namespace Entities
{
    // -------------begin entity class Customer-------------
    [EmbeddedEntityConfigurationAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Customer"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Customers"" batchSize=""10"">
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
    [Serializable()]
    public class Customer : Entity
    {
        #region construction functions

        // Parameterless constructor that sets no fields, so every property starts as null until a
        // setter or one of the SetPropertyValues overloads fills it.
        public Customer()
        {
        }

        #endregion

        #region extention functions

        // Returns the base hash without involving CustomerID, so two Customer objects that Equals
        // reports as equal by key can still produce different hash codes.
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // Equality by primary key, checked in a fixed order. Null gives false. An object whose
        // type is not Customer or derived from it gives false, so subclasses are accepted. The
        // same reference gives true. Otherwise both objects must be attached and must share a
        // CustomerID. For example, two attached instances with CustomerID "A1" are equal, but if
        // either is unattached the result is false, even when the keys match.
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // IsAssignableFrom on the runtime type lets a subclass of Customer pass this check;
            // the cast further down relies on it.
            if (!(typeof(Customer).IsAssignableFrom(obj.GetType())))
            {
                return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // Current key unit
            return this.isAttached && ((Customer)obj).isAttached && this.CustomerID== ((Customer)obj).CustomerID;

        }

        // Null-aware equality operator. Casting to object before comparing with null calls
        // reference comparison rather than this operator again, which would recurse without end.
        // Two nulls compare equal. A null left side against a non-null right gives false. A
        // non-null left side goes to Equals, which returns false for a null right side.
        public static bool operator == (Customer left, Customer right)
        {
            if ((object) left == null)
            {
                return ((object)right == null);
            }
            return left.Equals(right);
        }

        // Mirror of operator ==, with the same cast to object to avoid recursion. When left is
        // null, the result is true only if right is non-null. Otherwise the result is the negation
        // of Equals.
        public static bool operator != (Customer left, Customer right)
        {
            if ((object) left == null)
            {
                return ((object)right != null);
            }
            return !left.Equals(right);
        }

        #endregion


        #region properties

        // Backing field for the primary key. Equals compares it, SetPropertyValues writes it
        // directly from column 0, and GetPropertyValues returns it first.
        protected string _CustomerID;
        public string CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // The base call runs before the assignment so that _CustomerID still holds the old
                // value; reversing these two lines would pass the new value as both old and new.
                base.OnPropertyChanged("CustomerID", _CustomerID, value);
                _CustomerID = value;
            }
        }

        // Each remaining property follows the same pattern: a protected field that the loaders
        // write directly, and a setter that passes the property name, the old value and the new
        // value to OnPropertyChanged before assigning.
        protected string _CompanyName;
        public string CompanyName
        {
            get
            {
                return _CompanyName;
			}
            set
            {
                // Called before the field changes, so the second argument is still the previous
                // value. The string name must match the Property name in the embedded
                // configuration.
                base.OnPropertyChanged("CompanyName", _CompanyName, value);
                _CompanyName = value;
            }
        }

        protected string _ContactName;
        public string ContactName
        {
            get
            {
                return _ContactName;
			}
            set
            {
                base.OnPropertyChanged("ContactName", _ContactName, value);
                _ContactName = value;
            }
        }

        protected string _ContactTitle;
        public string ContactTitle
        {
            get
            {
                return _ContactTitle;
			}
            set
            {
                base.OnPropertyChanged("ContactTitle", _ContactTitle, value);
                _ContactTitle = value;
            }
        }

        protected string _Address;
        public string Address
        {
            get
            {
                return _Address;
			}
            set
            {
                base.OnPropertyChanged("Address", _Address, value);
                _Address = value;
            }
        }

        protected string _City;
        public string City
        {
            get
            {
                return _City;
			}
            set
            {
                base.OnPropertyChanged("City", _City, value);
                _City = value;
            }
        }

        protected string _Region;
        public string Region
        {
            get
            {
                return _Region;
			}
            set
            {
                base.OnPropertyChanged("Region", _Region, value);
                _Region = value;
            }
        }

        protected string _PostalCode;
        public string PostalCode
        {
            get
            {
                return _PostalCode;
			}
            set
            {
                base.OnPropertyChanged("PostalCode", _PostalCode, value);
                _PostalCode = value;
            }
        }

        protected string _Country;
        public string Country
        {
            get
            {
                return _Country;
			}
            set
            {
                base.OnPropertyChanged("Country", _Country, value);
                _Country = value;
            }
        }

        protected string _Phone;
        public string Phone
        {
            get
            {
                return _Phone;
			}
            set
            {
                base.OnPropertyChanged("Phone", _Phone, value);
                _Phone = value;
            }
        }

        protected string _Fax;
        public string Fax
        {
            get
            {
                return _Fax;
			}
            set
            {
                base.OnPropertyChanged("Fax", _Fax, value);
                _Fax = value;
            }
        }

        // Meta data
        protected static EntityConfiguration _CustomerEntityConfiguration;

        #endregion

        #region NBear code template methods

        // Fetches the metadata once, using the same name that appears in the embedded attribute,
        // and reuses the cached object on every later call. Renaming the class or namespace
        // without changing this string would look up a different configuration.
        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_CustomerEntityConfiguration == null)
            {
                _CustomerEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Customer");
            }
            return _CustomerEntityConfiguration;
        }

        // Empty because no property in the embedded configuration is marked isQuery or isLazyLoad,
        // so there is nothing to reload; both loaders still call it last.
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {
            // No query
        }

        // Returns eleven values in the declared property order. Position n here matches column
        // ordinal n in both SetPropertyValues overloads, so adding or reordering a property means
        // changing all three methods together. The trailing comma is legal in a C# array
        // initializer.
        public override object[] GetPropertyValues()
        {
            return new object[]
            {
                _CustomerID,_CompanyName,_ContactName,_ContactTitle,_Address,_City,_Region,_PostalCode,_Country,_Phone,_Fax,
            };
        }

        // Copies column ordinals 0 through 10 into the backing fields, in the same order as the
        // configuration. It writes the fields directly, so OnPropertyChanged is not raised during
        // loading. A DBNull column is skipped and leaves the field's current value, which is null
        // on a fresh instance.
        public override void SetPropertyValues(IDataReader reader)
        {
            // The check for DBNull comes first because GetString cannot return a database null.
            if (!reader.IsDBNull(0))
                _CustomerID = reader.GetString(0);

            if (!reader.IsDBNull(1))
                _CompanyName = reader.GetString(1);

            if (!reader.IsDBNull(2))
                _ContactName = reader.GetString(2);

            if (!reader.IsDBNull(3))
                _ContactTitle = reader.GetString(3);

            if (!reader.IsDBNull(4))
                _Address = reader.GetString(4);

            if (!reader.IsDBNull(5))
                _City = reader.GetString(5);

            if (!reader.IsDBNull(6))
                _Region = reader.GetString(6);

            if (!reader.IsDBNull(7))
                _PostalCode = reader.GetString(7);

            if (!reader.IsDBNull(8))
                _Country = reader.GetString(8);

            if (!reader.IsDBNull(9))
                _Phone = reader.GetString(9);

            if (!reader.IsDBNull(10))
                _Fax = reader.GetString(10);

			// Runs after every field is set, with false, so that any query-backed properties would
			// see the loaded key. For Customer the call does nothing.
			ReloadQueries(false);
        }

        // Same ordinal mapping as the IDataReader overload, but reads from a DataRow. The (string)
        // cast throws InvalidCastException if a column holds a non-string value. Null columns are
        // skipped in the same way, leaving the existing field value.
        public override void SetPropertyValues(DataRow row)
        {
            if (!row.IsNull(0))
                _CustomerID = (string)row[0];

            if (!row.IsNull(1))
                _CompanyName = (string)row[1];

            if (!row.IsNull(2))
                _ContactName = (string)row[2];

            if (!row.IsNull(3))
                _ContactTitle = (string)row[3];

            if (!row.IsNull(4))
                _Address = (string)row[4];

            if (!row.IsNull(5))
                _City = (string)row[5];

            if (!row.IsNull(6))
                _Region = (string)row[6];

            if (!row.IsNull(7))
                _PostalCode = (string)row[7];

            if (!row.IsNull(8))
                _Country = (string)row[8];

            if (!row.IsNull(9))
                _Phone = (string)row[9];

            if (!row.IsNull(10))
                _Fax = (string)row[10];

			// Mirrors the IDataReader overload, so both ways of loading end in the same state.
			ReloadQueries(false);
        }

        #region Column names

        // Column descriptors for query building. Each field is a PropertyItem built from the
        // property name and the entity name "Entities.Customer". Without an alias, the getters
        // return these per-instance objects unchanged.
        public class __Columns
        {
            /// <summary>
            /// Stays null for the unaliased instance. When it is non-null, every getter builds a
            /// fresh PropertyItem that carries this alias.
            /// </summary>
            protected string aliasName;
            protected PropertyItem _CustomerID = new PropertyItem("CustomerID", "Entities.Customer");
            protected PropertyItem _CompanyName = new PropertyItem("CompanyName", "Entities.Customer");
            protected PropertyItem _ContactName = new PropertyItem("ContactName", "Entities.Customer");
            protected PropertyItem _ContactTitle = new PropertyItem("ContactTitle", "Entities.Customer");
            protected PropertyItem _Address = new PropertyItem("Address", "Entities.Customer");
            protected PropertyItem _City = new PropertyItem("City", "Entities.Customer");
            protected PropertyItem _Region = new PropertyItem("Region", "Entities.Customer");
            protected PropertyItem _PostalCode = new PropertyItem("PostalCode", "Entities.Customer");
            protected PropertyItem _Country = new PropertyItem("Country", "Entities.Customer");
            protected PropertyItem _Phone = new PropertyItem("Phone", "Entities.Customer");
            protected PropertyItem _Fax = new PropertyItem("Fax", "Entities.Customer");

            public __Columns()
            {
            }

            /// <summary>
            /// Stores the alias that each getter attaches to a new PropertyItem. Passing null gives
            /// the same behaviour as the parameterless constructor.
            /// </summary>
            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }

            /// <summary>
            /// Without an alias it returns the shared _CustomerID item. With an alias it creates a
            /// new item on every read, reusing that item's entity and property configuration, so
            /// the column can be told apart when the same table appears twice in one query.
            /// </summary>
            public PropertyItem CustomerID
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _CustomerID;
                    }
                    else
                    {
                        // Copies EntityConfiguration and PropertyConfiguration from the unaliased
                        // item, so only the alias differs from the shared one.
                        return new PropertyItem("CustomerID", _CustomerID.EntityConfiguration, _CustomerID.PropertyConfiguration, aliasName);
                    }
                }
            }

            /// <summary>
            /// The remaining getters follow the same null-alias test as CustomerID, each for its
            /// own column.
            /// </summary>
            public PropertyItem CompanyName
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _CompanyName;
                    }
                    else
                    {
                        return new PropertyItem("CompanyName", _CompanyName.EntityConfiguration, _CompanyName.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem ContactName
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _ContactName;
                    }
                    else
                    {
                        return new PropertyItem("ContactName", _ContactName.EntityConfiguration, _ContactName.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem ContactTitle
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _ContactTitle;
                    }
                    else
                    {
                        return new PropertyItem("ContactTitle", _ContactTitle.EntityConfiguration, _ContactTitle.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem Address
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _Address;
                    }
                    else
                    {
                        return new PropertyItem("Address", _Address.EntityConfiguration, _Address.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem City
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _City;
                    }
                    else
                    {
                        return new PropertyItem("City", _City.EntityConfiguration, _City.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem Region
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _Region;
                    }
                    else
                    {
                        return new PropertyItem("Region", _Region.EntityConfiguration, _Region.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem PostalCode
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _PostalCode;
                    }
                    else
                    {
                        return new PropertyItem("PostalCode", _PostalCode.EntityConfiguration, _PostalCode.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem Country
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _Country;
                    }
                    else
                    {
                        return new PropertyItem("Country", _Country.EntityConfiguration, _Country.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem Phone
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _Phone;
                    }
                    else
                    {
                        return new PropertyItem("Phone", _Phone.EntityConfiguration, _Phone.PropertyConfiguration, aliasName);
                    }
                }
            }

            public PropertyItem Fax
            {
                get
                {
                    if (aliasName == null)
                    {
                        return _Fax;
                    }
                    else
                    {
                        return new PropertyItem("Fax", _Fax.EntityConfiguration, _Fax.PropertyConfiguration, aliasName);
                    }
                }
            }

        }

        #endregion

        // Factory for an aliased column set. Each call returns a new __Columns, so different
        // aliases do not interfere with each other.
        public static __Columns __Alias(string aliasName)
        {
            return new __Columns(aliasName);
        }

        // Unaliased column set shared through the static field _, for queries that need no table
        // alias.
        public static __Columns _ = new __Columns();

        #endregion

    }
    // -------------end entity class Customer-------------

    // -------------begin array list class ProductArrayList-------------
    [Serializable()]
    public class ProductArrayList : EntityArrayList<Product>
    {
    }
    // -------------end array list class ProductArrayList-------------

}
