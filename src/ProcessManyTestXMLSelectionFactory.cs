using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess {
	/// <summary>
	/// Constructs the commands necessary to run the ProcessManyTest Xml procedure
	/// </summary>
	internal sealed class ProcessManyTestXMLSelectionFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper {

		#region ISelectionFactory<string> Members

		/// <summary>
		/// Construct a select command for the supplied Database Contexvt and item
		/// </summary>
		/// <param name="db">The Database context on which to make this call</param>
		/// <param name="itemXML">The XML to use when constructing the command</param>
		/// <returns>A constructed <see cref="DbCommand"/></returns>
		public DbCommand ConstructSelectCommand(Database db, string itemXML) {
			// The procedure takes the whole batch of tests as a single XML string, so the number
			// of tests per call is limited only by what the string parameter and the procedure
			// accept.
			DbCommand command = db.GetStoredProcCommand("ProcessManyTestXML"); //Not using InstanceName
			// A null itemXML is passed through unchanged as the parameter value.
			db.AddInParameter(command, "XML", System.Data.DbType.String, itemXML);
			return command;
		}

		#endregion

		#region IDbToBusinessEntityNameMapper Members

		/// <summary>
		/// Only "XML" is known. Any other name throws, with the name itself as the exception
		/// message.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter) {
			switch (dbParameter) {
				case "XML":
					return "XML";
				default:
					throw new ArgumentException(dbParameter);
			}
		}

		#endregion
	}
}
