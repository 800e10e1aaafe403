using System.Data;
using System.Data.SqlClient;
using System.Configuration;
namespace BelteRio.GNL.Data
{
    /// <summary>
    /// HTML content block data access for portal modules, each method on its own connection.
    /// </summary>
    public class HtmlModule1DAL
    {
        /// <summary>
        /// Fill manages the connection itself; an unknown module yields empty tables.
        /// </summary>
        public DataSet GetHtmlText(int moduleId)
        {

            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlDataAdapter myCommand = new SqlDataAdapter("GetHtmlText", myConnection);
            myCommand.SelectCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameterModuleId = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleId.Value = moduleId;
            myCommand.SelectCommand.Parameters.Add(parameterModuleId);
            DataSet ds = new DataSet();
            myCommand.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Returns an open reader; closing it closes the connection.
        /// </summary>
        public SqlDataReader GetSingleHtmlText(int itemId)
        {
          
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("GetSingleHtmlText", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            SqlParameter parameterItemId = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemId.Value = itemId;
            myCommand.Parameters.Add(parameterItemId);
            
			myConnection.Open();

            SqlDataReader result = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
            return result;
            
        }

        public void UpdateHtmlText(int itemId, int moduleId, string desktopHtml, string mobileSummary, string mobileDetails, string title)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("UpdateHtmlText", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterItemId = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemId.Value = itemId;
            myCommand.Parameters.Add(parameterItemId);

            SqlParameter parameterModuleId = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleId.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleId);

            // NText carries the HTML without a size limit on the parameter.
            SqlParameter parameterDesktopHtml = new SqlParameter("@DesktopHtml", SqlDbType.NText);
            parameterDesktopHtml.Value = desktopHtml;
            myCommand.Parameters.Add(parameterDesktopHtml);

            SqlParameter parameterMobileSummary = new SqlParameter("@MobileSummary", SqlDbType.NText);
            parameterMobileSummary.Value = mobileSummary;
            myCommand.Parameters.Add(parameterMobileSummary);

            SqlParameter parameterMobileDetails = new SqlParameter("@MobileDetails", SqlDbType.NText);
            parameterMobileDetails.Value = mobileDetails;
            myCommand.Parameters.Add(parameterMobileDetails);

            // VarChar, unlike the NText fields, is not Unicode, so characters outside the server
            // code page may be lost in the title.
            SqlParameter parameterTitle = new SqlParameter("@Title", SqlDbType.VarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);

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
        /// Adds an HTML block and returns the ItemID written back by the procedure.
        /// </summary>
        public int AddHtmlText(int moduleId, string desktopHtml, string mobileSummary, string mobileDetails, string title)
        {
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("AddHtmlText", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterItemId = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemId.Direction = ParameterDirection.Output;
            myCommand.Parameters.Add(parameterItemId);

            SqlParameter parameterModuleId = new SqlParameter("@ModuleID", SqlDbType.Int, 4);
            parameterModuleId.Value = moduleId;
            myCommand.Parameters.Add(parameterModuleId);

            SqlParameter parameterDesktopHtml = new SqlParameter("@DesktopHtml", SqlDbType.NText);
            parameterDesktopHtml.Value = desktopHtml;
            myCommand.Parameters.Add(parameterDesktopHtml);

            SqlParameter parameterMobileSummary = new SqlParameter("@MobileSummary", SqlDbType.NText);
            parameterMobileSummary.Value = mobileSummary;
            myCommand.Parameters.Add(parameterMobileSummary);

            SqlParameter parameterMobileDetails = new SqlParameter("@MobileDetails", SqlDbType.NText);
            parameterMobileDetails.Value = mobileDetails;
            myCommand.Parameters.Add(parameterMobileDetails);

            SqlParameter parameterTitle = new SqlParameter("@Title", SqlDbType.VarChar, 100);
            parameterTitle.Value = title;
            myCommand.Parameters.Add(parameterTitle);
               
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

            // Read after the finally block; throws if the procedure left ItemID as DBNull.
            return (int) parameterItemId.Value;
        }

        /// <summary>
        /// Deletes one HTML block by item id; the connection is closed even when the procedure
        /// fails.
        /// </summary>
        public void DeleteHtmlText(int itemId)
        {
           
            SqlConnection myConnection = new SqlConnection(ConfigurationManager.AppSettings["connectionString"]);
            SqlCommand myCommand = new SqlCommand("DeleteHtmlText", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;

            SqlParameter parameterItemId = new SqlParameter("@ItemID", SqlDbType.Int, 4);
            parameterItemId.Value = itemId;
            myCommand.Parameters.Add(parameterItemId);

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
