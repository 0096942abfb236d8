using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	//
	// Summary:
	//		A factory for the selection of Status business entities based on the StatusTypeID supplied.
	//
	//      Provides a database command that can be used to retrieve Status records from LIMS...  This class is
	//      used in conjunction with a Get stored procedure.
	//
	//
	internal sealed class GetStatusByStatusTypeIDSelectionFactory : ISelectionFactory<int>, IDbToBusinessEntityNameMapper
	{
		//
		// Summary:
		//		Constructor.
		//
		// Remarks:
		//		Instantiates the factory.
		//
		public GetStatusByStatusTypeIDSelectionFactory()
		{
		}

		//
		// Summary:
		//      Constructs a command that can operate in LIMS... to retrieve 
		//      StatusByStatusType business entities.
		//
		// Parameters:
		//      db - the database object used to construct a command.
		//
		//      statusTypeID - the status type used to locate the matching 
		//      business entities in LIMS...  The statusTypeID is passed directly 
		//      to the database stored procedure through its corresponding
		//      command object.
		//
		// Returns:
		//      The database command.
		//
		public DbCommand ConstructSelectCommand(Database db, int statusTypeID)
		{
			// construct the command object used to retrieve StatusByStatusType business entities 
			// from the LIMS... database.  This command object will be directly used 
			// by the database client persistence components when retrieving business entities.
			DbCommand dbCommand = db.GetStoredProcCommand("GetStatusByStatusTypeID");

			// add a parameter to the command object and initialize the parameter
			// to the value of the search criteria.  Do this for each filter in the search criteria.
			db.AddInParameter(dbCommand, "statusTypeID", DbType.Int32, statusTypeID);

			// The statusTypeID value is always sent; there is no null form of this filter.
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// Unlike the other mappers this passes the raw name as the exception message instead
			// of the formatted resource text.
			if (dbParameter == "statusTypeID") return "StatusTypeID";

			// Any name but statusTypeID is treated as unknown.
			throw new ArgumentException(dbParameter);
		}
	}
}
