using System;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business
{
	/// <summary>
	/// The parts of one licence as FenrarioLisans.checkKurumLicense reads them from the decrypted
	/// licence detail. Written from that caller: only the fields it sets.
	/// </summary>
	[Serializable]
	public struct LisansValuesStruct
	{
		public int _programKodu;
		public int _fenrarioOkulKodu;
		public string _hddSerial;
		public string _kurumID;
		public int _kurumSayisi;
		public LisansTipleri _lisanstipi;
	}
}
