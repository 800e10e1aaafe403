// Site helper written from its callers (SoruGoster, SoruDuzenle, KA/Icerik): the editors' file
// storage in the database (SB_Images through ImagesBLL, where the formula images are saved too);
// a folder is a row with isdir set and its path, e.g. "/7/a" under "/7".
using System;
using System.Web;
using BelteRio.SB.Business.Entities;

namespace BelteRio.GNL.Business
{
    public class SqlFileStorage
    {
        public SqlFileStorage(HttpContext context)
        {
        }

        /// <summary>
        /// Creates the folder name under dirpath unless it is there already and returns its path
        /// ending with "/", e.g. ("/7/", "a") gives "/7/a/".
        /// </summary>
        public string CreateDirectory(string dirpath, string name)
        {
            string parentPath = dirpath.TrimEnd('/');
            string path = parentPath + "/" + name;
            ImagesBLL folder = new ImagesBLL();
            if (folder.FindByPath(path).Tables[0].Rows.Count == 0)
            {
                folder.Path = path;
                folder.ParentPath = parentPath == "" ? "/" : parentPath;
                folder.Isdir = true;
                folder.CreateDt = DateTime.Now;
                folder.FileName = name;
                folder.Save();
            }
            return path + "/";
        }
    }
}
