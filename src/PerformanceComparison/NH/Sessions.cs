using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;

namespace PerformanceComparison.NH
{
    /// <summary>
    /// Opens NHibernate sessions from the one session factory, built on first use from the
    /// mappings embedded in this assembly and the program's connection-string setting.
    /// </summary>
    public static class Sessions
    {
        private static readonly ISessionFactory sessionFactory = new Configuration()
            .SetProperty(Environment.ConnectionDriver, typeof(NpgsqlDriver).AssemblyQualifiedName)
            .SetProperty(Environment.Dialect, typeof(PostgreSQL83Dialect).AssemblyQualifiedName)
            .SetProperty(Environment.ConnectionStringName, "PerformanceComparison")
            .AddAssembly(typeof(Sessions).Assembly)
            .BuildSessionFactory();

        public static ISession GetSession()
        {
            return sessionFactory.OpenSession();
        }
    }
}
