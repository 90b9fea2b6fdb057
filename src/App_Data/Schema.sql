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

CREATE TABLE dbo.tbHealthInsuranceBenefit (
    EntryID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    HealthInsurancePlanFK int NOT NULL,
    BillItemFK int NOT NULL,
    BenefitAmount decimal(18,2) NOT NULL DEFAULT 0,
    BenefitAnnualFrequencyFK int NULL,
    DateStarted datetime NOT NULL,
    DateStopped datetime NULL,
    IsUnlimited bit NOT NULL DEFAULT 0,
    CreatedBy int NULL,
    CreatedOn datetime NULL,
    UpdatedBy int NULL,
    UpdatedOn datetime NULL,
    IsDeleted bit NOT NULL DEFAULT 0,
    SysRowVersion bigint NOT NULL DEFAULT 0,
    SysRef nvarchar(50) NULL
)
GO

CREATE PROCEDURE dbo.HealthInsuranceBenefit_Select @EntryID int
AS
    SELECT * FROM dbo.tbHealthInsuranceBenefit WHERE EntryID = @EntryID
GO

CREATE TABLE dbo.RegistryFees (
    EntryID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RegistrationTypeFK int NOT NULL,
    RegistryFee decimal(18,2) NOT NULL DEFAULT 0,
    CurrencyFK int NULL,
    StartDate datetime NOT NULL,
    EndDate datetime NULL,
    AccountNameFK int NOT NULL,
    IsActive bit NOT NULL DEFAULT 1,
    CreatedBy int NULL,
    CreatedOn datetime NULL,
    UpdatedBy int NULL,
    UpdatedOn datetime NULL,
    IsDeleted bit NOT NULL DEFAULT 0,
    SysRowVersion bigint NOT NULL DEFAULT 0,
    SysRef nvarchar(150) NULL
)
GO

-- CRUD.Create/Edit/Delete(ContainerTypeAttachment) write to AttachmentsType (its reads go through v_ContainerTypeAttachment).
CREATE TABLE dbo.AttachmentsType (
    EntryID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ContainerTypeFK int NOT NULL,
    Filename nvarchar(250) NOT NULL,
    FileSize int NULL,
    MimeType nvarchar(150) NULL,
    Notes nvarchar(150) NULL,
    AttachmentType int NULL,
    CreatedBy int NULL,
    CreatedOn datetime NULL,
    UpdatedBy int NULL,
    UpdatedOn datetime NULL,
    IsDeleted bit NOT NULL DEFAULT 0,
    SysRowVersion bigint NOT NULL DEFAULT 0,
    SysRef nvarchar(50) NULL
)
GO
