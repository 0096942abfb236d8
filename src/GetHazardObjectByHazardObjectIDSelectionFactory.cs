/*
 * Builds the command that fetches one HazardObject by ID and maps its parameter name back for
 * error reporting.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;
namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Summary description for GetHazardObjectByHazardObjectIDSelectionFactory.
    /// </summary>
    internal sealed class GetHazardObjectByHazardObjectIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
    {
        ///<summary>
        /// This constructor is required by the class.
        ///</summary>
        public GetHazardObjectByHazardObjectIDSelectionFactory()
        {
        }
        
        public DbCommand ConstructSelectCommand(Database db, int HazardObjectID)
        {
        	DbCommand command = db.GetStoredProcCommand("GetHazardObjectByHazardObjectID");
        	// The ID is sent as a 32-bit integer named HazardObjectID, matching the mapper's only
        	// case.
        	db.AddInParameter(command, "HazardObjectID", DbType.Int32, HazardObjectID);
        	return command;
        }
        
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Any name other than HazardObjectID throws ArgumentException with the name as its
			// parameter name.
			switch (dbParameter)
			{
				case "HazardObjectID":
					return "HazardObjectID";
				default:
					throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
