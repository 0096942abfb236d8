/*
 * Builds the command for the GetAllFromJobFieldTemplate stored procedure and supplies a name
 * mapper that accepts no parameter names.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Creates DBCommand for reading Domain Object
	/// </summary>
	internal sealed class GetAllFromJobFieldTemplateSelectionFactory: ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
		{
		#region ISelectionFactory Members
		
		///<summary>
		///</summary>
		///<param name="db"></param>
		///<param name="nullableIdentity"></param>
		///<returns></returns>
		public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
		{
			// The identity argument is ignored, so every call yields the same command with no
			// parameters added.
			return db.GetStoredProcCommand("GetAllFromJobFieldTemplate");
		}
		
		#endregion

		#region IDbToBusinessEntityNameMapper Members

		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			// With no parameters defined, every name is rejected. The formatted resource text
			// becomes the message and dbParameter becomes the ParamName of the exception.
			throw new ArgumentException(String.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
		}
		#endregion
	}

}
