-- Upgrade of a parts library from schema 1.0 to 1.1: package cost and ambient temperature range on packages and elements.
-- One statement per batch; batches are separated by GO lines.
alter table Packages add column Cost1K decimal(18,4)
GO
alter table Packages add column Cost1M decimal(18,4)
GO
alter table Packages add column TemperatureAmbMin smallint
GO
alter table Packages add column TemperatureAmbMax smallint
GO
alter table Elements add column ElementPackageCost1K decimal(18,4)
GO
alter table Elements add column ElementPackageCost1M decimal(18,4)
GO
alter table Elements add column ElementPackageTemperatureAmbMin smallint
GO
alter table Elements add column ElementPackageTemperatureAmbMax smallint
