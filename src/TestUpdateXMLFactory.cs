/*
 * Builds the UpdateTestsXML command, whose one parameter carries an XML string, for
 * TestRepository.UpdateTestsXML, and maps that parameter's name for error reporting.
 */
#pragma warning disable 1591

namespace BraveNor.LIMS.DAL.DataAccess
{
	using System;
    using System.Diagnostics.CodeAnalysis;
	using System.Data;
    using System.Data.Common;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess.Generic;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    
	internal sealed class TestUpdateXMLFactory : ISelectionFactory<string>, IDbToBusinessEntityNameMapper
	{
		public TestUpdateXMLFactory() { }

        public DbCommand ConstructSelectCommand(Database db, string xml)
        {
            var dbCommand = db.GetStoredProcCommand("UpdateTestsXML");
			db.AddInParameter(dbCommand, "XML", DbType.String, xml);
            return dbCommand;
        }

        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "XML":
                    return "XML";
                default:
                    // Unlike the other mappers shown, this ArgumentException uses the unknown name
                    // itself as its message.
                    throw new ArgumentException(dbParameter);
            }
        }
    
	    }
}
#pragma warning restore 1591
