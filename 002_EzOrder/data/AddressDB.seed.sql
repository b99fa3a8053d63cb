-- Seed rows for a new address database: streets in the example restaurant's zip code.
INSERT INTO Street (Street, ZipCode) VALUES ('Main Street', '12345');
INSERT INTO Street (Street, ZipCode) VALUES ('Oak Avenue', '12345');
INSERT INTO Street (Street, ZipCode) VALUES ('Park Road', '12345');
