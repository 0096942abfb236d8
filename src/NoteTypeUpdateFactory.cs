using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the update command of the UPDATE operation of the <see cref="NoteTypeRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal class NoteTypeUpdateFactory : DataAccess.IDbToBusinessEntityNameMapper,
		IUpdateFactory<NoteType>
	{
		#region Constructors

		/// <summary>
		/// Initializes new instance of the <see cref="NoteTypeUpdateFactory"/> class
		/// </summary>
        public NoteTypeUpdateFactory() : base() { }


		#endregion

		#region IUpdateFactory Members

		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data update in a datasource using an <see cref="Database"/> object
		/// given the information passed in through the business entity
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object used during command construction</param>
		/// <param name="noteType">Information about the update is obtained from this <see cref="NoteType"/> business entity</param>
		/// <remarks>
		/// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
		/// The UpdateNoteType stored procedure will be called for performing the update
		/// </remarks>
		public DbCommand ConstructUpdateCommand(Database db, NoteType noteType)
		{
			// Every parameter name used below must also appear in
			// MapDbParameterToBusinessEntityProperty, so validation errors can be mapped to
			// properties.
			DbCommand cmd = db.GetStoredProcCommand("UpdateNoteType");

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

			db.AddInParameter(cmd, "locationID", DbType.Int32, noteType.LocationID);

			// On update the identifier is an input that picks the row, unlike insert, where it is
			// an output.
			db.AddInParameter(cmd, "noteTypeID", DbType.Int32, noteType.NoteTypeID);

			if (noteType.NoteTypeName == null)
				db.AddInParameter(cmd, "noteTypeName", DbType.String);
			else
				db.AddInParameter(cmd, "noteTypeName", DbType.String, noteType.NoteTypeName);

			return cmd;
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
			// Unlike the insert mapper, this one includes noteTypeID because it is an input here.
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
				case "noteTypeID":
					return "NoteTypeID";
				case "noteTypeName":
					return "NoteTypeName";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
