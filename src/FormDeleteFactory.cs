using BraveNor.LIMS.DAL.DataAccess.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.DataAccess
{
    // This class implements the IDeleteFactory interface. Instances of
    // IDeleteFactory are used to generate a DbCommand object which can delete 
    // the row of data associated with id parameter.
    internal sealed class FormDeleteFactory : IDeleteFactory<int>
    {

        /// <summary>
        /// The only input is the key. Any rule about dependent rows belongs to the DeleteForm
        /// procedure.
        /// </summary>
        public DbCommand ConstructDeleteCommand(Database db, int FormID)
        {
            DbCommand cmd = db.GetStoredProcCommand("DeleteForm");
            db.AddInParameter(cmd, "FormID", DbType.Int32, FormID);
            return cmd;
        }

        /// <summary>
        /// The case "FormID" here is capitalised. It must match the name DeleteForm writes into its
        /// validation messages.
        /// </summary>
        public string MapDbParameterToBusinessEntityProperty(string dbParameter)
        {
            switch (dbParameter)
            {
                case "FormID":
                    return "FormID";
            }
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, GenericResources.InvalidParameterName), dbParameter);
        }

    }
}
