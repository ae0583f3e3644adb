// Stand-in for the part of iBATIS.NET's DataMapper that this program calls (no package registry
// serves it): reads a SqlMap.config and the sql map files that it names into a SqlMapper.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml.Linq;

namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        // resource is a path relative to the program's folder. The config's dataSource names the
        // connection-string setting, and each sqlMap's resource is relative to the program's folder too.
        public SqlMapper Configure(string resource)
        {
            XElement config = XElement.Load(Path.Combine(AppContext.BaseDirectory, resource));
            XNamespace ns = config.Name.Namespace;
            string dataSource = (string)config.Element(ns + "database").Element(ns + "dataSource").Attribute("name");
            Dictionary<string, XElement> statements = new Dictionary<string, XElement>();
            foreach (XElement sqlMap in config.Element(ns + "sqlMaps").Elements(ns + "sqlMap"))
            {
                XElement map = XElement.Load(Path.Combine(AppContext.BaseDirectory, (string)sqlMap.Attribute("resource")));
                foreach (XElement statement in map.Element(map.Name.Namespace + "statements").Elements())
                {
                    statements.Add((string)statement.Attribute("id"), statement);
                }
            }
            return new SqlMapper(ConfigurationManager.ConnectionStrings[dataSource].ConnectionString, statements);
        }
    }
}
