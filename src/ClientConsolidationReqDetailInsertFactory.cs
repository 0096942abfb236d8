using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs an insert command for the Domain Object ClientConsolidationReqDetailInsertFactory
	/// </summary>
	internal sealed class ClientConsolidationReqDetailInsertFactory : IDbToBusinessEntityNameMapper,
				   IInsertFactory<ClientConsolidationReqDetail>
	{
		/// <summary>
		/// This function constructs an insert command for the domain object ClientConsolidationReqDetail
		/// </summary>
		/// <param name="db">db is the database against which this command will run</param>
		/// <param name="clientConsolidationReqDetail">clientConsolidationReqDetail is the domain object against which this command will run</param>
		/// <returns>returns the constructed DbCommand</returns>
		public DbCommand ConstructInsertCommand(Database db, ClientConsolidationReqDetail clientConsolidationReqDetail)
		{
			// The key is not sent as an input; the procedure reports it back through the output
			// parameter.
			DbCommand dbCommand = db.GetStoredProcCommand("InsertClientConsolidationReqDetail");
			db.AddInParameter(dbCommand, "clientConsolidationReqID", DbType.Int32, clientConsolidationReqDetail.ClientConsolidationReqID);
			db.AddInParameter(dbCommand, "workTypeID", DbType.Int32, clientConsolidationReqDetail.WorkTypeID);

			// The current ID is passed as the initial value of the output parameter, but it is
			// overwritten once the insert runs.
			db.AddOutParameter(dbCommand, "clientConsolidationReqDetailID", DbType.Int32, clientConsolidationReqDetail.ClientConsolidationReqDetailID);
			return dbCommand;
		}

		/// <summary>
		/// This funcion sets the New primary key in the domain object ClientConsolidationReqDetail
		/// </summary>
		/// <param name="db">db is the database against which this command will run</param>
		/// <param name="command">command is the DbCommand which was used to perform the insert in the underlying database</param>
		/// <param name="clientConsolidationReqDetail">clientConsolidationReqDetail is the domain object against which this command will run</param>
		public void SetNewID(Database db, DbCommand command, ClientConsolidationReqDetail clientConsolidationReqDetail)
		{
			// The lookup name is capitalised, unlike the name used in AddOutParameter; the direct
			// cast to int throws if the value comes back DBNull.
			int clientConsolidationReqDetailIDValue = (int) db.GetParameterValue(command,"ClientConsolidationReqDetailID");
			clientConsolidationReqDetail.ClientConsolidationReqDetailID = clientConsolidationReqDetailIDValue;
		}

        /// <summary>
        /// Maps insert parameter names reported in a validation error to
        /// ClientConsolidationReqDetail properties.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "clientConsolidationReqDetailID":
                    return "ClientConsolidationReqDetailID";
                case "clientConsolidationReqID":
                    return "ClientConsolidationReqID";
                case "workTypeID":
                    return "WorkTypeID";
                default:
                    throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture,DataAccess.Generic.GenericResources.InvalidParameterName), dbParameter);
            }
        }
    }
}
