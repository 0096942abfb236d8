using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Encapsulates the construction of the DbCommand required
	/// to call the DeleteSampleOCM stored procedure, including
	/// setting the parameters of the DbCommand.
	/// </summary>
	internal sealed class SampleOCMDeleteFactory : IDeleteFactory<long>, IDbToBusinessEntityNameMapper
	{
        #region Construct
		
		/// <summary>
		/// Builds the DeleteSampleOCM command for one sample key. The key is a non-nullable long,
		/// so a command is always given a value.
		/// </summary>
		public DbCommand ConstructDeleteCommand(Database db, long SampleID)
		{
			DbCommand dbCommand = db.GetStoredProcCommand("DeleteSampleOCM");

			// The parameter name SampleID must match the stored procedure's parameter exactly.
			db.AddInParameter(dbCommand, "SampleID", DbType.Int64, SampleID);

			return dbCommand;
		}
		
		#endregion

		#region Public Methods

		/// <summary>
		/// Maps a Business Entity property name to a DB parameter.
		/// </summary>
		/// <param name="dbParameter">The DB parameter name.</param>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// SampleID is the only mapped name; any other throws ArgumentException.
			switch(dbParameter)
			{
				case "SampleID":
					return "SampleID";
				default:
					throw new
						ArgumentException(
							string.Format(CultureInfo.CurrentCulture,
								GenericResources.InvalidParameterName),
								dbParameter);
			}
		}

		#endregion
	}
}
