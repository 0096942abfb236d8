-- Stand-in for SQL Server holding the LIMS database: its tables (one an entity), in SQL Server types.
-- Written by tools/make_schema.py from the factories of src/ and Procedures/*.columns; do not edit by hand.
-- An IDENTITY key is generated on insert.

CREATE TABLE [AccreditationBody] (
    [AccreditationBodyID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AccreditationBodyName] NVARCHAR(4000) NULL,
    [Country] NVARCHAR(4000) NULL,
    [AccreditationBodyDescription] NVARCHAR(4000) NULL,
    [AccreditationLogo] VARBINARY(8000) NULL,
    [AccreditationLogoText] NVARCHAR(4000) NULL,
    [DefaultMinReportThreshold] DECIMAL(18, 6) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [AccreditationReportingRule] (
    [AccreditationReportingRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [RuleName] NVARCHAR(4000) NULL,
    [AccreditationBodyID] INT NULL,
    [MinReportThreshold] DECIMAL(18, 6) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Address] (
    [AddressID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AddressFlags] INT NULL,
    [AddressLine1] NVARCHAR(4000) NULL,
    [AddressLine2] NVARCHAR(4000) NULL,
    [AddressLine3] NVARCHAR(4000) NULL,
    [City] NVARCHAR(4000) NULL,
    [Country] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdated] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [PostalCode] NVARCHAR(4000) NULL,
    [State] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Latitude] NVARCHAR(4000) NULL,
    [Longitude] NVARCHAR(4000) NULL,
    [ClientZigNo] INT NULL,
    [ClientContactID] INT NULL
);

CREATE TABLE [AddressToPhoneEmail] (
    [AddressToPhoneEmailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AddressID] INT NULL,
    [PhoneEmailID] INT NULL
);

CREATE TABLE [Analysis] (
    [Active] BIT NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [AnalysisDescription] NVARCHAR(4000) NULL,
    [AnalysisName] NVARCHAR(4000) NULL,
    [AnalysisTypeID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    PRIMARY KEY ([AnalysisCode], [LocationID])
);

CREATE TABLE [AnalysisType] (
    [AnalysisTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AnalysisTypeName] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [AssaySplitLimit] (
    [AssaySplitLimitID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [AssaySplitLimitDesc] NVARCHAR(4000) NULL,
    [GroupName] NVARCHAR(4000) NULL,
    [CalcType] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Value1] DECIMAL(18, 6) NULL,
    [Value2] DECIMAL(18, 6) NULL,
    [UnitID] INT NULL,
    [Value3] DECIMAL(18, 6) NULL,
    [Value3UnitID] INT NULL,
    [SchemeID] INT NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [MaterialID] INT NULL,
    [GradeID] INT NULL,
    [MethodName] NVARCHAR(4000) NULL,
    [SequenceNo] SMALLINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [Asset] (
    [AssetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AssetName] NVARCHAR(4000) NULL,
    [AssetDescription] NVARCHAR(4000) NULL,
    [AssetTypeID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [AssetNo] NVARCHAR(4000) NULL,
    [AssetSubTypeID] INT NULL,
    [Flags] INT NULL,
    [StatusID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [AssetClientContactToReport] (
    [AssetClientContactToReportID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [ClientContactID] INT NULL,
    [ReportID] INT NULL,
    [SequenceNo] SMALLINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [AssetDetail] (
    [AssetDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AssetID] INT NULL,
    [ShipEmail] NVARCHAR(4000) NULL,
    [ShipInternetAccess] NVARCHAR(4000) NULL,
    [HasDripSample] BIT NULL,
    [ISOFuelGrade] NVARCHAR(4000) NULL,
    [Superintendent] NVARCHAR(4000) NULL,
    [InvoicingClientID] INT NULL,
    [FleetName] NVARCHAR(4000) NULL,
    [FleetManager] NVARCHAR(4000) NULL,
    [CompanyName] NVARCHAR(4000) NULL,
    [InvoiceAddress] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [LocationID] INT NULL,
    [ManufacturerID] INT NULL,
    [ModelID] INT NULL,
    [SerialNo] NVARCHAR(4000) NULL,
    [SiteID] INT NULL,
    [Operation] NVARCHAR(4000) NULL,
    [YearOfManufacturer] SMALLINT NULL,
    [AssetName] NVARCHAR(4000) NULL,
    [AssetDescription] NVARCHAR(4000) NULL,
    [AssetTypeID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [AssetNo] NVARCHAR(4000) NULL,
    [AssetSubTypeID] INT NULL,
    [Flags] INT NULL,
    [StatusID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [ContractID] INT NULL,
    [FleetID] INT NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [AssetSubTypeName] NVARCHAR(4000) NULL,
    [StatusName] NVARCHAR(4000) NULL
);

CREATE TABLE [AssetPart] (
    [AssetPartID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AssetID] INT NULL,
    [PartID] INT NULL,
    [UsageType] NVARCHAR(4000) NULL,
    [FuelViscosity] DECIMAL(18, 6) NULL,
    [FuelViscosityUnitID] INT NULL,
    [FuelViscosityTemp] DECIMAL(18, 6) NULL,
    [FuelViscosityTempUnitID] INT NULL,
    [IsScrubberInstalled] BIT NULL,
    [ScrubberType] NVARCHAR(4000) NULL,
    [NoOfSettlingTanks] SMALLINT NULL,
    [NoOfServiceTanks] SMALLINT NULL,
    [IsoFuelGrade] NVARCHAR(4000) NULL,
    [IsHomogenizerinstalled] BIT NULL,
    [HomogenizerLocation] NVARCHAR(4000) NULL,
    [Configuration] NVARCHAR(4000) NULL,
    [NumberOf] SMALLINT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [lastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Position] NVARCHAR(4000) NULL,
    [FuelType] NVARCHAR(4000) NULL,
    [PartType] NVARCHAR(4000) NULL,
    [PartName] NVARCHAR(4000) NULL,
    [SampleMatrix] NVARCHAR(4000) NULL,
    [ManufacturerID] INT NULL,
    [ManufacturerOther] NVARCHAR(4000) NULL,
    [ModelID] INT NULL,
    [ModelOther] NVARCHAR(4000) NULL,
    [SerialNo] NVARCHAR(4000) NULL,
    [ClientAssetIdentifier] NVARCHAR(4000) NULL,
    [OilManufacturerID] INT NULL,
    [OilManufacturerOther] NVARCHAR(4000) NULL,
    [OilBrandID] INT NULL,
    [OilBrandOther] NVARCHAR(4000) NULL,
    [OilGradeID] INT NULL,
    [OilGradeOther] NVARCHAR(4000) NULL,
    [OilAmount] DECIMAL(18, 6) NULL,
    [OilUnitID] INT NULL,
    [OilGallons] NVARCHAR(4000) NULL,
    [OverhaulDate] DATETIME NULL,
    [CollantType] NVARCHAR(4000) NULL,
    [Filters] SMALLINT NULL,
    [FilterType] NVARCHAR(4000) NULL,
    [CostItemID] INT NULL,
    [Price] DECIMAL(18, 6) NULL,
    [SubPartType] NVARCHAR(4000) NULL,
    [YearOfManufacturer] SMALLINT NULL
);

CREATE TABLE [AssetSubType] (
    [AssetSubTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AssetSubTypeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [AssetTypeID] INT NULL,
    [Active] BIT NULL
);

CREATE TABLE [AssetType] (
    [AssetTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AssetTypeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [Active] BIT NULL
);

CREATE TABLE [Audit] (
    [AuditID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [AuditDescription] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [JobID] BIGINT NULL,
    [JobXML] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [ResultXML] NVARCHAR(4000) NULL,
    [SampleXML] NVARCHAR(4000) NULL,
    [WorkSheetMessageXML] NVARCHAR(4000) NULL,
    [JobElementXML] NVARCHAR(4000) NULL,
    [JobStandardXML] NVARCHAR(4000) NULL,
    [JobSampleConfigurationXML] NVARCHAR(4000) NULL,
    [JobLabSectionXML] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [AuditTypeID] INT NULL,
    [AuditTypeName] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [AuditDetailID] BIGINT NULL
);

CREATE TABLE [AuditDetail] (
    [AuditDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [AuditID] BIGINT NULL,
    [AuditTypeID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [EventType] NVARCHAR(4000) NULL,
    [EventID] BIGINT NULL
);

CREATE TABLE [AuditType] (
    [AuditTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AuditTypeName] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [Batch] (
    [BatchID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [Prefix] NVARCHAR(4000) NULL,
    [Name] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [BatchStartDate] DATETIME NULL,
    [BatchFinishDate] DATETIME NULL,
    [BatchSize] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastModifiedBy] NVARCHAR(4000) NULL,
    [LastModifiedOn] DATETIME NULL,
    [Flag] INT NULL,
    [Active] BIT NULL,
    [TemplateBatchID] BIGINT NULL,
    [ReceivedOn] DATETIME NULL,
    [ReceivedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ReportedOn] DATETIME NULL,
    [ReportedBy] NVARCHAR(4000) NULL,
    [CancelledOn] DATETIME NULL,
    [CancelledBy] NVARCHAR(4000) NULL,
    [LockedBy] NVARCHAR(4000) NULL,
    [IsLocked] BIT NULL,
    [LockedOn] DATETIME NULL,
    [NoOfInstruments] INT NULL,
    [TargetWeight] DECIMAL(18, 6) NULL,
    [Tolerance] DECIMAL(18, 6) NULL,
    [IsTargetWeightRange] BIT NULL,
    [MinTargetWeight] DECIMAL(18, 6) NULL,
    [MaxTargetWeight] DECIMAL(18, 6) NULL,
    [TargetVolume] DECIMAL(18, 6) NULL,
    [QCVolume] DECIMAL(18, 6) NULL,
    [VolumeTestItem] NVARCHAR(4000) NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [CatchWeightUnitID] INT NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Value2] NVARCHAR(4000) NULL,
    [Value3] NVARCHAR(4000) NULL,
    [SampleID] BIGINT NULL,
    [ExPrepLabFlag] INT NULL,
    [SchemeID] INT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [MethodName] NVARCHAR(4000) NULL,
    [DepartmentID] NVARCHAR(4000) NULL,
    [IsPilotBatch] BIT NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [RunNumber] NVARCHAR(4000) NULL
);

CREATE TABLE [BatchObjects] (
    [BatchObjectsID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BatchID] BIGINT NULL,
    [ObjectID] BIGINT NULL,
    [ObjectType] NVARCHAR(4000) NULL,
    [SampleID] BIGINT NULL,
    [SequenceNo] INT NULL,
    [Flag] INT NULL,
    [RunNumberSeq] NVARCHAR(4000) NULL
);

CREATE TABLE [BatchTemplateAnalysis] (
    [BatchTemplateAnalysisID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BatchID] BIGINT NULL,
    [SchemeID] INT NULL,
    [StandardID] INT NULL,
    [Position] INT NULL,
    [StandardAtBeginning] BIT NULL,
    [StandardAtEnd] BIT NULL,
    [Flag] INT NULL,
    [LastModifiedBy] NVARCHAR(4000) NULL,
    [LastModifiedOn] DATETIME NULL,
    [Active] BIT NULL,
    [CycleSize] INT NULL,
    [StandardsPerCycle] INT NULL,
    [Name] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [ParentID] BIGINT NULL,
    [PostionType] NVARCHAR(4000) NULL,
    [Sequence] SMALLINT NULL,
    [StartIndex] SMALLINT NULL,
    [EndIndex] SMALLINT NULL
);

CREATE TABLE [Berth] (
    [BerthID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [BerthDescription] NVARCHAR(4000) NULL,
    [BerthName] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LoadPortID] INT NULL,
    [OrderNumber] SMALLINT NULL
);

CREATE TABLE [BusinessUnit] (
    [BusinessUnitName] NVARCHAR(4000) NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [BusinessUnitDescription] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [Buyer] (
    [BuyerID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [BuyerName] NVARCHAR(4000) NULL,
    [BuyerDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Calibration] (
    [CalibrationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [InstrumentID] INT NULL,
    [CalibrationDate] DATETIME NULL,
    [TargetValue1] DECIMAL(18, 6) NULL,
    [TargetValue2] DECIMAL(18, 6) NULL,
    [AchivedValue1] DECIMAL(18, 6) NULL,
    [AchivedValue2] DECIMAL(18, 6) NULL,
    [Status] BIT NULL,
    [Flags] INT NULL,
    [CalibrationCompletedByUser] BIT NULL,
    [CalibrationTolerance] DECIMAL(18, 6) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [Category] (
    [CategoryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CategoryName] NVARCHAR(4000) NULL,
    [BelongTo] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL
);

CREATE TABLE [CategoryItem] (
    [CategoryItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CategoryID] INT NULL,
    [BelongTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CategoryName] NVARCHAR(4000) NULL
);

CREATE TABLE [Caveat] (
    [CaveatID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CaveatCode] NVARCHAR(4000) NULL,
    [CaveatDescription] NVARCHAR(4000) NULL,
    [CaveatText] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [CaveatType] NVARCHAR(4000) NULL,
    [CaveatSubType] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Sequence] SMALLINT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [JSONData] NVARCHAR(4000) NULL,
    [ReportingTemplateID] INT NULL
);

CREATE TABLE [Chart] (
    [ChartID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartDataID] BIGINT NULL,
    [ChartSetID] BIGINT NULL,
    [Name] NVARCHAR(4000) NULL,
    [ChartTypeID] INT NULL,
    [Sequence] INT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [DataSourceID] INT NULL
);

CREATE TABLE [ChartConfiguration] (
    [ChartConfigurationID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [InstrumentID] INT NULL,
    [SchemeID] INT NULL,
    [Owners] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [StandardID] INT NULL,
    [StandardSetID] INT NULL,
    [ChartValue] NVARCHAR(4000) NULL,
    [AlphaTCritical] NVARCHAR(4000) NULL,
    [AlphaFCritical] NVARCHAR(4000) NULL,
    [ChartTypeID] INT NULL,
    [ControlStrategyID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [StandardName] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL
);

CREATE TABLE [ChartConfigurationTestItem] (
    [ChartConfigurationTestItemID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartConfigurationID] BIGINT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [ARV] NVARCHAR(4000) NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [CenterLimitValue] NVARCHAR(4000) NULL,
    [SigmaValue] NVARCHAR(4000) NULL,
    [WarningLimit1] NVARCHAR(4000) NULL,
    [WarningLimit2] NVARCHAR(4000) NULL,
    [ControlLimit1] NVARCHAR(4000) NULL,
    [ControlLimit2] NVARCHAR(4000) NULL,
    [ChartValue] NVARCHAR(4000) NULL,
    [TransformationExpression] NVARCHAR(4000) NULL,
    [EWFactor] NVARCHAR(4000) NULL,
    [StandardID] INT NULL,
    [Repeatability] NVARCHAR(4000) NULL,
    [Reproducibility] NVARCHAR(4000) NULL,
    [LabSigma] NVARCHAR(4000) NULL,
    [LabSigmaDeterminationLevel] NVARCHAR(4000) NULL,
    [RatDeterminationLevel] NVARCHAR(4000) NULL,
    [ToleranceLimit1] NVARCHAR(4000) NULL,
    [ToleranceLimit2] NVARCHAR(4000) NULL,
    [AlphaTCritical] NVARCHAR(4000) NULL,
    [AlphaFCritical] NVARCHAR(4000) NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [STDError] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [ControlStrategyID] INT NULL,
    [OptionConfig] NVARCHAR(4000) NULL,
    [RuleConfig] NVARCHAR(4000) NULL,
    [PrecisionParameterConfig] NVARCHAR(4000) NULL,
    [Sequence] SMALLINT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ChartData] (
    [ChartDataID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartSetID] BIGINT NULL,
    [DataName] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [DiplayValueFormat] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [DisplayTransformValueFormat] NVARCHAR(4000) NULL,
    [DisplayPTValueFormat] NVARCHAR(4000) NULL,
    [DisplayDeltaValueFormat] NVARCHAR(4000) NULL,
    [DisplayEWMAValueFormat] NVARCHAR(4000) NULL,
    [DataInstance] INT NULL,
    [TransformExpression] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ChartDataPoint] (
    [ChartDataPointID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartDataID] BIGINT NULL,
    [ChartSetID] BIGINT NULL,
    [Description] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [Value] DECIMAL(18, 6) NULL,
    [FormatedValue] NVARCHAR(4000) NULL,
    [TransformedValue] DECIMAL(18, 6) NULL,
    [FormatedTransformedValue] NVARCHAR(4000) NULL,
    [PreTreatedValue] DECIMAL(18, 6) NULL,
    [FormatedPreTreatedValue] NVARCHAR(4000) NULL,
    [DeltaValue] DECIMAL(18, 6) NULL,
    [FormattedDeltaValue] NVARCHAR(4000) NULL,
    [PreTreatedDeltaValue] DECIMAL(18, 6) NULL,
    [FormattedPreTreatedDeltaValue] NVARCHAR(4000) NULL,
    [ZscoreValue] DECIMAL(18, 6) NULL,
    [EWMAValue] DECIMAL(18, 6) NULL,
    [FormatedEWMAValue] NVARCHAR(4000) NULL,
    [ZoneTypeID] INT NULL,
    [ResultID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [TestedDateTime] DATETIME NULL,
    [TestedBy] NVARCHAR(4000) NULL,
    [ParentRecordID] BIGINT NULL,
    [IsOutlier] BIT NULL,
    [AcceptanceReferenceValue] NVARCHAR(4000) NULL,
    [LIMSVersion] INT NULL,
    [DataPointType] INT NULL,
    [ChartStatusID] INT NULL,
    [StandardID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [RuleViolation] NVARCHAR(4000) NULL,
    [ViolationFlags] BIGINT NULL
);

CREATE TABLE [ChartSet] (
    [ChartSetID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartSetName] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [ChartStatusID] INT NULL,
    [StandardID] INT NULL,
    [InstrumentID] INT NULL,
    [AssessmentStatusID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [ChartConfigurationID] BIGINT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LockedOn] DATETIME NULL,
    [LockedBy] NVARCHAR(4000) NULL,
    [StandardName] NVARCHAR(4000) NULL
);

CREATE TABLE [ChecklistDetail] (
    [ChecklistDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [QuestionID] INT NULL,
    [Answer] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ChecklistQuestion] (
    [ChecklistQuestionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Question] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [ChecklistTemplate] (
    [ChecklistTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [ChecklistTemplateToQuestion] (
    [ChecklistTemplateToQuestionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ChecklistQuestionID] INT NULL,
    [ChecklistTemplateID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Client] (
    [ClientID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [ClientZigNo] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SplitSuffix] NVARCHAR(4000) NULL,
    [MakeSplitStandardCount] INT NULL,
    [IncludeSubJobPLog] BIT NULL,
    [SieveSpecification] NVARCHAR(4000) NULL,
    [CashClient] BIT NULL,
    [InvoiceMerge] BIT NULL,
    [TAT] INT NULL,
    [ShortName] NVARCHAR(4000) NULL,
    [ResponsibleUnit] NVARCHAR(4000) NULL,
    [taxCode] NVARCHAR(4000) NULL,
    [ClientFlexNo] NVARCHAR(4000) NULL,
    [taxCode2] NVARCHAR(4000) NULL,
    [rating] NVARCHAR(4000) NULL,
    [statusID] INT NULL,
    [ClientFlags] INT NULL,
    [ClientContactID] INT NULL,
    [FirstName] NVARCHAR(4000) NULL,
    [LastName] NVARCHAR(4000) NULL,
    [Attention] NVARCHAR(4000) NULL,
    [ClientContactFlags] INT NULL,
    [PhoneEmailID] INT NULL,
    [PhoneEmailTypeID] INT NULL,
    [PhoneEmailName] NVARCHAR(4000) NULL,
    [Extension] NVARCHAR(4000) NULL,
    [PhoneEmailFlags] INT NULL,
    [AddressID] INT NULL,
    [AddressLine1] NVARCHAR(4000) NULL,
    [AddressLine2] NVARCHAR(4000) NULL,
    [AddressLine3] NVARCHAR(4000) NULL,
    [AddressFlags] INT NULL,
    [City] NVARCHAR(4000) NULL,
    [State] NVARCHAR(4000) NULL,
    [PostalCode] NVARCHAR(4000) NULL
);

CREATE TABLE [ClientConfiguration] (
    [ClientConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientID] INT NULL,
    [ClientConfigTypeID] INT NULL,
    [Key] NVARCHAR(4000) NULL,
    [Value] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ClientConfigType] INT NULL
);

CREATE TABLE [ClientConsolidationReq] (
    [ClientConsolidationReqID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientID] INT NULL,
    [ClientConsolidationReqName] NVARCHAR(4000) NULL,
    [ConsolidationType] NVARCHAR(4000) NULL,
    [ConsolidationBasis] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ClientConsolidationReqDetail] (
    [ClientConsolidationReqDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientConsolidationReqID] INT NULL,
    [WorkTypeID] INT NULL
);

CREATE TABLE [ClientContact] (
    [ClientContactID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [Attention] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [Copies] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [FirstName] NVARCHAR(4000) NULL,
    [LastName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrimaryAddressID] INT NULL,
    [Title] NVARCHAR(4000) NULL,
    [MiddleName] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Gender] NVARCHAR(4000) NULL,
    [ClientContactTypeID] INT NULL,
    [ClientZigNo] INT NULL,
    [AddressID] INT NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [AddressLine1] NVARCHAR(4000) NULL,
    [AddressLine2] NVARCHAR(4000) NULL,
    [AddressLine3] NVARCHAR(4000) NULL,
    [City] NVARCHAR(4000) NULL,
    [State] NVARCHAR(4000) NULL,
    [PostalCode] NVARCHAR(4000) NULL
);

CREATE TABLE [ClientContactToAddress] (
    [ClientContactToAddressID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AddressID] INT NULL,
    [ClientContactID] INT NULL
);

CREATE TABLE [ClientContactToPhoneEmail] (
    [ContactToPhoneEmailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientContactID] INT NULL,
    [PhoneEmailID] INT NULL
);

CREATE TABLE [ClientContactType] (
    [ClientContactTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [ClientContactTypeName] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ClientExportFormat] (
    [ClientExportFormatID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [ExportFileType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [OutputPath] NVARCHAR(4000) NULL,
    [TemplatePath] NVARCHAR(4000) NULL,
    [TemplateName] NVARCHAR(4000) NULL,
    [TransmissionTypeFlag] INT NULL
);

CREATE TABLE [ClientFTPExportConfiguration] (
    [ClientFTPExportConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Destination] NVARCHAR(4000) NULL,
    [DigitalCertificate] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [FTP_UserName] NVARCHAR(4000) NULL,
    [Password] NVARCHAR(4000) NULL
);

CREATE TABLE [ClientMapping] (
    [BelongsTo] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [RecordID] INT NULL,
    PRIMARY KEY ([BelongsTo], [ClientID], [RecordID])
);

CREATE TABLE [ClientReportDefinition] (
    [ClientReportDefinitionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [E_CopyReportBlanks] BIT NULL,
    [E_CopyReportChecks] BIT NULL,
    [E_CopyReportRepeats] BIT NULL,
    [E_CopyReportSampe] BIT NULL,
    [E_CopyReportStdrCRM] BIT NULL,
    [Flags] INT NULL,
    [H_CopyReportBlanks] BIT NULL,
    [H_CopyReportChecks] BIT NULL,
    [H_CopyReportRepeats] BIT NULL,
    [H_CopyReportSampe] BIT NULL,
    [H_CopyReportStdrCRM] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ReportType] INT NULL
);

CREATE TABLE [ClientStorageConfiguration] (
    [ClientStorageConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientID] INT NULL,
    [CoarseFreeDays] INT NULL,
    [CoarseHoldDays] INT NULL,
    [CoarseStorageActionID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [PulpFreeDays] INT NULL,
    [PulpHoldDays] INT NULL,
    [PulpStorageActionID] INT NULL,
    [ResidueFreeDays] INT NULL,
    [ResidueHoldDays] INT NULL,
    [ResidueStorageActionID] INT NULL,
    [SampleTypeID] INT NULL,
    [StorageConfigurationName] NVARCHAR(4000) NULL
);

CREATE TABLE [ClientStorageRegime] (
    [ClientStorageRegimeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientID] INT NULL,
    [FreeDays] INT NULL,
    [HoldDays] INT NULL,
    [StorageActionID] INT NULL,
    [StorageMaterialTypeID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [SampleTypeID] INT NULL,
    [StorageConfigurationName] NVARCHAR(4000) NULL
);

CREATE TABLE [ClientToAddress] (
    [ClientToAddressID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AddressID] INT NULL,
    [ClientID] INT NULL
);

CREATE TABLE [CoalType] (
    [CoalTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [CoalTypeName] NVARCHAR(4000) NULL,
    [CoalTypeDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Consumable] (
    [ConsumableID] INT IDENTITY NOT NULL PRIMARY KEY,
    [IsPurchased] BIT NULL,
    [UNNumber] NVARCHAR(4000) NULL,
    [Type] NVARCHAR(4000) NULL,
    [Concentration] NVARCHAR(4000) NULL,
    [ConcentrationUnitID] INT NULL,
    [ItemID] INT NULL,
    [ItemCode] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [SubType] NVARCHAR(4000) NULL,
    [Manufacturer] NVARCHAR(4000) NULL,
    [DefaultCost] DECIMAL(18, 6) NULL,
    [DefaultCurrencyID] INT NULL,
    [DefaultQuantity] INT NULL,
    [DefaultVendorID] INT NULL,
    [DefaultStorageLocation] NVARCHAR(4000) NULL,
    [DefaultUnitID] INT NULL,
    [ThresholdMinQty] INT NULL,
    [ThresholdMaxQty] INT NULL,
    [Barcode] NVARCHAR(4000) NULL,
    [EnableInventory] BIT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Flags] INT NULL
);

CREATE TABLE [ContainerType] (
    [ContainerTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ContainerTypeDescription] NVARCHAR(4000) NULL,
    [ContainerSize] DECIMAL(18, 6) NULL,
    [ContainerUnitID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL
);

CREATE TABLE [Contract] (
    [ContractID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [ClientAddressID] INT NULL,
    [ContractNumber] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CurrencyID] INT NULL,
    [CurrencyType] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [EndDate] DATETIME NULL,
    [Flags] INT NULL,
    [GST] INT NULL,
    [LabContact] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [MinimumCharge] DECIMAL(18, 6) NULL,
    [ParentContractID] INT NULL,
    [PaymentTerms] NVARCHAR(4000) NULL,
    [SalesContact] NVARCHAR(4000) NULL,
    [StartDate] DATETIME NULL,
    [TAT] INT NULL,
    [InvoicePreRequisites] NVARCHAR(4000) NULL,
    [CostItemCategoryID] INT NULL,
    [ContractName] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [Discount] DECIMAL(18, 6) NULL,
    [DiscountType] NVARCHAR(4000) NULL,
    [TaxRateCode] NVARCHAR(4000) NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [ClientAddress] NVARCHAR(4000) NULL,
    [IsClientContact] BIT NULL,
    [IsLabContact] BIT NULL,
    [FleetID] INT NULL,
    [AssetID] INT NULL
);

CREATE TABLE [ContractDetail] (
    [ContractDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ContractID] INT NULL,
    [CostAmount] DECIMAL(18, 6) NULL,
    [CostCode] NVARCHAR(4000) NULL,
    [CostDesc] NVARCHAR(4000) NULL,
    [CostItemCategoryID] INT NULL,
    [CostItemUnitID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ObjectKey] NVARCHAR(4000) NULL,
    [ObjectType] NVARCHAR(4000) NULL,
    [ObjectVal] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CostItemID] INT NULL,
    [Discount] DECIMAL(18, 6) NULL,
    [DiscountType] NVARCHAR(4000) NULL,
    [FlexItemNumber] NVARCHAR(4000) NULL
);

CREATE TABLE [ContractDetailExtended] (
    [ContractDetailExtendedID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ContractID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [SequenceNo] SMALLINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ContractInvoiceCalculation] (
    [ContractInvoiceCalculationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ContractID] INT NULL,
    [WorkTypeID] INT NULL,
    [CostItemCategoryID] INT NULL,
    [InvoiceCalcConfigDetailID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [ContractInvoiceGroups] (
    [ContractInvoiceGroupsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ContractID] INT NULL,
    [InvoiceGroupID] INT NULL,
    [PurchaseOrderNo] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ContractSample] (
    [ContractSampleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ContractID] INT NULL,
    [ProductID] INT NULL,
    [ProductGradeID] INT NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [SamplingPointID] INT NULL,
    [SampleTypeID] INT NULL,
    [Source] NVARCHAR(4000) NULL,
    [SampleMethod] NVARCHAR(4000) NULL,
    [Accreditation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ControlLimit] (
    [ControlLimitID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ControlLimitSetID] BIGINT NULL,
    [Name] NVARCHAR(4000) NULL,
    [LimitTypeID] INT NULL,
    [Value] DECIMAL(18, 6) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ControlLimitRule] (
    [ControlLimitRuleID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ControlLimitID] BIGINT NULL,
    [EvaluartionOrder] SMALLINT NULL,
    [LimitTypeID] INT NULL,
    [Operator] NVARCHAR(4000) NULL,
    [Operand] INT NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Value2] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ControlLimitRuleTemplate] (
    [ControlLimitRuleTemplateID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ControlLimitTemplateID] BIGINT NULL,
    [EvaluartionOrder] SMALLINT NULL,
    [SQCLimitTypeID] INT NULL,
    [Operator] NVARCHAR(4000) NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Value2] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ControlLimitSet] (
    [ControlLimitSetID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartID] BIGINT NULL,
    [ChartDataID] BIGINT NULL,
    [ChartTypeID] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [StatisticalAnalysisID] BIGINT NULL,
    [Sequence] INT NULL,
    [GroupID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ControlLimitTemplate] (
    [ControlLimitTemplateID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [SQCChartType] INT NULL,
    [SQCLimitTypeID] INT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [CostItem] (
    [CostItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CostAmount] DECIMAL(18, 6) NULL,
    [CostCode] NVARCHAR(4000) NULL,
    [CostDesc] NVARCHAR(4000) NULL,
    [CostItemCategoryID] INT NULL,
    [CostItemUnitID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ObjectKey] NVARCHAR(4000) NULL,
    [ObjectType] NVARCHAR(4000) NULL,
    [ObjectVal] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [FlexItemNo] NVARCHAR(4000) NULL,
    [AdditionalDesc] NVARCHAR(4000) NULL,
    [QuoteDesc] NVARCHAR(4000) NULL,
    [QuoteAdditionalDesc] NVARCHAR(4000) NULL
);

CREATE TABLE [CostItemCategory] (
    [CostItemCategoryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CostItemCategoryCode] NVARCHAR(4000) NULL,
    [CostItemCategoryDesc] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [CostItemCriteria] (
    [CostItemCriteriaID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CostItemID] INT NULL,
    [TableName] NVARCHAR(4000) NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [Value] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [CostItemExtended] (
    [CostItemExtendedID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CostCode] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [CostDesc] NVARCHAR(4000) NULL,
    [FromQty] DECIMAL(18, 6) NULL,
    [ToQty] DECIMAL(18, 6) NULL,
    [CostAmount] DECIMAL(18, 6) NULL,
    [PortionSize] DECIMAL(18, 6) NULL,
    [MinCostAmount] DECIMAL(18, 6) NULL,
    [MaxCostAmount] DECIMAL(18, 6) NULL,
    [PriceByValueUnit] INT NULL,
    [Sequence] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [CostItemUnit] (
    [CostItemUnitID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [UnitAbbreviation] NVARCHAR(4000) NULL,
    [UnitName] NVARCHAR(4000) NULL
);

CREATE TABLE [Courier] (
    [CourierID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CourierName] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [CrossStandardCalculationTemplate] (
    [CrossStandardCalculationTemplateID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [TemplateName] NVARCHAR(4000) NULL,
    [DependentSchemeID] INT NULL,
    [JobID] BIGINT NULL,
    [SourceCrossStandardCalculationTemplateID] BIGINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [SchemeIDs] NVARCHAR(4000) NULL
);

CREATE TABLE [CrossStandardCalculationTemplateDetail] (
    [CrossStandardCalculationTemplateDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [CrossStandardCalculationTemplateID] BIGINT NULL,
    [DependentSchemeElementID] INT NULL,
    [DependentElementSymbol] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [Crusher] (
    [CrusherID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CrusherName] NVARCHAR(4000) NULL,
    [CrusherDescription] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [Currency] (
    [CurrencyID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CurrencyName] NVARCHAR(4000) NULL,
    [CurrencySymbol] NVARCHAR(4000) NULL,
    [ISOCode] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [CurrencyRateConversion] (
    [CurrencyRateConversionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FromCurrencyID] INT NULL,
    [ToCurrencyID] INT NULL,
    [Ratio] DECIMAL(18, 6) NULL,
    [StartDate] DATETIME NULL,
    [EndDate] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Flags] INT NULL
);

CREATE TABLE [CustomFunction] (
    [CustomFunctionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CustomFunctionName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [RoleID] INT NULL,
    [RoleName] NVARCHAR(4000) NULL,
    [UserName] NVARCHAR(4000) NULL
);

CREATE TABLE [Dashboard] (
    [DashboardID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DashboardName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [DashboardAccess] (
    [DashboardAccessID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DashboardID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [BelongsToColumn] NVARCHAR(4000) NULL,
    [BelongsToID] NVARCHAR(4000) NULL,
    [BelongsToKey] NVARCHAR(4000) NULL,
    [BelongsToKeyColumn] NVARCHAR(4000) NULL,
    [BelongsToKeyID] NVARCHAR(4000) NULL,
    [Priority] INT NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [DashboardWidget] (
    [DashboardWidgetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DashboardID] INT NULL,
    [WidgetID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [Width] INT NULL,
    [Height] INT NULL,
    [CssClass] NVARCHAR(4000) NULL,
    [CssStyle] NVARCHAR(4000) NULL,
    [PrimaryTable] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [Default] BIT NULL,
    [UserName] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [DashboardWidgetUser] (
    [DashboardWidgetUserID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [DashboardID] INT NULL,
    [WidgetID] INT NULL,
    [Sequence] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [UserName] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [DataPointAssessment] (
    [DataPointAssessmentID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartDataPointID] BIGINT NULL,
    [ControlLimitSetID] BIGINT NULL,
    [Condition] NVARCHAR(4000) NULL,
    [RuleViolation] NVARCHAR(4000) NULL,
    [ZoneTypeID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [DeletedAudit] (
    [AuditID] BIGINT NULL,
    [AuditDescription] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [JobID] BIGINT NULL,
    [JobXML] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [ResultXML] NVARCHAR(4000) NULL,
    [SampleXML] NVARCHAR(4000) NULL,
    [WorkSheetMessageXML] NVARCHAR(4000) NULL,
    [JobElementXML] NVARCHAR(4000) NULL,
    [JobStandardXML] NVARCHAR(4000) NULL,
    [JobSampleConfigurationXML] NVARCHAR(4000) NULL,
    [JobLabSectionXML] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [auditTypeID] INT NULL,
    [auditTypeName] NVARCHAR(4000) NULL,
    [description] NVARCHAR(4000) NULL,
    [auditDetailID] BIGINT NULL
);

CREATE TABLE [Department] (
    [DepartmentsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DepartmentName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [Digest] (
    [Active] BIT NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [DigestName] NVARCHAR(4000) NULL,
    [DigestTypeID] INT NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ReportTemplateID] INT NULL,
    [SamplePerCell] INT NULL,
    [SamplePerPage] INT NULL,
    [MinCatchWeight] DECIMAL(18, 6) NULL,
    [MaxCatchWeight] DECIMAL(18, 6) NULL,
    [CommonName] NVARCHAR(4000) NULL,
    [LabelAbbr] NVARCHAR(4000) NULL,
    [ASMethod] NVARCHAR(4000) NULL,
    [CLTReportHeader] NVARCHAR(4000) NULL,
    [BatchLink] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    PRIMARY KEY ([DigestCode], [LocationID])
);

CREATE TABLE [DigestType] (
    [DigestTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DigestTypeName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Description] NVARCHAR(4000) NULL
);

CREATE TABLE [DisposalMethod] (
    [DisposalMethodID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DisposalMethodCode] NVARCHAR(4000) NULL,
    [DisposalMethodDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [DistributionList] (
    [DistributionListID] INT IDENTITY NOT NULL PRIMARY KEY,
    [EmailDistributionGroupName] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [Division] (
    [DivisionID] SMALLINT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionName] NVARCHAR(4000) NULL,
    [DivisionDescription] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Document] (
    [DocumentID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DocumentTypeID] INT NULL,
    [FileName] NVARCHAR(4000) NULL,
    [FilePath] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [TemplateFile] VARBINARY(8000) NULL
);

CREATE TABLE [DryCalSampleResult] (
    [DryCalSampleResultID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ExternalSystemID] INT NULL,
    [samID] INT NULL,
    [SamSample] NVARCHAR(4000) NULL,
    [samDate] NVARCHAR(4000) NULL,
    [samTIME] NVARCHAR(4000) NULL,
    [samWEIGHT] DECIMAL(18, 6) NULL,
    [samSPIKE] DECIMAL(18, 6) NULL,
    [samCV] DECIMAL(18, 6) NULL,
    [samSPIKECV] DECIMAL(18, 6) NULL,
    [samStatus] NVARCHAR(4000) NULL,
    [samType] NVARCHAR(4000) NULL,
    [samCAL] INT NULL,
    [samBOMB] INT NULL,
    [samFactor] INT NULL,
    [IGN] BIT NULL,
    [UsedCal] BIT NULL,
    [ServerName] NVARCHAR(4000) NULL,
    [InstrumentID] INT NULL,
    [Status] INT NULL,
    [ErrorMessage] NVARCHAR(4000) NULL,
    [ResultID] BIGINT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [InstrumentName] NVARCHAR(4000) NULL
);

CREATE TABLE [DynamicFieldTemplate] (
    [DynamicFieldTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [Caption] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DataType] INT NULL,
    [DefaultValue] NVARCHAR(4000) NULL,
    [Display] BIT NULL,
    [DynamicFieldTemplateTypeID] INT NULL,
    [EntryType] INT NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ListSource] INT NULL,
    [LocationID] INT NULL,
    [ReadOnly] BIT NULL,
    [Required] BIT NULL,
    [GroupName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Sequence] INT NULL
);

CREATE TABLE [DynamicFieldTemplateType] (
    [DynamicFieldTemplateTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DynamicFieldTemplateTypeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [DynamicFieldTemplateName] NVARCHAR(4000) NULL
);

CREATE TABLE [Element] (
    [ElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AllowNegatives] BIT NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [EquationID] INT NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [Reported] BIT NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [ReportOrder] INT NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [UnitID] INT NULL,
    [WeightColumn] NVARCHAR(4000) NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [ElementAdditionalUnit] (
    [ElementAdditionalUnitID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [UnitID] INT NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MinDLDisplay] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [MaxDLDisplay] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Name] NVARCHAR(4000) NULL,
    [Apply] BIT NULL
);

CREATE TABLE [EmailSignatureTemplate] (
    [EmailSignatureTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SignatureName] NVARCHAR(4000) NULL,
    [SignatureBody] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [BelongTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [EmailSpooler] (
    [EmailSpoolerID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Body] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [FromAddress] NVARCHAR(4000) NULL,
    [IsSent] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ResponseMessage] NVARCHAR(4000) NULL,
    [SentBy] NVARCHAR(4000) NULL,
    [SentOn] DATETIME NULL,
    [Subject] NVARCHAR(4000) NULL,
    [ToAddress] NVARCHAR(4000) NULL,
    [EmailAttachment] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [CCAddress] NVARCHAR(4000) NULL,
    [BCCAddress] NVARCHAR(4000) NULL,
    [CreateDateFrom] NVARCHAR(4000) NULL,
    [CreateDateTo] NVARCHAR(4000) NULL,
    [SentDateFrom] NVARCHAR(4000) NULL,
    [SentDateTo] NVARCHAR(4000) NULL
);

CREATE TABLE [EmailSpoolerDetail] (
    [EmailSpoolerDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [EmailSpoolerID] BIGINT NULL,
    [LocationID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [EmailTemplate] (
    [EmailTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [TemplateName] NVARCHAR(4000) NULL,
    [TemplateDescription] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [LayoutID] INT NULL,
    [Subject] NVARCHAR(4000) NULL,
    [Body] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [EmailTemplateAndDistributionListDetail] (
    [EmailTemplateAndDistributionListDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [DetailType] NVARCHAR(4000) NULL,
    [Value] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Equation] (
    [EquationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementID] INT NULL,
    [Equation] NVARCHAR(4000) NULL,
    [EquationDescription] NVARCHAR(4000) NULL,
    [EquationPrefix] NVARCHAR(4000) NULL,
    [EquationTypeID] INT NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [EquationData] NVARCHAR(4000) NULL
);

CREATE TABLE [EquationSet] (
    [EquationSetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [EquationDescription] NVARCHAR(4000) NULL,
    [EquationSetName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [InstrumentID] INT NULL,
    [LocationID] INT NULL
);

CREATE TABLE [EquationSetDetail] (
    [EquationSetDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [EquationSetID] INT NULL,
    [EquationPrefix] NVARCHAR(4000) NULL,
    [EquationID] INT NULL,
    [EquationDescription] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [EquationType] (
    [EquationTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [EquationType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [equationTypeName] NVARCHAR(4000) NULL
);

CREATE TABLE [FileParser] (
    [FileParserID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DestinationPath] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [InstrumentImportTemplateID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SourceFileType] NVARCHAR(4000) NULL,
    [SourcePath] NVARCHAR(4000) NULL,
    [ArchivePath] NVARCHAR(4000) NULL,
    [EmailAlertAddress] NVARCHAR(4000) NULL
);

CREATE TABLE [FileParserLog] (
    [FileParserLogID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ErrorDescription] NVARCHAR(4000) NULL,
    [FileParserID] INT NULL,
    [FileParserType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ParsedFile] NVARCHAR(4000) NULL,
    [StatusID] INT NULL
);

CREATE TABLE [FileTransferSpooler] (
    [FileTransferSpoolerID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Destination] NVARCHAR(4000) NULL,
    [DigitalCertificate] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NoOfTry] INT NULL,
    [Password] NVARCHAR(4000) NULL,
    [ResponseMessage] NVARCHAR(4000) NULL,
    [SentBy] NVARCHAR(4000) NULL,
    [SentOn] DATETIME NULL,
    [SentStatus] INT NULL,
    [SourceFileName] NVARCHAR(4000) NULL,
    [SourceFilePath] NVARCHAR(4000) NULL,
    [TransmissionTypeFlag] INT NULL,
    [UserName] NVARCHAR(4000) NULL
);

CREATE TABLE [Fleet] (
    [FleetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [FleetName] NVARCHAR(4000) NULL,
    [FleetDescription] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [InvoicingClientID] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [StatusName] NVARCHAR(4000) NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [AssetID] INT NULL,
    [ManagementCompany] NVARCHAR(4000) NULL,
    [MultipleContractIDs] NVARCHAR(4000) NULL
);

CREATE TABLE [FleetAsset] (
    [FleetAssetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FleetID] INT NULL,
    [AssetID] INT NULL,
    [Active] BIT NULL,
    [ManagementCompany] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [AssetNo] NVARCHAR(4000) NULL,
    [AssetName] NVARCHAR(4000) NULL
);

CREATE TABLE [Form] (
    [FormID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FormName] NVARCHAR(4000) NULL,
    [Desc] NVARCHAR(4000) NULL,
    [FormTypeID] INT NULL,
    [FormSubTypeID] INT NULL,
    [Version] INT NULL,
    [StatusID] INT NULL,
    [Extractor] NVARCHAR(4000) NULL,
    [ValidationFile] VARBINARY(8000) NULL,
    [ValidationFileType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [FormFormSourceSetting] (
    [FormFormSourceSettingID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FormSourceSettingID] INT NULL,
    [FormID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [FormSettingType] (
    [FormSettingTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FormSettingTypeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [FormSourceSetting] (
    [FormSourceSettingID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FormSettingTypeID] INT NULL,
    [Setting] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [FormSubType] (
    [FormSubTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FormSubTypeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [FormType] (
    [FormTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FormTypeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Functionality] (
    [FunctionalityID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [FunctionalityName] NVARCHAR(4000) NULL,
    [Icon] VARBINARY(8000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [ModuleID] INT NULL
);

CREATE TABLE [FunctionalityToPermission] (
    [FunctionalityToPermissionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [FunctionalityID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PermissionID] INT NULL
);

CREATE TABLE [Grade] (
    [GradeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [GradeName] NVARCHAR(4000) NULL,
    [GradeDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Barcode] NVARCHAR(4000) NULL
);

CREATE TABLE [GradeToObject] (
    [GradeToObjectID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [GradeID] INT NULL,
    [GradeToObjectName] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Hazard] (
    [HazardID] INT IDENTITY NOT NULL PRIMARY KEY,
    [HazardName] NVARCHAR(4000) NULL,
    [HazardDescription] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [Category] NVARCHAR(4000) NULL,
    [HazardImage] VARBINARY(8000) NULL,
    [RegulationCode] NVARCHAR(4000) NULL,
    [AdditionalTag] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [HazardObject] (
    [HazardObjectID] INT IDENTITY NOT NULL PRIMARY KEY,
    [HazardID] INT NULL,
    [NoteID] BIGINT NULL,
    [Severity] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [HazardToCountry] (
    [HazardToCountryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [HazardID] INT NULL,
    [Country] NVARCHAR(4000) NULL
);

CREATE TABLE [HistoricalData] (
    [HistoricalDataID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [ProductID] INT NULL,
    [ProductSubCategory] NVARCHAR(4000) NULL,
    [GradeID] INT NULL,
    [SchemeID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [PreformedHeaderID] INT NULL,
    [UnitID] INT NULL,
    [Calculation] NVARCHAR(4000) NULL,
    [PrepWeight] NVARCHAR(4000) NULL,
    [PilotType] NVARCHAR(4000) NULL,
    [PilotFrequency] NVARCHAR(4000) NULL,
    [LastPilotDate] DATETIME NULL,
    [IsPilotFirstSample] BIT NULL,
    [LCL] DECIMAL(18, 6) NULL,
    [LCLWarning] DECIMAL(18, 6) NULL,
    [UCL] DECIMAL(18, 6) NULL,
    [UCLWarning] DECIMAL(18, 6) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [TotalResult] INT NULL,
    [EvaluatedResult] INT NULL,
    [DepartmentID] INT NULL,
    [STDDEV] DECIMAL(18, 6) NULL,
    [MeanValue] DECIMAL(18, 6) NULL,
    [IsClientSet] BIT NULL,
    [NoPrepInstructionsSet] BIT NULL,
    [NoWorkItemSet] BIT NULL,
    [NoPilotInformationSet] BIT NULL
);

CREATE TABLE [HistoricalDataStatistic] (
    [HistoricalDataStatisticID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [HistoricalDataID] BIGINT NULL,
    [ResultID] BIGINT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [SampleName] NVARCHAR(4000) NULL,
    [ResultEntry] DECIMAL(18, 6) NULL,
    [ResultOrignalUnitID] INT NULL,
    [ResultFormatedEntry] NVARCHAR(4000) NULL,
    [ResultReportedUnitID] INT NULL,
    [ResultRepFormatedEntry] NVARCHAR(4000) NULL,
    [ConvertedEntry] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [HistoricalDataTrial] (
    [HistoricalDataTrialID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [HistoricalDataID] BIGINT NULL,
    [JobTypeID] INT NULL,
    [NoOfTrial] SMALLINT NULL,
    [FirstResultDate] DATETIME NULL,
    [LastResultDate] DATETIME NULL,
    [TotalResult] INT NULL,
    [MinResult] DECIMAL(18, 6) NULL,
    [MaxResult] DECIMAL(18, 6) NULL,
    [MinOutlier] DECIMAL(18, 6) NULL,
    [MaxOutlier] DECIMAL(18, 6) NULL,
    [TotalOutlier] INT NULL,
    [STDDev] DECIMAL(18, 6) NULL,
    [Mean] DECIMAL(18, 6) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [ImportExport] (
    [ImportExportID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FileName] NVARCHAR(4000) NULL,
    [FilePath] NVARCHAR(4000) NULL,
    [Name] NVARCHAR(4000) NULL,
    [Header] BIT NULL,
    [DataTemplate] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [InboundMessage] (
    [InboundMessageID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [MessageXML] NVARCHAR(4000) NULL,
    [SourceSystem] NVARCHAR(4000) NULL,
    [DestinationSystem] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL,
    [KeyID] BIGINT NULL,
    [MessageType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Sequence] BIGINT NULL,
    [Priority] INT NULL,
    [IsProcessed] BIT NULL,
    [ErrorDescription] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [InspectionLocation] (
    [InspectionLocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InspectionLocationName] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [InspectionLocationTypeName] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [Country] NVARCHAR(4000) NULL,
    [City] NVARCHAR(4000) NULL
);

CREATE TABLE [Instrument] (
    [InstrumentID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InstrumentTypeID] INT NULL,
    [InstrumentName] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [ArchivePath] NVARCHAR(4000) NULL,
    [CalibrationExpireDate] DATETIME NULL,
    [CalibrationInterval] INT NULL,
    [CalibrationLastUpdatedDate] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [FilePath] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [InstrumentConfigurationID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PhysicalLocation] NVARCHAR(4000) NULL,
    [PortName] NVARCHAR(4000) NULL,
    [SerialNO] NVARCHAR(4000) NULL,
    [InstrumentDescription] NVARCHAR(4000) NULL,
    [IsTMAssignable] BIT NULL,
    [IsDecommissioned] BIT NULL,
    [IsOutOfService] BIT NULL,
    [OutOfServiceDate] DATETIME NULL,
    [OutOfServiceBy] NVARCHAR(4000) NULL,
    [DecommissionedDate] DATETIME NULL,
    [DecommissionedBy] NVARCHAR(4000) NULL,
    [IsScheduleEnabled] BIT NULL,
    [PurchaseDate] DATETIME NULL,
    [ServiceStartDate] DATETIME NULL,
    [IsServiceContract] BIT NULL,
    [InstrumentTag] NVARCHAR(4000) NULL,
    [LabSectionID] INT NULL,
    [CategoryName] NVARCHAR(4000) NULL,
    [Manufacturer] NVARCHAR(4000) NULL,
    [Model] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [InstrumentTypeFlags] INT NULL
);

CREATE TABLE [InstrumentConfiguration] (
    [InstrumentConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [Model] NVARCHAR(4000) NULL,
    [Manufacturer] NVARCHAR(4000) NULL,
    [BaudRate] INT NULL,
    [Parity] INT NULL,
    [StopBits] INT NULL,
    [DataBits] INT NULL,
    [LowerWeight] INT NULL,
    [UpperWeight] INT NULL,
    [Multiplier] INT NULL,
    [SkipBefore] INT NULL,
    [ChopAfter] INT NULL,
    [MsgSize] INT NULL,
    [GetDataImmediate] NVARCHAR(4000) NULL,
    [GetDataStable] NVARCHAR(4000) NULL,
    [ResetCommand] NVARCHAR(4000) NULL,
    [GetSerialNO] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CalibrationTolerance] DECIMAL(18, 6) NULL,
    [RunSize] INT NULL
);

CREATE TABLE [InstrumentImportTemplate] (
    [InstrumentImportTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [TemplateName] NVARCHAR(4000) NULL,
    [IsSequential] BIT NULL,
    [IsRunNumberFileName] BIT NULL,
    [SkipLines] INT NULL,
    [TakeLines] INT NULL,
    [JobNumberCell] NVARCHAR(4000) NULL,
    [RunNumberCell] NVARCHAR(4000) NULL,
    [ClientNumberCell] NVARCHAR(4000) NULL,
    [DateTimeCell] NVARCHAR(4000) NULL,
    [ColumnHeaderRowOffset] INT NULL,
    [UnitsHeaderRowOffset] INT NULL,
    [DataStartRowOffset] INT NULL,
    [SequentialDataBlockStartString] NVARCHAR(4000) NULL,
    [SequentialColumnNameOffset] NVARCHAR(4000) NULL,
    [SequentialResultOffset] INT NULL,
    [SequentialSampleNameRowOffset] INT NULL,
    [SequantialSampleNameColumnOffset] INT NULL,
    [SequentialUnitsOffset] INT NULL,
    [Delimiters] NVARCHAR(4000) NULL,
    [JobNameColumnName] NVARCHAR(4000) NULL,
    [JobNameRegexFilter] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [SequenceNumberColumnName] NVARCHAR(4000) NULL,
    [SequenceNumberRegexFilter] NVARCHAR(4000) NULL,
    [SampleNameColumnIndex] INT NULL,
    [TakeUntil] NVARCHAR(4000) NULL,
    [FilterCharacters] NVARCHAR(4000) NULL,
    [ExcludeColumns] NVARCHAR(4000) NULL,
    [ColumnNameRegexFilter] NVARCHAR(4000) NULL,
    [SequentialDataBlockTakeUntil] NVARCHAR(4000) NULL,
    [ResultRegexFilter] NVARCHAR(4000) NULL
);

CREATE TABLE [InstrumentRun] (
    [InstrumentRunID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CurrentProcessStepID] INT NULL,
    [Flags] INT NULL,
    [InstrumentID] INT NULL,
    [JobNumbers] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Locked] BIT NULL,
    [LockedBy] NVARCHAR(4000) NULL,
    [LockedOn] DATETIME NULL,
    [RunNumber] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [XMLFile] NVARCHAR(4000) NULL,
    [InstrumentWorkFlowManagerID] INT NULL,
    [InstrumentFile] NVARCHAR(4000) NULL,
    [SettingFile] NVARCHAR(4000) NULL,
    [AuditFile] NVARCHAR(4000) NULL,
    [DateReceivedStart] NVARCHAR(4000) NULL,
    [DateReceivedEnd] NVARCHAR(4000) NULL
);

CREATE TABLE [InstrumentRunDetail] (
    [InstrumentRunDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [FileName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [InstrumentRunID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ProcessStepID] INT NULL,
    [ProcessStepMode] NVARCHAR(4000) NULL,
    [SequenceNo] INT NULL,
    [StatusID] INT NULL,
    [Active] BIT NULL,
    [ProcessFile] NVARCHAR(4000) NULL
);

CREATE TABLE [InstrumentType] (
    [InstrumentTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [InstrumentType] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [InstrumentTypeName] NVARCHAR(4000) NULL
);

CREATE TABLE [InstrumentWorkflow] (
    [InstrumentWorkFlowID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [FileParserID] INT NULL,
    [Flags] INT NULL,
    [InstrumentID] INT NULL,
    [InstrumentWorkflowDescription] NVARCHAR(4000) NULL,
    [InstrumentWorkflowManagerID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [InstrumentWorkflowManager] (
    [InstrumentWorkflowManagerID] INT IDENTITY NOT NULL PRIMARY KEY,
    [flags] INT NULL,
    [locationID] INT NULL,
    [instrumentTypeID] INT NULL,
    [instrumentWorkflowManagerName] NVARCHAR(4000) NULL,
    [instrumentWorkflowManagerDescription] NVARCHAR(4000) NULL,
    [active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [InstrumentWorkflowManagerStep] (
    [InstrumentWorkflowManagerStepID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [InstrumentWorkflowManagerID] INT NULL,
    [InstrumentWorkflowManagerStepDescription] NVARCHAR(4000) NULL,
    [InstrumentWorkflowManagerStepName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ProcessStepID] INT NULL,
    [ProcessStepMode] NVARCHAR(4000) NULL,
    [SequenceNo] INT NULL
);

CREATE TABLE [Inventory] (
    [InventoryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Description] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [ItemID] INT NULL,
    [StorageLocation] NVARCHAR(4000) NULL,
    [StorageItemID] INT NULL,
    [UnitID] INT NULL,
    [Quantity] DECIMAL(18, 6) NULL,
    [Status] NVARCHAR(4000) NULL,
    [AverageCost] DECIMAL(18, 6) NULL,
    [PartNumber] NVARCHAR(4000) NULL,
    [LotNumber] NVARCHAR(4000) NULL,
    [SerialNumber] NVARCHAR(4000) NULL,
    [ExpirationDate] DATETIME NULL,
    [Active] BIT NULL,
    [Flags] INT NULL
);

CREATE TABLE [InventoryActivity] (
    [InventoryActivityID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InventoryID] INT NULL,
    [TransactionON] DATETIME NULL,
    [TransactionBy] NVARCHAR(4000) NULL,
    [Type] NVARCHAR(4000) NULL,
    [Quantity] DECIMAL(18, 6) NULL,
    [Cost] DECIMAL(18, 6) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [PONumber] NVARCHAR(4000) NULL,
    [ReceivedOn] DATETIME NULL,
    [ReceivedBy] NVARCHAR(4000) NULL,
    [InvoiceNumber] NVARCHAR(4000) NULL,
    [OrderID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL
);

CREATE TABLE [InventoryCheckInCheckOut] (
    [InventoryCheckInCheckOutID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [InventoryID] INT NULL,
    [ItemID] INT NULL,
    [Quantity] DECIMAL(18, 6) NULL,
    [UnitID] INT NULL,
    [ActionType] NVARCHAR(4000) NULL,
    [ActionOn] DATETIME NULL,
    [ActionBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [TotalMass] DECIMAL(18, 6) NULL,
    [TotalMassUnitID] INT NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL
);

CREATE TABLE [InventoryItemMapping] (
    [InventoryItemMappingID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ItemID] INT NULL,
    [MappingType] NVARCHAR(4000) NULL,
    [JsonData] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [InventoryUnitDetails] (
    [InventoryUnitDetailsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InventoryID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [DateDisposed] DATETIME NULL,
    [DateOpened] DATETIME NULL,
    [DisposalMethod] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL
);

CREATE TABLE [Invoice] (
    [InvoiceID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CurrencyType] NVARCHAR(4000) NULL,
    [InvoiceConfigID] INT NULL,
    [InvoiceDate] DATETIME NULL,
    [InvoiceFileName] NVARCHAR(4000) NULL,
    [InvoiceFilePath] NVARCHAR(4000) NULL,
    [InvoiceNumber] BIGINT NULL,
    [InvoiceStatus] INT NULL,
    [InvoiceType] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [MergeDate] DATETIME NULL,
    [MergeInvoiceFileName] NVARCHAR(4000) NULL,
    [MergeInvoiceFilePath] NVARCHAR(4000) NULL,
    [MergeInvoiceNumber] BIGINT NULL,
    [MergeStatus] INT NULL,
    [StorageCutOffDate] DATETIME NULL,
    [TotalAmount] DECIMAL(18, 6) NULL,
    [ParentJobID] BIGINT NULL,
    [Flags] INT NULL,
    [Address] NVARCHAR(4000) NULL,
    [SiteName] NVARCHAR(4000) NULL,
    [InvoiceHeader] NVARCHAR(4000) NULL,
    [GrossAmount] DECIMAL(18, 6) NULL,
    [GSTAmount] DECIMAL(18, 6) NULL,
    [ExportedToZIGG] SMALLINT NULL,
    [ExportedToZIGGOn] DATETIME NULL,
    [InvoiceGroupID] INT NULL,
    [Discount] DECIMAL(18, 6) NULL,
    [DiscountType] NVARCHAR(4000) NULL,
    [DiscountValue] DECIMAL(18, 6) NULL,
    [GST] INT NULL,
    [InvoiceDueDate] DATETIME NULL,
    [TaxRateCode] NVARCHAR(4000) NULL,
    [PaymentTerms] NVARCHAR(4000) NULL,
    [ShipAddress] NVARCHAR(4000) NULL,
    [TargetCurrencyID] INT NULL,
    [TargetCurrencyRate] DECIMAL(18, 6) NULL,
    [TargetRateValue] DECIMAL(18, 6) NULL,
    [FlexInvoiceNumber] NVARCHAR(4000) NULL,
    [ShipClientID] INT NULL,
    [CurrencyID] INT NULL,
    [ApprovedOn] DATETIME NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [FinalisedOn] DATETIME NULL,
    [FinalisedBy] NVARCHAR(4000) NULL,
    [GlobalCurrencyRate] DECIMAL(18, 6) NULL,
    [GlobalRateValue] DECIMAL(18, 6) NULL
);

CREATE TABLE [InvoiceCalConfig] (
    [InvoiceCalConfigID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CostItemCategoryID] INT NULL,
    [WorkTypeID] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [InvoiceCalConfigCostItemIdentify] (
    [InvoiceCalConfigCostItemIdentifyID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InvoiceCalConfigDetailID] INT NULL,
    [TableName] NVARCHAR(4000) NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SourceQuery] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LabelText] NVARCHAR(4000) NULL
);

CREATE TABLE [InvoiceCalConfigDetail] (
    [InvoiceCalConfigDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InvoiceCalConfigID] INT NULL,
    [InvoiceCalConfigDetailName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [InvoiceCalConfigDetailCriteria] (
    [InvoiceCalConfigDetailCriteriaID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InvoiceCalConfigDetailID] INT NULL,
    [TableName] NVARCHAR(4000) NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [WhereClause] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [UpdateField] NVARCHAR(4000) NULL,
    [UpdateValue] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [InvoiceConfig] (
    [InvoiceConfigID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AccountNum] NVARCHAR(4000) NULL,
    [BankName] NVARCHAR(4000) NULL,
    [BSBNum] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [EFTPaymentTo] NVARCHAR(4000) NULL,
    [EndDate] DATETIME NULL,
    [FaxNumber] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PhoneNumber] NVARCHAR(4000) NULL,
    [StartDate] DATETIME NULL,
    [StorageDaysAllowance] INT NULL,
    [Email_Add] NVARCHAR(4000) NULL
);

CREATE TABLE [InvoiceDetail] (
    [InvoiceDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ContractDetailID] INT NULL,
    [CostAmount] DECIMAL(18, 6) NULL,
    [CostCode] NVARCHAR(4000) NULL,
    [CostDesc] NVARCHAR(4000) NULL,
    [CostItemUnitID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [InvoiceID] INT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [SubTotal] DECIMAL(18, 6) NULL,
    [UnitNum] DECIMAL(18, 6) NULL,
    [GST] INT NULL,
    [StorageMaterialTypeID] INT NULL,
    [StorageActionID] INT NULL,
    [StorageDaysBillable] INT NULL,
    [StorageDaysHeld] INT NULL,
    [StorageSampleCount] INT NULL,
    [StorageFlag] INT NULL,
    [JobStorageRegimeID] INT NULL,
    [NoOfUnits] INT NULL,
    [ExtraData] NVARCHAR(4000) NULL,
    [Discount] DECIMAL(18, 6) NULL,
    [DiscountType] NVARCHAR(4000) NULL,
    [DiscountValue] DECIMAL(18, 6) NULL,
    [BusinessUnitName] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [TaxRateCode] NVARCHAR(4000) NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [FlexItemNumber] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LineNumber] DECIMAL(18, 6) NULL,
    [PercentComplete] DECIMAL(18, 6) NULL,
    [IntegratedOn] DATETIME NULL,
    [IntegratedBy] NVARCHAR(4000) NULL,
    [TranslatedDesc] NVARCHAR(4000) NULL,
    [LanguageID] INT NULL
);

CREATE TABLE [InvoiceGroup] (
    [InvoiceGroupID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [WorkTypeID] INT NULL,
    [InvoiceGroupName] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Item] (
    [ItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ItemCode] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Type] NVARCHAR(4000) NULL,
    [SubType] NVARCHAR(4000) NULL,
    [Manufacturer] NVARCHAR(4000) NULL,
    [DefaultCost] DECIMAL(18, 6) NULL,
    [DefaultCurrencyID] INT NULL,
    [DefaultQuantity] INT NULL,
    [DefaultVendorID] INT NULL,
    [DefaultStorageLocation] NVARCHAR(4000) NULL,
    [DefaultUnitID] INT NULL,
    [ThresholdMinQty] INT NULL,
    [ThresholdMaxQty] INT NULL,
    [Barcode] NVARCHAR(4000) NULL,
    [EnableInventory] BIT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [DefaultStorageItemID] INT NULL
);

CREATE TABLE [Job] (
    [JobID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ClientID] INT NULL,
    [ClientOrderNO] NVARCHAR(4000) NULL,
    [ConsignmentNote] NVARCHAR(4000) NULL,
    [CourierID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DateReceived] DATETIME NULL,
    [DepartmentsID] INT NULL,
    [EstimatedDaysToFinish] INT NULL,
    [Fibrous] BIT NULL,
    [Flags] INT NULL,
    [JobDescription] NVARCHAR(4000) NULL,
    [JobPrefix] NVARCHAR(4000) NULL,
    [JobSuffix] NVARCHAR(4000) NULL,
    [JobTypeID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Project] NVARCHAR(4000) NULL,
    [SamplePrepTypeID] INT NULL,
    [SampleTypeID] INT NULL,
    [StatusID] INT NULL,
    [TargetDaysToFinish] INT NULL,
    [YardLocationID] INT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [CoreDiameter] DECIMAL(18, 6) NULL,
    [DivisionID] SMALLINT NULL,
    [JobTemplate] NVARCHAR(4000) NULL,
    [ExtraBlankAt] INT NULL,
    [BlankAtZero] BIT NULL,
    [IsBlankFixed] BIT NULL,
    [CycleSize] INT NULL,
    [FixedStandardAt] INT NULL,
    [RandomStandardPerCycle] INT NULL,
    [FixedDuplicateAt] INT NULL,
    [RandomDuplicatePerCycle] INT NULL,
    [RandomSplitPerCycle] INT NULL,
    [IncrementBetween] INT NULL,
    [NumberInRanges] BIT NULL,
    [PriorityStatusID] INT NULL,
    [SampleStatusID] INT NULL,
    [PrebookSummaryOrder] INT NULL,
    [ParentJobID] BIGINT NULL,
    [WorkflowID] INT NULL,
    [ClientAddressID] INT NULL,
    [ContractID] INT NULL,
    [SiteID] INT NULL,
    [GroupCount] INT NULL,
    [SamplePrepPCComplete] INT NULL,
    [SamplePrepSizingComplete] BIT NULL,
    [SamplePrepSizingPcReport] DECIMAL(18, 6) NULL,
    [SamplePrepSizeSampleNo] BIGINT NULL,
    [SamplePrepSizeDate] DATETIME NULL,
    [BuyerID] INT NULL,
    [AnalysisTonnage] FLOAT NULL,
    [BusinessUnitName] NVARCHAR(4000) NULL,
    [CoalTypeID] INT NULL,
    [CustomerRef] NVARCHAR(4000) NULL,
    [ExportCoalTypeID] INT NULL,
    [LoadingStartDate] DATETIME NULL,
    [LoadingFinishDate] DATETIME NULL,
    [LoadPortID] INT NULL,
    [LotSize] FLOAT NULL,
    [CompositeMass] FLOAT NULL,
    [NumberOfLots] INT NULL,
    [BerthID] INT NULL,
    [RemnantTon] FLOAT NULL,
    [TaskCode] NVARCHAR(4000) NULL,
    [TurnAroundTime] INT NULL,
    [VesselName] NVARCHAR(4000) NULL,
    [VesselTonnage] FLOAT NULL,
    [WorkTypeID] INT NULL,
    [ZigProductCode] NVARCHAR(4000) NULL,
    [ZigContractNo] NVARCHAR(4000) NULL,
    [ClientContact] NVARCHAR(4000) NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [InvoiceValue] DECIMAL(18, 6) NULL,
    [InvoiceCurrencyID] INT NULL,
    [PROFORMACURRENCYID] INT NULL,
    [PROFORMAVALUE] DECIMAL(18, 6) NULL,
    [TargetDate] DATETIME NULL,
    [TargetDateApprovedBy] NVARCHAR(4000) NULL,
    [TargetDateApprovedOn] DATETIME NULL,
    [ExpectedDate] DATETIME NULL,
    [IsJobHoldingArea] BIT NULL,
    [SourceSystemID] BIGINT NULL,
    [SourceSystemJobName] NVARCHAR(4000) NULL,
    [SourceSystemLastIntegratedOn] DATETIME NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [ClientAddress] NVARCHAR(4000) NULL,
    [SiteName] NVARCHAR(4000) NULL,
    [ContractNumber] NVARCHAR(4000) NULL,
    [ContractDescription] NVARCHAR(4000) NULL,
    [CoalTypeName] NVARCHAR(4000) NULL,
    [ExportCoalTypeName] NVARCHAR(4000) NULL,
    [BerthName] NVARCHAR(4000) NULL,
    [LoadPortName] NVARCHAR(4000) NULL,
    [LoadPortDescription] NVARCHAR(4000) NULL,
    [BuyerName] NVARCHAR(4000) NULL,
    [LockedBy] NVARCHAR(4000) NULL,
    [LockedOn] DATETIME NULL,
    [IsLocked] BIT NULL,
    [SchemeID] INT NULL,
    [DateFinished] DATETIME NULL,
    [PrepFinishedDate] DATETIME NULL,
    [ProductionListPriority] INT NULL,
    [WebSubmissionID] INT NULL,
    [OriginalDateFinished] DATETIME NULL,
    [AssetID] INT NULL,
    [TerminalID] INT NULL,
    [RequestDate] DATETIME NULL,
    [TerminalOther] NVARCHAR(4000) NULL,
    [ProductOther] NVARCHAR(4000) NULL,
    [GradeOther] NVARCHAR(4000) NULL,
    [AddressID] INT NULL,
    [AddressFlags] INT NULL,
    [ClientZigNo] INT NULL,
    [AddressLine1] NVARCHAR(4000) NULL,
    [AddressLine2] NVARCHAR(4000) NULL,
    [AddressLine3] NVARCHAR(4000) NULL,
    [City] NVARCHAR(4000) NULL,
    [State] NVARCHAR(4000) NULL,
    [PostalCode] NVARCHAR(4000) NULL,
    [TotalSamples] INT NULL,
    [TotalMessage] INT NULL,
    [SamplesCount] INT NULL,
    [JobLocation_Type] NVARCHAR(4000) NULL,
    [JobVerifuel_ProductGradeID] INT NULL,
    [JobVerifuel_BunkerDate] DATETIME NULL,
    [JobVerifuel_DensityType] NVARCHAR(4000) NULL,
    [JobTank_TankID] NVARCHAR(4000) NULL,
    [OperationControl] INT NULL
);

CREATE TABLE [JobCharge] (
    [JobChargeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [CostItemID] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [Qty] INT NULL,
    [Price] DECIMAL(18, 6) NULL,
    [LocationId] INT NULL,
    [Total] DECIMAL(18, 6) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [InvoiceID] INT NULL,
    [InvoiceGroupID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL
);

CREATE TABLE [JobClient] (
    [JobID] BIGINT NULL,
    [ClientID] INT NULL,
    [ReportedClientName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [AddressID] INT NULL,
    [SourceSystemClientID] NVARCHAR(4000) NULL,
    [ClientRefNo] NVARCHAR(4000) NULL,
    [ReportedTitle] NVARCHAR(4000) NULL,
    PRIMARY KEY ([JobID], [ClientID], [BelongsTo], [RecordID])
);

CREATE TABLE [JobCoal] (
    [JobCoalID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobMasterID] BIGINT NULL,
    [JobCoalDescription] NVARCHAR(4000) NULL,
    [JobName] NVARCHAR(4000) NULL,
    [WorktypeID] INT NULL,
    [DivisionID] INT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [NumberInRanges] BIT NULL,
    [Fibrous] BIT NULL,
    [JobID] BIGINT NULL,
    [ParentJobID] BIGINT NULL,
    [CourierID] INT NULL,
    [DepartmentsID] INT NULL,
    [EstimatedDaysToFinish] INT NULL,
    [JobTypeID] INT NULL,
    [SamplePrepTypeID] INT NULL,
    [SampleTypeID] INT NULL,
    [StatusID] INT NULL,
    [TargetDaysToFinish] INT NULL,
    [YardLocationID] INT NULL,
    [ExtraBlankAt] INT NULL,
    [CycleSize] INT NULL,
    [FixedStandardAt] INT NULL,
    [RandomStandardPerCycle] INT NULL,
    [FixedDuplicateAt] INT NULL,
    [RandomDuplicatePerCycle] INT NULL,
    [RandomSplitPerCycle] INT NULL,
    [IncrementBetween] INT NULL,
    [AddressID] INT NULL,
    [AddressFlags] INT NULL,
    [ClientID] INT NULL,
    [ClientZigNo] INT NULL,
    [ClientOrderNO] NVARCHAR(4000) NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [JobDescription] NVARCHAR(4000) NULL,
    [JobPrefix] NVARCHAR(4000) NULL,
    [JobSuffix] NVARCHAR(4000) NULL,
    [Project] NVARCHAR(4000) NULL,
    [AddressLine1] NVARCHAR(4000) NULL,
    [AddressLine2] NVARCHAR(4000) NULL,
    [AddressLine3] NVARCHAR(4000) NULL,
    [City] NVARCHAR(4000) NULL,
    [State] NVARCHAR(4000) NULL,
    [PostalCode] NVARCHAR(4000) NULL,
    [ConsignmentNote] NVARCHAR(4000) NULL,
    [DateReceivedStart] DATETIME NULL,
    [DateReceivedEnd] DATETIME NULL,
    [DateFinishedStart] DATETIME NULL,
    [DateFinishedEnd] DATETIME NULL,
    [LockedBy] NVARCHAR(4000) NULL,
    [CoaltypeID] INT NULL,
    [TaskCode] NVARCHAR(4000) NULL
);

CREATE TABLE [JobDigest] (
    [JobDigestID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DigestCode] NVARCHAR(4000) NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Stage] INT NULL,
    [LocationId] INT NULL
);

CREATE TABLE [JobDigestStatistic] (
    [JobID] BIGINT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [ResultsIN] INT NULL,
    [ResultsNOTIN] INT NULL,
    [WeightsIN] INT NULL,
    [WeightsNOTIN] INT NULL,
    [CheckResultsIN] INT NULL,
    [CheckResultsNOTIN] INT NULL,
    [CheckWeightsIN] INT NULL,
    [CheckWeightsNOTIN] INT NULL,
    [UpdatedOn] DATETIME NULL,
    [Determin] INT NULL,
    [Stage] INT NULL
);

CREATE TABLE [JobElement] (
    [JobElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AllowNegatives] BIT NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [EquationID] INT NULL,
    [Flags] INT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [Reported] BIT NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [ReportOrder] INT NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [UnitID] INT NULL,
    [WeightColumn] NVARCHAR(4000) NULL,
    [IsSignedOff] BIT NULL,
    [SignedOn] DATETIME NULL,
    [SignedBy] NVARCHAR(4000) NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [DisplayOrder] INT NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [SuiteReplicateCount] SMALLINT NULL
);

CREATE TABLE [JobElementFactors] (
    [JobElementFactorsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AppliedFactor] DECIMAL(18, 6) NULL,
    [FactorA] DECIMAL(18, 6) NULL,
    [FactorB] DECIMAL(18, 6) NULL,
    [FactorC] DECIMAL(18, 6) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Type] NVARCHAR(4000) NULL,
    [ApplyCorrection] BIT NULL,
    [InterElementSource] NVARCHAR(4000) NULL
);

CREATE TABLE [JobFieldTemplate] (
    [JobFieldTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [JobFieldTemplateDescription] NVARCHAR(4000) NULL,
    [JobFieldTemplateName] NVARCHAR(4000) NULL,
    [LabDefault] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Target] NVARCHAR(4000) NULL
);

CREATE TABLE [JobFood] (
    [JobID] BIGINT NOT NULL PRIMARY KEY,
    [Processor] NVARCHAR(4000) NULL,
    [ProcessorDetail] NVARCHAR(4000) NULL,
    [TotalContainer] SMALLINT NULL,
    [PackageDetail] NVARCHAR(4000) NULL,
    [SerialNo] NVARCHAR(4000) NULL,
    [ConsignmentGrade] NVARCHAR(4000) NULL,
    [ConsignmentCode] NVARCHAR(4000) NULL,
    [RegistrationNo] NVARCHAR(4000) NULL,
    [TotalCases] SMALLINT NULL,
    [SealNo] NVARCHAR(4000) NULL,
    [Brand] NVARCHAR(4000) NULL,
    [DestinationCountry] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [JobCoordinator] NVARCHAR(4000) NULL,
    [SaleCoordinator] NVARCHAR(4000) NULL,
    [JobName] NVARCHAR(4000) NULL,
    [JobTypeID] INT NULL,
    [TargetDate] DATETIME NULL,
    [ExpectedDate] DATETIME NULL,
    [StatusID] INT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [ClientAddressID] INT NULL,
    [ClientOrderNO] NVARCHAR(4000) NULL,
    [CustomerRef] NVARCHAR(4000) NULL,
    [NumberOfLots] INT NULL,
    [BuyerID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [WorkTypeID] INT NULL,
    [DateReceived] DATETIME NULL,
    [DateFinished] DATETIME NULL,
    [JobTemplate] NVARCHAR(4000) NULL,
    [InvoiceStatus] NVARCHAR(4000) NULL,
    [TargetDaysToFinish] INT NULL
);

CREATE TABLE [JobLabSection] (
    [JobLabSectionID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [JobID] BIGINT NULL,
    [LabSectionID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [TargetDate] DATETIME NULL,
    [TotalScheme] INT NULL,
    [SuiteLabSectionID] INT NULL,
    [Reason] NVARCHAR(4000) NULL,
    [Flags] INT NULL
);

CREATE TABLE [JobLabSectionAnalysis] (
    [JobID] BIGINT NULL,
    [LabSectionID] INT NULL,
    [LabSectionName] NVARCHAR(4000) NULL,
    [SchemeName] NVARCHAR(4000) NULL,
    [StatusName] NVARCHAR(4000) NULL,
    [Reportable] INT NULL,
    [DateApproved] DATETIME NULL
);

CREATE TABLE [JobLocation] (
    [JobLocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [LocationID] INT NULL,
    [Type] NVARCHAR(4000) NULL,
    [ProductionListPriority] INT NULL,
    [ProductionListCTAT] INT NULL,
    [ProductionListEFD] INT NULL,
    [DispatchedOn] DATETIME NULL,
    [DispatchedBy] NVARCHAR(4000) NULL,
    [ReceivedOn] DATETIME NULL,
    [ReceivedBy] NVARCHAR(4000) NULL,
    [ConsignmentNote] NVARCHAR(4000) NULL,
    [CourierID] INT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [JobName] NVARCHAR(4000) NULL
);

CREATE TABLE [JobMMT] (
    [JobID] BIGINT NOT NULL PRIMARY KEY,
    [BoxNo] NVARCHAR(4000) NULL,
    [Team] NVARCHAR(4000) NULL,
    [JobCoordinator] NVARCHAR(4000) NULL,
    [LotNo] NVARCHAR(4000) NULL,
    [GradeOrdered] NVARCHAR(4000) NULL,
    [IsMadeUpComposite] BIT NULL,
    [IsNoMsds] BIT NULL,
    [Presentation] NVARCHAR(4000) NULL,
    [IsActivated] BIT NULL,
    [IsActivatedOn] DATETIME NULL,
    [IsAvtivatedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [EntryBy] NVARCHAR(4000) NULL,
    [EntryDate] DATETIME NULL,
    [ExternalSourceSystem] NVARCHAR(4000) NULL,
    [ExternalDestinationSystem] NVARCHAR(4000) NULL,
    [HoldReason] NVARCHAR(4000) NULL,
    [WeightRef] NVARCHAR(4000) NULL,
    [JobName] NVARCHAR(4000) NULL,
    [SourceSystemJobName] NVARCHAR(4000) NULL,
    [JobTypeID] INT NULL,
    [TargetDate] DATETIME NULL,
    [ExpectedDate] DATETIME NULL,
    [StatusID] INT NULL,
    [ProductionListPriority] INT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [IsJobHoldingArea] BIT NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [WorkTypeID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [PrepFinishedDate] DATETIME NULL,
    [FirstClientSampleNo] NVARCHAR(4000) NULL,
    [LastClientSampleNo] NVARCHAR(4000) NULL,
    [DateReceived] DATETIME NULL,
    [JobTemplate] NVARCHAR(4000) NULL,
    [DateFinished] DATETIME NULL,
    [JobMessageCount] INT NULL,
    [NumberOfSamples] INT NULL,
    [Lab] INT NULL,
    [ReceivedDateFrom] DATETIME NULL,
    [ReceivedDateTo] DATETIME NULL,
    [JobStatusID] INT NULL,
    [SchemeID] INT NULL,
    [MethodCode] NVARCHAR(4000) NULL,
    [MultipleSchemeIds] NVARCHAR(4000) NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [LotRef] NVARCHAR(4000) NULL,
    [TestFlags] INT NULL
);

CREATE TABLE [JobMaster] (
    [JobMasterID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobName] NVARCHAR(4000) NULL,
    [WorktypeID] INT NULL,
    [DivisionID] INT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [JobNormaliseSet] (
    [JobNormaliseSetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [JobID] BIGINT NULL,
    [NormaliseSetID] INT NULL
);

CREATE TABLE [JobOP] (
    [JobID] BIGINT NOT NULL PRIMARY KEY,
    [JobName] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [Lab] INT NULL,
    [ReceivedDateFrom] DATETIME NULL,
    [ReceivedDateTo] DATETIME NULL,
    [JobTypeID] INT NULL,
    [JobStatusID] INT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [OperationType] NVARCHAR(4000) NULL,
    [JobCoordinator] NVARCHAR(4000) NULL,
    [OvertimeApproved] BIT NULL,
    [OvertimeCharged] BIT NULL,
    [Flags] INT NULL,
    [SourceSystemJobName] NVARCHAR(4000) NULL,
    [SourceSystemID] BIGINT NULL,
    [AssetName] NVARCHAR(4000) NULL,
    [ExtraBlankAt] INT NULL,
    [SampleAssetName] NVARCHAR(4000) NULL,
    [TerminalID] INT NULL,
    [CoordinatorEmail] NVARCHAR(4000) NULL,
    [OvertimeApprovalBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SampleTiming] NVARCHAR(4000) NULL,
    [AlterationCounter] SMALLINT NULL,
    [IsRoutineJob] BIT NULL,
    [ExpectedDate2] DATETIME NULL,
    [TargetDate] DATETIME NULL,
    [ExpectedDate] DATETIME NULL,
    [StatusID] INT NULL,
    [JobDescription] NVARCHAR(4000) NULL,
    [WorkTypeID] INT NULL,
    [LocationID] INT NULL,
    [JobTemplate] NVARCHAR(4000) NULL
);

CREATE TABLE [JobPriorityTrackingStatus] (
    [JobID] BIGINT NULL,
    [TrackingProcessName] NVARCHAR(4000) NULL,
    [ConnectingString] NVARCHAR(4000) NULL,
    [AnalysisLocationID] INT NULL,
    [TrackingProcessID] INT NULL,
    [CurrentJobTrackingWorkflowDetailID] INT NULL,
    [StatusID] INT NULL,
    [StatusName] NVARCHAR(4000) NULL,
    [UpdatedBy] NVARCHAR(4000) NULL,
    [UpdatedOn] DATETIME NULL
);

CREATE TABLE [JobQCRule] (
    [JobQCRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [QCRuleSetID] INT NULL,
    [QCRuleSetDetailID] INT NULL,
    [DepartmentID] INT NULL,
    [QCRuleMethodID] INT NULL,
    [FlagColour] NVARCHAR(4000) NULL,
    [EquationPrefix] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [ErrorDescription] NVARCHAR(4000) NULL,
    [Comments] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [SampleCategoryID] INT NULL
);

CREATE TABLE [JobReportControl] (
    [JobReportControlID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [ClientContactID] INT NULL,
    [Flags] INT NULL,
    [ClientID] INT NULL,
    [ClientContactName] NVARCHAR(4000) NULL,
    [ClientContactPhone] NVARCHAR(4000) NULL,
    [ClientContactEmail] NVARCHAR(4000) NULL
);

CREATE TABLE [JobReports] (
    [JobReportsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [COAFileName] NVARCHAR(4000) NULL,
    [COAOutputPath] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [EmailFaxRecipient] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [GeneratedBy] NVARCHAR(4000) NULL,
    [GeneratedOn] DATETIME NULL,
    [IsSent] BIT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ReportType] INT NULL,
    [TransmissionTypeFlag] INT NULL,
    [Attention] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [EmailSentStatusID] INT NULL,
    [ReportFile] VARBINARY(8000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [JSONData] NVARCHAR(4000) NULL,
    [Title] NVARCHAR(4000) NULL,
    [ReportEventType] NVARCHAR(4000) NULL
);

CREATE TABLE [JobReportsDetail] (
    [JobReportsDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobReportsID] INT NULL,
    [LocationID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [JobResultExports] (
    [JobResultExportsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Destination] NVARCHAR(4000) NULL,
    [ExportedBy] NVARCHAR(4000) NULL,
    [ExportedOn] DATETIME NULL,
    [ExportFileType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [IsSent] BIT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ResultFileName] NVARCHAR(4000) NULL,
    [ResultOutputPath] NVARCHAR(4000) NULL,
    [TransmissionTypeFlag] INT NULL,
    [ErrorMessage] NVARCHAR(4000) NULL
);

CREATE TABLE [JobSampleConfiguration] (
    [JobSampleConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CycleSize] INT NULL,
    [ExtraBlankAt] INT NULL,
    [FirstSampleNumber] INT NULL,
    [FixedDuplicateAt] INT NULL,
    [FixedStandardAt] INT NULL,
    [IncrementBetween] DECIMAL(18, 6) NULL,
    [JobID] BIGINT NULL,
    [LastSampleNumber] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [NumberInRanges] BIT NULL,
    [Prefix] NVARCHAR(4000) NULL,
    [RandomDuplicatePerCycle] INT NULL,
    [RandomSplitPerCycle] INT NULL,
    [RandomStandardPerCycle] INT NULL,
    [Suffix] NVARCHAR(4000) NULL,
    [SampleNumber] NVARCHAR(4000) NULL,
    [IncrementWithin] DECIMAL(18, 6) NULL,
    [DecimalPlaces] INT NULL,
    [NoofDigits] INT NULL,
    [Flags] INT NULL,
    [JobSampleSequence] INT NULL
);

CREATE TABLE [JobSamplePreparation] (
    [JobSamplePreparationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CrusherID] INT NULL,
    [CrushingStatus] INT NULL,
    [DryingStatusID] INT NULL,
    [DryingTime] INT NULL,
    [JobID] BIGINT NULL,
    [JobStatusID] INT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [LabelPrintingDone] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [OvenInTime] DATETIME NULL,
    [OvenOutTime] DATETIME NULL,
    [PacketAndBoxStatus] INT NULL,
    [PreparationLocationID] INT NULL,
    [PreparationMode] BIT NULL,
    [PreWeighingStatus] INT NULL,
    [PulverizerID] INT NULL,
    [PulverizerStatusID] INT NULL,
    [SieveSpecification] NVARCHAR(4000) NULL,
    [SampleCount] INT NULL,
    [WeighedSampleCount] INT NULL,
    [JobOvens] NVARCHAR(4000) NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [JobPriority] INT NULL,
    [DateReceived] DATETIME NULL,
    [Age] INT NULL,
    [PrepOrder] INT NULL,
    [BlockNumber] SMALLINT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [SampleID] BIGINT NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [PrepFinishedDate] DATETIME NULL,
    [SpecType] NVARCHAR(4000) NULL,
    [PrepFinishedBy] NVARCHAR(4000) NULL,
    [SetupBy] NVARCHAR(4000) NULL,
    [SetupOn] DATETIME NULL,
    [PreppedBy] NVARCHAR(4000) NULL,
    [PreppedOn] DATETIME NULL,
    [CheckedBy] NVARCHAR(4000) NULL,
    [CheckedOn] DATETIME NULL,
    [Team] NVARCHAR(4000) NULL,
    [IsActivatedOn] DATETIME NULL,
    [TargetDate] DATETIME NULL,
    [GradeName] NVARCHAR(4000) NULL,
    [ProductName] NVARCHAR(4000) NULL,
    [StorageItemID] INT NULL,
    [SizingDone] BIT NULL,
    [SplitSampleCount] INT NULL,
    [JobMessageCount] INT NULL,
    [WorkTypeID] INT NULL,
    [EstimatedDaysToFinish] INT NULL,
    [CoalTypeID] INT NULL,
    [FirstClientSampleNo] NVARCHAR(4000) NULL,
    [LastClientSampleNo] NVARCHAR(4000) NULL,
    [JobCreatedOn] DATETIME NULL,
    [ProductionListPriority] INT NULL
);

CREATE TABLE [JobStandard] (
    [JobStandardID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [StandardID] INT NULL
);

CREATE TABLE [JobStandardHistory] (
    [JobStandardHistoryID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ConvertedResultValue] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [ReportedFormattedEntry] NVARCHAR(4000) NULL,
    [ReportedResultEntry] DECIMAL(18, 6) NULL,
    [ReportedResultUnitID] INT NULL,
    [ResultID] BIGINT NULL,
    [SampleName] NVARCHAR(4000) NULL,
    [StandardCRMID] INT NULL,
    [SchemeName] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [MethodCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL
);

CREATE TABLE [JobStatusHistory] (
    [JobStatusHistoryID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [LocationID] INT NULL,
    [JobStatusHistoryTypeID] INT NULL,
    [UserName] NVARCHAR(4000) NULL,
    [RecordDateTime] DATETIME NULL,
    [OldID] INT NULL,
    [NewID] INT NULL
);

CREATE TABLE [JobStorage] (
    [JobStorageID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientStorageConfigurationID] INT NULL,
    [CoarseFreeDays] INT NULL,
    [CoarseHoldDays] INT NULL,
    [CoarseStorageActionID] INT NULL,
    [Comments] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [PulpFreeDays] INT NULL,
    [PulpHoldDays] INT NULL,
    [PulpStorageActionID] INT NULL,
    [ResidueFreeDays] INT NULL,
    [ResidueHoldDays] INT NULL,
    [ResidueStorageActionID] INT NULL,
    [SampleTypeID] INT NULL,
    [SampleID] BIGINT NULL
);

CREATE TABLE [JobStorageRegime] (
    [JobStorageRegimeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientStorageConfigurationID] INT NULL,
    [FreeDays] INT NULL,
    [HoldDays] INT NULL,
    [StorageActionID] INT NULL,
    [Comments] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [SampleTypeID] INT NULL,
    [IntoStoreBy] NVARCHAR(4000) NULL,
    [IntoStoreOn] DATETIME NULL,
    [OutOfStoreBy] NVARCHAR(4000) NULL,
    [OutOfStoreOn] DATETIME NULL,
    [SampleID] BIGINT NULL,
    [StorageMaterialTypeID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [JobWorkflowNodeCostItemID] INT NULL,
    [XML] NVARCHAR(4000) NULL,
    [JobStorageID] INT NULL,
    [CoarseFreeDays] INT NULL,
    [CoarseHoldDays] INT NULL,
    [CoarseStorageActionID] INT NULL,
    [PulpFreeDays] INT NULL,
    [PulpHoldDays] INT NULL,
    [PulpStorageActionID] INT NULL,
    [ResidueFreeDays] INT NULL,
    [ResidueHoldDays] INT NULL,
    [ResidueStorageActionID] INT NULL,
    [storageItemID] INT NULL
);

CREATE TABLE [JobTank] (
    [JobTankID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [FuelTankID] NVARCHAR(4000) NULL,
    [Quantity] DECIMAL(18, 6) NULL,
    [QuantityUnitID] INT NULL,
    [Grade] INT NULL,
    [GradeUnitID] INT NULL,
    [MaxCapacity] DECIMAL(18, 6) NULL,
    [MaxCapacityUnitID] INT NULL,
    [TankID] NVARCHAR(4000) NULL,
    [QuantityBunkered] DECIMAL(18, 6) NULL,
    [QuantityBunkeredUnitID] INT NULL,
    [FuelInUseFrom] DATETIME NULL,
    [QuantityLeftInTank] DECIMAL(18, 6) NULL,
    [QuantityLeftInTankUnitID] INT NULL,
    [Capacity] DECIMAL(18, 6) NULL,
    [CapacityUnitID] INT NULL,
    [IxFuelMixed] BIT NULL,
    [QtyMixed] DECIMAL(18, 6) NULL,
    [QtyMixedUnitID] INT NULL,
    [FromBunkerPortID] INT NULL,
    [GradeMixed] INT NULL,
    [GradeMixedUnitID] NVARCHAR(4000) NULL,
    [FuelTankUse] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [JobTemplate] (
    [JobTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AddRepeatLastSample] BIT NULL,
    [AddStandardAtEnd] BIT NULL,
    [BlankAtZero] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CycleSize] INT NULL,
    [ExtraBlank] INT NULL,
    [FixedDupsAt] INT NULL,
    [FixedStandard] INT NULL,
    [Flags] INT NULL,
    [WorkFlowID] INT NULL,
    [JobID] BIGINT NULL,
    [LabDefault] BIT NULL,
    [IncrementBetween] BIT NULL,
    [JobTemplateDescription] NVARCHAR(4000) NULL,
    [JobTemplateName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NumberInRanges] BIT NULL,
    [RandomDupsAt] INT NULL,
    [RandomSplits] INT NULL,
    [RandomStandardCycle] INT NULL,
    [WorkTypeID] INT NULL,
    [AcceptedBy] NVARCHAR(4000) NULL,
    [AcceptedOn] DATETIME NULL
);

CREATE TABLE [JobTemplateElement] (
    [JobTemplateElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [AllowNegatives] BIT NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [EquationID] INT NULL,
    [Flags] INT NULL,
    [JobTemplateID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [Reported] BIT NULL,
    [ReportOrder] INT NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [UnitID] INT NULL,
    [WeightColumn] NVARCHAR(4000) NULL
);

CREATE TABLE [JobTemplateFinalize] (
    [JobTemplateFinalizeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Entry] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [JobTemplateID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SampleNumber] NVARCHAR(4000) NULL
);

CREATE TABLE [JobTemplateSampleConfiguration] (
    [JobTemplateSampleConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [FirstSampleNumber] INT NULL,
    [Flags] INT NULL,
    [IncrementBetween] DECIMAL(18, 6) NULL,
    [IncrementWithin] DECIMAL(18, 6) NULL,
    [JobTemplateID] INT NULL,
    [LastSampleNumber] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NoofDigits] INT NULL,
    [NumberInRanges] BIT NULL,
    [Prefix] NVARCHAR(4000) NULL,
    [SampleNumber] NVARCHAR(4000) NULL,
    [Suffix] NVARCHAR(4000) NULL
);

CREATE TABLE [JobTemplateStandard] (
    [JobTemplateStandardID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [JobTemplateID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StandardID] INT NULL
);

CREATE TABLE [JobTemplateWorksheetMessage] (
    [JobTemplateWorksheetMessageID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [JobTemplateID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NoteID] BIGINT NULL
);

CREATE TABLE [JobToOven] (
    [JobToOvenID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [OvenID] INT NULL,
    [StartDate] DATETIME NULL,
    [FinishDate] DATETIME NULL,
    [Temperature] INT NULL,
    [TemperatureUnitID] INT NULL,
    [TrayNo] NVARCHAR(4000) NULL,
    [ThermometerUsed] NVARCHAR(4000) NULL,
    [ThePot] NVARCHAR(4000) NULL
);

CREATE TABLE [JobTrackingWorkflow] (
    [JobTrackingWorkflowID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [AnalysisLocationID] INT NULL,
    [ConnectingString] NVARCHAR(4000) NULL,
    [InputFromTrackingProcessID] INT NULL,
    [IsValid] BIT NULL,
    [JobID] BIGINT NULL,
    [ParentTrackingProcessID] INT NULL,
    [Sequence] INT NULL,
    [TrackingProcessID] INT NULL,
    [WorkCenterID] INT NULL,
    [SchemeID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CurrentJobTrackingWorkflowDetailID] INT NULL,
    [XMLJobTrackingWorkflow] NVARCHAR(4000) NULL,
    [XMLJobTrackingWorkflowDetail] NVARCHAR(4000) NULL
);

CREATE TABLE [JobTrackingWorkflowDependency] (
    [JobTrackingWorkflowDependencyID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobTrackingWorkflowID] BIGINT NULL,
    [StatusID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [JobTrackingWorkflowDetail] (
    [JobTrackingWorkflowDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobTrackingWorkflowID] BIGINT NULL,
    [StatusID] INT NULL,
    [UpdatedBy] NVARCHAR(4000) NULL,
    [UpdatedOn] DATETIME NULL,
    [IsValid] BIT NULL,
    [Flag] INT NULL
);

CREATE TABLE [JobType] (
    [JobTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [JobTypeName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Prefix] NVARCHAR(4000) NULL,
    [Suffix] NVARCHAR(4000) NULL,
    [JobTypeFlags] INT NULL
);

CREATE TABLE [JobTypeDetail] (
    [JobTypeDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobTypeID] INT NULL,
    [LocationID] INT NULL,
    [Prefix] NVARCHAR(4000) NULL,
    [Suffix] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [JobVerifuel] (
    [JobID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [FleetID] INT NULL,
    [VesselName] NVARCHAR(4000) NULL,
    [ClientOrderNo] NVARCHAR(4000) NULL,
    [BunkerDate] DATETIME NULL,
    [GradeOrdered] INT NULL,
    [GradeSulphurContent] NVARCHAR(4000) NULL,
    [FuelUsage] NVARCHAR(4000) NULL,
    [QuantityOrdered] INT NULL,
    [QuantityOrderedUnitID] INT NULL,
    [Supplier] NVARCHAR(4000) NULL,
    [ProductID] INT NULL,
    [ProductGradeID] INT NULL,
    [ProductGradeSulphurContent] NVARCHAR(4000) NULL,
    [BunkerInstallation] NVARCHAR(4000) NULL,
    [Density] NVARCHAR(4000) NULL,
    [DensityUnitID] INT NULL,
    [Viscocity] NVARCHAR(4000) NULL,
    [ViscocityTempurature] DECIMAL(18, 6) NULL,
    [ViscocityTempuratureUnitID] INT NULL,
    [StartPumping] DATETIME NULL,
    [Sulphur] NVARCHAR(4000) NULL,
    [SulphurUnitID] INT NULL,
    [EndPumping] DATETIME NULL,
    [Flashpoint] NVARCHAR(4000) NULL,
    [FlashpointUnitID] INT NULL,
    [DeliveredVolume] DECIMAL(18, 6) NULL,
    [DeliveredVolumeUnitID] INT NULL,
    [DeliveredTempurature] DECIMAL(18, 6) NULL,
    [DeliveredTempuratureUnitID] INT NULL,
    [DeliveredQty] DECIMAL(18, 6) NULL,
    [DeliveredQtyUnitID] INT NULL,
    [WeatherCondition] NVARCHAR(4000) NULL,
    [SeaState] NVARCHAR(4000) NULL,
    [PumpingRate] DECIMAL(18, 6) NULL,
    [PumpingRateUnitID] INT NULL,
    [FuelTemperatureDelivery] DECIMAL(18, 6) NULL,
    [FuelTemperatureDeliveryUnitID] INT NULL,
    [Feedback] NVARCHAR(4000) NULL,
    [IsNoticeGiven] BIT NULL,
    [SampleGivenTo] NVARCHAR(4000) NULL,
    [SepConfiguration] NVARCHAR(4000) NULL,
    [SepInletTemperature] INT NULL,
    [SepInletTempUnitID] INT NULL,
    [SepInletFlowRate] INT NULL,
    [SepInletFlowRateUnitID] INT NULL,
    [VesselLocation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Installation] NVARCHAR(4000) NULL,
    [JobTemplate] NVARCHAR(4000) NULL,
    [LockedBy] NVARCHAR(4000) NULL,
    [JobName] NVARCHAR(4000) NULL,
    [AssetID] INT NULL,
    [TerminalID] INT NULL,
    [AssetNo] NVARCHAR(4000) NULL,
    [AssetName] NVARCHAR(4000) NULL,
    [WorkTypeID] INT NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [StatusID] INT NULL,
    [GradeID] INT NULL,
    [SampleStatusID] INT NULL,
    [SealNumbers] NVARCHAR(4000) NULL,
    [EarliestSampleReceivedDate] DATETIME NULL,
    [ContractID] INT NULL,
    [ContractName] NVARCHAR(4000) NULL,
    [PriorityStatusID] INT NULL,
    [SampleStatusesName] NVARCHAR(4000) NULL,
    [ConsignmentNote] NVARCHAR(4000) NULL,
    [CourierID] INT NULL,
    [DateReceived] DATETIME NULL,
    [DepartmentsID] INT NULL,
    [EstimatedDaysToFinish] INT NULL,
    [Fibrous] BIT NULL,
    [JobDescription] NVARCHAR(4000) NULL,
    [JobPrefix] NVARCHAR(4000) NULL,
    [JobSuffix] NVARCHAR(4000) NULL,
    [JobTypeID] INT NULL,
    [Project] NVARCHAR(4000) NULL,
    [SamplePrepTypeID] INT NULL,
    [SampleTypeID] INT NULL,
    [TargetDaysToFinish] INT NULL,
    [YardLocationID] INT NULL,
    [ExtraBlankAt] INT NULL,
    [BlankAtZero] BIT NULL,
    [IsBlankFixed] BIT NULL,
    [CycleSize] INT NULL,
    [FixedStandardAt] INT NULL,
    [RandomStandardPerCycle] INT NULL,
    [FixedDuplicateAt] INT NULL,
    [RandomDuplicatePerCycle] INT NULL,
    [RandomSplitPerCycle] INT NULL,
    [IncrementBetween] INT NULL,
    [NumberInRanges] BIT NULL,
    [PrebookSummaryOrder] INT NULL,
    [ParentJobID] BIGINT NULL,
    [WorkflowID] INT NULL,
    [ClientAddressID] INT NULL,
    [SiteID] INT NULL,
    [GroupCount] INT NULL,
    [LockedOn] DATETIME NULL,
    [IsLocked] BIT NULL,
    [SchemeID] INT NULL,
    [SamplePrepPcComplete] INT NULL,
    [SamplePrepSizingComplete] BIT NULL,
    [SamplePrepSizingPcReport] DECIMAL(18, 6) NULL,
    [SamplePrepSizeSampleNo] BIGINT NULL,
    [SamplePrepSizeDate] DATETIME NULL,
    [DateFinished] DATETIME NULL,
    [PrepFinishedDate] DATETIME NULL,
    [ProductionListPriority] INT NULL,
    [WebSubmissionID] INT NULL,
    [OriginalDateFinished] DATETIME NULL,
    [BuyerID] INT NULL,
    [AnalysisTonnage] FLOAT NULL,
    [BusinessUnitName] NVARCHAR(4000) NULL,
    [CoalTypeID] INT NULL,
    [CustomerRef] NVARCHAR(4000) NULL,
    [ExportCoalTypeID] INT NULL,
    [LoadingStartDate] DATETIME NULL,
    [LoadingFinishDate] DATETIME NULL,
    [LoadPortID] INT NULL,
    [LotSize] FLOAT NULL,
    [CompositeMass] FLOAT NULL,
    [NumberOfLots] INT NULL,
    [BerthID] INT NULL,
    [RemnantTon] FLOAT NULL,
    [TaskCode] NVARCHAR(4000) NULL,
    [TurnAroundTime] INT NULL,
    [VesselTonnage] FLOAT NULL,
    [ZigProductCode] NVARCHAR(4000) NULL,
    [ZigContractNo] NVARCHAR(4000) NULL,
    [ClientContact] NVARCHAR(4000) NULL,
    [CoreDiameter] DECIMAL(18, 6) NULL,
    [DivisionID] SMALLINT NULL,
    [SulphurLevel] NVARCHAR(4000) NULL,
    [InvoiceValue] DECIMAL(18, 6) NULL,
    [InvoiceCurrencyID] INT NULL,
    [PROFORMACURRENCYID] INT NULL,
    [PROFORMAVALUE] DECIMAL(18, 6) NULL,
    [TargetDate] DATETIME NULL,
    [TargetDateApprovedBy] NVARCHAR(4000) NULL,
    [TargetDateApprovedOn] DATETIME NULL,
    [ExpectedDate] DATETIME NULL,
    [IsJobHoldingArea] BIT NULL,
    [SourceSystemID] BIGINT NULL,
    [SourceSystemJobName] NVARCHAR(4000) NULL,
    [SourceSystemLastIntegratedOn] DATETIME NULL,
    [RequestDate] DATETIME NULL,
    [TerminalOther] NVARCHAR(4000) NULL,
    [ProductOther] NVARCHAR(4000) NULL,
    [GradeOther] NVARCHAR(4000) NULL,
    [ReasonForNotice] NVARCHAR(4000) NULL,
    [DensityTempurature] DECIMAL(18, 6) NULL,
    [DensityTempuratureUnitID] INT NULL,
    [StartPumpingTime] NVARCHAR(4000) NULL,
    [EndPumpingTime] NVARCHAR(4000) NULL,
    [DensityType] NVARCHAR(4000) NULL,
    [SampleID] BIGINT NULL,
    [SealNumber] NVARCHAR(4000) NULL,
    [Sample_StatusID] INT NULL
);

CREATE TABLE [JobVerifuelPickup] (
    [JobID] BIGINT NOT NULL PRIMARY KEY,
    [CompanyName] NVARCHAR(4000) NULL,
    [ContactPerson] NVARCHAR(4000) NULL,
    [EmailAddress] NVARCHAR(4000) NULL,
    [PhoneNumber] NVARCHAR(4000) NULL,
    [PickupAddress] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [JobVerifuelSeal] (
    [JobVerifuelSealID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [SealNumber] NVARCHAR(4000) NULL,
    [CounterSealNumber] NVARCHAR(4000) NULL,
    [SampleDescription] NVARCHAR(4000) NULL,
    [WitnessedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SealInfo] NVARCHAR(4000) NULL,
    [CounterSealInfo] NVARCHAR(4000) NULL
);

CREATE TABLE [JobWorkflow] (
    [JobWorkflowID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowID] INT NULL,
    [JobID] BIGINT NULL,
    [WorkflowName] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [ProgramName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [JobWorkflowNode] (
    [JobWorkflowNodeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobID] BIGINT NULL,
    [WorkflowNodeID] INT NULL,
    [WorkflowNodeName] NVARCHAR(4000) NULL,
    [ParentWorkflowNodeID] INT NULL,
    [WorkflowID] INT NULL,
    [SampleType] NVARCHAR(4000) NULL,
    [FlowName] NVARCHAR(4000) NULL,
    [UpperFraction] NVARCHAR(4000) NULL,
    [LowerFraction] NVARCHAR(4000) NULL,
    [Instruction] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [NextWorkflowNodeID] INT NULL,
    [Stage] INT NULL,
    [Sequence] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [NodeTypeID] INT NULL,
    [CompositeID] INT NULL,
    [JobWorkflowStageID] INT NULL,
    [SizeFraction] NVARCHAR(4000) NULL,
    [WorkflowNodeDescription] NVARCHAR(4000) NULL
);

CREATE TABLE [JobWorkflowNodeAnalysis] (
    [JobWorkflowNodeAnalysisID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeAnalysisID] INT NULL,
    [JobID] BIGINT NULL,
    [JobWorkflowNodeID] INT NULL,
    [SchemeID] INT NULL,
    [Instruction] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [JobWorkflowNodeAnalysisConfiguration] (
    [JobWorkflowNodeAnalysisConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeAnalysisConfigurationID] INT NULL,
    [JobWorkflowNodeAnalysisID] INT NULL,
    [JobID] BIGINT NULL,
    [ConfigurationName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [JobWorkflowNodeCostItem] (
    [JobWorkflowNodeCostItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobWorkflowNodeID] INT NULL,
    [CostItemID] INT NULL,
    [CostItemCategoryID] INT NULL,
    [CostItemUnitID] INT NULL,
    [CostCode] NVARCHAR(4000) NULL,
    [CostDesc] NVARCHAR(4000) NULL,
    [CostAmount] DECIMAL(18, 6) NULL,
    [ObjectVal] NVARCHAR(4000) NULL,
    [ObjectType] NVARCHAR(4000) NULL,
    [ObjectKey] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [JobWorkflowNodeLabel] (
    [JobWorkflowNodeLabelID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeLabelID] INT NULL,
    [JobWorkflowNodeID] INT NULL,
    [LabelTypeID] INT NULL,
    [Line1Text] NVARCHAR(4000) NULL,
    [Line2Text] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [JobWorkflowStage] (
    [JobWorkflowStageID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowStageID] INT NULL,
    [WorkflowID] INT NULL,
    [LocationID] INT NULL,
    [Stage] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [ETA] INT NULL,
    [ClientETA] INT NULL,
    [Flags] INT NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [ClientApprovedBy] NVARCHAR(4000) NULL,
    [ClientApprovedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [JobWorksheetMessage] (
    [JobWorksheetMessageID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [DigestCode] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL,
    [NoteID] BIGINT NULL,
    [DigestMessage] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [LabSection] (
    [LabSectionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DepartmentID] INT NULL,
    [LabSectionName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [DefaultPrinterID] INT NULL,
    [LabSectionCode] NVARCHAR(4000) NULL,
    [DepartmentName] NVARCHAR(4000) NULL
);

CREATE TABLE [LabelSetting] (
    [LabelSettingID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [WorkTypeID] INT NULL,
    [LabelTypeID] INT NULL,
    [ReportTemplateID] INT NULL,
    [LabelSettingDescription] NVARCHAR(4000) NULL,
    [DefaulLabelQty] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Height] FLOAT NULL,
    [Width] FLOAT NULL
);

CREATE TABLE [LabelType] (
    [LabelTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LabelTypeName] NVARCHAR(4000) NULL,
    [LabelTypeDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Language] (
    [LanguageID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LanguageName] NVARCHAR(4000) NULL,
    [LanguageCode] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [LegacyQCSample] (
    [LegacyQCSampleID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [SampleBarcode] BIGINT NULL,
    [ClientID] INT NULL
);

CREATE TABLE [LegacyQCSampleResult] (
    [LegacyQCSampleResultID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [FormatedEntry] NVARCHAR(4000) NULL,
    [LegacyQCSampleID] BIGINT NULL,
    [UnitName] NVARCHAR(4000) NULL
);

CREATE TABLE [LimitCode] (
    [LimitCodeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Code] NVARCHAR(4000) NULL,
    [DecimalValue] DECIMAL(18, 6) NULL
);

CREATE TABLE [LimitType] (
    [LimitTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LimitTypeName] NVARCHAR(4000) NULL,
    [Condition] NVARCHAR(4000) NULL,
    [ConditionColour] NVARCHAR(4000) NULL,
    [AppliesTo] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ReportedName] NVARCHAR(4000) NULL
);

CREATE TABLE [LinkTable] (
    [Source] NVARCHAR(4000) NULL,
    [SourceID] NVARCHAR(4000) NULL,
    [Target] NVARCHAR(4000) NULL,
    [TargetID] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    PRIMARY KEY ([Source], [SourceID], [Target], [TargetID])
);

CREATE TABLE [ListEntry] (
    [ListEntryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DisplayValue] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ListTypeID] INT NULL,
    [LocationID] INT NULL,
    [Sequence] INT NULL,
    [StoreValue] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [ParentID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [OrdinalValue] INT NULL
);

CREATE TABLE [ListType] (
    [ListTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ListTypeName] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [DataType] INT NULL
);

CREATE TABLE [LoadPort] (
    [LoadPortID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LoadPortDescription] NVARCHAR(4000) NULL,
    [LoadPortName] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [MultiLocationIds] NVARCHAR(4000) NULL
);

CREATE TABLE [Location] (
    [LocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AddressID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationAbbreviation] NVARCHAR(4000) NULL,
    [LocationName] NVARCHAR(4000) NULL,
    [TimeZone] NVARCHAR(4000) NULL,
    [CurrencyID] INT NULL,
    [GlobalCurrencyID] INT NULL,
    [ConnectionString] NVARCHAR(4000) NULL,
    [WCFString] NVARCHAR(4000) NULL,
    [IsDirectCall] BIT NULL,
    [DivisionID] SMALLINT NULL,
    [ResponsibleUnit] NVARCHAR(4000) NULL,
    [StandardID] INT NULL,
    [StandardName] NVARCHAR(4000) NULL,
    [ShortName] NVARCHAR(4000) NULL
);

CREATE TABLE [LocationCapability] (
    [LocationCapabilityID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Manufacturer] (
    [ManufacturerID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ManufacturerName] NVARCHAR(4000) NULL,
    [ManufacturerDescription] NVARCHAR(4000) NULL,
    [ManufacturerCode] NVARCHAR(4000) NULL,
    [ManufacturerType] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ManufacturerModel] (
    [ManufacturerModelID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ManufacturerID] INT NULL,
    [ModelName] NVARCHAR(4000) NULL,
    [ModelDescription] NVARCHAR(4000) NULL,
    [SerialNo] NVARCHAR(4000) NULL,
    [IsComponent] SMALLINT NULL,
    [UnitTypeID] INT NULL,
    [Unit] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [MasterConfigItem] (
    [MasterConfigItemID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [MasterConfigTypeID] INT NULL,
    [MasterConfigDataCategory] NVARCHAR(4000) NULL,
    [MasterConfigData] NVARCHAR(4000) NULL,
    [MasterConfigDataType] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [MasterConfigMapping] (
    [Source] NVARCHAR(4000) NULL,
    [SourceID] NVARCHAR(4000) NULL,
    [Target] NVARCHAR(4000) NULL,
    [TargetID] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    PRIMARY KEY ([Source], [SourceID], [Target], [TargetID])
);

CREATE TABLE [MasterConfigType] (
    [MasterConfigTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [MaterialSafetyData] (
    [MaterialSafetyDataID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [UNNumber] NVARCHAR(4000) NULL,
    [ProductClass] NVARCHAR(4000) NULL,
    [PackingGroup] NVARCHAR(4000) NULL,
    [PPE] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Active] BIT NULL
);

CREATE TABLE [Mill] (
    [MillID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [MillName] NVARCHAR(4000) NULL,
    [MillsID] INT NULL
);

CREATE TABLE [Mills] (
    [MillsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [MillsName] NVARCHAR(4000) NULL,
    [PrepCode] NVARCHAR(4000) NULL,
    [PrepUnit] NVARCHAR(4000) NULL
);

CREATE TABLE [Module] (
    [ModuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [ModuleName] NVARCHAR(4000) NULL,
    [SequenceNo] SMALLINT NULL
);

CREATE TABLE [NameValueSet] (
    [NameValueSetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NameValueSetDescription] NVARCHAR(4000) NULL,
    [NameValueSetName] NVARCHAR(4000) NULL,
    [NameValueSetTypeID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] INT NULL
);

CREATE TABLE [NameValueSetDetail] (
    [NameValueSetDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [NameValueSetDetailName] NVARCHAR(4000) NULL,
    [NameValueSetID] INT NULL,
    [Sequance] INT NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Value2] NVARCHAR(4000) NULL,
    [Value3] NVARCHAR(4000) NULL,
    [Value4] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] INT NULL
);

CREATE TABLE [NameValueSetMapping] (
    [NameValueSetMappingID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [NameValueSetID] INT NULL,
    [RecordID] INT NULL
);

CREATE TABLE [NormaliseSet] (
    [NormaliseSetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [HignLimit] DECIMAL(18, 6) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [LowLimit] DECIMAL(18, 6) NULL,
    [MaxFactor] DECIMAL(18, 6) NULL,
    [NormaliseSetName] NVARCHAR(4000) NULL
);

CREATE TABLE [NormaliseSetDetail] (
    [NormaliseSetDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Include] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [NormaliseSetID] INT NULL
);

CREATE TABLE [Note] (
    [NoteID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NoteText] NVARCHAR(4000) NULL,
    [NoteTypeID] INT NULL,
    [NoteFlags] INT NULL
);

CREATE TABLE [NoteType] (
    [NoteTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NoteTypeName] NVARCHAR(4000) NULL
);

CREATE TABLE [NotificationQueue] (
    [NotificationQueueID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SubscriptionID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Status] INT NULL,
    [IsPassed] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [EvaluatedResult] NVARCHAR(4000) NULL
);

CREATE TABLE [NotificationTempQueue] (
    [NotificationTempQueueID] INT IDENTITY NOT NULL PRIMARY KEY,
    [NotificationCategoryName] NVARCHAR(4000) NULL,
    [NotificationTriggerName] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [IsProcessing] BIT NULL,
    [Flags] INT NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [ObjectCustomFunction] (
    [ObjectCustomFunctionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CustomFunctionID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Type] NVARCHAR(4000) NULL,
    [Value] NVARCHAR(4000) NULL
);

CREATE TABLE [ObjectDataHistory] (
    [ObjectDataHistoryID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [FieldDataType] INT NULL,
    [FieldValue] NVARCHAR(4000) NULL,
    [Reason] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedFrom] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ObjectLimit] (
    [ObjectLimitID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [LimitTypeID] INT NULL,
    [Operator1] NVARCHAR(4000) NULL,
    [Operand1] NVARCHAR(4000) NULL,
    [Operator2] NVARCHAR(4000) NULL,
    [Operand2] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [Outcome] NVARCHAR(4000) NULL,
    [OutcomeColour] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ObjectLocking] (
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [ProgramName] NVARCHAR(4000) NULL,
    [IsLocked] BIT NULL,
    [LockedBy] NVARCHAR(4000) NULL,
    [LockedOn] DATETIME NULL,
    PRIMARY KEY ([RecordID], [BelongsTo])
);

CREATE TABLE [ObjectMapping] (
    [ObjectMappingID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ParentBelongsTo] NVARCHAR(4000) NULL,
    [ParentRecordID] BIGINT NULL,
    [ChildBelongsTo] NVARCHAR(4000) NULL,
    [ChildRecordID] BIGINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ObjectToCaveat] (
    [ObjectToCaveatID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [JobID] BIGINT NULL,
    [CaveatID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [CaveatText] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [SequenceNo] SMALLINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [JSONData] NVARCHAR(4000) NULL,
    [CaveatCode] NVARCHAR(4000) NULL
);

CREATE TABLE [ObjectToCostItem] (
    [ObjectToCostItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [CostItemID] INT NULL,
    [Price] DECIMAL(18, 6) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ObjectToSourceSystem] (
    [ObjectToSourceSystemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongTo] NVARCHAR(4000) NULL,
    [RecordID] INT NULL,
    [SourceSystemID] BIGINT NULL,
    [SourceSystemRecordID] NVARCHAR(4000) NULL
);

CREATE TABLE [ObjectTranslation] (
    [ObjectTranslationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LanguageID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Translation] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ObjectXML] (
    [ObjectXMLID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ObjectXMLData] NVARCHAR(4000) NULL,
    [ObjectXMLTypeID] INT NULL,
    [ObjectXMLFlags] INT NULL
);

CREATE TABLE [ObjectXMLType] (
    [ObjectXMLTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ObjectXMLTypeName] NVARCHAR(4000) NULL
);

CREATE TABLE [Order] (
    [OrderID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Description] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [VendorID] INT NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [DivisionID] SMALLINT NULL,
    [Status] NVARCHAR(4000) NULL,
    [InvoiceNumber] NVARCHAR(4000) NULL,
    [PONumber] NVARCHAR(4000) NULL,
    [OrderedBy] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL
);

CREATE TABLE [OrderItem] (
    [OrderItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ItemID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [InvoiceNumber] NVARCHAR(4000) NULL,
    [SalesTax] DECIMAL(18, 6) NULL,
    [ItemCost] DECIMAL(18, 6) NULL,
    [ActualCost] DECIMAL(18, 6) NULL,
    [ReceivedQty] INT NULL,
    [ReceivedOn] DATETIME NULL,
    [ReceivedBy] NVARCHAR(4000) NULL,
    [OrderQty] INT NULL,
    [Status] NVARCHAR(4000) NULL,
    [PartNumber] NVARCHAR(4000) NULL,
    [LotNumber] NVARCHAR(4000) NULL,
    [SerialNumber] NVARCHAR(4000) NULL,
    [ExpirationDate] DATETIME NULL,
    [InventoryID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [OrderID] INT NULL
);

CREATE TABLE [OutboundMessage] (
    [OutboundMessageID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SourceSystem] NVARCHAR(4000) NULL,
    [DestinationSystem] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL,
    [KeyID] BIGINT NULL,
    [MessageType] NVARCHAR(4000) NULL,
    [Priority] INT NULL,
    [IsSent] BIT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [MessageXML] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Sequence] BIGINT NULL,
    [ResponseMessage] NVARCHAR(4000) NULL,
    [RetryCount] INT NULL
);

CREATE TABLE [Oven] (
    [OvenID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [OvenName] NVARCHAR(4000) NULL,
    [OvenDescription] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [Part] (
    [PartID] INT IDENTITY NOT NULL PRIMARY KEY,
    [PartDescription] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [Manufacturer] NVARCHAR(4000) NULL,
    [MFGPartNum] NVARCHAR(4000) NULL,
    [VendorID] INT NULL,
    [VendorPartNum] NVARCHAR(4000) NULL,
    [PartType] NVARCHAR(4000) NULL,
    [Cost] DECIMAL(18, 6) NULL,
    [CostUnit] NVARCHAR(4000) NULL,
    [Currency] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [ExpirationDate] DATETIME NULL,
    [Location] NVARCHAR(4000) NULL,
    [Quantity] INT NULL,
    [Model] NVARCHAR(4000) NULL,
    [SubPartType] NVARCHAR(4000) NULL,
    [MaximumDensity] NVARCHAR(4000) NULL,
    [MaximumDensityUnit] INT NULL,
    [MaximumViscosity] NVARCHAR(4000) NULL,
    [MaximumViscosityUnit] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [Performa] (
    [PerformaID] INT IDENTITY NOT NULL PRIMARY KEY,
    [PerformaName] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [ObjectXMLData] NVARCHAR(4000) NULL
);

CREATE TABLE [PerformaElement] (
    [PerformaElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AllowNegatives] BIT NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [EquationID] INT NULL,
    [Flags] INT NULL,
    [PerformaID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [Reported] BIT NULL,
    [ReportOrder] INT NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [UnitID] INT NULL,
    [WeightColumn] NVARCHAR(4000) NULL
);

CREATE TABLE [PerformaSample] (
    [PerformaSampleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [PerformaID] INT NULL,
    [SampleName] NVARCHAR(4000) NULL,
    [SampleCategoryID] INT NULL,
    [SampleSequence] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [SampleNameValue] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [LocationID] INT NULL,
    [PerformaSampleName] NVARCHAR(4000) NULL
);

CREATE TABLE [Permission] (
    [PermissionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PermissionName] NVARCHAR(4000) NULL
);

CREATE TABLE [PhoneEmail] (
    [PhoneEmailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Extension] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PhoneEmailName] NVARCHAR(4000) NULL,
    [PhoneEmailTypeID] INT NULL,
    [ClientContactID] INT NULL,
    [AddressID] INT NULL
);

CREATE TABLE [PhoneEmailType] (
    [PhoneEmailTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DisplayName] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [Port] (
    [PortID] INT IDENTITY NOT NULL PRIMARY KEY,
    [PortType] NVARCHAR(4000) NULL,
    [PortName] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Latitude] NVARCHAR(4000) NULL,
    [Longitude] NVARCHAR(4000) NULL,
    [ParentID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Country] NVARCHAR(4000) NULL
);

CREATE TABLE [PortToLocation] (
    [PortToLocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [PortID] INT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [PreFormedHeader] (
    [PreFormedHeaderID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CycleSize] INT NULL,
    [ExtraBlankAt] INT NULL,
    [BlankAtZero] BIT NULL,
    [IsBlankFixed] BIT NULL,
    [FixedDuplicateAt] INT NULL,
    [FixedStandardAt] INT NULL,
    [IncrementBetween] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NumberInRanges] BIT NULL,
    [RandomDuplicatePerCycle] INT NULL,
    [RandomSplitPerCycle] INT NULL,
    [RandomStandardPerCycle] INT NULL,
    [SchemeID] INT NULL,
    [PreFormedHeaderName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [WorkTypeID] INT NULL,
    [CoalTypeID] INT NULL,
    [SiteID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [ContractID] INT NULL,
    [Type] NVARCHAR(4000) NULL,
    [PreformedHeaderDesc] NVARCHAR(4000) NULL,
    [MethodName] NVARCHAR(4000) NULL,
    [FleetID] INT NULL,
    [AssetID] INT NULL,
    [SelectionCriteria] NVARCHAR(4000) NULL,
    [CriteriaType] NVARCHAR(4000) NULL,
    [OrderSequences] INT NULL,
    [AssetName] NVARCHAR(4000) NULL,
    [FleetName] NVARCHAR(4000) NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [ClientZigNo] INT NULL,
    [SchemeName] NVARCHAR(4000) NULL,
    [StandardNumber] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL
);

CREATE TABLE [PreFormedHeaderDetail] (
    [PreFormedHeaderDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [PreFormedHeaderDetailTypeID] INT NULL,
    [PreFormedHeaderID] INT NULL,
    [RecordID] INT NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [Product] NVARCHAR(4000) NULL,
    [InvoiceGroupID] INT NULL,
    [InvoiceBasis] NVARCHAR(4000) NULL,
    [DetailDesc] NVARCHAR(4000) NULL,
    [StandardRevNo] NVARCHAR(4000) NULL,
    [SequenceNo] SMALLINT NULL,
    [RetestCount] SMALLINT NULL
);

CREATE TABLE [PrecisionParameter] (
    [PrecisionParameterID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Caption] NVARCHAR(4000) NULL,
    [FieldValue] NVARCHAR(4000) NULL,
    [DataType] INT NULL,
    [EntryType] INT NULL,
    [ListSource] INT NULL,
    [Sequence] SMALLINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ParentPrecisionParameterID] BIGINT NULL
);

CREATE TABLE [PrecisionParameterSetting] (
    [PrecisionParameterSettingID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Type] NVARCHAR(4000) NULL,
    [StoreIn] NVARCHAR(4000) NULL,
    [Condition] NVARCHAR(4000) NULL,
    [Expression] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [Sequence] SMALLINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ParentPrecisionParameterSettingID] BIGINT NULL
);

CREATE TABLE [PreformaDetailSchemeElement] (
    [PreformaDetailSchemeElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SchemeID] INT NULL,
    [PreformedheaderID] INT NULL,
    [SpecType] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [UnitID] INT NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [Reported] BIT NULL,
    [RepUnitID] INT NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [ReportedFormat] NVARCHAR(4000) NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MinDLDisplay] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [MaxDLDisplay] NVARCHAR(4000) NULL,
    [IsRemoved] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [ModifiedOn] DATETIME NULL,
    [ModifiedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [PrepAdmin] (
    [PrepAdminID] INT IDENTITY NOT NULL PRIMARY KEY,
    [PrepKey] NVARCHAR(4000) NULL,
    [PrepValue] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [PrepLog] (
    [PrepLogID] INT IDENTITY NOT NULL PRIMARY KEY,
    [MillsID] INT NULL,
    [JobID] BIGINT NULL,
    [SubJobID] BIGINT NULL,
    [PrepLogDate] DATETIME NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [value] INT NULL,
    [CostCode] NVARCHAR(4000) NULL,
    [Flags] INT NULL
);

CREATE TABLE [PreparationLocation] (
    [PreparationLocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PreparationLocationName] NVARCHAR(4000) NULL
);

CREATE TABLE [Printer] (
    [PrinterID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [IPAddress] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrinterName] NVARCHAR(4000) NULL,
    [PrinterTypeID] INT NULL,
    [ReportTemplateID] INT NULL,
    [PortNo] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Flags] INT NULL,
    [PrinterTypeName] NVARCHAR(4000) NULL,
    [UserName] NVARCHAR(4000) NULL
);

CREATE TABLE [PrinterType] (
    [PrinterTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [PrinterTypeName] NVARCHAR(4000) NULL
);

CREATE TABLE [ProcessStep] (
    [ProcessStepID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AssemblyNameSpace] NVARCHAR(4000) NULL,
    [AssemblyURL] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Mode] NVARCHAR(4000) NULL,
    [PreProcessStepID] INT NULL,
    [ProcessDescription] NVARCHAR(4000) NULL,
    [ProcessName] NVARCHAR(4000) NULL,
    [ProcessStepTypeID] INT NULL,
    [ViewModelType] NVARCHAR(4000) NULL,
    [ViewType] NVARCHAR(4000) NULL
);

CREATE TABLE [ProcessStepType] (
    [ProcessStepTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ProcessStepTypeName] NVARCHAR(4000) NULL
);

CREATE TABLE [ProcessTypes] (
    [ProcessTypeId] INT NOT NULL PRIMARY KEY,
    [Flag] INT NULL,
    [ProcessTypeName] NVARCHAR(4000) NULL
);

CREATE TABLE [Product] (
    [ProductID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [ProductName] NVARCHAR(4000) NULL,
    [ProductDescription] NVARCHAR(4000) NULL,
    [ProductCategory] NVARCHAR(4000) NULL,
    [ProductSubCategory] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [UNNumber] NVARCHAR(4000) NULL,
    [PackingGroup] NVARCHAR(4000) NULL,
    [ProductClass] NVARCHAR(4000) NULL
);

CREATE TABLE [ProductGrade] (
    [ProductGradeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [OrderNo] SMALLINT NULL,
    [UNNumber] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [PackingGroup] NVARCHAR(4000) NULL,
    [ProductClass] NVARCHAR(4000) NULL
);

CREATE TABLE [ProductionList] (
    [StatusID] INT NULL,
    [JobID] BIGINT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [DateFinished] DATETIME NULL,
    [DateReceived] DATETIME NULL,
    [EstimatedDaysToFinish] INT NULL,
    [TargetDaysToFinish] INT NULL,
    [PriorityStatusID] INT NULL,
    [Age] INT NULL,
    [Flags] INT NULL,
    [ProductionListPriority] INT NULL,
    [SampleTypeID] INT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [ProductName] NVARCHAR(4000) NULL,
    [GradeName] NVARCHAR(4000) NULL,
    [JobTypeID] INT NULL,
    [ActivatedOn] DATETIME NULL,
    [ReceivedDateFromOMS] DATETIME NULL,
    [TargetDate] DATETIME NULL,
    [TargetDateApprovedOn] DATETIME NULL,
    [JobMessageCount] INT NULL,
    [CreatedOn] DATETIME NULL,
    [FirstClientSampleNo] NVARCHAR(4000) NULL,
    [LastClientSampleNo] NVARCHAR(4000) NULL,
    [JobSampleCount] INT NULL,
    [JobElementCount] INT NULL
);

CREATE TABLE [Pulverizer] (
    [PulverizerID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [PulverizerName] NVARCHAR(4000) NULL,
    [PulverizerDescription] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL
);

CREATE TABLE [QCRuleMethod] (
    [QCRuleMethodID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [QCRuleMethodName] NVARCHAR(4000) NULL,
    [Sequance] INT NULL
);

CREATE TABLE [QCRuleMethodDetail] (
    [QCRuleMethodDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [QCRuleMethodID] INT NULL,
    [SampleCategoryID] INT NULL
);

CREATE TABLE [QCRuleSet] (
    [QCRuleSetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DepartmentID] INT NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [QCRuleSetDescription] NVARCHAR(4000) NULL,
    [QCRuleSetName] NVARCHAR(4000) NULL
);

CREATE TABLE [QCRuleSetDetail] (
    [QCRuleSetDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [Comments] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Equation] NVARCHAR(4000) NULL,
    [EquationPrefix] NVARCHAR(4000) NULL,
    [ErrorDescription] NVARCHAR(4000) NULL,
    [FlagColour] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [QCRuleSetID] INT NULL,
    [QCRuleMethodID] INT NULL,
    [SequenceNo] INT NULL,
    [IsCreateAutoCheck] BIT NULL,
    [CheckType] NVARCHAR(4000) NULL,
    [CheckSymbol] NVARCHAR(4000) NULL,
    [CategoryLabel] NVARCHAR(4000) NULL,
    [IsFindStandard] BIT NULL,
    [IsApplyOnSamples] BIT NULL,
    [StandardId] INT NULL
);

CREATE TABLE [QCTemplate] (
    [QCTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AnalysisCodes] NVARCHAR(4000) NULL,
    [Blank1STDCode] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DigestCodes] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [QCTemplateDescription] NVARCHAR(4000) NULL,
    [QCTemplateName] NVARCHAR(4000) NULL
);

CREATE TABLE [QCTemplateCalculation] (
    [QCTemplateCalculationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [ClientID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [QCTemplateCalculationDescription] NVARCHAR(4000) NULL,
    [QCTemplateCalculationName] NVARCHAR(4000) NULL,
    [Type] NVARCHAR(4000) NULL
);

CREATE TABLE [QCTemplateCalculationDetail] (
    [QCTemplateCalculationDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Action] NVARCHAR(4000) NULL,
    [ActionDetail] NVARCHAR(4000) NULL,
    [Category] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ParentID] INT NULL,
    [QCTemplateCalculationID] INT NULL,
    [SampleCriteria] NVARCHAR(4000) NULL,
    [Sequence] INT NULL
);

CREATE TABLE [QCTemplateDetail] (
    [QCTemplateDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [QCTemplateCalculationID] INT NULL,
    [QCTemplateID] INT NULL,
    [Sequence] INT NULL
);

CREATE TABLE [ReleaseNote] (
    [ReleaseNoteID] INT IDENTITY NOT NULL PRIMARY KEY,
    [VersionNo] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [ReleasedOn] DATETIME NULL,
    [ReleasedBy] NVARCHAR(4000) NULL,
    [ReleaseNotesFileName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [ReleaseNotes] VARBINARY(8000) NULL
);

CREATE TABLE [RepetitionType] (
    [RepetitionTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [RepetitionTypeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [ReportBatchEvent] (
    [ReportBatchEventID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Title] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [ReportType] NVARCHAR(4000) NULL,
    [ReportingTemplateID] INT NULL,
    [EmailTemplateID] INT NULL,
    [ShowDetail] BIT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Active] BIT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ReportEmailGenerator] (
    [ReportEmailGeneratorID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SorbySchedulerID] INT NULL,
    [Active] BIT NULL,
    [Emails] NVARCHAR(4000) NULL,
    [ReportSetting] NVARCHAR(4000) NULL,
    [FrequencySetting] NVARCHAR(4000) NULL,
    [ExecutedBy] NVARCHAR(4000) NULL,
    [ExecutedOn] DATETIME NULL,
    [StartDateTime] DATETIME NULL,
    [EndDateTime] DATETIME NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ReportEvent] (
    [ReportEventID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ReportBatchEventID] INT NULL,
    [Title] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [ReportType] NVARCHAR(4000) NULL,
    [ReportingTemplateID] INT NULL,
    [EmailTemplateID] INT NULL,
    [UseGlobal] BIT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [JobReportsID] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ReportEventItem] (
    [ReportEventItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ReportEventID] INT NULL,
    [ReportBatchEventID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ReportEventOrder] (
    [ReportEventOrderID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ReportEventItemID] INT NULL,
    [ReportEventID] INT NULL,
    [ReportBatchEventID] INT NULL,
    [ItemOrder] SMALLINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [SchemeName] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [ReportExportTemplate] (
    [ReportExportTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ReportExportTemplateName] NVARCHAR(4000) NULL,
    [ReportExportTemplateDescription] NVARCHAR(4000) NULL,
    [ReportExportTemplateTypeID] INT NULL,
    [LocationID] INT NULL,
    [FileType] NVARCHAR(4000) NULL,
    [SchemaXML] NVARCHAR(4000) NULL,
    [TemplateFile] VARBINARY(8000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL
);

CREATE TABLE [ReportExportTemplateType] (
    [ReportExportTemplateTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ReportExportTemplateTypeName] NVARCHAR(4000) NULL,
    [ReportExportTemplateTypeDescription] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL
);

CREATE TABLE [ReportTemplate] (
    [ReportTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [ReportFormat] NVARCHAR(4000) NULL,
    [MaxTubeNumber] INT NULL,
    [SqlQuery] NVARCHAR(4000) NULL,
    [HtmlTemplate] NVARCHAR(4000) NULL,
    [ReportTemplateFlags] INT NULL
);

CREATE TABLE [ReportingComment] (
    [ReportingCommentID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [SecondRecordID] BIGINT NULL,
    [Efficiency] NVARCHAR(4000) NULL,
    [Evaluation] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [ItemOrder] SMALLINT NULL,
    [CommentTitle] NVARCHAR(4000) NULL,
    [TranslatedComment] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Condition] NVARCHAR(4000) NULL,
    [ConditionColour] NVARCHAR(4000) NULL,
    [FinalConditionColour] NVARCHAR(4000) NULL
);

CREATE TABLE [ReportingTemplate] (
    [ReportingTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ReportTemplateName] NVARCHAR(4000) NULL,
    [ReportTemplateDescription] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [ProductID] INT NULL,
    [GradeID] INT NULL,
    [LayoutID] INT NULL,
    [LanguageID] INT NULL,
    [Active] BIT NULL,
    [DefaultTitle] NVARCHAR(4000) NULL,
    [TermConditionID] BIGINT NULL,
    [AccreditationID] INT NULL,
    [EmailTemplateID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SignatureLabel] NVARCHAR(4000) NULL,
    [JSONData] NVARCHAR(4000) NULL
);

CREATE TABLE [ReportingTemplateDetail] (
    [ReportingTemplateDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ReportingTemplateID] INT NULL,
    [DetailType] NVARCHAR(4000) NULL,
    [Sequence] SMALLINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Value2] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Result] (
    [ResultID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [ElementID] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [OriginalUnitID] INT NULL,
    [ReportedUnitID] INT NULL,
    [FormatedEntry] NVARCHAR(4000) NULL,
    [EquationID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [Reportable] BIT NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [WeightColumn] NVARCHAR(4000) NULL,
    [AllowNegatives] BIT NULL,
    [ReportOrder] INT NULL,
    [Flags] INT NULL,
    [AppliedEquation] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [OldResultID] BIGINT NULL,
    [StandardID] INT NULL,
    [InstrumentRawData] DECIMAL(18, 6) NULL,
    [InstrumentRawDataUnit] NVARCHAR(4000) NULL,
    [TestID] BIGINT NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [RepDetectionLimit] NVARCHAR(4000) NULL,
    [RepResultIncrement] NVARCHAR(4000) NULL,
    [RepSignificantFigure] INT NULL,
    [RepUnitID] INT NULL,
    [RepReportedName] NVARCHAR(4000) NULL,
    [RepEntry] DECIMAL(18, 6) NULL,
    [RepFormatedEntry] NVARCHAR(4000) NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [ReportedFormat] NVARCHAR(4000) NULL,
    [EquationText] NVARCHAR(4000) NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MinDLDisplay] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [MaxDLDisplay] NVARCHAR(4000) NULL,
    [WorksheetOrder] SMALLINT NULL,
    [SampleCategoryID] INT NULL,
    [SampleSequence] INT NULL,
    [SampleBarcode] BIGINT NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [SchemeElementName] NVARCHAR(4000) NULL
);

CREATE TABLE [ResultAdditionalUnit] (
    [ResultAdditionalUnitID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ResultID] BIGINT NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [FormatedEntry] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MinDLDisplay] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [MaxDLDisplay] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Name] NVARCHAR(4000) NULL,
    [Apply] BIT NULL
);

CREATE TABLE [ResultHistory] (
    [ResultHistoryID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [JobSampleElement] NVARCHAR(4000) NULL,
    [AuditId] BIGINT NULL,
    [FormatedEntry] NVARCHAR(4000) NULL,
    [OriginalUnitId] INT NULL,
    [ResultID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [Text] NVARCHAR(4000) NULL
);

CREATE TABLE [ResultIntegration] (
    [ResultIntegrationID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ResultID] BIGINT NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [XML] NVARCHAR(4000) NULL
);

CREATE TABLE [ResultIntegrationResult] (
    [ResultIntegrationResultID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ResultID] BIGINT NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [XML] NVARCHAR(4000) NULL
);

CREATE TABLE [ResultReporting] (
    [ResultReportingID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [AllowNegatives] BIT NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [AppliedEquation] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [EquationID] INT NULL,
    [Flags] INT NULL,
    [FormatedEntry] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [OldResultID] BIGINT NULL,
    [OriginalUnitID] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [Reportable] BIT NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [ReportedUnitID] INT NULL,
    [ReportOrder] INT NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SampleCategoryID] INT NULL,
    [SampleFlags] INT NULL,
    [SampleSequence] INT NULL,
    [SampleID] BIGINT NULL,
    [SignificantFigure] INT NULL,
    [StandardID] INT NULL,
    [StatusID] INT NULL,
    [WeightColumn] NVARCHAR(4000) NULL,
    [FormatedEntry2] NVARCHAR(4000) NULL
);

CREATE TABLE [ResultSpec] (
    [ResultSpecID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ResultID] BIGINT NULL,
    [SpecID] INT NULL,
    [SpecVersionNo] NVARCHAR(4000) NULL,
    [SpecName] NVARCHAR(4000) NULL,
    [SpecElementLimitID] INT NULL,
    [ElementCondition] NVARCHAR(4000) NULL,
    [ElementConditionAlias] NVARCHAR(4000) NULL,
    [ElementConditionColour] NVARCHAR(4000) NULL,
    [ElementComment] NVARCHAR(4000) NULL,
    [ElementReason] NVARCHAR(4000) NULL,
    [SubGroupID] INT NULL,
    [GroupCondition] NVARCHAR(4000) NULL,
    [GroupConditionAlias] NVARCHAR(4000) NULL,
    [GroupConditionColour] NVARCHAR(4000) NULL,
    [GroupComment] NVARCHAR(4000) NULL,
    [GroupReason] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ReportFormat] NVARCHAR(4000) NULL,
    [Operator1] NVARCHAR(4000) NULL,
    [Operand1] NVARCHAR(4000) NULL,
    [Operator2] NVARCHAR(4000) NULL,
    [Operand2] NVARCHAR(4000) NULL,
    [UnitID] INT NULL
);

CREATE TABLE [ResultSpecLimit] (
    [ResultSpecLimitID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ResultID] BIGINT NULL,
    [SpecID] INT NULL,
    [SpecVersionNo] NVARCHAR(4000) NULL,
    [SpecName] NVARCHAR(4000) NULL,
    [SpecElementLimitID] INT NULL,
    [Operator1] NVARCHAR(4000) NULL,
    [Operand1] NVARCHAR(4000) NULL,
    [Operand1Type] NVARCHAR(4000) NULL,
    [OperatorBitwise] NVARCHAR(4000) NULL,
    [Operator2] NVARCHAR(4000) NULL,
    [Operand2] NVARCHAR(4000) NULL,
    [Operand2Type] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [Comment] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LimitTypeID] INT NULL,
    [ReportFormat] NVARCHAR(4000) NULL,
    [ReportFormatPriority] INT NULL,
    [ConditionAlias] NVARCHAR(4000) NULL
);

CREATE TABLE [Role] (
    [RoleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Description] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [RoleName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [RoleToFuncToPermission] (
    [RoleToFuncToPermissionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [FunctionalityToPermissionID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [RoleID] INT NULL
);

CREATE TABLE [RoleToFunctionality] (
    [RoleToFunctionalityID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [FunctionalityID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [RoleID] INT NULL,
    [ModuleName] NVARCHAR(4000) NULL,
    [FunctionalityName] NVARCHAR(4000) NULL,
    [FunctionalityDescription] NVARCHAR(4000) NULL,
    [SequenceNo] SMALLINT NULL,
    [RoleToFunctionalityFlags] INT NULL
);

CREATE TABLE [Rollover] (
    [RollerID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [UnitID] INT NULL,
    [Compare] NVARCHAR(4000) NULL,
    [PValue] NVARCHAR(4000) NULL,
    [Operand] NVARCHAR(4000) NULL,
    [Factor] NVARCHAR(4000) NULL,
    [NewUnitID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Equation] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCAction] (
    [SQCActionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCActionDetail] (
    [SQCActionDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SQCActionID] INT NULL,
    [Name] NVARCHAR(4000) NULL,
    [CalculationFunction] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCActionRule] (
    [SQCActionRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [StageID] INT NULL,
    [Name] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCActionRuleItem] (
    [SQCActionRuleItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SQCActionRuleID] INT NULL,
    [DataPointTypeID] INT NULL,
    [SQCActionID] INT NULL,
    [Expression] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCActivity] (
    [SQCActivityID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartSetID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [ActivityType] NVARCHAR(4000) NULL,
    [AlertAgent] NVARCHAR(4000) NULL,
    [AlertAgentIDs] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCChartTemplate] (
    [SQCChartTemplateID] SMALLINT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [SQCChartTypeID] INT NULL,
    [Sequence] INT NULL,
    [SQCDataSourceID] INT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCChartType] (
    [SQCChartTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCControlLimitType] (
    [SQCControlLimitTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCDataSource] (
    [SQCDataSourceID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [WhereClause] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCDataSourceSeries] (
    [SQCDataSourceSeriesID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SQCDataSourceID] INT NULL,
    [Name] NVARCHAR(4000) NULL,
    [DataPointTypeID] INT NULL,
    [ColumnName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCGroup] (
    [SQCGroupID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [GroupName] NVARCHAR(4000) NULL,
    [GroupTypeID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCGroupDetail] (
    [SQCGroupDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SQCGroupID] BIGINT NULL,
    [SQCFunction] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [PrimaryBelongsTo] NVARCHAR(4000) NULL,
    [PrimaryRecordID] NVARCHAR(4000) NULL,
    [SecondaryBelongTo] NVARCHAR(4000) NULL,
    [SecondaryRecordID] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SQCRunConditionStaging] (
    [SQCRunConditionStagingID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [TestID] BIGINT NULL,
    [Status] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [InstrumentID] INT NULL,
    [ProcessedBy] NVARCHAR(4000) NULL,
    [ProcessedOn] DATETIME NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL
);

CREATE TABLE [SQCWorksheetSchedule] (
    [SQCWorksheetScheduleID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SQCWorksheetStaging] (
    [SQCWorksheetStagingID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SampleID] BIGINT NULL,
    [ChartConfigurationID] BIGINT NULL,
    [ResponseMessage] NVARCHAR(4000) NULL,
    [IsProcessed] BIT NULL,
    [ProcessedOn] DATETIME NULL,
    [ProcessedBy] NVARCHAR(4000) NULL,
    [ExtraSetting] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Sample] (
    [SampleID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [CatchWeigth] BIT NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] BIGINT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [Prefix] NVARCHAR(4000) NULL,
    [SampleBarcode] BIGINT NULL,
    [SampleCategoryID] INT NULL,
    [SampleSequence] INT NULL,
    [StatusID] INT NULL,
    [Suffix] NVARCHAR(4000) NULL,
    [JobSampleConfigurationID] INT NULL,
    [CTAT] INT NULL,
    [EFD] INT NULL,
    [SpecType] NVARCHAR(4000) NULL,
    [EstTopSize] DECIMAL(18, 6) NULL,
    [NumberOfBags] INT NULL,
    [SampleStation] NVARCHAR(4000) NULL,
    [MassReceived] DECIMAL(18, 6) NULL,
    [SubmissionID] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [TrainNumber] NVARCHAR(4000) NULL,
    [ConsignmentNumber] NVARCHAR(4000) NULL,
    [NumberOfWagons] INT NULL,
    [ReceivedOn] DATETIME NULL,
    [ReceivedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ReportedOn] DATETIME NULL,
    [ReportedBy] NVARCHAR(4000) NULL,
    [InvoicedOn] DATETIME NULL,
    [InvoicedBy] NVARCHAR(4000) NULL,
    [CancelledOn] DATETIME NULL,
    [CancelledBy] NVARCHAR(4000) NULL,
    [SampleMethod] NVARCHAR(4000) NULL,
    [InvoiceID] INT NULL,
    [Shift] NVARCHAR(4000) NULL,
    [VerifiedOn] DATETIME NULL,
    [VerifiedBy] NVARCHAR(4000) NULL,
    [SampleTonnage] DECIMAL(18, 6) NULL,
    [OldSampleID] BIGINT NULL,
    [DumpStartDate] DATETIME NULL,
    [DumpEndDate] DATETIME NULL,
    [SampleingDate] DATETIME NULL,
    [StockpileNo] NVARCHAR(4000) NULL,
    [CoalCondition] NVARCHAR(4000) NULL,
    [CustProduct] NVARCHAR(4000) NULL,
    [SampledBy] NVARCHAR(4000) NULL,
    [InitialMass] DECIMAL(18, 6) NULL,
    [Grade] NVARCHAR(4000) NULL,
    [SampleStartTon] DECIMAL(18, 6) NULL,
    [SampleEndTon] DECIMAL(18, 6) NULL,
    [Product] NVARCHAR(4000) NULL,
    [HoleNumber] NVARCHAR(4000) NULL,
    [FromDepth] DECIMAL(18, 6) NULL,
    [ToDepth] DECIMAL(18, 6) NULL,
    [Thickness] DECIMAL(18, 6) NULL,
    [LinearRecovery] DECIMAL(18, 6) NULL,
    [Seam] NVARCHAR(4000) NULL,
    [Ply] NVARCHAR(4000) NULL,
    [CoreSize] DECIMAL(18, 6) NULL,
    [Drum] NVARCHAR(4000) NULL,
    [Easting] NVARCHAR(4000) NULL,
    [Northing] NVARCHAR(4000) NULL,
    [DispatchDate] DATETIME NULL,
    [Stage] INT NULL,
    [Priority] INT NULL,
    [ParentSampleID] BIGINT NULL,
    [JobWorkflowID] INT NULL,
    [ComposedSampleIDs] NVARCHAR(4000) NULL,
    [CoreDiameter] DECIMAL(18, 6) NULL,
    [DepartmentID] INT NULL,
    [VFBottle] BIT NULL,
    [SentFrom] NVARCHAR(4000) NULL,
    [SentBy] NVARCHAR(4000) NULL,
    [SentOn] DATETIME NULL,
    [SampleInfo] NVARCHAR(4000) NULL,
    [CollectedBy] NVARCHAR(4000) NULL,
    [CollectedOn] DATETIME NULL,
    [SubmittedBy] NVARCHAR(4000) NULL,
    [SubmittedOn] DATETIME NULL,
    [CollectedFrom] NVARCHAR(4000) NULL,
    [JobFieldTemplateID] INT NULL,
    [SiteID] INT NULL,
    [SubSiteID] INT NULL,
    [AssetPartID] INT NULL,
    [SealNumber] NVARCHAR(4000) NULL,
    [RetainedSealNumber] NVARCHAR(4000) NULL,
    [ProductID] INT NULL,
    [ProductGradeID] INT NULL,
    [ProductSulphurContent] NVARCHAR(4000) NULL,
    [SamplingPointID] INT NULL,
    [LotRef] NVARCHAR(4000) NULL,
    [SourceSystemSampleID] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [SampleTypeID] INT NULL,
    [AssetID] INT NULL,
    [AssetNameOther] NVARCHAR(4000) NULL,
    [ProductOther] NVARCHAR(4000) NULL,
    [DueDate] DATETIME NULL,
    [DateCompleted] DATETIME NULL,
    [CompletedBy] NVARCHAR(4000) NULL,
    [FinalCondition] NVARCHAR(4000) NULL,
    [FinalConditionColor] NVARCHAR(4000) NULL,
    [ChartSetID] BIGINT NULL,
    [SampleFlags] BIGINT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [JobDateFrom] DATETIME NULL,
    [JobDateTo] DATETIME NULL,
    [ImoNumber] NVARCHAR(4000) NULL,
    [RootClientSampleNo] NVARCHAR(4000) NULL
);

CREATE TABLE [SampleBlend] (
    [SampleBlendID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SampleID] BIGINT NULL,
    [Component] NVARCHAR(4000) NULL,
    [Quantity] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [DateSampled] DATETIME NULL,
    [ExtraInfo] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Composition] DECIMAL(18, 6) NULL,
    [CompositionUnitID] INT NULL,
    [Density] DECIMAL(18, 6) NULL,
    [DensityUnitID] INT NULL,
    [DEVP] DECIMAL(18, 6) NULL,
    [DEVPUnitID] INT NULL,
    [Product] NVARCHAR(4000) NULL,
    [LastManipulation] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SampleCategory] (
    [SampleCategoryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SampleCategoryDescription] NVARCHAR(4000) NULL,
    [SampleCategoryName] NVARCHAR(4000) NULL,
    [SampleCategoryFlags] INT NULL
);

CREATE TABLE [SampleConfiguration] (
    [SampleConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CycleSize] INT NULL,
    [ExtraBlank] INT NULL,
    [FixedDupsAt] INT NULL,
    [FixedStandard] INT NULL,
    [IncrementBetween] INT NULL,
    [JobTypeID] INT NULL,
    [LocationID] INT NULL,
    [NumberInRanges] BIT NULL,
    [RandomDups] INT NULL,
    [RandomSplits] INT NULL,
    [RandomStandardCycle] INT NULL
);

CREATE TABLE [SampleContainer] (
    [SampleContainerID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SampleID] BIGINT NULL,
    [ContainerTypeID] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [StorageItemID] INT NULL,
    [DisposalMethodID] INT NULL,
    [IsAllowEarlyDisposal] BIT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Qty] INT NULL,
    [QtyUnit] INT NULL,
    [Capacity] DECIMAL(18, 6) NULL,
    [CapacityUnit] INT NULL,
    [DeliverTo] NVARCHAR(4000) NULL,
    [SealNumber] NVARCHAR(4000) NULL
);

CREATE TABLE [SampleFood] (
    [SampleID] BIGINT NOT NULL PRIMARY KEY,
    [BSGrade] NVARCHAR(4000) NULL,
    [ManufactureDate] DATETIME NULL,
    [OtherInformation] NVARCHAR(4000) NULL,
    [ModeOfPacking] NVARCHAR(4000) NULL,
    [ScientificName] NVARCHAR(4000) NULL,
    [SamplingByLab] BIT NULL,
    [Ingredients] NVARCHAR(4000) NULL,
    [Nutritions] NVARCHAR(4000) NULL,
    [IsVegetarian] BIT NULL,
    [Additives] NVARCHAR(4000) NULL,
    [BestBefore] DATETIME NULL,
    [CountryOfOrigin] NVARCHAR(4000) NULL,
    [RegulationCategory] NVARCHAR(4000) NULL,
    [RegulationNo] NVARCHAR(4000) NULL,
    [Remarks] NVARCHAR(4000) NULL,
    [IsRegConformed] BIT NULL,
    [Brand] NVARCHAR(4000) NULL,
    [TestRequested] NVARCHAR(4000) NULL,
    [SealCondition] NVARCHAR(4000) NULL,
    [IsSigned] BIT NULL,
    [Standard] NVARCHAR(4000) NULL,
    [Flags] BIGINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [DeliveredDate] DATETIME NULL,
    [DeliveredBy] NVARCHAR(4000) NULL,
    [Volume] NVARCHAR(4000) NULL,
    [Preservation] NVARCHAR(4000) NULL,
    [PreservationUnitID] INT NULL,
    [Temperature] NVARCHAR(4000) NULL,
    [TemperatureUnitID] INT NULL,
    [Source] NVARCHAR(4000) NULL,
    [DeliveredTo] NVARCHAR(4000) NULL,
    [VolumeUnitID] INT NULL,
    [Discipline] NVARCHAR(4000) NULL,
    [ReceiptCondition] NVARCHAR(4000) NULL,
    [SampleCondition] NVARCHAR(4000) NULL,
    [ManufactureDateOther] NVARCHAR(4000) NULL,
    [ApprovalNo] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL
);

CREATE TABLE [SampleMMT] (
    [SampleID] BIGINT NOT NULL PRIMARY KEY,
    [MoistureContent] NVARCHAR(4000) NULL,
    [PackageStatus] NVARCHAR(4000) NULL,
    [Weight] NVARCHAR(4000) NULL,
    [WeightUnitID] INT NULL,
    [Flags] BIGINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SampleComment] NVARCHAR(4000) NULL,
    [PackageComment] NVARCHAR(4000) NULL,
    [Accreditation] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL
);

CREATE TABLE [SampleMill] (
    [SampleMillID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [MillID] INT NULL,
    [SampleID] BIGINT NULL
);

CREATE TABLE [SampleOCM] (
    [SampleID] BIGINT NOT NULL PRIMARY KEY,
    [CollantType] NVARCHAR(4000) NULL,
    [PowerRating] NVARCHAR(4000) NULL,
    [VoltageRating] NVARCHAR(4000) NULL,
    [Rating] NVARCHAR(4000) NULL,
    [OilType] NVARCHAR(4000) NULL,
    [FuelType] NVARCHAR(4000) NULL,
    [Position] NVARCHAR(4000) NULL,
    [ManufacturerID] INT NULL,
    [ManufacturerOther] NVARCHAR(4000) NULL,
    [BrandID] INT NULL,
    [BrandOther] NVARCHAR(4000) NULL,
    [GradeID] INT NULL,
    [GradeOther] NVARCHAR(4000) NULL,
    [EquipmentUsage] DECIMAL(18, 6) NULL,
    [OilUsage] DECIMAL(18, 6) NULL,
    [UsageUnitID] INT NULL,
    [OilTemperature] DECIMAL(18, 6) NULL,
    [AmbientTemperature] DECIMAL(18, 6) NULL,
    [TimeSinceOverhaul] DECIMAL(18, 6) NULL,
    [TimeSinceOilChange] DECIMAL(18, 6) NULL,
    [TimeSinceFilterChange] DECIMAL(18, 6) NULL,
    [TimeSinceUnitID] INT NULL,
    [MakeupOilAmount] DECIMAL(18, 6) NULL,
    [MakeupOilAmountUnitID] INT NULL,
    [FilterMaintenance] NVARCHAR(4000) NULL,
    [OilMaintenance] NVARCHAR(4000) NULL,
    [ClientIdentifier1] NVARCHAR(4000) NULL,
    [ClientIdentifier2] NVARCHAR(4000) NULL,
    [ClientIdentifier3] NVARCHAR(4000) NULL,
    [ClientIdentifier4] NVARCHAR(4000) NULL,
    [LandedDate] DATETIME NULL,
    [WorkOrderNumber] NVARCHAR(4000) NULL,
    [InspectionRef] NVARCHAR(4000) NULL,
    [EquipmentCapacity] DECIMAL(18, 6) NULL,
    [EquipmentCapacityUnitID] INT NULL,
    [TypeOfBottle] NVARCHAR(4000) NULL,
    [SealIntegrity] NVARCHAR(4000) NULL,
    [BottleNo] NVARCHAR(4000) NULL,
    [Filteration] NVARCHAR(4000) NULL,
    [PurifierModelID] NVARCHAR(4000) NULL,
    [PurifierManufacturerID] NVARCHAR(4000) NULL,
    [Field1] NVARCHAR(4000) NULL,
    [Field2] NVARCHAR(4000) NULL,
    [Field3] NVARCHAR(4000) NULL,
    [Field4] NVARCHAR(4000) NULL,
    [Field5] NVARCHAR(4000) NULL,
    [Flags] BIGINT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [JobID] BIGINT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [SampleName] NVARCHAR(4000) NULL,
    [LocationID] NVARCHAR(4000) NULL
);

CREATE TABLE [SampleOP] (
    [SampleID] BIGINT NULL,
    [JobLocation] NVARCHAR(4000) NULL,
    [SamplingType] NVARCHAR(4000) NULL,
    [SampleSummary] NVARCHAR(4000) NULL,
    [SubmittedBy] NVARCHAR(4000) NULL,
    [CollectionDate] DATETIME NULL,
    [CollectedBy] NVARCHAR(4000) NULL,
    [DeliveredDate] DATETIME NULL,
    [DeliveredBy] NVARCHAR(4000) NULL,
    [DeliverTo] NVARCHAR(4000) NULL,
    [Flags] BIGINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [OperationType] NVARCHAR(4000) NULL,
    [SampleTiming] NVARCHAR(4000) NULL,
    [SampleCategory] NVARCHAR(4000) NULL,
    [JobLocationOther] NVARCHAR(4000) NULL,
    [MaterialSafetyDataID] INT NULL
);

CREATE TABLE [SamplePrepSize] (
    [SamplePrepSizeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [SampleID] BIGINT NULL,
    [JobID] BIGINT NULL,
    [SamplePrepPcComplete] INT NULL,
    [SamplePrepSizingComplete] BIT NULL,
    [SamplePrepSizingPcReport] DECIMAL(18, 6) NULL,
    [SamplePrepSizeSampleNo] BIGINT NULL,
    [SamplePrepSizeDate] DATETIME NULL
);

CREATE TABLE [SamplePrepType] (
    [SamplePrepTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SamplePrepName] NVARCHAR(4000) NULL,
    [Active] BIT NULL
);

CREATE TABLE [SampleSpec] (
    [SampleSpecID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SampleID] BIGINT NULL,
    [SpecID] INT NULL,
    [SpecVersionNo] NVARCHAR(4000) NULL,
    [SpecName] NVARCHAR(4000) NULL,
    [SpecRuleID] INT NULL,
    [Condition] NVARCHAR(4000) NULL,
    [ConditionColour] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [Reason] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SampleTemplateConfiguration] (
    [SampleTemplateConfigurationID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SampleTemplateConfigurationName] NVARCHAR(4000) NULL,
    [SampleTemplateConfigurationDescription] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [SampleTemplateConfigurationDisplay] (
    [SampleTemplateConfigurationDisplayID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SampleTemplateConfigurationID] BIGINT NULL,
    [SampleTemplateConfigurationDisplayCategory] NVARCHAR(4000) NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [Caption] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [Value1] NVARCHAR(4000) NULL,
    [Value2] NVARCHAR(4000) NULL,
    [Value3] NVARCHAR(4000) NULL,
    [Value4] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [SampleTemplateConfigurationDisplayElementSymbol] (
    [SampleTemplateConfigurationDisplayElementSymbolID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SampleTemplateConfigurationDisplayID] BIGINT NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Caption] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [SampleTemplateConfigurationFilter] (
    [SampleTemplateConfigurationFilterID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SampleTemplateConfigurationID] BIGINT NULL,
    [Category] NVARCHAR(4000) NULL,
    [Field] NVARCHAR(4000) NULL,
    [Operator] NVARCHAR(4000) NULL,
    [Value] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [AndOr] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [SampleTemplateConfigurationQCRule] (
    [SampleTemplateConfigurationQCRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SampleTemplateConfigurationID] BIGINT NULL,
    [Sequence] INT NULL,
    [Equation] NVARCHAR(4000) NULL,
    [ErrorMessage] NVARCHAR(4000) NULL,
    [QCRuleMethodID] INT NULL,
    [TargetCategory] NVARCHAR(4000) NULL,
    [TargetColumn] NVARCHAR(4000) NULL,
    [FlagColour] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [SampleToSpec] (
    [SpecID] INT NOT NULL PRIMARY KEY,
    [SampleID] BIGINT NULL,
    [JobID] BIGINT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SpecName] NVARCHAR(4000) NULL
);

CREATE TABLE [SampleType] (
    [SampleTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [SampleTypeName] NVARCHAR(4000) NULL,
    [SampleTypeDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [Flags] INT NULL
);

CREATE TABLE [SamplesJobCrossStandardCalculation] (
    [SamplesJobCrossStandardCalculationID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [CrossStandardCalculationTemplateID] BIGINT NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SamplingStation] (
    [SamplingStationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LoadPortID] INT NULL,
    [SamplingStationName] NVARCHAR(4000) NULL,
    [SamplingStationDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [Scheme] (
    [SchemeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SchemeName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [ParentID] INT NULL,
    [Variation] INT NULL,
    [CostCode] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [LabelAbbr] NVARCHAR(4000) NULL,
    [CostItemID] INT NULL,
    [StandardRevNo] NVARCHAR(4000) NULL,
    [VersionNo] NVARCHAR(4000) NULL,
    [VersionStatus] NVARCHAR(4000) NULL,
    [ETV] INT NULL,
    [ETVUnit] NVARCHAR(4000) NULL,
    [HTV] INT NULL,
    [HTVUnit] NVARCHAR(4000) NULL,
    [LabSectionID] INT NULL,
    [SchemeDescription] NVARCHAR(4000) NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [ExternalSystemID] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [ReportTemplateID] INT NULL,
    [DigestName] NVARCHAR(4000) NULL,
    [DigestTypeID] INT NULL,
    [SamplePerPage] INT NULL,
    [SamplePerCell] INT NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [DigestActive] BIT NULL,
    [DigestFlags] INT NULL,
    [DigestLastUpdatedOn] DATETIME NULL,
    [DigestLastUpdatedBy] NVARCHAR(4000) NULL,
    [DigestCreatedOn] DATETIME NULL,
    [DigestCreatedBy] NVARCHAR(4000) NULL,
    [CommonName] NVARCHAR(4000) NULL,
    [ASMethod] NVARCHAR(4000) NULL,
    [CLTReportHeader] NVARCHAR(4000) NULL,
    [BatchLink] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [RetestCount] SMALLINT NULL,
    [MultipleStatus] NVARCHAR(4000) NULL
);

CREATE TABLE [SchemeElement] (
    [SchemeElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [AllowNegatives] BIT NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [EquationID] INT NULL,
    [Flags] BIGINT NULL,
    [SecondFlags] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [Reported] BIT NULL,
    [ReportOrder] INT NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [SignificantFigure] INT NULL,
    [UnitID] INT NULL,
    [WeightColumn] NVARCHAR(4000) NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [REquation] NVARCHAR(4000) NULL,
    [TriggerType] NVARCHAR(4000) NULL,
    [TargetElement] NVARCHAR(4000) NULL,
    [TriggerEquation] NVARCHAR(4000) NULL,
    [MinCatchWeight] DECIMAL(18, 6) NULL,
    [MaxCatchWeight] DECIMAL(18, 6) NULL,
    [EquationText] NVARCHAR(4000) NULL,
    [SchemeNo] INT NULL,
    [ReferencedSchemeElementID] INT NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [ReportedUnitID] INT NULL,
    [ReportedFormat] NVARCHAR(4000) NULL,
    [MinDLDisplay] NVARCHAR(4000) NULL,
    [MaxDLDisplay] NVARCHAR(4000) NULL,
    [ListTypeName] NVARCHAR(4000) NULL,
    [DefaultValue] NVARCHAR(4000) NULL,
    [SchemeName] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [SchemeElementFlags] INT NULL,
    [SchemeFlags] INT NULL
);

CREATE TABLE [SchemeElementToLocation] (
    [SchemeElementID] INT NOT NULL PRIMARY KEY,
    [SchemeID] INT NULL,
    [LocationID] INT NULL,
    [ElementID] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [EquationID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [Reported] BIT NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [PrintWorkSheet] BIT NULL,
    [WeightColumn] NVARCHAR(4000) NULL,
    [AllowNegatives] BIT NULL,
    [ReportOrder] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [CatchWeight] DECIMAL(18, 6) NULL,
    [REquation] NVARCHAR(4000) NULL,
    [TriggerType] NVARCHAR(4000) NULL,
    [TargetElement] NVARCHAR(4000) NULL,
    [TriggerEquation] NVARCHAR(4000) NULL,
    [MinCatchWeight] DECIMAL(18, 6) NULL,
    [MaxCatchWeight] DECIMAL(18, 6) NULL
);

CREATE TABLE [SchemeToLocation] (
    [SchemeToLocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SchemeID] INT NULL,
    [LocationID] INT NULL,
    [Flag] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL
);

CREATE TABLE [SchemeToStandardRevision] (
    [SchemeToStandardRevisionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SchemeID] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [StandardRevisionNo] NVARCHAR(4000) NULL,
    [Status] NVARCHAR(4000) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SearchSetting] (
    [SearchSettingID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Name] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [SearchTarget] NVARCHAR(4000) NULL,
    [SearchModel] NVARCHAR(4000) NULL,
    [SearchCriteriaJson] NVARCHAR(4000) NULL,
    [UserName] NVARCHAR(4000) NULL,
    [UserGroupID] INT NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [Site] (
    [SiteID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SiteName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [ParentID] INT NULL,
    [ClientID] INT NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [ClientZigNo] INT NULL
);

CREATE TABLE [SiteToClient] (
    [SiteToClientID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ClientID] INT NULL,
    [SiteID] INT NULL
);

CREATE TABLE [SorbyFlexIntegration] (
    [SorbyFlexIntegrationID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [SourceSystemID] BIGINT NULL,
    [Object_Type] NVARCHAR(4000) NULL,
    [Object_Action] NVARCHAR(4000) NULL,
    [Object_Key] NVARCHAR(4000) NULL,
    [DestinationSystem] NVARCHAR(4000) NULL,
    [MessageType] NVARCHAR(4000) NULL,
    [IsIntegrated] BIT NULL,
    [RecordID] BIGINT NULL,
    [Flags] INT NULL,
    [ObjectXML] NVARCHAR(4000) NULL,
    [ResponseMessage] NVARCHAR(4000) NULL,
    [ProcessedOn] DATETIME NULL,
    [ProcessedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [RetryCounter] INT NULL
);

CREATE TABLE [SorbyIntegration] (
    [SorbyIntegrationID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [DateTime] DATETIME NULL,
    [Action] NVARCHAR(4000) NULL,
    [Type] NVARCHAR(4000) NULL,
    [ObjectXML] NVARCHAR(4000) NULL,
    [IsIntegrated] BIT NULL,
    [ID] INT NULL,
    [ResultID] BIGINT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [ResponseMessage] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [ProcessedBy] NVARCHAR(4000) NULL,
    [ProcessedOn] DATETIME NULL,
    [SourceSystemResponse] NVARCHAR(4000) NULL
);

CREATE TABLE [SorbyIntegrationService] (
    [SorbyIntegrationServiceID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [MessageXML] NVARCHAR(4000) NULL,
    [SourceSystemID] BIGINT NULL,
    [DestinationSystem] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL,
    [SourceJobID] NVARCHAR(4000) NULL,
    [MessageType] NVARCHAR(4000) NULL,
    [Action] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [IsProcessed] BIT NULL,
    [ErrorDescription] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [Active] BIT NULL,
    [ReceivedOn] DATETIME NULL,
    [ReceivedBy] NVARCHAR(4000) NULL,
    [ProcessedOn] DATETIME NULL,
    [ProcessedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [MaxRetry] INT NULL
);

CREATE TABLE [SorbyScheduler] (
    [SorbySchedulerID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ProgramName] NVARCHAR(4000) NULL,
    [ProgramDescription] NVARCHAR(4000) NULL,
    [Frequency] INT NULL,
    [MaxThreads] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [ResponseMessage] NVARCHAR(4000) NULL,
    [ExecutedBy] NVARCHAR(4000) NULL,
    [ExecutedOn] DATETIME NULL,
    [RepetitionSetting] NVARCHAR(4000) NULL,
    [StartDateTime] DATETIME NULL,
    [EndDateTime] DATETIME NULL,
    [MaxRuns] INT NULL,
    [RepetitionTypeID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SourceSystem] (
    [SourceSystemID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SourceSystemName] NVARCHAR(4000) NULL,
    [UserName] NVARCHAR(4000) NULL,
    [UserPassward] NVARCHAR(4000) NULL,
    [ConnectionString] NVARCHAR(4000) NULL,
    [MethodType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [LastUpdated] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Spec] (
    [SpecID] INT IDENTITY NOT NULL PRIMARY KEY,
    [VersionNo] NVARCHAR(4000) NULL,
    [SpecName] NVARCHAR(4000) NULL,
    [SpecDescription] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [ParentSpecID] INT NULL,
    [Source] NVARCHAR(4000) NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [GradeID] INT NULL,
    [SpecCategoryID] INT NULL
);

CREATE TABLE [SpecComment] (
    [SpecCommentID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecCommentCode] NVARCHAR(4000) NULL,
    [SpecCommentText] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecElement] (
    [SpecElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] BIGINT NULL,
    [SpecElementName] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [SchemeID] INT NULL,
    [ElementID] INT NULL,
    [DisplayOrder] INT NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [TransformationRule] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ReportFormat] NVARCHAR(4000) NULL,
    [ReportFormatPriority] INT NULL
);

CREATE TABLE [SpecElementLimit] (
    [SpecElementLimitID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] INT NULL,
    [SpecElementID] INT NULL,
    [SpecLimitTypeID] INT NULL,
    [Operator1] NVARCHAR(4000) NULL,
    [Operand1] NVARCHAR(4000) NULL,
    [Operand1Type] NVARCHAR(4000) NULL,
    [OperatorBitwise] NVARCHAR(4000) NULL,
    [Operator2] NVARCHAR(4000) NULL,
    [Operand2] NVARCHAR(4000) NULL,
    [Operand2Type] NVARCHAR(4000) NULL,
    [UnitID] INT NULL,
    [Comment] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [ReportFormat] NVARCHAR(4000) NULL,
    [ReportFormatPriority] INT NULL,
    [ConditionAlias] NVARCHAR(4000) NULL
);

CREATE TABLE [SpecElementRule] (
    [SpecElementRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecGroupRuleID] INT NULL,
    [SpecID] INT NULL,
    [SpecElementID] INT NULL,
    [DisplayOrder] SMALLINT NULL,
    [UpdateCondition] BIT NULL,
    [UpdateComment] BIT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecElementRuleComment] (
    [SpecElementRuleCommentID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecSubGroupRuleID] INT NULL,
    [SpecGroupRuleID] INT NULL,
    [SpecID] INT NULL,
    [SpecElementRuleID] INT NULL,
    [DisplayOrder] SMALLINT NULL,
    [Condition] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [ConditionColour] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecElementRuleExpression] (
    [SpecElementRuleExpressionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecSubGroupRuleID] INT NULL,
    [SpecGroupRuleID] INT NULL,
    [SpecID] INT NULL,
    [SpecElementRuleID] INT NULL,
    [DisplayOrder] SMALLINT NULL,
    [ColumnID] INT NULL,
    [ColumnName] NVARCHAR(4000) NULL,
    [Operator] NVARCHAR(4000) NULL,
    [Operand] NVARCHAR(4000) NULL,
    [OperatorBitwise] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecGroupRule] (
    [SpecGroupRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] INT NULL,
    [Name] NVARCHAR(4000) NULL,
    [DisplayOrder] SMALLINT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecLimitType] (
    [SpecLimitTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] INT NULL,
    [LimitTypeID] INT NULL,
    [DisplayOrder] INT NULL,
    [Comment] NVARCHAR(4000) NULL,
    [Condition] NVARCHAR(4000) NULL,
    [ConditionAlias] NVARCHAR(4000) NULL,
    [ConditionColour] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecRule] (
    [SpecRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] INT NULL,
    [DisplayOrder] INT NULL,
    [Occurance] INT NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [Operator] NVARCHAR(4000) NULL,
    [Operand] NVARCHAR(4000) NULL,
    [Condition] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecSampleCheckRule] (
    [SpecSampleCheckRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] INT NULL,
    [DisplayOrder] SMALLINT NULL,
    [Occurance] INT NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [Operator] NVARCHAR(4000) NULL,
    [Operand] NVARCHAR(4000) NULL,
    [Condition] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [Action] NVARCHAR(4000) NULL,
    [ActionType] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Active] BIT NULL
);

CREATE TABLE [SpecSubGroupRule] (
    [SpecSubGroupRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecGroupRuleID] INT NULL,
    [SpecID] INT NULL,
    [Name] NVARCHAR(4000) NULL,
    [DisplayOrder] SMALLINT NULL,
    [Condition] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [ConditionColour] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecTestItemCheckRule] (
    [SpecTestItemCheckRuleID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] INT NULL,
    [DisplayOrder] SMALLINT NULL,
    [Action] NVARCHAR(4000) NULL,
    [ActionType] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SpecTestItemCheckRuleDetail] (
    [SpecTestItemCheckRuleDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecTestItemCheckRuleID] INT NULL,
    [SpecID] INT NULL,
    [DisplayOrder] SMALLINT NULL,
    [OperatorBitwise] NVARCHAR(4000) NULL,
    [Source] NVARCHAR(4000) NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [Operator] NVARCHAR(4000) NULL,
    [Operand] NVARCHAR(4000) NULL,
    [Condition] NVARCHAR(4000) NULL,
    [Equation] NVARCHAR(4000) NULL,
    [Comment] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [SpecElementID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SpecTestItemVariant] (
    [SpecTestItemVariantID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecTestItemCheckRuleID] INT NULL,
    [SpecID] INT NULL,
    [Target] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [SchemeID] INT NULL
);

CREATE TABLE [SpecToLocation] (
    [SpecToLocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SpecID] INT NULL,
    [LocationID] INT NULL
);

CREATE TABLE [SpecType] (
    [SpecTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [SpecTypeDescription] NVARCHAR(4000) NULL,
    [SpecTypeName] NVARCHAR(4000) NULL,
    [WorkTypeID] INT NULL
);

CREATE TABLE [Standard] (
    [StandardID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [StandardTypeID] INT NULL,
    [StandardName] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StandardNumber] INT NULL,
    [Flags] INT NULL,
    [ShortName] NVARCHAR(4000) NULL,
    [CertificateFilePath] NVARCHAR(4000) NULL,
    [MoistHoursLimit] DECIMAL(18, 6) NULL,
    [StandardSetID] INT NULL,
    [StandardSetName] NVARCHAR(4000) NULL,
    [StandardSupplier] NVARCHAR(4000) NULL,
    [StandardCertNo] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardCRM] (
    [StandardCRMID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CertifiedSTDDEV] NVARCHAR(4000) NULL,
    [CertifiedValue] NVARCHAR(4000) NULL,
    [CertifiedValueUnitID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [LastUpdateBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LCL] NVARCHAR(4000) NULL,
    [MeanValue] NVARCHAR(4000) NULL,
    [NominalValue] NVARCHAR(4000) NULL,
    [NominalValueUnit] INT NULL,
    [NoOfDets] INT NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [StandardID] INT NULL,
    [STDDEV] NVARCHAR(4000) NULL,
    [UCL] NVARCHAR(4000) NULL,
    [UnCertifiedValue] NVARCHAR(4000) NULL,
    [UnCertifiedValueUnitID] INT NULL,
    [UnitID] INT NULL,
    [LocationID] INT NULL,
    [Level] INT NULL,
    [NominalValueUnitId] INT NULL,
    [oxfactor] NVARCHAR(4000) NULL,
    [HasCertified] BIT NULL,
    [OXIDEFACTOR] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardCRMCustom] (
    [StandardID] INT NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [CertifiedValue] NVARCHAR(4000) NULL,
    [CertifiedValueUnitID] INT NULL,
    [NominalValue] NVARCHAR(4000) NULL,
    [NominalValueUnitID] INT NULL,
    [UnCertifiedValue] NVARCHAR(4000) NULL,
    [UnCertifiedValueUnitID] INT NULL,
    [Oxfactor] NVARCHAR(4000) NULL,
    [HasCertified] BIT NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SigFigure] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardCRMDefault] (
    [StandardCRMDefaultID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CertifiedSTDDEV] NVARCHAR(4000) NULL,
    [CertifiedValue] NVARCHAR(4000) NULL,
    [CertifiedValueUnitID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [LastUpdateBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LCL] NVARCHAR(4000) NULL,
    [StandardID] INT NULL,
    [UCL] NVARCHAR(4000) NULL,
    [UnCertifiedValue] NVARCHAR(4000) NULL,
    [UnCertifiedValueUnitID] INT NULL,
    [PrecissionType] NVARCHAR(4000) NULL,
    [CertifiedCount] INT NULL,
    [STDError] NVARCHAR(4000) NULL,
    [TestMethodR] NVARCHAR(4000) NULL,
    [Repeatability] NVARCHAR(4000) NULL,
    [PTR] NVARCHAR(4000) NULL,
    [TPI] NVARCHAR(4000) NULL,
    [AD] NVARCHAR(4000) NULL,
    [PrecisionPerformance] NVARCHAR(4000) NULL,
    [NormalityAssessment] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardCert] (
    [StandardCertID] INT IDENTITY NOT NULL PRIMARY KEY,
    [StandardID] INT NULL,
    [StandardCertNo] NVARCHAR(4000) NULL,
    [StandardCertDesc] NVARCHAR(4000) NULL,
    [SequenceNo] SMALLINT NULL,
    [ReceivedDate] DATETIME NULL,
    [InServiceDate] DATETIME NULL,
    [DisposalDate] DATETIME NULL,
    [LinkedStandardCertID] INT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [StandardSupplier] NVARCHAR(4000) NULL,
    [PreparedBy] NVARCHAR(4000) NULL,
    [StandardCount] INT NULL,
    [StandardCapacityUnitID] INT NULL,
    [StandardCapacity] NVARCHAR(4000) NULL,
    [OtherInfo] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardItem] (
    [StandardItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CertifiedValue] DECIMAL(18, 6) NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [ElementID] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [MeanValue] DECIMAL(18, 6) NULL,
    [NominalValue] DECIMAL(18, 6) NULL,
    [ReportedUnitsID] INT NULL,
    [StandardDeviation] DECIMAL(18, 6) NULL,
    [StandardOrder] INT NULL,
    [StandardValue] INT NULL,
    [StandradID] INT NULL,
    [CertifiedUnitsID] INT NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [StandardID] INT NULL,
    [ElementName] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardItemJobHistory] (
    [StandardItemJobHistoryId] INT IDENTITY NOT NULL PRIMARY KEY,
    [JobId] BIGINT NULL,
    [StandardItemId] INT NULL,
    [StandardValue] DECIMAL(18, 6) NULL,
    [Unit] INT NULL,
    [ROWCOUNT] INT NULL
);

CREATE TABLE [StandardRevisionToAccreditationBody] (
    [StandardRevisionToAccreditationBodyID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SchemeToStandardRevisionID] INT NULL,
    [AccreditationBodyID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [MinReportThreshold] DECIMAL(18, 6) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardSet] (
    [StandardSetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StandardSetName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [StandardTypeID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Standards] NVARCHAR(4000) NULL,
    [StandardID] INT NULL,
    [StandardNumber] INT NULL,
    [StandardName] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardSetDetail] (
    [StandardSetDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [StandardID] INT NULL,
    [StandardSetID] INT NULL,
    [StandardSequence] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [StandardSetDetailName] NVARCHAR(4000) NULL,
    [SetType] NVARCHAR(4000) NULL
);

CREATE TABLE [StandardType] (
    [StandardTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StandardType] NVARCHAR(4000) NULL
);

CREATE TABLE [StatisticalAnalysis] (
    [StatisticalAnalysisID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [ChartSetID] BIGINT NULL,
    [ChartDataID] BIGINT NULL,
    [Description] NVARCHAR(4000) NULL,
    [Mean] DECIMAL(18, 6) NULL,
    [SigmaRMS] DECIMAL(18, 6) NULL,
    [DataCount] INT NULL,
    [DFValue] INT NULL,
    [DeltaAverage] DECIMAL(18, 6) NULL,
    [DeltaSigma] DECIMAL(18, 6) NULL,
    [Reproducibility] DECIMAL(18, 6) NULL,
    [Repeatability] DECIMAL(18, 6) NULL,
    [PRValue] DECIMAL(18, 6) NULL,
    [TPIValue] DECIMAL(18, 6) NULL,
    [TPIevaluation] NVARCHAR(4000) NULL,
    [XtwoActual] DECIMAL(18, 6) NULL,
    [XtwoCritical] DECIMAL(18, 6) NULL,
    [ADRMSValue] DECIMAL(18, 6) NULL,
    [ADMRValue] DECIMAL(18, 6) NULL,
    [XtwoActualEvaluation] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [LocationID] INT NULL,
    [DivisionID] SMALLINT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [ADRMSEvaluation] NVARCHAR(4000) NULL,
    [ADMREvaluation] NVARCHAR(4000) NULL,
    [SitePrecision] DECIMAL(18, 6) NULL,
    [FValue] DECIMAL(18, 6) NULL,
    [FCritical] DECIMAL(18, 6) NULL,
    [TValue] DECIMAL(18, 6) NULL,
    [TCritical] DECIMAL(18, 6) NULL,
    [FEvaluation] NVARCHAR(4000) NULL,
    [TEvaluation] NVARCHAR(4000) NULL
);

CREATE TABLE [Status] (
    [StatusID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StatusName] NVARCHAR(4000) NULL,
    [StatusColor] NVARCHAR(4000) NULL,
    [StatusTypeID] INT NULL,
    [StatusAbbreviation] NVARCHAR(4000) NULL
);

CREATE TABLE [StatusChangeHistory] (
    [StatusChangeHistoryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [TableName] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [FieldName] NVARCHAR(4000) NULL,
    [OldStatusID] INT NULL,
    [NewStatusID] INT NULL,
    [ActionedBy] NVARCHAR(4000) NULL,
    [ActionedOn] DATETIME NULL
);

CREATE TABLE [StatusType] (
    [StatusTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StatusTypeName] NVARCHAR(4000) NULL,
    [StatusTypeFlags] INT NULL
);

CREATE TABLE [StorageAction] (
    [StorageActionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StorageActionDescription] NVARCHAR(4000) NULL,
    [StorageActionName] NVARCHAR(4000) NULL
);

CREATE TABLE [StorageItem] (
    [StorageItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [StorageItemName] NVARCHAR(4000) NULL,
    [StorageItemDescription] NVARCHAR(4000) NULL,
    [StorageItemTemplateID] INT NULL,
    [ParentStorageItemID] INT NULL,
    [Capacity] INT NULL,
    [Barcode] NVARCHAR(4000) NULL,
    [ItemWidth] FLOAT NULL,
    [ItemHeight] FLOAT NULL,
    [ItemLength] FLOAT NULL,
    [Flags] INT NULL,
    [Movable] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Active] BIT NULL,
    [Unit] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [TotalWeight] FLOAT NULL,
    [LocationID] INT NULL,
    [ClientID] INT NULL,
    [StorageMaterialTypeID] INT NULL,
    [IsStorageLocationForDisposal] BIT NULL,
    [OpenDate] DATETIME NULL,
    [CloseDate] DATETIME NULL,
    [DivisionID] SMALLINT NULL,
    [ItemNameFormat] NVARCHAR(4000) NULL,
    [TemplateStorageItemID] INT NULL,
    [StorageShippingID] BIGINT NULL
);

CREATE TABLE [StorageItemCaution] (
    [StorageItemCautionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [StorageItemID] INT NULL,
    [Caution] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [StorageItemList] (
    [DateAction] DATETIME NULL,
    [DaysHeld] INT NULL,
    [DaysBillable] INT NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [ClientOrderNo] NVARCHAR(4000) NULL,
    [ProjectNo] NVARCHAR(4000) NULL,
    [SampleTypeID] INT NULL,
    [DateFinished] DATETIME NULL,
    [SampleCnt] INT NULL,
    [StorageItemClientName] NVARCHAR(4000) NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL,
    [SampleContainerID] BIGINT NULL,
    [ClientName] NVARCHAR(4000) NULL,
    [FreeDays] INT NULL,
    [HoldDays] INT NULL,
    [StorageItemTemplateID] INT NULL,
    [StorageMaterialTypeID] INT NULL,
    [StorageActionID] INT NULL,
    [Active] BIT NULL,
    [Barcode] NVARCHAR(4000) NULL,
    [Capacity] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ClientID] INT NULL,
    [Flags] INT NULL,
    [ItemHeight] FLOAT NULL,
    [ItemLength] FLOAT NULL,
    [ItemWidth] FLOAT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Movable] BIT NULL,
    [ParentStorageItemID] INT NULL,
    [StatusID] INT NULL,
    [StorageItemDescription] NVARCHAR(4000) NULL,
    [StorageItemID] INT NULL,
    [StorageItemName] NVARCHAR(4000) NULL,
    [TotalWeight] FLOAT NULL,
    [Unit] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [StorageMovementID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [BarcodeStorageMovement] NVARCHAR(4000) NULL,
    [PreviousStorageItemID] INT NULL,
    [StatusStorageMovementID] INT NULL,
    [OutOfStore] DATETIME NULL,
    [OutOfStoreBy] NVARCHAR(4000) NULL,
    [InToStore] DATETIME NULL,
    [InToStoreBy] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [FlagsStorageMovement] INT NULL,
    [CreatedStorageMovementBy] NVARCHAR(4000) NULL,
    [CreatedStorageMovementOn] DATETIME NULL,
    [LastUpdatedStorageMovementBy] NVARCHAR(4000) NULL,
    [LastUpdatedStorageMovementOn] DATETIME NULL,
    [SampleMessageCount] INT NULL,
    [JsrBelongsTo] NVARCHAR(4000) NULL,
    [JsrRecordID] NVARCHAR(4000) NULL
);

CREATE TABLE [StorageItemTemplate] (
    [StorageTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [Capacity] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Movable] BIT NULL,
    [ParentStorageTemplateID] INT NULL,
    [StorageTemplateDescription] NVARCHAR(4000) NULL,
    [StorageTemplateName] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [StorageTemplateTypeID] INT NULL,
    [StorageItemTemplateID] INT NULL,
    [StorageItemTemplateName] NVARCHAR(4000) NULL
);

CREATE TABLE [StorageMaterialType] (
    [StorageMaterialTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [StorageMaterialName] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Abbreviation] NVARCHAR(4000) NULL,
    [StorageMaterialTypeName] NVARCHAR(4000) NULL,
    [Location] INT NULL
);

CREATE TABLE [StorageMovement] (
    [StorageMovementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [Barcode] NVARCHAR(4000) NULL,
    [StorageItemID] INT NULL,
    [PreviousStorageItemID] INT NULL,
    [StatusID] INT NULL,
    [OutOfStore] DATETIME NULL,
    [OutOfStoreBy] NVARCHAR(4000) NULL,
    [InToStore] DATETIME NULL,
    [InToStoreBy] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [OutOfStoreOn] DATETIME NULL,
    [InToStoreOn] DATETIME NULL
);

CREATE TABLE [StorageSecondaryItem] (
    [StorageSecondaryItemID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [StorageSecondaryItemName] NVARCHAR(4000) NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [MaterialTypeID] INT NULL,
    [OrginalStorageItemID] BIGINT NULL,
    [CurrentStorageItemID] BIGINT NULL,
    [StorageItemSeqNo] INT NULL,
    [Flags] INT NULL
);

CREATE TABLE [SubContract] (
    [SubContractID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SubContractNumber] NVARCHAR(4000) NULL,
    [Type] NVARCHAR(4000) NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] BIGINT NULL,
    [SubContractDate] DATETIME NULL,
    [Reason] NVARCHAR(4000) NULL,
    [Info] NVARCHAR(4000) NULL,
    [Remark] NVARCHAR(4000) NULL,
    [EmailTemplateID] INT NULL,
    [SubContractEmail] NVARCHAR(4000) NULL,
    [Overtime] BIT NULL,
    [Flags] INT NULL,
    [DivisionID] SMALLINT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Attention] NVARCHAR(4000) NULL,
    [InstructedBy] NVARCHAR(4000) NULL,
    [Customer] NVARCHAR(4000) NULL
);

CREATE TABLE [SubContractSampleDetail] (
    [SubContractSampleDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SubContractID] BIGINT NULL,
    [SourceSampleID] BIGINT NULL,
    [SubContractSampleID] BIGINT NULL,
    [SampleContainerID] BIGINT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [SubContractTestDetail] (
    [SubContractTestDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [SubContractSampleDetailID] BIGINT NULL,
    [SubContractID] BIGINT NULL,
    [SourceTestID] BIGINT NULL,
    [SubContractTestID] BIGINT NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CostAmount] NVARCHAR(4000) NULL,
    [CurrencyID] INT NULL
);

CREATE TABLE [SubItems] (
    [SubItemsID] INT IDENTITY NOT NULL PRIMARY KEY,
    [InventoryID] INT NULL,
    [ItemID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Quantity] DECIMAL(18, 6) NULL,
    [UnitID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL
);

CREATE TABLE [SubmissionEmail] (
    [SubmissionEmailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SubmissionEmailName] NVARCHAR(4000) NULL,
    [Subject] NVARCHAR(4000) NULL,
    [Sender] NVARCHAR(4000) NULL,
    [ToAddress] NVARCHAR(4000) NULL,
    [CCAddresses] NVARCHAR(4000) NULL,
    [EmailBody] VARBINARY(8000) NULL,
    [AttachmentCount] INT NULL,
    [PDFAttachmentCount] INT NULL,
    [StatusID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SubmissionEmailAttachment] (
    [SubmissionEmailAttachmentID] INT IDENTITY NOT NULL PRIMARY KEY,
    [FileName] NVARCHAR(4000) NULL,
    [FileType] NVARCHAR(4000) NULL,
    [Content] VARBINARY(8000) NULL,
    [StatusID] INT NULL,
    [FormID] INT NULL,
    [SubmissionEmailID] INT NULL,
    [JobID] BIGINT NULL,
    [JobName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [FormSubTypeName] NVARCHAR(4000) NULL,
    [HasContent] BIT NULL
);

CREATE TABLE [SubmissionEmailEvent] (
    [SubmissionEmailEventID] INT IDENTITY NOT NULL PRIMARY KEY,
    [EventName] NVARCHAR(4000) NULL,
    [EventNameDetail] NVARCHAR(4000) NULL,
    [Outcome] BIT NULL,
    [SubmissionEmailEventAttachmentID] INT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [SuiteInclusionExclusion] (
    [SuiteInclusionExclusionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [PreFormedHeaderID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [SuiteID] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SpecType] NVARCHAR(4000) NULL,
    [IsInclusion] BIT NULL,
    [JobID] BIGINT NULL,
    [InvoiceGroupID] INT NULL,
    [InvoiceBasis] NVARCHAR(4000) NULL,
    [ReportingUnitID] INT NULL,
    [Trials] SMALLINT NULL,
    [ElementName] NVARCHAR(4000) NULL,
    [PreFormedHeaderName] NVARCHAR(4000) NULL,
    [Instruction] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [Sequence] INT NULL
);

CREATE TABLE [SuiteInclusionExclusionElement] (
    [SuiteInclusionExclusionElementID] INT IDENTITY NOT NULL PRIMARY KEY,
    [SchemeID] INT NULL,
    [JobID] BIGINT NULL,
    [SpecType] NVARCHAR(4000) NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [DetectionLimit] NVARCHAR(4000) NULL,
    [ResultIncrement] NVARCHAR(4000) NULL,
    [SignificantFigure] INT NULL,
    [UnitID] INT NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [Reported] BIT NULL,
    [Flags] BIGINT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [ModifiedOn] DATETIME NULL,
    [ModifiedBy] NVARCHAR(4000) NULL,
    [ReportedUnitID] INT NULL,
    [MinDL] NVARCHAR(4000) NULL,
    [MaxDL] NVARCHAR(4000) NULL,
    [PrintWorkSheet] BIT NULL,
    [ReportOrder] INT NULL,
    [DisplayFormat] NVARCHAR(4000) NULL,
    [ReportedDisplayFormat] NVARCHAR(4000) NULL,
    [MinDLDisplay] NVARCHAR(4000) NULL,
    [MaxDLDisplay] NVARCHAR(4000) NULL
);

CREATE TABLE [Summary] (
    [JobId] BIGINT NULL,
    [DateReceived] DATETIME NULL,
    [DateFinished] DATETIME NULL,
    [SubJob] BIT NULL,
    [PreBooked] BIT NULL,
    [TotalSample] INT NULL,
    [TotalPrepWeights] INT NULL,
    [SampleBreakUp] NVARCHAR(4000) NULL,
    [StandardSamples] INT NULL,
    [RepeatSamples] INT NULL,
    [SplitSamples] INT NULL,
    [BlankSamples] INT NULL,
    [CheckSamples] INT NULL,
    [CheckSTDSamples] INT NULL,
    [MissingSamples] INT NULL,
    [DamPrepSamples] INT NULL,
    [DamTranSamples] INT NULL,
    [CavitySamples] INT NULL,
    [TotalElements] INT NULL,
    [ReportableElements] INT NULL,
    [Determinations] INT NULL,
    [DeterminationNR] INT NULL,
    [DeterminationIS] INT NULL,
    [DeterminationTF] INT NULL,
    [DigestDetCount] NVARCHAR(4000) NULL,
    [JobInvoice] DECIMAL(18, 6) NULL,
    [JobTypeID] INT NULL
);

CREATE TABLE [Task] (
    [TaskID] INT IDENTITY NOT NULL PRIMARY KEY,
    [DivisionID] SMALLINT NULL,
    [Category] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [Type] NVARCHAR(4000) NULL
);

CREATE TABLE [Test] (
    [TestID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [SuiteID] INT NULL,
    [SuiteReplicateCount] SMALLINT NULL,
    [StatusID] INT NULL,
    [SequenceNo] INT NULL,
    [DateStarted] DATETIME NULL,
    [StartedBy] NVARCHAR(4000) NULL,
    [DateFinished] DATETIME NULL,
    [FinishedBy] NVARCHAR(4000) NULL,
    [DateApproved] DATETIME NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ReportedOn] DATETIME NULL,
    [ReportedBy] NVARCHAR(4000) NULL,
    [ReportedName] NVARCHAR(4000) NULL,
    [InvoicedOn] DATETIME NULL,
    [InvoicedBy] NVARCHAR(4000) NULL,
    [CancelledOn] DATETIME NULL,
    [CancelledBy] NVARCHAR(4000) NULL,
    [Flag] INT NULL,
    [AnalysisLocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [InvoiceGroupID] INT NULL,
    [InvoiceBasis] NVARCHAR(4000) NULL,
    [InvoiceID] INT NULL,
    [InstrumentID] INT NULL,
    [Instruction] NVARCHAR(4000) NULL,
    [AssignedTo] NVARCHAR(4000) NULL,
    [AssignedBy] NVARCHAR(4000) NULL,
    [DateAssigned] DATETIME NULL,
    [AnalysisRequiredOn] DATETIME NULL,
    [PendingSignOffBy] NVARCHAR(4000) NULL,
    [PendingSignOffOn] DATETIME NULL,
    [AssignedSupervisor] NVARCHAR(4000) NULL,
    [TestRunBy] NVARCHAR(4000) NULL,
    [StandardRevNo] NVARCHAR(4000) NULL,
    [PreFormedHeaderID] INT NULL,
    [SourceSystemTestID] NVARCHAR(4000) NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [OriginatorTestID] BIGINT NULL
);

CREATE TABLE [TrackingProcess] (
    [TrackingProcessID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ProcessTypeID] INT NULL,
    [TrackingProcessName] NVARCHAR(4000) NULL
);

CREATE TABLE [TrackingProcessTemplate] (
    [TrackingProcessTemplateAutoID] INT IDENTITY NOT NULL PRIMARY KEY,
    [TrackingProcessTemplateID] INT NULL,
    [TrackingProcessID] INT NULL,
    [TrackingChildProcessID] INT NULL,
    [Sequence] INT NULL,
    [Flags] INT NULL,
    [TrackingProcessTemplateName] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [TrackingProcessTemplateMaster] (
    [TrackingProcessTemplateID] INT IDENTITY NOT NULL PRIMARY KEY,
    [TrackingProcessTemplateName] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [TrackingProcessWorkflow] (
    [TrackingProcessWorkflowID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [ParentTrackingProcessID] INT NULL,
    [Sequence] INT NULL,
    [TrackingProcessID] INT NULL,
    [UseTemplate] BIT NULL
);

CREATE TABLE [TransactionLog] (
    [TransactionLogID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BelongTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [SourceSystemName] NVARCHAR(4000) NULL,
    [ExternalTransactionID] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [Type] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [ErrorMessage] NVARCHAR(4000) NULL,
    [SentDate] DATETIME NULL,
    [SentCount] SMALLINT NULL,
    [ConfirmedDate] DATETIME NULL,
    [DivisionID] SMALLINT NULL,
    [MessageFormat] NVARCHAR(4000) NULL,
    [Message] NVARCHAR(4000) NULL,
    [ProcessedOn] DATETIME NULL,
    [ProcessedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [SourceSystemID] BIGINT NULL,
    [Content] NVARCHAR(4000) NULL
);

CREATE TABLE [TransactionLogEvent] (
    [TransactionLogEventID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [BelongTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [EventMessage] NVARCHAR(4000) NULL,
    [LogLevel] NVARCHAR(4000) NULL,
    [OutCome] BIT NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [Unit] (
    [UnitID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [UnitAbbreviation] NVARCHAR(4000) NULL,
    [UnitName] NVARCHAR(4000) NULL,
    [UnitTypeID] INT NULL
);

CREATE TABLE [UnitType] (
    [UnitTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [UnitTypeName] NVARCHAR(4000) NULL,
    [UnitTypeDescription] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [Flags] INT NULL
);

CREATE TABLE [UserGroup] (
    [UserGroupID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [GroupName] NVARCHAR(4000) NULL,
    [GroupDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [UserGroupDetail] (
    [UserGroupDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [UserGroupID] INT NULL,
    [UserName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [UserProfile] (
    [UserProfileId] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [NameValueSetDetailId] BIGINT NULL,
    [OptionValue] NVARCHAR(4000) NULL,
    [UserName] NVARCHAR(4000) NULL
);

CREATE TABLE [UserToPrinter] (
    [UserToPrinterID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [PrinterID] INT NULL,
    [UserName] NVARCHAR(4000) NULL
);

CREATE TABLE [UserToRole] (
    [UserToRole] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [RoleID] INT NULL,
    [UserName] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL,
    [DefaultLocationID] INT NULL,
    [IsDefault] BIT NULL,
    [Flags] INT NULL,
    [UserInitial] NVARCHAR(4000) NULL,
    [UserToRoleID] INT NULL
);

CREATE TABLE [Vendor] (
    [VendorID] INT IDENTITY NOT NULL PRIMARY KEY,
    [VendorName] NVARCHAR(4000) NULL,
    [VendorDescription] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [DivisionID] SMALLINT NULL,
    [AccountID] NVARCHAR(4000) NULL,
    [AccountNum] NVARCHAR(4000) NULL,
    [PoRequired] BIT NULL,
    [LimitAmount] DECIMAL(18, 6) NULL,
    [LimitType] NVARCHAR(4000) NULL,
    [LimitCurrency] NVARCHAR(4000) NULL,
    [Website] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [VendorItem] (
    [VendorItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [ItemID] INT NULL,
    [VendorID] INT NULL,
    [VendorPartNumber] NVARCHAR(4000) NULL
);

CREATE TABLE [WeighingAlert] (
    [WeighingAlertID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Type] NVARCHAR(4000) NULL,
    [Alert] NVARCHAR(4000) NULL,
    [ResultID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [JobID] BIGINT NULL,
    [LocationID] INT NULL,
    [WeighingDataID] BIGINT NULL
);

CREATE TABLE [WeighingData] (
    [WeighingDataID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Duration] INT NULL,
    [EndDate] DATETIME NULL,
    [Flags] INT NULL,
    [InstrumentID] INT NULL,
    [JobID] BIGINT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [NoOfElements] INT NULL,
    [NoOfSamples] INT NULL,
    [PageNo] INT NULL,
    [StartDate] DATETIME NULL,
    [UserName] NVARCHAR(4000) NULL,
    [WorkStationName] NVARCHAR(4000) NULL
);

CREATE TABLE [WeighingDataAndDetail] (
    [WeighingDataID] BIGINT NULL,
    [LocationID] INT NULL,
    [UserName] NVARCHAR(4000) NULL,
    [StartDate] DATETIME NULL,
    [EndDate] DATETIME NULL,
    [Duration] INT NULL,
    [WorkStationName] NVARCHAR(4000) NULL,
    [PageNo] INT NULL,
    [NoOfElements] INT NULL,
    [NoOfSamples] INT NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [InstrumentID] INT NULL,
    [JobID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [ResultID] BIGINT NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [FormattedEntry] NVARCHAR(4000) NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL
);

CREATE TABLE [WeighingDataDetail] (
    [WeighingDataDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [CapturedDateTime] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [ElementSymbol] NVARCHAR(4000) NULL,
    [Entry] DECIMAL(18, 6) NULL,
    [FormattedEntry] NVARCHAR(4000) NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Manual] BIT NULL,
    [ResultID] BIGINT NULL,
    [SampleID] BIGINT NULL,
    [Success] BIT NULL,
    [Target] DECIMAL(18, 6) NULL,
    [Unit] NVARCHAR(4000) NULL,
    [WeighingDataID] BIGINT NULL,
    [ClientSampleNo] NVARCHAR(4000) NULL
);

CREATE TABLE [WeightCategory] (
    [WeightCategoryID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [WeightCategoryDescription] NVARCHAR(4000) NULL,
    [WeightCategoryName] NVARCHAR(4000) NULL,
    [WeightCategoryFlags] INT NULL
);

CREATE TABLE [Widget] (
    [WidgetID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WidgetName] NVARCHAR(4000) NULL,
    [WidgetDescription] NVARCHAR(4000) NULL,
    [WidgetViewName] NVARCHAR(4000) NULL,
    [WidgetWidth] TINYINT NULL,
    [WidgetTypeID] INT NULL,
    [ParentWidgetID] INT NULL,
    [ShowParentWidget] BIT NULL,
    [Flags] INT NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [WidgetAccess] (
    [WidgetAccessID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WidgetID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [BelongsToColumn] NVARCHAR(4000) NULL,
    [BelongsToID] NVARCHAR(4000) NULL,
    [Priority] INT NULL,
    [BelongsToKey] NVARCHAR(4000) NULL,
    [BelongsToKeyColumn] NVARCHAR(4000) NULL,
    [BelongsToKeyID] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [WidgetFilterUser] (
    [WidgetFilterUserID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [WidgetQueryFilterID] INT NULL,
    [DashboardWidgetUserID] BIGINT NULL,
    [FilterValues] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [WidgetQueryFilter] (
    [WidgetQueryFilterID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WidgetID] INT NULL,
    [ParameterDisplayName] NVARCHAR(4000) NULL,
    [ParameterName] NVARCHAR(4000) NULL,
    [SelectionType] NVARCHAR(4000) NULL,
    [ControlType] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Data] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkCenter] (
    [WorkCenterID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkCenterName] NVARCHAR(4000) NULL,
    [WorkCenterTypeID] INT NULL,
    [Routing] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [PreviousWorkCenterID] INT NULL,
    [NextWorkCenterID] INT NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [Capacity] INT NULL
);

CREATE TABLE [WorkCenterDetail] (
    [WorkCenterDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [WorkCenterDetailName] NVARCHAR(4000) NULL,
    [WorkCenterID] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [Capacity] INT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkCenterJobTracking] (
    [WorkCenterJobTrackingID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [WorkCenterTypeID] INT NULL,
    [WorkCenterID] INT NULL,
    [WorkCenterRoutingID] INT NULL,
    [AnalysisLocationID] INT NULL,
    [JobID] BIGINT NULL,
    [ConnectingString] NVARCHAR(4000) NULL,
    [Sequence] INT NULL,
    [IsValid] BIT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkCenterJobTrackingDetail] (
    [WorkCenterJobTrackingDetailID] BIGINT IDENTITY NOT NULL PRIMARY KEY,
    [WorkCenterJobTrackingID] BIGINT NULL,
    [StatusID] INT NULL,
    [IsValid] BIT NULL,
    [Flags] INT NULL,
    [UpdatedOn] DATETIME NULL,
    [UpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkCenterRouting] (
    [WorkCenterRoutingID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkCenterID] INT NULL,
    [WorkCenterTypeID] INT NULL,
    [RoutingName] NVARCHAR(4000) NULL,
    [RoutingStep] INT NULL,
    [LocationID] INT NULL,
    [DigestCode] NVARCHAR(4000) NULL,
    [AnalysisCode] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [TrackingProcessID] INT NULL
);

CREATE TABLE [WorkCenterType] (
    [WorkCenterTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkCenterTypeName] NVARCHAR(4000) NULL,
    [LocationID] INT NULL,
    [Flags] INT NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkOrder] (
    [WorkOrderID] INT IDENTITY NOT NULL PRIMARY KEY,
    [LocationID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [IsScheduled] BIT NULL,
    [Description] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [CompletedBy] NVARCHAR(4000) NULL,
    [CompletedOn] DATETIME NULL,
    [Flags] INT NULL,
    [Active] BIT NULL
);

CREATE TABLE [WorkOrderDetail] (
    [WorkOrderDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkOrderID] INT NULL,
    [Cost] DECIMAL(18, 6) NULL,
    [CurrencyID] INT NULL,
    [StatusID] INT NULL,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [Description] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [PerformedBy] NVARCHAR(4000) NULL,
    [PerformedOn] DATETIME NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [PONumber] NVARCHAR(4000) NULL,
    [PartID] INT NULL,
    [CancelledOn] DATETIME NULL,
    [CancelledBy] NVARCHAR(4000) NULL,
    [ReceivedBy] NVARCHAR(4000) NULL,
    [ReceivedOn] DATETIME NULL,
    [Type] NVARCHAR(4000) NULL,
    [POAmount] DECIMAL(18, 6) NULL,
    [POType] NVARCHAR(4000) NULL,
    [AffectedMethods] NVARCHAR(4000) NULL,
    [TaskToPerform] NVARCHAR(4000) NULL,
    [AssignedTo] NVARCHAR(4000) NULL,
    [AssignedBy] NVARCHAR(4000) NULL,
    [AssignedOn] DATETIME NULL,
    [Problem] NVARCHAR(4000) NULL,
    [Action] NVARCHAR(4000) NULL,
    [TaskCategory] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkOrderScheduleAction] (
    [WorkOrderScheduleActionID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkOrderScheduleID] INT NULL,
    [ExecutionDateTime] DATETIME NULL,
    [WorkOrderID] INT NULL,
    [TaskID] INT NULL,
    [Flags] INT NULL
);

CREATE TABLE [WorkOrderScheduleDetail] (
    [WorkOrderScheduleDetailID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [IsDisabled] BIT NULL,
    [IsDisabledOn] DATETIME NULL,
    [IsDisabledBy] NVARCHAR(4000) NULL,
    [TaskCategory] NVARCHAR(4000) NULL,
    [Cost] DECIMAL(18, 6) NULL,
    [TaskToPerform] NVARCHAR(4000) NULL,
    [Frequency] INT NULL,
    [WarningPeriod] INT NULL,
    [GracePeriod] INT NULL,
    [WarningGracePeriod] INT NULL,
    [SendWarningEmail] NVARCHAR(4000) NULL,
    [NextEventDate] DATETIME NULL,
    [RepetitionSetting] NVARCHAR(4000) NULL,
    [MaxRuns] INT NULL,
    [RepetitionTypeID] INT NULL,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Flags] INT NULL,
    [LastRunAt] DATETIME NULL,
    [EndDateTime] DATETIME NULL,
    [StartDateTime] DATETIME NULL
);

CREATE TABLE [WorkOrderToNotification] (
    [WorkOrderToNotificationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [BelongsTo] NVARCHAR(4000) NULL,
    [RecordID] NVARCHAR(4000) NULL,
    [StatusID] INT NULL,
    [Detail] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [Active] BIT NULL
);

CREATE TABLE [WorkType] (
    [WorkTypeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkTypeName] NVARCHAR(4000) NULL,
    [WorkTypeDescription] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [DivisionID] SMALLINT NULL
);

CREATE TABLE [Workflow] (
    [WorkflowID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowName] NVARCHAR(4000) NULL,
    [ClientID] INT NULL,
    [ProgramName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [WorkflowNode] (
    [WorkflowNodeID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeName] NVARCHAR(4000) NULL,
    [ParentWorkflowNodeID] INT NULL,
    [WorkflowID] INT NULL,
    [SampleType] NVARCHAR(4000) NULL,
    [FlowName] NVARCHAR(4000) NULL,
    [UpperFraction] NVARCHAR(4000) NULL,
    [LowerFraction] NVARCHAR(4000) NULL,
    [Instruction] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [NextWorkflowNodeID] INT NULL,
    [Stage] INT NULL,
    [Sequence] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [NodeTypeID] INT NULL,
    [CompositeID] INT NULL,
    [WorkflowStageID] INT NULL,
    [SizeFraction] NVARCHAR(4000) NULL,
    [WorkflowNodeDescription] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkflowNodeAnalysis] (
    [WorkflowNodeAnalysisID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeID] INT NULL,
    [SchemeID] INT NULL,
    [Instruction] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [WorkflowNodeAnalysisConfiguration] (
    [WorkflowNodeAnalysisConfigurationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeAnalysisID] INT NULL,
    [ConfigurationName] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [WorkflowNodeCostItem] (
    [WorkflowNodeCostItemID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeID] INT NULL,
    [CostItemID] INT NULL,
    [CostItemCategoryID] INT NULL,
    [CostItemUnitID] INT NULL,
    [CostCode] NVARCHAR(4000) NULL,
    [CostDesc] NVARCHAR(4000) NULL,
    [CostAmount] DECIMAL(18, 6) NULL,
    [ObjectVal] NVARCHAR(4000) NULL,
    [ObjectType] NVARCHAR(4000) NULL,
    [ObjectKey] NVARCHAR(4000) NULL,
    [Active] BIT NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL
);

CREATE TABLE [WorkflowNodeLabel] (
    [WorkflowNodeLabelID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowNodeID] INT NULL,
    [LabelTypeID] INT NULL,
    [Line1Text] NVARCHAR(4000) NULL,
    [Line2Text] NVARCHAR(4000) NULL,
    [Flags] INT NULL,
    [LocationID] INT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [WorkflowStage] (
    [WorkflowStageID] INT IDENTITY NOT NULL PRIMARY KEY,
    [WorkflowID] INT NULL,
    [LocationID] INT NULL,
    [Stage] INT NULL,
    [Description] NVARCHAR(4000) NULL,
    [ETA] INT NULL,
    [ClientETA] INT NULL,
    [Flags] INT NULL,
    [ApprovedBy] NVARCHAR(4000) NULL,
    [ApprovedOn] DATETIME NULL,
    [ClientApprovedBy] NVARCHAR(4000) NULL,
    [ClientApprovedOn] DATETIME NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL
);

CREATE TABLE [YardLocation] (
    [YardLocationID] INT IDENTITY NOT NULL PRIMARY KEY,
    [Active] BIT NULL,
    [CreatedBy] NVARCHAR(4000) NULL,
    [CreatedOn] DATETIME NULL,
    [LastUpdatedBy] NVARCHAR(4000) NULL,
    [LastUpdatedOn] DATETIME NULL,
    [LocationID] INT NULL,
    [YardLocationName] NVARCHAR(4000) NULL
);
