/*
 * Holds a list of update entries with a version attribute, serialized as XML. Load reads it from a
 * file and GetUpdateInfoList returns the entries as a typed list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valvovio.Mips.Xml.Config.Settings;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace Valvovio.Mips.Xml.Editor.Updater.Update
{
    [XmlRoot("UpdateInfoList", Namespace = "", IsNullable = false)]
    public class UpdateInfoList
    {
        [XmlAttribute(AttributeName = "version", DataType = "string")]
        public string Version { get; set; }

        /// <summary>
        /// The serializer reads each Update element inside Updates as an UpdateInfo. The field
        /// starts as an empty list, so a document without Updates still gives an empty collection.
        /// </summary>
        [XmlArray("Updates", Order = 1), XmlArrayItem("Update", typeof(UpdateInfo))]
        public ArrayList Updates = new ArrayList();


        /// <summary>
        /// Olion deserialisointi tiedostosta
        /// </summary>
        /// <param name="file">Tiedostopolku</param>
        /// <returns>Palauttaa UpdateInfoList olion</returns>
        public static UpdateInfoList Load(string file)
        {
            // Returns null when the file does not exist. Errors from the serializer are rethrown
            // to the caller.
            UpdateInfoList list = null;
            try
            {
                if (File.Exists(file))
                {
                    list = ObjectXMLSerializer<UpdateInfoList>.Load(file);
                }

            }
            catch { throw; }
            return list;

        }

        /// <summary>
        /// Copies only the entries that are UpdateInfo into a new list on each call, skipping nulls
        /// and other types.
        /// </summary>
        public List<UpdateInfo> GetUpdateInfoList()
        {
            List<UpdateInfo> list = new List<UpdateInfo>();

            foreach (object item in this.Updates)
            {
                UpdateInfo u = item as UpdateInfo;
                if (u != null)
                {
                    list.Add(u);
                }

            }
            return list;
        }
    }
}
