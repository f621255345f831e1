/*
 * Stand-in for the framework's utility, collection and settings pieces: token
 * providers (named tokens with a resolver, replaced in texts as %Token%), the type catalogue (types
 * registered under keys), and user settings, kept as XML files per settings context in the user's
 * application-data folder (Torderel/<context>/<name>.xml).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.WorkItemModel;

[assembly: DefaultService(typeof(ISettingsManager), typeof(SettingsManager))]

namespace Torderel.Framework.Utility
{
    public abstract class TokenProviderBase
    {
        private readonly Dictionary<string, Func<string, string, object, string>> resolvers = new Dictionary<string, Func<string, string, object, string>>(StringComparer.OrdinalIgnoreCase);

        protected TokenProviderBase(string key)
        {
            this.Key = key;
        }

        public string Key { get; }

        /// <summary>Tokens that texts outside the provider's component may use.</summary>
        public IList<string> ExportedTokens { get; } = new List<string>();

        protected void AddToken(string token, Func<string, string, object, string> resolver, bool exported)
        {
            this.resolvers[token] = resolver;
            if (exported)
            {
                this.ExportedTokens.Add(token);
            }
        }

        /// <summary>Replaces every %Token% of this provider in the text by its resolved value.</summary>
        public string ReplaceTokens(string text, object context)
        {
            foreach (var resolver in this.resolvers)
            {
                var placeholder = "%" + resolver.Key + "%";
                if (text != null && text.IndexOf(placeholder, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    text = text.Replace(placeholder, resolver.Value(resolver.Key, null, context));
                }
            }

            return text;
        }
    }
}

namespace Torderel.Framework.Collections
{
    public interface ITypeCatalog
    {
        /// <summary>The type registered under the key, null when there is none.</summary>
        Type GetRegisteredType(string key);
    }

    public class TypeCatalog : ITypeCatalog
    {
        private readonly Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.Ordinal);

        public void Register(string key, Type type)
        {
            this.types[key] = type;
        }

        public Type GetRegisteredType(string key)
        {
            return key != null && this.types.TryGetValue(key, out var type) ? type : null;
        }
    }
}

namespace Torderel.Framework.MicroKernel
{
    /// <summary>Settings that a settings manager can store; PrepareSaving runs before a dirty object is written.</summary>
    public interface ISettings
    {
        bool IsDirty { get; set; }

        void PrepareSaving();
    }
}

namespace Torderel.Framework.SettingsModel
{
    /// <summary>What ReadSettings does when the settings were never written: CreateNew gives new settings, Error traces an
    /// error and gives null.</summary>
    public enum NotPresentBehavior
    {
        CreateNew,
        Error,
    }

    public interface ISettingsManager
    {
        T ReadSettings<T>(string context, string name, bool cached, NotPresentBehavior notPresentBehavior) where T : class, ISettings, new();

        void WriteSettings(string context, ISettings settings, string name);
    }

    public class SettingsManager : ISettingsManager
    {
        private readonly Dictionary<string, ISettings> cache = new Dictionary<string, ISettings>();

        public static string Folder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Torderel");

        public T ReadSettings<T>(string context, string name, bool cached, NotPresentBehavior notPresentBehavior) where T : class, ISettings, new()
        {
            var file = FileName(context, name);
            lock (this.cache)
            {
                if (cached && this.cache.TryGetValue(file, out var known) && known is T)
                {
                    return (T)known;
                }
            }

            T settings;
            if (File.Exists(file))
            {
                using (var stream = File.OpenRead(file))
                {
                    settings = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }

                settings.IsDirty = false;
            }
            else if (notPresentBehavior == NotPresentBehavior.CreateNew)
            {
                settings = new T();
            }
            else
            {
                Tracer.Error("Torderel.Framework.Settings", "The settings \"{0}\" of the context \"{1}\" are not present.", name, context);
                return null;
            }

            lock (this.cache)
            {
                this.cache[file] = settings;
            }

            return settings;
        }

        /// <summary>Writes the settings when they are dirty.</summary>
        public void WriteSettings(string context, ISettings settings, string name)
        {
            if (settings == null || !settings.IsDirty)
            {
                return;
            }

            settings.PrepareSaving();
            var file = FileName(context, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var stream = File.Create(file))
            {
                new XmlSerializer(settings.GetType()).Serialize(stream, settings);
            }

            settings.IsDirty = false;
            lock (this.cache)
            {
                this.cache[file] = settings;
            }
        }

        private static string FileName(string context, string name)
        {
            return Path.Combine(Folder, context, name + ".xml");
        }
    }
}
