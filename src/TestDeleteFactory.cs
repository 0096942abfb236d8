using System;
using System.Data.Common;
using System.Globalization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
	/// <summary>
	/// Constructs the command necessary to call the DeleteTest procedure
	/// </summary>
	internal sealed class TestDeleteFactory : IDeleteFactory<Int64>, IDbToBusinessEntityNameMapper {

		#region IDeleteFactory<Int64> Members

		/// <summary>
		/// Construct a new delete command to remove an object with the supplied identifier
		/// </summary>
		/// <param name="db">The Database context on which to make this call</param>
		/// <param name="testID">The testID to use when constructing the command</param>
		/// <returns>A constructed and populated <see cref="DbCommand"/></returns>
		public DbCommand ConstructDeleteCommand(Database db, Int64 testID) {
			// Only the identifier is sent, so whatever else the delete affects is decided by the
			// procedure.
			DbCommand command = db.GetStoredProcCommand("DeleteTest"); //Not using InstanceName
			db.AddInParameter(command, "testID", System.Data.DbType.Int64, testID);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// The single parameter maps to "testID" with the same lowercase spelling, not the "TestID"
		/// property name used by the insert mapper.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
			switch (dbParameter) {
				case "testID":
					return "testID";
				default:
					// The formatted resource text becomes the message, and dbParameter becomes the
					// ArgumentException's ParamName.
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}

		#endregion
	}
}
