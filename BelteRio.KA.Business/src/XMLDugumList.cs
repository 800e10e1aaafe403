/*
 * An ordered, serializable list of XMLDugum values over a Collection, with index access,
 * insertion, removal and lookup by DugumID. Items are structs, so the indexer returns copies, and
 * an edit takes effect only when written back through the setter or re-added.
 */
using System;
using System.Collections.ObjectModel;

namespace BelteRio.KA.Business
{
    [Serializable()]
    public class XMLDugumList
    {
        private Collection<XMLDugum> Items;

        public XMLDugumList()
        {
            Items = new Collection<XMLDugum>();
        }

        public XMLDugum this[int index]
        {
            get
            {
                return Items[index];
            }

            set
            {
                Items[index] = value;
            }
        }

        public int Count
        {
            get
            {
                return Items.Count;
            }
        }

        public void Insert(int index, XMLDugum xmlDugum)
        {
            Items.Insert(index, xmlDugum);
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        /// <summary>
        /// The duration arrives as an int and is widened to decimal, for example 3 becomes 3m, so
        /// fractional durations must go through Add(XMLDugum).
        /// </summary>
        public void Add(string DugumID, string parentDugumID, string ogretimProgramiID,
            string kazanimID, string dugumAciklama, int dugumSira, bool isKazanim, int dugumSure,
            DateTime? egitimBaslangicTarihi, string duzeyID, string oncekiDugumID, bool isFenrario,
            bool isAktif)
        {
            XMLDugum node = new XMLDugum(
                DugumID,
                parentDugumID,
                ogretimProgramiID,
                kazanimID,
                dugumAciklama,
                dugumSira,
                isKazanim,
                (decimal)dugumSure,
                egitimBaslangicTarihi,
                duzeyID,
                oncekiDugumID,
                isFenrario,
                isAktif);

            Items.Add(node);
        }

        public void Add(XMLDugum xmlDugum)
        {
            Items.Add(xmlDugum);
        }

        /// <summary>
        /// Both sides are upper-cased, so "ab" matches "AB". The index of the first match is
        /// returned, or -1 when nothing matches; a null DugumID on either side throws.
        /// </summary>
        public int FindDugumIndex(string dugumID)
        {
            XMLDugum node;
            int index = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                node = this[i];
                if (node.DugumID.ToUpper().Equals(dugumID.ToUpper()))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Unlike FindDugumIndex, the match here is case-sensitive. The renamed node moves to the
        /// end, so with [A, B, C], renaming A to X gives [B, C, X]. Only the first match changes.
        /// </summary>
        public void ChangeDugumID(string eskiDugumID, string yeniDugumID)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                XMLDugum node = this[i];
                if (node.DugumID.Equals(eskiDugumID))
                {
                    RemoveAt(i);
                    node.DugumID = yeniDugumID;
                    Add(node);
                    break;
                }
            }
        }
    }
}
