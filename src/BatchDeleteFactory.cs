using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Delete factory class which will create a DbCommand and will map its parameters with BusinessEntity properties.
	/// </summary>
	internal sealed class BatchDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		public BatchDeleteFactory()
		{
		}
		/// <summary>
		/// The id is the only input; what a missing id does is up to the DeleteBatch procedure.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, long batchID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteBatch");
			db.AddInParameter(dbCommand, "batchID", System.Data.DbType.Int64, batchID);
			return dbCommand;
		}

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter)
			{
				case ("batchID"):
					// This returns the parameter name unchanged, not a capitalised property name.
					return "batchID";
			}
			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}
	}
}
