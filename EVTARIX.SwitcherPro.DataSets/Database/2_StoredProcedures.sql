-- Stored procedures of the design database: the VistaDB stand-in runs the Body of the procedure a
-- command names (SQLite SQL over the command's @parameters; the last statement returning rows is the result).

insert into StoredProcedures (Name, Body) values ('InsertFolderReturnID',
'insert into Folders (ID, Name, ParentID, FolderTypeID, IsGlobal, UserId)
 values ((select ifnull(max(ID), 0) + 1 from Folders), @Name, @ParentID, @FolderTypeID, ifnull(@IsGlobal, 0), @UserId);
 select ID from Folders where rowid = last_insert_rowid();');

-- A folder goes with all its sub folders; the designs in them are marked for deletion.
insert into StoredProcedures (Name, Body) values ('DeleteFolder',
'with recursive Tree(ID) as (select @Original_ID union all select F.ID from Folders F inner join Tree T on F.ParentID = T.ID)
 update Designs set MarkedForDeletion = 1 where FolderID in (select ID from Tree);
 with recursive Tree(ID) as (select @Original_ID union all select F.ID from Folders F inner join Tree T on F.ParentID = T.ID)
 delete from Folders where ID in (select ID from Tree);');

insert into StoredProcedures (Name, Body) values ('InsertDesignReturnID',
'insert into Designs (ID, Name, UserID, FolderID, SchematicID, DesignTypeID, CreatedDate)
 values ((select ifnull(max(ID), 0) + 1 from Designs), @Name, @UserID, @FolderID, @SchematicID, @DesignTypeID, datetime(''now''));
 select ID from Designs where rowid = last_insert_rowid();');

-- A copy of a design (with its inputs and parts) beside the original, named <name>_Clone.
insert into StoredProcedures (Name, Body) values ('CloneDesignReturnNewDesignRecord',
'insert into Designs (ID, Name, UserID, FolderID, SchematicID, DesignTypeID, CreatedDate, UserComment)
 select (select max(ID) from Designs) + 1, Name || ''_Clone'', UserID, FolderID, SchematicID, DesignTypeID, datetime(''now''), UserComment from Designs where ID = @ID;
 insert into DesignInputs (DesignID, ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, TransientStepVoltageMax, WorstCaseTransientStep, IoutMax, IoutMin, IoutCurrentLimit, VoRipple, VinRipple, GainMarginMin, PhaseMarginMin, DesignPriority, OutputCapacitorType, UseSheildedInductorOnly, SynchronousSwitchingOnly, SurfaceMountOnly, InternalSoftStart, SoftStartTime, InternalUVLO, DCMThreshold, HeightMax, FrequencySwitching, ControllerApplicationTypeID, NumberOfPhases) select (select max(ID) from Designs), ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, TransientStepVoltageMax, WorstCaseTransientStep, IoutMax, IoutMin, IoutCurrentLimit, VoRipple, VinRipple, GainMarginMin, PhaseMarginMin, DesignPriority, OutputCapacitorType, UseSheildedInductorOnly, SynchronousSwitchingOnly, SurfaceMountOnly, InternalSoftStart, SoftStartTime, InternalUVLO, DCMThreshold, HeightMax, FrequencySwitching, ControllerApplicationTypeID, NumberOfPhases from DesignInputs where DesignID = @ID;
 insert into DesignElementXRef (DesignID, ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly) select (select max(ID) from Designs), ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly from DesignElementXRef where DesignID = @ID;
 select ID, Name, FolderID, SchematicID, MarkedForDeletion from Designs where ID = (select max(ID) from Designs) and exists (select 1 from Designs where ID = @ID);');

-- A copy of an EVM design (with its inputs and parts) for the user, in the given folder.
insert into StoredProcedures (Name, Body) values ('CloneEVMDesignReturnNewDesignRecord',
'insert into Designs (ID, Name, UserID, FolderID, SchematicID, DesignTypeID, CreatedDate, UserComment)
 select (select max(ID) from Designs) + 1, Name, @UserID, @FolderID, SchematicID, DesignTypeID, datetime(''now''), UserComment from Designs where ID = @EVMDesignID;
 insert into DesignInputs (DesignID, ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, TransientStepVoltageMax, WorstCaseTransientStep, IoutMax, IoutMin, IoutCurrentLimit, VoRipple, VinRipple, GainMarginMin, PhaseMarginMin, DesignPriority, OutputCapacitorType, UseSheildedInductorOnly, SynchronousSwitchingOnly, SurfaceMountOnly, InternalSoftStart, SoftStartTime, InternalUVLO, DCMThreshold, HeightMax, FrequencySwitching, ControllerApplicationTypeID, NumberOfPhases) select (select max(ID) from Designs), ChannelNo, NumberOfOutputs, Vout, VinMin, VinMax, TransientStepVoltageMax, WorstCaseTransientStep, IoutMax, IoutMin, IoutCurrentLimit, VoRipple, VinRipple, GainMarginMin, PhaseMarginMin, DesignPriority, OutputCapacitorType, UseSheildedInductorOnly, SynchronousSwitchingOnly, SurfaceMountOnly, InternalSoftStart, SoftStartTime, InternalUVLO, DCMThreshold, HeightMax, FrequencySwitching, ControllerApplicationTypeID, NumberOfPhases from DesignInputs where DesignID = @EVMDesignID;
 insert into DesignElementXRef (DesignID, ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly) select (select max(ID) from Designs), ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly from DesignElementXRef where DesignID = @EVMDesignID;
 select ID, Name, FolderID, SchematicID, MarkedForDeletion from Designs where ID = (select max(ID) from Designs) and exists (select 1 from Designs where ID = @EVMDesignID);');

insert into StoredProcedures (Name, Body) values ('InsertOrUpdateVirtualDeisgnElementInformation',
'insert or replace into DesignElementInformation (GUID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID, ElementPackageName, ElementPackageArea, ElementPackageHeight, ElementPackageLength, ElementPackageWidth, ElementPackageTypicalWorstCaseLoss, ElementPackagePinCount, ElementPackageTemperatureAmbMin, ElementPackageTemperatureAmbMax, ElementPackageMountTypeName, ElementPackageMountTypeID, ElementManufacturerID, ElementManufacturerName, ElementPackageRegionID, ElementPackageRegionName, ElementPackageCost1K, ElementPackageCost1M)
 select GUID, ElementPartNumber, ElementSimpleDescription, ElementNotRecommendForNewDesign, ElementType, ElementValue, ElementPackageID, PackageName, PackageArea, PackageHeight, PackageLength, PackageWidth, TypicalWorstCaseLoss, PinCount, TemperatureAmbMin, TemperatureAmbMax, MountTypeName, MountTypeID, ElementManufacturerID, ManufacturerName, RegionID, RegionName, Cost1K, Cost1M from View_Elements where GUID = @GUID;');

insert into StoredProcedures (Name, Body) values ('SelectElement', 'select * from View_Elements where GUID = @GUID;');
insert into StoredProcedures (Name, Body) values ('SelectElementByPartNumber', 'select * from View_Elements where ElementPartNumber = @PartNumber;');
