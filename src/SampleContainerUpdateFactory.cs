/*
 * Builds the UpdateSampleContainer stored-procedure command from a SampleContainer. It also turns
 * a procedure parameter name back into the matching entity property name for the repository's SQL
 * error handling. ConstructUpdateCommand adds one input parameter per column.
 * MapDbParameterToBusinessEntityProperty is called by HandleSqlException in
 * SampleContainerRepository.Save when the procedure raises a validation error whose message begins
 * with a parameter name. Both methods use the same 19 parameter names, so a parameter added to the
 * command needs a matching case in the switch.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using System.Globalization;

	using BraveNor.LIMS.DAL.BusinessEntities;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.DataAccess.Generic;
	
	/// <summary>
	///  A factory class for constructing update command
	/// </summary>
	internal class SampleContainerUpdateFactory : IDbToBusinessEntityNameMapper, IUpdateFactory<SampleContainer>
	{
		/// <summary>
		/// Constructs a DbCommand used to update a SampleContainer to Database
		/// </summary>
		/// <param name="db">The Database instance to be used.</param>
		/// <param name="sampleContainer">The SampleContainer to be updated.</param>
		/// <returns>A customized DbCommand.</returns>
		public DbCommand ConstructUpdateCommand(Database db,  SampleContainer sampleContainer)
		{
			// The Database instance creates the command; executing it and any transaction handling
			// belong to the caller.
			DbCommand updateSampleContainerCommand = db.GetStoredProcCommand("UpdateSampleContainer");
			// The container's ID is always sent with its value. It is the only parameter added
			// before the null checks begin.
			db.AddInParameter(updateSampleContainerCommand, "sampleContainerID", DbType.Int64, sampleContainer.SampleContainerID);
				// For each nullable property, a null value registers the parameter with only its
				// type and no value. This keeps the same parameter list whether or not the
				// property is set.
				if (sampleContainer.SampleID == null)
				db.AddInParameter(updateSampleContainerCommand, "sampleID", DbType.Int64);
				else
				db.AddInParameter(updateSampleContainerCommand, "sampleID", DbType.Int64, sampleContainer.SampleID);

				if (sampleContainer.ContainerTypeID == null)
				db.AddInParameter(updateSampleContainerCommand, "containerTypeID", DbType.Int32);
				else
				db.AddInParameter(updateSampleContainerCommand, "containerTypeID", DbType.Int32, sampleContainer.ContainerTypeID);

				if (sampleContainer.Description == null)
				db.AddInParameter(updateSampleContainerCommand, "description", DbType.String);
				else
				db.AddInParameter(updateSampleContainerCommand, "description", DbType.String, sampleContainer.Description);

				if (sampleContainer.StatusID == null)
				db.AddInParameter(updateSampleContainerCommand, "statusID", DbType.Int32);
				else
				db.AddInParameter(updateSampleContainerCommand, "statusID", DbType.Int32, sampleContainer.StatusID);

				if (sampleContainer.StorageItemID == null)
				db.AddInParameter(updateSampleContainerCommand, "storageItemID", DbType.Int32);
				else
				db.AddInParameter(updateSampleContainerCommand, "storageItemID", DbType.Int32, sampleContainer.StorageItemID);

				if (sampleContainer.DisposalMethodID == null)
				db.AddInParameter(updateSampleContainerCommand, "disposalMethodID", DbType.Int32);
				else
				db.AddInParameter(updateSampleContainerCommand, "disposalMethodID", DbType.Int32, sampleContainer.DisposalMethodID);
				// IsAllowEarlyDisposal is passed directly with no null branch, unlike the
				// properties before it.
				db.AddInParameter(updateSampleContainerCommand, "isAllowEarlyDisposal", DbType.Boolean, sampleContainer.IsAllowEarlyDisposal);
				if (sampleContainer.CreatedOn == null)
				db.AddInParameter(updateSampleContainerCommand, "createdOn", DbType.DateTime);
				else
				db.AddInParameter(updateSampleContainerCommand, "createdOn", DbType.DateTime, sampleContainer.CreatedOn);

				if (sampleContainer.CreatedBy == null)
				db.AddInParameter(updateSampleContainerCommand, "createdBy", DbType.String);
				else
				db.AddInParameter(updateSampleContainerCommand, "createdBy", DbType.String, sampleContainer.CreatedBy);

				if (sampleContainer.LastUpdatedOn == null)
				db.AddInParameter(updateSampleContainerCommand, "lastUpdatedOn", DbType.DateTime);
				else
				db.AddInParameter(updateSampleContainerCommand, "lastUpdatedOn", DbType.DateTime, sampleContainer.LastUpdatedOn);

				if (sampleContainer.LastUpdatedBy == null)
				db.AddInParameter(updateSampleContainerCommand, "lastUpdatedBy", DbType.String);
				else
				db.AddInParameter(updateSampleContainerCommand, "lastUpdatedBy", DbType.String, sampleContainer.LastUpdatedBy);

				// Flags is sent as a 32-bit integer for this entity.
				if (sampleContainer.Flags == null)
				db.AddInParameter(updateSampleContainerCommand, "flags", DbType.Int32);
				else
				db.AddInParameter(updateSampleContainerCommand, "flags", DbType.Int32, sampleContainer.Flags);
				// Qty and QtyUnit are passed directly, with no separate branch for a missing
				// value.
				db.AddInParameter(updateSampleContainerCommand, "qty", DbType.Int32, sampleContainer.Qty);
				db.AddInParameter(updateSampleContainerCommand, "qtyUnit", DbType.Int32, sampleContainer.QtyUnit);

				// Capacity is sent as a decimal, so fractional amounts reach the procedure without
				// rounding.
				if (sampleContainer.Capacity == null)
				db.AddInParameter(updateSampleContainerCommand, "capacity", DbType.Decimal);
				else
				db.AddInParameter(updateSampleContainerCommand, "capacity", DbType.Decimal, sampleContainer.Capacity);

				if (sampleContainer.CapacityUnit == null)
				db.AddInParameter(updateSampleContainerCommand, "capacityUnit", DbType.Int32);
				else
				db.AddInParameter(updateSampleContainerCommand, "capacityUnit", DbType.Int32, sampleContainer.CapacityUnit);
				// deliverTo and sealNumber are sent to the procedure.
				db.AddInParameter(updateSampleContainerCommand, "deliverTo", DbType.String, sampleContainer.DeliverTo);
				// This is the last of the 19 parameters, and every one of them has a case in the
				// mapping switch below.
				db.AddInParameter(updateSampleContainerCommand, "sealNumber", DbType.String, sampleContainer.SealNumber);
			// Returns the command without executing it.
			return updateSampleContainerCommand;
		}

		/// <summary>
		/// Maps a DbParameter to the corresponding Business Entity variable's name
		/// </summary>
		/// <param name="dbParameter">A DbParameter to be mapped.</param>
		/// <returns>A string representing the corresponding Business Entity variable's name</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The match is exact and case-sensitive. For a message such as "description: must not
			// be empty", the text before the colon, "description", maps to "Description". A name
			// with a prefix, different casing or a leading space falls to the default branch.
			switch(dbParameter)
			{
				case "sampleContainerID":
					return "SampleContainerID";
				case "sampleID":
					return "SampleID";
				case "containerTypeID":
					return "ContainerTypeID";
				case "description":
					return "Description";
				case "statusID":
					return "StatusID";
				case "storageItemID":
					return "StorageItemID";
				case "disposalMethodID":
					return "DisposalMethodID";
				case "isAllowEarlyDisposal":
					return "IsAllowEarlyDisposal";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "flags":
					return "Flags";
				case "qty":
					return "Qty";
				case "qtyUnit":
					return "QtyUnit";
				case "capacity":
					return "Capacity";
				case "capacityUnit":
					return "CapacityUnit";
				case "deliverTo":
					return "DeliverTo";
				case "sealNumber":
					return "SealNumber";
				default:
					// An unmatched name throws an ArgumentException here, and that exception
					// replaces the RepositoryValidationException that HandleSqlException would
					// otherwise have raised.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter );
			}
		}
	}
}
