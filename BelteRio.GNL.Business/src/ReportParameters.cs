/*
 * Pairs a report path with an array of Microsoft.Reporting.WebForms ReportParameter values in one
 * object marked Serializable.
 */
using System;
using Microsoft.Reporting.WebForms;

namespace BelteRio.GNL.Business
{
	[Serializable]
	public class ReportParameters
	{
		private string reportPath;
		private ReportParameter[] rptParameters ;

		public string ReportPath
		{
			get { return reportPath; }
			set { reportPath = value; }
		}

		public ReportParameter[] RptParameters
		{
			get { return rptParameters; }
			set { rptParameters = value; }
		}
	}
}
