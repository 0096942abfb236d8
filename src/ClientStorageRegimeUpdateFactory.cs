/*
 * Builds the stored-procedure command that updates one ClientStorageRegime row, and maps that
 * procedure's parameter names back to entity property names for validation errors.
 * ConstructUpdateCommand adds one input parameter per field and adds optional fields without a
 * value when they are null. The repository's error handler calls
 * MapDbParameterToBusinessEntityProperty with the name taken from the database's error message.
 * Every parameter this command adds has a case in the map.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;
using System.Resources;
using System.Globalization;


namespace BraveNor.LIMS.DAL.DataAccess
{
	class ClientStorageRegimeUpdateFactory : IUpdateFactory<ClientStorageRegime>, IDbToBusinessEntityNameMapper
	{
		#region Constructors

		public ClientStorageRegimeUpdateFactory()
		{
		}
		#endregion

		#region IUpdateFactory<ClientStorageRegime> Members

		public DbCommand ConstructUpdateCommand(Database db,
												ClientStorageRegime clientStorageConfiguration)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateClientStorageRegime");

			// ClientID, ClientStorageRegimeID and SampleTypeID are added without a null check,
			// while the remaining fields go through a null test.
			db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientStorageConfiguration.ClientID);
			db.AddInParameter(dbCommand, "clientStorageRegimeID", DbType.Int32, clientStorageConfiguration.ClientStorageRegimeID);
			
			// FreeDays, HoldDays, StorageActionID and StorageMaterialTypeID are named with a
			// capital first letter, unlike the other parameters. The map's keys repeat that casing
			// exactly because its switch is case-sensitive.
			if (clientStorageConfiguration.FreeDays.HasValue)
			{
				db.AddInParameter(dbCommand, "FreeDays", DbType.Int32, clientStorageConfiguration.FreeDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "FreeDays", DbType.Int32);
			}

			if (clientStorageConfiguration.HoldDays.HasValue)
			{
				db.AddInParameter(dbCommand, "HoldDays", DbType.Int32, clientStorageConfiguration.HoldDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "HoldDays", DbType.Int32);
			}

			if (clientStorageConfiguration.StorageActionID.HasValue)
			{
				db.AddInParameter(dbCommand, "StorageActionID", DbType.Int32, clientStorageConfiguration.StorageActionID);
			}
			else
			{
				db.AddInParameter(dbCommand, "StorageActionID", DbType.Int32);
			}

			if (clientStorageConfiguration.StorageMaterialTypeID.HasValue)
			{
				db.AddInParameter(dbCommand, "StorageMaterialTypeID", DbType.Int32, clientStorageConfiguration.StorageMaterialTypeID);
			}
			else
			{
				db.AddInParameter(dbCommand, "StorageMaterialTypeID", DbType.Int32);
			}

			// A null string is added by name and type only, while an empty string is sent as a
			// value.
			if (clientStorageConfiguration.CreatedBy == null)
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdBy", DbType.String, clientStorageConfiguration.CreatedBy);
			}

			if (clientStorageConfiguration.CreatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime, clientStorageConfiguration.CreatedOn);
			}
			else
			{
				db.AddInParameter(dbCommand, "createdOn", DbType.DateTime);
			}

			if (clientStorageConfiguration.Flags.HasValue)
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32, clientStorageConfiguration.Flags);
			}
			else
			{
				db.AddInParameter(dbCommand, "flags", DbType.Int32);
			}

			if (clientStorageConfiguration.LastUpdatedBy == null)
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedBy", DbType.String, clientStorageConfiguration.LastUpdatedBy);
			}

			if (clientStorageConfiguration.LastUpdatedOn.HasValue)
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime, clientStorageConfiguration.LastUpdatedOn);
			}
			else
			{
				db.AddInParameter(dbCommand, "lastUpdatedOn", DbType.DateTime);
			}
			
			db.AddInParameter(dbCommand, "sampleTypeID", DbType.Int32, clientStorageConfiguration.SampleTypeID);

			if (clientStorageConfiguration.StorageConfigurationName == null)
			{
				db.AddInParameter(dbCommand, "storageConfigurationName", DbType.String);
			}
			else
			{
				db.AddInParameter(dbCommand, "storageConfigurationName", DbType.String, clientStorageConfiguration.StorageConfigurationName);
			}
			return dbCommand;
		}

		/// <summary>
		/// Translates the name found before the colon in a validation message. For example,
		/// "StorageActionID" gives "StorageActionID", while "storageActionID" falls through to the
		/// ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "clientID": { return "ClientID"; }
				case "clientStorageRegimeID": { return "ClientStorageRegimeID"; }
				case "FreeDays": { return "FreeDays"; }
				case "HoldDays": { return "HoldDays"; }
				case "StorageActionID": { return "StorageActionID"; }
				case "StorageMaterialTypeID": { return "StorageMaterialTypeID"; }
				case "clientStorageConfigurationID": { return "ClientStorageConfigurationID"; }
				case "coarseFreeDays": { return "CoarseFreeDays"; }
				case "coarseHoldDays": { return "CoarseHoldDays"; }
				case "coarseStorageActionID": { return "CoarseStorageActionID"; }
				case "createdBy": { return "CreatedBy"; }
				case "createdOn": { return "CreatedOn"; }
				case "flags": { return "Flags"; }
				case "lastUpdatedBy": { return "LastUpdatedBy"; }
				case "lastUpdatedOn": { return "LastUpdatedOn"; }
				case "pulpFreeDays": { return "PulpFreeDays"; }
				case "pulpHoldDays": { return "PulpHoldDays"; }
				case "pulpStorageActionID": { return "PulpStorageActionID"; }
				case "residueFreeDays": { return "ResidueFreeDays"; }
				case "residueHoldDays": { return "ResidueHoldDays"; }
				case "residueStorageActionID": { return "ResidueStorageActionID"; }
				case "sampleTypeID": { return "SampleTypeID"; }
				case "storageConfigurationName": { return "StorageConfigurationName"; }
				// Unknown names raise ArgumentException with the resource text as the message and
				// the name as ParamName.
				default: { throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter); }
			}
		}

		#endregion
	}
}
