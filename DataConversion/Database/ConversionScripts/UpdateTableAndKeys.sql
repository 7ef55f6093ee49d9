-- Conversion step 20/23: design elements are keyed by the element GUID only (the integer ElementID goes).
create table DesignElementXRefByGUID (DesignID int not null, ElementGuid uniqueidentifier not null, ElementPosition int not null, Quantity tinyint, ElementName nvarchar(50), IsElementLocked bit, IsVisible bit, SocketTypeID tinyint, IsReadOnly bit)
GO
insert into DesignElementXRefByGUID (DesignID, ElementGuid, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly)
select DesignID, ElementGUID, ElementPosition, Quantity, ElementName, IsElementLocked, IsVisible, SocketTypeID, IsReadOnly from DesignElementXRef
GO
drop table DesignElementXRef
GO
alter table DesignElementXRefByGUID rename to DesignElementXRef
