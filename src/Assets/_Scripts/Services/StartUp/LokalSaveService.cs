/*
 * Saves the current player to local storage and reads it back. Save turns the player from
 * PlayerService into a string and compresses it. It then writes it with BinaryFormatter twice: to
 * a file under the persistent data path and to a same-named copy in a backup subfolder. Load asks
 * checkfileExist which copy to read, preferring the main one, and accepts only a string through
 * StringOnlyBinder. A copy that cannot be read is deleted and Load retries, so a broken main file
 * falls back to the backup.
 */
using System;
using System.IO;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using uFrame.Kernel;
using Assets._Scripts.Entities.User;
using uFrame.IOC;
using Assets._Scripts.Events.User;
using Assets._Scripts.Server.Security;

namespace Assets._Scripts.Services.StartUp {
    public class LokalSaveService : SystemService {

        [Inject]
        public PlayerService pservice;


        public void Save()
        {
            FileStream file = null;
            try
            {
                string json = pservice.Player.serialized();    //Player to json string

                BinaryFormatter bf = new BinaryFormatter();
                // checkfileExist builds this same name from Md5.encrypt of the bundle identifier,
                // so the two must stay in step.
                string filepath = Application.persistentDataPath + "/" + Md5.encrypt(VersionService.BUNDLE_IDENTIFIER) + ".dat";

                // FileMode.Create truncates an existing file, so each save replaces the previous
                // one.
                file = File.Open(filepath, FileMode.Create);
                AES jsonCipher = new AES();

                bf.Serialize(file, FendaVex.Compression.StringCompressor.CompressString(json));
                file.Close();


                // If the main write throws, control jumps to the catch and the backup is not
                // written in that call.
                string backupUrl = Application.persistentDataPath + "/backup/" + Md5.encrypt(VersionService.BUNDLE_IDENTIFIER) + ".dat";

                Directory.CreateDirectory(Application.persistentDataPath + "/backup/");
                file = File.Open(backupUrl, FileMode.Create);

                bf.Serialize(file, FendaVex.Compression.StringCompressor.CompressString(json));
                file.Close();

                Debug.Log("Save abgeschlossen: " + filepath);
            }
            catch (Exception e)
            {
                if (file != null)
                {
                    file.Close();
                }
                // Failures are only logged, so callers of Save get no signal that nothing was
                // written.
                Debug.Log("Fehler beim speichern aufgetreten: " + e.Message);
            }
        }

        public Player Load() {

            Player tmp = null;
            // An empty string means neither copy exists or building the path threw; Load then
            // returns null.
            if (checkfileExist() != string.Empty)
            {
                string filepath = checkfileExist();
                Debug.Log(filepath);

                BinaryFormatter bf = new BinaryFormatter();
                // Any serialized type other than string throws here, lands in the catch below and
                // gets the file deleted.
                bf.Binder = new StringOnlyBinder();
                FileStream file = null;

                try {
                    file = File.Open(filepath, FileMode.Open);

                    string jsonstring = (string)bf.Deserialize(file);
                    file.Close();
                    AES jsonCipher = new AES();

                    string decompressed = FendaVex.Compression.StringCompressor.DecompressString(jsonstring);

                    tmp = new Player().FromString(decompressed);

                    // A null result without an exception falls through to return null and leaves
                    // the file in place.
                    if (tmp != null)
                    {
                        return tmp;
                    }
                }
                catch (Exception)
                {
                    if (file != null)
                    {
                        file.Close();
                    }
                    // Deleting the unreadable copy makes the retry pick the next one: a bad main
                    // file leads to the backup, and once the backup is also gone the retry returns
                    // null. If the delete fails, the file still exists and no retry happens.
                    LokalSaveService.DeleteFile(filepath);
                    if (!File.Exists(filepath))
                    {
                        return Load();
                    }
                }
            }
            return null;
        }

        public static void DeleteFile(string filepath) {
            try
            {
                File.Delete(filepath);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Returns the main path if it exists, else the backup path, else an empty string, which is
        /// also returned when building a path throws.
        /// </summary>
        private static string checkfileExist() {
            try {
                string filepath = Application.persistentDataPath + "/" + Md5.encrypt(VersionService.BUNDLE_IDENTIFIER) + ".dat";

                if (File.Exists(filepath))
                {
                    return filepath;
                }

                filepath = Application.persistentDataPath + "/backup/" + Md5.encrypt(VersionService.BUNDLE_IDENTIFIER) + ".dat";

                if (File.Exists(filepath))
                {
                    return filepath;
                }
            }
            catch (Exception) {
                return string.Empty;
            }

            return string.Empty;
        }

        private sealed class StringOnlyBinder : SerializationBinder {
            public override Type BindToType(string assemblyName, string typeName) {
                if (typeName == typeof(string).FullName)
                {
                    return typeof(string);
                }
                throw new SerializationException("Unexpected type in save file: " + typeName);
            }
        }
    }
}
