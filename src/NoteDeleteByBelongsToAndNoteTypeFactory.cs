using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the delete command of the DELETE operation of the <see cref="NoteRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class NoteDeleteByBelongsToAndNoteTypeFactory : IDeleteFactory<Tuple<string, int>>,
		IDbToBusinessEntityNameMapper
	{
		#region INoteRepositoryDeleteFactory Members
		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data delete in a datasource using an <see cref="Database"/> object
		/// given the information passed in through the business entity
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object used during command construction</param>
		/// <param name="value">Information about the delete is obtained from this <see cref="Tuple{T1,T2}"/></param>
		/// <remarks>
		/// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
		/// The DeleteNoteByBelongsToAndNoteType stored procedure will be called for performing the delete
		/// </remarks>
		public DbCommand ConstructDeleteCommand(Database db, Tuple<string, int> value)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteNoteByBelongsToAndNoteType");

			// Deletes every note whose belongsTo and noteTypeID both match, so more than one row
			// can be removed.
			db.AddInParameter(cmd, "belongsTo", DbType.String, value.Item1);
			db.AddInParameter(cmd, "noteTypeID", DbType.Int32, value.Item2);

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
			// Map db parameter to the property in the Note entity
			switch (dbParameter)
			{
				// The mapped names keep the parameter spelling, not the Note property casing.
				case "belongsTo":
					return "belongsTo";
				case "noteTypeID":
					return "noteTypeID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
