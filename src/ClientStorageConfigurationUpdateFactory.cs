/*
 * Builds the stored-procedure command that updates one ClientStorageConfiguration row, and
 * translates that procedure's parameter names back into entity property names.
 * ConstructUpdateCommand adds one input parameter per entity field. The repository's error handler
 * calls MapDbParameterToBusinessEntityProperty when the database reports a validation failure that
 * names one of those parameters. The two methods must list the same names: every parameter the
 * command adds has a case in the map, and a name added to only one of them would surface as an
 * ArgumentException during error handling.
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
	class ClientStorageConfigurationUpdateFactory : IUpdateFactory<ClientStorageConfiguration>, IDbToBusinessEntityNameMapper
	{
		#region Constructors

		public ClientStorageConfigurationUpdateFactory()
		{
		}
		#endregion

		#region IUpdateFactory<ClientStorageConfiguration> Members

		public DbCommand ConstructUpdateCommand(Database db,
												ClientStorageConfiguration clientStorageConfiguration)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("UpdateClientStorageConfiguration");

			// ClientID, ClientStorageConfigurationID and, further down, SampleTypeID are passed
			// without a null check, unlike the optional fields.
			db.AddInParameter(dbCommand, "clientID", DbType.Int32, clientStorageConfiguration.ClientID);
			db.AddInParameter(dbCommand, "clientStorageConfigurationID", DbType.Int32, clientStorageConfiguration.ClientStorageConfigurationID);

			// A nullable field with no value is still added to the command, by name and type only
			// and with no value supplied. With a value, the nullable itself is passed.
			if (clientStorageConfiguration.CoarseFreeDays.HasValue)
			{
				db.AddInParameter(dbCommand, "coarseFreeDays", DbType.Int32, clientStorageConfiguration.CoarseFreeDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "coarseFreeDays", DbType.Int32);
			}

			if (clientStorageConfiguration.CoarseHoldDays.HasValue)
			{
				db.AddInParameter(dbCommand, "coarseHoldDays", DbType.Int32, clientStorageConfiguration.CoarseHoldDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "coarseHoldDays", DbType.Int32);
			}

			if (clientStorageConfiguration.CoarseStorageActionID.HasValue)
			{
				db.AddInParameter(dbCommand, "coarseStorageActionID", DbType.Int32, clientStorageConfiguration.CoarseStorageActionID);
			}
			else
			{
				db.AddInParameter(dbCommand, "coarseStorageActionID", DbType.Int32);
			}

			// Strings are tested against null rather than HasValue. An empty string counts as a
			// value and is sent as it is.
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

			if (clientStorageConfiguration.PulpFreeDays.HasValue)
			{
				db.AddInParameter(dbCommand, "pulpFreeDays", DbType.Int32, clientStorageConfiguration.PulpFreeDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "pulpFreeDays", DbType.Int32);
			}

			if (clientStorageConfiguration.PulpHoldDays.HasValue)
			{
				db.AddInParameter(dbCommand, "pulpHoldDays", DbType.Int32, clientStorageConfiguration.PulpHoldDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "pulpHoldDays", DbType.Int32);
			}

			if (clientStorageConfiguration.PulpStorageActionID.HasValue)
			{
				db.AddInParameter(dbCommand, "pulpStorageActionID", DbType.Int32, clientStorageConfiguration.PulpStorageActionID);
			}
			else
			{
				db.AddInParameter(dbCommand, "pulpStorageActionID", DbType.Int32);
			}

			if (clientStorageConfiguration.ResidueFreeDays.HasValue)
			{
				db.AddInParameter(dbCommand, "residueFreeDays", DbType.Int32, clientStorageConfiguration.ResidueFreeDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "residueFreeDays", DbType.Int32);
			}

			if (clientStorageConfiguration.ResidueHoldDays.HasValue)
			{
				db.AddInParameter(dbCommand, "residueHoldDays", DbType.Int32, clientStorageConfiguration.ResidueHoldDays);
			}
			else
			{
				db.AddInParameter(dbCommand, "residueHoldDays", DbType.Int32);
			}

			if (clientStorageConfiguration.ResidueStorageActionID.HasValue)
			{
				db.AddInParameter(dbCommand, "residueStorageActionID", DbType.Int32, clientStorageConfiguration.ResidueStorageActionID);
			}
			else
			{
				db.AddInParameter(dbCommand, "residueStorageActionID", DbType.Int32);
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
		/// Case-sensitive lookup used when a validation error names a parameter. For example,
		/// "pulpHoldDays" gives "PulpHoldDays", while "PulpHoldDays" falls to the default case.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				case "clientID": { return "ClientID"; }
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
				// The formatted resource text becomes the exception message, and the unknown name
				// goes into ArgumentException.ParamName.
				default: { throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter); }
			}
		}

		#endregion
	}
}
