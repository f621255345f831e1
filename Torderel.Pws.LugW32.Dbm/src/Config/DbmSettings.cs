/*
 * Holds one serializable user setting, RequestAllBackups. It tracks whether the setting was
 * changed, so callers can tell when saving is needed.
 */
using System;
using System.Xml.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.SettingsModel;

namespace Torderel.Pws.Lug.Bazi.Config
{
    [Serializable]
    public class DbmSettings : ISettings
    {
        private bool requestAllBackups;

        public bool RequestAllBackups
        {
            get => requestAllBackups;
            set
            {
                // Assigning the current value returns early, so IsDirty is only raised by a real
                // change.
                if (value == requestAllBackups) return;
                requestAllBackups = value;
                IsDirty = true;
            }
        }
        
        /// <summary>
        /// The dirty flag is kept out of the XML, so it never persists between sessions.
        /// </summary>
        [XmlIgnore]
        public bool IsDirty { get; set; }

        public void PrepareSaving()
        {
        }
    }
}
