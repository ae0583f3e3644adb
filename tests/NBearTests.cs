/*
 * Exercises NBear's Gateway against the shared database: the read and write cycles, saving one
 * entity twice, loading a product back with its category, and the equality operators of Category
 * and Customer. In the cases these asserts cover, two separately loaded instances with the same
 * key are equal. Instances that were never loaded are not equal, even when they are given a loaded
 * key.
 */
using System;
using Entities;
using NBear.Common;
using NBear.Data;
using PerformanceComparison.Test;
using Xunit;

namespace Tests
{
    public class NBearTests
    {
        [Fact]
        public void ReadTestReadsTheThreeTables()
        {
            Assert.True(new NBearReadTest().Execute(2) >= 0);
        }

        [Fact]
        public void WriteTestWritesAndRemovesItsRows()
        {
            Database.AssertWriteCycle(new NBearWriteTest());
        }

        [Fact]
        public void SecondSaveUpdatesTheRowAndAProductKeepsItsCategory()
        {
            Category category = new Category();
            category.CategoryName = "first";
            // The later queries by CategoryID rely on this first Save filling in the new key.
            Gateway.Default.Save(category);
            // The count is taken after the insert, so the second Save must not add a row.
            object rows = Database.Scalar("select count(*) from Categories");

            category.CategoryName = "second";
            // Saving the same object again must update its row rather than insert another.
            Gateway.Default.Save(category);

            Assert.Equal(rows, Database.Scalar("select count(*) from Categories"));
            Assert.Equal("second", Database.Scalar("select CategoryName from Categories where CategoryID = " + category.CategoryID));

            Product product = new Product();
            product.Category = category;
            Gateway.Default.Save(product);
            // FindArray with no condition loads every product. Array.Find then picks the one just
            // saved by its key, so other rows don't affect the check.
            Product found = Array.Find(Gateway.Default.FindArray<Product>(WhereClip.All, OrderByClip.Default), delegate(Product p) { return p.ProductID == product.ProductID; });
            // Cleanup runs before the asserts, so a mismatch below still removes both test rows.
            // The product goes first because it holds the category.
            Gateway.Default.Delete(product);
            Gateway.Default.Delete(category);

            Assert.Equal(category.CategoryID, found.Category.CategoryID);
            // count(*) comes back as a long, so it is compared with 0L rather than 0.
            Assert.Equal(0L, Database.Scalar("select count(*) from Categories where CategoryID = " + category.CategoryID));
        }

        [Fact]
        public void CategoriesAreEqualWhenBothAreAttachedWithTheSameKey()
        {
            Category[] first = Gateway.Default.FindArray<Category>(WhereClip.All, OrderByClip.Default);
            Category[] second = Gateway.Default.FindArray<Category>(WhereClip.All, OrderByClip.Default);
            Category unsaved = new Category();
            unsaved.CategoryID = first[0].CategoryID;
            Category otherUnsaved = new Category();
            otherUnsaved.CategoryID = first[0].CategoryID;
            Category nothing = null;

            // Two separate loads give distinct objects, so == has to compare them by key rather
            // than by reference. Comparing with second[1] assumes the table holds at least two
            // rows.
            Assert.True(first[0] == second[0]);
            Assert.True(first[0] != second[1]);
            // Two unsaved objects are unequal even though they share a key.
            Assert.True(unsaved != otherUnsaved);
            Assert.False(unsaved == first[0]);
            // Null on either side of == or != must give a result without throwing, and only null
            // equals null.
            Assert.True(nothing == null);
            Assert.True(nothing != first[0]);
            Assert.False(first[0] == nothing);
        }

        [Fact]
        public void CustomersAreEqualWhenBothAreAttachedWithTheSameKey()
        {
            Customer[] first = Gateway.Default.FindArray<Customer>(WhereClip.All, OrderByClip.Default);
            Customer[] second = Gateway.Default.FindArray<Customer>(WhereClip.All, OrderByClip.Default);
            Customer unsaved = new Customer();
            unsaved.CustomerID = first[0].CustomerID;
            Customer otherUnsaved = new Customer();
            otherUnsaved.CustomerID = first[0].CustomerID;
            Customer nothing = null;

            Assert.True(first[0] == second[0]);
            Assert.True(first[0] != second[1]);
            Assert.True(unsaved != otherUnsaved);
            Assert.False(unsaved == first[0]);
            Assert.True(nothing == null);
            Assert.True(nothing != first[0]);
            Assert.False(first[0] == nothing);
        }
    }
}
