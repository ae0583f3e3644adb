/*
 * Maps rows of the Categories table to Category objects for the NBear entity layer. The embedded
 * XML configuration names the table and its four columns, with CategoryID as a read-only int
 * primary key. Each property setter reports the change through OnPropertyChanged and then stores
 * the value. GetPropertyValues and both SetPropertyValues overloads move the four fields to and
 * from a positional array, a data reader or a data row, all in one fixed column order. Equality
 * compares attached instances by CategoryID, and the nested __Columns class with the static _ and
 * __Alias members supplies PropertyItem column references for queries, optionally tagged with a
 * table alias.
 */
using System;
using System.Text;

using System.Data;

using NBear.Common;
using System.Xml.Serialization;
using NBear.Common.Design;

namespace Entities
{
    [Serializable]
    [EmbeddedEntityConfiguration(@"<?xml version=""1.0"" encoding=""utf-16""?>
<EntityConfiguration xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" name=""Entities.Category"" isReadOnly=""false"" isAutoPreLoad=""false"" isBatchUpdate=""false"" isRelation=""false"" mappingName=""Categories"" batchSize=""10"">
  <Properties>
    <Property name=""CategoryID"" type=""System.Int32"" isInherited=""false"" isReadOnly=""true"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CategoryID"" mappingColumnType=""System.Int32"" sqlType=""int"" isPrimaryKey=""true"" isNotNull=""true"" />
    <Property name=""CategoryName"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""CategoryName"" mappingColumnType=""System.String"" sqlType=""nvarchar(15)"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Description"" type=""System.String"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Description"" mappingColumnType=""System.String"" sqlType=""ntext"" isPrimaryKey=""false"" isNotNull=""false"" />
    <Property name=""Picture"" type=""System.Byte[]"" isInherited=""false"" isReadOnly=""false"" isCompoundUnit=""false"" isContained=""false"" isQuery=""false"" isFriendKey=""false"" isLazyLoad=""false"" isRelationKey=""false"" isIndexProperty=""false"" isIndexPropertyDesc=""false"" isSerializationIgnore=""false"" mappingName=""Picture"" mappingColumnType=""System.Byte[]"" sqlType=""image"" isPrimaryKey=""false"" isNotNull=""false"" />
  </Properties>
</EntityConfiguration>")]
    public class Category : Entity
    {
        // Handles nulls before calling Equals: two null references are equal, a null left with a
        // non-null right is not, and every other case defers to left.Equals, which returns false
        // for a null right.
        public static bool operator ==(Category left, Category right)
        {
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
                return false;
            }
            return left.Equals(right);
        }

        // Negates each outcome of ==, so two nulls give false and a null left with a set right
        // gives true.
        public static bool operator !=(Category left, Category right)
        {
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return false;
                }
                return true;
            }
            return !left.Equals(right);
        }

        // Static cache shared by all Category instances, filled on the first
        // GetEntityConfiguration call.
        protected static EntityConfiguration _CategoryEntityConfiguration;
        #region internal fields


        // The backing fields are protected, and the SetPropertyValues overloads write them
        // directly, so loading a row does not go through OnPropertyChanged.
        protected int _CategoryID;

        protected string _CategoryName;

        protected string _Description;

        protected byte[] _Picture;
        #endregion

        #region public properties

