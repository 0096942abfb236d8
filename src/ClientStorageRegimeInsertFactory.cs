/*
 * Turns a ClientStorageRegime into an insert stored-procedure command and copies the
 * database-assigned key back into the entity afterwards. The flow is: build with
 * ConstructInsertCommand, execute, then call SetNewID with the same command to read the
 * clientStorageRegimeID output. Each optional property is declared as a parameter whether or not
 * it is null, and given a value only when it is set.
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
	internal sealed class ClientStorageRegimeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<ClientStorageRegime>
	{
		public DbCommand ConstructInsertCommand(Database db, ClientStorageRegime clientStorageConfiguration)
		{
			// The argument named clientStorageConfiguration is a ClientStorageRegime; every value
			// sent here comes from regime properties.
			DbCommand storedProcCommand = db.GetStoredProcCommand("InsertClientStorageRegime");
			db.AddInParameter(storedProcCommand, "clientID", DbType.Int32, clientStorageConfiguration.ClientID);
			// Output parameter filled by the procedure; SetNewID reads it by this exact name, so
			// the two names must stay identical.
			db.AddOutParameter(storedProcCommand, "clientStorageRegimeID", DbType.Int32, clientStorageConfiguration.ClientStorageRegimeID);
			// These four parameter names begin with a capital, unlike the rest; the mapper's cases
			// use the same casing, and since string switch matching is case-sensitive, renaming
			// one side alone would make the mapper throw for that name.
			if (clientStorageConfiguration.FreeDays == null)
			{
				db.AddInParameter(storedProcCommand, "FreeDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "FreeDays", DbType.Int32, clientStorageConfiguration.FreeDays);
			}
			if (clientStorageConfiguration.HoldDays == null)
			{
				db.AddInParameter(storedProcCommand, "HoldDays", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "HoldDays", DbType.Int32, clientStorageConfiguration.HoldDays);
			}
			if (clientStorageConfiguration.StorageActionID == null)
			{
				db.AddInParameter(storedProcCommand, "StorageActionID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "StorageActionID", DbType.Int32, clientStorageConfiguration.StorageActionID);
			}
			if (clientStorageConfiguration.StorageMaterialTypeID == null)
			{
				db.AddInParameter(storedProcCommand, "StorageMaterialTypeID", DbType.Int32);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "StorageMaterialTypeID", DbType.Int32, clientStorageConfiguration.StorageMaterialTypeID);
			}
			// The audit fields follow the same pattern: a null value declares the parameter
			// without a value, otherwise the value is passed.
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
			// SampleTypeID is passed directly with no null branch.
			db.AddInParameter(storedProcCommand, "sampleTypeID", DbType.Int32, clientStorageConfiguration.SampleTypeID);
			if (clientStorageConfiguration.StorageConfigurationName == null)
			{
				db.AddInParameter(storedProcCommand, "storageConfigurationName", DbType.String);
			}
			else
			{
				db.AddInParameter(storedProcCommand, "storageConfigurationName", DbType.String, clientStorageConfiguration.StorageConfigurationName);
			}
			return storedProcCommand;
		}

		/// <summary>
		/// Call only after executing the command from ConstructInsertCommand; if the output holds
		/// no integer the cast throws and ClientStorageRegimeID keeps its old value.
		/// </summary>
		public void SetNewID(Database db, DbCommand command, ClientStorageRegime clientStorageConfiguration)
		{
			int clientStorageRegimeID = (int)db.GetParameterValue(command, "clientStorageRegimeID");
			clientStorageConfiguration.ClientStorageRegimeID = clientStorageRegimeID;
		}

		/// <summary>
		/// This mapper lists the configuration factory's coarse, pulp and residue names and this
		/// command's FreeDays, HoldDays, StorageActionID and StorageMaterialTypeID. It has no
		/// entry for clientStorageRegimeID, so that name throws ArgumentException.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Example: "StorageMaterialTypeID" returns "StorageMaterialTypeID" unchanged, while
			// "storageMaterialTypeID" in lower case matches no case and throws.
			switch (dbParameter)
			{
				case "clientID":
					return "ClientID";
				case "FreeDays":
					return "FreeDays";
				case "HoldDays":
					return "HoldDays";
				case "StorageActionID":
					return "StorageActionID";
				case "StorageMaterialTypeID":
					return "StorageMaterialTypeID";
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
			// Unlisted names end here with ArgumentException naming the rejected parameter.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName, new object[0]), dbParameter);
		}
	}
}
