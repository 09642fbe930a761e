CREATE TABLE users (Id INTEGER PRIMARY KEY AUTOINCREMENT, name nvarchar, city nvarchar, country nvarchar, email nvarchar, password nvarchar);
CREATE TABLE places (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name nvarchar, city nvarchar, country nvarchar, lat real, lng real, type nvarchar, phone nvarchar, website nvarchar);
CREATE TABLE Events (Id INTEGER PRIMARY KEY AUTOINCREMENT, name nvarchar, category nvarchar, date datetime, city nvarchar, country nvarchar, phone nvarchar);
