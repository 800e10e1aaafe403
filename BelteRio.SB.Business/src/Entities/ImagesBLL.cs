/*
 * Holds one stored image entry and moves it between a DataRow, the properties and a parameter
 * dictionary. All instances share the static ImagesDAL: Get loads a row by id into this object,
 * Save sends the current properties and returns the DAL's string result, and FindByPath returns a
 * DataSet without touching the object.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using BelteRio.SB.Data;

using BelteRio.GNL.Business;

namespace BelteRio.SB.Business.Entities
{
    /// <summary>
    /// An image file kept in the database (formula and figure images of the question editor), with
    /// its place in the image gallery.
    /// </summary>
    public class ImagesBLL : Entity
    {
        /// <summary>
        /// Static and public, so one ImagesDAL serves every instance, and replacing it changes them
        /// all.
        /// </summary>
        public static ImagesDAL DAL = new ImagesDAL();

        #region Properties

        private string id = string.Empty;
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string path = string.Empty;
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        private bool isdir;
        public bool Isdir
        {
            get { return isdir; }
            set { isdir = value; }
        }

        private string parentPath = string.Empty;
        public string ParentPath
        {
            get { return parentPath; }
            set { parentPath = value; }
        }

        private DateTime createDt;
        public DateTime CreateDt
        {
            get { return createDt; }
            set { createDt = value; }
        }

        private string fileName = string.Empty;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private int fileSize;
        public int FileSize
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        /// <summary>
        /// The only reference field without an initializer, so FileData starts as null.
        /// </summary>
        private byte[] fileData;
        public byte[] FileData
        {
            get { return fileData; }
            set { fileData = value; }
        }

        #endregion

        #region Class Methods

        public override Entity GetInstance()
        {
            return new ImagesBLL();
        }

        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            Id = dataRow[DAL.FIELD_ID].ToString();
            Path = dataRow[DAL.FIELD_PATH].ToString();
            // Convert.ToBoolean and Convert.ToInt32 throw on DBNull, and Convert.ToInt32 also
            // throws OverflowException for a size above int.MaxValue.
            Isdir = Convert.ToBoolean(dataRow[DAL.FIELD_ISDIR]);
            ParentPath = dataRow[DAL.FIELD_PARENTPATH].ToString();
            CreateDt = Convert.ToDateTime(dataRow[DAL.FIELD_CREATEDT]);
            FileName = dataRow[DAL.FIELD_FILENAME].ToString();
            FileSize = Convert.ToInt32(dataRow[DAL.FIELD_FILESIZE]);
            // The byte[] cast succeeds only when DbNullToNull hands back null or a byte array.
            FileData = (byte[])DbNullToNull(dataRow[DAL.FIELD_FILEDATA]);
        }

        public override IDictionary ConvertToParameterArray()
        {
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_ID, Id);
            parameters.Add(DAL.FIELD_PATH, Path);
            parameters.Add(DAL.FIELD_ISDIR, Isdir);
            parameters.Add(DAL.FIELD_PARENTPATH, ParentPath);
            parameters.Add(DAL.FIELD_CREATEDT, CreateDt);
            parameters.Add(DAL.FIELD_FILENAME, FileName);
            parameters.Add(DAL.FIELD_FILESIZE, FileSize);
            parameters.Add(DAL.FIELD_FILEDATA, FileData);

            return parameters;
        }

        #endregion

        #region SB Logic

        public void Get(string id)
        {
            // If DAL.Get returns null, ConvertToEntity returns early and the object keeps its
            // earlier values; the parameter id shadows the field of that name.
            ConvertToEntity(DAL.Get(id));
        }

        public string Save()
        {
            // Sends every property, FileData included, so a FileData that was never loaded goes
            // out as null.
            return DAL.Save(ConvertToParameterArray());
        }

        public DataSet FindByPath(string path)
        {
            // Uses no state of this object; the parameter path shadows the Path field.
            return DAL.FindByPath(path);
        }

        #endregion
    }
}
