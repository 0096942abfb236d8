using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the insert command of the INSERT operation of the <see cref="NoteTypeRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class NoteTypeInsertFactory : DataAccess.IDbToBusinessEntityNameMapper,
		IInsertFactory<NoteType>
	{
		#region Constructors

		/// <summary>
		/// Initializes new instance of the <see cref="NoteTypeInsertFactory"/> class
		/// </summary>
        public NoteTypeInsertFactory() : base() { }


		#endregion

		#region IInsertFactory Members

		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data insert in a datasource using an <see cref="Database"/> object
		/// given the information passed in through the business entity
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object used during command construction</param>
		/// <param name="noteType">Information about the insert is obtained from this <see cref="NoteType"/> business entity</param>
		/// <remarks>
		/// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
		/// The InsertNoteType stored procedure will be called for performing the insert
		/// </remarks>
		public DbCommand ConstructInsertCommand(Database db, NoteType noteType)
		{
			// The parameter names added below must match the InsertNoteType procedure's
			// parameters, and each name the procedure reports in a validation error must also
			// appear in MapDbParameterToBusinessEntityProperty.
			DbCommand cmd = db.GetStoredProcCommand("InsertNoteType");

			// A null property is sent as a parameter with no value rather than being skipped, so
			// the procedure always receives its full parameter list.
			if (noteType.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String, noteType.CreatedBy);

			if (noteType.CreatedOn == null)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, noteType.CreatedOn);

			if (noteType.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, noteType.LastUpdatedBy);

			if (noteType.LastUpdatedOn == null)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, noteType.LastUpdatedOn);

			// LocationID is always passed with its value, so no null check is made for it here.
			db.AddInParameter(cmd, "locationID", DbType.Int32, noteType.LocationID);

			// noteTypeID is an output parameter; the procedure fills it with the new identifier,
			// which SetNewID reads after execution.
			db.AddOutParameter(cmd, "noteTypeID", DbType.Int32, noteType.NoteTypeID);

			if (noteType.NoteTypeName == null)
				db.AddInParameter(cmd, "noteTypeName", DbType.String);
			else
				db.AddInParameter(cmd, "noteTypeName", DbType.String, noteType.NoteTypeName);

			return cmd;
		}

		/// <summary>
		/// Sets the new generated identifier after an insert in a datasource occurred
		/// </summary>
		/// <param name="db">The <see cref="Database"/> to which the command is associated to.
		/// It is passed to give extra information if needed</param>
		/// <param name="command">The <see cref="DbCommand"/> the inserts the domain object in the datasource.
		/// It is passed to give extra information if needed for obtaining the newly generated identifier</param>
		/// <param name="noteType">The domain object itself in which we will set the new identifier</param>
		public void SetNewID(Database db, DbCommand command, NoteType noteType)
		{
			// The cast to int requires the procedure to have set the output parameter; a DBNull
			// value here would make the cast throw.
			noteType.NoteTypeID = (int)db.GetParameterValue(command, "noteTypeID");
		}
		#endregion

		/// <summary>
		/// Maps the db parameter with the corresponding business entity property
		/// </summary>
		/// <param name="dbParameter">Uses the literal value as is</param>
		/// <returns>Returns the coresponding business entity property given the db parameter if the mapping exists,
		/// else throws an ArgumentException</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// noteTypeID is absent here because it is an output on insert, so the procedure cannot
			// report it as an invalid input.
			switch (dbParameter)
			{
				case "createdBy":
					return "CreatedBy";
				case "createdOn":
					return "CreatedOn";
				case "lastUpdatedBy":
					return "LastUpdatedBy";
				case "lastUpdatedOn":
					return "LastUpdatedOn";
				case "locationID":
					return "LocationID";
				case "noteTypeName":
					return "NoteTypeName";
				default:
					// An unknown name throws, so HandleSqlException raises ArgumentException
					// instead of a validation exception.
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
