/*
 * Builds the DeleteSampleMMT stored procedure command for one sample, and maps its single
 * parameter name to the entity property when the repository reports a validation error.
 */
namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
	using System.Data.Common;
	using System.Data;
	using System.Globalization;
	using Microsoft.Practices.EnterpriseLibrary.Data;

	internal sealed class SampleMMTDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
		public DbCommand ConstructDeleteCommand(Database db, long SampleID)
		{
			DbCommand command = db.GetStoredProcCommand("DeleteSampleMMT");
			db.AddInParameter(command, "SampleID", DbType.Int64, SampleID);

			return command;
		}

		#region IDbToBusinessEntityNameMapper methods

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch (dbParameter) {
				case "SampleID":
					return "SampleID";
			}
			// Only the capitalised SampleID is recognised. Any other name throws ArgumentException
			// with the resource text as message and the name as parameter name.
			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Generic.GenericResources.InvalidParameterName), dbParameter);
		}

		#endregion
	}

}
