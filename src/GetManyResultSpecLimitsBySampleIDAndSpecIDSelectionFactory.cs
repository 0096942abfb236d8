using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates new instance of a Select command for the ResultSpecLimit entity using the stored procedure
	/// </summary>
	internal  sealed class GetManyResultSpecLimitsBySampleIDAndSpecIDSelectionFactory :  ISelectionFactory<GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity>
	{
		#region ISelectionFactory<GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity> Members



		/// <summary>
		/// Build a <see cref="DbCommand"/> to retrieve the ResultSpecLimits of a sample and specification
		/// </summary>
		/// <param name="db">The <see cref="Database"/> object to use to create the command</param>
		/// <param name="getResultSpecLimitBySampleIDAndSpecIDSearchIdentity">The Identity object used to retrieve the ResultSpecLimit</param>
		/// <returns>The prepared <see cref="DbCommand"/> object.</returns>
		public DbCommand ConstructSelectCommand(Database db, GetResultSpecLimitBySampleIDAndSpecIDSearchIdentity getResultSpecLimitBySampleIDAndSpecIDSearchIdentity)
		{
			// Both filter values are nullable; a missing one is passed as a parameter whose value
			// is null, and what a NULL filter selects depends on the procedure.
			DbCommand dbCommand = db.GetStoredProcCommand("GetManyResultSpecLimitsBySampleIDAndSpecID");
			// The sample ID is a 64-bit integer and the spec ID a 32-bit integer, matching the
			// search identity's property types.
			db.AddInParameter(dbCommand,"sampleID", DbType.Int64 , getResultSpecLimitBySampleIDAndSpecIDSearchIdentity.SampleID );
			db.AddInParameter(dbCommand,"specID", DbType.Int32 , getResultSpecLimitBySampleIDAndSpecIDSearchIdentity.SpecID );

			return dbCommand;
		}

		/// <summary>
		/// Takes a database parameter name and returns the matching business entity property name.
		/// </summary>
		/// <param name="dbParameter">The database parameter name to map.</param>
		/// <returns>The business entity property name.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// The two names handled here are the camel-case parameter names used in the command;
			// any other name throws.
			switch(dbParameter) {

				case	"sampleID":
				return "SampleID";
				case	"specID":
				return "SpecID";

			}

			throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);
		}


		#endregion
	}//end of class
}
