using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Constructs a delete command for a CrusherDelete identity.
	///</summary>
	internal sealed class CrusherDeleteFactory : 
		IDeleteFactory<int>,
		IDbToBusinessEntityNameMapper
	{	
		///<summary>
		/// Constructor.
		///<summary>
		public CrusherDeleteFactory() {}
		
		///<summary>
		/// Constructs a delete command for the given identity.
		///<summary>
		///<param name="db">The database instance to use.</param>
		///<param name="crusherID">The identity to be used during deletion.</param>
		///<returns>
		///<see cref="DbCommand"/> representing the delete command.
		///</returns>
		public DbCommand ConstructDeleteCommand(Database db, int crusherID)
		{
			// DeleteCrusher receives only the identity; any error it raises is translated by the
			// repository through this class's mapper.
			DbCommand dbCmd = db.GetStoredProcCommand("DeleteCrusher");
			
			db.AddInParameter(dbCmd, "crusherID", System.Data.DbType.Int32, crusherID);

			return dbCmd;
		} // ConstructDeleteCommand().
		
		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///<summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// The returned name keeps the lower-case "crusherID" exactly as written, so
				// callers matching on "CrusherID" will not find it.
				case "crusherID":
					return "crusherID";
			
				// Any name other than "crusherID" throws an ArgumentException.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		} // MapDbParameterToBusinessEntityProperty().
	} // class
} // namespace
