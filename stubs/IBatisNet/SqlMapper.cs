// Stand-in for the part of iBATIS.NET's DataMapper that this program calls (no package registry
// serves it): runs the mapped statements by id against PostgreSQL through Npgsql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Npgsql;

namespace IBatisNet.DataMapper
{
    public class SqlMapper
    {
        /// <summary>
        /// Only #Path# placeholders are replaced; the $Path$ text substitution that iBATIS.NET
        /// supports is not handled in this stub and stays in the SQL as written.
        /// </summary>
        private static readonly Regex placeholder = new Regex(@"#([\w.]+)#");

        private readonly string connectionString;
        private readonly Dictionary<string, XElement> statements;

        internal SqlMapper(string connectionString, Dictionary<string, XElement> statements)
        {
            this.connectionString = connectionString;
            this.statements = statements;
        }

        // Each row becomes a new instance of the statement's resultClass, its columns set onto the
        // properties of the same name, whatever their case; a dotted column name sets a property
        // of a property.
        public IList QueryForList(string statementId, object parameterObject)
        {
            XElement statement = statements[statementId];
            // Only the resultClass attribute is read; a statement that maps through a resultMap,
            // which iBATIS.NET supports, fails here because that attribute is not read.
            Type resultClass = Type.GetType((string)statement.Attribute("resultClass"), true);
            ArrayList results = new ArrayList();
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = CreateCommand(connection, statement, parameterObject))
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    object result = Activator.CreateInstance(resultClass);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (!reader.IsDBNull(i))
                        {
                            SetPath(result, reader.GetName(i), reader.GetValue(i));
                        }
                    }
                    results.Add(result);
                }
            }
            return results;
        }

        // Returns the key that the statement's selectKey reads after the insert, on the same
        // connection, and sets it onto the selectKey's property; null without a selectKey.
        public object Insert(string statementId, object parameterObject)
        {
            XElement statement = statements[statementId];
            using (NpgsqlConnection connection = Open())
            {
                using (NpgsqlCommand command = CreateCommand(connection, statement, parameterObject))
                {
                    command.ExecuteNonQuery();
                }
                XElement selectKey = statement.Element(statement.Name.Namespace + "selectKey");
                if (selectKey == null)
                {
                    return null;
                }
                using (NpgsqlCommand command = CreateCommand(connection, selectKey, parameterObject))
                {
                    object key = command.ExecuteScalar();
                    SetPath(parameterObject, (string)selectKey.Attribute("property"), key);
                    return key;
                }
            }
        }

        public int Update(string statementId, object parameterObject)
        {
            return Execute(statementId, parameterObject);
        }

        public int Delete(string statementId, object parameterObject)
        {
            return Execute(statementId, parameterObject);
        }

        private int Execute(string statementId, object parameterObject)
        {
            using (NpgsqlConnection connection = Open())
            using (NpgsqlCommand command = CreateCommand(connection, statements[statementId], parameterObject))
            {
                return command.ExecuteNonQuery();
            }
        }

        // The statement's own text, without its selectKey; each #Path# becomes a parameter with
        // that property path's value on the parameter object.
        private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, XElement statement, object parameterObject)
        {
            StringBuilder text = new StringBuilder();
            // Only text nodes directly under the statement are kept, so dynamic SQL elements such
            // as isNotNull are dropped in this stub, whereas iBATIS.NET evaluates them into the
            // SQL.
            foreach (XNode node in statement.Nodes())
            {
                if (node is XText)
                {
                    text.Append(((XText)node).Value);
                }
            }
            NpgsqlCommand command = new NpgsqlCommand(null, connection);
            command.CommandText = placeholder.Replace(text.ToString(), delegate(Match match)
            {
                string name = "@p" + command.Parameters.Count;
                command.Parameters.AddWithValue(name, GetPath(parameterObject, match.Groups[1].Value) ?? DBNull.Value);
                return name;
            });
            return command;
        }

        private static object GetPath(object target, string path)
        {
            foreach (string name in path.Split('.'))
            {
                if (target == null)
                {
                    return null;
                }
                target = FindProperty(target, name).GetValue(target);
            }
            return target;
        }

        // Creates the objects on the way that are still null.
        private static void SetPath(object target, string path, object value)
        {
            string[] names = path.Split('.');
            for (int i = 0; i < names.Length - 1; i++)
            {
                PropertyInfo step = FindProperty(target, names[i]);
                object next = step.GetValue(target);
                if (next == null)
                {
                    next = Activator.CreateInstance(step.PropertyType);
                    step.SetValue(target, next);
                }
                target = next;
            }
            PropertyInfo property = FindProperty(target, names[names.Length - 1]);
            property.SetValue(target, Convert.ChangeType(value, property.PropertyType));
        }

        private static PropertyInfo FindProperty(object target, string name)
        {
            return target.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        private NpgsqlConnection Open()
        {
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }
    }
}
