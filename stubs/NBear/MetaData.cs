// Stand-in for the part of the NBear ORM that this program calls (no package registry serves
// NBear): an entity's configuration, read from the XML that its EmbeddedEntityConfiguration
// attribute carries, and the query items that the entities name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;
using NBear.Common.Design;

namespace NBear.Common
{
    public class EntityConfiguration
    {
        // The table.
        public string MappingName { get; internal set; }

        // In the order of the XML, which is the order of GetPropertyValues and SetPropertyValues.
        public List<PropertyConfiguration> Properties { get; internal set; }
    }

    public class PropertyConfiguration
    {
        public string Name { get; internal set; }

        // The column.
        public string MappingName { get; internal set; }

        public bool IsPrimaryKey { get; internal set; }

        public bool IsReadOnly { get; internal set; }
    }

    public static class MetaDataManager
    {
        private static readonly ConcurrentDictionary<string, EntityConfiguration> configurations = new ConcurrentDictionary<string, EntityConfiguration>();

        // entityName is the full name of the entity class, as in its configuration's name.
        public static EntityConfiguration GetEntityConfiguration(string entityName)
        {
            return configurations.GetOrAdd(entityName, EntityConfigurationReader.Read);
        }
    }

    // A property of an entity, as a query names it. Nothing in this program reads its name or
    // alias, so only the configurations are kept.
    public class PropertyItem
    {
        private readonly EntityConfiguration entityConfiguration;
        private readonly PropertyConfiguration propertyConfiguration;

        public PropertyItem(string propertyName, string entityName)
        {
            entityConfiguration = MetaDataManager.GetEntityConfiguration(entityName);
            propertyConfiguration = entityConfiguration.Properties.Find(delegate(PropertyConfiguration property) { return property.Name == propertyName; });
        }

        public PropertyItem(string propertyName, EntityConfiguration entityConfiguration, PropertyConfiguration propertyConfiguration, string aliasName)
        {
            this.entityConfiguration = entityConfiguration;
            this.propertyConfiguration = propertyConfiguration;
        }

        public EntityConfiguration EntityConfiguration
        {
            get { return entityConfiguration; }
        }

        public PropertyConfiguration PropertyConfiguration
        {
            get { return propertyConfiguration; }
        }
    }

    // Only All is used: no condition, every row.
    public class WhereClip
    {
        public static readonly WhereClip All = new WhereClip();
    }

    // Only Default is used: the rows in the order the table gives them.
    public class OrderByClip
    {
        public static readonly OrderByClip Default = new OrderByClip();
    }
}

namespace NBear.Common.Design
{
    internal static class EntityConfigurationReader
    {
        internal static EntityConfiguration Read(string entityName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(entityName);
                if (type == null)
                {
                    continue;
                }
                EmbeddedEntityConfigurationAttribute attribute = (EmbeddedEntityConfigurationAttribute)Attribute.GetCustomAttribute(type, typeof(EmbeddedEntityConfigurationAttribute));
                XElement root = XDocument.Parse(attribute.Content).Root;
                EntityConfiguration configuration = new EntityConfiguration();
                configuration.MappingName = (string)root.Attribute("mappingName");
                configuration.Properties = new List<PropertyConfiguration>();
                foreach (XElement property in root.Element("Properties").Elements("Property"))
                {
                    PropertyConfiguration propertyConfiguration = new PropertyConfiguration();
                    propertyConfiguration.Name = (string)property.Attribute("name");
                    propertyConfiguration.MappingName = (string)property.Attribute("mappingName");
                    propertyConfiguration.IsPrimaryKey = (bool)property.Attribute("isPrimaryKey");
                    propertyConfiguration.IsReadOnly = (bool)property.Attribute("isReadOnly");
                    configuration.Properties.Add(propertyConfiguration);
                }
                return configuration;
            }
            throw new ArgumentException("No loaded entity class is named " + entityName + ".", "entityName");
        }
    }
}
