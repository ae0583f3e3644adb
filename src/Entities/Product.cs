/*
 * Maps rows of the Products table to Product objects and back through the NBear base class Entity.
 * Each property setter first reports the property name with its old and new value to
 * OnPropertyChanged and then stores the value. The configuration is looked up once by name and
 * kept in a static field. GetPropertyValues and both SetPropertyValues overloads use the same six
 * positions, 0 for ProductID through 5 for UnitPrice, so the configuration's Properties order, the
 * values array and the column order of the rows read must all agree. On reading, the category
 * comes back as a Category that holds only its CategoryID.
 */
using System;

using System.Data;

using NBear.Common;

namespace Entities
{
    // This is the NBear entity for the Products table. Category is stored in the CategoryID
    // column as that category's CategoryID.
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Product"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Products"" batchSize=""10"">
  <Properties>
    <Property name=""ProductID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ProductID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""ProductName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""ProductName"" mappingColumnType=""System.String"" sqlType=""nvarchar(40)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""SupplierID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""SupplierID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Category"" type=""Entities.Category"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""true"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CategoryID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""QuantityPerUnit"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""QuantityPerUnit"" mappingColumnType=""System.String"" sqlType=""nvarchar(20)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""UnitPrice"" type=""System.Decimal"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""UnitPrice"" mappingColumnType=""System.Decimal"" sqlType=""money"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class Product : Entity
    {
        // Shared by every Product; it stays null until the first call to GetEntityConfiguration
        // fills it, and later calls return it without a new lookup.
        protected static EntityConfiguration _ProductEntityConfiguration;
        #region internal fields


        protected int _ProductID;

        protected string _ProductName;

        protected int _SupplierID;

        // A Category object rather than an int: when a row is read, only its CategoryID is set,
        // and when values are written, only that CategoryID is taken.
        protected Category _Category;

        protected string _QuantityPerUnit;

        protected decimal _UnitPrice;
        #endregion

        #region public properties

        public int ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                // The change is reported before the field is assigned, while _ProductID still
                // holds the old value; no comparison is made, so setting the same value is still
                // reported.
                OnPropertyChanged("ProductID", _ProductID, value);
                _ProductID = value;
            }
        }


        public string ProductName
        {
            get
            {
                return _ProductName;
            }
            set
            {
                OnPropertyChanged("ProductName", _ProductName, value);
                _ProductName = value;
            }
        }


        public int SupplierID
        {
            get
            {
                return _SupplierID;
            }
            set
            {
                OnPropertyChanged("SupplierID", _SupplierID, value);
                _SupplierID = value;
            }
        }


        public Category Category
        {
            get
            {
                return _Category;
            }
            set
            {
                // The old and new values reported here are Category objects, not IDs; the ID is
                // taken from them only in GetPropertyValues.
                OnPropertyChanged("Category", _Category, value);
                _Category = value;
            }
        }


        public string QuantityPerUnit
        {
            get
            {
                return _QuantityPerUnit;
            }
            set
            {
                OnPropertyChanged("QuantityPerUnit", _QuantityPerUnit, value);
                _QuantityPerUnit = value;
            }
        }


        public decimal UnitPrice
        {
            get
            {
                return _UnitPrice;
            }
            set
            {
                OnPropertyChanged("UnitPrice", _UnitPrice, value);
                _UnitPrice = value;
            }
        }

        #endregion

        #region Construct	/ Destroy

        // Leaves every field at its default: 0 for the ints and UnitPrice, and null for the
        // strings and Category. No change is reported, because the fields are not set through the
        // properties.
        public Product()
        {
        }

        #endregion

        #region public methods

        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_ProductEntityConfiguration == null)
            {
                // The name must match the name attribute of the EntityConfiguration embedded on
                // this class.
                _ProductEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Product");
            }
            return _ProductEntityConfiguration;
        }


        // Empty: every property in the embedded configuration has isQuery and isLazyLoad set to
        // false.
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {

        }


        // The order matches the Properties list; the category stands as its CategoryID.
        public override object[] GetPropertyValues()
        {
            // Six slots, one for each Property element in the embedded configuration; adding a
            // property means widening this array and the column positions read in both
            // SetPropertyValues overloads.
            object[] obj_list=new object[6];

            // ProductID is included even though the configuration marks it read-only and primary
            // key; the caller decides which slots it writes.
            obj_list[0] = _ProductID;

            obj_list[1] = _ProductName;

            obj_list[2] = _SupplierID;

            // For example, a category with CategoryID 4 puts 4 here, and with no category the slot
            // is null rather than 0. The cast to object gives both branches of the conditional a
            // common type.
            obj_list[3] = _Category == null ? null : (object)_Category.CategoryID;

            obj_list[4] = _QuantityPerUnit;

            obj_list[5] = _UnitPrice;

		    return obj_list;
        }

        // Columns are read by position, not by name, so the reader must return them in Properties
        // order; a reader whose first column is ProductName would send that string to GetInt32 at
        // position 0 and throw.
        public override void SetPropertyValues(IDataReader reader)
        {

            // A null column leaves the field as it was: a reused instance keeps its old value, and
            // a new one keeps the default of 0 or null.
            if (!reader.IsDBNull(0))
            {
                _ProductID = reader.GetInt32(0);
            }

            if (!reader.IsDBNull(1))
            {
                _ProductName = reader.GetString(1);
            }

            if (!reader.IsDBNull(2))
            {
                _SupplierID = reader.GetInt32(2);
            }

            if (!reader.IsDBNull(3))
            {
                // Only the key of the category is read; the category's other columns stay unset.
                _Category = new Category();
                // GetInt32 needs an integer column here; a Category already held in _Category is
                // replaced by this new one, not updated.
                _Category.CategoryID = reader.GetInt32(3);
            }

            if (!reader.IsDBNull(4))
            {
                _QuantityPerUnit = reader.GetString(4);
            }

            if (!reader.IsDBNull(5))
            {
                _UnitPrice = reader.GetDecimal(5);
            }
            // Called once all fields are set; here it does nothing.
            ReloadQueries(false);
        }


        // Uses the same positions and null handling as the reader overload. The casts unbox, so
        // the column's .NET type must match exactly: a bigint column arrives as long, and the
        // (int) cast then throws InvalidCastException.
        public override void SetPropertyValues(DataRow row)
        {

            if (!row.IsNull(0))
            {
                _ProductID = (int)row[0];
            }

            if (!row.IsNull(1))
            {
                _ProductName = (string)row[1];
            }

            if (!row.IsNull(2))
            {
                _SupplierID = (int)row[2];
            }

            if (!row.IsNull(3))
            {
                // Each row gets its own Category, so two products with the same CategoryID hold
                // distinct objects.
                _Category = new Category();
                _Category.CategoryID = (int)row[3];
            }

            if (!row.IsNull(4))
            {
                _QuantityPerUnit = (string)row[4];
            }

            if (!row.IsNull(5))
            {
                _UnitPrice = (decimal)row[5];
            }
            ReloadQueries(false);
        }

        #endregion
    }
}
