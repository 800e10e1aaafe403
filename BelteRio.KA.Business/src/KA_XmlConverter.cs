/*
 * Turns data-layer rows into node objects, turns entity lists into XML strings, and defines the
 * ModelDetaylariBLL entity. Every MakeXml method follows one pattern: an XmlWriter over a
 * StringBuilder writes a root element and one child per list item, with attribute names taken from
 * the data layer's FIELD_ members. It then closes the writer and returns the text. Because the
 * writers use default settings, each returned string starts with an XML declaration naming utf-16.
 * ModelDetaylariBLL maps a DataRow to properties and a parameter dictionary, and its static
 * methods hand each request to a new ModelDetaylariDAL.
 */
using System;
using System.Data;
using System.Text;
using System.Xml;
using System.Collections;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using System.Collections.Generic;
using BelteRio.KA.Business.Entities;
using System.Globalization;

namespace BelteRio.KA.Business
{
	public class KA_XMLConverter
	{
		#region Constants
		/// <summary>
		/// Root and child element names shared by every list-to-XML method below except
		/// MakeXmlForModelDetay, which writes Model and Detay instead.
		/// </summary>
		private const string NODES = "Nodes";
		private const string DUGUM = "Dugum";
		private const string SIRA = "Sira";
		#endregion

		/// <summary>
		/// Reads only the first table, one XMLDugum per row in row order; an empty table gives an
		/// empty list and a DataSet with no tables throws. Numbers and booleans are parsed from
		/// their string forms, so a DBNull in DugumSira, IsKazanim or DugumSure becomes "" and
		/// makes the Convert call throw.
		/// </summary>
		public static XMLDugumList ConvertDugumAgaciDatasetToXmlDugumListForOgretimProgrami(DataSet dsDugumAgaci)
		{							
			XMLDugumList xmlDugumAgaci = new XMLDugumList();								
			XMLDugum dugum = new XMLDugum();
			DataRow dRow;
			
			for(int i = 0; i < dsDugumAgaci.Tables[0].Rows.Count; i++)
			{
				dRow = dsDugumAgaci.Tables[0].Rows[i];
				// A new object per row is needed because the list stores references; reusing one
				// instance would leave every entry showing the last row.
				dugum = new XMLDugum();

				dugum.DugumID             = dRow[DugumBLL.DAL.FIELD_DUGUMID].ToString();
				dugum.OgretimProgramiID   = dRow[OgretimProgramiBLL.DAL.FIELD_OGRETIMPROGRAMIID].ToString();
				dugum.ParentDugumID       = dRow[DugumBLL.DAL.FIELD_PARENTDUGUMID].ToString();		
				dugum.KazanimID           = dRow[DugumBLL.DAL.FIELD_KAZANIMID].ToString();
				dugum.DugumAciklama       = dRow[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
				dugum.DugumSira           = Convert.ToInt32(dRow[DugumBLL.DAL.FIELD_DUGUMSIRA].ToString());
				// Convert.ToBoolean accepts "True" or "False" in any letter case, which is what a
				// bool column's ToString produces.
				dugum.IsKazanim           = Convert.ToBoolean(dRow[DugumBLL.DAL.FIELD_ISKAZANIM].ToString());
				// The duration is parsed as a decimal. A value such as "1.5" keeps its fraction,
				// and a whole number such as "3" becomes 3m.
				dugum.DugumSure			  = Convert.ToDecimal(dRow[DugumBLL.DAL.FIELD_DUGUMSURE].ToString());				
				xmlDugumAgaci.Add(dugum);
			}

			return xmlDugumAgaci;
		}

		/// <summary>
		/// Writes a Model element with one Detay child per list item, numbered from 1 in list
		/// order. For a list holding "a" and "b", the first Detay gets FIELD_SIRA "1" and
		/// FIELD_DUZEY_ID "a", the second "2" and "b"; an empty list gives an empty Model element,
		/// and a null item throws on ToString.
		/// </summary>
		public static string MakeXmlForModelDetay(ArrayList modelDetaylari) 
		{

			StringBuilder sb = new StringBuilder();
			XmlWriter w = XmlWriter.Create(sb);
			
			if (w != null) 
			{			
				w.WriteStartElement("Model");
				// i runs from 1 to Count, so i is the written order number and i-1 the list index.
				for (int i = 1; i < modelDetaylari.Count + 1; i++) 
				{
					w.WriteStartElement("Detay"); 
					w.WriteAttributeString(ModelDetaylariBLL.DAL.FIELD_SIRA, i.ToString());
					w.WriteAttributeString(ModelDetaylariBLL.DAL.FIELD_DUZEY_ID, modelDetaylari[i-1].ToString());
					w.WriteEndElement();
				}
				w.WriteEndElement();				
				// Close flushes buffered output into sb; reading sb before this could return
				// partial XML.
				w.Close();
			}

			return sb.ToString();
		}
	
		#region İlişki Özellikleri
		/// <summary>
		/// Writes four attributes per item, in list order, under the data layer's column names.
		/// </summary>
		public static string MakeXmlForOgretimProgramiIliskiOzellikleri(List<OgretimProgramiIliskiOzellikleriBLL> list) 
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter w = XmlWriter.Create(sb);

			w.WriteStartElement(NODES);
			for (int i = 0; i < list.Count; i++) 
			{
				w.WriteStartElement(DUGUM); 
					w.WriteAttributeString(OgretimProgramiIliskiOzellikleriBLL.DAL.FIELD_ILISKIOZELLIKID, list[i].IliskiOzellikId);
					w.WriteAttributeString(OgretimProgramiIliskiOzellikleriBLL.DAL.FIELD_DERSHAVUZUID, list[i].DersHavuzuId);
					w.WriteAttributeString(OgretimProgramiIliskiOzellikleriBLL.DAL.FIELD_ILISKIID, list[i].IliskiId);
					w.WriteAttributeString(OgretimProgramiIliskiOzellikleriBLL.DAL.FIELD_OZELLIKID, list[i].OzellikId);
				w.WriteEndElement();
			}
			w.WriteEndElement();				
			w.Close();

			return sb.ToString();
		}

