using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// This class constructs an update command for the Domain Object ClientConsolidationReqDetailUpdateFactory
	/// </summary>
	internal class ClientConsolidationReqDetailUpdateFactory : IDbToBusinessEntityNameMapper,
				   IUpdateFactory<ClientConsolidationReqDetail>
	{
		/// <summary>
		/// This function constructs an update command for the domain object ClientConsolidationReqDetail
		/// </summary>
		/// <param name="db">db is the database against which this command will run</param>
		/// <param name="clientConsolidationReqDetail">clientConsolidationReqDetail is the domain object against which this command will run</param>
		/// <returns>returns the constructed DbCommand</returns>
		public DbCommand ConstructUpdateCommand(Database db, ClientConsolidationReqDetail clientConsolidationReqDetail)
		{
			DbCommand dbCommand;
			dbCommand = db.GetStoredProcCommand("UpdateClientConsolidationReqDetail");

			// All three values are sent unconditionally, so the row keyed by the first is
			// overwritten with the other two.
			db.AddInParameter(dbCommand, "clientConsolidationReqDetailID", DbType.Int32, clientConsolidationReqDetail.ClientConsolidationReqDetailID);
			db.AddInParameter(dbCommand, "clientConsolidationReqID", DbType.Int32, clientConsolidationReqDetail.ClientConsolidationReqID);
			db.AddInParameter(dbCommand, "workTypeID", DbType.Int32, clientConsolidationReqDetail.WorkTypeID);
			return dbCommand;
		}

        /// <summary>
        /// Maps update parameter names reported in a validation error to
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
