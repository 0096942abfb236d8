using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess.Generic;

namespace BraveNor.LIMS.DAL.DataAccess
{
	/// <summary>
	/// Factory class for DeleteStandardCRMDefault Delete command
	/// </summary>
    internal sealed class StandardCRMDefaultDeleteFactory : IDeleteFactory<int>, IDbToBusinessEntityNameMapper
    {
		#region Delete Factory
		
		/// <summary>
		/// Constructs the delete command for deleting an StandardCRMDefault instance.
		/// </summary>
		/// <param name="db">An instance of <see cref="Database"/> used for executing the constructed command.</param>
		/// <param name="standardCRMDefaultID">StandardCRMDefault to be deleted.</param>
		/// <returns>A constructed <see cref="DbCommand"/> object for deleting the <paramref name="standardCRMDefaultID"/>".</returns>
        public DbCommand ConstructDeleteCommand(Database db, int standardCRMDefaultID)
        {
            // The delete command is keyed only by the ID, so which rows go, and what happens when
            // nothing matches, is decided by DeleteStandardCRMDefault.
            DbCommand deleteStandardCRMDefaultCommand = db.GetStoredProcCommand("DeleteStandardCRMDefault");

            // The ID is always given a value; a non-existent ID is passed to the procedure
            // unchanged.
            db.AddInParameter(deleteStandardCRMDefaultCommand, "standardCRMDefaultID", DbType.Int32, standardCRMDefaultID);

            return deleteStandardCRMDefaultCommand;
        }
		#endregion
	
		#region DbName-Entity mapping
		/// <summary>
		/// Maps the name of a Db paramter to that of a corresponding instance property name.
		/// </summary>
		/// <param name="dbParameter">Name of the Db parameter.</param>
		/// <returns>Returns the name of the value propert of the <see cref="StandardCRMDefault"/> instance 
		/// corresponding to the passed <paramref name="dbParameter"/>.</returns>
		public string MapDbParameterToBusinessEntityProperty(string dbParameter)
		{
			switch(dbParameter)
			{
				// The mapper knows only the ID parameter, matching the single parameter added to
				// the delete command.
				case "standardCRMDefaultID":
				{
					// The returned name starts with a lower-case letter, so it does not match the
					// PascalCase property StandardCRMDefaultID if used for reflection.
					return "standardCRMDefaultID";
				}
				default:
				{
					throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
				}
			} 
		}
		#endregion
    }
}
