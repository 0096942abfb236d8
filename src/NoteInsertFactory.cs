using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the insert command of the INSERT operation of the <see cref="NoteRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class NoteInsertFactory : DataAccess.IDbToBusinessEntityNameMapper,
		IInsertFactory<Note>
	{
		#region Constructors

		/// <summary>
		/// Initializes new instance of the <see cref="NoteInsertFactory"/> class
		/// </summary>
		public NoteInsertFactory() : base() { }


		#endregion

		#region IInsertFactory Members

		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data insert in a datasource using an <see cref="Database"/> object
		/// given the information passed in through the business entity
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object used during command construction</param>
		/// <param name="note">Information about the insert is obtained from this <see cref="Note"/> business entity</param>
		/// <remarks>
		/// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
		/// The InsertNote stored procedure will be called for performing the insert
		/// </remarks>
		public DbCommand ConstructInsertCommand(Database db, Note note)
		{
			// Every parameter name added here must appear in
			// MapDbParameterToBusinessEntityProperty so validation errors can be mapped to
			// properties.
			DbCommand cmd = db.GetStoredProcCommand("InsertNote");

			if (note.BelongsTo == null)
				db.AddInParameter(cmd, "belongsTo", DbType.String);
			else
				db.AddInParameter(cmd, "belongsTo", DbType.String, note.BelongsTo);

			if (note.CreatedBy == null)
				db.AddInParameter(cmd, "createdBy", DbType.String);
			else
				db.AddInParameter(cmd, "createdBy", DbType.String, note.CreatedBy);

			if (note.CreatedOn == null)
				db.AddInParameter(cmd, "createdOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "createdOn", DbType.DateTime, note.CreatedOn);

			// Flags is checked for null, so it is a nullable value that may be left unset.
			if (note.Flags == null)
				db.AddInParameter(cmd, "flags", DbType.Int32);
			else
				db.AddInParameter(cmd, "flags", DbType.Int32, note.Flags);

			if (note.LastUpdatedBy == null)
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String);
			else
				db.AddInParameter(cmd, "lastUpdatedBy", DbType.String, note.LastUpdatedBy);

			if (note.LastUpdatedOn == null)
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime);
			else
				db.AddInParameter(cmd, "lastUpdatedOn", DbType.DateTime, note.LastUpdatedOn);

			// LocationID and noteTypeID are passed with their values and no null check is made for
			// them.
			db.AddInParameter(cmd, "locationID", DbType.Int32, note.LocationID);

			// The 8 is the output parameter's size in bytes, matching a 64-bit identifier; it does
			// not carry the note's current NoteID.
			db.AddOutParameter(cmd, "noteID", DbType.Int64, 8);

			if (note.NoteText == null)
				db.AddInParameter(cmd, "noteText", DbType.String);
			else
				db.AddInParameter(cmd, "noteText", DbType.String, note.NoteText);

			db.AddInParameter(cmd, "noteTypeID", DbType.Int32, note.NoteTypeID);

			return cmd;
		}

		/// <summary>
		/// Sets the new generated identifier after an insert in a datasource occurred
		/// </summary>
		/// <param name="db">The <see cref="Database"/> to which the command is associated to.
		/// It is passed to give extra information if needed</param>
		/// <param name="command">The <see cref="DbCommand"/> the inserts the domain object in the datasource.
		/// It is passed to give extra information if needed for obtaining the newly generated identifier</param>
		/// <param name="note">The domain object itself in which we will set the new identifier</param>
		public void SetNewID(Database db, DbCommand command, Note note)
		{
			// The cast to long needs the procedure to set noteID; a DBNull value makes it throw.
			note.NoteID = (long)db.GetParameterValue(command, "noteID");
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
			// noteID is left out because it is an output and cannot be an invalid input.
			switch (dbParameter)
			{
				case "belongsTo":
					return "BelongsTo";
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
				case "locationID":
					return "LocationID";
				case "noteText":
					return "NoteText";
				case "noteTypeID":
					return "NoteTypeID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
