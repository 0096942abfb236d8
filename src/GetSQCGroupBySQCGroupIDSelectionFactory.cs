using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccessGeneric = BraveNor.LIMS.DAL.DataAccess.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Constructs select commands for "GetSQCGroupBySQCGroupID" dynamic queries.
	/// </summary>
	internal sealed class GetSQCGroupBySQCGroupIDSelectionFactory : ISelectionFactory<long>, IDbToBusinessEntityNameMapper
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetSQCGroupBySQCGroupIDSelectionFactory"/> class. 
		/// </summary>
		public GetSQCGroupBySQCGroupIDSelectionFactory()
		{
		}

		/// <summary>
		/// Constructs the select command for a specified Identity object.
		/// </summary>
		/// <param name="db">The context database object on which to create the command.</param>
		/// <param name="SQCGroupID">The identity of the <see cref="SQCGroup"/> object.</param>
		/// <returns>
		/// Returns the resulting select command.
		/// </returns>
		public DbCommand ConstructSelectCommand(Database db, long SQCGroupID)
		{
			DbCommand cmd = db.GetStoredProcCommand("GetSQCGroupBySQCGroupID");
			// This parameter uses an upper-case "SQCGroupID", unlike the camel-case names in the
			// detail factories, and the mapper below matches that spelling.
			db.AddInParameter(cmd, "SQCGroupID", DbType.Int64, SQCGroupID);
			return cmd;
		}

		/// <summary>
		/// Maps the name of the DB parameter to business entity property.
		/// </summary>
		/// <param name="dbParameter">The name of the DB parameter.</param>
		/// <returns>
		/// Returns the name of the business entity property <paramref name="dbParameter"/> is mapped to.
		/// </returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				// This is the only name this command sends, so it is the only one an error can be
				// mapped from.
				case "SQCGroupID": return "SQCGroupID";
				default: throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, DataAccessGeneric.GenericResources.InvalidParameterName), dbParameter);
			}
		}
	}
}
