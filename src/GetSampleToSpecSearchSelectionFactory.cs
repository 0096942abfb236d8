/*
 * Turns a GetSampleToSpecSearchIdentity into a call to the GetSampleToSpecSearch stored procedure,
 * with one typed input parameter per criterion. It also translates those parameter names back to
 * entity property names, so the repository can report validation errors against properties.
 */
using BraveNor.LIMS.DAL.DataAccess.Generic;
using System;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BraveNor.LIMS.DAL.DataAccess
{
    internal sealed class GetSampleToSpecSearchSelectionFactory : ISelectionFactory<GetSampleToSpecSearchIdentity>
    {
		public DbCommand ConstructSelectCommand(Database db, GetSampleToSpecSearchIdentity domainObject)
		{
	        DbCommand dbCommand = db.GetStoredProcCommand("GetSampleToSpecSearch");

		    // Null criteria are passed through unchanged, so the procedure decides how a missing
		    // filter or page setting behaves.
		    db.AddInParameter(dbCommand, "specID", System.Data.DbType.Int32, domainObject.SpecID);
		    db.AddInParameter(dbCommand, "sampleID", System.Data.DbType.Int64, domainObject.SampleID);
		    db.AddInParameter(dbCommand, "jobID", System.Data.DbType.Int64, domainObject.JobID);
		    db.AddInParameter(dbCommand, "flags", System.Data.DbType.Int32, domainObject.Flags);
		    db.AddInParameter(dbCommand, "currentPage", System.Data.DbType.Int32, domainObject.CurrentPage);
		    db.AddInParameter(dbCommand, "pageSize", System.Data.DbType.Int32, domainObject.PageSize);
		    db.AddInParameter(dbCommand, "sortBy", System.Data.DbType.String, domainObject.SortBy);

		    return dbCommand;
		}
		
		/// <summary>
		/// SampleToSpecRepository.HandleSqlException uses this, so a name such as "sampleID" from a
		/// raised error becomes "SampleID"; matching is case-sensitive.
		/// </summary>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
 			switch (dbParameter)
 			{
				case "specID":
					return "SpecID";

				case "sampleID":
					return "SampleID";

				case "jobID":
					return "JobID";

				case "flags":
					return "Flags";

				case "currentPage":
					return "CurrentPage";

				case "pageSize":
					return "PageSize";

				case "sortBy":
					return "SortBy";

				default:
        			// Any other name, including different casing, throws ArgumentException with
        			// the resource message and the name as ParamName.
        			throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
			}
		}
    }
}
