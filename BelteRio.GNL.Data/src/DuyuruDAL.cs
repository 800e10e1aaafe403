/*
 * Wraps the OGRDERS_Duyuru stored procedures: a list read and a single-record read keyed by
 * DersKod and egitimYili, plus an update, an insert and a delete. Each method builds its own
 * connection and command through the DAL base, adds typed parameters and runs the procedure, so no
 * state is shared between calls. The list read comes back as a DataSet filled through a data
 * adapter. The single-record read returns an open reader that owns its connection. The write
 * methods return nothing, so callers get no row count or new number back.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Configuration;
namespace BelteRio.GNL.Data
{
    public class DuyuruDAL : DAL
    {
        public DuyuruDAL()
        {
        }


        /// <summary>
        /// Returns every table the list procedure produces in one DataSet. The connection is never
        /// opened here, because DbDataAdapter.Fill opens a closed connection itself and closes it
        /// again when done. The result is therefore detached and usable after the method returns.
        /// </summary>
        public DataSet duyuruListe(string DersKodu, string egitimYili)
        {
            DbConnection myConnection = CreateConnection();
            DbDataAdapter myCommand = GetDataAdapter();
            myCommand.SelectCommand = GetStoredProcCommand("OGRDERS_DuyuruListe");
            myCommand.SelectCommand.Connection = myConnection;
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterDerskodu = CreateParameter(myCommand.SelectCommand, "@derskodu", SqlDbType.Char, 10);
            parameterDerskodu.Value = DersKodu;
            myCommand.SelectCommand.Parameters.Add(parameterDerskodu);
            ;
            DbParameter parameterEgitimYili = CreateParameter(myCommand.SelectCommand, "@egitimYili", SqlDbType.Char);
            parameterEgitimYili.Value = egitimYili;
            myCommand.SelectCommand.Parameters.Add(parameterEgitimYili);
      
            DataSet ds = new DataSet();
            // Fill runs the procedure, and each result set becomes one table in ds, named Table,
            // Table1 and so on.
            myCommand.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Overwrites the row identified by DuyuruNo by running the update procedure. It takes the
        /// same fields as duyuruEkle plus DuyuruNo, so keep the two parameter lists in step when a
        /// column changes.
        /// </summary>
        public void duyuruGunle(int DuyuruNo, string DersKod, string Baslik, string Icerik, int ModuleID, string MoreLink, string EgitimYili, string expiredDate)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("OGRDERS_DuyuruUpdate");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;
          

            DbParameter parameter1 = CreateParameter(myCommand, "@DuyuruNo", SqlDbType.Int);
            parameter1.Value = DuyuruNo ;
            myCommand.Parameters.Add(parameter1);

            DbParameter parameter2 = CreateParameter(myCommand, "@DersKod", SqlDbType.Char,10);
            parameter2.Value = DersKod;
            myCommand.Parameters.Add(parameter2);


            DbParameter parameter3 = CreateParameter(myCommand, "@Baslik", SqlDbType.Char,100);
            parameter3.Value = Baslik;
            myCommand.Parameters.Add(parameter3);

            DbParameter parameter4= CreateParameter(myCommand, "@Icerik", SqlDbType.Char,1000);
            parameter4.Value = Icerik;
            myCommand.Parameters.Add(parameter4);

            DbParameter parameter5 = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int);
            parameter5.Value = ModuleID;
            myCommand.Parameters.Add(parameter5);


            DbParameter parameter6 = CreateParameter(myCommand, "@MoreLink", SqlDbType.Char,50);
            parameter6.Value = MoreLink;
            myCommand.Parameters.Add(parameter6);

            DbParameter parameter7 = CreateParameter(myCommand, "@EgitimYili", SqlDbType.Char,10);
            parameter7.Value = EgitimYili;
            myCommand.Parameters.Add(parameter7);

            // expiredDate arrives as a string but is typed SmallDateTime, so its text must be
            // convertible to a date when the command executes.
            DbParameter parameter8 = CreateParameter(myCommand, "@ExpiredDate", SqlDbType.SmallDateTime);
            parameter8.Value = expiredDate;
            myCommand.Parameters.Add(parameter8);
            // The connection is opened only after all parameters are attached, so it stays open
            // just for the single ExecuteNonQuery call.
            myConnection.Open();
            myCommand.ExecuteNonQuery();
            myConnection.Close();
           
        }

        /// <summary>
        /// Inserts a new row with the same fields as duyuruGunle minus DuyuruNo, which the caller
        /// does not supply. No generated number is read back.
        /// </summary>
        public void duyuruEkle(string DersKod, string Baslik, string Icerik, int ModuleID, string MoreLink, string EgitimYili, string expiredDate)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("OGRDERS_DuyuruEkle ");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;


            DbParameter parameter2 = CreateParameter(myCommand, "@DersKod", SqlDbType.Char, 10);
            parameter2.Value = DersKod;
            myCommand.Parameters.Add(parameter2);


            DbParameter parameter3 = CreateParameter(myCommand, "@Baslik", SqlDbType.Char, 100);
            parameter3.Value = Baslik;
            myCommand.Parameters.Add(parameter3);

            DbParameter parameter4 = CreateParameter(myCommand, "@Icerik", SqlDbType.Char, 1000);
            parameter4.Value = Icerik;
            myCommand.Parameters.Add(parameter4);

            DbParameter parameter5 = CreateParameter(myCommand, "@ModuleID", SqlDbType.Int);
            parameter5.Value = ModuleID;
            myCommand.Parameters.Add(parameter5);


            DbParameter parameter6 = CreateParameter(myCommand, "@MoreLink", SqlDbType.Char, 50);
            parameter6.Value = MoreLink;
            myCommand.Parameters.Add(parameter6);

            DbParameter parameter7 = CreateParameter(myCommand, "@EgitimYili", SqlDbType.Char, 10);
            parameter7.Value = EgitimYili;
            myCommand.Parameters.Add(parameter7);

            DbParameter parameter8 = CreateParameter(myCommand, "@ExpiredDate", SqlDbType.SmallDateTime);
            parameter8.Value = expiredDate;
            myCommand.Parameters.Add(parameter8);
            myConnection.Open();
            myCommand.ExecuteNonQuery();
            myConnection.Close();

        }



        /// <summary>
        /// Runs the delete procedure with a date string and DersKod, and the procedure decides
        /// which rows match those two values. Tarih is typed SmallDateTime, so it must be text the
        /// provider can convert to a date.
        /// </summary>
        public void duyuruSil(string Tarih, string DersKod)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("OGRDERS_DuyuruSil");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;


            DbParameter parameter1 = CreateParameter(myCommand, "@Tarih", SqlDbType.SmallDateTime );
            parameter1.Value = Tarih;
            myCommand.Parameters.Add(parameter1);

            DbParameter parameter2 = CreateParameter(myCommand, "@DersKod", SqlDbType.Char,10);
            parameter2.Value = DersKod;
            myCommand.Parameters.Add(parameter2);



            myConnection.Open();
            myCommand.ExecuteNonQuery();
            myConnection.Close();

        }

        /// <summary>
        /// Returns an open reader over the record matching dersKod, egitimYili and ID. The reader
        /// is created with CommandBehavior.CloseConnection, so closing or disposing it also closes
        /// the connection. The caller owns the reader and must close it, or the connection stays
        /// open.
        /// </summary>
        public DbDataReader duyuruBilgiListe(string dersKod, string egitimYili,int ID)
        {
            DbConnection myConnection = CreateConnection();
            DbCommand myCommand = GetStoredProcCommand("OGRDERS_DuyuruBilgiListe");
            myCommand.Connection = myConnection;
            myCommand.CommandType = CommandType.StoredProcedure;

            DbParameter parameterDerskodu = CreateParameter(myCommand, "@derskodu", SqlDbType.Char, 10);
            parameterDerskodu.Value = dersKod ;
            myCommand.Parameters.Add(parameterDerskodu);
            ;
            DbParameter parameterEgitimYili = CreateParameter(myCommand, "@egitimYili", SqlDbType.Char,10);
            parameterEgitimYili.Value = egitimYili;
            myCommand.Parameters.Add(parameterEgitimYili);

            DbParameter parameterDuyuruID = CreateParameter(myCommand, "@duyuruID", SqlDbType.Int);
            parameterDuyuruID.Value = ID;
            myCommand.Parameters.Add(parameterDuyuruID);

            // The connection must be open before ExecuteReader, and it is left open on return
            // because the reader still streams from it.
            myConnection.Open();

            DbDataReader reader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return reader;
        
        }

    }
}
