using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace LimsExample
{
    /// <summary>
    /// Starts the data-access layer: opens real repositories on the database that App.config names "LIMS" (the SQL
    /// Server stand-in, a SQLite file) and runs add, read by key, search with paging, save and remove on them.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            // App.config gives the LIMS connection string the provider name "LimsSqlServer".
            DbProviderFactories.RegisterFactory("LimsSqlServer", LimsSqlServer.LimsSqlServerFactory.Instance);
            System.IO.File.Delete("lims-example.db");

            AccreditationBodyRepository bodies = new AccreditationBodyRepository("LIMS");
            List<int> keys = new List<int>();
            foreach (string name in new[] { "NATA", "IANZ", "UKAS", "A2LA", "SANAS" })
            {
                AccreditationBody body = new AccreditationBody { AccreditationBodyName = name, Country = name == "NATA" ? "AU" : "NZ", Active = true, CreatedBy = "example", CreatedOn = DateTime.Now };
                bodies.Add(body);
                keys.Add(body.AccreditationBodyID);
                Console.WriteLine("added accreditation body {0} with key {1}", name, body.AccreditationBodyID);
            }

            AccreditationBody nata = bodies.GetAccreditationBodyByAccreditationBodyID(keys[0]);
            Console.WriteLine("read by key {0}: {1} ({2})", keys[0], nata.AccreditationBodyName, nata.Country);

            List<AccreditationBody> page = bodies.GetAccreditationBodySearch(null, null, "NZ", null, null, null, true, null, 2, 2, "AccreditationBodyName DESC");
            Console.WriteLine("search Country contains 'NZ', page 2 of size 2, by name descending:");
            foreach (AccreditationBody body in page)
                Console.WriteLine("  {0} {1} (RCount {2})", body.AccreditationBodyID, body.AccreditationBodyName, body.RCount);

            nata.AccreditationBodyDescription = "National Association of Testing Authorities";
            bodies.Save(nata);
            Console.WriteLine("saved, description now: {0}", bodies.GetAccreditationBodyByAccreditationBodyID(keys[0]).AccreditationBodyDescription);

            bodies.Remove(keys[1]);
            Console.WriteLine("removed key {0}; {1} bodies left", keys[1], bodies.GetAllFromAccreditationBody().Count);
            return 0;
        }
    }
}
