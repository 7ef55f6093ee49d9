-- Design database version 192 to 193: designs take their parts from the system parts library and
-- refer to them by element GUID. DesignMigrator runs that conversion
-- (DataConversion.ConvertSwitcherProDesignElementXRefToUseGUIDs) on the version 192 database just
-- before this script; the script records the new version.
insert into DatabaseVersion (ID) values (193)
