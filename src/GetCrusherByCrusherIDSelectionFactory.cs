using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using System;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	///<summary>
	/// Factory for constructing a select command for a GetCrusherByID identity.
	///<summary>
	internal sealed class GetCrusherByCrusherIDSelectionFactory :
		ISelectionFactory<int>,
		IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Constructor.
		///</summary>
		public GetCrusherByCrusherIDSelectionFactory() {}
		
		///<summary>
		/// Constructs a select command for the given Id.
		///</summary>
		///<param name="db">The database instance to use.</param>
		///<param name="crusherID">The identity to be used during selection.</param>
		///<returns>
		///<see cref="DbCommand"/> representing the select command.
		///</returns>
		public DbCommand ConstructSelectCommand(Database db, int crusherID)
		{
			// The single parameter name must match the one GetCrusherByCrusherID declares.
			DbCommand dbCmd = db.GetStoredProcCommand("GetCrusherByCrusherID");
			
			db.AddInParameter(dbCmd, "crusherID", System.Data.DbType.Int32, crusherID);

			return dbCmd;
		} // ConstructSelectCommand().

		///<summary>
		/// Maps the given database parameter name to its coresponding business entity property name.
		///<summary>
		///<param name="dbParameter">The name of the database parameter to be mapped.</param>
		///<returns>The name of the business entity property coresponding to the given database parameter.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// The returned name keeps the lower-case "crusherID" exactly as written.
				case "crusherID":
					return "crusherID";
			
				// Any name other than "crusherID" throws an ArgumentException.
				default:
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		} // MapDbParameterToBusinessEntityProperty().
	} // class
}
