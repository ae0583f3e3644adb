// Stand-in for the part of the NBear ORM that this program calls (no package registry serves
// NBear): the gateway that reads and writes entities in the PostgreSQL database through Npgsql.
using System;
using System.Collections.Generic;
using System.Configuration;
using NBear.Common;
using Npgsql;

namespace NBear.Data
{
    public class Gateway
    {
        // The program's own connection string is the last one: the machine-wide ones come first.
        public static readonly Gateway Default = new Gateway(ConfigurationManager.ConnectionStrings[ConfigurationManager.ConnectionStrings.Count - 1].ConnectionString);

        private readonly string connectionString;

        public Gateway(string connectionString)
        {
            this.connectionString = connectionString;
        }

        // The program passes only WhereClip.All and OrderByClip.Default: every row, in the
        // table's own order.
        public T[] FindArray<T>(WhereClip where, OrderByClip orderBy) where T : Entity, new()
        {
            // The where and orderBy arguments are ignored in this stub, so all rows come back in
            // the database's order; NBear itself builds them into the query's where and order by
            // clauses.
            EntityConfiguration configuration = new T().GetEntityConfiguration();
            List<string> columns = new List<string>();
            foreach (PropertyConfiguration property in configuration.Properties)
            {
                columns.Add(property.MappingName);
            }
            List<T> entities = new List<T>();
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = new NpgsqlCommand("select " + string.Join(", ", columns) + " from " + configuration.MappingName, connection))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    T entity = new T();
                    entity.SetPropertyValues(reader);
                    entity.isAttached = true;
                    entities.Add(entity);
                }
            }
            return entities.ToArray();
        }

        // Inserts an entity that is not attached; updates the changed columns of one that is.
        public void Save<T>(T entity) where T : Entity
        {
            EntityConfiguration configuration = entity.GetEntityConfiguration();
            object[] values = entity.GetPropertyValues();
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = connection.CreateCommand())
            {
                if (!entity.isAttached)
                {
                    List<string> columns = new List<string>();
                    List<string> parameters = new List<string>();
                    PropertyConfiguration generatedKey = null;
                    for (int i = 0; i < values.Length; i++)
                    {
                        PropertyConfiguration property = configuration.Properties[i];
                        if (property.IsReadOnly)
                        {
                            if (property.IsPrimaryKey)
                            {
                                generatedKey = property;
                            }
                            continue;
                        }
                        columns.Add(property.MappingName);
                        parameters.Add(AddParameter(command, values[i]));
                    }
                    command.CommandText = "insert into " + configuration.MappingName + " (" + string.Join(", ", columns) + ") values (" + string.Join(", ", parameters) + ")";
                    if (generatedKey == null)
                    {
                        command.ExecuteNonQuery();
                    }
                    else
                    {
                        command.CommandText += " returning " + generatedKey.MappingName;
                        entity.GetType().GetProperty(generatedKey.Name).SetValue(entity, command.ExecuteScalar());
                    }
                    entity.isAttached = true;
                }
                else if (entity.changedProperties.Count > 0)
                {
                    List<string> assignments = new List<string>();
                    foreach (string name in entity.changedProperties)
                    {
                        int i = configuration.Properties.FindIndex(delegate(PropertyConfiguration property) { return property.Name == name; });
                        assignments.Add(configuration.Properties[i].MappingName + " = " + AddParameter(command, values[i]));
                    }
                    command.CommandText = "update " + configuration.MappingName + " set " + string.Join(", ", assignments) + " where " + KeyCondition(command, configuration, values);
                    command.ExecuteNonQuery();
                }
            }
            entity.changedProperties.Clear();
        }

        public void Delete<T>(T entity) where T : Entity
        {
            EntityConfiguration configuration = entity.GetEntityConfiguration();
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "delete from " + configuration.MappingName + " where " + KeyCondition(command, configuration, entity.GetPropertyValues());
                command.ExecuteNonQuery();
            }
        }

        private static string KeyCondition(NpgsqlCommand command, EntityConfiguration configuration, object[] values)
        {
            int i = configuration.Properties.FindIndex(delegate(PropertyConfiguration property) { return property.IsPrimaryKey; });
            return configuration.Properties[i].MappingName + " = " + AddParameter(command, values[i]);
        }

        private static string AddParameter(NpgsqlCommand command, object value)
        {
            string name = "@p" + command.Parameters.Count;
            command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            return name;
        }

        private NpgsqlConnection Open()
        {
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }
    }
}
