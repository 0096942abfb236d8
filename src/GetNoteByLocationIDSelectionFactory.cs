using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the call to the GetNoteByLocationID method of the <see cref="NoteRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class GetNoteByLocationIDSelectionFactory : ISelectionFactory<int>,
		DataAccess.IDbToBusinessEntityNameMapper
	{
		#region ISelectionFactory Implementations
		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data selection in a datasource using an <see cref="Database"/> object
        /// given the information passed in through the business entity
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object used during command construction</param>
        /// <param name="locationID">Information about the data selection is obtained from this <see cref="int"/> entity</param>
        /// <remarks>
        /// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
        /// The GetNoteByLocationID stored procedure will be called for selecting the notes from the database
        /// </remarks>
		public DbCommand ConstructSelectCommand(Database db, int locationID)
		{
			// The only input parameter; its name must match the mapper below.
			DbCommand cmd = db.GetStoredProcCommand("GetNoteByLocationID");

			db.AddInParameter(cmd, "locationID", DbType.Int32, locationID);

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
				case "locationID":
					// The returned name keeps the parameter's lower-case spelling rather than the
					// entity property's casing.
					return "locationID";

				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
