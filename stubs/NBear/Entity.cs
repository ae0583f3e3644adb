// Stand-in for the part of the NBear ORM that this program calls (no package registry serves
// NBear): the base classes of the entities and of their array lists, and the attribute that
// carries each entity's XML configuration.
using System;
using System.Collections.Generic;
using System.Data;

namespace NBear.Common
{
    [Serializable]
    public abstract class Entity
    {
        // True once the entity has been read from its table or saved to it.
        protected internal bool isAttached;

        // The properties set since the entity was last read or saved, in the order they were set.
        internal readonly List<string> changedProperties = new List<string>();

        public abstract EntityConfiguration GetEntityConfiguration();

        public abstract void ReloadQueries(bool includeLazyLoadQueries);

        // The values in the order of the configuration's Properties.
        public abstract object[] GetPropertyValues();

        public abstract void SetPropertyValues(IDataReader reader);

        public abstract void SetPropertyValues(DataRow row);

        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            if (!changedProperties.Contains(propertyName))
            {
                changedProperties.Add(propertyName);
            }
        }
    }

    [Serializable]
    public class EntityArrayList<T> : List<T> where T : Entity
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class EmbeddedEntityConfigurationAttribute : Attribute
    {
        private readonly string content;

        public EmbeddedEntityConfigurationAttribute(string content)
        {
            this.content = content;
        }

        public string Content
        {
            get { return content; }
        }
    }
}
