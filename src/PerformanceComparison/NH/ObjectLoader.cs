using System;
using System.Collections.Generic;
using NHibernate.Criterion;
using NHibernate;

using System.Collections;

namespace PerformanceComparison.NH
{
    /// <summary>
    /// Provides access to entity data in the DB, via queries
    /// based on a passed in Criterion object
    /// </summary>
    public class ObjectLoader
    {
        /// <summary>
        /// The constructor is private, so only the static Find overloads are used.
        /// </summary>
        private ObjectLoader() { }

        /// <summary>
        /// Creates a Hibernate Criteria using the passed
        /// in Criterion objects, which can be null
        /// Executes the Criteria and returns the resulting list.
        /// The list may have 0, 1, or n elements. 
        /// </summary>
        /// <param name="crit"></param>
        /// <returns></returns>
        public static IList Find(ICriterion crit, Type type)
        {
            // With a null crit and no pager, this returns every row of the mapped type.
            return Find(crit, type, null);
        }


        /// <summary>
        /// Overloaded version that takes a PagerInfo
        /// </summary>
        /// <param name="crit"></param>
        /// <param name="pi"></param>
        /// <returns></returns>
        public static IList Find(ICriterion crit, Type type, PagerInfo pi)
        {
            // A fresh session is opened per call and closed in finally, even when the query
            // throws. Lazy associations on the results cannot load after this returns.
            ISession sesh = Sessions.GetSession();
            try
            {
                // create the NHibernate criteria obect
                ICriteria criteria = sesh.CreateCriteria(type);
                // add the passed in criteria, if it is not null
                if (crit != null)
                {
                    criteria.Add(crit);
                }

                // Execute the Hibernate criteria, and return the IList
                if (pi != null)
                {
                    // FirstResult is zero-based: FirstResult 20 with MaxResults 10 returns rows 21
                    // to 30.
                    criteria.SetFirstResult(pi.FirstResult);
                    criteria.SetMaxResults(pi.MaxResults);
                }
                return criteria.List();
            }
            finally
            {
                sesh.Close();
            }
        }


        /// <summary>
        /// Overload version that takes a hql string instead of Criterion 
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static IList Find(string query, ICollection paramInfos)
        {
            return Find(query, paramInfos, null);
        }


        /// <summary>
        /// Overloaded version of the method that takes a raw string query
        /// </summary>
        /// <param name="query"></param>
        /// <param name="pi"></param>
        /// <returns></returns>
        public static IList Find(string query, ICollection paramInfos, PagerInfo pi)
        {
            ISession sesh = Sessions.GetSession();
            try
            {
                IQuery q = sesh.CreateQuery(query);

                // set paramenters
                if (paramInfos != null)
                {
                    // Every element must be a ParamInfo, or the cast in foreach throws.
                    foreach (ParamInfo param in paramInfos)
                    {
                        // Any ICollection, including arrays such as byte[], is bound as a list,
                        // e.g. for an in (:ids) clause. Strings are bound singly.
                        if (param.Value is ICollection)
                        {
                            q.SetParameterList(param.Name, (ICollection)param.Value, param.Type);
                        }
                        else
                        {
                            q.SetParameter(param.Name, param.Value, param.Type);
                        }
                    }
                }

                // determine if paging is needed.
                if (pi != null)
                {
                    q.SetFirstResult(pi.FirstResult);
                    q.SetMaxResults(pi.MaxResults);
                }

                return q.List();
            }
            finally
            {
                sesh.Close();
            }
        }
    }
}
