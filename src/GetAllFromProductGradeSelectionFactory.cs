/*
 * Builds the command for the parameterless GetAllFromProductGrade procedure and ignores its
 * identity argument. The mapper knows no parameter names, so every name throws an
 * ArgumentException. Its message is the InvalidParameterName resource text and its parameter name
 * is the name received.
 */
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess 
{
    internal sealed class GetAllFromProductGradeSelectionFactory : ISelectionFactory<NullableIdentity>, IDbToBusinessEntityNameMapper
    {        
        public DbCommand ConstructSelectCommand(Database db, NullableIdentity nullableIdentity)
        {            
            return db.GetStoredProcCommand("GetAllFromProductGrade");
        }

	    public string MapDbParameterToBusinessEntityProperty(string dbParameter)        
        {
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture,GenericResources.InvalidParameterName),dbParameter);
	    }
    }
}
