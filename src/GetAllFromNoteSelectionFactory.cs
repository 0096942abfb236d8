using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class is responsible for constructing the call to the GetAllFromNote method of the <see cref="NoteRepository"/> class.
	/// This class and the other factory classes are specializations of the Method Factory pattern
	/// </summary>
	internal sealed class GetAllFromNoteSelectionFactory : ISelectionFactory<NullableIdentity>,
		DataAccess.IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes new instance of the <see cref="GetAllFromNoteSelectionFactory"/> class
		/// </summary>
		public GetAllFromNoteSelectionFactory() : base() { }


		#region ISelectionFactory Implementations
		/// <summary>
		/// Constructs the <see cref="DbCommand"/> for performing a data selection in a datasource using an <see cref="Database"/> object
        /// given the information passed in through the business entity
        /// </summary>
        /// <param name="db">The <see cref="Database"/> object used during command construction</param>
        /// <param name="nullableIdentity">Information about the data selection is obtained from this <see cref="NullableIdentity"/> entity</param>
        /// <remarks>
        /// The command and its parameters are constructed using ADO.NET 2.0 and the Enterprise Library Microsoft.Practices.EnterpriseLibrary.Data.dll.
        /// The GetAllFromNote stored procedure will be called for selecting all the notes from the database
        /// </remarks>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// No parameters are added; MapDbParameterToBusinessEntityProperty relies on this and
			// throws for every name.
			return db.GetStoredProcCommand("GetAllFromNote");
		}
		#endregion

		/// <summary>
		/// Doesn't do anything as this command doesnt take any input parameters.
		/// The procedure will only be executed to obtain all the notes
		/// </summary>
		/// <param name="dbParameter">Mapping entity property name</param>
		/// <returns>Never returns, as no mapping exists; always throws an ArgumentException</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Throw exception because this factory generate no parameters
			throw new ArgumentException(dbParameter);
		}
	}
}
