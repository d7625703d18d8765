/*
 * Runs the example's start-up steps in a fixed order and returns an exit code. It returns 1 when
 * the licence result is invalid, 2 when the user or password is missing or rejected, and 0 after
 * listing the items with their prices. The first time, before the sign-in check, it creates
 * market.db from the MarketEntities.sql script in the program's folder.
 */
using System;
using System.Data.SQLite;
using System.IO;
using DalraRio.Autentication;
using DalraRio.ItemsLogic;
using DalraRio.Market.Entities;
using DalraRio.Security;

namespace DalraRio.Example
{
    /// <summary>
    /// Start of the libraries: the product's licence check first; behind it the database, the sign-in
    /// check of the user and password given as arguments, and the items with their prices.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Passed by ref so ValidateLicency can set it. The date printed below is whatever the
            // variable holds after the call; MinValue is only the starting value.
            DateTime vencimiento = DateTime.MinValue;
            LicencyResult licencia = SecurityHelper.ValidateLicency(DateTime.Now, ref vencimiento);
            if (licencia.Invalid)
            {
                Console.WriteLine(licencia.Message);
                return 1;
            }
            Console.WriteLine("Licencia válida hasta el {0:dd/MM/yyyy}", vencimiento);

            // The script runs only when the file is missing. All of it runs as one command inside
            // a transaction, which is committed only after ExecuteNonQuery returns.
            if (!File.Exists("market.db"))
            {
                using (SQLiteConnection connection = new SQLiteConnection("data source=market.db"))
                {
                    connection.Open();
                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    using (SQLiteCommand command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MarketEntities.sql")), connection))
                    {
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }

            // The || short-circuits, so IsValidUser is not called when fewer than two arguments
            // are given. args[0] is the user and args[1] is the password.
            if (args.Length < 2 || !AutenticationManager.IsValidUser(args[0], args[1]))
            {
                Console.WriteLine("Usuario o contraseña inválidos");
                return 2;
            }

            AutenticacionEnt autenticacion = new AutenticacionEnt();
            // Passes an empty string and the price list of a newly created AutenticacionEnt. Each
            // line shows the code left-aligned in 10 columns, the description in 40, and the price
            // right-aligned in 12 with two decimals.
            foreach (ProductoEnt producto in ItemsManager.ListAllPrecio(autenticacion, string.Empty, autenticacion.GuidPrecioLista))
            {
                Console.WriteLine("{0,-10} {1,-40} {2,12:N2}", producto.Codigo, producto.Descripcion, producto.Precio);
            }
            return 0;
        }
    }
}
