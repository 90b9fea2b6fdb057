-- The project's tables and stored procedures as T-SQL (run into a fresh database by stubs/SqlServer/start.sh; separate batches with GO).

CREATE TABLE dbo.tbVesselMaterial (
    EntryID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VesselMaterialName nvarchar(250) NOT NULL,
    CreatedBy int NULL,
    CreatedOn datetime NULL,
    UpdatedBy int NULL,
    UpdatedOn datetime NULL,
    IsDeleted bit NOT NULL DEFAULT 0,
    SysRowVersion bigint NOT NULL DEFAULT 0
)
GO
