-- Conversion step 21/23: the view over the design database's own (virtual) elements, by GUID.
drop view if exists View_Elements
GO
create view View_Elements as
select E.GUID, E.ElementManufacturerID, E.ElementValue, E.ElementPartNumber, E.ElementSimpleDescription, E.ElementNotRecommendForNewDesign, E.ElementType, T.Name as TypeName, E.ElementPackageID,
       P.Name as PackageName, P.Area as PackageArea, P.Height as PackageHeight, P.Length as PackageLength, P.Width as PackageWidth, P.PinCount, P.TypicalWorstCaseLoss, P.Cost1K, P.Cost1M,
       P.MountTypeID, M.Name as MountTypeName, P.RegionID, R.Name as RegionName, F.Name as ManufacturerName, P.TemperatureAmbMin, P.TemperatureAmbMax
from Elements E inner join ElementTypes T on T.ID = E.ElementType inner join Packages P on P.ID = E.ElementPackageID
     inner join MountTypes M on M.ID = P.MountTypeID inner join Regions R on R.ID = P.RegionID inner join Manufacturers F on F.ID = E.ElementManufacturerID
