-- The tables that the four approaches read and write, on PostgreSQL in place of SQL Server.
-- Names are unquoted, so the given SQL finds them whatever its case. Loading it again starts the
-- tables afresh with the seed rows.
drop table if exists Products, Customers, Categories;

create table Categories (
    CategoryID serial primary key,
    CategoryName varchar(15),
    Description text,
    Picture bytea
);

create table Customers (
    CustomerID char(5) primary key,
    CompanyName varchar(40),
    ContactName varchar(30),
    ContactTitle varchar(30),
    Address varchar(60),
    City varchar(15),
    Region varchar(15),
    PostalCode varchar(10),
    Country varchar(15),
    Phone varchar(24),
    Fax varchar(24)
);

create table Products (
    ProductID serial primary key,
    ProductName varchar(40),
    SupplierID int,
    CategoryID int references Categories (CategoryID),
    QuantityPerUnit varchar(20),
    UnitPrice numeric(19, 4)
);

-- Lets the given "select SCOPE_IDENTITY()" return the key that the insert before it generated.
create or replace function scope_identity() returns bigint as 'select lastval()' language sql;

insert into Categories (CategoryName, Description) values
    ('Beverages', 'Soft drinks, coffees, teas, beers, and ales'),
    ('Condiments', 'Sweet and savory sauces, relishes, spreads, and seasonings'),
    ('Seafood', 'Seaweed and fish');

insert into Customers (CustomerID, CompanyName, ContactName, ContactTitle, Address, City, PostalCode, Country, Phone) values
    ('ALFKI', 'Alfreds Futterkiste', 'Maria Anders', 'Sales Representative', 'Obere Str. 57', 'Berlin', '12209', 'Germany', '030-0074321'),
    ('BONAP', 'Bon app''', 'Laurence Lebihan', 'Owner', '12, rue des Bouchers', 'Marseille', '13008', 'France', '91.24.45.40');

insert into Products (ProductName, SupplierID, CategoryID, QuantityPerUnit, UnitPrice) values
    ('Chai', 1, 1, '10 boxes x 20 bags', 18),
    ('Aniseed Syrup', 1, 2, '12 - 550 ml bottles', 10),
    ('Ikura', 4, 3, '12 - 200 ml jars', 31);
