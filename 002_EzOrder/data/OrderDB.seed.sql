-- Seed rows for a new order database: one group, two categories, a few items, two ingredients
-- and a side item. Names are "foreign,English"; ShortName is the English button text.
INSERT INTO Groups (GroupName, Description, PictureURL) VALUES ('Main', 'Main menu', '');

INSERT INTO Categories (CategoryName, Description, PictureURL, GroupName, PositionID, LoadingLevel,
    LoadingTimeStart, LoadingTimeEnd, LoadingDay)
VALUES ('Entradas,Appetizers', 'Appetizers', '', 'Main', 1, 1, 0, 23, 1234567);
INSERT INTO Categories (CategoryName, Description, PictureURL, GroupName, PositionID, LoadingLevel,
    LoadingTimeStart, LoadingTimeEnd, LoadingDay)
VALUES ('Platos,Entrees', 'Entrees', '', 'Main', 2, 1, 0, 23, 1234567);

INSERT INTO Items (ItemName, ForeignName, CategoryID, Spicy, UnitPrice, Status, Description, ShortName,
    ImageFile, NonTaxable, OrderingNum, ItemFontColor, ItemBackgroundColor, ItemPrinterID, CombItemIDlist,
    ItemHasSideOrder, SideOrderItemsIDList, IngridentIDList, ItemCode)
VALUES ('Sopa,Soup of the Day', 'Sopa', 1, 0, 4.5, 1, 'Soup of the day', 'Soup',
    '', 0, 1, '', '', '', '', 0, '', '', '101');
INSERT INTO Items (ItemName, ForeignName, CategoryID, Spicy, UnitPrice, Status, Description, ShortName,
    ImageFile, NonTaxable, OrderingNum, ItemFontColor, ItemBackgroundColor, ItemPrinterID, CombItemIDlist,
    ItemHasSideOrder, SideOrderItemsIDList, IngridentIDList, ItemCode)
VALUES ('Rollo,Spring Roll', 'Rollo', 1, 0, 3.25, 1, 'Two spring rolls', 'Spring Roll',
    '', 0, 2, '', '', '', '', 0, '', '', '102');
INSERT INTO Items (ItemName, ForeignName, CategoryID, Spicy, UnitPrice, Status, Description, ShortName,
    ImageFile, NonTaxable, OrderingNum, ItemFontColor, ItemBackgroundColor, ItemPrinterID, CombItemIDlist,
    ItemHasSideOrder, SideOrderItemsIDList, IngridentIDList, ItemCode)
VALUES ('Pollo,Chicken with Rice', 'Pollo', 2, 1, 10.95, 1, 'Spicy chicken with rice', 'Chicken Rice',
    '', 0, 1, '', '', '', '', 0, '', '', '201');
INSERT INTO Items (ItemName, ForeignName, CategoryID, Spicy, UnitPrice, Status, Description, ShortName,
    ImageFile, NonTaxable, OrderingNum, ItemFontColor, ItemBackgroundColor, ItemPrinterID, CombItemIDlist,
    ItemHasSideOrder, SideOrderItemsIDList, IngridentIDList, ItemCode)
VALUES ('Fideos,Beef Noodles', 'Fideos', 2, 0, 11.5, 1, 'Beef with noodles', 'Beef Noodles',
    '', 0, 2, '', '', '', '', 0, '', '', '202');

INSERT INTO Ingrident (IngridentName, ForeignName, Section, Status, Description, Price, OrderingNum, BackColor)
VALUES ('Onion', 'Cebolla', '', 1, '', 0.5, 1, '');
INSERT INTO Ingrident (IngridentName, ForeignName, Section, Status, Description, Price, OrderingNum, BackColor)
VALUES ('Cheese', 'Queso', '', 1, '', 1, 2, '');

INSERT INTO SideItems (SideItemName, Price, Status, CategoryID, ItemID, Description, ForeignName, OrderingNum, BackColor)
VALUES ('Rice', 0, 1, NULL, NULL, '', 'Arroz', 1, '');
