namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using Microsoft.Practices.EnterpriseLibrary.Data;
	using BraveNor.LIMS.DAL.BusinessEntities;
	using BraveNor.LIMS.DAL.DataAccess.Generic;

	/// <summary>
	/// InsertFactory for RepetitionType</summary>
	internal sealed class RepetitionTypeInsertFactory : IDbToBusinessEntityNameMapper, IInsertFactory<RepetitionType>
	{
		/// <summary>
		/// Contructs the DbCommand used to insert a new RepetitionType</summary>
		/// <param name="db">Database on which to construct the inserting DbCommand</param>
		/// <param name="repetitionType">Uses RepetitionTypeName, Flags, CreatedOn, CreatedBy, LastUpdatedOn, and LastUpdatedBy properties of RepetitionType to add a new row to the database</param>
		/// <returns>Returns a DbCommand that inserts a new RepetitionType into the database.</returns>
		public DbCommand ConstructInsertCommand(Database db, RepetitionType repetitionType)
		{
			// RepetitionTypeID is not sent as input; the procedure returns it through an output
			// parameter.
			var cmd = db.GetStoredProcCommand("InsertRepetitionType");
			// A null property still adds the parameter, with no value, so the procedure gets every
			// argument.
			if(repetitionType.RepetitionTypeName == null)
			{
				db.AddInParameter(cmd, "repetitionTypeName", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "repetitionTypeName", System.Data.DbType.String, repetitionType.RepetitionTypeName);
			}

			if(repetitionType.Flags == null)
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32);
			}
			else
			{
				db.AddInParameter(cmd, "flags", System.Data.DbType.Int32, repetitionType.Flags);
			}

			if(repetitionType.CreatedOn == null)
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "createdOn", System.Data.DbType.DateTime, repetitionType.CreatedOn);
			}

			if(repetitionType.CreatedBy == null)
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "createdBy", System.Data.DbType.String, repetitionType.CreatedBy);
			}

			if(repetitionType.LastUpdatedOn == null)
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedOn", System.Data.DbType.DateTime, repetitionType.LastUpdatedOn);
			}

			if(repetitionType.LastUpdatedBy == null)
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String);
			}
			else
			{
				db.AddInParameter(cmd, "lastUpdatedBy", System.Data.DbType.String, repetitionType.LastUpdatedBy);
			}

			// The output parameter is declared with a size of 4 bytes, the width of an Int32.
			db.AddOutParameter(cmd, "repetitionTypeID", System.Data.DbType.Int32, 4);
			return cmd;
		}

		/// <summary>
		/// Sets the new RepetitionTypeID on the RepetitionType</summary>
		/// <param name="db">Database used to find the value</param>
		/// <param name="command">DbCommand used to retrieve the new id with db</param>
		/// <param name="repetitionType">RepetitionType to update with its new RepetitionTypeID</param>
		public void SetNewID(Database db, DbCommand command, RepetitionType repetitionType)
		{
			// The parameter is read back under a name with different case from the one added; this
			// relies on the provider's lookup accepting it. The cast throws if the value is
			// DBNull.
			int repetitionTypeID = (Int32)db.GetParameterValue(command, "RepetitionTypeID");
			repetitionType.RepetitionTypeID = repetitionTypeID;
		}

		/// <summary>
		/// Maps a stored procedure parameter to its appropriate business entity property</summary>
		/// <param name="dbParameter">DbParameter to be mapped.</param>
		/// <returns>N/A</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// "repetitionTypeID" is listed here, but the insert command only has it as an
				// output parameter.
				case "repetitionTypeID":
					return "RepetitionTypeID";
				case "repetitionTypeName":
					return "RepetitionTypeName";
				case "flags":
					return "Flags";
				case "createdOn":
					return "CreatedOn";
				case "createdBy":
					return "CreatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				default:
				{
					throw new ArgumentException(
						String.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName),
						dbParameter);
				}
			}
		}
	}
}
