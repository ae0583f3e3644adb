/*
 * Typed EntityArrayList holding Category entities, created empty through the base constructor.
 */
using System;
using NBear.Common;
using System.Xml.Serialization;
using NBear.Common.Design;

namespace Entities
{
    [Serializable]
    public class CategoryArrayList : EntityArrayList<Category>
    {
        public CategoryArrayList() : base() { }
    }
}
