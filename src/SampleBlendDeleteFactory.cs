using System;
using System.Data;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// A factory for constructing delete <see cref="System.Data.SqlClient.SqlCommand"/> instances.
	/// </summary>
    internal sealed class SampleBlendDeleteFactory : IDeleteFactory<long>
	{
		#region IDeleteFactory<long> implementation

		/// <summary>
		/// Constructs a delete <see cref="System.Data.Common.DbCommand"/> instance.
		/// </summary>
		/// <param name="db">The <see cref="Microsoft.Practices.EnterpriseLibrary.Data.Database"/> instance to be used
		/// in constructing the command.</param>
		/// <param name="SampleBlendID">The item id to be used in constructing the  command.</param>
		/// <returns>The constructed <see cref="System.Data.Common.DbCommand"/> instance.</returns>
		public DbCommand ConstructDeleteCommand(Database db, long SampleBlendID)
		{
            // The stored procedure name

			const string SP_NAME = "DeleteSampleBlend";	

			// Parameter names

			const string SAMPLEBLENDID_NAME = "SampleBlendID";  

			// Get the stored procedure command. 

			var command = db.GetStoredProcCommand(SP_NAME);

			// Add parameters. 

			db.AddInParameter(command, SAMPLEBLENDID_NAME, DbType.Int64, SampleBlendID);

			// Unlike the insert command, this command has no output parameter, so nothing is read
			// back after execution.
			return command;
		}

		/// <summary>
		/// Maps a database parameter to a property in the <see cref="SampleBlend"/> class.
		/// </summary>
		/// <param name="dbParameter">The database parameter to map.</param>
		/// <remarks>The method raises an <see cref="System.ArgumentException"/> Exception if it encounters an invalid
		/// database parameter.</remarks>
		/// <returns>The mapping result.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
            // If we get to the end, that means that the database parameter did not match.

			if (dbParameter == "SampleBlendID")
			{
				// The comparison is case-sensitive, so a validation error must name the parameter
				// exactly as SampleBlendID.
				return "SampleBlendID"; 
			}
			else
			{
				// The format string is used on its own; dbParameter becomes the exception's
				// paramName, not part of the message.
				throw new ArgumentException (
					string.Format(
						CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
		#endregion
	}
}
