/*
 * Turns a ClientStorageConfiguration into an insert stored-procedure command, then copies the key
 * the database assigns back into the same entity. A caller builds the command with
 * ConstructInsertCommand, executes it, and only then calls SetNewID with that same command,
 * because the new key arrives through the output parameter declared at build time. The name mapper
 * translates each input parameter name the command carries into the entity property its value came
 * from.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	internal sealed class ClientStorageConfigurationInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ClientStorageConfiguration>
	{
		public DbCommand ConstructInsertCommand(Database db, ClientStorageConfiguration clientStorageConfiguration)
		{
			// Each optional property is handled by a pair of branches: a null value still declares
			// the parameter, only without a value, so the command carries the same set of
			// parameters whichever fields are set.
			DbCommand storedProcCommand = db.GetStoredProcCommand("InsertClientStorageConfiguration");
			// ClientID is passed as it stands, with no null branch, unlike most properties below.
			db.AddInParameter(storedProcCommand, "clientID", DbType.Int32, clientStorageConfiguration.ClientID);
			// Declared as output so the procedure can hand back the new key; SetNewID reads it
			// from this same command after execution.
			db.AddOutParameter(storedProcCommand, "clientStorageConfigurationID", DbType.Int32, clientStorageConfiguration.ClientStorageConfigurationID);
			// Example: with CoarseFreeDays null and CoarseHoldDays 30, coarseFreeDays is added
			// with no value and coarseHoldDays carries 30; both parameters exist on the command
			// either way.
			if (clientStorageConfiguration.CoarseFreeDays == null)
			{
				db.AddInParameter(storedProcCommand, "coarseFreeDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "coarseFreeDays", DbType.Int32, clientStorageConfiguration.CoarseFreeDays);
			}
			if (clientStorageConfiguration.CoarseHoldDays == null)
			{
				db.AddInParameter(storedProcCommand, "coarseHoldDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "coarseHoldDays", DbType.Int32, clientStorageConfiguration.CoarseHoldDays);
			}
            if (clientStorageConfiguration.CoarseStorageActionID == null)
            {
                db.AddInParameter(storedProcCommand, "coarseStorageActionID", DbType.Int32);
            }
            else
            {
                db.AddInParameter(storedProcCommand, "coarseStorageActionID", DbType.Int32, clientStorageConfiguration.CoarseStorageActionID);
            }
			if (clientStorageConfiguration.CreatedBy == null)
			{
				db.AddInParameter(storedProcCommand, "createdBy", DbType.String);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "createdBy", DbType.String, clientStorageConfiguration.CreatedBy);
			}
			if (clientStorageConfiguration.CreatedOn == null)
			{
				db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "createdOn", DbType.DateTime, clientStorageConfiguration.CreatedOn);
			}
			if (clientStorageConfiguration.Flags == null)
			{
				db.AddInParameter(storedProcCommand, "flags", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "flags", DbType.Int32, clientStorageConfiguration.Flags);
			}
			if (clientStorageConfiguration.LastUpdatedBy == null)
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedBy", DbType.String, clientStorageConfiguration.LastUpdatedBy);
			}
			if (clientStorageConfiguration.LastUpdatedOn == null)
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "lastUpdatedOn", DbType.DateTime, clientStorageConfiguration.LastUpdatedOn);
			}
			if (clientStorageConfiguration.PulpFreeDays == null)
			{
				db.AddInParameter(storedProcCommand, "pulpFreeDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "pulpFreeDays", DbType.Int32, clientStorageConfiguration.PulpFreeDays);
			}
			if (clientStorageConfiguration.PulpHoldDays == null)
			{
				db.AddInParameter(storedProcCommand, "pulpHoldDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "pulpHoldDays", DbType.Int32, clientStorageConfiguration.PulpHoldDays);
			}
			if (clientStorageConfiguration.PulpStorageActionID == null)
			{
				db.AddInParameter(storedProcCommand, "pulpStorageActionID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "pulpStorageActionID", DbType.Int32, clientStorageConfiguration.PulpStorageActionID);
			}
			if (clientStorageConfiguration.ResidueFreeDays == null)
			{
				db.AddInParameter(storedProcCommand, "residueFreeDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "residueFreeDays", DbType.Int32, clientStorageConfiguration.ResidueFreeDays);
			}
			if (clientStorageConfiguration.ResidueHoldDays == null)
			{
				db.AddInParameter(storedProcCommand, "residueHoldDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "residueHoldDays", DbType.Int32, clientStorageConfiguration.ResidueHoldDays);
			}
			if (clientStorageConfiguration.ResidueStorageActionID == null)
			{
				db.AddInParameter(storedProcCommand, "residueStorageActionID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "residueStorageActionID", DbType.Int32, clientStorageConfiguration.ResidueStorageActionID);
			}
			// SampleTypeID, like ClientID, skips the null check and is always passed directly.
			db.AddInParameter(storedProcCommand, "sampleTypeID", DbType.Int32, clientStorageConfiguration.SampleTypeID);
			if (clientStorageConfiguration.StorageConfigurationName == null)
			{
				db.AddInParameter(storedProcCommand, "storageConfigurationName", DbType.String);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "storageConfigurationName", DbType.String, clientStorageConfiguration.StorageConfigurationName);
			}
			// The command is not executed here; the caller runs it and keeps it for SetNewID.
			return storedProcCommand;
		}

		/// <summary>
		/// Must run after the command from ConstructInsertCommand has executed; the cast to int
		/// throws if the output parameter holds no integer, for example when the command was never
		/// run, and the entity's ID is then left unchanged.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, ClientStorageConfiguration clientStorageConfiguration)
		{
			int clientStorageConfigurationID = (int)db.GetParameterValue(command, "clientStorageConfigurationID");
			clientStorageConfiguration.ClientStorageConfigurationID = clientStorageConfigurationID;
		}

		/// <summary>
		/// Keys are the camelCase names added in ConstructInsertCommand and results the matching
		/// PascalCase properties, e.g. "residueStorageActionID" gives "ResidueStorageActionID". The
		/// output clientStorageConfigurationID has no case, so it falls through to the throw like
		/// any unknown name. Matching is case-sensitive, so "ClientID" as input also throws.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case "clientID":
					return "ClientID";
				case "coarseFreeDays":
					return "CoarseFreeDays";
				case "coarseHoldDays":
					return "CoarseHoldDays";
				case "coarseStorageActionID":
					return "CoarseStorageActionID";
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "flags":
					return "Flags";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "pulpFreeDays":
					return "PulpFreeDays";
				case "pulpHoldDays":
					return "PulpHoldDays";
				case "pulpStorageActionID":
					return "PulpStorageActionID";
				case "residueFreeDays":
					return "ResidueFreeDays";
				case "residueHoldDays":
					return "ResidueHoldDays";
				case "residueStorageActionID":
					return "ResidueStorageActionID";
				case "sampleTypeID":
					return "SampleTypeID";
				case "storageConfigurationName":
					return "StorageConfigurationName";
			}
			// The message comes from a shared resource with no format arguments; only the
			// exception's parameter name tells which name was rejected.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
		}
	}
}