        public int CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                // Passes the property name, the value still held in the field and the incoming
                // value, then stores the incoming value; the other three setters follow the same
                // order.
                OnPropertyChanged("CategoryID", _CategoryID, value);
                _CategoryID = value;
            }
        }


        public string CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                OnPropertyChanged("CategoryName", _CategoryName, value);
                _CategoryName = value;
            }
        }


        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnPropertyChanged("Description", _Description, value);
                _Description = value;
            }
        }


        // The getter returns the stored array itself, so a caller that changes its bytes does so
        // without any OnPropertyChanged call.
        public byte[] Picture
        {
            get
            {
                return _Picture;
            }
            set
            {
                OnPropertyChanged("Picture", _Picture, value);
                _Picture = value;
            }
        }

        #endregion

        #region Construct	/ Destroy

        public Category()
        {
        }

        #endregion

        #region public methods

        // Looks up the configuration by the name "Entities.Category" only while the static cache
        // is null; later calls on any instance return the cached object.
        public override EntityConfiguration GetEntityConfiguration()
        {
            if (_CategoryEntityConfiguration == null)
            {
                _CategoryEntityConfiguration = MetaDataManager.GetEntityConfiguration("Entities.Category");
            }
            return _CategoryEntityConfiguration;
        }


        /// <summary>
        /// Just reload all query properties which have zero cost.
        /// </summary>
        public override void ReloadQueries(bool includeLazyLoadQueries)
        {

        }


        // Returns a new four-element array in the configuration's property order: index 0
        // CategoryID, 1 CategoryName, 2 Description, 3 Picture. Unassigned reference fields come
        // out as null, and CategoryID comes out as 0.
        public override object[] GetPropertyValues()
        {
            object[] obj_list=new object[4];

            obj_list[0] = _CategoryID;

            obj_list[1] = _CategoryName;

            obj_list[2] = _Description;

            obj_list[3] = _Picture;

		    return obj_list;
        }

        // Reads columns by position, so the reader's first four columns must be CategoryID,
        // CategoryName, Description and Picture in that order. A DBNull column leaves the matching
        // field at its current value rather than clearing it.
        public override void SetPropertyValues(IDataReader reader)
        {

            if (!reader.IsDBNull(0))
            {
                _CategoryID = reader.GetInt32(0);
            }

            if (!reader.IsDBNull(1))
            {
                _CategoryName = reader.GetString(1);
            }

            if (!reader.IsDBNull(2))
            {
                _Description = reader.GetString(2);
            }

            if (!reader.IsDBNull(3))
            {
                // Picture is read with GetValue and cast, so the column value must be a byte
                // array, as the configured image type supplies.
                _Picture = (byte[])reader.GetValue(3);
            }
            // ReloadQueries has an empty body in this class, so this call changes nothing here.
            ReloadQueries(false);
        }


        // Uses the same positional mapping and DBNull handling as the reader overload, taking
        // values from a DataRow. The direct casts throw if a column holds another type, such as a
        // long in position 0.
        public override void SetPropertyValues(DataRow row)
        {

            if (!row.IsNull(0))
            {
                _CategoryID = (int)row[0];
            }

            if (!row.IsNull(1))
            {
                _CategoryName = (string)row[1];
            }

            if (!row.IsNull(2))
            {
                _Description = (string)row[2];
            }

            if (!row.IsNull(3))
            {
                _Picture = (byte[])row[3];
            }
            ReloadQueries(false);
        }

        #endregion

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        // A null or non-Category argument gives false, and the same reference gives true. Two
        // distinct instances are equal only when both have isAttached set and share a CategoryID,
        // so two attached objects holding CategoryID 5 are equal, while two unattached ones are
        // not.
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (typeof(Category).IsAssignableFrom(obj.GetType()))
            {
                if ((object)this == obj)
                {
                    return true;
                }
                return (isAttached && ((Category)obj).isAttached && CategoryID == ((Category)obj).CategoryID);
            }
            return false;
        }


		#region No Support Syntax
		
		// Returns a fresh __Columns bound to the given alias, so each property read from it yields
		// an item tagged with that alias.
		public static __Columns @__Alias(string aliasName)
        {
		    return new __Columns(aliasName);
		}

		// Exposes one PropertyItem per mapped column. With no alias it returns the items created
		// once per __Columns instance; otherwise each property read builds a new aliased item.
		public class __Columns
        {
            protected string aliasName;

            public __Columns()
            {
            }

            public __Columns(string aliasName)
            {
                this.aliasName = aliasName;
            }

            protected PropertyItem _CategoryID = new PropertyItem("CategoryID", "Entities.Category");
				
			public PropertyItem CategoryID
			{
                get
                {
                    // For example, Category._.CategoryID returns the same stored item on every
                    // read. Category.__Alias("c").CategoryID instead builds a new item that keeps
                    // the stored item's entity and property configuration and adds the alias "c".
                    if (aliasName == null) return _CategoryID;
                    return new PropertyItem("CategoryID", _CategoryID.EntityConfiguration, _CategoryID.PropertyConfiguration, aliasName);
                }

			}
            protected PropertyItem _CategoryName = new PropertyItem("CategoryName", "Entities.Category");
				
			public PropertyItem CategoryName
			{
                get
                {
                    if (aliasName == null) return _CategoryName;
                    return new PropertyItem("CategoryName", _CategoryName.EntityConfiguration, _CategoryName.PropertyConfiguration, aliasName);
                }

			}
            protected PropertyItem _Description = new PropertyItem("Description", "Entities.Category");
				
			public PropertyItem Description
			{
                get
                {
                    if (aliasName == null) return _Description;
                    return new PropertyItem("Description", _Description.EntityConfiguration, _Description.PropertyConfiguration, aliasName);
                }

			}
            protected PropertyItem _Picture = new PropertyItem("Picture", "Entities.Category");
				
			public PropertyItem Picture
			{
                get
                {
                    if (aliasName == null) return _Picture;
                    return new PropertyItem("Picture", _Picture.EntityConfiguration, _Picture.PropertyConfiguration, aliasName);
                }

			}
		}

		// Shared instance with a null alias, reached as Category._ when a query needs no alias.
		public static __Columns @_ = new __Columns();

		#endregion


    }
}
