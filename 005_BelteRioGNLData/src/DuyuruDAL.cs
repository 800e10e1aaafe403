using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
namespace BelteRio.GNL.Data
{
    public class DuyuruDAL
    {
        public DuyuruDAL()
        {
        }


        /// <summary>
        /// Fills a DataSet through a data adapter, which opens and closes the connection itself, so
        /// no explicit Open or Close is needed here.
        /// </summary>
        public DataSet duyuruListe(string DersKodu, string egitimYili)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter myCommand = new SqlDataAdapter("OGRDERS_DuyuruListe", myConnection);
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterDerskodu = new SqlParameter("@derskodu", SqlDbType.Char, 10);
            parameterDerskodu.Value = DersKodu;
            myCommand.SelectCommand.Parameters.Add(parameterDerskodu);
            ;
            // Declared as Char with no size, so the length comes from the value the caller passes.
            SqlParameter parameterEgitimYili = new SqlParameter("@egitimYili", SqlDbType.Char);
            parameterEgitimYili.Value = egitimYili;
            myCommand.SelectCommand.Parameters.Add(parameterEgitimYili);
      
            DataSet ds = new DataSet();
            // Fill returns an empty DataSet table when the procedure returns no rows; any
            // SqlException from the procedure propagates to the caller.
            myCommand.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Updates one announcement by its number. The connection is closed only when
        /// ExecuteNonQuery succeeds; an exception leaves it open until collection.
        /// </summary>
        public void duyuruGunle(int DuyuruNo, string DersKod, string Baslik, string Icerik, int ModuleID, string MoreLink, string EgitimYili, string expiredDate)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("OGRDERS_DuyuruUpdate", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
          

            SqlParameter parameter1 = new SqlParameter("@DuyuruNo", SqlDbType.Int);
            parameter1.Value = DuyuruNo ;
            myCommand.Parameters.Add(parameter1);

            SqlParameter parameter2 = new SqlParameter("@DersKod", SqlDbType.Char,10);
            parameter2.Value = DersKod;
            myCommand.Parameters.Add(parameter2);


            // Char parameters are fixed width, so values shorter than the size are padded with
            // spaces by the server and longer ones are cut to the size.
            SqlParameter parameter3 = new SqlParameter("@Baslik", SqlDbType.Char,100);
            parameter3.Value = Baslik;
            myCommand.Parameters.Add(parameter3);

            SqlParameter parameter4= new SqlParameter("@Icerik", SqlDbType.Char,1000);
            parameter4.Value = Icerik;
            myCommand.Parameters.Add(parameter4);

            SqlParameter parameter5 = new SqlParameter("@ModuleID", SqlDbType.Int);
            parameter5.Value = ModuleID;
            myCommand.Parameters.Add(parameter5);


            SqlParameter parameter6 = new SqlParameter("@MoreLink", SqlDbType.Char,50);
            parameter6.Value = MoreLink;
            myCommand.Parameters.Add(parameter6);

            SqlParameter parameter7 = new SqlParameter("@EgitimYili", SqlDbType.Char,10);
            parameter7.Value = EgitimYili;
            myCommand.Parameters.Add(parameter7);

            // The date arrives as a string and is converted to SmallDateTime when the command
            // runs; text that does not parse fails at ExecuteNonQuery, not here.
            SqlParameter parameter8 = new SqlParameter("@ExpiredDate", SqlDbType.SmallDateTime);
            parameter8.Value = expiredDate;
            myCommand.Parameters.Add(parameter8);
            myConnection.Open();
            myCommand.ExecuteNonQuery();
            myConnection.Close();
           
        }

        /// <summary>
        /// Adds an announcement with the same fields as duyuruGunle except the number, which the
        /// procedure assigns.
        /// </summary>
        public void duyuruEkle(string DersKod, string Baslik, string Icerik, int ModuleID, string MoreLink, string EgitimYili, string expiredDate)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            // The procedure name carries a trailing space in the string; it is passed to the
            // server as written.
            SqlCommand myCommand = new SqlCommand("OGRDERS_DuyuruEkle ", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;


            SqlParameter parameter2 = new SqlParameter("@DersKod", SqlDbType.Char, 10);
            parameter2.Value = DersKod;
            myCommand.Parameters.Add(parameter2);


            SqlParameter parameter3 = new SqlParameter("@Baslik", SqlDbType.Char, 100);
            parameter3.Value = Baslik;
            myCommand.Parameters.Add(parameter3);

            SqlParameter parameter4 = new SqlParameter("@Icerik", SqlDbType.Char, 1000);
            parameter4.Value = Icerik;
            myCommand.Parameters.Add(parameter4);

            SqlParameter parameter5 = new SqlParameter("@ModuleID", SqlDbType.Int);
            parameter5.Value = ModuleID;
            myCommand.Parameters.Add(parameter5);


            SqlParameter parameter6 = new SqlParameter("@MoreLink", SqlDbType.Char, 50);
            parameter6.Value = MoreLink;
            myCommand.Parameters.Add(parameter6);

            SqlParameter parameter7 = new SqlParameter("@EgitimYili", SqlDbType.Char, 10);
            parameter7.Value = EgitimYili;
            myCommand.Parameters.Add(parameter7);

            SqlParameter parameter8 = new SqlParameter("@ExpiredDate", SqlDbType.SmallDateTime);
            parameter8.Value = expiredDate;
            myCommand.Parameters.Add(parameter8);
            myConnection.Open();
            myCommand.ExecuteNonQuery();
            myConnection.Close();

        }



        /// <summary>
        /// Deletes announcements matched by date and course code, so every row with that pair is
        /// removed, not a single one.
        /// </summary>
        public void duyuruSil(string Tarih, string DersKod)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("OGRDERS_DuyuruSil", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;


            SqlParameter parameter1 = new SqlParameter("@Tarih", SqlDbType.SmallDateTime );
            parameter1.Value = Tarih;
            myCommand.Parameters.Add(parameter1);

            SqlParameter parameter2 = new SqlParameter("@DersKod", SqlDbType.Char,10);
            parameter2.Value = DersKod;
            myCommand.Parameters.Add(parameter2);



            myConnection.Open();
            myCommand.ExecuteNonQuery();
            myConnection.Close();

        }

        /// <summary>
        /// Returns an open reader; the caller must close it, and closing it also closes the
        /// connection because of CommandBehavior.CloseConnection.
        /// </summary>
        public SqlDataReader duyuruBilgiListe(string dersKod, string egitimYili,int ID)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("OGRDERS_DuyuruBilgiListe", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterDerskodu = new SqlParameter("@derskodu", SqlDbType.Char, 10);
            parameterDerskodu.Value = dersKod ;
            myCommand.Parameters.Add(parameterDerskodu);
            ;
            SqlParameter parameterEgitimYili = new SqlParameter("@egitimYili", SqlDbType.Char,10);
            parameterEgitimYili.Value = egitimYili;
            myCommand.Parameters.Add(parameterEgitimYili);

            SqlParameter parameterDuyuruID = new SqlParameter("@duyuruID", SqlDbType.Int);
            parameterDuyuruID.Value = ID;
            myCommand.Parameters.Add(parameterDuyuruID);

            myConnection.Open();

            SqlDataReader reader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return reader;
        
        }

    }
}