		public static string MakeXmlForOgretimProgramiIliskiIcerikOzellikleri(List<OgretimProgramiIliskiIcerikOzellikleriBLL> list)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter w = XmlWriter.Create(sb);

			w.WriteStartElement(NODES);
			for (int i = 0; i < list.Count; i++) 
			{
				w.WriteStartElement(DUGUM); 
				w.WriteAttributeString(OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIICERIKOZELLIKID, list[i].IliskiIcerikOzellikId);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIOZELLIKID, list[i].IliskiOzellikId);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikOzellikleriBLL.DAL.FIELD_ILISKIICERIKID, list[i].IliskiIcerikId);
				w.WriteEndElement();
			}
			w.WriteEndElement();				
			w.Close();

			return sb.ToString();
		}

		#endregion

		#region İlişki İçerik Düğümleri

		public static string MakeXmlForOgretimProgramiIliskiIcerikDugumleri(List<OgretimProgramiIliskiIcerikDugumleriBLL> list)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter w = XmlWriter.Create(sb);

			w.WriteStartElement(NODES);
			for (int i = 0; i < list.Count; i++)
			{
				w.WriteStartElement(DUGUM);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikDugumleriBLL.DAL.FIELD_ILISKIICERIKDUGUMID, list[i].IliskiIcerikDugumId);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikDugumleriBLL.DAL.FIELD_DUGUMID, list[i].DugumId);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikDugumleriBLL.DAL.FIELD_ILISKIICERIKID, list[i].IliskiIcerikId);
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.Close();

			return sb.ToString();
		}
		
		#endregion

		#region İlişki İçerik Zamanları

		public static string MakeXmlForOgretimProgramiIliskiIcerikZamanlari(List<OgretimProgramiIliskiIcerikZamanlariBLL> list)
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter w = XmlWriter.Create(sb);

			w.WriteStartElement(NODES);
			// en-US number rules make a fractional value such as 1.5 come out as "1.5" even when
			// the current culture, for example tr-TR, would give "1,5".
			CultureInfo provider = new CultureInfo("en-US");
			NumberFormatInfo frmt = provider.NumberFormat; 
			for (int i = 0; i < list.Count; i++)
			{
				w.WriteStartElement(DUGUM);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikZamanlariBLL.DAL.FIELD_ILISKIICERIKZAMANLARIID, list[i].IliskiIcerikZamanlariId);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikZamanlariBLL.DAL.FIELD_ILISKIICERIKID, list[i].IliskiIcerikId);
				w.WriteAttributeString(OgretimProgramiIliskiIcerikZamanlariBLL.DAL.FIELD_AY, Convert.ToString(list[i].Ay, frmt));
				w.WriteAttributeString(OgretimProgramiIliskiIcerikZamanlariBLL.DAL.FIELD_HAFTA, Convert.ToString(list[i].Hafta, frmt));
				w.WriteAttributeString(OgretimProgramiIliskiIcerikZamanlariBLL.DAL.FIELD_SAAT, Convert.ToString(list[i].Saat, frmt));
				w.WriteEndElement();
			}
			w.WriteEndElement();
			w.Close();

			return sb.ToString();
		}

		#endregion

		#region İlişki İçerikleri

		/// <summary>
		/// Each Dugum element carries only the IliskiIcerikId attribute.
		/// </summary>
		public static string MakeXmlForOgretimProgramiIliskiIcerikleri(List<OgretimProgramiIliskiIcerikleriBLL> list) 
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter w = XmlWriter.Create(sb);

			w.WriteStartElement(NODES);
			for (int i = 0; i < list.Count; i++) 
			{
				w.WriteStartElement(DUGUM); 
					w.WriteAttributeString(OgretimProgramiIliskiIcerikleriBLL.DAL.FIELD_ILISKIICERIKID, list[i].IliskiIcerikId);							
				w.WriteEndElement();
			}
			w.WriteEndElement();				
			w.Close();

			return sb.ToString();
		}

		#endregion

		#region Yeni Öğretim Programları
		/// <summary>
		/// Each node is written with a single attribute holding its FenrarioDugumID, under the data
		/// layer's FIELD_BILSADUGUMID column name.
		/// </summary>
		public static string MakeXmlForNewOgretimProgramlari(List<DugumBLL> list) 
		{
			StringBuilder sb = new StringBuilder();
			XmlWriter w = XmlWriter.Create(sb);

			w.WriteStartElement(NODES);
			for (int i = 0; i < list.Count; i++) 
			{
				w.WriteStartElement(DUGUM); 
				w.WriteAttributeString(DugumBLL.DAL.FIELD_BILSADUGUMID, list[i].FenrarioDugumID);
				w.WriteEndElement();
			}
			w.WriteEndElement();				
			w.Close();

			return sb.ToString();
		}
		#endregion
	}	

	/// <summary>
	/// Entity holding ModelDetayID, ModelID, Sira and DuzeyID, mapped to and from a DataRow and a
	/// parameter dictionary by the Entity overrides.
	/// </summary>
	public class ModelDetaylariBLL : Entity
	{
		#region Private Members
		
		private string modelDetayID = string.Empty;		
		private string modelID = string.Empty;
		private string duzeyID = string.Empty;
		/// <summary>
		/// Defaults to 1, the same first number MakeXmlForModelDetay writes.
		/// </summary>
		private int sira = 1;
		#endregion

		#region Properties

		public string ModelDetayID 
		{
			get { return modelDetayID; } 
			set { modelDetayID = value; }
		}

		public string ModelID 
		{
			get { return modelID; } 
			set { modelID = value; }
		}

		public string DuzeyID 
		{
			get { return duzeyID; } 
			set { duzeyID = value; }
		}

		public int Sira 
		{
			get { return sira; } 
			set { sira = value; }
		}
		#endregion		
						
		#region Abstract Methods
		public override Entity GetInstance() 
		{
			return new ModelDetaylariBLL();
		}

		/// <summary>
		/// A null row returns at once and leaves every property as it was. The string columns take
		/// "" from a DBNull, but Convert.ToInt32 on a DBNull Sira throws InvalidCastException.
		/// </summary>
		public override void ConvertToEntity(DataRow dataRow) 
		{
			if (dataRow == null)
				return;
			ModelDetayID = dataRow[DAL.FIELD_MODELDETAY_ID].ToString();
			ModelID = dataRow[DAL.FIELD_MODEL_ID].ToString();
			Sira = Convert.ToInt32(dataRow[DAL.FIELD_SIRA]);
			DuzeyID = dataRow[DAL.FIELD_DUZEY_ID].ToString();				
		}

		/// <summary>
		/// Keys are the DAL's FIELD_ names, and Dictionary.Add throws if two of them share a value.
		/// </summary>
		public override IDictionary ConvertToParameterArray() 
		{			
			IDictionary parsHT = new Dictionary<string, object>();
			parsHT.Add(DAL.FIELD_MODELDETAY_ID, ModelDetayID);
			parsHT.Add(DAL.FIELD_MODEL_ID, ModelID);
			parsHT.Add(DAL.FIELD_SIRA, Sira);		
			parsHT.Add(DAL.FIELD_DUZEY_ID, DuzeyID);
			return parsHT;
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// With no argument, this runs the same DAL call as FindAllModels.
		/// </summary>
		public static DataSet Find()
		{
			return new BelteRio.KA.Data.ModelDetaylariDAL().FindAllModels();
		}

		public static DataSet Find(string modelID)
		{
			return new BelteRio.KA.Data.ModelDetaylariDAL().Find(modelID);
		}
				
		public static DataSet FindAllModels() 
		{
			return new BelteRio.KA.Data.ModelDetaylariDAL().FindAllModels();
		}

		public static string Save(string modelID, int duzeySayisi, string xmlDoc)
		{
			return new BelteRio.KA.Data.ModelDetaylariDAL().Save(modelID, duzeySayisi, xmlDoc);
		}
		#endregion

		#region DAL
		/// <summary>
		/// One shared, reassignable DAL instance, read by the mapping methods for its column names;
		/// the static queries create a fresh DAL per call instead.
		/// </summary>
		public static KA.Data.ModelDetaylariDAL DAL = new BelteRio.KA.Data.ModelDetaylariDAL();
		#endregion		
	}
}
