using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace PerformanceComparison.IBatis
{
    /// <summary>
    /// Holds the program's one iBATIS mapper, configured from IBatis/SqlMap.config on first use.
    /// </summary>
    public class IbatisHelper
    {
        private static SqlMapper mapper;

        private IbatisHelper() { }

        public static SqlMapper Instance()
        {
            if (mapper == null)
            {
                mapper = new DomSqlMapBuilder().Configure("IBatis/SqlMap.config");
            }
            return mapper;
        }
    }
}
