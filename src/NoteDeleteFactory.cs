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
	internal sealed class NoteDeleteFactory : IDeleteFactory<long>,
		IDbToBusinessEntityNameMapper
	{
		#region IDeleteFactory Members
		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data delete in a datasource using an <see cref="Database"/> object
		/// given the information passed in through the business entity
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object used during command construction</param>
		/// <param name="noteID">Information about the delete is obtained from this <see cref="long"/></param>
		/// <remarks>
		/// The command and its 1 parameter is constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
		/// The DeleteNote stored procedure will be called for performing the delete
		/// </remarks>
		public DbCommand ConstructDeleteCommand(Database db, long noteID)
		{
			DbCommand cmd = db.GetStoredProcCommand("DeleteNote");

			// Sent as Int64, so the full range of long identifiers is kept.
			db.AddInParameter(cmd, "noteID", DbType.Int64, noteID);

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
			switch (dbParameter)
			{
				case "noteID":
					// A validation error on noteID maps to "noteID" as written, not the entity
					// casing.
					return "noteID";
				default:
					throw new ArgumentException(dbParameter);
			}
		}
	}
}
