/*
 * Stand-in for the native payroll engine: its server (WOOR). The global initialisation loads the schema; a
 * thread's initialisation may open the active data path of the config database; a data path is a directory
 * whose database the engine then works on.
 */
using System;
using System.IO;

namespace LugEngine
{
    public class Server : EngineObject
    {
        public Server() : base("WOORServer")
        {
        }

        public bool InitializeGlobal(ref string errorText)
        {
            try
            {
                Schema.Load();
                return true;
            }
            catch (Exception exception) when (exception is IOException || exception is Newtonsoft.Json.JsonException)
            {
                errorText = exception.Message;
                return false;
            }
        }

        public bool InitializeThread(ref string errorText, bool openActiveDataPath)
        {
            if (!openActiveDataPath)
            {
                return true;
            }
            var dataPath = Database.ActiveDataPath();
            if (dataPath == null)
            {
                errorText = "Der Konfigurationsdatenbank fehlt der aktive Datenpfad (DATABASE) der Lohnabrechnung.";
                return false;
            }
            return this.OpenDataPath(ref errorText, dataPath);
        }

        public bool OpenDataPath(ref string errorText, string dataPath)
        {
            try
            {
                Database.Open(dataPath);
                return true;
            }
            catch (Exception exception) when (exception is IOException || exception is Newtonsoft.Json.JsonException || exception is ArgumentException)
            {
                errorText = string.Format("Der Datenpfad {0} kann nicht geöffnet werden: {1}", dataPath, exception.Message);
                return false;
            }
        }

        public bool GetActiveDataPath(out string errorText, out string activeDataPath)
        {
            errorText = string.Empty;
            activeDataPath = Database.Current?.Folder;
            if (activeDataPath == null)
            {
                errorText = "Es ist kein Datenpfad geöffnet.";
                return false;
            }
            return true;
        }

        public bool CloseDataPath()
        {
            Database.Close();
            return true;
        }

        public bool DeinitializeThread()
        {
            return true;
        }

        public bool DeinitializeGlobal()
        {
            Database.Close();
            return true;
        }
    }
}
