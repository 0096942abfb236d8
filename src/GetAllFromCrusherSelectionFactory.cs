using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Factory for constructing a select command.
	///<summary>
	internal sealed class GetAllFromCrusherSelectionFactory :
		ISelectionFactory<NullableIdentity>,
		IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructor.
		///</summary>
		public GetAllFromCrusherSelectionFactory() {}
		
		///<summary>
		/// Constructs a select command for all Crusher entities.
		///</summary>
		///<param name="db">The database instance to use.</param>
		///<returns>
		///<see cref="DbCommand"/> representing the select command.
		///</returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// No parameters are added; the NullableIdentity argument only satisfies the
			// ISelectionFactory signature.
			return db.GetStoredProcCommand("GetAllFromCrusher");
		} // ConstructSelectCommand().

		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///<summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The procedure takes no parameters, so every name is rejected with an
			// ArgumentException.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		} // MapDbParameterToBusinessEntityProperty().
	} // class
}
