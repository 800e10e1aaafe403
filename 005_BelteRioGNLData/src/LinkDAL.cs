using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
namespace BelteRio.GNL.Data
{
    /// <summary>
    /// Portal link data access; each method opens its own connection from the connectionString app
    /// setting.
    /// </summary>
    public class LinkDAL
    {
        public LinkDAL()
        {
        }

        /// <summary>
        /// Returns an open reader for all links of a module; closing it closes the connection.
        /// </summary>
        public SqlDataReader GetLinks(int moduleId)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("Portal_GetLinks", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterModuleID = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);

            myConnection.Open();

            SqlDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
        }

        /// <summary>
        /// Returns an open reader for one link; closing it closes the connection.
        /// </summary>
        public SqlDataReader GetSingleLink(int itemId)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("Portal_GetSingleLink", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

           
            SqlParameter parameterItemId = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemId.Value = itemId;
            myCommand.Parameters.Add(parameterItemId);
               

          
            myConnection.Open();


            SqlDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);

            return result;
           
        }

        public void DeleteLink(int itemID)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("Portal_DeleteLink", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterItemID = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemID.Value = itemID;
            myCommand.Parameters.Add(parameterItemID);

            // The finally block closes the connection even when the procedure fails, so no
            // connection is left open on error.
            try
            {
                myConnection.Open();
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Adds a link and returns the ItemID the procedure assigns. The itemId argument is not
        /// sent; the output parameter takes its place.
        /// </summary>
        public int AddLink(int moduleId, int itemId, string userName, string title, string url, string mobileUrl, int viewOrder, string description, string target)
        {
            // An empty user name is stored as "unknown". A null userName throws here before any
            // database work.
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            
	        SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("Portal_AddLink", myConnection);
            
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterItemID = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            // Output only, so no value is set; the procedure must assign it.
            parameterItemID.Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(parameterItemID);

            SqlParameter parameterModuleID = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleID.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleID);

            SqlParameter parameterUserName = new SqlParameter("@UserName", SqlDbType.NVarChar, 100);
            parameterUserName.Value = userName;
            myCommand.Parameters.Add(parameterUserName);

            SqlParameter parameterTitle = new SqlParameter("@Title", SqlDbType.NVarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

            SqlParameter parameterDescription = new SqlParameter("@Description", SqlDbType.NVarChar, 100);
            parameterDescription.Value = description;
            myCommand.Parameters.Add(parameterDescription);

            SqlParameter parameterUrl = new SqlParameter("@Url", SqlDbType.NVarChar, 100);
            parameterUrl.Value = url;
            myCommand.Parameters.Add(parameterUrl);

            SqlParameter parameterMobileUrl = new SqlParameter("@MobileUrl", SqlDbType.NVarChar, 100);
            parameterMobileUrl.Value = mobileUrl;
            myCommand.Parameters.Add(parameterMobileUrl);

            SqlParameter parameterViewOrder = new SqlParameter("@ViewOrder", SqlDbType.Int, 4);
            parameterViewOrder.Value = viewOrder;
            myCommand.Parameters.Add(parameterViewOrder);

            SqlParameter parameterTarget = new SqlParameter("@Target", SqlDbType.Char,10);
            parameterTarget.Value = target;
            myCommand.Parameters.Add(parameterTarget);
               
            try
            {
                myConnection.Open();
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }

            // The cast throws if the procedure left ItemID as DBNull.
            return (int) parameterItemID.Value;
        }

        /// <summary>
        /// Updates a link by itemId. The moduleId argument is not sent to the procedure.
        /// </summary>
        public void UpdateLink(int moduleId, int itemId, string userName, string title, string url, string mobileUrl, int viewOrder, string description, string target)
        {
            if (userName.Length < 1)
            {
                userName = "unknown";
            }
            
	        SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("Portal_UpdateLink", myConnection);
            
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterItemID = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemID.Value = itemId;
            myCommand.Parameters.Add(parameterItemID);

            SqlParameter parameterUserName = new SqlParameter("@UserName", SqlDbType.NVarChar, 100);
            parameterUserName.Value = userName;
            myCommand.Parameters.Add(parameterUserName);

            SqlParameter parameterTitle = new SqlParameter("@Title", SqlDbType.NVarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

            SqlParameter parameterDescription = new SqlParameter("@Description", SqlDbType.NVarChar, 100);
            parameterDescription.Value = description;
            myCommand.Parameters.Add(parameterDescription);

            SqlParameter parameterUrl = new SqlParameter("@Url", SqlDbType.NVarChar, 100);
            parameterUrl.Value = url;
            myCommand.Parameters.Add(parameterUrl);

            SqlParameter parameterMobileUrl = new SqlParameter("@MobileUrl", SqlDbType.NVarChar, 100);
            parameterMobileUrl.Value = mobileUrl;
            myCommand.Parameters.Add(parameterMobileUrl);

            SqlParameter parameterViewOrder = new SqlParameter("@ViewOrder", SqlDbType.Int, 4);
            parameterViewOrder.Value = viewOrder;
            myCommand.Parameters.Add(parameterViewOrder);

            SqlParameter parameterTarget = new SqlParameter("@Target", SqlDbType.Char,10);
            parameterTarget.Value = target;
            myCommand.Parameters.Add(parameterTarget);


            try
            {
                myConnection.Open();
                myCommand.ExecuteNonQuery();
            }
            finally
            {
                if (myConnection.State == ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
        }
    }
}
